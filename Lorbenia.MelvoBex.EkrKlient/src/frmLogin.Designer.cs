namespace Lorbenia.MelvoBex.EkrKlient
{
    partial class frmLogin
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
            this.lblIdentifikator = new System.Windows.Forms.Label();
            this.tbIdentifikator = new System.Windows.Forms.TextBox();
            this.lblHeslo = new System.Windows.Forms.Label();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.btnPrihlasit = new System.Windows.Forms.Button();
            this.btnCertifikat = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIdentifikator
            // 
            this.lblIdentifikator.AutoSize = true;
            this.lblIdentifikator.Location = new System.Drawing.Point(12, 18);
            this.lblIdentifikator.Name = "lblIdentifikator";
            this.lblIdentifikator.Size = new System.Drawing.Size(70, 15);
            this.lblIdentifikator.TabIndex = 0;
            this.lblIdentifikator.Text = "Identifikátor";
            // 
            // tbIdentifikator
            // 
            this.tbIdentifikator.Location = new System.Drawing.Point(100, 15);
            this.tbIdentifikator.MaxLength = 50;
            this.tbIdentifikator.Name = "tbIdentifikator";
            this.tbIdentifikator.Size = new System.Drawing.Size(220, 21);
            this.tbIdentifikator.TabIndex = 1;
            // 
            // lblHeslo
            // 
            this.lblHeslo.AutoSize = true;
            this.lblHeslo.Location = new System.Drawing.Point(12, 48);
            this.lblHeslo.Name = "lblHeslo";
            this.lblHeslo.Size = new System.Drawing.Size(37, 15);
            this.lblHeslo.TabIndex = 2;
            this.lblHeslo.Text = "Heslo";
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(100, 45);
            this.tbHeslo.MaxLength = 50;
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.PasswordChar = '*';
            this.tbHeslo.Size = new System.Drawing.Size(220, 21);
            this.tbHeslo.TabIndex = 3;
            // 
            // btnPrihlasit
            // 
            this.btnPrihlasit.Location = new System.Drawing.Point(100, 80);
            this.btnPrihlasit.Name = "btnPrihlasit";
            this.btnPrihlasit.Size = new System.Drawing.Size(105, 27);
            this.btnPrihlasit.TabIndex = 4;
            this.btnPrihlasit.Text = "Prihlásiť";
            this.btnPrihlasit.UseVisualStyleBackColor = true;
            this.btnPrihlasit.Click += new System.EventHandler(this.btnPrihlasit_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Location = new System.Drawing.Point(215, 80);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(105, 27);
            this.btnZrusit.TabIndex = 5;
            this.btnZrusit.Text = "Zrušiť";
            this.btnZrusit.UseVisualStyleBackColor = true;
            // 
            // btnCertifikat
            // 
            this.btnCertifikat.Location = new System.Drawing.Point(100, 113);
            this.btnCertifikat.Name = "btnCertifikat";
            this.btnCertifikat.Size = new System.Drawing.Size(220, 27);
            this.btnCertifikat.TabIndex = 6;
            this.btnCertifikat.Text = "Prihlásiť certifikátom";
            this.btnCertifikat.UseVisualStyleBackColor = true;
            this.btnCertifikat.Click += new System.EventHandler(this.btnCertifikat_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnPrihlasit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(344, 154);
            this.Controls.Add(this.lblIdentifikator);
            this.Controls.Add(this.tbIdentifikator);
            this.Controls.Add(this.lblHeslo);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnPrihlasit);
            this.Controls.Add(this.btnZrusit);
            this.Controls.Add(this.btnCertifikat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prihlásenie do EKR";
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIdentifikator;
        private System.Windows.Forms.TextBox tbIdentifikator;
        private System.Windows.Forms.Label lblHeslo;
        private System.Windows.Forms.TextBox tbHeslo;
        private System.Windows.Forms.Button btnPrihlasit;
        private System.Windows.Forms.Button btnCertifikat;
        private System.Windows.Forms.Button btnZrusit;
    }
}
