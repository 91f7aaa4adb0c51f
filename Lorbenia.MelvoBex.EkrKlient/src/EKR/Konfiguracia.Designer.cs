namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    partial class Konfiguracia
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
            this.gbPortal = new System.Windows.Forms.GroupBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.cbAcceptInvalidSSL = new System.Windows.Forms.CheckBox();
            this.gbProxy = new System.Windows.Forms.GroupBox();
            this.lblProxyServer = new System.Windows.Forms.Label();
            this.tbProxyServer = new System.Windows.Forms.TextBox();
            this.lblProxyName = new System.Windows.Forms.Label();
            this.tbProxyName = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.tbProxyPassword = new System.Windows.Forms.TextBox();
            this.lblProxyDomain = new System.Windows.Forms.Label();
            this.tbProxyDomain = new System.Windows.Forms.TextBox();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.cbEnableLog = new System.Windows.Forms.CheckBox();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.tbLogPath = new System.Windows.Forms.TextBox();
            this.gbPodpis = new System.Windows.Forms.GroupBox();
            this.lblSignaturePolicyUri = new System.Windows.Forms.Label();
            this.tbSignaturePolicyUri = new System.Windows.Forms.TextBox();
            this.lblSignatureDigestAlg = new System.Windows.Forms.Label();
            this.tbSignatureDigestAlg = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.gbPortal.SuspendLayout();
            this.gbProxy.SuspendLayout();
            this.gbLog.SuspendLayout();
            this.gbPodpis.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPortal
            // 
            this.gbPortal.Controls.Add(this.lblUrl);
            this.gbPortal.Controls.Add(this.tbUrl);
            this.gbPortal.Controls.Add(this.cbAcceptInvalidSSL);
            this.gbPortal.Location = new System.Drawing.Point(12, 12);
            this.gbPortal.Name = "gbPortal";
            this.gbPortal.Size = new System.Drawing.Size(460, 84);
            this.gbPortal.TabIndex = 0;
            this.gbPortal.TabStop = false;
            this.gbPortal.Text = "Portál";
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(10, 25);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.TabIndex = 1;
            this.lblUrl.Text = "URL adresa portálu";
            // 
            // tbUrl
            // 
            this.tbUrl.Location = new System.Drawing.Point(150, 22);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(298, 21);
            this.tbUrl.TabIndex = 2;
            // 
            // cbAcceptInvalidSSL
            // 
            this.cbAcceptInvalidSSL.AutoSize = true;
            this.cbAcceptInvalidSSL.Location = new System.Drawing.Point(150, 51);
            this.cbAcceptInvalidSSL.Name = "cbAcceptInvalidSSL";
            this.cbAcceptInvalidSSL.TabIndex = 3;
            this.cbAcceptInvalidSSL.Text = "Akceptovať neplatný SSL certifikát";
            this.cbAcceptInvalidSSL.UseVisualStyleBackColor = true;
            // 
            // gbProxy
            // 
            this.gbProxy.Controls.Add(this.lblProxyServer);
            this.gbProxy.Controls.Add(this.tbProxyServer);
            this.gbProxy.Controls.Add(this.lblProxyName);
            this.gbProxy.Controls.Add(this.tbProxyName);
            this.gbProxy.Controls.Add(this.lblProxyPassword);
            this.gbProxy.Controls.Add(this.tbProxyPassword);
            this.gbProxy.Controls.Add(this.lblProxyDomain);
            this.gbProxy.Controls.Add(this.tbProxyDomain);
            this.gbProxy.Location = new System.Drawing.Point(12, 104);
            this.gbProxy.Name = "gbProxy";
            this.gbProxy.Size = new System.Drawing.Size(460, 142);
            this.gbProxy.TabIndex = 4;
            this.gbProxy.TabStop = false;
            this.gbProxy.Text = "Proxy server";
            // 
            // lblProxyServer
            // 
            this.lblProxyServer.AutoSize = true;
            this.lblProxyServer.Location = new System.Drawing.Point(10, 25);
            this.lblProxyServer.Name = "lblProxyServer";
            this.lblProxyServer.TabIndex = 5;
            this.lblProxyServer.Text = "Server";
            // 
            // tbProxyServer
            // 
            this.tbProxyServer.Location = new System.Drawing.Point(150, 22);
            this.tbProxyServer.Name = "tbProxyServer";
            this.tbProxyServer.Size = new System.Drawing.Size(298, 21);
            this.tbProxyServer.TabIndex = 6;
            // 
            // lblProxyName
            // 
            this.lblProxyName.AutoSize = true;
            this.lblProxyName.Location = new System.Drawing.Point(10, 54);
            this.lblProxyName.Name = "lblProxyName";
            this.lblProxyName.TabIndex = 7;
            this.lblProxyName.Text = "Meno";
            // 
            // tbProxyName
            // 
            this.tbProxyName.Location = new System.Drawing.Point(150, 51);
            this.tbProxyName.Name = "tbProxyName";
            this.tbProxyName.Size = new System.Drawing.Size(298, 21);
            this.tbProxyName.TabIndex = 8;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Location = new System.Drawing.Point(10, 83);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.TabIndex = 9;
            this.lblProxyPassword.Text = "Heslo";
            // 
            // tbProxyPassword
            // 
            this.tbProxyPassword.Location = new System.Drawing.Point(150, 80);
            this.tbProxyPassword.Name = "tbProxyPassword";
            this.tbProxyPassword.PasswordChar = '*';
            this.tbProxyPassword.Size = new System.Drawing.Size(298, 21);
            this.tbProxyPassword.TabIndex = 10;
            // 
            // lblProxyDomain
            // 
            this.lblProxyDomain.AutoSize = true;
            this.lblProxyDomain.Location = new System.Drawing.Point(10, 112);
            this.lblProxyDomain.Name = "lblProxyDomain";
            this.lblProxyDomain.TabIndex = 11;
            this.lblProxyDomain.Text = "Doména";
            // 
            // tbProxyDomain
            // 
            this.tbProxyDomain.Location = new System.Drawing.Point(150, 109);
            this.tbProxyDomain.Name = "tbProxyDomain";
            this.tbProxyDomain.Size = new System.Drawing.Size(298, 21);
            this.tbProxyDomain.TabIndex = 12;
            // 
            // gbLog
            // 
            this.gbLog.Controls.Add(this.cbEnableLog);
            this.gbLog.Controls.Add(this.lblLogPath);
            this.gbLog.Controls.Add(this.tbLogPath);
            this.gbLog.Location = new System.Drawing.Point(12, 254);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(460, 84);
            this.gbLog.TabIndex = 13;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "Logovanie";
            // 
            // cbEnableLog
            // 
            this.cbEnableLog.AutoSize = true;
            this.cbEnableLog.Location = new System.Drawing.Point(150, 22);
            this.cbEnableLog.Name = "cbEnableLog";
            this.cbEnableLog.TabIndex = 14;
            this.cbEnableLog.Text = "Zapnúť logovanie";
            this.cbEnableLog.UseVisualStyleBackColor = true;
            // 
            // lblLogPath
            // 
            this.lblLogPath.AutoSize = true;
            this.lblLogPath.Location = new System.Drawing.Point(10, 54);
            this.lblLogPath.Name = "lblLogPath";
            this.lblLogPath.TabIndex = 15;
            this.lblLogPath.Text = "Priečinok logu";
            // 
            // tbLogPath
            // 
            this.tbLogPath.Location = new System.Drawing.Point(150, 51);
            this.tbLogPath.Name = "tbLogPath";
            this.tbLogPath.Size = new System.Drawing.Size(298, 21);
            this.tbLogPath.TabIndex = 16;
            // 
            // gbPodpis
            // 
            this.gbPodpis.Controls.Add(this.lblSignaturePolicyUri);
            this.gbPodpis.Controls.Add(this.tbSignaturePolicyUri);
            this.gbPodpis.Controls.Add(this.lblSignatureDigestAlg);
            this.gbPodpis.Controls.Add(this.tbSignatureDigestAlg);
            this.gbPodpis.Location = new System.Drawing.Point(12, 346);
            this.gbPodpis.Name = "gbPodpis";
            this.gbPodpis.Size = new System.Drawing.Size(460, 84);
            this.gbPodpis.TabIndex = 17;
            this.gbPodpis.TabStop = false;
            this.gbPodpis.Text = "Podpisovanie";
            // 
            // lblSignaturePolicyUri
            // 
            this.lblSignaturePolicyUri.AutoSize = true;
            this.lblSignaturePolicyUri.Location = new System.Drawing.Point(10, 25);
            this.lblSignaturePolicyUri.Name = "lblSignaturePolicyUri";
            this.lblSignaturePolicyUri.TabIndex = 18;
            this.lblSignaturePolicyUri.Text = "URI politiky podpisu";
            // 
            // tbSignaturePolicyUri
            // 
            this.tbSignaturePolicyUri.Location = new System.Drawing.Point(150, 22);
            this.tbSignaturePolicyUri.Name = "tbSignaturePolicyUri";
            this.tbSignaturePolicyUri.Size = new System.Drawing.Size(298, 21);
            this.tbSignaturePolicyUri.TabIndex = 19;
            // 
            // lblSignatureDigestAlg
            // 
            this.lblSignatureDigestAlg.AutoSize = true;
            this.lblSignatureDigestAlg.Location = new System.Drawing.Point(10, 54);
            this.lblSignatureDigestAlg.Name = "lblSignatureDigestAlg";
            this.lblSignatureDigestAlg.TabIndex = 20;
            this.lblSignatureDigestAlg.Text = "Algoritmus odtlačku";
            // 
            // tbSignatureDigestAlg
            // 
            this.tbSignatureDigestAlg.Location = new System.Drawing.Point(150, 51);
            this.tbSignatureDigestAlg.Name = "tbSignatureDigestAlg";
            this.tbSignatureDigestAlg.Size = new System.Drawing.Size(298, 21);
            this.tbSignatureDigestAlg.TabIndex = 21;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(272, 438);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 27);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Location = new System.Drawing.Point(377, 438);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(95, 27);
            this.btnZrusit.TabIndex = 23;
            this.btnZrusit.Text = "Zrušiť";
            this.btnZrusit.UseVisualStyleBackColor = true;
            // 
            // Konfiguracia
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(484, 477);
            this.Controls.Add(this.gbPortal);
            this.Controls.Add(this.gbProxy);
            this.Controls.Add(this.gbLog);
            this.Controls.Add(this.gbPodpis);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Konfiguracia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Možnosti";
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.gbPortal.ResumeLayout(false);
            this.gbPortal.PerformLayout();
            this.gbProxy.ResumeLayout(false);
            this.gbProxy.PerformLayout();
            this.gbLog.ResumeLayout(false);
            this.gbLog.PerformLayout();
            this.gbPodpis.ResumeLayout(false);
            this.gbPodpis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPortal;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox tbUrl;
        private System.Windows.Forms.CheckBox cbAcceptInvalidSSL;
        private System.Windows.Forms.GroupBox gbProxy;
        private System.Windows.Forms.Label lblProxyServer;
        private System.Windows.Forms.TextBox tbProxyServer;
        private System.Windows.Forms.Label lblProxyName;
        private System.Windows.Forms.TextBox tbProxyName;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.TextBox tbProxyPassword;
        private System.Windows.Forms.Label lblProxyDomain;
        private System.Windows.Forms.TextBox tbProxyDomain;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.CheckBox cbEnableLog;
        private System.Windows.Forms.Label lblLogPath;
        private System.Windows.Forms.TextBox tbLogPath;
        private System.Windows.Forms.GroupBox gbPodpis;
        private System.Windows.Forms.Label lblSignaturePolicyUri;
        private System.Windows.Forms.TextBox tbSignaturePolicyUri;
        private System.Windows.Forms.Label lblSignatureDigestAlg;
        private System.Windows.Forms.TextBox tbSignatureDigestAlg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
