using System;
using System.Configuration;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.ListyPrzewozoweRynek
{
    /// <summary>
    /// Start modułu w miejsce programu głównego SelroTro: zalogowany użytkownik z ustawień i okno modułu.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            CLUzytkownik.Uzytkownik = new CLUzytkownik(int.Parse(ConfigurationManager.AppSettings["UzytId"]));
            Application.Run(new FmGlowne(null));
        }
    }
}
