/*
 * Route read from a row with trasa_id and symbol; the id filters WZ and list queries, and the
 * symbol labels windows.
 */
using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Trasa (słownik tras i dostaw)
    /// </summary>
    public class CLTrasa
    {
        public int IdTrasy { get; private set; }
        public string Symbol { get; private set; }

        public CLTrasa(DataRow row)
        {
            IdTrasy = Convert.ToInt32(row["trasa_id"]);
            Symbol = Convert.ToString(row["symbol"]);
        }
    }
}
