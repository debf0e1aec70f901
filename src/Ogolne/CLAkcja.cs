/*
 * Checks a right of the logged-in user: true when table prawa has a row with that user and code.
 * CLUzytkownik.Uzytkownik must be set first.
 */
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Prawa zalogowanego użytkownika (tabela prawa).
    /// </summary>
    public static class CLAkcja
    {
        public static bool SprawdzPrawo(string kod)
        {
            return ZWBaza.ZwrocWartosc("SELECT 1 FROM prawa WHERE uzyt_id = @p0 AND kod = @p1", CLUzytkownik.Uzytkownik.Uzyt_id, kod) != null;
        }
    }
}
