/*
 * Header of a transport list or correction, read from a row of ZWMagazyn's SqlListy query. That
 * query serves both the date-range list and the corrections of one list. Trasa and Uzytkownik hold
 * the route symbol and user name joined in by the query, next to their ids.
 */
using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Lista przewozowa (rodzaj L) albo korekta do niej (rodzaj K)
    /// </summary>
    public class CLListaPrzewozowaRynek
    {
        public int DokLpId { get; private set; }
        public string Numer { get; private set; }
        public char Rodzaj { get; private set; }
        public DateTime DataUtworzenia { get; private set; }
        public string Trasa { get; private set; }
        public int TrasaId { get; private set; }
        public string Uzytkownik { get; private set; }
        public int UzytId { get; private set; }
        public int FiliaId { get; private set; }
        public string Uwagi { get; private set; }
        /// <summary>suma "do zapłaty" pozycji; -1 dla korekty</summary>
        public decimal Wartosc { get; private set; }
        /// <summary>'K' gdy lista ma korekty, inaczej ' '</summary>
        public char Znacznik { get; private set; }

        /// <summary>
        /// Numeric, date and char columns are converted without a DBNull check and throw on NULL; a
        /// NULL uwagi becomes an empty string.
        /// </summary>
        public CLListaPrzewozowaRynek(DataRow row)
        {
            DokLpId = Convert.ToInt32(row["doklp_id"]);
            Numer = Convert.ToString(row["numer"]);
            Rodzaj = Convert.ToChar(row["rodzaj"]);
            DataUtworzenia = Convert.ToDateTime(row["data_utworzenia"]);
            Trasa = Convert.ToString(row["trasa"]);
            TrasaId = Convert.ToInt32(row["trasa_id"]);
            Uzytkownik = Convert.ToString(row["uzytkownik"]);
            UzytId = Convert.ToInt32(row["uzyt_id"]);
            FiliaId = Convert.ToInt32(row["filia_id"]);
            Uwagi = Convert.ToString(row["uwagi"]);
            Wartosc = Convert.ToDecimal(row["wartosc"]);
            Znacznik = Convert.ToChar(row["znacznik"]);
        }
    }
}
