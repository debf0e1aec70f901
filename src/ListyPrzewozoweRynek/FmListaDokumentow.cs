/*
 * Shows documents either for a chosen date range and the current branch, or, when built with a
 * document, the corrections of that one document. Each list row keeps its `CLListaPrzewozowaRynek`
 * in `Tag`. The toolbar buttons, the context menu and the key handlers all read that object from
 * the first selected row. `ustawPrzyciski` enables or disables the actions for that row after each
 * load and each selection change. Opening the corrections of a document creates a new, modal
 * instance of this same form.
 */
using System;

using System.Windows.Forms;
using System.Data;
using System.Drawing;

using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.ListyPrzewozoweRynek
{
	public partial class FmListaDokumentow:Form
	{
		/// <summary>
		/// The order here is the column order: each value is used as an index into `Columns` and
		/// `SubItems`, so it must match the `Add` order in `zaladujKolumny`.
		/// </summary>
		enum Kolumny
		{
			NumerLP,
			DataUtworzenia,
			Trasa,
			Uzytkownik,
			Wartosc,
			Uwagi,
		}

		private CLKomunikaty Teksty;
		/// <summary>
		/// Copied from the pickers only when `butZaladuj` is clicked, so a reload after a
		/// correction uses the last loaded range, not the current picker values.
		/// </summary>
		private DateTime dataOd=DateTime.MinValue;
		private DateTime dataDo=DateTime.MinValue;

		/// <summary>
		/// When not null, the form runs in correction mode and lists the corrections of this
		/// document instead of a date range.
		/// </summary>
		private CLListaPrzewozowaRynek doListyKorekt=null;

		/// <summary>
		/// Pass null for the normal date-range list. The toolbar button and the menu item for each
		/// action get the same text number, so their captions match.
		/// </summary>
		public FmListaDokumentow(CLListaPrzewozowaRynek _doListyKorekt)
		{
			InitializeComponent();
			this.doListyKorekt=_doListyKorekt;

			Teksty=new CLKomunikaty();

			Text=Teksty.ZwrocTekst(184);

			labDataOd.Text=Teksty.ZwrocTekst(967)+": ";//Data od
			labDataDo.Text=Teksty.ZwrocTekst(968)+": ";//Data do

			butZamknij.Text=Teksty.ZwrocTekst(109);	//Zamknij

			tsbPozycja.Text=Teksty.ZwrocTekst(359);//Pozycje
			tsbDrukuj.Text=Teksty.ZwrocTekst(589);//Wydrukuj
			tsbKorekta.Text=Teksty.ZwrocTekst(726);//Wystaw korektę
			tsbPokazKorekty.Text=Teksty.ZwrocTekst(481);
			tsbkorektyDlaDokumentu.Text=Teksty.ZwrocTekst(481);
			
			tsmlPozycje.Text=Teksty.ZwrocTekst(359);//Pozycje
			tsmlWydrukuj.Text=Teksty.ZwrocTekst(589);//Wydrukuj
			tsmlWystawKorekte.Text=Teksty.ZwrocTekst(726);//Wystaw korektę
		}

		private void butZaladuj_Click(object sender,EventArgs e)
		{
			// `.Date` drops the time of day, so only whole days are passed to the query.
			dataOd=edDataOd.Value.Date;
			dataDo=edDataDo.Value.Date;

			try
			{
				lbOpis.Text="";

				// The columns are rebuilt first because `zaladujKolumny` also clears the items,
				// the filter and the sort.
				zaladujKolumny();
				zaladujListe();

				ustawPrzyciski();

				this.Focus();
			}
			catch(Exception k)
			{
				Teksty.Blad(k.Message);
			}
		}

		private void FmListaDokumentow_Load(object sender, EventArgs e)
		{
			// The default range runs from three days before today up to today.
			edDataOd.Value=DateTime.Today.AddDays(-3);
			edDataDo.Value=DateTime.Today;

			lbOpis.Text="";

			if(doListyKorekt!=null)
			{
				Text=Teksty.ZwrocTekst(481);
				// In correction mode the date panel is disabled and the list loads at once, with
				// no click needed.
				panel1.Enabled=false;

				lbOpis.Text=Teksty.ZwrocTekst(1629)+doListyKorekt.Numer;

				zaladujKolumny();
				zaladujListeKorektDo(doListyKorekt.DokLpId);

				ustawPrzyciski();

				Activate();

				butZamknij.Focus();
			}

			// This runs in both modes, after the correction-mode block.
			butZaladuj.Focus();
		}

		private void zaladujKolumny()
		{
			clv.BeginUpdate();
			// The filter is reset before the columns are replaced, so no filter from the old
			// layout is left on the new one.
			clv.ResetFilter(true);

			clv.Columns.Clear();
			clv.Items.Clear();

			clv.Columns.Add(Teksty.ZwrocTekst(606),150,ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(102),120,ContentAlignment.MiddleCenter);
			clv.Columns.Add(ProfiResource.Trasa,100,ContentAlignment.MiddleLeft);
			clv.Columns.Add(Teksty.ZwrocTekst(133),120,ContentAlignment.MiddleCenter);
			clv.Columns.Add(Teksty.ZwrocTekst(1547),100,ContentAlignment.MiddleRight);
			clv.Columns.Add(ProfiResource.Uwagi,400,ContentAlignment.MiddleLeft);

			clv.Columns[(int)Kolumny.NumerLP].SortDataType=SortDataType.Text;
			clv.Columns[(int)Kolumny.DataUtworzenia].SortDataType=SortDataType.DateTime;
			clv.Columns[(int)Kolumny.Trasa].SortDataType=SortDataType.Text;
			clv.Columns[(int)Kolumny.Uzytkownik].SortDataType=SortDataType.Text;

			// New rows are sorted by creation date, newest first.
			clv.Sort((int)Kolumny.DataUtworzenia,SortOrder.Descending,true);

			clv.Columns[(int)Kolumny.Wartosc].SortDataType=SortDataType.Integer;

			clv.EndUpdate();
		}

		private void zaladujListe()
		{
			FmProgressMaly f=null;
			ZWMagazyn zwm=new ZWMagazyn();

			f=new FmProgressMaly();
			f.Pokaz();

			clv.BeginUpdate();
			clv.Items.Clear();

			// Each row becomes a document object stored in the item's `Tag`; `zaladujItem` reads
			// it back to fill the cells.
			foreach(DataRow wiersz in zwm.PobierzListyPrzewozowe(dataOd,dataDo,CLOgolne.AktualnieWybranaFilia).Rows)
			{
				CLListaPrzewozowaRynek dokument=new CLListaPrzewozowaRynek(wiersz);
				ContainerListViewItem item=clv.Items.Add("");

				item.Tag=dokument;
				zaladujItem(item);
			}

			clv.EndUpdate();

			// The first visible item is selected so that `ustawPrzyciski` and the actions have a
			// current row.
			clv.SetItemSelected(clv.FirstVisibleItem,true,true,true);

			f.Zamknij();
		}

		private void zaladujListeKorektDo(int doklpId)
		{
			FmProgressMaly f=null;
			ZWMagazyn zwm=new ZWMagazyn();

			f=new FmProgressMaly();
			f.Pokaz();

			clv.BeginUpdate();
			clv.Items.Clear();

			foreach(DataRow wiersz in zwm.PobierzKorektyDlaDokumentu(doklpId).Rows)
			{
				CLListaPrzewozowaRynek dokument=new CLListaPrzewozowaRynek(wiersz);
				ContainerListViewItem item=clv.Items.Add("");

				item.Tag=dokument;
				zaladujItem(item);
				this.Focus();
			}

			clv.EndUpdate();
			clv.SetItemSelected(clv.FirstVisibleItem,true,true,true);

			f.Zamknij();
		}

		private void zaladujItem(ContainerListViewItem item)
		{
			CLListaPrzewozowaRynek zwp=null;
			zwp=(CLListaPrzewozowaRynek)(item.Tag);

			item.SubItems[(int)Kolumny.NumerLP].Text=zwp.Numer;
			item.SubItems[(int)Kolumny.DataUtworzenia].Text=zwp.DataUtworzenia.ToString();
			item.SubItems[(int)Kolumny.Trasa].Text=zwp.Trasa;
			item.SubItems[(int)Kolumny.Uzytkownik].Text=zwp.Uzytkownik;
			// A value of -1 is shown as "-". Otherwise the format groups digits with spaces, for
			// example 1234567.5 becomes "1 234 567.50".
			item.SubItems[(int)Kolumny.Wartosc].Text=(zwp.Wartosc==-1)?"-":zwp.Wartosc.ToString("### ### ##0.00");
			// Line breaks are turned into spaces so the remarks stay on one row.
			item.SubItems[(int)Kolumny.Uwagi].Text=(zwp.Uwagi.Replace("\n"," ").Replace("\r"," "));
			
			// Rows with flag 'K' are drawn brown; the same flag enables the show-corrections
			// action.
			if(zwp.Znacznik=='K')
			{
				item.ForeColor=Color.Brown;
			}
		}

		private void wydrukujToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(clv.SelectedItems.Count==0)
				return;

			CLListaPrzewozowaRynek zwp=(CLListaPrzewozowaRynek)(clv.SelectedItems[0].Tag);

			string nazwaKomputera=CLOgolne.NazwaKomputera;
			ZWMagazyn zwm=new ZWMagazyn();

			// Kind 'L' prints with code '5' and kind 'K' with code '6'. Any other kind prints
			// nothing and shows no message.
			if(zwp.Rodzaj=='L')
			{
				if(zwm.WydrukujListePrzewozowaRynek(zwp.DokLpId,nazwaKomputera,zwp.UzytId,zwp.FiliaId,'5'))
				{
					Teksty.Informacja(1636);
				}
				else
				{
					Teksty.Blad(1637);
				}
			
			}
			else if(zwp.Rodzaj=='K')
			{
				if(zwm.WydrukujListePrzewozowaRynek(zwp.DokLpId,nazwaKomputera,zwp.UzytId,zwp.FiliaId,'6'))
				{
					Teksty.Informacja(1636);
				}
				else
				{
					Teksty.Blad(1637);
				}
			
			}
		}

		private void tsbDrukuj_Click(object sender,EventArgs e)
		{
			wydrukujToolStripMenuItem_Click(sender,e);
		}

		private void tsbPozycja_Click(object sender, EventArgs e)
		{
			if(clv.SelectedItems.Count==0)
				return;

			FmPozycje f=new FmPozycje((CLListaPrzewozowaRynek)(clv.SelectedItems[0].Tag),false);
			f.ShowDialog();
		}

		private void szczegółyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			tsbPozycja_Click(sender,e);
		}

		private void tsbKorekta_Click(object sender, EventArgs e)
		{
			if(clv.SelectedItems.Count==0)
				return;

			CLListaPrzewozowaRynek zwp=(CLListaPrzewozowaRynek)(clv.SelectedItems[0].Tag);

			// Only kind 'L' can get a correction. After the dialog closes, the list reloads with
			// the stored range so the new correction appears.
			if(zwp.Rodzaj=='L')
			{
				FmPozycje f=new FmPozycje(zwp,true);
				f.ShowDialog();

				zaladujListe();
			}
		}

		private void butZamknij_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void ustawPrzyciski()
		{
			// With no selection the buttons keep their earlier state.
			if(clv.SelectedItems.Count==0)
				return;

			CLListaPrzewozowaRynek zwp=(CLListaPrzewozowaRynek)(clv.SelectedItems[0].Tag);

			if(zwp.Rodzaj=='L')
			{
				tsbKorekta.Enabled=true;
				tsmlWystawKorekte.Enabled=true;
			}
			
			// A kind other than 'L' or 'K' leaves the correction buttons as they were.
			if(zwp.Rodzaj=='K')
			{
				tsbKorekta.Enabled=false;
				tsmlWystawKorekte.Enabled=false;
			}

			tsbPokazKorekty.Enabled=false;
			tsbkorektyDlaDokumentu.Enabled=false;
			
			if(zwp.Znacznik=='K')
			{
				tsbPokazKorekty.Enabled=true;
				tsbkorektyDlaDokumentu.Enabled=true;
			}
		}

		private void clv_SelectedItemsChanged(object sender, EventArgs e)
		{
			ustawPrzyciski();
		}

		private void wystawKorektęToolStripMenuItem_Click(object sender, EventArgs e)
		{
			tsbKorekta_Click(sender,e);
		}

		private void clv_KeyDown(object sender,KeyEventArgs e)
		{
			// Ctrl+X or Escape clears the list filter, and Enter opens the positions of the
			// selected row.
			if((e.KeyCode==Keys.X & e.Modifiers==Keys.Control) || e.KeyCode==Keys.Escape)
			{
				clv.ResetFilter(true);
			}

			if(e.KeyCode==Keys.Enter)
			{
				tsbPozycja_Click(sender,e);
			}
		}

		private void tsbPokazKorekty_Click(object sender, EventArgs e)
		{
			if(clv.SelectedItems.Count==0)
				return;

			CLListaPrzewozowaRynek zwp=(CLListaPrzewozowaRynek)(clv.SelectedItems[0].Tag);

			if(zwp.Znacznik=='K')
			{
				// Opens this form in correction mode for the selected document, as a modal dialog.
				FmListaDokumentow f=new FmListaDokumentow(zwp);
				f.ShowDialog();
				return;
			}
		}

		private void korektyDlaDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			tsbPokazKorekty_Click(sender,e);
		}
	}
}
