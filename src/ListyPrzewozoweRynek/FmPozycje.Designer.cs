namespace SelroTro.ListyPrzewozoweRynek
{
    partial class FmPozycje
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPozycje));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbKorekta = new System.Windows.Forms.ToolStripButton();
            this.tsbKorektaCalego = new System.Windows.Forms.ToolStripButton();
            this.lbOpis = new System.Windows.Forms.Label();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKorekta = new System.Windows.Forms.ToolStripMenuItem();
            this.korektaCalegoDokumentuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.butZamknij = new System.Windows.Forms.Button();
            this.edDoZaplaty = new System.Windows.Forms.TextBox();
            this.lbDoZaplaty = new System.Windows.Forms.Label();
            this.cbCzyWydruk = new System.Windows.Forms.CheckBox();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.clv = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.labUwagi = new System.Windows.Forms.Label();
            this.edUwagi = new System.Windows.Forms.TextBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolStrip1.SuspendLayout();
            this.cms.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbKorekta,
            this.tsbKorektaCalego});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1030, 33);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbKorekta
            // 
            this.tsbKorekta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbKorekta.Image = ((System.Drawing.Image)(resources.GetObject("tsbKorekta.Image")));
            this.tsbKorekta.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbKorekta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKorekta.Name = "tsbKorekta";
            this.tsbKorekta.Size = new System.Drawing.Size(34, 30);
            this.tsbKorekta.Text = "Korekta";
            this.tsbKorekta.Click += new System.EventHandler(this.tsbKorekta_Click);
            // 
            // tsbKorektaCalego
            // 
            this.tsbKorektaCalego.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbKorektaCalego.Image = ((System.Drawing.Image)(resources.GetObject("tsbKorektaCalego.Image")));
            this.tsbKorektaCalego.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbKorektaCalego.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKorektaCalego.Name = "tsbKorektaCalego";
            this.tsbKorektaCalego.Size = new System.Drawing.Size(34, 30);
            this.tsbKorektaCalego.Text = "Korekta całego dokumentu";
            this.tsbKorektaCalego.Click += new System.EventHandler(this.tsbKorektaCalego_Click);
            // 
            // lbOpis
            // 
            this.lbOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOpis.ForeColor = System.Drawing.Color.Blue;
            this.lbOpis.Location = new System.Drawing.Point(6, 8);
            this.lbOpis.Name = "lbOpis";
            this.lbOpis.Size = new System.Drawing.Size(997, 24);
            this.lbOpis.TabIndex = 34;
            this.lbOpis.Text = "label1";
            this.lbOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKorekta,
            this.korektaCalegoDokumentuToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(218, 48);
            // 
            // tsmiKorekta
            // 
            this.tsmiKorekta.Name = "tsmiKorekta";
            this.tsmiKorekta.Size = new System.Drawing.Size(217, 22);
            this.tsmiKorekta.Text = "Korekta";
            this.tsmiKorekta.Click += new System.EventHandler(this.tsmiKorekta_Click);
            // 
            // korektaCalegoDokumentuToolStripMenuItem
            // 
            this.korektaCalegoDokumentuToolStripMenuItem.Name = "korektaCalegoDokumentuToolStripMenuItem";
            this.korektaCalegoDokumentuToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.korektaCalegoDokumentuToolStripMenuItem.Text = "Korekta całego dokumentu";
            this.korektaCalegoDokumentuToolStripMenuItem.Click += new System.EventHandler(this.korektaCalegoDokumentuToolStripMenuItem_Click);
            // 
            // butZamknij
            // 
            this.butZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butZamknij.Location = new System.Drawing.Point(730, 512);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(160, 31);
            this.butZamknij.TabIndex = 2;
            this.butZamknij.Text = "Wystaw korektę dokumentu";
            this.butZamknij.UseVisualStyleBackColor = true;
            this.butZamknij.Click += new System.EventHandler(this.butZamknij_Click);
            // 
            // edDoZaplaty
            // 
            this.edDoZaplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edDoZaplaty.BackColor = System.Drawing.SystemColors.Menu;
            this.edDoZaplaty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edDoZaplaty.ForeColor = System.Drawing.Color.Blue;
            this.edDoZaplaty.Location = new System.Drawing.Point(74, 416);
            this.edDoZaplaty.Name = "edDoZaplaty";
            this.edDoZaplaty.ReadOnly = true;
            this.edDoZaplaty.Size = new System.Drawing.Size(117, 20);
            this.edDoZaplaty.TabIndex = 13;
            this.edDoZaplaty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDoZaplaty
            // 
            this.lbDoZaplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDoZaplaty.AutoSize = true;
            this.lbDoZaplaty.Location = new System.Drawing.Point(6, 419);
            this.lbDoZaplaty.Name = "lbDoZaplaty";
            this.lbDoZaplaty.Size = new System.Drawing.Size(62, 13);
            this.lbDoZaplaty.TabIndex = 2;
            this.lbDoZaplaty.Text = "Do zapłaty:";
            // 
            // cbCzyWydruk
            // 
            this.cbCzyWydruk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCzyWydruk.AutoSize = true;
            this.cbCzyWydruk.Checked = true;
            this.cbCzyWydruk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCzyWydruk.Location = new System.Drawing.Point(661, 520);
            this.cbCzyWydruk.Name = "cbCzyWydruk";
            this.cbCzyWydruk.Size = new System.Drawing.Size(63, 17);
            this.cbCzyWydruk.TabIndex = 1;
            this.cbCzyWydruk.Text = "Wydruk";
            this.cbCzyWydruk.UseVisualStyleBackColor = true;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(6, 9);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(174, 23);
            this.filterTextBox1.TabIndex = 39;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // clv
            // 
            this.clv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clv.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clv.DefaultItemHeight = 20;
            this.clv.FilterTextBox = this.filterTextBox1;
            this.clv.InactiveColors = false;
            this.clv.ItemContextMenu = this.cms;
            this.clv.Location = new System.Drawing.Point(6, 38);
            this.clv.Name = "clv";
            this.clv.RozmiarStrony = 50;
            this.clv.ShowPlusMinus = true;
            this.clv.ShowRootTreeLines = true;
            this.clv.ShowTreeLines = true;
            this.clv.Size = new System.Drawing.Size(997, 325);
            this.clv.TabIndex = 0;
            this.clv.ToolTipNaCalejKolumnie = false;
            this.clv.VScrollBarValue = 0;
            this.clv.SelectedItemsChanged += new System.EventHandler(this.clv_SelectedItemsChanged);
            this.clv.DoubleClick += new System.EventHandler(this.clv_DoubleClick);
            this.clv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clv_KeyDown);
            // 
            // labUwagi
            // 
            this.labUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labUwagi.AutoSize = true;
            this.labUwagi.Location = new System.Drawing.Point(31, 381);
            this.labUwagi.Name = "labUwagi";
            this.labUwagi.Size = new System.Drawing.Size(37, 13);
            this.labUwagi.TabIndex = 44;
            this.labUwagi.Text = "Uwagi";
            // 
            // edUwagi
            // 
            this.edUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edUwagi.BackColor = System.Drawing.SystemColors.Window;
            this.edUwagi.Location = new System.Drawing.Point(74, 369);
            this.edUwagi.MaxLength = 190;
            this.edUwagi.Multiline = true;
            this.edUwagi.Name = "edUwagi";
            this.edUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagi.Size = new System.Drawing.Size(926, 37);
            this.edUwagi.TabIndex = 0;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(913, 512);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(105, 31);
            this.btZamknij.TabIndex = 3;
            this.btZamknij.Text = "Anuluj";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(8, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1014, 470);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbDoZaplaty);
            this.tabPage1.Controls.Add(this.edDoZaplaty);
            this.tabPage1.Controls.Add(this.filterTextBox1);
            this.tabPage1.Controls.Add(this.lbOpis);
            this.tabPage1.Controls.Add(this.clv);
            this.tabPage1.Controls.Add(this.edUwagi);
            this.tabPage1.Controls.Add(this.labUwagi);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1006, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Pozycje";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // FmPozycje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 551);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.cbCzyWydruk);
            this.Controls.Add(this.butZamknij);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FmPozycje";
            this.ShowIcon = false;
            this.Text = "Pozycje ";
            this.Load += new System.EventHandler(this.FmPozycje_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cms.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SelroTro.Komponenty.TreeList.ContainerListView clv;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbKorekta;
        private System.Windows.Forms.Label lbOpis;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmiKorekta;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button butZamknij;
        private System.Windows.Forms.TextBox edDoZaplaty;
        private System.Windows.Forms.Label lbDoZaplaty;
        private System.Windows.Forms.CheckBox cbCzyWydruk;
        private System.Windows.Forms.Label labUwagi;
        private System.Windows.Forms.TextBox edUwagi;
        private System.Windows.Forms.ToolStripButton tsbKorektaCalego;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.ToolStripMenuItem korektaCalegoDokumentuToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
