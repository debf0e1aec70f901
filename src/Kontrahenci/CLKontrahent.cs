/*
 * Holds the id and short name read from a kontrahenci row, as returned by the contractor picker.
 */
using System;
using System.Data;

namespace SelroTro.Kontrahenci
{
    public class CLKontrahent
    {
        public int Kontr_id;
        public string Skrot;

        public CLKontrahent(DataRow dr)
        {
            Kontr_id = Convert.ToInt32(dr["kontr_id"]);
            Skrot = dr["skrot"].ToString();
        }
    }
}
