/*
 * Delivery read from a row with dostawa_id, nazwa and godzina; the id filters WZ queries, and the
 * name and hour go into window titles.
 */
using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Dostawa (słownik tras i dostaw)
    /// </summary>
    public class CLDostawa
    {
        public int IdDostawy { get; private set; }
        public string Nazwa { get; private set; }
        public string Godzina { get; private set; }

        public CLDostawa(DataRow row)
        {
            IdDostawy = Convert.ToInt32(row["dostawa_id"]);
            Nazwa = Convert.ToString(row["nazwa"]);
            Godzina = Convert.ToString(row["godzina"]);
        }
    }
}
