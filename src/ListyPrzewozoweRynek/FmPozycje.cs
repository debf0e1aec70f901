/*
 * Shows the positions of one transport list (LP) in a tree grid and, when opened in correction
 * mode, lets the user mark positions for correction and submit them. On Load the column layout and
 * data loading depend on LP.Rodzaj: 'L' builds contractor group rows with positions beneath them,
 * and 'K' builds a flat list with amounts before and after. The correction actions change the
 * CLListaPrzewozowaPozycjaRynek objects held in the row Tags (Korekta, DoZaplaty, DoZaplatyPrzed).
 * Nothing is saved until butZamknij_Click collects the flagged position rows and passes them to
 * UtworzKorekteDoLp in one call. In view mode the correction controls are hidden and the form only
 * shows the data and the saved remarks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Ogolne;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty;
using System.Drawing;

namespace SelroTro.ListyPrzewozoweRynek
{
    public partial class FmPozycje : Form
    {
        /// <summary>
        /// Source of every caption and message box text, looked up by numeric id; it is created in
        /// the constructor before anything else uses it.
        /// </summary>
        CLKomunikaty Teksty;
        CLListaPrzewozowaRynek LP;
        /// <summary>
        /// Chooses between correction mode and read-only view; Load, wczytajDane and
        /// butZamknij_Click each branch on it.
        /// </summary>
        bool wystawKorekte;

        /// <summary>
        /// Total DoZaplaty per contractor id, filled only for 'L' lists outside correction mode and
        /// read only under the same condition, so it stays null otherwise. Example: two positions
        /// of contractor 7 at 10.00 and 5.50 give sumy[7] = 15.50.
        /// </summary>
        Dictionary<int, decimal> sumy = null;

        /// <summary>
        /// Sets only the captions that do not depend on mode; the layout that depends on Rodzaj and
        /// mode is applied later in FmPozycje_Load.
        /// </summary>
        public FmPozycje(SelroTro.ObiektyDanych.CLListaPrzewozowaRynek lp, bool _wystawKorekte)
        {
            InitializeComponent();

            LP = lp;
            wystawKorekte = _wystawKorekte;

            Teksty = new CLKomunikaty();

            // Caption 359 is the view-mode title; Load replaces it with 726 for both the window
            // and the tab in correction mode.
            Text = Teksty.ZwrocTekst(359);
            tabPage1.Text = Teksty.ZwrocTekst(359);

            tsbKorekta.Text = Teksty.ZwrocTekst(377);
            cms.Text = Teksty.ZwrocTekst(377);
            lbDoZaplaty.Text = Teksty.ZwrocTekst(1633) + ":";
            cbCzyWydruk.Text = Teksty.ZwrocTekst(1106);

            labUwagi.Text = ProfiResource.Uwagi + ":";

            tsbKorektaCalego.Text = Teksty.ZwrocTekst(1691);
            korektaCalegoDokumentuToolStripMenuItem.Text = Teksty.ZwrocTekst(1691);
        }

        /// <summary>
        /// The enum values are used as subitem indexes, so their order must match the Columns.Add
        /// calls in zaladujKolumny. Group rows fill Skrot and DoZaplaty, and position rows fill the
        /// other columns.
        /// </summary>
        private enum Kolumny
        {
            Skrot, NumerWZ, DataWystawienia, NumerDok, SposobPlatnosci, DoZaplaty
        }

        /// <summary>
        /// Rebuilds the 'L' layout from scratch. It resets the filter and clears columns and items
        /// inside BeginUpdate/EndUpdate so the grid is not redrawn half-built.
        /// </summary>
        private void zaladujKolumny()
        {
            clv.BeginUpdate();
            clv.ResetFilter(true);
            clv.Columns.Clear();
            clv.Items.Clear();
            clv.Columns.Add(Teksty.ZwrocTekst(328), 150, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1572), 120, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1573), 120, ContentAlignment.MiddleCenter);
            clv.Columns.Add(Teksty.ZwrocTekst(1574), 120, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1575), 120, ContentAlignment.MiddleCenter);
            clv.Columns.Add(Teksty.ZwrocTekst(1576), 170, ContentAlignment.MiddleRight);

            clv.Columns[(int)Kolumny.Skrot].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            clv.Columns[(int)Kolumny.NumerWZ].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            clv.Columns[(int)Kolumny.DataWystawienia].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            clv.Columns[(int)Kolumny.NumerDok].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            clv.Columns[(int)Kolumny.SposobPlatnosci].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            // Only the amount column sorts numerically; the date column is stored as text and so
            // sorts alphanumerically.
            clv.Columns[(int)Kolumny.DoZaplaty].SortDataType = SortDataType.Numeric;

            clv.EndUpdate();
        }

        /// <summary>
        /// Indexes for the flat 'K' layout, matching the Columns.Add order in zaladujKolumnyKor.
        /// </summary>
        private enum KolumnyKor
        {
            NumerWZ, DoZaplatyPrzed, DoZaplaty
        }

        private void zaladujKolumnyKor()
        {
            clv.BeginUpdate();
            clv.ResetFilter(true);
            clv.Columns.Clear();
            clv.Items.Clear();
            clv.Columns.Add(Teksty.ZwrocTekst(606), 120, ContentAlignment.MiddleLeft);
            clv.Columns.Add(Teksty.ZwrocTekst(1632), 170, ContentAlignment.MiddleRight);
            clv.Columns.Add(Teksty.ZwrocTekst(1633), 170, ContentAlignment.MiddleRight);

            clv.Columns[(int)KolumnyKor.NumerWZ].SortDataType = SortDataType.AlphaNumericCaseInsensitive;
            clv.Columns[(int)KolumnyKor.DoZaplatyPrzed].SortDataType = SortDataType.Numeric;
            clv.Columns[(int)KolumnyKor.DoZaplaty].SortDataType = SortDataType.Numeric;

            clv.EndUpdate();
        }

        /// <summary>
        /// A Rodzaj other than 'L' or 'K' leaves the grid without columns or rows, and only the
        /// mode-dependent controls and the header are set.
        /// </summary>
        private void FmPozycje_Load(object sender, EventArgs e)
        {
            if (LP.Rodzaj ==  'L')
            {
                zaladujKolumny();
                wczytajDane('L');
            }
            else if (LP.Rodzaj == 'K')
            {
                // 'K' rows have no children, so the tree lines are turned off.
                clv.ShowTreeLines = false;
                clv.ShowRootTreeLines = false;
                zaladujKolumnyKor();
                wczytajDane('K');
            }

            // Correction mode: the submit button gets caption 726 and the total box is hidden,
            // because wczytajDane does not total 'L' positions in this mode.
            if (wystawKorekte == true)
            {
                butZamknij.Text = Teksty.ZwrocTekst(726);
                tsbKorekta.Visible = true;
                lbDoZaplaty.Visible = false;
                edDoZaplaty.Visible = false;
                btZamknij.Text = ProfiResource.Anuluj;
                this.Text = Teksty.ZwrocTekst(726);
                tabPage1.Text = Teksty.ZwrocTekst(726);
                
            }
            else
            {
                // View mode hides every correction entry point (toolbar, context menu, submit,
                // print option) and shows the remarks saved on the list instead of an empty input.
                butZamknij.Text = Teksty.ZwrocTekst(109);
                butZamknij.Visible = false;
                cbCzyWydruk.Visible = false;
                tsbKorekta.Visible = false;
                tsmiKorekta.Visible = false;
                korektaCalegoDokumentuToolStripMenuItem.Visible = false;
                tsbKorektaCalego.Visible = false;
                btZamknij.Text = Teksty.ZwrocTekst(109);
                cms.Visible = false;
                edUwagi.Text = LP.Uwagi;
            }

            lbOpis.Text = LP.Numer;
        }

        /// <summary>
        /// Loads the positions for the given kind. The layout branches below test LP.Rodzaj rather
        /// than the argument. A null table returns before the grid is cleared, leaving edDoZaplaty
        /// unchanged.
        /// </summary>
        private void wczytajDane(char rodzaj)
        {
            decimal doZaplaty = 0, doZaplatyPrzed = 0;

            DataTable dt = new ZWMagazyn().PobierzPozycjeLP(LP.DokLpId, rodzaj);
            if (dt == null)
                return;

            List<CLListaPrzewozowaPozycjaRynek> lista = new List<CLListaPrzewozowaPozycjaRynek>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each row is wrapped in a position object, and that object is later kept in the
                // grid row's Tag.
                CLListaPrzewozowaPozycjaRynek lpp = new CLListaPrzewozowaPozycjaRynek(dr, LP.Rodzaj);
                lista.Add(lpp);
            }

            clv.BeginUpdate();
            clv.ResetFilter(true);
            clv.Items.Clear();
            ContainerListViewItem item = null;
            // Contractor ids that already have a group row. Every position row is added under
            // item, which is the group row created most recently.
            List<int> kontrahenci = new List<int>();

            if(LP.Rodzaj == 'L')
            {

                if (wystawKorekte == false)
                {
                    // Groups the positions by KontId and sums DoZaplaty, so each group row can
                    // show its contractor's total.
                    sumy = lista.GroupBy(p => new { p.KontId }).Select(p => new
                    {
                        kontrId = p.Key.KontId,
                        doZaplaty = p.Sum(a => a.DoZaplaty)
                    })
                    .ToDictionary(g => g.kontrId, g => g.doZaplaty);
                }

                foreach (CLListaPrzewozowaPozycjaRynek p in lista)
                {
                    if (!kontrahenci.Contains(p.KontId))
                    {
                        kontrahenci.Add(p.KontId);
                        item = clv.Items.Add("");
                        item.SubItems[(int)Kolumny.Skrot].Text = p.Skrot;

                        if (wystawKorekte == false)
                        {
                            // The grand total is added once per contractor, when that contractor's
                            // group row is created, so the same sum is never counted twice.
                            doZaplaty += sumy[p.KontId];
                            item.SubItems[(int)Kolumny.DoZaplaty].Text = sumy[p.KontId].ToString("### ### ##0.00");
                            item.SubItems[(int)Kolumny.DoZaplaty].ForeColor = Color.Red;
                        }

                        item.Tag = p;
                        item.Expand();
                    }

                    ContainerListViewItem item1 = item.Items.Add("");
                    item1.SubItems[(int)Kolumny.NumerWZ].Text = p.NumerWz;
                    // DateTime.MinValue marks a missing date, which is shown as an empty cell.
                    if (p.DataWystawienia == DateTime.MinValue)
                    {
                        item1.SubItems[(int)Kolumny.DataWystawienia].Text = "";
                    }
                    else
                    {
                        item1.SubItems[(int)Kolumny.DataWystawienia].Text = p.DataWystawienia.ToString();
                    }
                    item1.SubItems[(int)Kolumny.NumerDok].Text = p.NumerDokSp;
                    item1.SubItems[(int)Kolumny.SposobPlatnosci].Text = p.SposobPlatnosci;
                    item1.SubItems[(int)Kolumny.DoZaplaty].Text = p.DoZaplaty.ToString("### ### ##0.00");

                    // A KorygId other than -1 marks a position that has already been corrected. It
                    // is shown in brown, and both bulk correction actions skip it and list its
                    // number instead.
                    if (p.KorygId != -1)
                    {
                        item1.ForeColor = Color.Brown;
                    }
                    item1.Tag = p;
                }
            }
            else if (LP.Rodzaj == 'K')
            {
                // 'K' lists are flat: one top-level row per position, with both totals accumulated
                // for the difference shown below.
                foreach (CLListaPrzewozowaPozycjaRynek p in lista)
                {
                    item = clv.Items.Add("");
                    item.SubItems[(int)KolumnyKor.NumerWZ].Text = p.NumerWz;
                    item.SubItems[(int)KolumnyKor.DoZaplatyPrzed].Text = p.DoZaplatyPrzed.ToString("### ### ##0.00");
                    item.SubItems[(int)KolumnyKor.DoZaplaty].Text = p.DoZaplaty.ToString("### ### ##0.00");
                    item.Tag = p;
                    doZaplaty += p.DoZaplaty;
                    doZaplatyPrzed += p.DoZaplatyPrzed;
                }
            }

            clv.EndUpdate();
            clv.SetItemSelected(clv.FirstVisibleItem, true, true, true);
            // Shows after minus before. For 'L' doZaplatyPrzed stays 0, so the box shows the plain
            // total. For 'K', before 100.00 and after 80.00 gives -20.00.
            edDoZaplaty.Text = (doZaplaty - doZaplatyPrzed).ToString("### ### ##0.00");
        }

        /// <summary>
        /// Corrects the selected row. A row at Level 1 is treated as a contractor group, and all of
        /// its uncorrected positions that have a NumerWz are zeroed at once. Any other row opens
        /// FmKorekta for that single position.
        /// </summary>
        private void tsbKorekta_Click(object sender, EventArgs e)
        {
            if (clv.SelectedItems.Count == 0)
                return;

            ContainerListViewItem item = clv.SelectedItems[0];
            CLListaPrzewozowaPozycjaRynek p = (CLListaPrzewozowaPozycjaRynek)item.Tag;
            if (item.Level == 1)
            {
                string msg = "";
                clv.BeginUpdate();
                foreach (ContainerListViewItem i in item.Items)
                {
                    CLListaPrzewozowaPozycjaRynek pn = (CLListaPrzewozowaPozycjaRynek)i.Tag;

                    if(pn.KorygId != -1)
                        msg = msg + pn .NumerWz + "; ";
                    else if (!String.IsNullOrEmpty(pn.NumerWz))
                    {
                        // Korekta 2 with the old amount moved to DoZaplatyPrzed flags the position
                        // for submission with a new amount of zero; green marks rows that are
                        // pending.
                        pn.Korekta = 2;
                        pn.DoZaplatyPrzed = pn.DoZaplaty;
                        pn.DoZaplaty = 0;
                        i.SubItems[(int)Kolumny.DoZaplaty].Text =  pn.DoZaplaty.ToString("### ### ##0.00");
                        i.Tag = pn;
                        i.ForeColor = Color.Green;
                    }
                }
                clv.EndUpdate();
                if (!String.IsNullOrEmpty(msg))
                {
                    // Lists the WZ numbers that were skipped because they had already been
                    // corrected.
                    Teksty.Informacja(Teksty.ZwrocTekst(1623) + msg);
                }
            }
            else
            {
                FmKorekta fm = new FmKorekta(LP, p);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // Korekta 1 records that the dialog changed the amount, and 2 records that it
                    // did not. Both values are above 0, so butZamknij_Click picks the position up
                    // either way.
                    if (fm.ZmianaDoZaplaty == true)
                        p.Korekta = 1;
                    else
                        p.Korekta = 2;

                    p.DoZaplaty = fm.DoZaptatyPo;
                    p.DoZaplatyPrzed = fm.DoZaplatyPrzed;

                    clv.BeginUpdate();
                    item.SubItems[(int)Kolumny.DoZaplaty].Text = p.DoZaplaty.ToString("### ### ##0.00");
                    item.Tag = p;
                    item.ForeColor = Color.Green;
                    clv.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Adapts the correction caption to the selected row: 1692 for a group row, 1693 for a
        /// position. It disables the action for a position without a WZ number, which the bulk
        /// actions also skip.
        /// </summary>
        private void ustawPrzyciski()
        {
            if (clv.SelectedItems.Count == 0)
                return;

            ContainerListViewItem item = clv.SelectedItems[0];
            CLListaPrzewozowaPozycjaRynek p = (CLListaPrzewozowaPozycjaRynek)item.Tag;
            tsbKorekta.Enabled = true;
            tsmiKorekta.Enabled = true;

            if (item.Level == 1)
            {
                tsbKorekta.Text = Teksty.ZwrocTekst(1692);
                tsmiKorekta.Text = tsbKorekta.Text;
            }
            else
            {
                tsbKorekta.Text = Teksty.ZwrocTekst(1693);
                tsmiKorekta.Text = tsbKorekta.Text;
            }

            if (item.Level > 1 && String.IsNullOrEmpty(p.NumerWz))
            {
                tsbKorekta.Enabled = false;
                tsmiKorekta.Enabled = false;
            }
        }

        private void clv_SelectedItemsChanged(object sender, EventArgs e)
        {
            ustawPrzyciski();
        }

        /// <summary>
        /// In correction mode, gathers each position flagged with Korekta &gt; 0, once per PozLpId,
        /// into three parallel lists kept in the same order. Only rows one level below the top rows
        /// are scanned. With nothing flagged the form closes without calling the backend.
        /// </summary>
        private void butZamknij_Click(object sender, EventArgs e)
        {
            if(wystawKorekte == true)
            {
                List<decimal> doZaplatyPrzed = new List<decimal>();
                List<decimal> doZaplaty = new List<decimal>();
                List<int> pozdIDs = new List<int>();

                foreach (ContainerListViewItem item in clv.Items)
                {
                    foreach(ContainerListViewItem item1 in item.Items)
                    {
                        CLListaPrzewozowaPozycjaRynek p = item1.Tag as CLListaPrzewozowaPozycjaRynek;
                        if(p.Korekta > 0 && !pozdIDs.Contains(p.PozLpId))
                        {
                            pozdIDs.Add(p.PozLpId);
                            doZaplaty.Add(p.DoZaplaty);
                            doZaplatyPrzed.Add(p.DoZaplatyPrzed);
                        }
                    }
                }

                if (pozdIDs.Count() == 0)
                {
                    this.Close();
                    return;
                }

                FmProgressMaly fm = new FmProgressMaly();
                // The progress window stays open only for the duration of the backend call.
                fm.Pokaz();

                // One call creates the correction for the whole list, passing the amounts after
                // and before per position together with the print choice and the remarks.
                bool korektaOk = new ZWMagazyn().UtworzKorekteDoLp(LP.TrasaId, CLUzytkownik.Uzytkownik.Uzyt_id,
                    pozdIDs.ToArray(), doZaplaty.ToArray(), doZaplatyPrzed.ToArray(),
                    CLOgolne.NazwaKomputera, CLOgolne.AktualnieWybranaFilia, LP.DokLpId, cbCzyWydruk.Checked, edUwagi.Text);
                fm.Zamknij();

                if (korektaOk == true)
                {
                    Teksty.Informacja(1638);
                    this.Close();
                }
                else
                {
                    // On failure the form stays open and all pending flags are kept, so the user
                    // can try again.
                    Teksty.Blad(1639);
                    return;
                }
            }
            this.Close();
        }

        private void clv_KeyDown(object sender, KeyEventArgs e)
        {
            // && binds tighter than ||, so the filter is reset on Ctrl+X or on Escape alone.
            if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control || e.KeyCode == Keys.Escape)
            {
                clv.ResetFilter(true);
            }

            if (e.KeyCode == Keys.Return)
            {
                // tsbKorekta is visible only in correction mode, so Enter and double-click do
                // nothing in view mode.
                if (tsbKorekta.Visible == true)
                    tsbKorekta_Click(sender, e);
            }
        }

        private void clv_DoubleClick(object sender, EventArgs e)
        {
            if (tsbKorekta.Visible == true)
                tsbKorekta_Click(sender, e);
        }

        private void tsmiKorekta_Click(object sender, EventArgs e)
        {
            tsbKorekta_Click(sender, e);
        }

        /// <summary>
        /// Applies the same zeroing as the group-row branch of tsbKorekta_Click to every contractor
        /// group, then reports the positions it skipped.
        /// </summary>
        private void tsbKorektaCalego_Click(object sender, EventArgs e)
        {
            string msg = "";
            clv.BeginUpdate();
            foreach (ContainerListViewItem item in clv.Items)
            {
                foreach (ContainerListViewItem i in item.Items)
                {
                    CLListaPrzewozowaPozycjaRynek pn = (CLListaPrzewozowaPozycjaRynek)i.Tag;

                    if (pn.KorygId != -1)
                        msg = msg + pn.NumerWz + "; ";
                    else if (!String.IsNullOrEmpty(pn.NumerWz))
                    {
                        pn.Korekta = 2;
                        pn.DoZaplatyPrzed = pn.DoZaplaty;
                        pn.DoZaplaty = 0;
                        i.SubItems[(int)Kolumny.DoZaplaty].Text = pn.DoZaplaty.ToString("### ### ##0.00");
                        i.Tag = pn;
                        i.ForeColor = Color.Green;
                    }
                }
            }
            clv.EndUpdate();

            if (!String.IsNullOrEmpty(msg))
            {
                Teksty.Informacja(Teksty.ZwrocTekst(1623) + msg);
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            // Closing without submitting discards every pending flag, since corrections exist only
            // in the row Tags until butZamknij_Click sends them.
            Close();
        }

        private void korektaCalegoDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbKorektaCalego_Click(sender, e);
        }
    }
}
