namespace SelroTro.ListyPrzewozoweRynek
{
	partial class FmListaDokumentow
	{
		private System.ComponentModel.IContainer components=null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FmListaDokumentow));
			this.labDataOd=new System.Windows.Forms.Label();
			this.butZaladuj=new System.Windows.Forms.Button();
			this.labDataDo=new System.Windows.Forms.Label();
			this.edDataDo=new System.Windows.Forms.DateTimePicker();
			this.edDataOd=new System.Windows.Forms.DateTimePicker();
			this.toolStrip1=new System.Windows.Forms.ToolStrip();
			this.tsbPozycja=new System.Windows.Forms.ToolStripButton();
			this.tsbDrukuj=new System.Windows.Forms.ToolStripButton();
			this.tsbKorekta=new System.Windows.Forms.ToolStripButton();
			this.tsbPokazKorekty=new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmlPozycje=new System.Windows.Forms.ToolStripMenuItem();
			this.tsmlWydrukuj=new System.Windows.Forms.ToolStripMenuItem();
			this.tsmlWystawKorekte=new System.Windows.Forms.ToolStripMenuItem();
			this.tsbkorektyDlaDokumentu=new System.Windows.Forms.ToolStripMenuItem();
			this.butZamknij=new System.Windows.Forms.Button();
			this.lbOpis=new System.Windows.Forms.Label();
			this.panel1=new System.Windows.Forms.Panel();
			this.filterTextBox1=new SelroTro.Komponenty.TreeList.FilterTextBox();
			this.clv=new SelroTro.Komponenty.TreeList.ContainerListView();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labDataOd
			// 
			this.labDataOd.AutoSize=true;
			this.labDataOd.Location=new System.Drawing.Point(15,17);
			this.labDataOd.Name="labDataOd";
			this.labDataOd.Size=new System.Drawing.Size(48,13);
			this.labDataOd.TabIndex=53;
			this.labDataOd.Text="Data od:";
			// 
			// butZaladuj
			// 
			this.butZaladuj.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
			this.butZaladuj.Image=((System.Drawing.Image)(resources.GetObject("butZaladuj.Image")));
			this.butZaladuj.Location=new System.Drawing.Point(908,7);
			this.butZaladuj.Name="butZaladuj";
			this.butZaladuj.Size=new System.Drawing.Size(96,37);
			this.butZaladuj.TabIndex=2;
			this.butZaladuj.UseVisualStyleBackColor=true;
			this.butZaladuj.Click+=new System.EventHandler(this.butZaladuj_Click);
			// 
			// labDataDo
			// 
			this.labDataDo.AutoSize=true;
			this.labDataDo.Location=new System.Drawing.Point(229,17);
			this.labDataDo.Name="labDataDo";
			this.labDataDo.Size=new System.Drawing.Size(48,13);
			this.labDataDo.TabIndex=17;
			this.labDataDo.Text="Data do:";
			// 
			// edDataDo
			// 
			this.edDataDo.Location=new System.Drawing.Point(283,13);
			this.edDataDo.Name="edDataDo";
			this.edDataDo.Size=new System.Drawing.Size(144,20);
			this.edDataDo.TabIndex=1;
			// 
			// edDataOd
			// 
			this.edDataOd.Location=new System.Drawing.Point(66,13);
			this.edDataOd.Name="edDataOd";
			this.edDataOd.Size=new System.Drawing.Size(144,20);
			this.edDataOd.TabIndex=0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbPozycja,
			this.tsbDrukuj,
			this.tsbKorekta,
			this.tsbPokazKorekty});
			this.toolStrip1.Location=new System.Drawing.Point(0,0);
			this.toolStrip1.Name="toolStrip1";
			this.toolStrip1.Size=new System.Drawing.Size(1041,37);
			this.toolStrip1.TabIndex=2;
			this.toolStrip1.Text="toolStrip1";
			// 
			// tsbPozycja
			// 
			this.tsbPozycja.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPozycja.Image=((System.Drawing.Image)(resources.GetObject("tsbPozycja.Image")));
			this.tsbPozycja.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbPozycja.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbPozycja.Name="tsbPozycja";
			this.tsbPozycja.Size=new System.Drawing.Size(30,34);
			this.tsbPozycja.Text="Pozycje";
			this.tsbPozycja.Click+=new System.EventHandler(this.tsbPozycja_Click);
			// 
			// tsbDrukuj
			// 
			this.tsbDrukuj.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDrukuj.Image=((System.Drawing.Image)(resources.GetObject("tsbDrukuj.Image")));
			this.tsbDrukuj.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbDrukuj.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbDrukuj.Name="tsbDrukuj";
			this.tsbDrukuj.Size=new System.Drawing.Size(30,34);
			this.tsbDrukuj.Text="Wydrukuj";
			this.tsbDrukuj.Click+=new System.EventHandler(this.tsbDrukuj_Click);
			// 
			// tsbKorekta
			// 
			this.tsbKorekta.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbKorekta.Image=((System.Drawing.Image)(resources.GetObject("tsbKorekta.Image")));
			this.tsbKorekta.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbKorekta.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbKorekta.Name="tsbKorekta";
			this.tsbKorekta.Size=new System.Drawing.Size(30,34);
			this.tsbKorekta.Text="Wystaw korektę";
			this.tsbKorekta.Click+=new System.EventHandler(this.tsbKorekta_Click);
			// 
			// tsbPokazKorekty
			// 
			this.tsbPokazKorekty.DisplayStyle=System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPokazKorekty.Image=((System.Drawing.Image)(resources.GetObject("tsbPokazKorekty.Image")));
			this.tsbPokazKorekty.ImageScaling=System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbPokazKorekty.ImageTransparentColor=System.Drawing.Color.Magenta;
			this.tsbPokazKorekty.Name="tsbPokazKorekty";
			this.tsbPokazKorekty.Size=new System.Drawing.Size(34,34);
			this.tsbPokazKorekty.Text="Korekty dla dokumentu";
			this.tsbPokazKorekty.Click+=new System.EventHandler(this.tsbPokazKorekty_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmlPozycje,
			this.tsmlWydrukuj,
			this.tsmlWystawKorekte,
			this.tsbkorektyDlaDokumentu});
			this.contextMenuStrip1.Name="contextMenuStrip1";
			this.contextMenuStrip1.Size=new System.Drawing.Size(199,92);
			// 
			// tsmlPozycje
			// 
			this.tsmlPozycje.Name="tsmlPozycje";
			this.tsmlPozycje.Size=new System.Drawing.Size(198,22);
			this.tsmlPozycje.Text="Pozycje";
			this.tsmlPozycje.Click+=new System.EventHandler(this.szczegółyToolStripMenuItem_Click);
			// 
			// tsmlWydrukuj
			// 
			this.tsmlWydrukuj.Name="tsmlWydrukuj";
			this.tsmlWydrukuj.Size=new System.Drawing.Size(198,22);
			this.tsmlWydrukuj.Text="Wydrukuj";
			this.tsmlWydrukuj.Click+=new System.EventHandler(this.wydrukujToolStripMenuItem_Click);
			// 
			// tsmlWystawKorekte
			// 
			this.tsmlWystawKorekte.Name="tsmlWystawKorekte";
			this.tsmlWystawKorekte.Size=new System.Drawing.Size(198,22);
			this.tsmlWystawKorekte.Text="Wystaw korektę";
			this.tsmlWystawKorekte.Click+=new System.EventHandler(this.wystawKorektęToolStripMenuItem_Click);
			// 
			// tsbkorektyDlaDokumentu
			// 
			this.tsbkorektyDlaDokumentu.Name="tsbkorektyDlaDokumentu";
			this.tsbkorektyDlaDokumentu.Size=new System.Drawing.Size(198,22);
			this.tsbkorektyDlaDokumentu.Text="Korekty dla dokumentu";
			this.tsbkorektyDlaDokumentu.Click+=new System.EventHandler(this.korektyDlaDokumentuToolStripMenuItem_Click);
			// 
			// butZamknij
			// 
			this.butZamknij.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right)));
			this.butZamknij.Location=new System.Drawing.Point(918,519);
			this.butZamknij.Name="butZamknij";
			this.butZamknij.Size=new System.Drawing.Size(111,23);
			this.butZamknij.TabIndex=1;
			this.butZamknij.Text="Zamknij";
			this.butZamknij.UseVisualStyleBackColor=true;
			this.butZamknij.Click+=new System.EventHandler(this.butZamknij_Click);
			// 
			// lbOpis
			// 
			this.lbOpis.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.lbOpis.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
			this.lbOpis.ForeColor=System.Drawing.Color.Blue;
			this.lbOpis.Location=new System.Drawing.Point(10,93);
			this.lbOpis.Name="lbOpis";
			this.lbOpis.Size=new System.Drawing.Size(1019,26);
			this.lbOpis.TabIndex=40;
			this.lbOpis.Text="label1";
			this.lbOpis.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor=System.Drawing.SystemColors.Info;
			this.panel1.Controls.Add(this.labDataOd);
			this.panel1.Controls.Add(this.butZaladuj);
			this.panel1.Controls.Add(this.edDataOd);
			this.panel1.Controls.Add(this.labDataDo);
			this.panel1.Controls.Add(this.edDataDo);
			this.panel1.Location=new System.Drawing.Point(10,40);
			this.panel1.Name="panel1";
			this.panel1.Size=new System.Drawing.Size(1019,50);
			this.panel1.TabIndex=0;
			// 
			// filterTextBox1
			// 
			this.filterTextBox1.Location=new System.Drawing.Point(10,96);
			this.filterTextBox1.Name="filterTextBox1";
			this.filterTextBox1.SelectionStart=0;
			this.filterTextBox1.Size=new System.Drawing.Size(164,23);
			this.filterTextBox1.TabIndex=38;
			this.filterTextBox1.ToolTipEraseText=null;
			// 
			// clv
			// 
			this.clv.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.clv.BackColorAlternating=System.Drawing.Color.AliceBlue;
			this.clv.DefaultItemHeight=20;
			this.clv.FilterTextBox=this.filterTextBox1;
			this.clv.InactiveColors=false;
			this.clv.ItemContextMenu=this.contextMenuStrip1;
			this.clv.Location=new System.Drawing.Point(10,128);
			this.clv.Name="clv";
			this.clv.RozmiarStrony=50;
			this.clv.Size=new System.Drawing.Size(1019,385);
			this.clv.TabIndex=34;
			this.clv.ToolTipNaCalejKolumnie=false;
			this.clv.VScrollBarValue=0;
			this.clv.SelectedItemsChanged+=new System.EventHandler(this.clv_SelectedItemsChanged);
			this.clv.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.clv_KeyDown);
			// 
			// FmListaDokumentow
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(1041,554);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.butZamknij);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.filterTextBox1);
			this.Controls.Add(this.clv);
			this.Controls.Add(this.lbOpis);
			this.Name="FmListaDokumentow";
			this.ShowIcon=false;
			this.Text="Dokumenty";
			this.Load+=new System.EventHandler(this.FmListaDokumentow_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labDataDo;
		private System.Windows.Forms.DateTimePicker edDataDo;
		private System.Windows.Forms.DateTimePicker edDataOd;
		private System.Windows.Forms.Button butZaladuj;
		private System.Windows.Forms.Label labDataOd;
		private SelroTro.Komponenty.TreeList.ContainerListView clv;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbPozycja;
		private System.Windows.Forms.ToolStripButton tsbDrukuj;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmlPozycje;
		private System.Windows.Forms.ToolStripMenuItem tsmlWydrukuj;
		private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
		private System.Windows.Forms.ToolStripButton tsbKorekta;
		private System.Windows.Forms.Button butZamknij;
		private System.Windows.Forms.ToolStripMenuItem tsmlWystawKorekte;
		private System.Windows.Forms.ToolStripButton tsbPokazKorekty;
		private System.Windows.Forms.Label lbOpis;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripMenuItem tsbkorektyDlaDokumentu;
	}
}
