/*
 * Sends an XML submission to the portal. The constructor fills the submission-type and module
 * lists from the main window's code tables. The send button checks the fields, reads the chosen
 * file and passes its text, the form values and the main window's token to
 * Communication.CreateAndSend. The result code then leads to an error box, a re-login retry or a
 * success message.
 */
namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Lorbenia.MelvoBex.EkrInterface.Communication;
    using Lorbenia.MelvoBex.EkrInterface.Portal;
    using Lorbenia.MelvoBex.EkrKlient.Misc;

    /// <summary>
    /// Odoslanie podania: XML súbor sa podpíše, zabalí do dokumentu a podania a odošle na portál.
    /// </summary>
    public partial class OdoslaniePodania : BaseForm
    {
        public OdoslaniePodania()
        {
            InitializeComponent();

            // Typy podaní, ktoré sa odosielajú (PrijimanyOdosielany 1 alebo 3), a moduly.
            NacitajCiselnik(cmbTypPodania, "EPortalPodanieList", "PrijimanyOdosielany=1 or PrijimanyOdosielany=3");
            NacitajCiselnik(cmbModul, "EPortalModulList", "");
        }

        #region Nacitanie dat
        /// <summary>
        /// Naplní výber riadkami tabuľky číselníka, ktoré spĺňajú filter.
        /// </summary>
        private void NacitajCiselnik(ComboBox comboBox, string table, string filter)
        {
            // If the table is absent, the combo stays unbound, so its SelectedValue remains null
            // and SkontrolujPolia later blocks sending; each missing table shows its own message.
            if (!MainDialog.Dials.Tables.Contains(table))
            {
                MessageBox.Show("Prosím načítajte číselníky");
                return;
            }
            comboBox.DisplayMember = "ZobrazovanyNazov";
            comboBox.ValueMember = "ExternyKod";
            // The view keeps only current rows matching the filter expression, sorted by display
            // name.
            comboBox.DataSource = new DataView(MainDialog.Dials.Tables[table], filter, "ZobrazovanyNazov", DataViewRowState.CurrentRows);
        }
        #endregion

        #region Udalosti
        private void btnSubor_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".xml";
            openFileDialog.Filter = "XML súbor (*.xml)|*.xml|Všetky súbory (*.*)|*.*";
            // Cancelling leaves any previously chosen path in tbSubor.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbSubor.Text = openFileDialog.FileName;
            }
            openFileDialog.Dispose();
        }

        private void btnOdoslat_Click(object sender, EventArgs e)
        {
            // Validation must come first, because Odoslat calls ToString on both SelectedValue
            // properties, which the check ensures are not null.
            if (!SkontrolujPolia()) return;

            try
            {
                // Read failures such as a missing file, and any exception thrown while sending,
                // end in HandleException's error box.
                Odoslat(File.ReadAllText(tbSubor.Text));
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Označí nevyplnené povinné polia; popis je nepovinný.
        /// </summary>
        private bool SkontrolujPolia()
        {
            // Every check runs without stopping at the first failure, so all empty fields are
            // marked at once; Clear first removes marks left by an earlier attempt.
            errProvider.Clear();
            bool valid = true;
            if (cmbTypPodania.SelectedValue == null)
            {
                errProvider.SetError(cmbTypPodania, "Vyberte typ podania");
                valid = false;
            }
            if (cmbModul.SelectedValue == null)
            {
                errProvider.SetError(cmbModul, "Vyberte modul");
                valid = false;
            }
            // Only an exactly empty string fails; text made of spaces passes.
            if (tbLicencia.Text == "")
            {
                errProvider.SetError(tbLicencia, "Zadajte číslo licencie");
                valid = false;
            }
            if (tbIdentifikatorBiznisPripadu.Text == "")
            {
                errProvider.SetError(tbIdentifikatorBiznisPripadu, "Zadajte identifikátor biznis prípadu");
                valid = false;
            }
            if (tbSubor.Text == "")
            {
                errProvider.SetError(btnSubor, "Vyberte XML súbor");
                valid = false;
            }
            return valid;
        }

        private void Odoslat(string xmlData)
        {
            // The wait cursor covers the blocking send and is restored before any message box
            // appears.
            Cursor = Cursors.WaitCursor;
            SendRegistrationResult result = new Communication().CreateAndSend(
                cmbTypPodania.SelectedValue.ToString(),
                xmlData,
                tbIdentifikatorBiznisPripadu.Text,
                tbPopis.Text,
                tbLicencia.Text,
                cmbModul.SelectedValue.ToString(),
                MainDialog.EKRtoken);
            Cursor = Cursors.Default;

            // A negative code means failure, with Description as the error text; otherwise
            // Description is the submission identifier.
            if (result.Code < 0)
            {
                MessageBox.Show(result.Description, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a successful re-login the same submission is sent again.
                if (result.Code == LoginExpiredCode && MainDialog.LoginExpired())
                {
                    // Only code -10 gets here; the recursive call reads MainDialog.EKRtoken again,
                    // so it sends with whatever token the re-login left. Other negative codes or a
                    // failed re-login just return.
                    Odoslat(xmlData);
                }
                return;
            }

            SetActionState("Podanie bolo odoslané");
            MessageBox.Show("Podanie bolo odoslané. Identifikátor podania: " + result.Description, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
