namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    partial class OdoslaniePodania
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTypPodania = new System.Windows.Forms.Label();
            this.cmbTypPodania = new System.Windows.Forms.ComboBox();
            this.lblModul = new System.Windows.Forms.Label();
            this.cmbModul = new System.Windows.Forms.ComboBox();
            this.lblLicencia = new System.Windows.Forms.Label();
            this.tbLicencia = new System.Windows.Forms.TextBox();
            this.lblIdentifikatorBiznisPripadu = new System.Windows.Forms.Label();
            this.tbIdentifikatorBiznisPripadu = new System.Windows.Forms.TextBox();
            this.lblPopis = new System.Windows.Forms.Label();
            this.tbPopis = new System.Windows.Forms.TextBox();
            this.lblSubor = new System.Windows.Forms.Label();
            this.tbSubor = new System.Windows.Forms.TextBox();
            this.btnSubor = new System.Windows.Forms.Button();
            this.btnOdoslat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTypPodania
            // 
            this.lblTypPodania.AutoSize = true;
            this.lblTypPodania.Location = new System.Drawing.Point(12, 18);
            this.lblTypPodania.Name = "lblTypPodania";
            this.lblTypPodania.TabIndex = 0;
            this.lblTypPodania.Text = "Typ podania";
            // 
            // cmbTypPodania
            // 
            this.cmbTypPodania.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypPodania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypPodania.FormattingEnabled = true;
            this.cmbTypPodania.Location = new System.Drawing.Point(190, 15);
            this.cmbTypPodania.Name = "cmbTypPodania";
            this.cmbTypPodania.Size = new System.Drawing.Size(320, 23);
            this.cmbTypPodania.TabIndex = 1;
            // 
            // lblModul
            // 
            this.lblModul.AutoSize = true;
            this.lblModul.Location = new System.Drawing.Point(12, 48);
            this.lblModul.Name = "lblModul";
            this.lblModul.TabIndex = 2;
            this.lblModul.Text = "Modul";
            // 
            // cmbModul
            // 
            this.cmbModul.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbModul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModul.FormattingEnabled = true;
            this.cmbModul.Location = new System.Drawing.Point(190, 45);
            this.cmbModul.Name = "cmbModul";
            this.cmbModul.Size = new System.Drawing.Size(320, 23);
            this.cmbModul.TabIndex = 3;
            // 
            // lblLicencia
            // 
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.Location = new System.Drawing.Point(12, 78);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.TabIndex = 4;
            this.lblLicencia.Text = "Číslo licencie";
            // 
            // tbLicencia
            // 
            this.tbLicencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLicencia.MaxLength = 50;
            this.tbLicencia.Location = new System.Drawing.Point(190, 75);
            this.tbLicencia.Name = "tbLicencia";
            this.tbLicencia.Size = new System.Drawing.Size(320, 21);
            this.tbLicencia.TabIndex = 5;
            // 
            // lblIdentifikatorBiznisPripadu
            // 
            this.lblIdentifikatorBiznisPripadu.AutoSize = true;
            this.lblIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(12, 108);
            this.lblIdentifikatorBiznisPripadu.Name = "lblIdentifikatorBiznisPripadu";
            this.lblIdentifikatorBiznisPripadu.TabIndex = 6;
            this.lblIdentifikatorBiznisPripadu.Text = "Identifikátor biznis prípadu";
            // 
            // tbIdentifikatorBiznisPripadu
            // 
            this.tbIdentifikatorBiznisPripadu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbIdentifikatorBiznisPripadu.MaxLength = 50;
            this.tbIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(190, 105);
            this.tbIdentifikatorBiznisPripadu.Name = "tbIdentifikatorBiznisPripadu";
            this.tbIdentifikatorBiznisPripadu.Size = new System.Drawing.Size(320, 21);
            this.tbIdentifikatorBiznisPripadu.TabIndex = 7;
            // 
            // lblPopis
            // 
            this.lblPopis.AutoSize = true;
            this.lblPopis.Location = new System.Drawing.Point(12, 138);
            this.lblPopis.Name = "lblPopis";
            this.lblPopis.TabIndex = 8;
            this.lblPopis.Text = "Popis";
            // 
            // tbPopis
            // 
            this.tbPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPopis.MaxLength = 50;
            this.tbPopis.Location = new System.Drawing.Point(190, 135);
            this.tbPopis.Name = "tbPopis";
            this.tbPopis.Size = new System.Drawing.Size(320, 21);
            this.tbPopis.TabIndex = 9;
            // 
            // lblSubor
            // 
            this.lblSubor.AutoSize = true;
            this.lblSubor.Location = new System.Drawing.Point(12, 168);
            this.lblSubor.Name = "lblSubor";
            this.lblSubor.TabIndex = 10;
            this.lblSubor.Text = "XML súbor";
            // 
            // tbSubor
            // 
            this.tbSubor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubor.ReadOnly = true;
            this.tbSubor.Location = new System.Drawing.Point(190, 165);
            this.tbSubor.Name = "tbSubor";
            this.tbSubor.Size = new System.Drawing.Size(234, 21);
            this.tbSubor.TabIndex = 11;
            // 
            // btnSubor
            // 
            this.btnSubor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubor.Location = new System.Drawing.Point(430, 162);
            this.btnSubor.Name = "btnSubor";
            this.btnSubor.Size = new System.Drawing.Size(80, 27);
            this.btnSubor.TabIndex = 12;
            this.btnSubor.Text = "Vybrať...";
            this.btnSubor.UseVisualStyleBackColor = true;
            this.btnSubor.Click += new System.EventHandler(this.btnSubor_Click);
            // 
            // btnOdoslat
            // 
            this.btnOdoslat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOdoslat.Location = new System.Drawing.Point(423, 200);
            this.btnOdoslat.Name = "btnOdoslat";
            this.btnOdoslat.Size = new System.Drawing.Size(87, 27);
            this.btnOdoslat.TabIndex = 13;
            this.btnOdoslat.Text = "Odoslať";
            this.btnOdoslat.UseVisualStyleBackColor = true;
            this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
            // 
            // OdoslaniePodania
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 239);
            this.Controls.Add(this.lblTypPodania);
            this.Controls.Add(this.cmbTypPodania);
            this.Controls.Add(this.lblModul);
            this.Controls.Add(this.cmbModul);
            this.Controls.Add(this.lblLicencia);
            this.Controls.Add(this.tbLicencia);
            this.Controls.Add(this.lblIdentifikatorBiznisPripadu);
            this.Controls.Add(this.tbIdentifikatorBiznisPripadu);
            this.Controls.Add(this.lblPopis);
            this.Controls.Add(this.tbPopis);
            this.Controls.Add(this.lblSubor);
            this.Controls.Add(this.tbSubor);
            this.Controls.Add(this.btnSubor);
            this.Controls.Add(this.btnOdoslat);
            this.Name = "OdoslaniePodania";
            this.Text = "Odoslanie podania";
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTypPodania;
        private System.Windows.Forms.ComboBox cmbTypPodania;
        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.ComboBox cmbModul;
        private System.Windows.Forms.Label lblLicencia;
        private System.Windows.Forms.TextBox tbLicencia;
        private System.Windows.Forms.Label lblIdentifikatorBiznisPripadu;
        private System.Windows.Forms.TextBox tbIdentifikatorBiznisPripadu;
        private System.Windows.Forms.Label lblPopis;
        private System.Windows.Forms.TextBox tbPopis;
        private System.Windows.Forms.Label lblSubor;
        private System.Windows.Forms.TextBox tbSubor;
        private System.Windows.Forms.Button btnSubor;
        private System.Windows.Forms.Button btnOdoslat;
    }
}
