/*
 * Reads the id, short name and full name of every contractor, ordered by short name, for the
 * picker window.
 */
using System.Data;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Kontrahenci (okno wyboru kontrahenta)
    /// </summary>
    public class ZWKontrahenci
    {
        public DataTable ZwrocTabeleKontrahentow()
        {
            return ZWBaza.ZwrocTabele("SELECT kontr_id, skrot, nazwa FROM kontrahenci ORDER BY skrot");
        }
    }
}
