/*
 * A dialog that fills its controls from the library's configuration when it is built. On OK it
 * copies the controls back into that configuration and asks the library to save it. The form
 * closes with an OK result only when saving succeeds. Otherwise the library's error is shown and
 * the dialog stays open. The designer's Cancel button closes the form without writing anything.
 */
namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    using System;
    using System.Windows.Forms;
    using Lorbenia.MelvoBex.EkrInterface.Admin;
    using Lorbenia.MelvoBex.EkrKlient.Misc;

    /// <summary>
    /// Nastavenia knižnice EkrInterface (Main.config).
    /// </summary>
    public partial class Konfiguracia : BaseForm
    {
        /// <summary>
        /// Kept for the form's lifetime, so OK writes to and saves through the same object the
        /// constructor read from.
        /// </summary>
        private Admin admin;

        public Konfiguracia()
        {
            InitializeComponent();

            // The library loads Main.config in its constructor; the form shows what it read.
            admin = new Admin();
            ConfigParameters config = admin.ConfigParameters;
            tbUrl.Text = config.Url;
            cbAcceptInvalidSSL.Checked = config.AcceptInvalidSSL;
            tbProxyServer.Text = config.ProxyServer;
            tbProxyName.Text = config.ProxyName;
            tbProxyPassword.Text = config.ProxyPassword;
            tbProxyDomain.Text = config.ProxyDomain;
            cbEnableLog.Checked = config.EnableLog;
            tbLogPath.Text = config.LogPath;
            tbSignaturePolicyUri.Text = config.SignaturePolicyUri;
            tbSignatureDigestAlg.Text = config.SignatureDigestAlg;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigParameters config = admin.ConfigParameters;
            config.Url = tbUrl.Text;
            config.AcceptInvalidSSL = cbAcceptInvalidSSL.Checked;
            config.ProxyServer = tbProxyServer.Text;
            config.ProxyName = tbProxyName.Text;
            config.ProxyPassword = tbProxyPassword.Text;
            config.ProxyDomain = tbProxyDomain.Text;
            config.EnableLog = cbEnableLog.Checked;
            config.LogPath = tbLogPath.Text;
            config.SignaturePolicyUri = tbSignaturePolicyUri.Text;
            config.SignatureDigestAlg = tbSignatureDigestAlg.Text;

            // On failure every edit stays in the controls, so the user can fix the value and press
            // OK again.
            if (admin.ConfigSave())
            {
                // ShowDialog returns OK only on this path, which tells the caller that the
                // settings were saved.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(admin.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
