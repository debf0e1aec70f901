/*
 * Holds the logged-in user's id in a static instance that Program sets at startup and CLAkcja
 * reads.
 */
namespace SelroTro.Ogolne
{
    /// <summary>
    /// Zalogowany użytkownik.
    /// </summary>
    public class CLUzytkownik
    {
        public static CLUzytkownik Uzytkownik;

        public int Uzyt_id;

        public CLUzytkownik(int uzyt_id)
        {
            Uzyt_id = uzyt_id;
        }
    }
}
