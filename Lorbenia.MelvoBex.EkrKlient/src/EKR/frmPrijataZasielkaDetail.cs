/*
 * Shows one received consignment in a window. The caller first passes either an identifier or a
 * grid row to FormDoInitialize, which stores it and sets the title. On Load the form takes the
 * first open form's font and calls LoadPrijataZasielka. That method queries the service for the
 * consignment's objects using MainDialog.EKRtoken. The grid row, if given, fills the read-only
 * Detail tab, and every returned object gets its own Xml tab holding an XMLPanel. idZasielky and
 * _dataGridRow carry state from initialization to loading, so FormDoInitialize must run before the
 * form is first shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrInterface.Portal;
using Lorbenia.MelvoBex.EkrKlient.Misc;

#pragma warning disable 618 // Calling a deprecated member

namespace Lorbenia.MelvoBex.EkrKlient.EKR {
    public class frmPrijataZasielkaDetail : BaseForm {
        /// <summary>
        /// Set by both FormDoInitialize overloads; it drives both the window title and the service
        /// query.
        /// </summary>
        private string idZasielky;
        /// <summary>
        /// Kept from FormDoInitialize until Load, when LoadPrijataZasielka reads the Detail text
        /// boxes from it; null means the Detail tab is removed.
        /// </summary>
        private DataRow _dataGridRow;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabContPrijatyDokument;
        private System.Windows.Forms.TabPage tabPodanie;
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
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnDokumenty;
        private System.Windows.Forms.Label lblIdentifikator;

        /// <summary>
        /// Inicializacia formulara
        /// </summary>
        public frmPrijataZasielkaDetail(){
            InitializeComponent();
            // idZasielky is still null here, so the title is the plain text; FormDoInitialize sets
            // it later.
            this.Text = GetText(idZasielky);
        }

        /// <summary>
        /// Inicializacia formulara
        /// </summary>
        /// <param name="idZasielky">identifikator zasielky</param>
        public void FormDoInitialize(string idZasielky){
            // Leaves _dataGridRow untouched, so if only this overload is used, the form loads with
            // just the Xml tabs.
            this.idZasielky = idZasielky;
            this.Text = GetText(idZasielky);
        }


        /// <summary>
        /// Inicializacia formulara
        /// </summary>
        /// <param name="zasielkaDataRow">data zasielky</param>
        public void FormDoInitialize(System.Data.DataRow zasielkaDataRow){
            // The row must hold the columns read here and in LoadPrijataZasielka, or the indexer
            // throws.
            this._dataGridRow = zasielkaDataRow;
            // A DBNull cell turns into an empty string here, so the title stays plain, and
            // idZasielky is "" rather than null, so the service is still queried.
            this.idZasielky = zasielkaDataRow["Identifikator"].ToString();
            this.Text = GetText(idZasielky);
        }

        /// <summary>
        /// Vrati text pre Texfield titulku
        /// </summary>
        /// <param name="arg">parameter</param>
        /// <returns>hodnotu titulku</returns>
        public static string GetText(string arg){
            // Null and "" both give the plain title, while any other text is appended after a
            // space, e.g. "123" gives "Prijatá zásielka 123"; whitespace counts as non-empty.
            if(arg != null && !arg.Equals("")){
                return "Prijatá zásielka " + arg;
            }
            else{
                return "Prijatá zásielka";
            }
        }


        /// <summary>
        /// Naplnenie infopanela hodnotami
        /// </summary>
        private void LoadPrijataZasielka(){
            // With no identifier set, the form stays empty and btnDokumenty stays as designed.
            if(idZasielky == null){
                return;
            }
            // The call returns its result directly, so the form waits for the service before any
            // field is filled; a failed call leaves every text box empty.
            ConsignmentObjectSimpleListResult result = new Communication().ConsignmentObjectSimpleList(idZasielky, MainDialog.EKRtoken);
            // A negative Code means the call failed; the error is shown and no tabs are added.
            if(result.Code < 0){
                MessageBox.Show(result.Description, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On an expired login, and only if MainDialog.LoginExpired() returns true, the
                // whole load is repeated with the renewed token; each retry shows the error box
                // first, and nothing limits how many times it can recur.
                if(result.Code == LoginExpiredCode && MainDialog.LoginExpired()){
                    LoadPrijataZasielka();
                }
                return;
            }

            // Column names must match the grid's table; DBNull cells show as empty text.
            if(_dataGridRow != null){
                tbIdentifikator.Text = _dataGridRow["Identifikator"].ToString();
                tbTypZasielky.Text = _dataGridRow["TypZasielky"].ToString();
                tbModul.Text = _dataGridRow["Modul"].ToString();
                tbLicencia.Text = _dataGridRow["Licencia"].ToString();
                tbIdBiznisPripadu.Text = _dataGridRow["IdentifikatorBiznisPripadu"].ToString();
                tbDatumCasVyvtorenia.Text = _dataGridRow["DatumACasVytvorenia"].ToString();
            }
            else{
                // Without a grid row the Detail tab is removed, so only the Xml tabs remain; the
                // identifier, type and other fields are never shown.
                this.tabContPrijatyDokument.TabPages.Remove(this.tabPodanie);
            }
            // A null Detail and an empty one are treated alike: no Xml tab is added.
            if(result != null && result.ConsignmentObjectSimpleList != null && result.ConsignmentObjectSimpleList.Detail != null){
                // Adds one "Xml" tab per object, in the order the service returns them; an empty
                // list adds no tabs.
                foreach(var objekt in result.ConsignmentObjectSimpleList.Detail) {
                    TabPage tabPage = new TabPage("Xml");
                    tabContPrijatyDokument.TabPages.Add(tabPage);

                    XMLPanel xmlPanel = new XMLPanel();
                    tabPage.Controls.Add(xmlPanel);
                    xmlPanel.Xml = objekt.XmlData;
                    xmlPanel.SignedXml = objekt.XmlDataSignedObject;
                    xmlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    // Runs after the text boxes are filled, so the business case number is part of
                    // the file name; without a grid row it is empty and the name ends in "_".
                    xmlPanel.FileName = objekt.ObjectExternalCode + "_" + tbIdBiznisPripadu.Text;
                    xmlPanel.Identifikator = objekt.ObjectIdentifier;
                    // The displayed object type comes from MainDialog.CISLookupValue, which is
                    // given the EPortalObjektList list, the ExternyKod and ZobrazovanyNazov
                    // columns and the object's external code.
                    xmlPanel.TypObjektu = MainDialog.CISLookupValue("EPortalObjektList", "ExternyKod", "ZobrazovanyNazov", objekt.ObjectExternalCode);
                }
            }

            // Reached only when the service call succeeded; the error path returns before this.
            // The button sits in flowButtons, which InitializeComponent sets invisible.
            btnDokumenty.Enabled = true;
        }

        private void btnDokumenty_Click(object sender, EventArgs e){
            // Every click creates a new overview form; earlier ones are not reused.
            frmPrehladPodani dokumenty = new frmPrehladPodani();
            // The overview opens as an MDI child of the main window, independent of this form.
            dokumenty.MdiParent = MainDialog;
            dokumenty.Show();
        }

        private void frmPrijataZasielkaDetail_Load(object sender, EventArgs e){
            // Takes the font of the first open form, so this window matches the main window; this
            // needs at least one open form.
            this.Font = Application.OpenForms[0].Font;
            // Loading here rather than in the constructor lets FormDoInitialize, which is called
            // after construction, set the identifier and row first.
            LoadPrijataZasielka();
        }

        /// <summary>
        /// Releases the designer container before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing){
            if(disposing && components != null){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a panel holding a tab control whose only designed tab, Detail,
        /// carries six read-only text boxes beside their labels, plus the button strip. The Xml
        /// tabs are not created here but added at run time, and errProvider, which this class does
        /// not declare, is bracketed by BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent(){
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabContPrijatyDokument = new System.Windows.Forms.TabControl();
            this.tabPodanie = new System.Windows.Forms.TabPage();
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
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDokumenty = new System.Windows.Forms.Button();
            this.lblIdentifikator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabContPrijatyDokument.SuspendLayout();
            this.tabPodanie.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.tabContPrijatyDokument);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 363);
            this.panel1.TabIndex = 13;
            //
            // tabContPrijatyDokument
            //
            this.tabContPrijatyDokument.Controls.Add(this.tabPodanie);
            this.tabContPrijatyDokument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContPrijatyDokument.Location = new System.Drawing.Point(0, 0);
            this.tabContPrijatyDokument.Name = "tabContPrijatyDokument";
            this.tabContPrijatyDokument.SelectedIndex = 0;
            this.tabContPrijatyDokument.Size = new System.Drawing.Size(497, 363);
            this.tabContPrijatyDokument.TabIndex = 12;
            this.tabContPrijatyDokument.Tag = "#9507";
            //
            // tabPodanie
            //
            this.tabPodanie.Controls.Add(this.tbDatumCasVyvtorenia);
            this.tabPodanie.Controls.Add(this.tbIdBiznisPripadu);
            this.tabPodanie.Controls.Add(this.tbLicencia);
            this.tabPodanie.Controls.Add(this.tbModul);
            this.tabPodanie.Controls.Add(this.tbTypZasielky);
            this.tabPodanie.Controls.Add(this.tbIdentifikator);
            this.tabPodanie.Controls.Add(this.lblDatumCasVyvtorenia);
            this.tabPodanie.Controls.Add(this.lblIdBiznisPripadu);
            this.tabPodanie.Controls.Add(this.lblLicencia);
            this.tabPodanie.Controls.Add(this.lblModul);
            this.tabPodanie.Controls.Add(this.lblTypZasielky);
            this.tabPodanie.Controls.Add(this.flowButtons);
            this.tabPodanie.Controls.Add(this.lblIdentifikator);
            this.tabPodanie.Location = new System.Drawing.Point(4, 24);
            this.tabPodanie.Name = "tabPodanie";
            this.tabPodanie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPodanie.Size = new System.Drawing.Size(489, 335);
            this.tabPodanie.TabIndex = 0;
            this.tabPodanie.Text = "Detail";
            this.tabPodanie.UseVisualStyleBackColor = true;
            //
            // tbDatumCasVyvtorenia
            //
            this.tbDatumCasVyvtorenia.Location = new System.Drawing.Point(164, 230);
            this.tbDatumCasVyvtorenia.Name = "tbDatumCasVyvtorenia";
            this.tbDatumCasVyvtorenia.ReadOnly = true;
            this.tbDatumCasVyvtorenia.Size = new System.Drawing.Size(319, 21);
            this.tbDatumCasVyvtorenia.TabIndex = 69;
            //
            // tbIdBiznisPripadu
            //
            this.tbIdBiznisPripadu.Location = new System.Drawing.Point(164, 188);
            this.tbIdBiznisPripadu.Name = "tbIdBiznisPripadu";
            this.tbIdBiznisPripadu.ReadOnly = true;
            this.tbIdBiznisPripadu.Size = new System.Drawing.Size(319, 21);
            this.tbIdBiznisPripadu.TabIndex = 69;
            //
            // tbLicencia
            //
            this.tbLicencia.Location = new System.Drawing.Point(164, 146);
            this.tbLicencia.Name = "tbLicencia";
            this.tbLicencia.ReadOnly = true;
            this.tbLicencia.Size = new System.Drawing.Size(319, 21);
            this.tbLicencia.TabIndex = 69;
            //
            // tbModul
            //
            this.tbModul.Location = new System.Drawing.Point(164, 104);
            this.tbModul.Name = "tbModul";
            this.tbModul.ReadOnly = true;
            this.tbModul.Size = new System.Drawing.Size(319, 21);
            this.tbModul.TabIndex = 67;
            //
            // tbTypZasielky
            //
            this.tbTypZasielky.Location = new System.Drawing.Point(164, 62);
            this.tbTypZasielky.Name = "tbTypZasielky";
            this.tbTypZasielky.ReadOnly = true;
            this.tbTypZasielky.Size = new System.Drawing.Size(319, 21);
            this.tbTypZasielky.TabIndex = 65;
            //
            // tbIdentifikator
            //
            this.tbIdentifikator.Location = new System.Drawing.Point(164, 20);
            this.tbIdentifikator.Name = "tbIdentifikator";
            this.tbIdentifikator.ReadOnly = true;
            this.tbIdentifikator.Size = new System.Drawing.Size(319, 21);
            this.tbIdentifikator.TabIndex = 57;
            //
            // lblDatumCasVyvtorenia
            //
            this.lblDatumCasVyvtorenia.AutoSize = true;
            this.lblDatumCasVyvtorenia.Location = new System.Drawing.Point(26, 233);
            this.lblDatumCasVyvtorenia.Name = "lblDatumCasVyvtorenia";
            this.lblDatumCasVyvtorenia.Size = new System.Drawing.Size(132, 15);
            this.lblDatumCasVyvtorenia.TabIndex = 70;
            this.lblDatumCasVyvtorenia.Text = "Dátum a čas vyvtorenia";
            //
            // lblIdBiznisPripadu
            //
            this.lblIdBiznisPripadu.AutoSize = true;
            this.lblIdBiznisPripadu.Location = new System.Drawing.Point(8, 191);
            this.lblIdBiznisPripadu.Name = "lblIdBiznisPripadu";
            this.lblIdBiznisPripadu.Size = new System.Drawing.Size(150, 15);
            this.lblIdBiznisPripadu.TabIndex = 70;
            this.lblIdBiznisPripadu.Text = "Identifikátor biznis prípadu";
            //
            // lblLicencia
            //
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.Location = new System.Drawing.Point(105, 149);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.Size = new System.Drawing.Size(53, 15);
            this.lblLicencia.TabIndex = 70;
            this.lblLicencia.Text = "Licencia";
            //
            // lblModul
            //
            this.lblModul.AutoEllipsis = true;
            this.lblModul.AutoSize = true;
            this.lblModul.Location = new System.Drawing.Point(116, 107);
            this.lblModul.Name = "lblModul";
            this.lblModul.Size = new System.Drawing.Size(42, 15);
            this.lblModul.TabIndex = 68;
            this.lblModul.Text = "Modul";
            //
            // lblTypZasielky
            //
            this.lblTypZasielky.AutoSize = true;
            this.lblTypZasielky.Location = new System.Drawing.Point(86, 65);
            this.lblTypZasielky.Name = "lblTypZasielky";
            this.lblTypZasielky.Size = new System.Drawing.Size(72, 15);
            this.lblTypZasielky.TabIndex = 66;
            this.lblTypZasielky.Text = "Typ zásielky";
            //
            // flowButtons
            //
            this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowButtons.Controls.Add(this.btnDokumenty);
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Location = new System.Drawing.Point(6, 293);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new System.Drawing.Size(475, 34);
            this.flowButtons.TabIndex = 64;
            this.flowButtons.Visible = false;
            //
            // btnDokumenty
            //
            this.btnDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDokumenty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDokumenty.Location = new System.Drawing.Point(357, 3);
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
            // lblIdentifikator
            //
            this.lblIdentifikator.AutoSize = true;
            this.lblIdentifikator.Location = new System.Drawing.Point(88, 23);
            this.lblIdentifikator.Name = "lblIdentifikator";
            this.lblIdentifikator.Size = new System.Drawing.Size(70, 15);
            this.lblIdentifikator.TabIndex = 58;
            this.lblIdentifikator.Text = "Identifikátor";
            //
            // frmPrijataZasielkaDetail
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 363);
            this.Controls.Add(this.panel1);
            this.Name = "frmPrijataZasielkaDetail";
            this.Text = "Prijatá zásielka";
            this.Load += new System.EventHandler(this.frmPrijataZasielkaDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabContPrijatyDokument.ResumeLayout(false);
            this.tabPodanie.ResumeLayout(false);
            this.tabPodanie.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
