/*
 * A user control that shows either an unsigned or a signed XML string, re-indented with tabs in a
 * read-only text box, and saves the selected version's raw text to a file. Two radio buttons
 * choose the version, and their handlers and the Xml setter all feed the chosen string through
 * nastavitCitatelnuFormu. Setting SignedXml stores the value without refreshing the display. The
 * new text appears only after the user switches the radio buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
    /// <summary>
    /// Summary description for XMLPanel.
    /// </summary>
    public class XMLPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox tbXML;
        private System.Windows.Forms.RadioButton rbNepodpisany;
        private System.Windows.Forms.RadioButton rbPodpisany;
        private System.Windows.Forms.Button btnSaveXML;
        private System.Windows.Forms.TextBox tbIdentifikator;
        private System.Windows.Forms.Label lblIdentifikator;
        private System.Windows.Forms.TextBox tbTypObjektu;
        private System.Windows.Forms.Label lblTypObjektu;
        /// <summary>
        /// Both strings start as null. Formatting a null string makes StringReader throw, so the
        /// user sees the error box and the view is cleared.
        /// </summary>
        private string _xml;
        private string _signedXml;
        private string _typObjektu = "";
        private string _fileName = "";
        private string _identifikator = "";

        /// <summary>
        /// Cita neupravený (neznešital) XML
        /// </summary>
        public string Xml
        {
            get { return _xml; }
            set 
            { 
                _xml = value;
                // The unsigned XML refreshes the display only while it is the selected version;
                // SignedXml is formatted only when the user switches the radio buttons.
                if (rbNepodpisany.Checked)
                    tbXML.Text = nastavitCitatelnuFormu(value);
            }
        }

        /// <summary>
        /// Cita podpisany XML
        /// </summary>
        public string SignedXml
        {
            get { return _signedXml; }
            set { _signedXml = value; }
        }

        /// <summary>
        /// Nastaví a zopbrazí zadaný identifikátor
        /// </summary>
        public string Identifikator
        {
            get { return _identifikator; }
            // The chained assignment puts the same value in the read-only text box and in the
            // field, so the getter returns what is shown.
            set { _identifikator = tbIdentifikator.Text = value; }
        }

        /// <summary>
        /// Nastaví a zopbrazí zadaný typ objektu
        /// </summary>
        public string TypObjektu
        {
            get { return _typObjektu; }
            set { _typObjektu = tbTypObjektu.Text = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

	    public XMLPanel()
	    {
		    //
		    // Required for Windows Form Designer support
		    //
		    InitializeComponent();
	    }

        /// <summary>
        /// Copies the XML node by node into an indented writer, using one tab per nesting level. On
        /// any exception, such as malformed XML or null input, it shows the message and returns an
        /// empty string, which clears the view.
        /// </summary>
        private string nastavitCitatelnuFormu(string xml)
        {
            try
            {
                StringWriter sw = new StringWriter();
                XmlTextWriter xtw = new XmlTextWriter(sw);
                XmlTextReader xtr = new XmlTextReader(new StringReader(xml));
                // With no resolver, external DTDs and entities are not fetched while reading.
                xtr.XmlResolver = null;
                // Dropping the original whitespace nodes lets the writer's indentation replace the
                // old layout instead of mixing with it.
                xtr.WhitespaceHandling = WhitespaceHandling.None;
                xtw.Formatting = Formatting.Indented;
                xtw.Indentation = 1;
                xtw.IndentChar = '\t';
                // The first Read positions the reader on the first node; each WriteNode copies
                // one node with its subtree, so the loop copies the declaration, comments and
                // root element to the end of the document.
                xtr.Read();
                while (!xtr.EOF)
                    xtw.WriteNode(xtr, false);
                // Closing flushes the writer into the StringWriter, so the output is complete
                // before ToString reads it.
                xtw.Close();
                return sw.ToString();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            
        }

        private void rbNepodpisany_CheckedChanged(object sender, System.EventArgs e)
        {
            // Switching the buttons raises this handler and the other one, so formatting runs
            // twice. Both read only rbNepodpisany.Checked, so they show the same version in either
            // order.
            tbXML.Text = nastavitCitatelnuFormu(rbNepodpisany.Checked ? _xml : _signedXml);
        }

        private void rbPodpisany_CheckedChanged(object sender, System.EventArgs e)
        {
            tbXML.Text = nastavitCitatelnuFormu(rbNepodpisany.Checked ? _xml : _signedXml);
        }

        private void btnSaveXML_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sd = new SaveFileDialog();
            // For example, a FileName of "doc" suggests "doc.xml" for the unsigned version or
            // "doc.signed.xml" for the signed one.
            sd.FileName = _fileName + (rbNepodpisany.Checked ? ".xml" : ".signed.xml");
            if (sd.ShowDialog() == DialogResult.OK)
            {
                // Saves the raw stored string, not the indented text shown in tbXML.
                File.WriteAllText(sd.FileName, (rbNepodpisany.Checked ? _xml : _signedXml));
            }
            sd.Dispose();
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
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.tbXML = new System.Windows.Forms.TextBox();
            this.rbNepodpisany = new System.Windows.Forms.RadioButton();
            this.rbPodpisany = new System.Windows.Forms.RadioButton();
            this.btnSaveXML = new System.Windows.Forms.Button();
            this.tbIdentifikator = new System.Windows.Forms.TextBox();
            this.lblIdentifikator = new System.Windows.Forms.Label();
            this.tbTypObjektu = new System.Windows.Forms.TextBox();
            this.lblTypObjektu = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbXML
            // 
            this.tbXML.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbXML.Location = new System.Drawing.Point(4, 78);
            this.tbXML.Multiline = true;
            this.tbXML.Name = "tbXML";
            this.tbXML.ReadOnly = true;
            this.tbXML.Size = new System.Drawing.Size(391, 212);
            this.tbXML.TabIndex = 3;
            this.tbXML.WordWrap = false;
            this.tbXML.ScrollBars = ScrollBars.Both;
            // 
            // rbNepodpisany
            // 
            this.rbNepodpisany.AutoSize = true;
            this.rbNepodpisany.Checked = true;
            this.rbNepodpisany.Location = new System.Drawing.Point(4, 55);
            this.rbNepodpisany.Name = "rbNepodpisany";
            this.rbNepodpisany.Size = new System.Drawing.Size(137, 17);
            this.rbNepodpisany.TabIndex = 1;
            this.rbNepodpisany.TabStop = true;
            this.rbNepodpisany.Text = "nepodpísaný dokument";
            this.rbNepodpisany.UseVisualStyleBackColor = true;
            this.rbNepodpisany.CheckedChanged += new System.EventHandler(this.rbNepodpisany_CheckedChanged);
            // 
            // rbPodpisany
            // 
            this.rbPodpisany.AutoSize = true;
            this.rbPodpisany.Location = new System.Drawing.Point(167, 55);
            this.rbPodpisany.Name = "rbPodpisany";
            this.rbPodpisany.Size = new System.Drawing.Size(125, 17);
            this.rbPodpisany.TabIndex = 2;
            this.rbPodpisany.Text = "podpísaný dokument";
            this.rbPodpisany.UseVisualStyleBackColor = true;
            this.rbPodpisany.CheckedChanged += new System.EventHandler(this.rbPodpisany_CheckedChanged);
            // 
            // btnSaveXML
            // 
            this.btnSaveXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveXML.Location = new System.Drawing.Point(320, 296);
            this.btnSaveXML.Name = "btnSaveXML";
            this.btnSaveXML.Size = new System.Drawing.Size(75, 23);
            this.btnSaveXML.TabIndex = 4;
            this.btnSaveXML.Text = "Uložiť";
            this.btnSaveXML.UseVisualStyleBackColor = true;
            this.btnSaveXML.Click += new System.EventHandler(this.btnSaveXML_Click);
            // 
            // tbIdentifikator
            // 
            this.tbIdentifikator.Location = new System.Drawing.Point(77, 3);
            this.tbIdentifikator.MaxLength = 50;
            this.tbIdentifikator.Name = "tbIdentifikator";
            this.tbIdentifikator.ReadOnly = true;
            this.tbIdentifikator.Size = new System.Drawing.Size(313, 20);
            this.tbIdentifikator.TabIndex = 17;
            this.tbIdentifikator.TabStop = false;
            // 
            // lblIdentifikator
            // 
            this.lblIdentifikator.AutoSize = true;
            this.lblIdentifikator.Location = new System.Drawing.Point(6, 6);
            this.lblIdentifikator.Name = "lblIdentifikator";
            this.lblIdentifikator.Size = new System.Drawing.Size(62, 13);
            this.lblIdentifikator.TabIndex = 18;
            this.lblIdentifikator.Text = "Identifikátor";
            this.lblIdentifikator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTypObjektu
            // 
            this.tbTypObjektu.Location = new System.Drawing.Point(77, 29);
            this.tbTypObjektu.MaxLength = 50;
            this.tbTypObjektu.Name = "tbTypObjektu";
            this.tbTypObjektu.ReadOnly = true;
            this.tbTypObjektu.Size = new System.Drawing.Size(313, 20);
            this.tbTypObjektu.TabIndex = 19;
            this.tbTypObjektu.TabStop = false;
            // 
            // lblTypObjektu
            // 
            this.lblTypObjektu.AutoSize = true;
            this.lblTypObjektu.Location = new System.Drawing.Point(6, 32);
            this.lblTypObjektu.Name = "lblTypObjektu";
            this.lblTypObjektu.Size = new System.Drawing.Size(63, 13);
            this.lblTypObjektu.TabIndex = 20;
            this.lblTypObjektu.Text = "Typ objektu";
            this.lblTypObjektu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // XMLPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbTypObjektu);
            this.Controls.Add(this.lblTypObjektu);
            this.Controls.Add(this.tbIdentifikator);
            this.Controls.Add(this.lblIdentifikator);
            this.Controls.Add(this.btnSaveXML);
            this.Controls.Add(this.rbPodpisany);
            this.Controls.Add(this.rbNepodpisany);
            this.Controls.Add(this.tbXML);
            this.Name = "XMLPanel";
            this.Size = new System.Drawing.Size(398, 322);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
