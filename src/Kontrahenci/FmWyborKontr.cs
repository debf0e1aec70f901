/*
 * Modal picker that lists every contractor from ZWKontrahenci, sorted by short name, with a filter
 * box bound to the list. The constructor stores the id to preselect. The Load handler fills both
 * columns, keeps each DataRow in its item's Tag and selects the row whose kontr_id matches. OK,
 * double-click and Enter close the dialog with DialogResult.OK only when an item is selected; the
 * caller then reads the choice through ZwrocWybranegoKontrahenta.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Kontrahenci
{
	/// <summary>
	/// Wybór kontrahenta
	/// </summary>
	public class FmWyborKontr : Form
	{
		/// <summary>
		/// Contractor to preselect when the list loads; an id that matches no row leaves wybrany
		/// null.
		/// </summary>
		private int kontrId;
		private CLKomunikaty Teksty;
		private FilterTextBox filterTextBox1;
		private ContainerListView clv;
		private Button butOk;
		private Button butAnuluj;

		public FmWyborKontr(int _kontrId)
		{
			InitializeComponent();
			kontrId = _kontrId;
			Teksty = new CLKomunikaty();

			Text = Teksty.ZwrocTekst(107);
			butAnuluj.Text = ProfiResource.Anuluj;
		}

		/// <summary>
		/// Builds the result from the Tag of the first selected item, so it needs a selection; the
		/// dialog ensures one only when it closed with OK.
		/// </summary>
		public CLKontrahent ZwrocWybranegoKontrahenta()
		{
			return new CLKontrahent((DataRow)clv.SelectedItems[0].Tag);
		}

		private void FmWyborKontr_Load(object sender, EventArgs e)
		{
			ContainerListViewItem wybrany = null;

			clv.BeginUpdate();
			clv.Columns.Add(Teksty.ZwrocTekst(328), 150, ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(107), 300, ContentAlignment.MiddleLeft);
			clv.Columns[0].SortDataType = SortDataType.STRING;
			clv.Columns[1].SortDataType = SortDataType.STRING;

			foreach (DataRow row in new ZWKontrahenci().ZwrocTabeleKontrahentow().Rows)
			{
				ContainerListViewItem item = clv.Items.Add("");
				item.SubItems[0].Text = row["skrot"].ToString();
				item.SubItems[1].Text = row["nazwa"].ToString();
				item.Tag = row;
				if (Convert.ToInt32(row["kontr_id"]) == kontrId)
				{
					wybrany = item;
				}
			}
			clv.EndUpdate();
			clv.SetItemSelected(wybrany, true, true, true);
			butOk.Enabled = clv.SelectedItems.Count > 0;
			filterTextBox1.Focus();
		}

		private void wybierz(object sender, EventArgs e)
		{
			if (clv.SelectedItems.Count > 0)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void clv_SelectedItemsChanged(object sender, EventArgs e)
		{
			butOk.Enabled = clv.SelectedItems.Count > 0;
		}

		private void clv_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control || e.KeyCode == Keys.Escape)
			{
				// Ctrl+X or Escape pressed in the list calls ResetFilter.
				clv.ResetFilter(true);
			}

			if (e.KeyCode == Keys.Enter)
			{
				wybierz(sender, e);
			}
		}

		private void InitializeComponent()
		{
			filterTextBox1 = new FilterTextBox();
			clv = new ContainerListView();
			butOk = new Button();
			butAnuluj = new Button();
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
			clv.Size = new Size(476, 300);
			clv.TabIndex = 1;
			clv.SelectedItemsChanged += new EventHandler(clv_SelectedItemsChanged);
			clv.DoubleClick += new EventHandler(wybierz);
			clv.KeyDown += new KeyEventHandler(clv_KeyDown);
			// 
			// butOk
			// 
			butOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			butOk.Location = new Point(282, 350);
			butOk.Name = "butOk";
			butOk.Size = new Size(100, 23);
			butOk.TabIndex = 2;
			butOk.Text = "OK";
			butOk.UseVisualStyleBackColor = true;
			butOk.Click += new EventHandler(wybierz);
			// 
			// butAnuluj
			// 
			butAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			butAnuluj.DialogResult = DialogResult.Cancel;
			butAnuluj.Location = new Point(388, 350);
			butAnuluj.Name = "butAnuluj";
			butAnuluj.Size = new Size(100, 23);
			butAnuluj.TabIndex = 3;
			butAnuluj.Text = "Anuluj";
			butAnuluj.UseVisualStyleBackColor = true;
			// 
			// FmWyborKontr
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = butAnuluj;
			ClientSize = new Size(500, 385);
			Controls.Add(filterTextBox1);
			Controls.Add(clv);
			Controls.Add(butOk);
			Controls.Add(butAnuluj);
			Name = "FmWyborKontr";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Kontrahent";
			Load += new EventHandler(FmWyborKontr_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
