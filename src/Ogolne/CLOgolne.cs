using System;
using System.Configuration;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Ustawienia stanowiska (App.config).
    /// </summary>
    public static class CLOgolne
    {
        public static int AktualnieWybranaFilia = int.Parse(ConfigurationManager.AppSettings["AktualnieWybranaFilia"]);

        /// <summary>
        /// moduł włączony w ustawieniach aplikacji
        /// </summary>
        public static bool ListyPrzewozowe = bool.Parse(ConfigurationManager.AppSettings["ListyPrzewozowe"]);

        public static string NazwaKomputera
        {
            get { return Environment.MachineName; }
        }
    }
}
