/*
 * Lists consignments received from the portal in a paged grid, filtered on the server by the
 * search panel's fields and, optionally, by one submission identifier. The Search button,
 * FormDoInitialize and the Pager's page and page-size events all lead to NacitajPrijateZasielky.
 * That method reads the filters and the Pager's page state, calls Communication.ConsignmentList,
 * rebuilds a DataTable and binds it to the grid. The Otvoriť and Podania buttons work on the
 * current grid row. They reuse an open window whose title matches, or open a new MDI child. The
 * type and module combos are filled on Load from the shared codebook tables in MainDialog.Dials.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lorbenia.MelvoBex.EkrInterface.Portal;
using System.Linq;
using Janus.Windows.GridEX;
using Lorbenia.MelvoBex.EkrInterface.Communication;
using Lorbenia.MelvoBex.EkrKlient.Misc;

namespace Lorbenia.MelvoBex.EkrKlient.EKR
{
    /// <summary>
    /// Overview of consignments received from the portal. It filters on the server and pages the
    /// results, using the Pager's page number and page size. Opening a row marks it read in the
    /// grid and shows its detail window.
    /// </summary>
    public class frmPrehladPrijatychZasielok : BaseForm
    {
        #region Premenne

        /// <summary>
        /// Identifier of the submission this overview is limited to. It stays null unless
        /// FormDoInitialize sets it. Every search passes it to ConsignmentList, and the form title
        /// is built from it.
        /// </summary>
        private string _identifikatorPodania;

        #endregion

        #region EditorControls

        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.CheckBox cbPrecitana;
        private System.Windows.Forms.Label lblModul;
        private System.Windows.Forms.ComboBox cmbModul;
        private System.Windows.Forms.Label lblIdentifikatorBiznisPripadu;
        private System.Windows.Forms.TextBox tbIdentifikatorBiznisPripadu;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblDatumDo;
        private Janus.Windows.CalendarCombo.CalendarCombo calDatumDo;
        private System.Windows.Forms.Label lblLicencia;
        private System.Windows.Forms.Label lblDatumOd;
        private Janus.Windows.CalendarCombo.CalendarCombo calDatumOd;
        private FlowLayoutPanel flowPanelButtons;
        /// <summary>
        /// Holds the current page and the records per page that each search sends. Its PageChanged
        /// and PageSizeChanged events reload the grid.
        /// </summary>
        private Misc.Pager gridPager;
        /// <summary>
        /// Bound to a new DataTable on every successful search. Its column layout is built only
        /// once, on the first binding.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridMain;
        private System.Windows.Forms.ComboBox cmbTypZasielky;
        private System.Windows.Forms.TextBox tbLicencia;
        private System.Windows.Forms.Button btnOtvorit;
        private System.Windows.Forms.Button btnPodania;
        private IContainer components;
        #endregion

        #region Konstruktory

        public frmPrehladPrijatychZasielok()
        {
            // Must run first, because the following lines set values on the calendars and checkbox
            // it creates.
            InitializeComponent();

            // Default range starts yesterday. The to-date gets a value but is then shown as empty.
            calDatumOd.Value = DateTime.Today.AddDays(-1);
            calDatumDo.Value = DateTime.Now;
            calDatumDo.IsNullDate = true;

            // Starting in the third state makes the first search send -1 for the read filter, not
            // 0 or 1.
            cbPrecitana.CheckState = CheckState.Indeterminate;
            // _identifikatorPodania is still null here, so the generic title is used.
            this.Text = frmPrehladPrijatychZasielok.GetText(_identifikatorPodania);
        }

        /// <summary>
        /// Nastavenie formulara
        /// </summary>
        /// <param name="identifikatorPodania">Identifikator podania</param>
        public void FormDoInitialize(string identifikatorPodania)
        {
            // Stored before the search below, because NacitajPrijateZasielky reads this field for
            // the submission filter.
            this._identifikatorPodania = identifikatorPodania;
            // When opened for one submission, the from-date is cleared so all of its consignments
            // are listed. The search then runs immediately.
            calDatumOd.IsNullDate = true;
            this.Text = frmPrehladPrijatychZasielok.GetText(_identifikatorPodania);
            // The handler ignores its sender and arguments, so passing null is fine. It resets the
            // Pager to page 1 before loading.
            this.btnSearch_Click(null, null);            
        }

        #endregion

        #region Eventy

        /// <summary>
        /// Load runs when the form is first shown. A search started by FormDoInitialize before that
        /// finds both combos still unbound and sends no type or module filter.
        /// </summary>
        private void frmPrehladPrijatychZasielok_Load(object sender, EventArgs e)
        {
            // Takes the font of the first open form.
            this.Font = Application.OpenForms[0].Font;
            NacitajDataTypZasielky();
            NacitajDataModul();
            SetGridDesign(gridMain, false, false, true);
        }
        #endregion

        #region Metody

        /// <summary>
        /// The returned title also serves as the lookup key for FindForm. A null or empty arg gives
        /// the plain title, otherwise the identifier is appended after "k".
        /// </summary>
        public static string GetText(string arg)
        {
            if ((arg == null) || (arg == ""))
            {
                return "Prehľad prijatých zásielok";
            }

            // For example, GetText("ABC") gives "Prehľad prijatých zásielok k ABC". Another form
            // can build the same string to find this window.
            return "Prehľad prijatých zásielok k " + arg;
        }
        #endregion

        #region Pager
        /// <summary>
        /// Runs one server query for the current filters and Pager page, and replaces the grid
        /// contents. On a null result, an error code or an exception, a message box is shown and
        /// the grid and Pager total are left as they were.
        /// </summary>
        private void NacitajPrijateZasielky()
        {
            try
            {
                // A fresh table each call, so rows from the previous page or search are dropped
                // when it is bound.
                DataTable dtb = new DataTable();

                // These column names are used again below for captions, hiding and the bold
                // condition, and in the click handlers' cell lookups. A rename must be made in all
                // of those places.
                dtb.Columns.Add("DatumACasVytvorenia", typeof(DateTime));
                dtb.Columns.Add("Identifikator");
                dtb.Columns.Add("IdentifikatorBiznisPripadu");
                dtb.Columns.Add("TypZasielky");
                dtb.Columns.Add("TypZasielkyExternyKod");
                dtb.Columns.Add("Modul");
                dtb.Columns.Add("ModulExternyKod");
                dtb.Columns.Add("Licencia");
                dtb.Columns.Add("Precitana");

                // A new instance per call. Its ErrorMessage is read only when the call returns
                // null.
                Communication comm = new Communication();
                // Empty text boxes and the "(všetky)" rows (empty ExternyKod) are sent as null, so
                // that filter is left out. The read checkbox maps Checked to 1, Unchecked to 0 and
                // Indeterminate to -1. Dates go out in local time with their UTC offset, for
                // example "+01:00".
                ConsignmentListResult result = comm.ConsignmentList(tbLicencia.Text == "" ? null : tbLicencia.Text,
                                                                    tbIdentifikatorBiznisPripadu.Text == "" ? null : tbIdentifikatorBiznisPripadu.Text,
                                                                    null,
                                                                    cbPrecitana.CheckState == CheckState.Checked ? 1 : cbPrecitana.CheckState == CheckState.Unchecked ? 0 : -1,
                                                                    cmbTypZasielky.SelectedValue == null || cmbTypZasielky.SelectedValue.ToString() == "" ? null : cmbTypZasielky.SelectedValue.ToString(),
                                                                    calDatumOd.IsNullDate ? null : calDatumOd.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                                                                    calDatumDo.IsNullDate ? null : calDatumDo.Value.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                                                                    cmbModul.SelectedValue == null || cmbModul.SelectedValue.ToString() == "" ? null : cmbModul.SelectedValue.ToString(),
                                                                    _identifikatorPodania,
                                                                    gridPager.RecordsPerPage,
                                                                    gridPager.CurrentPage,
                                                                    MainDialog.EKRtoken);

                // A null result leaves the previous rows and TotalRecords in place.
                if (result == null)
                {
                    MessageBox.Show(comm.ErrorMessage, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                // Any negative code is treated as an error, and its description is shown under
                // this form's title.
                if (result.Code < 0)
                {
                    MessageBox.Show(result.Description, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a successful re-login the same query runs again with the same filters
                    // and page. This repeats as long as the code stays LoginExpiredCode and
                    // LoginExpired returns true.
                    if (result.Code == LoginExpiredCode && MainDialog.LoginExpired())
                    {
                        // Recursive call with unchanged filters and page. The outer call then
                        // returns without touching the grid.
                        NacitajPrijateZasielky();
                    }

                    return;
                }
                // If the list or its Detail is null, an empty table is still bound, which clears
                // the grid.
                if (result.ConsignmentList != null)
                {
                    if (result.ConsignmentList.Detail != null)
                    {
                        foreach (ConsignmentListDetail zasielka in result.ConsignmentList.Detail)
                        {
                            DataRow dataRow = dtb.NewRow();

                            dataRow["Identifikator"] = zasielka.ConsignmentIdentifier;
                            dataRow["TypZasielkyExternyKod"] = zasielka.ConsignmentExternalCode;
                            // Looks up the display name for the external code in the type
                            // codebook, so the grid shows a readable type. The raw code is kept in
                            // the hidden TypZasielkyExternyKod column.
                            dataRow["TypZasielky"] = MainDialog.CISLookupValue("EPortalPodanieList", "ExternyKod", "ZobrazovanyNazov",
                                                                        zasielka.ConsignmentExternalCode);

                            dataRow["ModulExternyKod"] = zasielka.ModulExternalCode;
                            dataRow["Modul"] = MainDialog.CISLookupValue("EPortalModulList", "ExternyKod", "ZobrazovanyNazov",
                                                                        zasielka.ModulExternalCode);

                            dataRow["Licencia"] = zasielka.LicenceNumber;
                            dataRow["IdentifikatorBiznisPripadu"] = zasielka.BusinessIdentifier;
                            // The creation time is converted to local time before display. The
                            // grid then formats it as dd.MM.yyyy HH:mm:ss.
                            dataRow["DatumACasVytvorenia"] = zasielka.CreatedDateTime.ToLocalTime();
                            dataRow["Precitana"] = zasielka.IsRead;

                            dtb.Rows.Add(dataRow);
                            // Each row is accepted straight away, so the bound table holds no
                            // pending additions.
                            dtb.AcceptChanges();
                        }
                    }
                }
                // Binding happens before the structure check, so RetrieveStructure below reads
                // columns from the table that was just bound.
                gridMain.SetDataBinding(dtb, "");
                // Grid structure, captions and the bold condition are built only on the first
                // binding. Later searches rebind a table with the same column names, so those
                // names must stay identical.
                if (gridMain.RootTable == null)
                {
                    // Creates grid columns from the bound table's columns. That is why the
                    // captions and visibility can then be set by column name.
                    gridMain.RetrieveStructure();
                    // Rows whose Precitana equals false are shown in bold, marking them as unread.
                    GridEXFormatCondition condition = new GridEXFormatCondition(gridMain.RootTable.Columns["Precitana"], ConditionOperator.Equal, false);
                    condition.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
                    gridMain.RootTable.FormatConditions.Add(condition);

                    gridMain.RootTable.Columns["Identifikator"].Caption = "Identifikátor";
                    gridMain.RootTable.Columns["TypZasielky"].Caption = "Typ Zásielky";
                    gridMain.RootTable.Columns["Modul"].Caption = "Modul";
                    gridMain.RootTable.Columns["Licencia"].Caption = "Licencia";
                    gridMain.RootTable.Columns["IdentifikatorBiznisPripadu"].Caption = "Identifikátor biznis prípadu";
                    gridMain.RootTable.Columns["DatumACasVytvorenia"].Caption = "Dátum a čas vytvorenia";
                    gridMain.RootTable.Columns["DatumACasVytvorenia"].FormatString = "dd.MM.yyyy HH:mm:ss";

                    // Hidden columns stay in the DataRow. The condition on Precitana and the
                    // detail form still use them.
                    gridMain.RootTable.Columns["Precitana"].Visible = false;
                    gridMain.RootTable.Columns["TypZasielkyExternyKod"].Visible = false;
                    gridMain.RootTable.Columns["ModulExternyKod"].Visible = false;
                }

                // The Pager gets the count reported in the result, not the number of rows just
                // bound. A null list sets it to 0.
                gridPager.TotalRecords = result.ConsignmentList != null ? result.ConsignmentList.TotalCount : 0;

            }
            catch (Exception ex)
            {
                // Catches failures from the call, the lookups and the grid setup alike. Whatever
                // was bound before the failure stays in the grid.
                MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Nacitanie dat
        /// <summary>
        /// Nacitanie dat do combo Typ zasielky
        /// </summary>
        private void NacitajDataTypZasielky()
        {
            // Without this table the combo stays unbound. Its SelectedValue is then null, so the
            // search runs with no type filter.
            if (!MainDialog.Dials.Tables.Contains("EPortalPodanieList"))
            {
                // The form stays open with an unbound combo, so searches run with no type filter.
                MessageBox.Show("Prosím načítajte číselníky");
                return;
            }

            DataSet ds = new DataSet();
            // Only rows with PrijimanyOdosielany 2 or 3 are offered. Merge copies them into a new
            // table, so the placeholder row below never reaches the shared Dials table.
            ds.Merge(MainDialog.Dials.Tables["EPortalPodanieList"].Select("PrijimanyOdosielany=2 or PrijimanyOdosielany=3"));

            // NewRow uses the merged table's schema, so it has the same columns as the codebook
            // table.
            DataRow newRow = ds.Tables[0].NewRow();
            newRow["Nazov"] = "(všetky)";
            newRow["ZobrazovanyNazov"] = "(všetky)";
            newRow["PlatnyOdUTC"] = DateTime.Now.AddDays(-1);
            // An empty ExternyKod is turned into a null type filter when the search runs.
            newRow["ExternyKod"] = "";
            newRow["Kod"] = "";
            // Set to 3 so the placeholder fits the same PrijimanyOdosielany values as the merged
            // rows.
            newRow["PrijimanyOdosielany"] = 3;
            // Placed at index 0, so the placeholder is the first item and the initial selection.
            // The first search therefore has no type filter.
            ds.Tables[0].Rows.InsertAt(newRow, 0);

            cmbTypZasielky.DisplayMember = "ZobrazovanyNazov";
            cmbTypZasielky.ValueMember = "ExternyKod";
            // DisplayMember and ValueMember are set before DataSource, so the combo binds with the
            // right columns.
            cmbTypZasielky.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Nacitanie dat do combo Modul
        /// </summary>
        private void NacitajDataModul()
        {
            // Without this table the combo stays unbound and the search runs with no module
            // filter.
            if (!MainDialog.Dials.Tables.Contains("EPortalModulList"))
            {
                MessageBox.Show("Prosím načítajte číselníky");
                return;
            }

            // Works on a copy so the "(všetky)" row is not added to the shared Dials table.
            DataTable tab = MainDialog.Dials.Tables["EPortalModulList"].Copy();
            DataRow newRow = tab.NewRow();
            newRow["Kod"] = "";
            newRow["ExternyKod"] = "";
            newRow["Nazov"] = "(všetky)";
            newRow["ZobrazovanyNazov"] = "(všetky)";
            newRow["PlatnostOdUTC"] = DateTime.Now.AddDays(-1);
            // Also placed first, so a module filter is off until the user picks a module.
            tab.Rows.InsertAt(newRow, 0);

            cmbModul.DisplayMember = "ZobrazovanyNazov";
            cmbModul.ValueMember = "ExternyKod";
            cmbModul.DataSource = tab;
        }
        #endregion

        #region UDALOSTI
        #region btnSearch_Click
        /// <summary>
        /// Obsluha udalosti click na button btnSearch
        /// </summary>
        /// <param name="sender">Odosielatel udalosti</param>
        /// <param name="e">Parametre udalosti</param>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // A new search starts at page 1, so a page number left from earlier filters is not
            // applied to the new result.
            this.gridPager.CurrentPage = 1;

            // Reads the filters anew, so changes typed since the last search take effect here.
            this.NacitajPrijateZasielky();
        }
        #endregion btnSearch_Click
        #endregion
        #region EventsAndMethods

        /// <summary>
        /// Also wired to the grid's DoubleClick, so double-clicking a row does the same thing.
        /// </summary>
        private void btnOtvorit_Click(object sender, EventArgs e)
        {
            try
            {
                // IsGridRowValid comes from the base form. Without a valid current row, only an
                // info message is shown.
                if (!IsGridRowValid(gridMain))
                {
                    MessageBox.Show("Označte záznam pre zobrazenie detailu", "Info o zobrazení detailu",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // This only sets Precitana on the bound row, which removes the bold style. Nothing
                // here sends the read state to the server.
                gridMain.GetRow().BeginEdit();
                // Editing inside BeginEdit/EndEdit commits the value to the bound DataRow. The
                // bold condition on Precitana then stops matching that row.
                gridMain.GetRow().Cells["Precitana"].Value = true;
                gridMain.GetRow().EndEdit();

                // The consignment identifier is both the key for the existing-window lookup and
                // part of the detail window's title.
                string idZasielky = gridMain.GetRow().Cells["Identifikator"].Value.ToString();
                // The detail window's title serves as its key. If a window for this identifier is
                // already open, it is focused instead of opening a second one.
                frmPrijataZasielkaDetail f = MainDialog.FindForm<frmPrijataZasielkaDetail>(frmPrijataZasielkaDetail.GetText(idZasielky));

                if (f != null)
                {
                    f.Focus();
                }
                else
                {
                    f = new frmPrijataZasielkaDetail();
                    // The detail form receives the underlying DataRow, including the hidden
                    // external-code columns.
                    f.FormDoInitialize(((DataRowView)gridMain.GetRow().DataRow).Row);                    
                    // The detail window joins the same MDI parent as this overview.
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Pager already holds the new page and size; the reload reads them from it.
        /// </summary>
        private void gridPager_PageChanged(long newPage, long pageSize)
        {
            NacitajPrijateZasielky();
        }

        /// <summary>
        /// Page size changes reload with the Pager's current page number.
        /// </summary>
        private void gridPager_PageSizeChanged(long pageSize)
        {
            NacitajPrijateZasielky();
        }

        /// <summary>
        /// Opens the submissions overview for the selected row's Identifikator. An already open one
        /// for the same identifier is brought to the front.
        /// </summary>
        private void btnPodania_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsGridRowValid(gridMain))
                {
                    MessageBox.Show("Označte záznam pre zobrazenie detailu", "Info o zobrazení detailu",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

              
                string key = gridMain.GetRow().Cells["Identifikator"].Value.ToString();
                // Reuses an open submissions overview for this identifier, found by its title.
                frmPrehladPodani f = MainDialog.FindForm<frmPrehladPodani>(frmPrehladPodani.GetText(key));

                if (f != null)
                {
                    f.Focus();
                }
                else
                {
                    f = new frmPrehladPodani();
                    // FormDoInitialize runs before Show, matching the order this form's own
                    // FormDoInitialize expects.
                    f.FormDoInitialize(gridMain.GetRow().Cells["Identifikator"].Value.ToString());                    
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Neznáma chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer components container when called from Dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the layout: the search panel is docked at the top, the buttons and Pager at the
        /// bottom, and the grid fills the rest. It wires btnSearch to the search, and both
        /// btnOtvorit and the grid's DoubleClick to btnOtvorit_Click. It also hooks the Pager's two
        /// events and the Load handler. Both calendars start as null dates and the read checkbox
        /// allows three states. The Pager starts at 10 records per page, with options 10, 20, 50,
        /// 100 and 200.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.cmbTypZasielky = new System.Windows.Forms.ComboBox();
            this.tbLicencia = new System.Windows.Forms.TextBox();
            this.lblTyp = new System.Windows.Forms.Label();
            this.cbPrecitana = new System.Windows.Forms.CheckBox();
            this.lblModul = new System.Windows.Forms.Label();
            this.cmbModul = new System.Windows.Forms.ComboBox();
            this.lblIdentifikatorBiznisPripadu = new System.Windows.Forms.Label();
            this.tbIdentifikatorBiznisPripadu = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblDatumDo = new System.Windows.Forms.Label();
            this.calDatumDo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.lblLicencia = new System.Windows.Forms.Label();
            this.lblDatumOd = new System.Windows.Forms.Label();
            this.calDatumOd = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.flowPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOtvorit = new System.Windows.Forms.Button();
            this.btnPodania = new System.Windows.Forms.Button();
            this.gridPager = new Lorbenia.MelvoBex.EkrKlient.Misc.Pager();
            this.gridMain = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.flowPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.cmbTypZasielky);
            this.pnlSearch.Controls.Add(this.tbLicencia);
            this.pnlSearch.Controls.Add(this.lblTyp);
            this.pnlSearch.Controls.Add(this.cbPrecitana);
            this.pnlSearch.Controls.Add(this.lblModul);
            this.pnlSearch.Controls.Add(this.cmbModul);
            this.pnlSearch.Controls.Add(this.lblIdentifikatorBiznisPripadu);
            this.pnlSearch.Controls.Add(this.tbIdentifikatorBiznisPripadu);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.lblDatumDo);
            this.pnlSearch.Controls.Add(this.calDatumDo);
            this.pnlSearch.Controls.Add(this.lblLicencia);
            this.pnlSearch.Controls.Add(this.lblDatumOd);
            this.pnlSearch.Controls.Add(this.calDatumOd);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(842, 136);
            this.pnlSearch.TabIndex = 2;
            // 
            // cmbTypZasielky
            // 
            this.cmbTypZasielky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTypZasielky.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypZasielky.FormattingEnabled = true;
            this.cmbTypZasielky.Location = new System.Drawing.Point(463, 66);
            this.cmbTypZasielky.Name = "cmbTypZasielky";
            this.cmbTypZasielky.Size = new System.Drawing.Size(367, 23);
            this.cmbTypZasielky.TabIndex = 6;
            // 
            // tbLicencia
            // 
            this.tbLicencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLicencia.Location = new System.Drawing.Point(463, 12);
            this.tbLicencia.MaxLength = 50;
            this.tbLicencia.Name = "tbLicencia";
            this.tbLicencia.Size = new System.Drawing.Size(367, 21);
            this.tbLicencia.TabIndex = 4;
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(385, 69);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(72, 15);
            this.lblTyp.TabIndex = 21;
            this.lblTyp.Text = "Typ zásielky";
            this.lblTyp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPrecitana
            // 
            this.cbPrecitana.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
            this.cbPrecitana.Location = new System.Drawing.Point(54, 91);
            this.cbPrecitana.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cbPrecitana.Name = "cbPrecitana";
            this.cbPrecitana.Size = new System.Drawing.Size(80, 19);
            this.cbPrecitana.TabIndex = 4;
            this.cbPrecitana.Text = "Prečítaná";
            this.cbPrecitana.ThreeState = true;
            this.cbPrecitana.UseVisualStyleBackColor = true;
            // 
            // lblModul
            // 
            this.lblModul.AutoSize = true;
            this.lblModul.Location = new System.Drawing.Point(71, 68);
            this.lblModul.Name = "lblModul";
            this.lblModul.Size = new System.Drawing.Size(42, 15);
            this.lblModul.TabIndex = 18;
            this.lblModul.Text = "Modul";
            this.lblModul.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbModul
            // 
            this.cmbModul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModul.FormattingEnabled = true;
            this.cmbModul.Location = new System.Drawing.Point(119, 65);
            this.cmbModul.Name = "cmbModul";
            this.cmbModul.Size = new System.Drawing.Size(164, 23);
            this.cmbModul.TabIndex = 3;
            // 
            // lblIdentifikatorBiznisPripadu
            // 
            this.lblIdentifikatorBiznisPripadu.AutoSize = true;
            this.lblIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(307, 42);
            this.lblIdentifikatorBiznisPripadu.Name = "lblIdentifikatorBiznisPripadu";
            this.lblIdentifikatorBiznisPripadu.Size = new System.Drawing.Size(150, 15);
            this.lblIdentifikatorBiznisPripadu.TabIndex = 20;
            this.lblIdentifikatorBiznisPripadu.Text = "Identifikátor biznis prípadu";
            this.lblIdentifikatorBiznisPripadu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIdentifikatorBiznisPripadu
            // 
            this.tbIdentifikatorBiznisPripadu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbIdentifikatorBiznisPripadu.Location = new System.Drawing.Point(463, 39);
            this.tbIdentifikatorBiznisPripadu.MaxLength = 50;
            this.tbIdentifikatorBiznisPripadu.Name = "tbIdentifikatorBiznisPripadu";
            this.tbIdentifikatorBiznisPripadu.Size = new System.Drawing.Size(367, 21);
            this.tbIdentifikatorBiznisPripadu.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Location = new System.Drawing.Point(747, 97);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 27);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Tag = "#9507";
            this.btnSearch.Text = "&Vyhľadať";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDatumDo
            // 
            this.lblDatumDo.AutoSize = true;
            this.lblDatumDo.Location = new System.Drawing.Point(12, 42);
            this.lblDatumDo.Name = "lblDatumDo";
            this.lblDatumDo.Size = new System.Drawing.Size(101, 15);
            this.lblDatumDo.TabIndex = 15;
            this.lblDatumDo.Text = "Dátum prijatia do";
            this.lblDatumDo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // calDatumDo
            // 
            this.calDatumDo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.ShortDate;
            // 
            // calDatumDo.DropDownCalendar
            // 
            this.calDatumDo.DropDownCalendar.Name = "";
            this.calDatumDo.IsNullDate = true;
            this.calDatumDo.Location = new System.Drawing.Point(119, 38);
            this.calDatumDo.Name = "calDatumDo";
            this.calDatumDo.Nullable = true;
            this.calDatumDo.NullButtonText = "Zrušiť";
            this.calDatumDo.ShowNullButton = true;
            this.calDatumDo.Size = new System.Drawing.Size(164, 21);
            this.calDatumDo.TabIndex = 2;
            this.calDatumDo.TodayButtonText = "Dnes";
            // 
            // lblLicencia
            // 
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.Location = new System.Drawing.Point(404, 15);
            this.lblLicencia.Name = "lblLicencia";
            this.lblLicencia.Size = new System.Drawing.Size(53, 15);
            this.lblLicencia.TabIndex = 19;
            this.lblLicencia.Text = "Licencia";
            this.lblLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDatumOd
            // 
            this.lblDatumOd.AutoSize = true;
            this.lblDatumOd.Location = new System.Drawing.Point(12, 15);
            this.lblDatumOd.Name = "lblDatumOd";
            this.lblDatumOd.Size = new System.Drawing.Size(101, 15);
            this.lblDatumOd.TabIndex = 14;
            this.lblDatumOd.Text = "Dátum prijatia od";
            this.lblDatumOd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // calDatumOd
            // 
            this.calDatumOd.DateFormat = Janus.Windows.CalendarCombo.DateFormat.ShortDate;
            // 
            // calDatumOd.DropDownCalendar
            // 
            this.calDatumOd.DropDownCalendar.Name = "";
            this.calDatumOd.IsNullDate = true;
            this.calDatumOd.Location = new System.Drawing.Point(119, 11);
            this.calDatumOd.Name = "calDatumOd";
            this.calDatumOd.Nullable = true;
            this.calDatumOd.NullButtonText = "Zrušiť";
            this.calDatumOd.ShowNullButton = true;
            this.calDatumOd.Size = new System.Drawing.Size(164, 21);
            this.calDatumOd.TabIndex = 1;
            this.calDatumOd.TodayButtonText = "Dnes";
            // 
            // flowPanelButtons
            // 
            this.flowPanelButtons.Controls.Add(this.btnOtvorit);
            this.flowPanelButtons.Controls.Add(this.btnPodania);
            this.flowPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowPanelButtons.Location = new System.Drawing.Point(0, 542);
            this.flowPanelButtons.Name = "flowPanelButtons";
            this.flowPanelButtons.Size = new System.Drawing.Size(842, 31);
            this.flowPanelButtons.TabIndex = 5;
            // 
            // btnOtvorit
            // 
            this.btnOtvorit.Location = new System.Drawing.Point(752, 3);
            this.btnOtvorit.Name = "btnOtvorit";
            this.btnOtvorit.Size = new System.Drawing.Size(87, 27);
            this.btnOtvorit.TabIndex = 1;
            this.btnOtvorit.Text = "Otvoriť";
            this.btnOtvorit.UseVisualStyleBackColor = true;
            this.btnOtvorit.Click += new System.EventHandler(this.btnOtvorit_Click);
            // 
            // btnPodania
            // 
            this.btnPodania.Location = new System.Drawing.Point(659, 3);
            this.btnPodania.Name = "btnPodania";
            this.btnPodania.Size = new System.Drawing.Size(87, 27);
            this.btnPodania.TabIndex = 0;
            this.btnPodania.Text = "Podania";
            this.btnPodania.UseVisualStyleBackColor = true;
            this.btnPodania.Click += new System.EventHandler(this.btnPodania_Click);
            // 
            // gridPager
            // 
            this.gridPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridPager.Location = new System.Drawing.Point(0, 515);
            this.gridPager.Name = "gridPager";
            this.gridPager.Padding = new System.Windows.Forms.Padding(2);
            this.gridPager.PagingEnabled = true;
            this.gridPager.PagingOptions = "10;20;50;100;200";
            this.gridPager.RecordsPerPage = 10;
            this.gridPager.Size = new System.Drawing.Size(842, 27);
            this.gridPager.TabIndex = 12;
            this.gridPager.PageChanged += new Lorbenia.MelvoBex.EkrKlient.Misc.Pager.DPageChanged(this.gridPager_PageChanged);
            this.gridPager.PageSizeChanged += new Lorbenia.MelvoBex.EkrKlient.Misc.Pager.DPageSizeChanged(this.gridPager_PageSizeChanged);
            // 
            // gridMain
            // 
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 136);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(842, 379);
            this.gridMain.TabIndex = 11;
            this.gridMain.DoubleClick += new System.EventHandler(this.btnOtvorit_Click);
            // 
            // frmPrehladPrijatychZasielok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 573);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.gridPager);
            this.Controls.Add(this.flowPanelButtons);
            this.Controls.Add(this.pnlSearch);
            this.Name = "frmPrehladPrijatychZasielok";
            this.Text = "Prehľad prijatých zásielok";
            this.Load += new System.EventHandler(this.frmPrehladPrijatychZasielok_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.flowPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
