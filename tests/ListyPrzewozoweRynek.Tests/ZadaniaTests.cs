/*
 * Exercises the module end to end through its forms on freshly loaded sample data, running as user
 * 1 with the module switched on. Forms are created and shown in-process. Klik presses a named
 * button through Okna.Zrob and returns the message box texts, while callbacks fill in and close
 * any dialog the button opens. Helpers read private controls by field name, walk visible tree
 * rows, select rows and issue LP documents through ZWMagazyn, so a test can start from an issued
 * list or a correction. Assertions check both what the forms show and what reached the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.ListyPrzewozoweRynek.Tests
{
    /// <summary>
    /// Zadania modułu przez jego okna, na danych przykładowych (baza od nowa przed każdym testem).
    /// </summary>
    [Collection("Baza")]
    public class ZadaniaTests : IDisposable
    {
        /// <summary>
        /// Tests compare collected message box texts with ZwrocTekst(n), not with literals.
        /// </summary>
        private readonly CLKomunikaty teksty = new CLKomunikaty();

        public ZadaniaTests()
        {
            Baza.Wczytaj();
            // These are static settings shared by the module. Each test sets them again because
            // some tests switch the user or turn the module off.
            CLUzytkownik.Uzytkownik = new CLUzytkownik(1);
            CLOgolne.ListyPrzewozowe = true;
        }

        public void Dispose()
        {
            // Disposes every form still open so nothing shown by this test remains in
            // Application.OpenForms for the next one. The collection is copied first because
            // disposing forms changes it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// Picks the route and delivery by their exact display text, e.g. "T01" and "Poranna
        /// 08:00".
        /// </summary>
        private static FmGlowne Glowne(string trasa, string dostawa)
        {
            FmGlowne fm = new FmGlowne(null);
            fm.Show();
            Wybierz(Okna.Pole<ComboBox>(fm, "cbTrasa"), trasa);
            Wybierz(Okna.Pole<ComboBox>(fm, "cbDostawa"), dostawa);
            return fm;
        }

        private static void Wybierz(ComboBox cb, string klucz)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // protected handler is called directly, as a user's choice would trigger it.
            cb.SelectedIndex = cb.FindStringExact(klucz);
            Okna.Zdarzenie(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        private static List<string> Klik(object okno, string przycisk, Action<Form> obsluz = null)
        {
            // The field may hold a Button or a ToolStripItem, so it is fetched as object and the
            // matching PerformClick is used.
            object p = Okna.Pole<object>(okno, przycisk);
            return Okna.Zrob(() =>
            {
                if (p is Button)
                {
                    ((Button)p).PerformClick();
                }
                else
                {
                    ((ToolStripItem)p).PerformClick();
                }
            }, obsluz);
        }

        /// <summary>
        /// Zapisz w FmKorekta jak PerformClick w .NET: najpierw walidacja, klik tylko gdy nie odrzucona (PerformClick w Mono nie waliduje).
        /// </summary>
        private static void Zapisz(Form f)
        {
            // When validation rejects the input, the form stays open and no click happens.
            if (f.ValidateChildren())
            {
                Okna.Pole<Button>(f, "butZapisz").PerformClick();
            }
        }

        private static List<ContainerListViewItem> Widoczne(object okno, string lista = "clv")
        {
            List<ContainerListViewItem> l = new List<ContainerListViewItem>();
            for (ContainerListViewItem i = Okna.Pole<ContainerListView>(okno, lista).FirstVisibleItem; i != null; i = i.NextVisibleItem)
            {
                l.Add(i);
            }
            return l;
        }

        private static string[] Kolumna(IEnumerable<ContainerListViewItem> wiersze, int kolumna)
        {
            return wiersze.Select(i => i.SubItems[kolumna].Text).ToArray();
        }

        private static void Zaznacz(ContainerListViewItem wiersz, object okno)
        {
            Okna.Pole<ContainerListView>(okno, "clv").SetItemSelected(wiersz, true, true, true);
        }

        private static int Lp()
        {
            ZWMagazyn zw = new ZWMagazyn();
            // Issues an LP for WZ 1, 2 and 4 (scans 1, 2, 3) plus FA/102 at 480.50, with the
            // remark "pilne". The total is 800 + 430 + 960 + 480.50 = 2670.50.
            Assert.True(zw.UtworzListePrzewozowaRynek(1, 1, new[] { 1, 2, 4 }, new[] { 2 }, new[] { 480.50m }, "K1", 1,
                new[] { 800m, 430m, 960m }, new[] { 1, 2, 3 }, "pilne"));
            // max(doklp_id) picks the LP just created even if corrections already exist.
            return Convert.ToInt32(ZWBaza.ZwrocWartosc("SELECT max(doklp_id) FROM dok_lp"));
        }

        private static CLListaPrzewozowaRynek Dokument(int doklpId)
        {
            // Finds the document among today's list rows by doklp_id.
            return new CLListaPrzewozowaRynek(new ZWMagazyn().PobierzListyPrzewozowe(DateTime.Today, DateTime.Today, 1).Select("doklp_id = " + doklpId)[0]);
        }

        [Fact]
        public void OknoModulu_TrasyDostawyIPrawoLPS()
        {
            FmGlowne fm = new FmGlowne(null);
            // Opening shows no message. Both combo boxes begin with an empty entry, followed by
            // routes by symbol and deliveries as name plus hour.
            Assert.Empty(Okna.Zrob(fm.Show));
            Assert.Equal(new[] { "", "T01", "T02", "T03" }, Okna.Pole<ComboBox>(fm, "cbTrasa").Items.Cast<KeyValuePair<string, CLTrasa>>().Select(k => k.Key));
            Assert.Equal(new[] { "", "Poranna 08:00", "Popołudniowa 14:00" }, Okna.Pole<ComboBox>(fm, "cbDostawa").Items.Cast<KeyValuePair<string, CLDostawa>>().Select(k => k.Key));
            // cbNz is enabled for user 1 and disabled for user 2.
            Assert.True(Okna.Pole<CheckBox>(fm, "cbNz").Enabled);
            fm.Close();

            CLUzytkownik.Uzytkownik = new CLUzytkownik(2);
            fm = new FmGlowne(null);
            fm.Show();
            Assert.False(Okna.Pole<CheckBox>(fm, "cbNz").Enabled);

            // A second delivery with the same name and hour makes the next form show the
            // uniqueness message on opening.
            ZWBaza.ZwrocWartosc("INSERT INTO dostawy (dostawa_id, nazwa, godzina) VALUES (3, 'Poranna', '08:00')");
            fm = new FmGlowne(null);
            Assert.Equal(new[] { "Nazwa i godzina dostawy muszą być unikatowe -> słownik trasy dostawy!" }, Okna.Zrob(fm.Show));
        }

        [Fact]
        public void ModulWylaczony_OstrzezenieRazIOknoZablokowane()
        {
            CLOgolne.ListyPrzewozowe = false;
            FmGlowne fm = new FmGlowne(null);
            fm.Show();
            // Two activations but one expected warning: the form shows it only once.
            List<string> k = Okna.Zrob(() =>
            {
                Okna.Zdarzenie(fm, "OnActivated", EventArgs.Empty);
                Okna.Zdarzenie(fm, "OnActivated", EventArgs.Empty);
            });
            Assert.Equal(new[] { "Moduł 'Listy przewozowe' nie jest włączony. Proszę włączyć moduł w 'Ustawieniach' aplikacji!" }, k);
            // The tabs and the issue button remain disabled.
            Assert.False(Okna.Pole<TabControl>(fm, "tabControl1").Enabled);
            Assert.False(Okna.Pole<Button>(fm, "butWystaw").Enabled);
        }

        [Fact]
        public void WzTrasyIDostawy_DrzewoKontrahentowZSuma()
        {
            FmGlowne fm = new FmGlowne(null);
            fm.Show();
            // Refreshing before a route and delivery are chosen only shows message 1577.
            Assert.Equal(new[] { teksty.ZwrocTekst(1577) }, Klik(fm, "btn_odswiez"));

            fm = Glowne("T01", "Poranna 08:00");
            Assert.Empty(Klik(fm, "btn_odswiez"));
            List<ContainerListViewItem> w = Widoczne(fm);
            // WZ are grouped under clients. A parent row shows the client name and the sum of its
            // WZ, e.g. ABAKUS 800 + 430 = 1230. Every row starts checked, and spaces are stripped
            // from the amounts before comparing.
            Assert.Equal(new[] { "ABAKUS", "", "", "CEZAR", "" }, Kolumna(w, 0));
            Assert.Equal(new[] { "", "WZ/1001", "WZ/1002", "", "WZ/1004" }, Kolumna(w, 1));
            Assert.Equal(new[] { "1230.00", "800.00", "430.00", "960.00", "960.00" }, Kolumna(w, 5).Select(s => s.Replace(" ", "")));
            Assert.All(w, i => Assert.Equal(CheckState.Checked, i.CheckBoxState));

            // With cbNz on, the unscanned WZ/1003 appears under a third client, and WZ/1005 joins
            // WZ/1004 under the last one.
            Okna.Pole<CheckBox>(fm, "cbNz").Checked = true;
            Klik(fm, "btn_odswiez");
            Assert.Equal(new[] { "", "WZ/1001", "WZ/1002", "", "WZ/1003", "", "WZ/1004", "WZ/1005" }, Kolumna(Widoczne(fm), 1));
        }

        [Fact]
        public void ZaznaczOdznaczWszystkoIFiltr()
        {
            FmGlowne fm = Glowne("T01", "Poranna 08:00");
            Klik(fm, "btn_odswiez");
            // btOdznacz unchecks and btZaznacz checks every row.
            Klik(fm, "btOdznacz");
            Assert.All(Widoczne(fm), i => Assert.Equal(CheckState.Unchecked, i.CheckBoxState));
            Klik(fm, "btZaznacz");
            Assert.All(Widoczne(fm), i => Assert.Equal(CheckState.Checked, i.CheckBoxState));

            FilterTextBox filtr = Okna.Pole<FilterTextBox>(fm, "filterTextBox1");
            // The filter "1004" leaves only WZ/1004 and its parent row.
            filtr.Text = "1004";
            Assert.Equal(new[] { "", "WZ/1004" }, Kolumna(Widoczne(fm), 1));
            // Unchecking while filtered affects only visible rows. Ctrl+X in the list then clears
            // the filter, showing ABAKUS and its WZ still checked and only the last two rows
            // unchecked.
            Klik(fm, "btOdznacz");
            Okna.Zdarzenie(Okna.Pole<ContainerListView>(fm, "clv"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.X));
            Assert.Equal("", filtr.Text);
            Assert.Equal(new[] { CheckState.Checked, CheckState.Checked, CheckState.Checked, CheckState.Unchecked, CheckState.Unchecked },
                Widoczne(fm).Select(i => i.CheckBoxState).ToArray());
            filtr.Text = "abakus";
            // Escape also drops the filter, and all five rows come back.
            Okna.Zdarzenie(Okna.Pole<ContainerListView>(fm, "clv"), "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal(5, Widoczne(fm).Count);

            // Adds sales documents matching "FA/10" so that clvFa has rows. toolStripButton5 then
            // unchecks them and toolStripButton4 checks them.
            Klik(fm, "butDodajDokSp", f => DodajDokumenty(f, "FA/10", 0));
            Klik(fm, "toolStripButton5");
            Assert.All(Widoczne(fm, "clvFa"), i => Assert.Equal(CheckState.Unchecked, i.CheckBoxState));
            Klik(fm, "toolStripButton4");
            Assert.All(Widoczne(fm, "clvFa"), i => Assert.Equal(CheckState.Checked, i.CheckBoxState));
        }

        /// <summary>
        /// FmDokSprzedarzy: numer (i kontrahent przez FmWyborKontr), Załaduj, zaznacza wszystkie, doliczyć kwotę w pierwszym, Dodaj.
        /// </summary>
        private static void DodajDokumenty(Form f, string numer, int kontrahent)
        {
            // The contractor picker opened from the sales dialog also reaches this method, because
            // the running Zrob passes every new modal form to the same callback.
            if (f is FmWyborKontr)
            {
                ContainerListView clvK = Okna.Pole<ContainerListView>(f, "clv");
                // kontrahent is a 1-based row position in the picker.
                clvK.SetItemSelected(clvK.Items.Cast<ContainerListViewItem>().ElementAt(kontrahent - 1), true, true, true);
                // A double click at y = 5 must not choose anything, since DialogResult stays None.
                // The one at y = 30 is the one expected to pick.
                Okna.Zdarzenie(clvK, "OnDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, 5, 0));
                Assert.Equal(DialogResult.None, f.DialogResult);
                Okna.Zdarzenie(clvK, "OnDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, 30, 0));
                return;
            }
            // Checking chbKontrahent is expected to open the picker, which is handled by the
            // branch above.
            if (kontrahent > 0)
            {
                Okna.Pole<CheckBox>(f, "chbKontrahent").Checked = true;
            }
            if (numer != "")
            {
                Okna.Pole<CheckBox>(f, "chbNumer").Checked = true;
                Okna.Pole<TextBox>(f, "edNumer").Text = numer;
                // Setting Text does not raise Validated, so the handler is called by hand.
                Okna.Zdarzenie(Okna.Pole<TextBox>(f, "edNumer"), "OnValidated", EventArgs.Empty);
            }
            Okna.Pole<Button>(f, "butZaladuj").PerformClick();
            Okna.Pole<ToolStripButton>(f, "btZaznacz").PerformClick();
            ((CheckBox)Widoczne(f)[0].SubItems[4].ItemControl).Checked = true;
            Okna.Pole<Button>(f, "butDodaj").PerformClick();
        }

        [Fact]
        public void DokumentySprzedazy_RazKazdy_KwotaGdyDoliczona()
        {
            FmGlowne fm = Glowne("T01", "Poranna 08:00");
            List<string> bledy = null;
            Klik(fm, "butDodajDokSp", f =>
            {
                // A nested Zrob collects the two messages from inside the dialog: loading with no
                // filter gives 1627, and loading with the number "F" gives 1628.
                bledy = Okna.Zrob(() =>
                {
                    Okna.Pole<Button>(f, "butZaladuj").PerformClick();
                    Okna.Pole<CheckBox>(f, "chbNumer").Checked = true;
                    Okna.Pole<TextBox>(f, "edNumer").Text = "F";
                    Okna.Zdarzenie(Okna.Pole<TextBox>(f, "edNumer"), "OnValidated", EventArgs.Empty);
                    Okna.Pole<Button>(f, "butZaladuj").PerformClick();
                });
                // Closing without adding leaves clvFa empty.
                Okna.Pole<Button>(f, "btZamknij").PerformClick();
            });
            Assert.Equal(new[] { teksty.ZwrocTekst(1627), teksty.ZwrocTekst(1628) }, bledy);
            Assert.Empty(Widoczne(fm, "clvFa"));

            // Contractor 1 brings FA/101 and FK/11. The "FA/10" filter then adds FA/105 and FA/102
            // but not FA/101 again, so each document is added only once.
            Klik(fm, "butDodajDokSp", f => DodajDokumenty(f, "", 1));
            Assert.Equal(new[] { "FA/101", "FK/11" }, Kolumna(Widoczne(fm, "clvFa"), 0));
            Klik(fm, "butDodajDokSp", f => DodajDokumenty(f, "FA/10", 0));
            Assert.Equal(new[] { "FA/101", "FK/11", "FA/105", "FA/102" }, Kolumna(Widoczne(fm, "clvFa"), 0));

            Klik(fm, "btn_odswiez");
            // With every WZ unchecked, issuing still shows 1579, the same message as a successful
            // issue, and the LP then holds only the sales documents.
            Klik(fm, "btOdznacz");
            Assert.Equal(new[] { teksty.ZwrocTekst(1579) }, Klik(fm, "butWystaw"));
            // Only the first document of each Dodaj had its amount box checked, so FA/101 and
            // FA/105 carry amounts and the others 0.00.
            Assert.Equal(new[] { "FA/101:1230.00", "FA/102:0.00", "FA/105:640.00", "FK/11:0.00" },
                ZWBaza.ZwrocTabele("SELECT d.numer || ':' || p.do_zaplaty AS x FROM dok_lp_pozycje p JOIN dok_sprzedazy d USING (doksp_id) ORDER BY 1")
                .Rows.Cast<System.Data.DataRow>().Select(r => (string)r["x"]));
            Assert.Empty(Widoczne(fm, "clvFa"));
        }

        [Fact]
        public void WystawienieLp_TylkoZaznaczoneWz()
        {
            FmGlowne fm = new FmGlowne(null);
            fm.Show();
            // Without a route and delivery, issuing only shows message 1577.
            Assert.Equal(new[] { teksty.ZwrocTekst(1577) }, Klik(fm, "butWystaw"));
            fm = Glowne("T01", "Poranna 08:00");
            Klik(fm, "btn_odswiez");
            // Row 1 is WZ/1001, so unchecking it keeps WZ/1001 out of the LP.
            Widoczne(fm)[1].CheckBoxState = CheckState.Unchecked;
            Okna.Pole<TextBox>(fm, "edUwagi").Text = "pilne";

            Assert.Equal(new[] { teksty.ZwrocTekst(1579) }, Klik(fm, "butWystaw"));
            Assert.Equal("LP/1/" + DateTime.Today.Year + " pilne", ZWBaza.ZwrocWartosc("SELECT numer || ' ' || uwagi FROM dok_lp"));
            // Only WZ/1002 and WZ/1004 enter the LP, together with their scans 2 and 3.
            Assert.Equal("WZ/1002 WZ/1004", ZWBaza.ZwrocWartosc("SELECT string_agg(w.numer, ' ' ORDER BY w.numer) FROM dok_lp_pozycje JOIN wydania w USING (wydanie_id)"));
            Assert.Equal("2 3", ZWBaza.ZwrocWartosc("SELECT string_agg(lz_id::text, ' ' ORDER BY lz_id) FROM lz_pozycje WHERE doklp_id IS NOT NULL"));
            // Afterwards the tree keeps only the unissued WZ/1001, and the remark box is cleared.
            Assert.Equal(new[] { "", "WZ/1001" }, Kolumna(Widoczne(fm), 1));
            Assert.Equal("", Okna.Pole<TextBox>(fm, "edUwagi").Text);
        }

        [Fact]
        public void NiewydaneLz_TylkoNiezeskanowaneWz()
        {
            FmGlowne fm = new FmGlowne(null);
            fm.Show();
            // Without a route and delivery the button only shows message 1578.
            Assert.Equal(new[] { teksty.ZwrocTekst(1578) }, Klik(fm, "tsbNiewydane"));

            fm = Glowne("T01", "Poranna 08:00");
            string[] wz = null;
            Klik(fm, "tsbNiewydane", f =>
            {
                wz = Kolumna(Widoczne(f), 1);
                Okna.Pole<Button>(f, "btZamknij").PerformClick();
            });
            // Only the unscanned WZ of the chosen route and delivery are listed.
            Assert.Equal(new[] { "WZ/1003", "WZ/1005" }, wz);
        }

        [Fact]
        public void ListaDokumentow_NajnowszeNajpierw_KorygowaneBraz_Przyciski()
        {
            int lp = Lp();
            Assert.True(new ZWMagazyn().UtworzKorekteDoLp(1, 1, new[] { 1 }, new[] { 700m }, new[] { 800m }, "K1", 1, lp, false, ""));
            // Moving the LP an hour back makes the correction the newest document, so it must be
            // listed first.
            ZWBaza.ZwrocWartosc("UPDATE dok_lp SET data_utworzenia = now() - interval '1 hour' WHERE rodzaj = 'L'");

            FmListaDokumentow fm = new FmListaDokumentow(null);
            fm.Show();
            Klik(fm, "butZaladuj");
            List<ContainerListViewItem> w = Widoczne(fm);
            Assert.Equal(new[] { "KLP/1/" + DateTime.Today.Year, "LP/1/" + DateTime.Today.Year }, Kolumna(w, 0));
            // The correction shows "-" as its amount, while the LP shows its total of 2670.50.
            Assert.Equal(new[] { "-", "2670.50" }, Kolumna(w, 4).Select(s => s.Replace(" ", "")));
            // The corrected LP is drawn in brown.
            Assert.Equal(System.Drawing.Color.Brown, w[1].ForeColor);
            // tsbKorekta stays disabled until a row is selected.
            Assert.False(Okna.Pole<ToolStripButton>(fm, "tsbKorekta").Enabled);
            Zaznacz(w[1], fm);
            Assert.True(Okna.Pole<ToolStripButton>(fm, "tsbKorekta").Enabled);
            Assert.True(Okna.Pole<ToolStripButton>(fm, "tsbPokazKorekty").Enabled);
        }

        [Fact]
        public void PozycjeLpIKorekty_TylkoDoOdczytu()
        {
            int lp = Lp();
            Assert.True(new ZWMagazyn().UtworzKorekteDoLp(1, 1, new[] { 1, 2 }, new[] { 700m, 0m }, new[] { 800m, 430m }, "K1", 1, lp, false, ""));

            FmPozycje fm = new FmPozycje(Dokument(lp), false);
            fm.Show();
            List<ContainerListViewItem> w = Widoczne(fm);
            // The sales document FA/102 sits under BARTEX with no WZ number and 480.50.
            Assert.Equal(new[] { "ABAKUS", "", "", "BARTEX", "", "CEZAR", "" }, Kolumna(w, 0));
            Assert.Equal(new[] { "", "WZ/1001", "WZ/1002", "", "", "", "WZ/1004" }, Kolumna(w, 1));
            Assert.Equal(new[] { "1230.00", "800.00", "430.00", "480.50", "480.50", "960.00", "960.00" }, Kolumna(w, 5).Select(s => s.Replace(" ", "")));
            // WZ/1001 is brown because a correction touched it, while the amounts shown are the
            // original ones.
            Assert.Equal(System.Drawing.Color.Brown, w[1].ForeColor);
            Assert.Equal("2670.50", Okna.Pole<TextBox>(fm, "edDoZaplaty").Text.Replace(" ", ""));
            Assert.Equal("pilne", Okna.Pole<TextBox>(fm, "edUwagi").Text);
            // Opened with false, the form hides the correction button.
            Assert.False(Okna.Pole<ToolStripButton>(fm, "tsbKorekta").Visible);

            int korekta = Convert.ToInt32(ZWBaza.ZwrocWartosc("SELECT doklp_id FROM dok_lp WHERE rodzaj = 'K'"));
            fm = new FmPozycje(Dokument(korekta), false);
            fm.Show();
            w = Widoczne(fm);
            // A correction's rows show the WZ, the amount before and the amount after. Its total
            // is the difference: (700 - 800) + (0 - 430) = -530.
            Assert.Equal(new[] { "WZ/1001", "WZ/1002" }, Kolumna(w, 0));
            Assert.Equal(new[] { "800.00", "430.00" }, Kolumna(w, 1).Select(s => s.Replace(" ", "")));
            Assert.Equal(new[] { "700.00", "0.00" }, Kolumna(w, 2).Select(s => s.Replace(" ", "")));
            // edDoZaplaty holds the correction total, -530.00 once spaces are stripped.
            Assert.Equal("-530.00", Okna.Pole<TextBox>(fm, "edDoZaplaty").Text.Replace(" ", ""));
        }

        [Fact]
        public void Wydruk_KolejkaDlaKomputera()
        {
            Lp();
            FmListaDokumentow fm = new FmListaDokumentow(null);
            fm.Show();
            Klik(fm, "butZaladuj");
            // Printing from the list shows message 1636 and queues a type '5' job under this
            // computer's name.
            Assert.Equal(new[] { teksty.ZwrocTekst(1636) }, Klik(fm, "tsbDrukuj"));
            Assert.Equal("5 " + CLOgolne.NazwaKomputera, ZWBaza.ZwrocWartosc("SELECT typ || ' ' || komputer FROM wydruki"));
        }

        [Fact]
        public void Korekta_PozycjaKontrahentICalyDokument()
        {
            int lp = Lp();
            FmPozycje fm = new FmPozycje(Dokument(lp), true);
            fm.Show();
            List<ContainerListViewItem> w = Widoczne(fm);

            // The first correction sets the price of WZ/1001 to 650 and saves it through
            // validation.
            Zaznacz(w[1], fm);
            Klik(fm, "tsbKorekta", f =>
            {
                Okna.Pole<TextBox>(f, "edCena").Text = "650";
                Zapisz(f);
            });
            // w[5] is the parent row of WZ/1004. With no callback, any dialog other than a message
            // box would make Zrob throw.
            Zaznacz(w[5], fm);
            Klik(fm, "tsbKorekta");
            // With cbCzyWydruk checked, closing must save the pending corrections as one KLP,
            // queue its type '6' print and show message 1638.
            Okna.Pole<CheckBox>(fm, "cbCzyWydruk").Checked = true;
            Assert.Equal(new[] { teksty.ZwrocTekst(1638) }, Klik(fm, "butZamknij"));

            // The stored correction rows must be WZ/1001 from 800.00 to 650.00 and WZ/1004 from
            // 960.00 to 0.00.
            Assert.Equal("WZ/1001 800.00>650.00 WZ/1004 960.00>0.00", ZWBaza.ZwrocWartosc(
                "SELECT string_agg(w.numer || ' ' || p.do_zaplaty_przed || '>' || p.do_zaplaty, ' ' ORDER BY w.numer) " +
                "FROM dok_lp_pozycje p JOIN wydania w USING (wydanie_id) JOIN dok_lp d USING (doklp_id) WHERE d.rodzaj = 'K'"));
            Assert.Equal("KLP/1/" + DateTime.Today.Year + " 6", ZWBaza.ZwrocWartosc("SELECT d.numer || ' ' || w.typ FROM wydruki w JOIN dok_lp d USING (doklp_id)"));

            fm = new FmPozycje(Dokument(lp), true);
            fm.Show();
            // The whole-document correction names the WZ already corrected, appended to message
            // 1623.
            List<string> k = Klik(fm, "tsbKorektaCalego");
            Assert.Equal(new[] { teksty.ZwrocTekst(1623) + "WZ/1001; WZ/1004; " }, k);
            // Only WZ/1002 drops to 0.00, the two corrected WZ and the sales document keep their
            // shown amounts, and parent rows lose their sums.
            Assert.Equal(new[] { "", "800.00", "0.00", "", "480.50", "", "960.00" }, Kolumna(Widoczne(fm), 5).Select(s => s.Replace(" ", "")));
        }

        [Fact]
        public void FmKorekta_RegulyPozycji()
        {
            int lp = Lp();
            // After this correction WZ/1001 stands at 650 and WZ/1002 at 0.
            Assert.True(new ZWMagazyn().UtworzKorekteDoLp(1, 1, new[] { 1, 2 }, new[] { 650m, 0m }, new[] { 800m, 430m }, "K1", 1, lp, false, ""));
            CLListaPrzewozowaRynek dok = Dokument(lp);
            System.Data.DataTable dt = new ZWMagazyn().PobierzPozycjeLP(lp, 'L');
            // p[4] is a copy of row 3 under pozlp_id 999.
            dt.Rows.Add(dt.Rows[3].ItemArray)["pozlp_id"] = 999;
            List<CLListaPrzewozowaPozycjaRynek> p = dt.Rows.Cast<System.Data.DataRow>().Select(r => new CLListaPrzewozowaPozycjaRynek(r, 'L')).ToList();

            Func<CLListaPrzewozowaPozycjaRynek, FmKorekta> otworz = poz =>
            {
                FmKorekta f = new FmKorekta(dok, poz);
                Assert.Empty(Okna.Zrob(f.Show));
                return f;
            };
            // An already corrected position opens from its newest amount, 650, not from 800.
            FmKorekta fk = otworz(p[0]);
            Assert.Equal("650.00", Okna.Pole<TextBox>(fk, "edDoZaplatyPrzed").Text.Replace(" ", ""));
            Assert.Equal(650m, fk.DoZaplatyPrzed);
            // p[3], payable at 960, opens with rbCena selected.
            fk = otworz(p[3]);
            Assert.True(Okna.Pole<RadioButton>(fk, "rbCena").Checked);
            Assert.Equal(960m, fk.DoZaplatyPrzed);
            // The price "12x" is rejected with message 553, and the dialog stays open.
            Okna.Pole<TextBox>(fk, "edCena").Text = "12x";
            Assert.Equal(new[] { teksty.ZwrocTekst(553) }, Okna.Zrob(() => Zapisz(fk)));
            Assert.True(fk.Visible);

            // p[1] and p[2] are refused on opening with message 1634, and the dialog does not
            // remain visible.
            foreach (var poz in new[] { p[1], p[2] })
            {
                FmKorekta f = new FmKorekta(dok, poz);
                Assert.Equal(new[] { teksty.ZwrocTekst(1634) }, Okna.Zrob(f.Show));
                Assert.False(f.Visible);
            }
            // The copy under id 999 gets message 1635.
            FmKorekta brak = new FmKorekta(dok, p[4]);
            Assert.Equal(new[] { teksty.ZwrocTekst(1635) }, Okna.Zrob(brak.Show));
        }

        [Fact]
        public void KorektyDokumentu_PodgladIWydruk()
        {
            int lp = Lp();
            Assert.True(new ZWMagazyn().UtworzKorekteDoLp(1, 1, new[] { 1 }, new[] { 700m }, new[] { 800m }, "K1", 1, lp, false, ""));
            FmListaDokumentow fm = new FmListaDokumentow(null);
            fm.Show();
            Klik(fm, "butZaladuj");
            // Selects the LP row, whose corrections are to be shown.
            Zaznacz(Widoczne(fm).Single(i => i.SubItems[0].Text.StartsWith("LP")), fm);

            string[] korekty = null;
            List<string> k = null;
            // Dialogs nest three deep: the corrections list, its print message and the positions
            // of the selected correction. Each inner Klik runs its own Zrob, so only the innermost
            // one handles new windows.
            Klik(fm, "tsbPokazKorekty", f =>
            {
                korekty = Kolumna(Widoczne(f), 0);
                k = Klik(f, "tsbDrukuj");
                Klik(f, "tsbPozycja", p =>
                {
                    korekty = korekty.Concat(Kolumna(Widoczne(p), 0)).ToArray();
                    p.Close();
                });
                f.Close();
            });
            // The list holds the one KLP, and its positions show WZ/1001.
            Assert.Equal(new[] { "KLP/1/" + DateTime.Today.Year, "WZ/1001" }, korekty);
            Assert.Equal(new[] { teksty.ZwrocTekst(1636) }, k);
            // Printing from the corrections list queues a type '6' job.
            Assert.Equal("6", ZWBaza.ZwrocWartosc("SELECT typ FROM wydruki"));
        }
    }
}
