/*
 * Checks ZWMagazyn directly against the database. The constructor reloads the database, so each
 * test starts from the sample data. Pozycje wraps result rows as CLListaPrzewozowaPozycjaRynek
 * with a row-kind letter. Oferta wraps the WZ offer for a route, delivery and branch, and WystawLp
 * issues the one LP that several tests build on. The tests cover which WZ are offered, what a
 * saved LP holds, numbering when two issues overlap, rollback of a failed issue, corrections (KLP)
 * and the amounts they leave, sales-document filters, and print queueing.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.ListyPrzewozoweRynek.Tests
{
    /// <summary>
    /// Reguły ZWMagazyn na bazie wczytanej od nowa ze schematu i danych przykładowych (przed każdym testem).
    /// </summary>
    [Collection("Baza")]
    public class ZWMagazynTests
    {
        private readonly ZWMagazyn zw = new ZWMagazyn();

        /// <summary>
        /// xUnit runs the constructor before every test, and the "Baza" collection keeps these
        /// tests from running alongside the other database tests.
        /// </summary>
        public ZWMagazynTests()
        {
            Baza.Wczytaj();
        }

        private static long Licz(string sql)
        {
            // Convert.ToInt64 accepts whichever numeric type the scalar query returns.
            return Convert.ToInt64(ZWBaza.ZwrocWartosc(sql));
        }

        private static CLListaPrzewozowaPozycjaRynek[] Pozycje(DataTable dt, char rodzaj)
        {
            return dt.Rows.Cast<DataRow>().Select(r => new CLListaPrzewozowaPozycjaRynek(r, rodzaj)).ToArray();
        }

        private CLListaPrzewozowaPozycjaRynek[] Oferta(int trasa, int dostawa, int filia, bool nz)
        {
            return Pozycje(zw.ZwrocWzListaPrzewozowa(trasa, dostawa, filia, nz), 'C');
        }

        private bool WystawLp()
        {
            // T01 Poranna, filia 1: WZ 1 i 2 (skany LZ 1, 2) i FA/102 doliczona
            return zw.UtworzListePrzewozowaRynek(1, 1, new[] { 1, 2 }, new[] { 2 }, new[] { 480.50m }, "K1", 1,
                new[] { 800m, 430m }, new[] { 1, 2 }, "uwagi");
        }

        [Fact]
        public void OfertaNowejLp_ZeskanowaneAFlagaDokladaNiezeskanowane()
        {
            // Without the flag only scanned WZ are offered, each with status 'S'.
            var s = Oferta(1, 1, 1, false);
            Assert.Equal(new[] { "WZ/1001", "WZ/1002", "WZ/1004" }, s.Select(p => p.NumerWz));
            Assert.All(s, p => Assert.Equal('S', p.Status));
            // For offer rows PozLpId carries the LZ scan id: WZ/1001, 1002 and 1004 map to scans
            // 1, 2 and 3. These are the ids later passed when issuing.
            Assert.Equal(new[] { 1, 2, 3 }, s.Select(p => p.PozLpId));
            Assert.Equal("FA/101", s[0].NumerDokSp);

            var wszystkie = Oferta(1, 1, 1, true);
            Assert.Equal(new[] { "WZ/1001", "WZ/1002", "WZ/1003", "WZ/1004", "WZ/1005" }, wszystkie.Select(p => p.NumerWz));
            // An unscanned WZ has status 'N', PozLpId -1 and an empty sales-document number.
            var n = wszystkie.Single(p => p.NumerWz == "WZ/1005");
            Assert.Equal('N', n.Status);
            Assert.Equal(-1, n.PozLpId);
            Assert.Equal("", n.NumerDokSp);

            // For branch 2 the expected order is WZ/2002 before WZ/2001.
            Assert.Equal(new[] { "WZ/2002", "WZ/2001" }, Oferta(1, 1, 2, true).Select(p => p.NumerWz));
        }

        [Fact]
        public void WystawienieLp_ZapisujeCalosc_WzZnikaZOferty()
        {
            // After issuing, the number is LP/1/ plus the current year, both scans are linked to
            // the LP, and only the unused WZ/1004 is still offered.
            Assert.True(WystawLp());
            Assert.Equal("LP/1/" + DateTime.Today.Year, ZWBaza.ZwrocWartosc("SELECT numer FROM dok_lp"));
            Assert.Equal(2, Licz("SELECT count(*) FROM lz_pozycje WHERE doklp_id IS NOT NULL"));
            Assert.Equal(new[] { "WZ/1004" }, Oferta(1, 1, 1, false).Select(p => p.NumerWz));

            var lp = new CLListaPrzewozowaRynek(zw.PobierzListyPrzewozowe(DateTime.Today, DateTime.Today, 1).Rows[0]);
            // 800 + 430 for the two WZ plus 480.50 for FA/102 gives 1710.50.
            Assert.Equal(1710.50m, lp.Wartosc);
            Assert.Equal(' ', lp.Znacznik);
            Assert.Equal("T01", lp.Trasa);
            Assert.Equal(0, zw.PobierzListyPrzewozowe(DateTime.Today, DateTime.Today, 2).Rows.Count);

            // The sales document becomes a position with an empty WZ number and DateTime.MinValue
            // as its issue date. Nothing is corrected yet, so KorygId is -1 on every position.
            var poz = Pozycje(zw.PobierzPozycjeLP(lp.DokLpId, 'L'), 'L');
            Assert.Equal(new[] { "WZ/1001", "WZ/1002", "" }, poz.Select(p => p.NumerWz));
            Assert.Equal(DateTime.MinValue, poz[2].DataWystawienia);
            Assert.Equal("FA/102", poz[2].NumerDokSp);
            Assert.All(poz, p => Assert.Equal(-1, p.KorygId));
        }

        [Fact]
        public async Task DwaStanowiskaNaraz_KolejneNumery()
        {
            Task<bool> pierwsze, drugie;
            using (NpgsqlConnection con = ZWBaza.Polaczenie())
            using (NpgsqlTransaction tr = con.BeginTransaction())
            {
                // pierwsze stanowisko czeka w środku wystawiania na skan LZ 1, zajęty przez test
                ZWBaza.Polecenie(con, tr, "SELECT 1 FROM lz_pozycje WHERE lz_id = 1 FOR UPDATE").ExecuteNonQuery();
                // Scan 1 is locked by the open transaction, so the first issue blocks partway
                // through until tr.Commit.
                pierwsze = Task.Run(() => zw.UtworzListePrzewozowaRynek(1, 1, new[] { 1 }, new int[0], new decimal[0], "K1", 1, new[] { 800m }, new[] { 1 }, ""));
                // Polls pg_stat_activity until some session waits on a lock. The limit is 200 × 50
                // ms, about 10 s, so the second issue starts once the first is already waiting.
                for (int i = 0; i < 200 && Licz("SELECT count(*) FROM pg_stat_activity WHERE wait_event_type = 'Lock'") == 0; i++)
                {
                    Thread.Sleep(50);
                }
                // The second issue uses WZ 4 and scan 3 only. The test waits until it ends, or for
                // one second, and then releases the lock.
                drugie = Task.Run(() => zw.UtworzListePrzewozowaRynek(1, 1, new[] { 4 }, new int[0], new decimal[0], "K2", 1, new[] { 960m }, new[] { 3 }, ""));
                await Task.WhenAny(drugie, Task.Delay(1000));
                tr.Commit();
            }
            // Both issues must succeed and receive consecutive numbers with none repeated.
            Assert.True(await pierwsze && await drugie);
            Assert.Equal("LP/1/" + DateTime.Today.Year + " LP/2/" + DateTime.Today.Year, ZWBaza.ZwrocWartosc("SELECT string_agg(numer, ' ' ORDER BY numer) FROM dok_lp"));
        }

        [Fact]
        public void NieudaneWystawienieLp_NicNieZapisuje()
        {
            // The extra WZ 999 makes the issue return false. The sum of three counts then shows
            // that no header, no position and no scan link was left behind.
            Assert.False(zw.UtworzListePrzewozowaRynek(1, 1, new[] { 1, 999 }, new int[0], new decimal[0], "K1", 1,
                new[] { 800m, 1m }, new[] { 1 }, ""));
            Assert.Equal(0, Licz("SELECT count(*) FROM dok_lp") + Licz("SELECT count(*) FROM dok_lp_pozycje")
                + Licz("SELECT count(*) FROM lz_pozycje WHERE doklp_id IS NOT NULL"));
        }

        [Fact]
        public void Korekta_ZapisujeCalosc_ZWydrukiem_AKwotaPozycjiIdzieZaNajnowsza()
        {
            Assert.True(WystawLp());
            int lpId = Convert.ToInt32(ZWBaza.ZwrocWartosc("SELECT doklp_id FROM dok_lp"));
            int poz1 = Convert.ToInt32(ZWBaza.ZwrocWartosc("SELECT pozlp_id FROM dok_lp_pozycje WHERE wydanie_id = 1"));
            // The test takes the WZ/1002 position to have the id right after the WZ/1001 one.
            int poz2 = poz1 + 1;

            bool korygowana;
            // Before any correction, the payable amount is the original 800 with korygowana false.
            // An unknown position id gives -1, also with false.
            Assert.Equal(800m, zw.DajDoZaplatyKoreta(poz1, out korygowana));
            Assert.False(korygowana);
            Assert.Equal(-1m, zw.DajDoZaplatyKoreta(9999, out korygowana));
            Assert.False(korygowana);

            // The first correction moves 800→700 and 430→0 and asks for a print. The second takes
            // poz1 again from 700 to 650 without a print. The third includes position 9999 and
            // must fail.
            Assert.True(zw.UtworzKorekteDoLp(1, 1, new[] { poz1, poz2 }, new[] { 700m, 0m }, new[] { 800m, 430m }, "K1", 1, lpId, true, "k"));
            Assert.True(zw.UtworzKorekteDoLp(1, 1, new[] { poz1 }, new[] { 650m }, new[] { 700m }, "K1", 1, lpId, false, ""));
            Assert.False(zw.UtworzKorekteDoLp(1, 1, new[] { poz1, 9999 }, new[] { 1m, 1m }, new[] { 1m, 1m }, "K1", 1, lpId, true, ""));

            // The amount follows the newest correction, so it reads 650, not 700.
            Assert.Equal(650m, zw.DajDoZaplatyKoreta(poz1, out korygowana));
            Assert.True(korygowana);
            Assert.Equal(0m, zw.DajDoZaplatyKoreta(poz2, out korygowana));
            Assert.True(korygowana);
            // Only the first correction asked for a print, so exactly one type '6' job is queued
            // for K1.
            Assert.Equal(1, Licz("SELECT count(*) FROM wydruki WHERE typ = '6' AND komputer = 'K1'"));

            // Corrections are listed newest first, and Wartosc reads -1 for each of them.
            var korekty = zw.PobierzKorektyDlaDokumentu(lpId).Rows.Cast<DataRow>().Select(r => new CLListaPrzewozowaRynek(r)).ToArray();
            Assert.Equal(new[] { "KLP/2/" + DateTime.Today.Year, "KLP/1/" + DateTime.Today.Year }, korekty.Select(k => k.Numer));
            Assert.All(korekty, k => Assert.Equal(-1m, k.Wartosc));
            // Once corrected, the original LP row carries the marker 'K' instead of ' '.
            Assert.Equal('K', new CLListaPrzewozowaRynek(zw.PobierzListyPrzewozowe(DateTime.Today, DateTime.Today, 1)
                .Select("rodzaj = 'L'")[0]).Znacznik);

            var k1 = Pozycje(zw.PobierzPozycjeLP(korekty[1].DokLpId, 'K'), 'K');
            Assert.Equal(new[] { "WZ/1001", "WZ/1002" }, k1.Select(p => p.NumerWz));
            // Each correction position keeps both the amount before (800, 430) and the amount
            // after (700, 0).
            Assert.Equal(new[] { 800m, 430m }, k1.Select(p => p.DoZaplatyPrzed));
            Assert.Equal(new[] { 700m, 0m }, k1.Select(p => p.DoZaplaty));
            // The original's first position points through KorygId to the highest position id,
            // which belongs to the latest correction.
            Assert.Equal(Licz("SELECT max(pozlp_id) FROM dok_lp_pozycje"), Pozycje(zw.PobierzPozycjeLP(lpId, 'L'), 'L')[0].KorygId);
        }

        [Fact]
        public void DokumentySprzedazy_FiltrDatKontrahentaINumeru()
        {
            // The arguments are date from, date to, contractor and number fragment. 0 means any
            // contractor. The number match ignores case ("fk" finds FK/11) and matches inside the
            // number ("a/1" finds FA/103).
            Func<DateTime, DateTime, int, string, string[]> numery = (od, d, k, n) =>
                Pozycje(zw.PobierzDokSp(od, d, k, n), 'F').Select(p => p.NumerDokSp).ToArray();
            DateTime dzis = DateTime.Today;
            Assert.Equal(new[] { "FA/101", "FK/11" }, numery(dzis, dzis, 1, ""));
            Assert.Equal(new[] { "FK/11" }, numery(dzis, dzis, 0, "fk"));
            Assert.Equal(new[] { "FA/103" }, numery(dzis.AddDays(-1), dzis, 3, "a/1"));
            // Contractor 4 has nothing today, but its FA/104 dated ten days back is found once the
            // range covers that day.
            Assert.Empty(numery(dzis, dzis, 4, ""));
            Assert.Equal(new[] { "FA/104" }, numery(dzis.AddDays(-10), dzis.AddDays(-10), 4, ""));
        }

        [Fact]
        public void Wydruk_TylkoIstniejacegoDokumentu()
        {
            // An id with no document returns false and queues nothing, as the count of one job
            // later confirms.
            Assert.False(zw.WydrukujListePrzewozowaRynek(12345, "K1", 1, 1, '5'));
            Assert.True(WystawLp());
            int lpId = Convert.ToInt32(ZWBaza.ZwrocWartosc("SELECT doklp_id FROM dok_lp"));
            Assert.True(zw.WydrukujListePrzewozowaRynek(lpId, "K1", 1, 1, '5'));
            Assert.Equal(1, Licz("SELECT count(*) FROM wydruki WHERE typ = '5'"));
        }
    }
}
