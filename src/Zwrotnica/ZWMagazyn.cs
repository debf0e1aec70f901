/*
 * Data access for market transport lists. It reads WZ documents not yet on a list, sales
 * documents, list and correction headers, and their lines. It writes new lists, corrections and
 * print requests. Reads go through ZWBaza.ZwrocTabele, one connection per call. Each write opens
 * its own connection and transaction, numbers the new document in wstawDokument under a table
 * lock, inserts its lines and commits. On any exception it rolls back and returns false. Query
 * column names match what CLListaPrzewozowaPozycjaRynek and CLListaPrzewozowaRynek read.
 */
using System;
using System.Data;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Listy przewozowe (Rynek): WZ do wydania, LP i korekty, ich pozycje i wydruki
    /// </summary>
    public class ZWMagazyn
    {
        /// <summary>
        /// Shared header select; callers append their own WHERE and ORDER BY, which is why it ends
        /// with a space. wartosc sums the line amounts, gives 0 for a list without lines through
        /// COALESCE, and is fixed at -1 for corrections. znacznik is 'K' when any dok_lp row names
        /// this one in koryg_doklp_id.
        /// </summary>
        private const string SqlListy =
            "SELECT l.doklp_id, l.numer, l.rodzaj, l.data_utworzenia, t.symbol AS trasa, l.trasa_id, u.nazwa AS uzytkownik, " +
            "l.uzyt_id, l.filia_id, l.uwagi, " +
            "CASE WHEN l.rodzaj = 'K' THEN -1 ELSE (SELECT COALESCE(SUM(p.do_zaplaty), 0) FROM dok_lp_pozycje p WHERE p.doklp_id = l.doklp_id) END AS wartosc, " +
            "CASE WHEN EXISTS (SELECT 1 FROM dok_lp k WHERE k.koryg_doklp_id = l.doklp_id) THEN 'K' ELSE ' ' END AS znacznik " +
            "FROM dok_lp l JOIN trasy t ON t.trasa_id = l.trasa_id JOIN uzytkownicy u ON u.uzyt_id = l.uzyt_id ";

        /// <summary>
        /// WZ trasy, dostawy i filii jeszcze bez LP (wiersze rodzaju C): S - ze skanem LZ nie wydanym, N - bez skanu (tylko z nieZeskanowane)
        /// </summary>
        public DataTable ZwrocWzListaPrzewozowa(int trasa, int dostawa, int filia, bool nieZeskanowane)
        {
            // A WZ is left out as soon as any dok_lp_pozycje row references it. lz_id is the
            // lowest scan row of that WZ not yet tied to a list. With free scans 7 and 9 it is 7
            // and the status is 'S'. With no free scan it is NULL, giving status 'N' and pozlp_id
            // -1. With @p3 false only rows with a free scan are returned.
            return ZWBaza.ZwrocTabele(
                "SELECT x.wydanie_id, x.kontr_id, x.skrot, x.numer_wz, x.data_wystawienia, x.numer_doksp, x.sposob_platnosci, x.do_zaplaty, " +
                "CASE WHEN x.lz_id IS NULL THEN 'N' ELSE 'S' END AS status, COALESCE(x.lz_id, -1) AS pozlp_id " +
                "FROM (SELECT w.wydanie_id, w.kontr_id, k.skrot, w.numer AS numer_wz, w.data_wystawienia, COALESCE(d.numer, '') AS numer_doksp, " +
                "w.sposob_platnosci, w.do_zaplaty, " +
                "(SELECT MIN(z.lz_id) FROM lz_pozycje z WHERE z.wydanie_id = w.wydanie_id AND z.doklp_id IS NULL) AS lz_id " +
                "FROM wydania w JOIN kontrahenci k ON k.kontr_id = w.kontr_id LEFT JOIN dok_sprzedazy d ON d.doksp_id = w.doksp_id " +
                "WHERE w.trasa_id = @p0 AND w.dostawa_id = @p1 AND w.filia_id = @p2 " +
                "AND NOT EXISTS (SELECT 1 FROM dok_lp_pozycje p WHERE p.wydanie_id = w.wydanie_id)) x " +
                "WHERE @p3 OR x.lz_id IS NOT NULL " +
                "ORDER BY x.skrot, x.kontr_id, x.numer_wz",
                trasa, dostawa, filia, nieZeskanowane);
        }

        /// <summary>
        /// Writes one list in a single transaction. It inserts the header, one line per WZ with the
        /// amount at the same index of zaplaty, and one line per sales document with the amount at
        /// the same index of kwotyDokSp. Then it ties each given scan row to the new list. An
        /// amount array shorter than its partner throws inside the try, so the whole list is rolled
        /// back and false is returned.
        /// </summary>
        public bool UtworzListePrzewozowaRynek(int trasa, int uzytkownik, int[] wydania, int[] dokSp, decimal[] kwotyDokSp, string komputer, int filia, decimal[] zaplaty, int[] lz, string uwagi)
        {
            using (NpgsqlConnection con = ZWBaza.Polaczenie())
            using (NpgsqlTransaction tr = con.BeginTransaction())
            {
                try
                {
                    // DBNull as koryg_doklp_id marks a plain list rather than a correction.
                    int doklpId = wstawDokument(con, tr, "LP", "L", trasa, uzytkownik, filia, uwagi, DBNull.Value);
                    for (int i = 0; i < wydania.Length; i++)
                    {
                        ZWBaza.Polecenie(con, tr, "INSERT INTO dok_lp_pozycje (doklp_id, wydanie_id, do_zaplaty) VALUES (@p0, @p1, @p2)",
                            doklpId, wydania[i], zaplaty[i]).ExecuteNonQuery();
                    }
                    for (int i = 0; i < dokSp.Length; i++)
                    {
                        ZWBaza.Polecenie(con, tr, "INSERT INTO dok_lp_pozycje (doklp_id, doksp_id, do_zaplaty) VALUES (@p0, @p1, @p2)",
                            doklpId, dokSp[i], kwotyDokSp[i]).ExecuteNonQuery();
                    }
                    // Linking scans here takes them out of the free-scan lookup in
                    // ZwrocWzListaPrzewozowa, which only picks rows with doklp_id NULL.
                    foreach (int lzId in lz)
                    {
                        ZWBaza.Polecenie(con, tr, "UPDATE lz_pozycje SET doklp_id = @p0 WHERE lz_id = @p1", doklpId, lzId).ExecuteNonQuery();
                    }
                    tr.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // Any failure undoes every insert of this call; the exception is swallowed,
                    // and the caller only sees false.
                    tr.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// LP i korekty filii utworzone od dnia od do dnia do_ włącznie
        /// </summary>
        public DataTable PobierzListyPrzewozowe(DateTime od, DateTime do_, int filia)
        {
            // The upper bound is midnight after do_, exclusive, so the whole last day counts. For
            // example, od at 14:30 on day D and do_ on day E cover midnight of D up to midnight
            // after E. Newest first, with ties broken by id.
            return ZWBaza.ZwrocTabele(SqlListy +
                "WHERE l.filia_id = @p0 AND l.data_utworzenia >= @p1 AND l.data_utworzenia < @p2 ORDER BY l.data_utworzenia DESC, l.doklp_id DESC",
                filia, od.Date, do_.Date.AddDays(1));
        }

        public DataTable PobierzKorektyDlaDokumentu(int doklpId)
        {
            // Corrections are dok_lp rows pointing at the list through koryg_doklp_id.
            return ZWBaza.ZwrocTabele(SqlListy + "WHERE l.koryg_doklp_id = @p0 ORDER BY l.data_utworzenia DESC, l.doklp_id DESC", doklpId);
        }

        /// <summary>
        /// Pozycje dokumentu: rodzaj L - pozycje LP (WZ i dokumenty sprzedaży), K - pozycje korekty (przed / po)
        /// </summary>
        public DataTable PobierzPozycjeLP(int doklpId, char rodzaj)
        {
            // Correction lines show the WZ number or, if there is no WZ, the sales document
            // number, with the amounts before and after.
            if (rodzaj == 'K')
            {
                return ZWBaza.ZwrocTabele(
                    "SELECT p.pozlp_id, COALESCE(w.numer, d.numer, '') AS numer_wz, p.do_zaplaty_przed, p.do_zaplaty " +
                    "FROM dok_lp_pozycje p LEFT JOIN wydania w ON w.wydanie_id = p.wydanie_id LEFT JOIN dok_sprzedazy d ON d.doksp_id = p.doksp_id " +
                    "WHERE p.doklp_id = @p0 ORDER BY numer_wz, p.pozlp_id",
                    doklpId);
            }
            // For list lines the sales document comes from the line itself, or else from its WZ.
            // The contractor comes from the WZ, or else from that document, and the inner join
            // drops lines whose contractor cannot be found. koryg_id is the highest pozlp_id among
            // lines correcting this one, or -1.
            return ZWBaza.ZwrocTabele(
                "SELECT p.pozlp_id, k.kontr_id, k.skrot, COALESCE(w.numer, '') AS numer_wz, w.data_wystawienia, COALESCE(d.numer, '') AS numer_doksp, " +
                "COALESCE(w.sposob_platnosci, d.sposob_platnosci) AS sposob_platnosci, p.do_zaplaty, " +
                "COALESCE((SELECT MAX(kp.pozlp_id) FROM dok_lp_pozycje kp WHERE kp.koryg_pozlp_id = p.pozlp_id), -1) AS koryg_id " +
                "FROM dok_lp_pozycje p LEFT JOIN wydania w ON w.wydanie_id = p.wydanie_id " +
                "LEFT JOIN dok_sprzedazy d ON d.doksp_id = COALESCE(p.doksp_id, w.doksp_id) " +
                "JOIN kontrahenci k ON k.kontr_id = COALESCE(w.kontr_id, d.kontr_id) " +
                "WHERE p.doklp_id = @p0 ORDER BY k.skrot, k.kontr_id, numer_wz, p.pozlp_id",
                doklpId);
        }

        /// <summary>
        /// Creates a correction of list doklpId in one transaction. Each entry of pozycje is copied
        /// with its WZ or sales document, the new amount from doZaplaty and the prior one from
        /// doZaplatyPrzed at the same index. The copy also gets koryg_pozlp_id pointing to the
        /// corrected line.
        /// </summary>
        public bool UtworzKorekteDoLp(int trasa, int uzytkownik, int[] pozycje, decimal[] doZaplaty, decimal[] doZaplatyPrzed, string komputer, int filia, int doklpId, bool wydruk, string uwagi)
        {
            using (NpgsqlConnection con = ZWBaza.Polaczenie())
            using (NpgsqlTransaction tr = con.BeginTransaction())
            {
                try
                {
                    int korektaId = wstawDokument(con, tr, "KLP", "K", trasa, uzytkownik, filia, uwagi, doklpId);
                    for (int i = 0; i < pozycje.Length; i++)
                    {
                        int n = ZWBaza.Polecenie(con, tr,
                            "INSERT INTO dok_lp_pozycje (doklp_id, wydanie_id, doksp_id, do_zaplaty, do_zaplaty_przed, koryg_pozlp_id) " +
                            "SELECT @p0, wydanie_id, doksp_id, @p1, @p2, pozlp_id FROM dok_lp_pozycje WHERE pozlp_id = @p3 AND doklp_id = @p4",
                            korektaId, doZaplaty[i], doZaplatyPrzed[i], pozycje[i], doklpId).ExecuteNonQuery();
                        // The copy also checks that the line belongs to doklpId. Zero inserted
                        // rows throws, which rolls back the header and every earlier line.
                        if (n != 1)
                        {
                            throw new InvalidOperationException("Brak pozycji " + pozycje[i] + " na liście " + doklpId);
                        }
                    }
                    // The print request for the correction uses type '6' and commits together with
                    // it.
                    if (wydruk)
                    {
                        ZWBaza.Polecenie(con, tr, "INSERT INTO wydruki (doklp_id, typ, komputer, uzyt_id, filia_id) VALUES (@p0, '6', @p1, @p2, @p3)",
                            korektaId, komputer, uzytkownik, filia).ExecuteNonQuery();
                    }
                    tr.Commit();
                    return true;
                }
                catch (Exception)
                {
                    tr.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// Kwota do zapłaty pozycji LP: po najnowszej korekcie (korygowana = true) albo własna; -1 gdy nie ma pozycji
        /// </summary>
        public decimal DajDoZaplatyKoreta(int pozLpId, out bool korygowana)
        {
            DataTable dt = ZWBaza.ZwrocTabele(
                "SELECT p.do_zaplaty, (SELECT k.do_zaplaty FROM dok_lp_pozycje k WHERE k.koryg_pozlp_id = p.pozlp_id ORDER BY k.pozlp_id DESC LIMIT 1) AS po_korekcie " +
                "FROM dok_lp_pozycje p WHERE p.pozlp_id = @p0",
                pozLpId);
            if (dt.Rows.Count == 0)
            {
                korygowana = false;
                return -1;
            }
            korygowana = dt.Rows[0]["po_korekcie"] != DBNull.Value;
            return Convert.ToDecimal(korygowana ? dt.Rows[0]["po_korekcie"] : dt.Rows[0]["do_zaplaty"]);
        }

        /// <summary>
        /// Zleca wydruk dokumentu (typ '5' LP, '6' korekta); false gdy nie ma dokumentu
        /// </summary>
        public bool WydrukujListePrzewozowaRynek(int doklpId, string komputer, int uzytId, int filiaId, char typ)
        {
            using (NpgsqlConnection con = ZWBaza.Polaczenie())
            {
                // INSERT ... SELECT from dok_lp inserts nothing when the document does not exist,
                // so an affected count of 1 also proves it exists. The type goes in as text.
                return ZWBaza.Polecenie(con, null,
                    "INSERT INTO wydruki (doklp_id, typ, komputer, uzyt_id, filia_id) SELECT doklp_id, @p1, @p2, @p3, @p4 FROM dok_lp WHERE doklp_id = @p0",
                    doklpId, typ.ToString(), komputer, uzytId, filiaId).ExecuteNonQuery() == 1;
            }
        }

        /// <summary>
        /// Dokumenty sprzedaży (wiersze rodzaju F) wystawione od dnia od do dnia do_ włącznie; kontrahent gdy nie 0, fragment numeru gdy niepusty
        /// </summary>
        public DataTable PobierzDokSp(DateTime od, DateTime do_, int kontrId, string numer)
        {
            // kontrId 0 and an empty numer turn off their filters; otherwise numer matches as a
            // case-insensitive substring anywhere in the number. The day range works as in
            // PobierzListyPrzewozowe.
            return ZWBaza.ZwrocTabele(
                "SELECT d.doksp_id, d.numer AS numer_doksp, d.data_wystawienia, d.kontr_id, k.skrot, d.sposob_platnosci, d.do_zaplaty " +
                "FROM dok_sprzedazy d JOIN kontrahenci k ON k.kontr_id = d.kontr_id " +
                "WHERE d.data_wystawienia >= @p0 AND d.data_wystawienia < @p1 AND (@p2 = 0 OR d.kontr_id = @p2) " +
                "AND (@p3 = '' OR strpos(lower(d.numer), lower(@p3)) > 0) " +
                "ORDER BY d.data_wystawienia, d.numer",
                od.Date, do_.Date.AddDays(1), kontrId, numer);
        }

        /// <summary>
        /// Inserts a header numbered prefiks/sequence/year and returns its doklp_id through
        /// RETURNING. The sequence is the highest middle part among documents of the same rodzaj
        /// created since the start of the current year, plus one. So L and K count separately and
        /// restart at 1 each year: after LP/41/year comes LP/42/year.
        /// </summary>
        private int wstawDokument(NpgsqlConnection con, NpgsqlTransaction tr, string prefiks, string rodzaj, int trasa, int uzytkownik, int filia, string uwagi, object korygDoklpId)
        {
            // numer = MAX + 1: stanowiska wystawiają po kolei, do końca transakcji
            ZWBaza.Polecenie(con, tr, "LOCK TABLE dok_lp IN SHARE ROW EXCLUSIVE MODE").ExecuteNonQuery();
            // A document of that year whose middle number part is not an integer makes the cast
            // fail, which rolls back the whole write.
            return Convert.ToInt32(ZWBaza.Polecenie(con, tr,
                "INSERT INTO dok_lp (numer, rodzaj, trasa_id, uzyt_id, filia_id, uwagi, koryg_doklp_id) VALUES (" +
                "@p0 || '/' || (SELECT COALESCE(MAX(split_part(numer, '/', 2)::int), 0) + 1 FROM dok_lp " +
                "WHERE rodzaj = @p1 AND data_utworzenia >= date_trunc('year', now())) || '/' || to_char(now(), 'YYYY'), " +
                "@p1, @p2, @p3, @p4, @p5, @p6) RETURNING doklp_id",
                prefiks, rodzaj, trasa, uzytkownik, filia, uwagi, korygDoklpId).ExecuteScalar());
        }
    }
}
