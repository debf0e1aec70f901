/*
 * Read-only window listing the WZ documents of one route and delivery in the current branch that
 * are on no transport list and have no free scan. Load asks ZWMagazyn for both scanned and
 * unscanned rows and wraps each as a 'C' row. It then drops the scanned ones, so only status 'N'
 * rows remain. The title joins the route symbol, the delivery name and the hour. The list is
 * filtered through the bound text box and sorted by the column types set in Load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.ListyPrzewozoweRynek
{
	/// <summary>
	/// Niewydane LZ: WZ trasy i dostawy jeszcze nie zeskanowane
	/// </summary>
	public class FmSzczegolyNieGotowe : Form
	{
		/// <summary>
		/// Column order; the values index both Columns and SubItems, so they must follow the order
		/// of the Columns.Add calls.
		/// </summary>
		private enum Kolumny {Skrot, NumerWZ, DataWystawienia, DoZaplaty}

		private CLTrasa trasa;
		private CLDostawa dostawa;
		private CLKomunikaty Teksty;
		private FilterTextBox filterTextBox1;
		private ContainerListView clv;
		private Button btZamknij;

		public FmSzczegolyNieGotowe(CLTrasa _trasa, CLDostawa _dostawa)
		{
			InitializeComponent();
			trasa = _trasa;
			dostawa = _dostawa;
			Teksty = new CLKomunikaty();

			Text = Teksty.ZwrocTekst(1582) + ": " + trasa.Symbol + ", " + dostawa.Nazwa + " " + dostawa.Godzina;
			btZamknij.Text = Teksty.ZwrocTekst(109);
		}

		private void FmSzczegolyNieGotowe_Load(object sender, EventArgs e)
		{
			clv.BeginUpdate();
			clv.Columns.Add(Teksty.ZwrocTekst(328), 180, ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(1572), 120, ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(1573), 140, ContentAlignment.MiddleCenter);
			clv.Columns.Add(Teksty.ZwrocTekst(1576), 120, ContentAlignment.MiddleRight);
			clv.Columns[(int)Kolumny.Skrot].SortDataType = SortDataType.STRING;
			clv.Columns[(int)Kolumny.NumerWZ].SortDataType = SortDataType.STRING;
			clv.Columns[(int)Kolumny.DataWystawienia].SortDataType = SortDataType.DATETIME;
			clv.Columns[(int)Kolumny.DoZaplaty].SortDataType = SortDataType.DECIMAL;

			// Passing true also asks for unscanned WZ. With false the query returns only scanned
			// rows, and the loop below would skip all of them.
			foreach (DataRow row in new ZWMagazyn().ZwrocWzListaPrzewozowa(trasa.IdTrasy, dostawa.IdDostawy, CLOgolne.AktualnieWybranaFilia, true).Rows)
			{
				CLListaPrzewozowaPozycjaRynek lp = new CLListaPrzewozowaPozycjaRynek(row, 'C');
				if (lp.Status == 'S')
				{
					continue;
				}
				ContainerListViewItem item = clv.Items.Add("");
				item.SubItems[(int)Kolumny.Skrot].Text = lp.Skrot;
				item.SubItems[(int)Kolumny.NumerWZ].Text = lp.NumerWz;
				item.SubItems[(int)Kolumny.DataWystawienia].Text = lp.DataWystawienia.ToString();
				// Space-grouped with two decimals, e.g. 1234567.5 shows as 1 234 567.50.
				item.SubItems[(int)Kolumny.DoZaplaty].Text = lp.DoZaplaty.ToString("### ### ##0.00");
				item.Tag = lp;
			}
			clv.EndUpdate();
			clv.SetItemSelected(clv.FirstVisibleItem, true, true, true);
		}

		private void btZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			filterTextBox1 = new FilterTextBox();
			clv = new ContainerListView();
			btZamknij = new Button();
			SuspendLayout();
			// 
			// filterTextBox1
			// 
			filterTextBox1.Location = new Point(12, 12);
			filterTextBox1.Name = "filterTextBox1";
			filterTextBox1.Size = new Size(200, 20);
			filterTextBox1.TabIndex = 0;
			// 
			// clv
			// 
			clv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			clv.BackColorAlternating = Color.AliceBlue;
			clv.DefaultItemHeight = 20;
			clv.FilterTextBox = filterTextBox1;
			clv.Location = new Point(12, 40);
			clv.Name = "clv";
			clv.Size = new Size(600, 320);
			clv.TabIndex = 1;
			// 
			// btZamknij
			// 
			btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btZamknij.Location = new Point(502, 370);
			btZamknij.Name = "btZamknij";
			btZamknij.Size = new Size(110, 23);
			btZamknij.TabIndex = 2;
			btZamknij.Text = "Zamknij";
			btZamknij.UseVisualStyleBackColor = true;
			btZamknij.Click += new EventHandler(btZamknij_Click);
			// 
			// FmSzczegolyNieGotowe
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(624, 405);
			Controls.Add(filterTextBox1);
			Controls.Add(clv);
			Controls.Add(btZamknij);
			Name = "FmSzczegolyNieGotowe";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Pokaż niewydane LZ";
			Load += new EventHandler(FmSzczegolyNieGotowe_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
