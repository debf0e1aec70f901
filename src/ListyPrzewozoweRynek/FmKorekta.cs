/*
 * Dialog for correcting one transport list item: it either removes the document from the list or
 * changes the amount due. On load it asks ZWMagazyn for the item's amount and correction flag. It
 * closes itself in three cases; otherwise it preselects one of the two radio options and fills in
 * the "before" amount. Results are left in the public fields ZmianaDoZaplaty, DoZaplatyPrzed and
 * DoZaptatyPo for whoever shows the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using SelroTro.Ogolne;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.ModulBazowy;
using SelroTro.Zwrotnica;

namespace SelroTro.ListyPrzewozoweRynek
{
	/// <summary>
	/// Korekta pozycji listy przewozowej
	/// </summary>
    public class FmKorekta : System.Windows.Forms.Form
    {
        private Label labKorekstaDo;
        private Label labLP;
        private Label labNum;
        private Label labNumer;
        private Label labSk;
        private Label labSkrot;
        private Panel panel1;
        private Label labDoZapPrzed;
        private Label labDoZapl;
        private TextBox edCena;
        private Button butZapisz;
        private Button butAnuluj;
        private Panel panZaplata;
        private Panel panel3;
        private RadioButton rbCena;
        private RadioButton rbUsun;
        private TextBox edDoZaplatyPrzed;

        /// <summary>
        /// kontener komponentow
        /// </summary>
        private System.ComponentModel.Container components = null;



        /// <summary>
        /// Value written into edCena whenever either radio option changes; choosing removal also
        /// resets DoZaptatyPo to it.
        /// </summary>
        private decimal cenaStart;
        public decimal DoZaptatyPo = 0; //wartosc tego co trzeba zaplacic.
        public decimal DoZaplatyPrzed=0;//do zaplaty przed ewentualnymi zmianami
        private CLListaPrzewozowaRynek lp;
        private CLListaPrzewozowaPozycjaRynek poz;
        /// <summary>
        /// True after saving with the amount-change option, false after saving with removal;
        /// cancelling leaves it false.
        /// </summary>
        public bool ZmianaDoZaplaty = false;
        /// <summary>
        /// Supplies captions by numeric id and also shows info and error messages by id.
        /// </summary>
        private CLKomunikaty Teksty;

		/// <summary>
		/// Only stores the list and item and sets captions; the data checks and filling of fields
		/// wait until Load.
		/// </summary>
		public FmKorekta(CLListaPrzewozowaRynek _lp, CLListaPrzewozowaPozycjaRynek _poz)
		{
			InitializeComponent();
            Teksty = new CLKomunikaty();
            lp = _lp;
            poz = _poz;
            
            this.Text = Teksty.ZwrocTekst(377);
            labKorekstaDo.Text = Teksty.ZwrocTekst(1629);
            labNum.Text =  Teksty.ZwrocTekst(606) + ": ";
            labSk.Text = Teksty.ZwrocTekst(328) + ": ";
            rbUsun.Text = Teksty.ZwrocTekst(1630);
            rbCena.Text = Teksty.ZwrocTekst(1631);
            labDoZapPrzed.Text = Teksty.ZwrocTekst(1632) + ": ";
            labDoZapl.Text = Teksty.ZwrocTekst(1633) + ": ";
            butAnuluj.Text = ProfiResource.Anuluj;
            butZapisz.Text = ProfiResource.Zapisz;
		}

		/// <summary>
		/// Anuluj has CausesValidation turned off, so it closes the form even when edCena holds
		/// text that does not parse.
		/// </summary>
		private void butAnuluj_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

        /// <summary>
        /// Runs when edCena loses focus and before Zapisz acts. On success DoZaptatyPo holds the
        /// value parsed with the current culture; on failure message 553 is shown, the focus change
        /// is cancelled and focus stays in the box.
        /// </summary>
        private void edCena_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                DoZaptatyPo = decimal.Parse(edCena.Text);
            }
            catch (Exception)
            {
                Teksty.Blad(553);
                e.Cancel = true;
                this.ActiveControl = edCena;
                return;
            }
        }

        /// <summary>
        /// Zwalnia zasoby wykorzystywane przez program.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.labKorekstaDo = new System.Windows.Forms.Label();
            this.labLP = new System.Windows.Forms.Label();
            this.labNum = new System.Windows.Forms.Label();
            this.labNumer = new System.Windows.Forms.Label();
            this.labSk = new System.Windows.Forms.Label();
            this.labSkrot = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labDoZapPrzed = new System.Windows.Forms.Label();
            this.labDoZapl = new System.Windows.Forms.Label();
            this.edCena = new System.Windows.Forms.TextBox();
            this.butZapisz = new System.Windows.Forms.Button();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.panZaplata = new System.Windows.Forms.Panel();
            this.edDoZaplatyPrzed = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbCena = new System.Windows.Forms.RadioButton();
            this.rbUsun = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panZaplata.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labKorekstaDo
            // 
            this.labKorekstaDo.AutoSize = true;
            this.labKorekstaDo.Location = new System.Drawing.Point(6, 12);
            this.labKorekstaDo.Name = "labKorekstaDo";
            this.labKorekstaDo.Size = new System.Drawing.Size(62, 13);
            this.labKorekstaDo.TabIndex = 0;
            this.labKorekstaDo.Text = "Korekta do:";
            // 
            // labLP
            // 
            this.labLP.AutoSize = true;
            this.labLP.Location = new System.Drawing.Point(74, 12);
            this.labLP.Name = "labLP";
            this.labLP.Size = new System.Drawing.Size(16, 13);
            this.labLP.TabIndex = 1;
            this.labLP.Text = "...";
            // 
            // labNum
            // 
            this.labNum.AutoSize = true;
            this.labNum.Location = new System.Drawing.Point(163, 12);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(97, 13);
            this.labNum.TabIndex = 2;
            this.labNum.Text = "Numer dokumentu:";
            // 
            // labNumer
            // 
            this.labNumer.AutoSize = true;
            this.labNumer.Location = new System.Drawing.Point(266, 12);
            this.labNumer.Name = "labNumer";
            this.labNumer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labNumer.Size = new System.Drawing.Size(35, 13);
            this.labNumer.TabIndex = 3;
            this.labNumer.Text = "label3";
            // 
            // labSk
            // 
            this.labSk.AutoSize = true;
            this.labSk.Location = new System.Drawing.Point(6, 34);
            this.labSk.Name = "labSk";
            this.labSk.Size = new System.Drawing.Size(35, 13);
            this.labSk.TabIndex = 4;
            this.labSk.Text = "Skrót:";
            // 
            // labSkrot
            // 
            this.labSkrot.AutoSize = true;
            this.labSkrot.Location = new System.Drawing.Point(74, 34);
            this.labSkrot.Name = "labSkrot";
            this.labSkrot.Size = new System.Drawing.Size(35, 13);
            this.labSkrot.TabIndex = 5;
            this.labSkrot.Text = "label5";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labKorekstaDo);
            this.panel1.Controls.Add(this.labLP);
            this.panel1.Controls.Add(this.labNum);
            this.panel1.Controls.Add(this.labSkrot);
            this.panel1.Controls.Add(this.labNumer);
            this.panel1.Controls.Add(this.labSk);
            this.panel1.Location = new System.Drawing.Point(12, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 59);
            this.panel1.TabIndex = 8;
            // 
            // labDoZapPrzed
            // 
            this.labDoZapPrzed.AutoSize = true;
            this.labDoZapPrzed.Location = new System.Drawing.Point(11, 12);
            this.labDoZapPrzed.Name = "labDoZapPrzed";
            this.labDoZapPrzed.Size = new System.Drawing.Size(91, 13);
            this.labDoZapPrzed.TabIndex = 9;
            this.labDoZapPrzed.Text = "Do zapłaty przed:";
            // 
            // labDoZapl
            // 
            this.labDoZapl.AutoSize = true;
            this.labDoZapl.Location = new System.Drawing.Point(11, 39);
            this.labDoZapl.Name = "labDoZapl";
            this.labDoZapl.Size = new System.Drawing.Size(62, 13);
            this.labDoZapl.TabIndex = 10;
            this.labDoZapl.Text = "Do zapłaty:";
            // 
            // edCena
            // 
            this.edCena.Location = new System.Drawing.Point(111, 36);
            this.edCena.Name = "edCena";
            this.edCena.Size = new System.Drawing.Size(70, 20);
            this.edCena.TabIndex = 1;
            this.edCena.Text = "0";
            this.edCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edCena.Validating += new System.ComponentModel.CancelEventHandler(this.edCena_Validating);
            // 
            // butZapisz
            // 
            this.butZapisz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butZapisz.Location = new System.Drawing.Point(251, 169);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(79, 23);
            this.butZapisz.TabIndex = 2;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.CausesValidation = false;
            this.butAnuluj.Location = new System.Drawing.Point(336, 169);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(86, 23);
            this.butAnuluj.TabIndex = 3;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // panZaplata
            // 
            this.panZaplata.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panZaplata.Controls.Add(this.edDoZaplatyPrzed);
            this.panZaplata.Controls.Add(this.labDoZapl);
            this.panZaplata.Controls.Add(this.edCena);
            this.panZaplata.Controls.Add(this.labDoZapPrzed);
            this.panZaplata.Location = new System.Drawing.Point(217, 85);
            this.panZaplata.Name = "panZaplata";
            this.panZaplata.Size = new System.Drawing.Size(205, 68);
            this.panZaplata.TabIndex = 1;
            // 
            // edDoZaplatyPrzed
            // 
            this.edDoZaplatyPrzed.Enabled = false;
            this.edDoZaplatyPrzed.Location = new System.Drawing.Point(111, 9);
            this.edDoZaplatyPrzed.Name = "edDoZaplatyPrzed";
            this.edDoZaplatyPrzed.Size = new System.Drawing.Size(70, 20);
            this.edDoZaplatyPrzed.TabIndex = 0;
            this.edDoZaplatyPrzed.Text = "0";
            this.edDoZaplatyPrzed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rbCena);
            this.panel3.Controls.Add(this.rbUsun);
            this.panel3.Location = new System.Drawing.Point(12, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(199, 68);
            this.panel3.TabIndex = 0;
            // 
            // rbCena
            // 
            this.rbCena.AutoSize = true;
            this.rbCena.Location = new System.Drawing.Point(9, 37);
            this.rbCena.Name = "rbCena";
            this.rbCena.Size = new System.Drawing.Size(176, 17);
            this.rbCena.TabIndex = 1;
            this.rbCena.TabStop = true;
            this.rbCena.Text = "Zmiana należności \"do zapłaty\"";
            this.rbCena.UseVisualStyleBackColor = true;
            this.rbCena.CheckedChanged += new System.EventHandler(this.rbCena_CheckedChanged);
            // 
            // rbUsun
            // 
            this.rbUsun.AutoSize = true;
            this.rbUsun.Location = new System.Drawing.Point(9, 10);
            this.rbUsun.Name = "rbUsun";
            this.rbUsun.Size = new System.Drawing.Size(124, 17);
            this.rbUsun.TabIndex = 0;
            this.rbUsun.TabStop = true;
            this.rbUsun.Text = "Usuń dokument z LP";
            this.rbUsun.UseVisualStyleBackColor = true;
            this.rbUsun.CheckedChanged += new System.EventHandler(this.rbUsun_CheckedChanged);
            // 
            // FmKorekta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 205);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.butZapisz);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panZaplata);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmKorekta";
            this.ShowIcon = false;
            this.Text = "Korekta";
            this.Load += new System.EventHandler(this.FmKorekta_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panZaplata.ResumeLayout(false);
            this.panZaplata.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Picks which correction the item allows. Each exit through Close returns before the
        /// header labels are filled.
        /// </summary>
        private void FmKorekta_Load(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(poz.NumerWz ))
            {
                Teksty.Informacja(1634);
                Close();
                return;
            }
            bool korygowana;
            ZWMagazyn zWMagazyn = new ZWMagazyn();
            // The returned amount and the out flag together pick a branch: 0 with the flag set
            // closes, 12.50 with it set offers an amount change, and a negative amount ends in
            // error 1635.
            decimal zaplatado = zWMagazyn.DajDoZaplatyKoreta(poz.PozLpId, out korygowana);
            if (zaplatado == 0 && korygowana)
            {
                Teksty.Informacja(1634);
                Close();
                return;
            }
            if (zaplatado > 0 && korygowana)
            {
                DoZaplatyPrzed = zaplatado;
                rbCena.Checked = true;
                edCena.Focus();
                // The format uses literal spaces as group separators, so 1234.5 shows as "1
                // 234.50", with the culture's decimal sign.
                edDoZaplatyPrzed.Text = zaplatado.ToString("### ### ##0.00");
            }
            else if(zaplatado>=0 && !korygowana)
            {
                // With nothing due, removal is the only allowed choice, so the amount option and
                // its panel are disabled.
                if(poz.DoZaplaty==0)
                {
                    rbUsun.Checked = true;
                    rbCena.Enabled=false;
                    panZaplata.Enabled=false;
                    edDoZaplatyPrzed.Text = poz.DoZaplaty.ToString("### ### ##0.00");
                    butZapisz.Focus();
                }
                else
                {
                    rbCena.Checked = true;
                    edCena.Focus();
                    // When the item already carries a correction, the "before" amount comes from
                    // its stored DoZaplatyPrzed instead of its current DoZaplaty.
                    if(poz.Korekta>0)
                    {
                        DoZaplatyPrzed = poz.DoZaplatyPrzed;
                        edDoZaplatyPrzed.Text = poz.DoZaplatyPrzed.ToString("### ### ##0.00");
                    }
                    else
                        {
                        DoZaplatyPrzed = poz.DoZaplaty;
                        edDoZaplatyPrzed.Text = poz.DoZaplaty.ToString("### ### ##0.00");
                    }
                }
            }
            else
            {
                Teksty.Blad(1635);
                Close();
                return;
            }

            labLP.Text = lp.Numer;
            labSkrot.Text = poz.Skrot;
            labNumer.Text = poz.NumerWz;
        }

        /// <summary>
        /// The button's DialogResult is already OK from the designer; this handler only records
        /// which option was chosen.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (rbUsun.Checked)
                ZmianaDoZaplaty = false;
            else
                ZmianaDoZaplaty = true;
            Close();
        }



        #region Cena

        /// <summary>
        /// Fires on both checking and unchecking, and each time overwrites edCena with cenaStart
        /// and enables the amount panel.
        /// </summary>
        private void rbCena_CheckedChanged(object sender, EventArgs e)
        {
            edCena.Focus();
            edCena.Text = cenaStart.ToString("### ### ##0.00");
            panZaplata.Enabled = true;

        }

        /// <summary>
        /// Choosing removal locks the amount panel and sets DoZaptatyPo back to cenaStart, so an
        /// amount typed earlier is not kept.
        /// </summary>
        private void rbUsun_CheckedChanged(object sender, EventArgs e)
        {
            panZaplata.Enabled = false;
            edCena.Text = cenaStart.ToString("### ### ##0.00");
            DoZaptatyPo = cenaStart;
        }

        #endregion

    }
}
