/*
 * Shows filings sent through the portal as a paged list, filtered by the search panel. The
 * constructor fills the two filter combos from code lists cached in MainDialog.Dials, each with a
 * leading "(všetky)" row whose empty external code means no filter. NacitajPodania turns the
 * current criteria, pager state and token into one RegistrationList call, builds a fresh DataTable
 * from the result and rebinds the grid. The search button and the pager events all go through it.
 * The selected row opens a detail window or a consignment overview, reusing a matching window that
 * is already open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lorbenia.MelvoBex.EkrKlient.Properties;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrInterface.Portal;

namespace Lorbenia.MelvoBex.EkrKlient.EKR {
	/// <summary>
	/// Prehľad odoslaných podaní
	/// </summary>
	public partial class frmPrehladPodani : EkrKlient.Misc.BaseForm {
		/// <summary>
		/// Null unless FormDoInitialize sets it; passed unchanged to every RegistrationList call.
		/// </summary>
		private string _identifikatorZasielky;

		public frmPrehladPodani() {
			InitializeComponent();
			SetGridDesign(dgHistoria, false, false, true);

			calDatumOd.Value = DateTime.Today.AddDays(-1);
			calDatumDo.Value = DateTime.Now;
			// The end date is assigned and then marked null, so NacitajPodania sends no upper
			// bound until the user picks one.
			calDatumDo.IsNullDate = true;

			// If a code list is missing, its combo stays unbound, SelectedValue is null, and the
			// query sends null for that criterion.
			NacitajDataTypPodania();
			NacitajDataModul();

			// _identifikatorZasielky is still null here, so the window gets the plain title.
			Text = GetText(_identifikatorZasielky);
		}

		/// <summary>
		/// Opened for one consignment identifier, the start date is cleared so older filings are not
		/// cut off. The identifier is sent with every later query.
		/// </summary>
		public void FormDoInitialize(string identifikatorZasielky) {
			_identifikatorZasielky = identifikatorZasielky;
			calDatumOd.IsNullDate = true;

			Text = GetText(_identifikatorZasielky);
			// The constructor never queries; the first load happens here or on a button or pager
			// event.
			NacitajPodania();
		}

		/// <summary>
		/// Builds the window title, for example "ABC" gives "Prehľad odoslaných podaní k ABC", and
		/// null or "" gives the plain title.
		/// </summary>
		public static string GetText(string arg) {
			return (!String.IsNullOrEmpty(arg) ? "Prehľad odoslaných podaní k " + arg : "Prehľad odoslaných podaní");
		}

		#region Event handlers
		private void NacitajDataTypPodania() {
			if (!MainDialog.Dials.Tables.Contains("EPortalPodanieList")) {
				MessageBox.Show("Prosím načítajte číselníky");
				return;
			}
			DataSet defValues = new DataSet();
			// Keeps only rows whose PrijimanyOdosielany is 1 or 3. Merging them into a new DataSet
			// lets the placeholder row be added without touching the cached table.
			defValues.Merge(MainDialog.Dials.Tables["EPortalPodanieList"].Select("PrijimanyOdosielany=1 or PrijimanyOdosielany=3"));

			// The placeholder's ExternyKod is "", which NacitajPodania turns into null, so
			// choosing "(všetky)" drops the type filter.
			DataRow row = defValues.Tables[0].NewRow();
			row["Nazov"] = "(všetky)";
			row["ZobrazovanyNazov"] = "(všetky)";
			row["PlatnyOdUTC"] = DateTime.Now.AddDays(-1);
			row["ExternyKod"] = "";
			row["Kod"] = "";
			row["PrijimanyOdosielany"] = 3;


			// Inserted at index 0 so it is the first item and the initial selection.
			defValues.Tables[0].Rows.InsertAt(row, 0);

			cmbTypPodania.DisplayMember = "ZobrazovanyNazov";
			cmbTypPodania.ValueMember = "ExternyKod";
			cmbTypPodania.DataSource = defValues.Tables[0];
		}

		private void NacitajDataModul() {
			if (!MainDialog.Dials.Tables.Contains("EPortalModulList")) {
				MessageBox.Show("Prosím načítajte číselníky");
				return;
			}
			// Copy keeps the placeholder row out of the shared code-list table.
			DataTable defValues = MainDialog.Dials.Tables["EPortalModulList"].Copy();

			DataRow row = defValues.NewRow();
			row["Kod"] = "";
			row["ExternyKod"] = "";
			row["Nazov"] = "(všetky)";
			row["ZobrazovanyNazov"] = "(všetky)";
			row["PlatnostOdUTC"] = DateTime.Now.AddDays(-1);

			defValues.Rows.InsertAt(row, 0);

			cmbModul.DisplayMember = "ZobrazovanyNazov";
			cmbModul.ValueMember = "ExternyKod";
			cmbModul.DataSource = defValues;
		}

		/// <summary>
		/// Načítanie podaní s danými kritériami
		/// </summary>
		private void NacitajPodania() {
			try {
				// A new table is built on every call; its column set stays the same, which the
				// one-time grid layout below relies on.
				DataTable dtData = new DataTable("podanie");
				dtData.Columns.Add("ReceivedDateTime", Type.GetType("System.DateTime")); // prijatie podania portálom
				dtData.Columns.Add("RegistrationIdentifier"); // identifikátor Podania
				dtData.Columns.Add("BusinessIdentifier"); // identifikátor biznisPrípadu
				dtData.Columns.Add("RegistrationExternalCode"); // kód Podania
				dtData.Columns.Add("Registration"); // Typ formátu podania
				dtData.Columns.Add("ModulExternalCode"); // kód modulu, v ktorom sa podanie nachádza
				dtData.Columns.Add("Modul"); // Modul
				dtData.Columns.Add("LicenceNumber"); // Číslo licencie
				dtData.Columns.Add("RegistratedWith"); // Podané pomocou
				dtData.Columns.Add("Simple", Type.GetType("System.Boolean")); // kedy to nie je spis => možno otvoriť detail


				// Empty inputs become null so the criterion is left out. Dates go out as local
				// time with their UTC offset appended, for example "...T14:05:00+01:00".
				RegistrationListResult result = (new Communication()).RegistrationList(
					tbLicencia.Text == "" ? null : tbLicencia.Text,
					tbIdentifikatorBiznisPripadu.Text == "" ? null : tbIdentifikatorBiznisPripadu.Text,
					tbPopis.Text == "" ? null : tbPopis.Text,
					cmbTypPodania.SelectedValue == null || cmbTypPodania.SelectedValue.ToString() == "" ? null : cmbTypPodania.SelectedValue.ToString(),
					calDatumOd.IsNullDate ? null : calDatumOd.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"),
					calDatumDo.IsNullDate ? null : calDatumDo.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"),
					cmbModul.SelectedValue == null || cmbModul.SelectedValue.ToString() == "" ? null : cmbModul.SelectedValue.ToString(),
					_identifikatorZasielky, gridPager.RecordsPerPage, gridPager.CurrentPage,
					MainDialog.EKRtoken);
				// A negative code is an error, and the grid keeps its previous data.
				if (result.Code < 0) { // chyba
					MessageBox.Show(result.Description, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// When the login has expired and MainDialog.LoginExpired returns true, the
					// whole query runs again recursively; this call then returns.
					if (result.Code == EkrKlient.Misc.BaseForm.LoginExpiredCode && MainDialog.LoginExpired())
						NacitajPodania();
					return;
				}

				if (result.RegistrationList != null && result.RegistrationList.Detail != null) {
					foreach (RegistrationListDetail item in result.RegistrationList.Detail) {
						DataRow dataRow = dtData.NewRow();
						dataRow["RegistrationIdentifier"] = item.RegistrationIdentifier;
						// Converted to local time so the displayed value matches the local-time
						// date filters.
						dataRow["ReceivedDateTime"] = item.ReceivedDateTime.ToLocalTime();
						dataRow["BusinessIdentifier"] = item.BusinessIdentifier;
						dataRow["ModulExternalCode"] = item.ModulExternalCode;
						dataRow["RegistrationExternalCode"] = item.RegistrationExternalCode;
						dataRow["LicenceNumber"] = item.LicenceNumber;
						dataRow["RegistratedWith"] = item.RegistratedWith;
						dataRow["Simple"] = item.Simple;

						// Display names are looked up by external code in the same code lists that
						// feed the combos.
						dataRow["Modul"] = MainDialog.CISLookupValue("EPortalModulList", "ExternyKod", "ZobrazovanyNazov", item.ModulExternalCode);
						dataRow["Registration"] = MainDialog.CISLookupValue("EPortalPodanieList", "ExternyKod", "ZobrazovanyNazov", item.RegistrationExternalCode);
						dtData.Rows.Add(dataRow);
						dtData.AcceptChanges();
					}
				}

				// nastavenie designu gridu
				dgHistoria.SetDataBinding(dtData, "");
				// RootTable is null only on the first binding, so captions, the date format and
				// the hidden code columns are set once and kept on later rebinds.
				if (dgHistoria.RootTable == null) {
					dgHistoria.RetrieveStructure();
					dgHistoria.RootTable.Columns["RegistrationIdentifier"].Caption = "Identifikátor";
					dgHistoria.RootTable.Columns["ReceivedDateTime"].Caption = "Dátum a čas prijatia v EKR";
					dgHistoria.RootTable.Columns["ReceivedDateTime"].FormatString = "dd.MM.yyyy HH:mm:ss";
					dgHistoria.RootTable.Columns["BusinessIdentifier"].Caption = "Identifikátor biznis prípadu";
					dgHistoria.RootTable.Columns["Modul"].Caption = "Modul";
					dgHistoria.RootTable.Columns["Registration"].Caption = "Typ podania";
					dgHistoria.RootTable.Columns["LicenceNumber"].Caption = "Licencia";
					dgHistoria.RootTable.Columns["RegistratedWith"].Caption = "Podal";

					dgHistoria.RootTable.Columns["ModulExternalCode"].Visible = false;
					dgHistoria.RootTable.Columns["RegistrationExternalCode"].Visible = false;
					dgHistoria.RootTable.Columns["Simple"].Visible = false;
				}
				dgHistoria.Update();
				// Without a RegistrationList there are no records to page through.
				gridPager.TotalRecords = result.RegistrationList != null ? result.RegistrationList.TotalCount : 0;

			} catch (Exception ex) {
				// Any failure, including one from the service call, is only reported, and paging
				// state is left unchanged.
				MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void frmPrehladPodani_Load(object sender, EventArgs e) {
			// Takes the font of the first form in Application.OpenForms.
			this.Font = System.Windows.Forms.Application.OpenForms[0].Font;
		}

		private void btnAktualizuj_Click(object sender, EventArgs e) {
			// New criteria always start from the first page; the pager supplies the page size.
			gridPager.CurrentPage = 1;
			NacitajPodania();
		}

		private void btnDetail_Click(object sender, EventArgs e) {
			try {
				if (!IsGridRowValid(this.dgHistoria)) {
					MessageBox.Show("Označte záznam pre zobrazenie detailu", "Info o zobrazení detailu", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// Only rows with Simple true open a detail; null, DBNull or false does nothing and
				// shows no message. A grid double-click also lands here.
				if (dgHistoria.GetRow().Cells["Simple"].Value != null && dgHistoria.GetRow().Cells["Simple"].Value != DBNull.Value && Convert.ToBoolean(dgHistoria.GetRow().Cells["Simple"].Value) != false) {
					string registrationIdentifier = dgHistoria.GetRow().Cells["RegistrationIdentifier"].Value.ToString();

	                // An open detail window whose text matches frmPodanieDetail.GetText for this
	                // identifier gets focus instead of a second copy being opened.
	                frmPodanieDetail child = MainDialog.FindForm<frmPodanieDetail>(frmPodanieDetail.GetText(registrationIdentifier));
					if (child != null) {
						child.Focus();
					} else {
						child = new frmPodanieDetail();
						// Hands over the whole underlying DataRow, including the hidden code
						// columns.
						child.FormDoInitialize(((dgHistoria.GetRow().DataRow as DataRowView).Row));
						child.MdiParent = MdiParent;
						child.Show();
						// If the child's own loading failed, it is closed right after being shown.
						if (!child.CallSucceeded) {
							child.Close();
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnZasielky_Click(object sender, EventArgs e) {
			try {
				if (!IsGridRowValid(this.dgHistoria)) {
					MessageBox.Show("Označte záznam pre zobrazenie detailu", "Info o zobrazení detailu", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// Unlike Detail, this works for any row, whatever its Simple value.
				string registrationIdentifier = dgHistoria.GetRow().Cells["RegistrationIdentifier"].Value.ToString();
	            frmPrehladPrijatychZasielok child = MainDialog.FindForm<frmPrehladPrijatychZasielok>(frmPrehladPrijatychZasielok.GetText(registrationIdentifier));
				if (child != null) {
					child.Focus();
				} else {
					child = new frmPrehladPrijatychZasielok();
					// The overview is opened for the selected filing's identifier.
					child.FormDoInitialize(registrationIdentifier);
					child.MdiParent = MdiParent;
					child.Show();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The arguments are not used; NacitajPodania reads CurrentPage and RecordsPerPage directly
		/// from the pager.
		/// </summary>
		private void gridPager_PageChanged(long newPage, long pageSize) {
			NacitajPodania();
		}

		private void gridPager_PageSizeChanged(long pageSize) {
			NacitajPodania();
		}

                #endregion
    }
}
