/*
 * Returns the route and delivery dictionaries as DataTables through ZWBaza: routes sorted by
 * symbol, deliveries by hour and then by name, with the id column first.
 */
using System.Data;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Słownik tras i dostaw
    /// </summary>
    public class ZWTrasyDostawy
    {
        public DataTable ZwrocTabeleTras()
        {
            return ZWBaza.ZwrocTabele("SELECT trasa_id, symbol, nazwa FROM trasy ORDER BY symbol");
        }

        public DataTable ZwrocTabelaDostawa()
        {
            return ZWBaza.ZwrocTabele("SELECT dostawa_id, nazwa, godzina FROM dostawy ORDER BY godzina, nazwa");
        }
    }
}
