namespace SelroTro.ListyPrzewozoweRynek
{
    partial class FmGlowne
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmGlowne));
            this.btZamknij = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDokumenty = new System.Windows.Forms.ToolStripButton();
            this.tsbNiewydane = new System.Windows.Forms.ToolStripButton();
            this.butWystaw = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbNz = new System.Windows.Forms.CheckBox();
            this.clvFa = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox2 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.butDodajDokSp = new System.Windows.Forms.Button();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btZaznacz = new System.Windows.Forms.ToolStripButton();
            this.btOdznacz = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.clv = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.labUwagi = new System.Windows.Forms.Label();
            this.edUwagi = new System.Windows.Forms.TextBox();
            this.btn_odswiez = new System.Windows.Forms.Button();
            this.cbTrasa = new System.Windows.Forms.ComboBox();
            this.labTrasa = new System.Windows.Forms.Label();
            this.labDostawa = new System.Windows.Forms.Label();
            this.cbDostawa = new System.Windows.Forms.ComboBox();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.toolStrip1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(979, 612);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(93, 30);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDokumenty,
            this.tsbNiewydane});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1080, 37);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbDokumenty
            // 
            this.tsbDokumenty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDokumenty.Image = ((System.Drawing.Image)(resources.GetObject("tsbDokumenty.Image")));
            this.tsbDokumenty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDokumenty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDokumenty.Name = "tsbDokumenty";
            this.tsbDokumenty.Size = new System.Drawing.Size(34, 34);
            this.tsbDokumenty.Text = "Lista dokumentów";
            this.tsbDokumenty.Click += new System.EventHandler(this.tsbDokumenty_Click);
            // 
            // tsbNiewydane
            // 
            this.tsbNiewydane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNiewydane.Image = ((System.Drawing.Image)(resources.GetObject("tsbNiewydane.Image")));
            this.tsbNiewydane.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbNiewydane.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNiewydane.Name = "tsbNiewydane";
            this.tsbNiewydane.Size = new System.Drawing.Size(34, 34);
            this.tsbNiewydane.Text = "Pokaż niewydane LZ";
            this.tsbNiewydane.ToolTipText = "Pokaż niewydane LZ";
            this.tsbNiewydane.Click += new System.EventHandler(this.tsbNiewydane_Click);
            // 
            // butWystaw
            // 
            this.butWystaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butWystaw.Location = new System.Drawing.Point(821, 612);
            this.butWystaw.Name = "butWystaw";
            this.butWystaw.Size = new System.Drawing.Size(141, 30);
            this.butWystaw.TabIndex = 0;
            this.butWystaw.Text = "Wystaw LP";
            this.butWystaw.UseVisualStyleBackColor = true;
            this.butWystaw.Click += new System.EventHandler(this.butWystaw_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbNz);
            this.tabPage1.Controls.Add(this.clvFa);
            this.tabPage1.Controls.Add(this.filterTextBox1);
            this.tabPage1.Controls.Add(this.butDodajDokSp);
            this.tabPage1.Controls.Add(this.toolStrip3);
            this.tabPage1.Controls.Add(this.toolStrip2);
            this.tabPage1.Controls.Add(this.clv);
            this.tabPage1.Controls.Add(this.filterTextBox2);
            this.tabPage1.Controls.Add(this.labUwagi);
            this.tabPage1.Controls.Add(this.edUwagi);
            this.tabPage1.Controls.Add(this.btn_odswiez);
            this.tabPage1.Controls.Add(this.cbTrasa);
            this.tabPage1.Controls.Add(this.labTrasa);
            this.tabPage1.Controls.Add(this.labDostawa);
            this.tabPage1.Controls.Add(this.cbDostawa);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1057, 540);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Listy przewozowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbNz
            // 
            this.cbNz.AutoSize = true;
            this.cbNz.Location = new System.Drawing.Point(471, 15);
            this.cbNz.Name = "cbNz";
            this.cbNz.Size = new System.Drawing.Size(111, 17);
            this.cbNz.TabIndex = 35;
            this.cbNz.Text = "Nie zeskanowane";
            this.cbNz.UseVisualStyleBackColor = true;
            // 
            // clvFa
            // 
            this.clvFa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvFa.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvFa.CheckedListView = true;
            this.clvFa.DefaultItemHeight = 20;
            this.clvFa.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvFa.FilterTextBox = this.filterTextBox2;
            this.clvFa.InactiveColors = false;
            this.clvFa.Location = new System.Drawing.Point(10, 415);
            this.clvFa.Name = "clvFa";
            this.clvFa.RozmiarStrony = 50;
            this.clvFa.Size = new System.Drawing.Size(1041, 80);
            this.clvFa.TabIndex = 31;
            this.clvFa.ToolTipNaCalejKolumnie = false;
            this.clvFa.VScrollBarValue = 0;
            // 
            // filterTextBox2
            // 
            this.filterTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterTextBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.filterTextBox2.Location = new System.Drawing.Point(10, 384);
            this.filterTextBox2.Name = "filterTextBox2";
            this.filterTextBox2.SelectionStart = 0;
            this.filterTextBox2.Size = new System.Drawing.Size(206, 20);
            this.filterTextBox2.TabIndex = 33;
            this.filterTextBox2.ToolTipEraseText = null;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(10, 49);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(201, 24);
            this.filterTextBox1.TabIndex = 8;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // butDodajDokSp
            // 
            this.butDodajDokSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butDodajDokSp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butDodajDokSp.Location = new System.Drawing.Point(890, 384);
            this.butDodajDokSp.Name = "butDodajDokSp";
            this.butDodajDokSp.Size = new System.Drawing.Size(161, 25);
            this.butDodajDokSp.TabIndex = 3;
            this.butDodajDokSp.Text = "Dodaj dokument sprzedaży";
            this.butDodajDokSp.UseVisualStyleBackColor = true;
            this.butDodajDokSp.Click += new System.EventHandler(this.butDodajDokSp_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btZaznacz,
            this.btOdznacz});
            this.toolStrip3.Location = new System.Drawing.Point(219, 45);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(835, 29);
            this.toolStrip3.TabIndex = 28;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btZaznacz
            // 
            this.btZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btZaznacz.Image")));
            this.btZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btZaznacz.Name = "btZaznacz";
            this.btZaznacz.Size = new System.Drawing.Size(30, 26);
            this.btZaznacz.Text = "Zaznacz wszystko";
            this.btZaznacz.Click += new System.EventHandler(this.btZaznacz_Click);
            // 
            // btOdznacz
            // 
            this.btOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOdznacz.Image = ((System.Drawing.Image)(resources.GetObject("btOdznacz.Image")));
            this.btOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOdznacz.Name = "btOdznacz";
            this.btOdznacz.Size = new System.Drawing.Size(30, 26);
            this.btOdznacz.Text = "Odznacz wszystko";
            this.btOdznacz.Click += new System.EventHandler(this.btOdznacz_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton5});
            this.toolStrip2.Location = new System.Drawing.Point(219, 381);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(656, 29);
            this.toolStrip2.TabIndex = 34;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(30, 26);
            this.toolStripButton4.Text = "Zaznacz wszystko";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(30, 26);
            this.toolStripButton5.Text = "Odznacz wszystko";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // clv
            // 
            this.clv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clv.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clv.CheckCascade = true;
            this.clv.CheckedListView = true;
            this.clv.DefaultItemHeight = 20;
            this.clv.FilterStronicowanieObslugaWewnetrzna = false;
            this.clv.FilterTextBox = this.filterTextBox1;
            this.clv.InactiveColors = false;
            this.clv.Location = new System.Drawing.Point(10, 76);
            this.clv.Name = "clv";
            this.clv.RozmiarStrony = 50;
            this.clv.ShowPlusMinus = true;
            this.clv.ShowRootTreeLines = true;
            this.clv.ShowTreeLines = true;
            this.clv.Size = new System.Drawing.Size(1041, 302);
            this.clv.TabIndex = 7;
            this.clv.ToolTipNaCalejKolumnie = false;
            this.clv.VScrollBarValue = 0;
            this.clv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clv_KeyDown);
            // 
            // labUwagi
            // 
            this.labUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labUwagi.AutoSize = true;
            this.labUwagi.Location = new System.Drawing.Point(11, 505);
            this.labUwagi.Name = "labUwagi";
            this.labUwagi.Size = new System.Drawing.Size(37, 13);
            this.labUwagi.TabIndex = 4;
            this.labUwagi.Text = "Uwagi";
            // 
            // edUwagi
            // 
            this.edUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edUwagi.BackColor = System.Drawing.SystemColors.Window;
            this.edUwagi.Location = new System.Drawing.Point(55, 502);
            this.edUwagi.MaxLength = 190;
            this.edUwagi.Multiline = true;
            this.edUwagi.Name = "edUwagi";
            this.edUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edUwagi.Size = new System.Drawing.Size(996, 32);
            this.edUwagi.TabIndex = 4;
            // 
            // btn_odswiez
            // 
            this.btn_odswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_odswiez.Image = ((System.Drawing.Image)(resources.GetObject("btn_odswiez.Image")));
            this.btn_odswiez.Location = new System.Drawing.Point(939, 7);
            this.btn_odswiez.Name = "btn_odswiez";
            this.btn_odswiez.Size = new System.Drawing.Size(112, 36);
            this.btn_odswiez.TabIndex = 2;
            this.btn_odswiez.UseVisualStyleBackColor = true;
            this.btn_odswiez.Click += new System.EventHandler(this.btn_odswiez_Click);
            // 
            // cbTrasa
            // 
            this.cbTrasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrasa.FormattingEnabled = true;
            this.cbTrasa.Location = new System.Drawing.Point(301, 13);
            this.cbTrasa.Name = "cbTrasa";
            this.cbTrasa.Size = new System.Drawing.Size(133, 21);
            this.cbTrasa.TabIndex = 1;
            this.cbTrasa.SelectionChangeCommitted += new System.EventHandler(this.cbTrasa_SelectionChangeCommitted);
            // 
            // labTrasa
            // 
            this.labTrasa.AutoSize = true;
            this.labTrasa.Location = new System.Drawing.Point(258, 16);
            this.labTrasa.Name = "labTrasa";
            this.labTrasa.Size = new System.Drawing.Size(37, 13);
            this.labTrasa.TabIndex = 3;
            this.labTrasa.Text = "Trasa:";
            // 
            // labDostawa
            // 
            this.labDostawa.AutoSize = true;
            this.labDostawa.Location = new System.Drawing.Point(11, 16);
            this.labDostawa.Name = "labDostawa";
            this.labDostawa.Size = new System.Drawing.Size(52, 13);
            this.labDostawa.TabIndex = 2;
            this.labDostawa.Text = "Dostawa:";
            // 
            // cbDostawa
            // 
            this.cbDostawa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDostawa.FormattingEnabled = true;
            this.cbDostawa.Location = new System.Drawing.Point(69, 13);
            this.cbDostawa.Name = "cbDostawa";
            this.cbDostawa.Size = new System.Drawing.Size(160, 21);
            this.cbDostawa.TabIndex = 0;
            this.cbDostawa.SelectionChangeCommitted += new System.EventHandler(this.cbDostawa_SelectionChangeCommitted);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(55, 4);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(796, 27);
            this.miniToolStrip.TabIndex = 28;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(7, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1065, 566);
            this.tabControl1.TabIndex = 0;
            // 
            // FmGlowne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 650);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.butWystaw);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmGlowne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Listy przewozowe";
            this.Activated += new System.EventHandler(this.FmGlowne_Activated);
            this.Load += new System.EventHandler(this.FmGlowne_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmGlowne_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDokumenty;
        private System.Windows.Forms.ToolStripButton tsbNiewydane;
        private System.Windows.Forms.Button butWystaw;
        private System.Windows.Forms.TabPage tabPage1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvFa;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox2;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button butDodajDokSp;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btZaznacz;
        private System.Windows.Forms.ToolStripButton btOdznacz;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private SelroTro.Komponenty.TreeList.ContainerListView clv;
        private System.Windows.Forms.Label labUwagi;
        private System.Windows.Forms.TextBox edUwagi;
        private System.Windows.Forms.Button btn_odswiez;
        private System.Windows.Forms.ComboBox cbTrasa;
        private System.Windows.Forms.Label labTrasa;
        private System.Windows.Forms.Label labDostawa;
        private System.Windows.Forms.ComboBox cbDostawa;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.CheckBox cbNz;
    }
}
