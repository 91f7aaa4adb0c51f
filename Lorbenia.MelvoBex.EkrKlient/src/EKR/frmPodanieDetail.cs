/*
 * Shows one sent filing in a tabbed window. A caller first passes an identifier or a grid row to
 * FormDoInitialize, and the Load handler then runs loadDetailPodania. That method fetches the
 * filing object from the portal with MainDialog.EKRtoken, fills the Detail tab and adds an Xml tab
 * holding an XMLPanel with the unsigned and signed XML. The _idPodania, _dataGridRow and objekt
 * fields carry state between these steps, so FormDoInitialize has to run before the form is shown.
 * Portal errors show a message box, and CallSucceeded holds the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorbenia.MelvoBex.EkrInterface.Portal;
using Lorbenia.MelvoBex.EkrKlient.Misc;

namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    /// <summary>
    /// Detail podania v zozname odoslanych podani
    /// </summary>
    public class frmPodanieDetail : BaseForm
    {
        /// <summary>
        /// Key for the portal request and the text after the title; null means nothing is loaded.
        /// </summary>
        private string _idPodania;
        /// <summary>
        /// Source of the Detail tab fields when set.
        /// </summary>
        private System.Data.DataRow _dataGridRow;
        private RegistrationDetailResult reg;
        /// <summary>
        /// Last portal response, kept after loading so the Xml tab can read its XML and object
        /// code.
        /// </summary>
        private RegistrationObjectDetailSimpleResult objekt;
        /// <summary>
        /// Stays false until the Load handler stores the result of loadDetailPodania.
        /// </summary>
        public Boolean CallSucceeded;
		/// <summary>
		/// InitializeComponent never creates this container, so Dispose checks it for null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel pnlSearch;
		private System.Windows.Forms.TabControl tabDetail;
		private System.Windows.Forms.TabPage tabPageDetail;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnDokumenty;
        private System.Windows.Forms.TextBox tbDatumCasVyvtorenia;
        private System.Windows.Forms.TextBox tbIdBiznisPripadu;
        private System.Windows.Forms.TextBox tbLicencia;
        private System.Windows.Forms.TextBox tbModul;
        private System.Windows.Forms.TextBox tbTypZasielky;
        private System.Windows.Forms.TextBox tbIdentifikator;
        private System.Windows.Forms.Label lblDatumCasVyvtorenia;
        private System.Windows.Forms.Label lblIdBiznisPripadu;
        private System.Windows.Forms.Label lblLicencia;
        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.Label lblTypZasielky;
        private System.Windows.Forms.Label lblIdentifikator;

		public frmPodanieDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // _idPodania is still null at this point, so the title is the base text until
            // FormDoInitialize supplies an identifier.
            this.Text = GetText(_idPodania);
		}

        /// <summary>
        /// Must run before the form is shown, because Load reads _idPodania; a second call before
        /// Load replaces the identifier and the title.
        /// </summary>
        public void FormDoInitialize(string idPodania)
        {
            _idPodania = idPodania;
            this.Text = GetText(_idPodania);
        }

        /// <summary>
        /// A row without a RegistrationIdentifier column throws here; a DBNull cell gives an empty
        /// identifier, which passes the null check in loadDetailPodania.
        /// </summary>
        public void FormDoInitialize(System.Data.DataRow podanieDataRow)
        {
            _dataGridRow = podanieDataRow;
            // The grid row's RegistrationIdentifier becomes the key used to fetch the filing from
            // the portal.
            _idPodania = _dataGridRow["RegistrationIdentifier"].ToString();
            this.Text = GetText(_idPodania);
        }

        /// <summary>
        /// For example, "123" gives "Odoslané podanie 123".
        /// </summary>
        public static string GetText(string arg)
        {
            // A null or empty argument yields the bare title with no trailing space.
            return "Odoslané podanie" + ((arg != null && arg != "") ? " " + arg : "");
        }

        /// <summary>
        /// Returns false when there is no identifier or the portal reports an error code (after an
        /// expired login and a re-login, the retried load's result); the Load handler stores the
        /// result in CallSucceeded.
        /// </summary>
        private bool loadDetailPodania()
        {
            // Only null stops the load; an empty string still goes to the portal.
            if (_idPodania == null)
            {
                return false;
            }

            // A new proxy is created for each load, including each retry.
            Lorbenia.MelvoBex.EkrInterface.Communication.Communication proxy = new Lorbenia.MelvoBex.EkrInterface.Communication.Communication();

            objekt = proxy.RegistrationObjectSimpleGet(_idPodania, MainDialog.EKRtoken);
            // A negative Code marks an error; zero and positive codes continue to fill the tabs.
            if (objekt.Code < 0)
            {
                // The box title is the form title, e.g. "Odoslané podanie 123".
                MessageBox.Show(objekt.Description, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an expired login and a successful re-login, the load is retried and its
                // result is returned.
                if (objekt.Code == LoginExpiredCode)
                {
                    // If the re-login does not succeed, control falls through and the load returns
                    // false.
                    if (MainDialog.LoginExpired())
                    {
                        // The retry repeats the whole load, so each expired response shows its
                        // message box before the next re-login.
                        return loadDetailPodania();
                    }
                }
                return false;
            }

            // reg is never assigned in this form, so the grid row branch is the one that fills the
            // fields; without a grid row the Detail tab is removed.
            if (reg != null && reg.RegistrationDetail != null)
            {
                // Each code goes through MainDialog.CISLookupValue, while the grid branch copies
                // the row text as it is.
                tbIdentifikator.Text = reg.RegistrationDetail.ExternalIdentifier;
                tbTypZasielky.Text = MainDialog.CISLookupValue("EPortalPodanieList", "ExternyKod", "ZobrazovanyNazov", reg.RegistrationDetail.RegistrationExternalCode);
                tbModul.Text = MainDialog.CISLookupValue("EPortalModulList", "ExternyKod", "ZobrazovanyNazov", reg.RegistrationDetail.ModulExternalCode);
                tbLicencia.Text = reg.RegistrationDetail.LicenceNumber;
                tbIdBiznisPripadu.Text = reg.RegistrationDetail.BusinessIdentifier;
                // Shown in local time, e.g. "05.03.2024 T14:07:09"; the literal T sits between
                // date and time.
                tbDatumCasVyvtorenia.Text = reg.RegistrationDetail.ReceivedDateTime.ToLocalTime().ToString("dd.MM.yyyy THH:mm:ss");
            }
            else if (_dataGridRow != null)
            {
                // Each cell is copied with ToString, so a DBNull cell shows as an empty box.
                tbIdentifikator.Text = _dataGridRow["RegistrationIdentifier"].ToString();
                tbTypZasielky.Text = _dataGridRow["Registration"].ToString();
                tbModul.Text = _dataGridRow["Modul"].ToString();
                tbLicencia.Text = _dataGridRow["LicenceNumber"].ToString();
                tbIdBiznisPripadu.Text = _dataGridRow["BusinessIdentifier"].ToString();
                // The cell's own ToString decides the format, so it can differ from the formatted
                // branch above.
                tbDatumCasVyvtorenia.Text = _dataGridRow["ReceivedDateTime"].ToString();
            }
            else
            {
                // If objekt has no detail either, the tab control is left with no pages.
                tabDetail.TabPages.Remove(tabPageDetail);
            }

            // The Xml tab is created per load, so calling this method again adds another tab.
            if (objekt != null && objekt.RegistrationObjectDetailSimple != null)
            {
                // Added after the Detail page, so it becomes the second tab or the only one.
                TabPage tpXML = new TabPage("Xml");
                tabDetail.TabPages.Add(tpXML);
                XMLPanel xmlPanel = new XMLPanel();
                // The panel is placed on the tab before its properties are set.
                tpXML.Controls.Add(xmlPanel);
                // Setting Xml formats and shows it immediately; SignedXml has to be set before the
                // user can switch to the signed view.
                xmlPanel.Xml = objekt.RegistrationObjectDetailSimple.XmlData;
                xmlPanel.SignedXml = objekt.RegistrationObjectDetailSimple.XmlDataSignedObject;
                xmlPanel.Dock = DockStyle.Fill;
                // Default save name is the object code and the case identifier joined by an
                // underscore, e.g. "OBJ_12345"; it uses the text box, so the detail fields have to
                // be filled first.
                xmlPanel.FileName = objekt.RegistrationObjectDetailSimple.ObjectExternalCode + "_" + tbIdBiznisPripadu.Text;
                xmlPanel.Identifikator = (_idPodania != null ? _idPodania : (_dataGridRow != null ? _dataGridRow["RegistrationIdentifier"].ToString() : ""));
                // Shown in the panel's type box.
                xmlPanel.TypObjektu = MainDialog.CISLookupValue("EPortalObjektList", "ExternyKod", "ZobrazovanyNazov", objekt.RegistrationObjectDetailSimple.ObjectExternalCode);
            }
            // True also when the response has no object detail; then no Xml tab is added.
            return true;
        }

		private void frmPodanieDetail_Load(object sender, System.EventArgs e)
		{
			// Takes the font of the first open form so this window matches the main window; this
			// needs at least one open form.
			this.Font = Application.OpenForms[0].Font; 
            // Runs while the form is loading, so any message boxes appear before the window is
            // first shown.
            CallSucceeded = loadDetailPodania();
		}

        private void btnDokumenty_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    {components.Dispose();}
            }
            // The base form disposes its own parts after this form's container.
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.tabDetail = new System.Windows.Forms.TabControl();
            this.tabPageDetail = new System.Windows.Forms.TabPage();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDokumenty = new System.Windows.Forms.Button();
            this.tbDatumCasVyvtorenia = new System.Windows.Forms.TextBox();
            this.tbIdBiznisPripadu = new System.Windows.Forms.TextBox();
            this.tbLicencia = new System.Windows.Forms.TextBox();
            this.tbModul = new System.Windows.Forms.TextBox();
            this.tbTypZasielky = new System.Windows.Forms.TextBox();
            this.tbIdentifikator = new System.Windows.Forms.TextBox();
            this.lblDatumCasVyvtorenia = new System.Windows.Forms.Label();
            this.lblIdBiznisPripadu = new System.Windows.Forms.Label();
            this.lblLicencia = new System.Windows.Forms.Label();
            this.lblModul = new System.Windows.Forms.Label();
            this.lblTypZasielky = new System.Windows.Forms.Label();
            this.lblIdentifikator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.tabDetail.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tabDetail);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(497, 363);
            this.pnlSearch.TabIndex = 4;
            // 
            // tabDetail
            // 
            this.tabDetail.Controls.Add(this.tabPageDetail);
            this.tabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetail.Location = new System.Drawing.Point(0, 0);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.SelectedIndex = 0;
            this.tabDetail.Size = new System.Drawing.Size(497, 363);
            this.tabDetail.TabIndex = 22;
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.flowButtons);
            this.tabPageDetail.Controls.Add(this.tbDatumCasVyvtorenia);
            this.tabPageDetail.Controls.Add(this.tbIdBiznisPripadu);
            this.tabPageDetail.Controls.Add(this.tbLicencia);
            this.tabPageDetail.Controls.Add(this.tbModul);
            this.tabPageDetail.Controls.Add(this.tbTypZasielky);
            this.tabPageDetail.Controls.Add(this.tbIdentifikator);
            this.tabPageDetail.Controls.Add(this.lblDatumCasVyvtorenia);
            this.tabPageDetail.Controls.Add(this.lblIdBiznisPripadu);
            this.tabPageDetail.Controls.Add(this.lblLicencia);
            this.tabPageDetail.Controls.Add(this.lblModul);
            this.tabPageDetail.Controls.Add(this.lblTypZasielky);
            this.tabPageDetail.Controls.Add(this.lblIdentifikator);
            this.tabPageDetail.Location = new System.Drawing.Point(4, 24);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDetail.Size = new System.Drawing.Size(489, 335);
            this.tabPageDetail.TabIndex = 0;
            this.tabPageDetail.Text = "Detail";
            this.tabPageDetail.UseVisualStyleBackColor = true;
            // 
            // flowButtons
            // 
            this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowButtons.Controls.Add(this.btnDokumenty);
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Location = new System.Drawing.Point(4, 293);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new System.Drawing.Size(482, 34);
            this.flowButtons.TabIndex = 83;
            this.flowButtons.Visible = false;
            // 
            // btnDokumenty
            // 
            this.btnDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDokumenty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDokumenty.Location = new System.Drawing.Point(364, 3);
            this.btnDokumenty.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.btnDokumenty.MaximumSize = new System.Drawing.Size(140, 27);
            this.btnDokumenty.Name = "btnDokumenty";
            this.btnDokumenty.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnDokumenty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDokumenty.Size = new System.Drawing.Size(106, 27);
            this.btnDokumenty.TabIndex = 13;
            this.btnDokumenty.Tag = "#9506";
            this.btnDokumenty.Text = "Dokumenty";
            this.btnDokumenty.UseVisualStyleBackColor = true;
            this.btnDokumenty.Click += new System.EventHandler(this.btnDokumenty_Click);
            // 
            // tbDatumCasVyvtorenia
            // 
            this.tbDatumCasVyvtorenia.Location = new System.Drawing.Point(164, 230);
            this.tbDatumCasVyvtorenia.Name = "tbDatumCasVyvtorenia";
            this.tbDatumCasVyvtorenia.ReadOnly = true;
            this.tbDatumCasVyvtorenia.Size = new System.Drawing.Size(319, 21);
            this.tbDatumCasVyvtorenia.TabIndex = 79;
            // 
            // tbIdBiznisPripadu
            // 
            this.tbIdBiznisPripadu.Location = new System.Drawing.Point(164, 188);
            this.tbIdBiznisPripadu.Name = "tbIdBiznisPripadu";
            this.tbIdBiznisPripadu.ReadOnly = true;
            this.tbIdBiznisPripadu.Size = new System.Drawing.Size(319, 21);
            this.tbIdBiznisPripadu.TabIndex = 77;
            // 
            // tbLicencia
            // 
            this.tbLicencia.Location = new System.Drawing.Point(164, 146);
            this.tbLicencia.Name = "tbLicencia";
            this.tbLicencia.ReadOnly = true;
            this.tbLicencia.Size = new System.Drawing.Size(319, 21);
            this.tbLicencia.TabIndex = 78;
            // 
            // tbModul
            // 
            this.tbModul.Location = new System.Drawing.Point(164, 104);
            this.tbModul.Name = "tbModul";
            this.tbModul.ReadOnly = true;
            this.tbModul.Size = new System.Drawing.Size(319, 21);
            this.tbModul.TabIndex = 75;
            // 
            // tbTypZasielky
            // 
            this.tbTypZasielky.Location = new System.Drawing.Point(164, 62);
            this.tbTypZasielky.Name = "tbTypZasielky";
            this.tbTypZasielky.ReadOnly = true;
            this.tbTypZasielky.Size = new System.Drawing.Size(319, 21);
            this.tbTypZasielky.TabIndex = 73;
            // 
            // tbIdentifikator
            // 
            this.tbIdentifikator.Location = new System.Drawing.Point(164, 20);
            this.tbIdentifikator.Name = "tbIdentifikator";
            this.tbIdentifikator.ReadOnly = true;
            this.tbIdentifikator.Size = new System.Drawing.Size(319, 21);
            this.tbIdentifikator.TabIndex = 71;
            // 
            // lblDatumCasVyvtorenia
            // 
            this.lblDatumCasVyvtorenia.AutoSize = true;
            this.lblDatumCasVyvtorenia.Location = new System.Drawing.Point(26, 233);
            this.lblDatumCasVyvtorenia.Name = "lblDatumCasVyvtorenia";
            this.lblDatumCasVyvtorenia.Size = new System.Drawing.Size(132, 15);
            this.lblDatumCasVyvtorenia.TabIndex = 81;
            this.lblDatumCasVyvtorenia.Text = "Dátum a čas vyvtorenia";
            // 
            // lblIdBiznisPripadu
            // 
            this.lblIdBiznisPripadu.AutoSize = true;
            this.lblIdBiznisPripadu.Location = new System.Drawing.Point(8, 191);
            this.lblIdBiznisPripadu.Name = "lblIdBiznisPripadu";
            this.lblIdBiznisPripadu.Size = new System.Drawing.Size(150, 15);
            this.lblIdBiznisPripadu.TabIndex = 82;
            this.lblIdBiznisPripadu.Text = "Identifikátor biznis prípadu";
            // 
            // lblLicencia
            // 
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.Location = new System.Drawing.Point(105, 149);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.Size = new System.Drawing.Size(53, 15);
            this.lblLicencia.TabIndex = 80;
            this.lblLicencia.Text = "Licencia";
            // 
            // lblModul
            // 
            this.lblModul.AutoEllipsis = true;
            this.lblModul.AutoSize = true;
            this.lblModul.Location = new System.Drawing.Point(116, 107);
            this.lblModul.Name = "lblModul";
            this.lblModul.Size = new System.Drawing.Size(42, 15);
            this.lblModul.TabIndex = 76;
            this.lblModul.Text = "Modul";
            // 
            // lblTypZasielky
            // 
            this.lblTypZasielky.AutoSize = true;
            this.lblTypZasielky.Location = new System.Drawing.Point(86, 65);
            this.lblTypZasielky.Name = "lblTypZasielky";
            this.lblTypZasielky.Size = new System.Drawing.Size(72, 15);
            this.lblTypZasielky.TabIndex = 74;
            this.lblTypZasielky.Text = "Typ zásielky";
            // 
            // lblIdentifikator
            // 
            this.lblIdentifikator.AutoSize = true;
            this.lblIdentifikator.Location = new System.Drawing.Point(88, 23);
            this.lblIdentifikator.Name = "lblIdentifikator";
            this.lblIdentifikator.Size = new System.Drawing.Size(70, 15);
            this.lblIdentifikator.TabIndex = 72;
            this.lblIdentifikator.Text = "Identifikátor";
            // 
            // frmPodanieDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 363);
            this.Controls.Add(this.pnlSearch);
            this.Name = "frmPodanieDetail";
            this.Text = "Odoslané podanie";
            this.Load += new System.EventHandler(this.frmPodanieDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.tabDetail.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}


}
