/*
 * Logs in to the portal either with an identifier and password or by certificate, both through a
 * new Communication object, and sends each result to ulozitPrihlasenie. A result code of zero or
 * more stores the token in MainDialog.EKRtoken and closes the dialog with DialogResult.OK, while a
 * negative code shows the result's description and leaves the form open for another try;
 * exceptions from either login go to HandleException.
 */
namespace Lorbenia.MelvoBex.EkrKlient
{
    using System;
    using System.Windows.Forms;
    using Lorbenia.MelvoBex.EkrInterface.Communication;
    using Lorbenia.MelvoBex.EkrInterface.Portal;
    using Lorbenia.MelvoBex.EkrKlient.Misc;

    /// <summary>
    /// Prihlásenie do systému EKR menom a heslom alebo certifikátom.
    /// </summary>
    public partial class frmLogin : BaseForm
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnPrihlasit_Click(object sender, EventArgs e)
        {
            // Markers from an earlier attempt are removed first, so only the current problems stay
            // marked.
            errProvider.Clear();
            // Both fields are checked before returning, so an empty identifier and an empty
            // password are marked together rather than one per click.
            bool valid = true;
            if (tbIdentifikator.Text == "")
            {
                errProvider.SetError(tbIdentifikator, "Zadajte identifikátor");
                valid = false;
            }
            if (tbHeslo.Text == "")
            {
                errProvider.SetError(tbHeslo, "Zadajte heslo");
                valid = false;
            }
            if (!valid) return;

            try
            {
                ulozitPrihlasenie(new Communication().LoginUP(tbIdentifikator.Text, tbHeslo.Text));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void btnCertifikat_Click(object sender, EventArgs e)
        {
            errProvider.Clear();
            try
            {
                ulozitPrihlasenie(new Communication().LoginCEx());
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Pri úspechu uloží token do hlavného okna a zavrie dialóg, inak zobrazí popis chyby.
        /// </summary>
        private void ulozitPrihlasenie(LoginResult result)
        {
            // Zero counts as success as well as positive codes; for example, a code of -1 keeps
            // the dialog open and shows its description.
            if (result.Code >= 0)
            {
                MainDialog.EKRtoken = result.Token;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(result.Description, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
