/*
 * A dialog for picking sales documents within a date range, filtered by contractor and/or document
 * number, and handing the ticked ones back to its caller. Clicking the load button checks the
 * filters, rebuilds the grid columns, then fills one row per record from PobierzDokSp. Each record
 * is wrapped in a CLListaPrzewozowaPozycjaRynek kept in the row's Tag. A per-row checkbox writes
 * straight into that object. The add button collects the ticked visible rows into listaDokSp and
 * closes the form, so the caller reads that list after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Ogolne;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.ListyPrzewozoweRynek
{
	public class FmDokSprzedarzy : Form
	{
		/// <summary>
		/// The order must match the column order in zaladujKolumny, because the values are cast to
		/// column and SubItems indices.
		/// </summary>
		private enum Kolumny {Numer, DataDataWystawina, Skrot, SposobPlatnosci, CzyDoliczycKwoteDoDokumentu}

		/// <summary>
		/// A value of 0 means no contractor filter. It is set only by chbKontrahent_CheckedChanged.
		/// </summary>
		private int kontrId = 0;
		/// <summary>
		/// This stays null until the add button is clicked, so closing with Anuluj leaves it null.
		/// </summary>
		public List<ContainerListViewItem> listaDokSp;
		private DateTime dataOd,dataDo;
		public CLKomunikaty Teksty;
		private IContainer components;
		private ContainerListView clv;
		private Label labDataOd;
		private Button butZaladuj;
		private Label labDataDo;
		private DateTimePicker edDataDo;
		private DateTimePicker edDataOd;
		private FilterTextBox filterTextBox1;
		private ToolStrip toolStrip3;
		private ToolStripButton btZaznacz;
		private ToolStripButton btOdznacz;
		private TextBox edKontrahent;
		private CheckBox chbKontrahent;
		private TextBox edNumer;
		private CheckBox chbNumer;
		private Button butDodaj;
		/// <summary>
		/// The trimmed number filter. It is refreshed on edNumer's Validated event and reset to
		/// empty when chbNumer is unchecked.
		/// </summary>
		private string numer = "";
		private Panel panel1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem uwagiToolStripMenuItem;
		private Button btZamknij;

		public FmDokSprzedarzy()
		{
			InitializeComponent();
			Teksty = new CLKomunikaty();
			labDataOd.Text = Teksty.ZwrocTekst(967) + ": ";
			labDataDo.Text = Teksty.ZwrocTekst(968) + ": ";
			chbNumer.Text = Teksty.ZwrocTekst(1625) + ": ";
			chbKontrahent.Text = Teksty.ZwrocTekst(107) + ": ";
			
			Text = Teksty.ZwrocTekst(1626);
			butDodaj.Text = ProfiResource.Dodaj;
		}

		/// <summary>
		/// The filter, columns and rows are rebuilt from scratch on every load. The checkbox column
		/// gets no SortDataType.
		/// </summary>
		private void zaladujKolumny()
		{
			clv.BeginUpdate();
			clv.ResetFilter(true);
			clv.Columns.Clear();
			clv.Items.Clear();

			clv.Columns.Add(Teksty.ZwrocTekst(606), 150, ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(187), 120, ContentAlignment.MiddleCenter);
			clv.Columns.Add(Teksty.ZwrocTekst(328), 100, ContentAlignment.MiddleCenter);
			clv.Columns.Add(ProfiResource.SposobPlatnosci, 120, ContentAlignment.MiddleCenter);
			clv.Columns.Add(ProfiResource.CzydoliczyckwotedoDokumentu, 120, ContentAlignment.MiddleLeft);

			clv.Columns[(int)Kolumny.Numer].SortDataType = SortDataType.STRING;
			clv.Columns[(int)Kolumny.DataDataWystawina].SortDataType = SortDataType.DATEKRO;
			clv.Columns[(int)Kolumny.Skrot].SortDataType = SortDataType.STRING;
			clv.Columns[(int)Kolumny.SposobPlatnosci].SortDataType = SortDataType.STRING;

			clv.EndUpdate();
		}

		private void zaladujListe()
		{
			FmProgressMaly progress = null;
			progress = new FmProgressMaly();
			progress.Pokaz();	

			clv.BeginUpdate();
			clv.Items.Clear();
			
			// When a filter is off, 0 or an empty string is passed for it.
			foreach (System.Data.DataRow row in new ZWMagazyn().PobierzDokSp(dataOd, dataDo, kontrId, numer).Rows)
			{
				CLListaPrzewozowaPozycjaRynek lp = new CLListaPrzewozowaPozycjaRynek(row, 'F');
				// The row is added with empty text, and zaladujItem fills every cell from the Tag
				// object.
				ContainerListViewItem item = clv.Items.Add("");
				item.Tag = lp;
				zaladujItem(item);
			}
			clv.EndUpdate();
			clv.SetItemSelected(clv.FirstVisibleItem, true, true, true);
			progress.Zamknij();
		}

		private void zaladujItem(ContainerListViewItem item)
		{
			CLListaPrzewozowaPozycjaRynek lp = null;
			lp = (CLListaPrzewozowaPozycjaRynek)item.Tag;

			item.SubItems[(int)Kolumny.Numer].Text = lp.NumerDokSp;
			item.SubItems[(int)Kolumny.DataDataWystawina].Text = lp.DataWystawienia.ToShortDateString();
			item.SubItems[(int)Kolumny.Skrot].Text = lp.Skrot;
			item.SubItems[(int)Kolumny.SposobPlatnosci].Text = lp.SposobPlatnosci;
			// A new checkbox is created per row. The lambda captures this row's lp, so ticking it
			// changes the object that later reaches the caller through listaDokSp.
			CheckBox chbx = new CheckBox();
			chbx.BackColor = Color.Transparent;

			chbx.CheckedChanged += (ss, ee) =>
				{
					lp.DoliczenieNaleznosciDoDokumentu = chbx.Checked;
				};

			item.SubItems[(int)Kolumny.CzyDoliczycKwoteDoDokumentu].ItemControl = chbx;
		}

		private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
		{
			if (chbKontrahent.Checked)
			{
				FmWyborKontr f = new FmWyborKontr(0);
				if (f.ShowDialog() != DialogResult.OK)
				{
					// Unchecking here raises CheckedChanged again, which runs the else branch and
					// clears the filter before this return.
					chbKontrahent.Checked = false;
					return;
				}
				CLKontrahent k = f.ZwrocWybranegoKontrahenta();
				edKontrahent.Text = k.Skrot;

				kontrId = k.Kontr_id;
			}
			else
			{
				kontrId = 0;
				edKontrahent.Clear();
			}

			edKontrahent.Enabled = chbKontrahent.Checked;
		}

		private void FmDokSprzedarzy_Load(object sender, EventArgs e)
		{
			edDataDo.Value = DateTime.Today;
			edDataOd.Value = DateTime.Today;
			edDataOd.Focus();
		}

		private void butZaladuj_Click(object sender, EventArgs e)
		{
			// At least one filter is required, for example a contractor, or a number of two or
			// more characters. A ticked number filter holding just "F" passes this check and is
			// stopped by the next one.
			if (kontrId == 0 && string.IsNullOrEmpty(numer))
			{
				Teksty.Informacja(1627);
				return;
			}
			else if (chbNumer.Checked && (numer.Length<2))
			{
				Teksty.Informacja(1628);
				return;
			}
			
			// Taking .Date drops the time of day, so both ends are whole days.
			dataDo = edDataDo.Value.Date;
			dataOd = edDataOd.Value.Date;

			zaladujKolumny();
			zaladujListe();
		}

		private void butDodaj_Click(object sender, EventArgs e)
		{
			listaDokSp = new List<ContainerListViewItem>();

			// Only rows that are visible under the current filter are considered, using the row
			// checkbox state rather than the column checkbox.
			for (ContainerListViewItem item = clv.FirstVisibleItem; item != null; item = item.NextVisibleItem)
			{
				if (item.CheckBoxState == CheckState.Checked)
				{
					listaDokSp.Add(item);
				}
			}
			Close();
		}

		private void btZaznacz_Click(object sender, EventArgs e)
		{
			// Rows hidden by the filter keep their state, and the same holds for the unmark loop
			// below.
			for (ContainerListViewItem item = clv.FirstVisibleItem; item != null; item = item.NextVisibleItem)
			{
				item.CheckBoxState = CheckState.Checked;
			}
		}

		private void btOdznacz_Click(object sender, EventArgs e)
		{
			for (ContainerListViewItem item = clv.FirstVisibleItem; item != null; item = item.NextVisibleItem)
			{
				item.CheckBoxState = CheckState.Unchecked;
			}
		}

		private void edNumer_Validated(object sender, EventArgs e)
		{
			numer = edNumer.Text.Trim();
		}

		private void chbNumer_CheckedChanged(object sender, EventArgs e)
		{
			edNumer.Enabled = chbNumer.Checked;
			// Focus is requested even when the box is being disabled.
			edNumer.Focus();

			if (!chbNumer.Checked)
			{
				numer = "";
				edNumer.Text = numer;
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
		}

		private void clv_SelectedItemsChanged(object sender, EventArgs e)
		{
		}

		private void uwagiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButton1_Click(sender, e);
		}

		private void btZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout routine links clv to filterTextBox1 as its filter input and turns on row
		/// checkboxes through CheckedListView.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FmDokSprzedarzy));
			edNumer = new TextBox();
			chbNumer = new CheckBox();
			edKontrahent = new TextBox();
			chbKontrahent = new CheckBox();
			labDataOd = new Label();
			butZaladuj = new Button();
			labDataDo = new Label();
			edDataDo = new DateTimePicker();
			edDataOd = new DateTimePicker();
			toolStrip3 = new ToolStrip();
			btZaznacz = new ToolStripButton();
			btOdznacz = new ToolStripButton();
			butDodaj = new Button();
			contextMenuStrip1 = new ContextMenuStrip(components);
			uwagiToolStripMenuItem = new ToolStripMenuItem();
			panel1 = new Panel();
			btZamknij = new Button();
			filterTextBox1 = new FilterTextBox();
			clv = new ContainerListView();
			toolStrip3.SuspendLayout();
			contextMenuStrip1.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// edNumer
			// 
			edNumer.Enabled = false;
			edNumer.Location = new Point(369, 14);
			edNumer.Name = "edNumer";
			edNumer.Size = new Size(144, 20);
			edNumer.TabIndex = 57;
			edNumer.Validated += new EventHandler(edNumer_Validated);
			// 
			// chbNumer
			// 
			chbNumer.AutoSize = true;
			chbNumer.Location = new Point(269, 16);
			chbNumer.Name = "chbNumer";
			chbNumer.Size = new Size(94, 17);
			chbNumer.TabIndex = 4;
			chbNumer.Text = "Numer FA/FK ";
			chbNumer.UseVisualStyleBackColor = true;
			chbNumer.CheckedChanged += new EventHandler(chbNumer_CheckedChanged);
			// 
			// edKontrahent
			// 
			edKontrahent.Location = new Point(369, 43);
			edKontrahent.Name = "edKontrahent";
			edKontrahent.Size = new Size(144, 20);
			edKontrahent.TabIndex = 55;
			// 
			// chbKontrahent
			// 
			chbKontrahent.AutoSize = true;
			chbKontrahent.Location = new Point(269, 45);
			chbKontrahent.Name = "chbKontrahent";
			chbKontrahent.Size = new Size(78, 17);
			chbKontrahent.TabIndex = 2;
			chbKontrahent.Text = "Kontrahent";
			chbKontrahent.UseVisualStyleBackColor = true;
			chbKontrahent.CheckedChanged += new EventHandler(chbKontrahent_CheckedChanged);
			// 
			// labDataOd
			// 
			labDataOd.AutoSize = true;
			labDataOd.Location = new Point(15, 17);
			labDataOd.Name = "labDataOd";
			labDataOd.Size = new Size(45, 13);
			labDataOd.TabIndex = 0;
			labDataOd.Text = "Data od";
			// 
			// butZaladuj
			// 
			butZaladuj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			butZaladuj.Image = (Image)resources.GetObject("butZaladuj.Image");
			butZaladuj.Location = new Point(843, 14);
			butZaladuj.Name = "butZaladuj";
			butZaladuj.Size = new Size(90, 49);
			butZaladuj.TabIndex = 3;
			butZaladuj.UseVisualStyleBackColor = true;
			butZaladuj.Click += new EventHandler(butZaladuj_Click);
			// 
			// labDataDo
			// 
			labDataDo.AutoSize = true;
			labDataDo.Location = new Point(15, 46);
			labDataDo.Name = "labDataDo";
			labDataDo.Size = new Size(45, 13);
			labDataDo.TabIndex = 17;
			labDataDo.Text = "Data do";
			// 
			// edDataDo
			// 
			edDataDo.Location = new Point(66, 43);
			edDataDo.Name = "edDataDo";
			edDataDo.Size = new Size(144, 20);
			edDataDo.TabIndex = 1;
			// 
			// edDataOd
			// 
			edDataOd.Location = new Point(66, 14);
			edDataOd.Name = "edDataOd";
			edDataOd.Size = new Size(144, 20);
			edDataOd.TabIndex = 0;
			// 
			// toolStrip3
			// 
			toolStrip3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			toolStrip3.AutoSize = false;
			toolStrip3.BackColor = SystemColors.Control;
			toolStrip3.Dock = DockStyle.None;
			toolStrip3.Items.AddRange(new ToolStripItem[] { btZaznacz, btOdznacz });
			toolStrip3.Location = new Point(181, 99);
			toolStrip3.Name = "toolStrip3";
			toolStrip3.Size = new Size(780, 29);
			toolStrip3.TabIndex = 38;
			toolStrip3.Text = "toolStrip3";
			// 
			// btZaznacz
			// 
			btZaznacz.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btZaznacz.Image = (Image)resources.GetObject("btZaznacz.Image");
			btZaznacz.ImageScaling = ToolStripItemImageScaling.None;
			btZaznacz.ImageTransparentColor = Color.Magenta;
			btZaznacz.Name = "btZaznacz";
			btZaznacz.Size = new Size(30, 26);
			btZaznacz.Text = "Zaznacz wszystko";
			btZaznacz.Click += new EventHandler(btZaznacz_Click);
			// 
			// btOdznacz
			// 
			btOdznacz.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btOdznacz.Image = (Image)resources.GetObject("btOdznacz.Image");
			btOdznacz.ImageScaling = ToolStripItemImageScaling.None;
			btOdznacz.ImageTransparentColor = Color.Magenta;
			btOdznacz.Name = "btOdznacz";
			btOdznacz.Size = new Size(30, 26);
			btOdznacz.Text = "Odznacz wszystko";
			btOdznacz.Click += new EventHandler(btOdznacz_Click);
			// 
			// butDodaj
			// 
			butDodaj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			butDodaj.Location = new Point(721, 473);
			butDodaj.Name = "butDodaj";
			butDodaj.Size = new Size(115, 23);
			butDodaj.TabIndex = 1;
			butDodaj.Text = "Dodaj";
			butDodaj.UseVisualStyleBackColor = true;
			butDodaj.Click += new EventHandler(butDodaj_Click);
			// 
			// contextMenuStrip1
			// 
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { uwagiToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(108, 26);
			// 
			// uwagiToolStripMenuItem
			// 
			uwagiToolStripMenuItem.Name = "uwagiToolStripMenuItem";
			uwagiToolStripMenuItem.Size = new Size(107, 22);
			uwagiToolStripMenuItem.Text = "Uwagi";
			uwagiToolStripMenuItem.Click += new EventHandler(uwagiToolStripMenuItem_Click);
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panel1.BackColor = SystemColors.Info;
			panel1.Controls.Add(edNumer);
			panel1.Controls.Add(labDataOd);
			panel1.Controls.Add(chbNumer);
			panel1.Controls.Add(edDataOd);
			panel1.Controls.Add(edKontrahent);
			panel1.Controls.Add(edDataDo);
			panel1.Controls.Add(chbKontrahent);
			panel1.Controls.Add(labDataDo);
			panel1.Controls.Add(butZaladuj);
			panel1.Location = new Point(12, 12);
			panel1.Name = "panel1";
			panel1.Size = new Size(949, 77);
			panel1.TabIndex = 0;
			// 
			// btZamknij
			// 
			btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZamknij.Location = new Point(851, 473);
			btZamknij.Name = "btZamknij";
			btZamknij.Size = new Size(110, 23);
			btZamknij.TabIndex = 2;
			btZamknij.Text = "Anuluj";
			btZamknij.UseVisualStyleBackColor = true;
			btZamknij.Click += new EventHandler(btZamknij_Click);
			// 
			// filterTextBox1
			// 
			filterTextBox1.Location = new Point(12, 102);
			filterTextBox1.Name = "filterTextBox1";
			filterTextBox1.SelectionStart = 0;
			filterTextBox1.Size = new Size(164, 20);
			filterTextBox1.TabIndex = 37;
			filterTextBox1.ToolTipEraseText = null;
			// 
			// clv
			// 
			clv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			clv.BackColorAlternating = Color.AliceBlue;
			clv.CheckedListView = true;
			clv.DefaultItemHeight = 20;
			clv.FilterStronicowanieObslugaWewnetrzna = false;
			clv.FilterTextBox = filterTextBox1;
			clv.InactiveColors = false;
			clv.Location = new Point(12, 130);
			clv.Name = "clv";
			clv.RozmiarStrony = 50;
			clv.Size = new Size(949, 324);
			clv.TabIndex = 36;
			clv.ToolTipNaCalejKolumnie = false;
			clv.VScrollBarValue = 0;
			clv.SelectedItemsChanged += new EventHandler(clv_SelectedItemsChanged);
			// 
			// FmDokSprzedarzy
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(973, 508);
			Controls.Add(btZamknij);
			Controls.Add(panel1);
			Controls.Add(butDodaj);
			Controls.Add(toolStrip3);
			Controls.Add(filterTextBox1);
			Controls.Add(clv);
			Name = "FmDokSprzedarzy";
			ShowIcon = false;
			Text = "Dodaj dokument sprzedaży";
			Load += new EventHandler(FmDokSprzedarzy_Load);
			toolStrip3.ResumeLayout(false);
			toolStrip3.PerformLayout();
			contextMenuStrip1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
