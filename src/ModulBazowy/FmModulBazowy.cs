using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Okno bazowe modułu: opis modułu dla menu programu głównego.
    /// </summary>
    public class FmModulBazowy : Form
    {
        public string Nazwa;
        public string Opis;
        public string Wersja;
        public string TypModulu;
        public string Kod;
        public bool Instalacja;
        public bool MultiStart;
        public Image Ikona;

        /// <summary>
        /// ikony programu głównego (pusta ikona zastępcza)
        /// </summary>
        public Dictionary<string, Image> ListaIkon = new Dictionary<string, Image> { { "Raport", new Bitmap(16, 16) } };
    }
}
