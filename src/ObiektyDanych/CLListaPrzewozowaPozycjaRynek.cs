/*
 * Builds one transport-list line from a DataRow, reading only the columns that the given row kind
 * carries. Properties outside that kind keep their defaults: 0, null, DateTime.MinValue, or -1 for
 * KorygId. The row kinds match ZWMagazyn queries: C rows come from ZwrocWzListaPrzewozowa, F rows
 * from PobierzDokSp, and L and K rows from PobierzPozycjeLP. DoZaplaty, DoZaplatyPrzed, Korekta
 * and DoliczenieNaleznosciDoDokumentu stay writable after construction.
 */
using System;
using System.Data;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Pozycja listy przewozowej; rodzaj wiersza mówi, jakie ma kolumny:
    /// C - WZ do nowej LP, F - dokument sprzedaży, L - pozycja LP, K - pozycja korekty.
    /// </summary>
    public class CLListaPrzewozowaPozycjaRynek
    {
        /// <summary>
        /// Set only for C rows; it names the WZ that UtworzListePrzewozowaRynek puts on a new list.
        /// </summary>
        public int WydanieId { get; private set; }
        /// <summary>
        /// Set only for F rows.
        /// </summary>
        public int DokspId { get; private set; }
        /// <summary>C: id wiersza LZ (-1 bez skanu); L, K: id pozycji</summary>
        public int PozLpId { get; private set; }
        public int KontId { get; private set; }
        public string Skrot { get; private set; }
        public string NumerWz { get; private set; }
        public DateTime DataWystawienia { get; private set; }
        public string NumerDokSp { get; private set; }
        public string SposobPlatnosci { get; private set; }
        public decimal DoZaplaty { get; set; }
        public decimal DoZaplatyPrzed { get; set; }
        /// <summary>C: 'S' zeskanowana, 'N' niezeskanowana</summary>
        public char Status { get; private set; }
        /// <summary>L: id najnowszej pozycji korygującej, -1 gdy brak</summary>
        public int KorygId { get; private set; } = -1;
        /// <summary>0 bez korekty, 1 zmiana kwoty, 2 usunięcie z LP</summary>
        public int Korekta { get; set; } = 0;
        public bool DoliczenieNaleznosciDoDokumentu { get; set; }

        public CLListaPrzewozowaPozycjaRynek(DataRow row, char rodzaj)
        {
            // An unknown kind matches no case and leaves every property at its default.
            switch (rodzaj)
            {
                case 'C':
                    WydanieId = Convert.ToInt32(row["wydanie_id"]);
                    KontId = Convert.ToInt32(row["kontr_id"]);
                    Skrot = Convert.ToString(row["skrot"]);
                    NumerWz = Convert.ToString(row["numer_wz"]);
                    DataWystawienia = Convert.ToDateTime(row["data_wystawienia"]);
                    NumerDokSp = Convert.ToString(row["numer_doksp"]);
                    SposobPlatnosci = Convert.ToString(row["sposob_platnosci"]);
                    DoZaplaty = Convert.ToDecimal(row["do_zaplaty"]);
                    Status = Convert.ToChar(row["status"]);
                    // For C rows this is the lowest free scan id, not a list position id.
                    PozLpId = Convert.ToInt32(row["pozlp_id"]);
                    break;
                case 'F':
                    DokspId = Convert.ToInt32(row["doksp_id"]);
                    NumerDokSp = Convert.ToString(row["numer_doksp"]);
                    DataWystawienia = Convert.ToDateTime(row["data_wystawienia"]);
                    KontId = Convert.ToInt32(row["kontr_id"]);
                    Skrot = Convert.ToString(row["skrot"]);
                    SposobPlatnosci = Convert.ToString(row["sposob_platnosci"]);
                    DoZaplaty = Convert.ToDecimal(row["do_zaplaty"]);
                    break;
                case 'L':
                    PozLpId = Convert.ToInt32(row["pozlp_id"]);
                    KontId = Convert.ToInt32(row["kontr_id"]);
                    Skrot = Convert.ToString(row["skrot"]);
                    NumerWz = Convert.ToString(row["numer_wz"]);
                    // An L row that comes from a sales document has no WZ, so the query yields
                    // NULL here, stored as DateTime.MinValue.
                    DataWystawienia = row["data_wystawienia"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["data_wystawienia"]);
                    NumerDokSp = Convert.ToString(row["numer_doksp"]);
                    SposobPlatnosci = Convert.ToString(row["sposob_platnosci"]);
                    DoZaplaty = Convert.ToDecimal(row["do_zaplaty"]);
                    // The newest correcting line, or -1 from the query's COALESCE when the line
                    // was never corrected.
                    KorygId = Convert.ToInt32(row["koryg_id"]);
                    break;
                // K rows carry only the amounts before and after the correction and one document
                // number. That number sits in NumerWz whether it comes from a WZ or a sales
                // document.
                case 'K':
                    PozLpId = Convert.ToInt32(row["pozlp_id"]);
                    NumerWz = Convert.ToString(row["numer_wz"]);
                    DoZaplatyPrzed = Convert.ToDecimal(row["do_zaplaty_przed"]);
                    DoZaplaty = Convert.ToDecimal(row["do_zaplaty"]);
                    break;
            }
        }
    }
}
