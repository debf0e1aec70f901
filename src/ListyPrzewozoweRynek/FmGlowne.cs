/*
 * Lets the user pick a route and a delivery, lists the matching released items per contractor in
 * the upper tree list, collects sales documents in the lower list, and sends the checked rows of
 * both lists to ZWMagazyn.UtworzListePrzewozowaRynek. The route and delivery fields are set only
 * by the two combo-box commit handlers, and the refresh, reload and issue actions each refuse to
 * run until both are non-null. Load binds the combo boxes and builds both column sets; the refresh
 * button (and zaladujWz after a successful issue) then fills the tree through wczytajDane. After a
 * successful issue the upper list is reloaded and the lower list and the notes box are cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.ModulBazowy;
using SelroTro.Komponenty.TreeList;
namespace SelroTro.ListyPrzewozoweRynek
{
    public partial class FmGlowne : FmModulBazowy
    {

        /// <summary>
        /// Set only in cbTrasa_SelectionChangeCommitted; choosing the blank first entry puts null
        /// back, which blocks refresh and issue.
        /// </summary>
        CLTrasa wczytanaTrasa = null;
        CLDostawa dostawa = null;
        /// <summary>
        /// Rebuilt on every issue click; holds each WydanieId sent once, in the same order as the
        /// amounts passed with it.
        /// </summary>
        List<int> listaWydanieId;
        public CLKomunikaty Teksty;
        /// <summary>
        /// Values are column indexes and must follow the order in which zaladujKolumny adds the
        /// columns. Parent rows fill only Skrot and DoZaplaty; child rows fill the other columns.
        /// </summary>
        private enum Kolumny
        {
            Skrot = 0,
            NumerWZ = 1,
            DataWystawienia = 2,
            NumerDok = 3,
            SposobPlatnosci = 4,
            DoZaplaty = 5,
        }
        /// <summary>
        /// Indexes into clvFa's columns, matching the add order in zaladujKolumnyFa.
        /// </summary>
        private enum KolumnyFa
        {
            Numer=0,
            DataDataWystawina=1,
            Skrot=2,
            SposobPlatnosci=3,
        }
        public FmGlowne()
        {
            KonstruktorModulu();
        }
        /// <summary>
        /// Builds the designer controls, then replaces their captions with texts from CLKomunikaty,
        /// so Teksty is ready before Load uses it.
        /// </summary>
        public FmGlowne(object o)
        {
            InitializeComponent();
            KonstruktorModulu();
            Teksty = new CLKomunikaty();
            this.Text = Teksty.ZwrocTekst(1581);
            tabPage1.Text = Teksty.ZwrocTekst(1581);
            btZamknij.Text = Teksty.ZwrocTekst(109);
            labDostawa.Text = Teksty.ZwrocTekst(444) + ":";
            labTrasa.Text = ProfiResource.Trasa + ":";
            butDodajDokSp.Text = Teksty.ZwrocTekst(1626);
            tsbDokumenty.Text = Teksty.ZwrocTekst(184);
            tsbNiewydane.Text= Teksty.ZwrocTekst(1582);
            butWystaw.Text = Teksty.ZwrocTekst(1640);
            labUwagi.Text = ProfiResource.Uwagi+ ":";
        }
        /// <summary>
        /// Fills the module description fields inherited from FmModulBazowy; MultiStart false keeps
        /// this module to a single instance.
        /// </summary>
        void KonstruktorModulu()
        {
            Nazwa = "Listy przewozowe";
            Opis = "Listy przewozowe";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";
            Kod = "LPR";
            Ikona = ListaIkon["Raport"];
            MultiStart = false;
        }
        /// <summary>
        /// Clears the filter, columns and rows before adding the six columns, so calling it again
        /// does not duplicate columns.
        /// </summary>
        void zaladujKolumny()
        {
            clv.BeginUpdate();
            clv.ResetFilter(true);
            clv.Columns.Clear();
            clv.Items.Clear();
            clv.Columns.Add(Teksty.ZwrocTekst(328), 180, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1572), 120, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1573), 120, ContentAlignment.MiddleCenter);
            clv.Columns.Add(Teksty.ZwrocTekst(1574), 120, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1575), 120, ContentAlignment.MiddleCenter);
            clv.Columns.Add(Teksty.ZwrocTekst(1576), 170, ContentAlignment.MiddleRight);
            clv.Columns[(int)Kolumny.Skrot].SortDataType = SortDataType.STRING;
            clv.Columns[(int)Kolumny.NumerWZ].SortDataType = SortDataType.STRING;
            // The date is shown as DateTime.ToString text, so this column sorts alphabetically
            // rather than chronologically.
            clv.Columns[(int)Kolumny.DataWystawienia].SortDataType = SortDataType.STRING;
            clv.Columns[(int)Kolumny.NumerDok].SortDataType = SortDataType.STRING;
            clv.Columns[(int)Kolumny.SposobPlatnosci].SortDataType = SortDataType.STRING;
            // Amounts sort as numbers, so 9.00 comes before 10.00.
            clv.Columns[(int)Kolumny.DoZaplaty].SortDataType = SortDataType.DECIMAL;
            clv.EndUpdate();
        }

        /// <summary>
        /// Same reset-then-add pattern as zaladujKolumny, for the sales-document list; here the
        /// date column sorts as DATETIME.
        /// </summary>
        void zaladujKolumnyFa()
        {
            clvFa.BeginUpdate();
            clvFa.ResetFilter(true);
            clvFa.Columns.Clear();
            clvFa.Items.Clear();
            clvFa.Columns.Add(Teksty.ZwrocTekst(606), 150, ContentAlignment.MiddleLeft);
            clvFa.Columns.Add(Teksty.ZwrocTekst(187), 120, ContentAlignment.MiddleCenter);
            clvFa.Columns.Add(Teksty.ZwrocTekst(328), 180, ContentAlignment.MiddleCenter);
            clvFa.Columns.Add(ProfiResource.SposobPlatnosci, 120, ContentAlignment.MiddleCenter);
            clvFa.Columns[(int)KolumnyFa.Numer].SortDataType = SortDataType.STRING;
            clvFa.Columns[(int)KolumnyFa.DataDataWystawina].SortDataType = SortDataType.DATETIME;
            clvFa.Columns[(int)KolumnyFa.Skrot].SortDataType = SortDataType.STRING;
            clvFa.Columns[(int)KolumnyFa.SposobPlatnosci].SortDataType = SortDataType.STRING;
            clvFa.EndUpdate();
        }

        /// <summary>
        /// Builds a two-level tree: one parent row per KontId, carrying the contractor's total,
        /// with one child row per position under it.
        /// </summary>
        void wczytajDane(List<CLListaPrzewozowaPozycjaRynek> lista)
        {
            clv.BeginUpdate();
            clv.ResetFilter(true);
            clv.Items.Clear();
            ContainerListViewItem lviPar = null;
            List<int> kontrahenci = new List<int>();
            // Precomputes each contractor's total before the loop. For example, positions of
            // KontId 7 with 100.00 and 25.50 give the parent row 125.50.
            var obKontr = lista.GroupBy(p => p.KontId)
                                                           .Select(t => new { kontrId = t.Key, doZaplaty = t.Sum(p => p.DoZaplaty) })
                                                           .ToDictionary(g => g.kontrId, g => g.doZaplaty);

            foreach (CLListaPrzewozowaPozycjaRynek lp in lista)
            {
                // A position whose contractor was already seen goes under lviPar, the most
                // recently created parent. One contractor's positions therefore land under its own
                // row only when they arrive next to each other in the list.
                if (!kontrahenci.Contains(lp.KontId))
                {
                    kontrahenci.Add(lp.KontId);

                    lviPar = clv.Items.Add("");
                    lviPar.SubItems[(int)Kolumny.Skrot].Text = lp.Skrot;
                    // The format groups thousands with spaces and forces two decimals, e.g.
                    // 1234567.5 becomes "1 234 567.50"; it is shown in red to mark the total.
                    lviPar.SubItems[(int)Kolumny.DoZaplaty].Text = obKontr[lp.KontId].ToString("### ### ##0.00");
                    lviPar.SubItems[(int)Kolumny.DoZaplaty].ForeColor = Color.Red;
                    lviPar.Tag = lp;

                    // Every row starts checked, so an unchanged list issues everything.
                    lviPar.CheckBoxState = CheckState.Checked;
                    lviPar.Expand();
                }
                ContainerListViewItem lvi;
                lvi = lviPar.Items.Add("");
                lvi.SubItems[(int)Kolumny.NumerWZ].Text = lp.NumerWz;
                lvi.SubItems[(int)Kolumny.DataWystawienia].Text = lp.DataWystawienia.ToString();
                lvi.SubItems[(int)Kolumny.NumerDok].Text = lp.NumerDokSp;
                lvi.SubItems[(int)Kolumny.SposobPlatnosci].Text = lp.SposobPlatnosci;
                lvi.SubItems[(int)Kolumny.DoZaplaty].Text = lp.DoZaplaty.ToString("### ### ##0.00");
                lvi.Tag = lp;

                lvi.CheckBoxState = CheckState.Checked;
            }
            clv.EndUpdate();
            clv.SetItemSelected(clv.FirstVisibleItem, true, true, true);
        }

        /// <summary>
        /// Runs the same query as the refresh button; it is called again after a successful issue
        /// so the tree shows the current state.
        /// </summary>
        private void zaladujWz(object sender, EventArgs e)
        {
            ZWMagazyn zwMagazyn = new ZWMagazyn();

            // Both the route and the delivery must have been committed in their combo boxes,
            // otherwise a warning is shown and nothing is queried.
            if (wczytanaTrasa == null || dostawa == null)
            {
                Teksty.Uwaga(1577);
                return;
            }
            FmProgressMaly f = new FmProgressMaly();
            f.Pokaz();
            DataTable tabSource = zwMagazyn.ZwrocWzListaPrzewozowa(wczytanaTrasa.IdTrasy, dostawa.IdDostawy, CLOgolne.AktualnieWybranaFilia, cbNz.Checked);
            if (tabSource == null)
            {
                return;
            }
            List<CLListaPrzewozowaPozycjaRynek> lista = new List<CLListaPrzewozowaPozycjaRynek>();

            foreach (DataRow dRow in tabSource.Rows)
            {
                CLListaPrzewozowaPozycjaRynek lp = new CLListaPrzewozowaPozycjaRynek(dRow, 'C');
                lista.Add(lp);
            }

            wczytajDane(lista);
            f.Zamknij();
        }

        /// <summary>
        /// Fills both combo boxes from the route and delivery dictionaries. Each starts with an
        /// empty key mapped to null, so nothing is selected at first.
        /// </summary>
        private void FmGlowne_Load(object sender, EventArgs e)
        {
            ZWTrasyDostawy zwTrasyDostawy = new ZWTrasyDostawy();

            DataTable dt = zwTrasyDostawy.ZwrocTabeleTras();
            Dictionary<string, CLTrasa> Dict = new Dictionary<string, CLTrasa>();
            Dict.Add("", null);
            foreach (DataRow wierszTrasy in dt.Rows)
            {
                CLTrasa trasaZeSlownika = new CLTrasa(wierszTrasy);
                // A repeated route symbol shows a message and leaves Load at once, so the combo
                // boxes stay unbound and no columns are created.
                if (Dict.ContainsKey(trasaZeSlownika.Symbol))
                {
                    Teksty.Informacja("Symbol trasy musi być unikatowy -> słownik trasy dostawy!");
                    return;
                }
                Dict.Add(trasaZeSlownika.Symbol, trasaZeSlownika);
            }
            cbTrasa.DataSource = new BindingSource(Dict, null);
            cbTrasa.DisplayMember = "Key";
            cbTrasa.ValueMember = "Value";

            DataTable dt2 = zwTrasyDostawy.ZwrocTabelaDostawa();
            Dictionary<string, CLDostawa> Dict2 = new Dictionary<string, CLDostawa>();
            Dict2.Add("", null);
            foreach (DataRow wierszDostawy in dt2.Rows)
            {
                CLDostawa dostawaZeSlownika = new CLDostawa(wierszDostawy);
                // Deliveries are keyed by name plus a space plus the hour, so two deliveries with
                // the same name are allowed only at different hours.
                if (Dict2.ContainsKey(dostawaZeSlownika.Nazwa + " " + dostawaZeSlownika.Godzina))
                {
                    Teksty.Informacja("Nazwa i godzina dostawy muszą być unikatowe -> słownik trasy dostawy!");
                    return;
                }
                Dict2.Add(dostawaZeSlownika.Nazwa + " " + dostawaZeSlownika.Godzina, dostawaZeSlownika);
            }
            cbDostawa.DataSource = new BindingSource(Dict2, null);
            cbDostawa.DisplayMember = "Key";
            cbDostawa.ValueMember = "Value";

            zaladujKolumny();
            zaladujKolumnyFa();
            cbDostawa.Focus();
            // The "not scanned" switch can be used only when CLAkcja grants the "LPS" right.
            cbNz.Enabled = CLAkcja.SprawdzPrawo("LPS");
        }

        private void clv_KeyDown(object sender, KeyEventArgs e)
        {
            // Because && binds tighter than ||, this means either Ctrl+X or plain Escape; both
            // clear the list filter.
            if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control || e.KeyCode == Keys.Escape)
            {
                clv.ResetFilter(true);
            }
        }

        /// <summary>
        /// Walks the visible-item chain and unchecks each row it reaches; rows outside that chain
        /// keep their state.
        /// </summary>
        private void btOdznacz_Click(object sender, EventArgs e)
        {
            ContainerListViewItem itm = clv.FirstVisibleItem;
            while (itm != null)
            {
                itm.CheckBoxState = CheckState.Unchecked;
                itm = itm.NextVisibleItem;
            }
        }

        private void btZaznacz_Click(object sender, EventArgs e)
        {
            ContainerListViewItem itm = clv.FirstVisibleItem;
            while (itm != null)
            {
                itm.CheckBoxState = CheckState.Checked;
                itm = itm.NextVisibleItem;
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FmGlowne_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btZamknij_Click(null, null);
            }
        }

        private void tsbDokumenty_Click(object sender, EventArgs e)
        {
            FmListaDokumentow f = new FmListaDokumentow(null);
            f.ShowDialog();
        }

        /// <summary>
        /// Reads the combo boxes' current values rather than the cached fields, so it also works
        /// when no selection has been committed.
        /// </summary>
        private void tsbNiewydane_Click(object sender, EventArgs e)
        {
            CLTrasa t = (CLTrasa)cbTrasa.SelectedValue;
            CLDostawa d = (CLDostawa)cbDostawa.SelectedValue;
            if (t == null || d == null)
            {
                Teksty.Uwaga(1578);
                return;
            }

            FmSzczegolyNieGotowe f = new FmSzczegolyNieGotowe(t, d);
            f.ShowDialog();
        }

        /// <summary>
        /// Checks every visible row in the sales-document list, using the same walk as
        /// btZaznacz_Click.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            ContainerListViewItem itm = clvFa.FirstVisibleItem;
            while (itm != null)
            {
                itm.CheckBoxState = CheckState.Checked;
                itm = itm.NextVisibleItem;
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            ContainerListViewItem itm = clvFa.FirstVisibleItem;
            while (itm != null)
            {
                itm.CheckBoxState = CheckState.Unchecked;
                itm = itm.NextVisibleItem;
            }
        }

        private void cbDostawa_SelectionChangeCommitted(object sender, EventArgs e)
        {
            dostawa = (CLDostawa)cbDostawa.SelectedValue;
        }

        private void cbTrasa_SelectionChangeCommitted(object sender, EventArgs e)
        {
            wczytanaTrasa = (CLTrasa)(cbTrasa.SelectedValue);
        }

        /// <summary>
        /// Runs on every activation, but the Enabled test makes the warning appear only once, since
        /// the first run disables the tab control.
        /// </summary>
        private void FmGlowne_Activated(object sender, EventArgs e)
        {
            if (!CLOgolne.ListyPrzewozowe && tabControl1.Enabled)
            {
                Teksty.Uwaga("Moduł 'Listy przewozowe' nie jest włączony. Proszę włączyć moduł w 'Ustawieniach' aplikacji!");
                tabControl1.Enabled = false;
                toolStrip1.Enabled = false;
                butWystaw.Enabled = false;
            }
        }

        /// <summary>
        /// Collects the checked leaf rows of the tree and the checked sales documents, then creates
        /// the waybill in one call to ZWMagazyn.
        /// </summary>
        private void butWystaw_Click(object sender, EventArgs e)
        {
            ZWMagazyn zwMagazyn = new ZWMagazyn();

            if (wczytanaTrasa == null || dostawa == null)
            {
                Teksty.Uwaga(1577);
                return;
            }
            List<int> idLzList = new List<int>();
            listaWydanieId = new List<int>();
            List<decimal> zaplaty = new List<decimal>();

            ContainerListViewItem itm = clv.FirstVisibleItem;
            while (itm != null)
            {
                // Items.Count == 0 limits this to child rows, so contractor parents are skipped.
                // Indeterminate rows count as checked, because only Unchecked is excluded.
                if (itm.CheckBoxState != CheckState.Unchecked && itm.Items.Count == 0)
                {
                    CLListaPrzewozowaPozycjaRynek t = itm.Tag as CLListaPrzewozowaPozycjaRynek;
                    // A WydanieId is taken only once. Its amount goes into zaplaty at the same
                    // index, which keeps the two arrays parallel.
                    if (!listaWydanieId.Contains(t.WydanieId))
                    {
                        listaWydanieId.Add(t.WydanieId);
                        zaplaty.Add(t.DoZaplaty);
                        // Only rows with status 'S' and a positive PozLpId pass their PozLpId on;
                        // the other rows add nothing to idLzList.
                        if (t.Status == 'S' && t.PozLpId > 0)
                        {
                            idLzList.Add(t.PozLpId);
                        }
                    }
                }
                itm = itm.NextVisibleItem;
            }

            List<KeyValuePair<int, decimal>> idFalist = new List<KeyValuePair<int, decimal>>();
            ContainerListViewItem itmfa = clvFa.FirstVisibleItem;
            while (itmfa != null)
            {
                if (itmfa.CheckBoxState != CheckState.Unchecked)
                {
                    var t2 = itmfa.Tag as CLListaPrzewozowaPozycjaRynek;

                    // Each DokspId is taken once. Its amount is DoZaplaty only when
                    // DoliczenieNaleznosciDoDokumentu is set, otherwise 0, and keys and values are
                    // later split into two parallel arrays.
                    if (!idFalist.Any(x => x.Key == t2.DokspId))
                    {
                        idFalist.Add(new KeyValuePair<int, decimal>(t2.DokspId, t2.DoliczenieNaleznosciDoDokumentu ? t2.DoZaplaty : 0));
                    }
                }
                itmfa = itmfa.NextVisibleItem;
            }
            // With nothing checked in either list the method returns quietly, with no message and
            // no call to the database.
            if (listaWydanieId.Count() == 0 && idFalist.Count() == 0)
            {
                return;
            }
            FmProgressMaly f = new FmProgressMaly();
            f.Pokaz();
            var b = zwMagazyn.UtworzListePrzewozowaRynek(wczytanaTrasa.IdTrasy, CLUzytkownik.Uzytkownik.Uzyt_id, listaWydanieId.ToArray(), idFalist.Select(x => x.Key).ToArray(), idFalist.Select(x => x.Value).ToArray(), CLOgolne.NazwaKomputera, CLOgolne.AktualnieWybranaFilia, zaplaty.ToArray(),idLzList.ToArray(),edUwagi.Text);
            f.Zamknij();
            // On success the tree is reloaded, and the sales documents and notes are cleared so
            // they are not issued again.
            if (b)
            {
                Teksty.Informacja(1579);
                zaladujWz(sender, e);
                clvFa.BeginUpdate();
                clvFa.Items.Clear();
                clvFa.EndUpdate();
                edUwagi.Text = "";
            }
            else
            {
                Teksty.Blad(1624);
            }
        }

        /// <summary>
        /// Opens the picker dialog and appends the chosen documents to clvFa. A null listaDokSp
        /// leaves the list as it was.
        /// </summary>
        private void butDodajDokSp_Click(object sender, EventArgs e)
        {
            FmDokSprzedarzy f = new FmDokSprzedarzy();
            f.ShowDialog();
            if (f.listaDokSp == null)
            {
                return;
            }
            clvFa.BeginUpdate();
            clvFa.ResetFilter(true);

            // Gathers the DokspIds already in the list, so a document added earlier is not added a
            // second time.
            List<int> idList = new List<int>();
            foreach (ContainerListViewItem itm in clvFa.Items)
            {
                var t = itm.Tag as CLListaPrzewozowaPozycjaRynek;
                if (!idList.Contains(t.DokspId))
                {
                    idList.Add(t.DokspId);
                }
            }
            foreach (var itm in f.listaDokSp)
            {
                var tag = itm.Tag as CLListaPrzewozowaPozycjaRynek;
                if (!idList.Contains(tag.DokspId))
                {
                    clvFa.Items.Add(itm);
                }
            }
            clvFa.EndUpdate();
            clvFa.SetItemSelected(clvFa.FirstVisibleItem, true, true, true);

        }

        /// <summary>
        /// Same query and tree rebuild as zaladujWz, except that the progress window closes right
        /// after the query, before the rows are built.
        /// </summary>
        private void btn_odswiez_Click(object sender, EventArgs e)
        {
            ZWMagazyn zwMagazyn = new ZWMagazyn();

            if (wczytanaTrasa == null || dostawa == null)
            {
                Teksty.Uwaga(1577);
                return;
            }
            FmProgressMaly f = new FmProgressMaly();
            f.Pokaz();
            DataTable tabSource = zwMagazyn.ZwrocWzListaPrzewozowa(wczytanaTrasa.IdTrasy, dostawa.IdDostawy, CLOgolne.AktualnieWybranaFilia, cbNz.Checked);
            f.Zamknij();
            if (tabSource == null)
            {
                return;
            }
            List<CLListaPrzewozowaPozycjaRynek> lista = new List<CLListaPrzewozowaPozycjaRynek>();

            foreach (DataRow dRow in tabSource.Rows)
            {
                CLListaPrzewozowaPozycjaRynek lp = new CLListaPrzewozowaPozycjaRynek(dRow, 'C');
                lista.Add(lp);
            }

            wczytajDane(lista);

        }
    }
}
