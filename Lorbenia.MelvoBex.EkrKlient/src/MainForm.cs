/*
 * Main MDI window of the client. It keeps the login token and the code-list DataSet as public
 * properties, and it turns menu commands into dialogs, child windows and calls on Admin. The
 * constructor builds the controls, sets MainDialog and reads the code-list path. The first
 * activation then calls RefreshApplication, which sets the menu state and loads the code lists
 * through RefreshCIS. Later, uiCommandManager_CommandClick dispatches each menu click by its key
 * string. Whether EKRtoken is null decides which communication commands are enabled, and
 * aktualizujEKRMenu re-applies that after login, logout and each opening of the communication
 * menu.
 */
namespace Lorbenia.MelvoBex.EkrKlient
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Janus.Windows.UI.Tab;
    using Lorbenia.MelvoBex.EkrKlient.Misc;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.Dock;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Threading;
    using Lorbenia.MelvoBex.EkrInterface.Admin;
	using System.IO;

    /// <summary>
    /// Children opened from the menu get this form as MdiParent and are found again through
    /// FindForm, so at most one overview or submission window of each type is open at a time.
    /// </summary>
    public class MainForm : BaseForm
    {
        public delegate void DAddTab(UITab tabCtl, UITabPage tabPage);

        /// <summary>
        /// Owns the command manager and the panel manager created in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private IContainer components;
        protected UIPanelManager uiPanelManager;
        protected StatusStrip statusBar;
        /// <summary>
        /// Raises CommandClick and CommandPopup for every command registered with it, including the
        /// copies placed in menus, and both events are handled by key.
        /// </summary>
        protected UICommandManager uiCommandManager;
        protected UIRebar BottomRebar1;
        protected UIRebar LeftRebar1;
        protected UIRebar RightRebar1;
        protected UIRebar TopRebar1;
        protected UICommandBar uiCommandBar;
        /// <summary>
        /// Most commands come in pairs that share a key. The one registered in
        /// uiCommandManager.Commands carries the text, and the copy added to a menu or submenu
        /// (often named with a trailing digit) refers to it by that key.
        /// </summary>
        protected UICommand cmdSubor;
        protected UICommand cmdHlavneKoniec;
        protected UICommand Separator1;
        protected UICommand cmdHlavneKoniec1;
        protected UICommand cmdOkno;
        protected UICommand Separator4;
        protected UICommand cmdOknoZavri1;
        protected UICommand cmdOknoZavri;
        private UICommand cmdHelp;
        private UICommand cmdHlavneTlac1;
        private UICommand cmdHlavneTlac;
        private UICommand cmdEKR;
        private UICommand cmdEKRLogin1;
        private UICommand cmdEKRPrijateDoc1;
        private UICommand cmdEKROdoslaneDoc1;
        private UICommand cmdEKRLogin;
        private UICommand cmdEKRPrijateDoc;
        private UICommand cmdEKROdoslaneDoc;
        private UICommand cmdEKRLogout1;
        private UICommand Separator2;
        private UICommand cmdEKRLogout;
        private UICommand cmdHlavne1;
        private UICommand cmdEKR1;
        private UICommand cmdOkno1;
        private UICommand cmdHelp1;
        private UICommand cmdAbout1;
        private UICommand cmdAbout;
        private UICommand cmdPrirucka;
        private UICommand Separator6;
        private UICommand cmdEKROdoslanie;
        private UICommand cmdNastroje1;
        private UICommand cmdNastroje;
        private UICommand cmdCISAktualizuj;
        private UICommand cmdMoznosti;
        private UICommand cmdCISAktualizuj1;
        private UICommand cmdMoznosti1;
        private UICommand cmdEKROdoslanie1;
        private UICommand cmdCISAktualizuj2;
        private UICommand cmdMoznosti2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private UICommand cmdConfigImport;
        private UICommand cmdCISExport;
        private UICommand cmdImport1;
        private UICommand cmdExport1;
        private UICommand cmdImport;
        private UICommand cmdConfigImport1;
        private UICommand cmdExport;
        private UICommand cmdConfigExport;
        private UICommand cmdCISExport1;
        private UICommand cmdConfigExport1;

        //------------------------------------------------------------------------------
        private DataSet _Dials = new System.Data.DataSet();
        /** \brief Číselníky použité v aplikácii */
        public DataSet Dials {
            get { return _Dials; }
            // Replacing the whole DataSet is how RefreshCIS drops tables from an earlier load, so
            // any reference to the old DataSet held elsewhere keeps the old tables.
            set { _Dials = value; }
        }
        //------------------------------------------------------------------------------
        private string _EKRtoken;
        /** \brief Token prístupu do systému EKR */
        public string EKRtoken
        {
            get { return _EKRtoken; }
            // Null is the logged-out state. LoginExpired clears it before showing the login dialog
            // and counts a non-null value afterwards as success, and logout sets it back to null.
            set { _EKRtoken = value; }
        }
        //------------------------------------------------------------------------------
        private string pathToDials = "";

        /// <summary>
        /// Order of steps: controls first, then MainDialog, then the code-list path. The code lists
        /// themselves are not read until the first activation.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // This form registers itself as the main dialog right after its controls are built.
            MainDialog = this;

			// A new Admin instance is created for each operation here and in the export, import
			// and update methods, and none is kept in a field.
			Admin MyAdmin = new Admin();
			// The code-list path is read once here. RefreshCIS always loads from this path.
			pathToDials = MyAdmin.DialsGetPath();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            // In the designer there is no token or code-list file to work with, so nothing is
            // refreshed.
            if (this.DesignMode) return;
            // The handler detaches itself, so the refresh runs only on the first activation and
            // not every time the window regains focus.
            Activated -= new EventHandler(MainForm_Activated);

            // Runs only once. Any later refresh has to come from an explicit call to the public
            // RefreshApplication.
            RefreshApplication();
        }

        #region metody práce s formulármi
        //------------------------------------------------------------------------------
        /** \brief Métoda refreshuje aplikáciu */
        public void RefreshApplication()
        {
            // The menu state is set before the code lists are loaded, so it is correct even when
            // loading fails.
            aktualizujEKRMenu();

            // False covers both a missing code-list file and a read error. In either case the user
            // is told to download the code lists.
            if (!RefreshCIS()) this.SetActionState("Treba načítať číselníky z portálu použitím Nástroje->Aktualizovať číselníky.");
        }
        //------------------------------------------------------------------------------
        /**
         * \brief Metóda vyhľadáva a vracia otvorený formulár dialógu daného typu
         * \param FormType - typ formulára
         */
        public FormType FindForm<FormType>() where FormType : BaseForm
        {
            // Matches the exact runtime type, not derived types, and returns the first such child
            // or null.
            foreach (Form frm in this.MdiChildren)
            {
                if (frm.GetType() == typeof(FormType))
                {
                    // The as cast cannot yield null here because the runtime type was already
                    // checked to be exactly FormType.
                    return frm as FormType;
                }
            }
            // Null also results when there are no MDI children at all. The overview and submission
            // commands take null as the signal to open a new window.
            return null;
        }
        //------------------------------------------------------------------------------
        /**
        * \brief Metóda vyhľadáva a vracia otvorený formulár dialógu daného typu
        * \param FormType - typ formulára
        * \param text - názov formulára
        */
        public FormType FindForm<FormType>(string text) where FormType : BaseForm
        {
            // Unlike the one-argument overload, this one can tell apart several open windows of
            // the same type by their captions.
            foreach (Form frm in this.MdiChildren)
            {
                // Matches both the exact type and the window caption, using an ordinal,
                // case-sensitive comparison.
                if (frm.GetType() == typeof(FormType) && frm.Text.Equals(text))
                {
                    return frm as FormType;
                }
            }
            // Null when no child has both the type and the exact caption.
            return null;
        }
        //------------------------------------------------------------------------------
        /**
         * \brief Vráti hodnotu z číselníka na základe vyhľadávacích parametrov
         * \param table: tabuľka v číselníku, z ktorej sa bude brať hodnota
         * \param colSearch: názov stĺpca, ktorý sa prehľadáva
         * \param colReturn: názov stĺpca, ktorý sa vracia
         * \param value: hodnota stĺpca colSearch podľa ktorej sa filtruje
         */
        public string CISLookupValue(string table, string colSearch, string colReturn, string value)
        {
            // Any exception, for example an unknown column in colSearch or colReturn, is caught
            // below and also gives an empty string. A failure and a missing match therefore look
            // the same to the caller.
            try
            {
                // When the table is not loaded, the user is prompted and an empty string is
                // returned, the same result as when nothing matches.
                if (!Dials.Tables.Contains(table))
                {
                    // The message box is shown on every call while the table is absent, so a
                    // caller looping over many lookups shows it once per call.
                    MessageBox.Show("Prosím načítajte číselníky");
                    return "";
                }

                // Single quotes are doubled so the value stays inside the quoted literal of the
                // DataTable filter expression, e.g. O'Neil becomes O''Neil. A null value is
                // searched as an empty string.
                string escapedValue = (value ?? "").Replace("'", "''");
                // colSearch is put into the filter as written, so it must be a column name valid
                // in DataTable filter syntax. For example, colSearch Kod and value 12 give the
                // filter Kod='12'.
                DataRow[] rows = Dials.Tables[table].Select(colSearch + "='" + escapedValue + "'");
                // DataTable.Select returns an empty array when nothing matches. A DBNull in
                // colReturn converts to an empty string through ToString.
                if (rows != null && rows.Length > 0)
                {
                    // When several rows match, only the first one is used.
                    return rows[0][colReturn].ToString();
                }
                else
                {
                    // With a null value the search above ran as an empty string. When the table
                    // and column also match, EndsWith then throws, and the catch below turns that
                    // into an empty string.
                    if (table.ToLower() == "EPortalPodanieList".ToLower()
                        && colSearch.ToLower() == "ExternyKod".ToLower()
                        && value.EndsWith(".1"))
                    {
                        // For the EPortalPodanieList table searched by ExternyKod, a code ending
                        // in ".1" that has no row of its own falls back to the code without that
                        // suffix, e.g. "ABC.1" is looked up as "ABC". The table and column names
                        // are compared case-insensitively. Each call removes two characters, so
                        // "X.1.1" tries "X.1" and then "X" before the recursion ends.
                        return CISLookupValue(table, colSearch, colReturn, value.Remove(value.Length - 2, 2));
                    }

                    // Reached when no row matches and the ".1" fallback does not apply.
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        //------------------------------------------------------------------------------

        #region menu - event handlers
        private void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            // Keys without a case, such as the submenu headers cmdSubor, cmdEKR, cmdNastroje,
            // cmdImport, cmdExport, cmdOkno and cmdHelp, fall through the switch with no action.
            switch (e.Command.Key)
            {
                case "cmdHlavneTlac":
                    break;
                case "cmdOknoZavri":
                    {
                        Form frmLActiv = null;
                        // Each Close normally makes another child active, so the loop closes the
                        // children one after another until none is left.
                        while (this.ActiveMdiChild != null)
                        {
                            frmLActiv = this.ActiveMdiChild;
                            frmLActiv.Close();
                            // If the child refuses to close and stays active, the loop stops here.
                            // Without this check the loop would never end.
                            if (this.ActiveMdiChild == frmLActiv) return;
                        }
                    }
                    break;
                case "cmdHlavneKoniec":
                    {
                        // Application.Exit asks every open form to close and then ends the message
                        // loop.
                        Application.Exit();
                    }
                    break;
                case "cmdCISAktualizuj":
                    // AktualizujCiselniky blocks this UI thread until the download returns, with a
                    // busy window shown from another thread.
                    if (AktualizujCiselniky())
                    {
                        // Code lists are reloaded from disk only after the download reports
                        // success. A failed download leaves the current lists in memory.
                        if (RefreshCIS()) SetActionState("Aktualizácia prebehla v poriadku");
                    }
                    else SetActionState("Nepodarilo sa aktualizovať číselníky!");

                    break;
                case "cmdCISExport":
                    // The dialog proposes Dials.xml. Nothing is exported if the user cancels.
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.DefaultExt = ".xml";
                    saveFileDialog.FileName = "Dials";
                    saveFileDialog.Filter = "XML file (*.xml)|*.xml";

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The export is fetched only after a file has been chosen.
                        string text = exportCIS();
                        // An empty string from exportCIS means the export failed, because the
                        // error was already handled there. In that case no file is written.
                        if (text != "")
                        {
                            // WriteAllText replaces any existing file of that name.
                            File.WriteAllText(saveFileDialog.FileName, text);
                            SetActionState("Export číselníkov prebehol v poriadku");
                        }
                        else
                        {
                            this.SetActionState("Nepodarilo sa exportovať číselníky!");
                        }
                    }
                    // The dialog is disposed on both the OK and the cancel path.
                    saveFileDialog.Dispose();
                    saveFileDialog = null;
                    break;
                case "cmdConfigExport":
                    // The dialog proposes Main.config and also allows any file type.
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.DefaultExt = ".config";
                    saveFileDialog1.FileName = "Main";
                    saveFileDialog1.Filter = "Config file (*.config)|*.config|All files (*.*)|*.*";

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Same pattern as the code-list export: the text is fetched only after a
                        // target file is chosen.
                        string text = exportConfig();
                        // An empty string means exportConfig failed, so no file is written.
                        if (text != "")
                        {
                            File.WriteAllText(saveFileDialog1.FileName, text);
                            SetActionState("Export konfiguračného súboru prebehol v poriadku");
                        }
                        else
                        {
                            this.SetActionState("Nepodarilo sa exportovať konfiguračný súbor!");
                        }
                    }
                    saveFileDialog1.Dispose();
                    saveFileDialog1 = null;
                    break;
                case "cmdConfigImport":
                    // No file name is preset, so the user must pick an existing file.
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.DefaultExt = ".config";
                    openFileDialog.Filter = "Config file (*.config)|*.config|All files (*.*)|*.*";

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // False comes either from ConfigImport itself or from an exception that
                        // was already handled.
                        if (importConfig(openFileDialog.FileName))
                        {
                            SetActionState("Import konfiguračného súboru prebehol v poriadku");
                        }
                        else
                        {
                            this.SetActionState("Nepodarilo sa importovať konfiguračný súbor!");
                        }
                    }
                    openFileDialog.Dispose();
                    openFileDialog = null;
                    break;
                case "cmdMoznosti":
                    // The options dialog is modal. Code lists and the token are not reloaded after
                    // it closes.
                    EKR.Konfiguracia konfiguracia = new EKR.Konfiguracia();
                    // ShowDialog blocks until the options window closes.
                    konfiguracia.ShowDialog();
                    break;
                case "cmdEKRLogin":
                    // The returned flag is ignored here, because LoginExpired already updates the
                    // menu and the status text itself.
                    LoginExpired();
                    break;
                case "cmdEKRLogout":
                    // Logout only drops the token on this side and updates the menu.
                    EKRtoken = null;
                    // Without this call the menu would keep showing the logged-in state until the
                    // next popup of the communication menu.
                    aktualizujEKRMenu();
                    break;
                case "cmdEKROdoslaneDoc":
                    // At most one overview window of each type is opened. A repeated command
                    // focuses the existing window instead of opening a second one.
                    EKR.frmPrehladPodani frmP = this.FindForm<EKR.frmPrehladPodani>();
                    if (frmP != null)
                    {
                        frmP.Focus();
                    }
                    else
                    {
                        // The new window is a child of this form. With TabbedMdi enabled in
                        // InitializeComponent, it is shown as a tab.
                        frmP = new EKR.frmPrehladPodani();
                        frmP.MdiParent = this;
                        frmP.Show();
                    }
                    break;
                case "cmdEKRPrijateDoc":
                    // Same rule as for sent submissions: the existing window is reused.
                    EKR.frmPrehladPrijatychZasielok frmM = this.FindForm<EKR.frmPrehladPrijatychZasielok>();
                    if (frmM != null)
                    {
                        frmM.Focus();
                    }
                    else
                    {
                        frmM = new EKR.frmPrehladPrijatychZasielok();
                        frmM.MdiParent = this;
                        frmM.Show();
                    }
                    break;
                case "cmdEKROdoslanie":
                    // Same rule: only one submission window is kept open.
                    EKR.OdoslaniePodania frmO = this.FindForm<EKR.OdoslaniePodania>();
                    if (frmO != null)
                    {
                        frmO.Focus();
                    }
                    else
                    {
                        frmO = new EKR.OdoslaniePodania();
                        frmO.MdiParent = this;
                        frmO.Show();
                    }
                    break;
                case "cmdAbout":
                    // The about box is modal and is created anew on each click.
                    Misc.frmAbout frmAbout = new frmAbout();
                    frmAbout.ShowDialog();
                    break;
            }
        }
        //------------------------------------------------------------------------------
        /**
		 * \brief Metóda exportuje z knižnice číselníky do jedného stringu
		 */
		private string exportCIS()
		{
			try
			{
				// Errors are handled here, and the caller receives an empty string.
				Admin MyAdmin = new Admin();
				// The string from DialsGetData is passed on as is. If it is empty, the export
				// handler treats it the same as a failure.
				return MyAdmin.DialsGetData();
			}
			catch (Exception e)
			{
				HandleException(e);
			}
			// Reached only after an exception was handled above.
			return "";
		}
		//------------------------------------------------------------------------------
		/**
		 * \brief Metóda importuje kongifuračný súbor z knižnice
		 */
		private bool importConfig(string path)
		{
			try
			{
				Admin MyAdmin = new Admin();
				// The result of ConfigImport is passed straight to the import handler, which uses
				// it to choose the status message.
				return MyAdmin.ConfigImport(path);
			}
			catch (Exception e)
			{
				HandleException(e);
			}
			// Reached only after an exception was handled above.
			return false;
		}
		//------------------------------------------------------------------------------
		/**
		 * \brief Metóda exportuje kongifuračný súbor z knižnice
		 */
		private string exportConfig()
		{
			try
			{
				// Same pattern as exportCIS: a fresh Admin and its string passed through.
				Admin MyAdmin = new Admin();
				// Errors are handled here, and the caller receives an empty string.
				return MyAdmin.ConfigExport();
			}
			catch (Exception e)
			{
				HandleException(e);
			}
			return "";
		}
		//------------------------------------------------------------------------------
		private bool RefreshCIS()
        {
            // Stays false unless ReadXml finishes without throwing.
            bool loaded = false;
            try
            {
                // A fresh DataSet is created on every load so tables from an earlier load are not
                // merged with the new file. If the file is missing, Dials stays empty and false is
                // returned.
                Dials = new DataSet();
                // When the file is absent, Dials stays a new empty DataSet. Every later
                // CISLookupValue then reports the missing table.
                if (File.Exists(pathToDials))
                {
                    // If ReadXml throws partway, loaded stays false even though Dials may already
                    // hold some of the tables it read.
                    Dials.ReadXml(pathToDials);
                    loaded = true;
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
            // RefreshApplication and the update command use this flag to choose their status
            // messages.
            return loaded;
        }
        //------------------------------------------------------------------------------
        private void uiCommandManager_CommandPopup(object sender, CommandEventArgs e)
        {
            switch (e.Command.Key)
            {
                case "cmdEKR":
                    // The menu is re-evaluated each time it opens, so it follows token changes
                    // made outside this form's own handlers.
                    aktualizujEKRMenu();
                    break;
            }
        }
        //------------------------------------------------------------------------------
        private void aktualizujEKRMenu()
        {
            // Menu state depends only on whether a token is set. Any non-null value, including an
            // empty string, counts as logged in.
            Janus.Windows.UI.InheritableBoolean logged = (EKRtoken != null) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            // Always the opposite of logged. Exactly one of the two is True.
            Janus.Windows.UI.InheritableBoolean notlogged = (EKRtoken == null) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
            // Login is enabled only while logged out, and logout, both overviews and sending only
            // while logged in.
            this.cmdEKRLogin.Enabled = notlogged;
            this.cmdEKRLogout.Enabled = logged;
            this.cmdEKRPrijateDoc.Enabled = logged;
            this.cmdEKROdoslaneDoc.Enabled = logged;
            this.cmdEKROdoslanie.Enabled = logged;
        }
        //------------------------------------------------------------------------------
        #endregion

        #region log methods
        //------------------------------------------------------------------------------
        public bool LoginExpired()
        {
            // The token is cleared before the dialog opens. Login therefore counts as successful
            // only if the dialog stores a new token, and an earlier session never survives a
            // failed attempt.
            EKRtoken = null;
            // The login dialog is expected to set EKRtoken on this form before it closes, because
            // that is the only way this method can report success.
            frmLogin frm = new frmLogin();
            // ShowDialog blocks until the login window closes, so the checks below see the token
            // as the dialog left it.
            frm.ShowDialog();
            aktualizujEKRMenu();
            // The status text and the return value are both derived from the same null test after
            // the dialog.
            SetActionState((EKRtoken != null) ? "Úspešné prihlásenie" : "Neúspešné prihlásenie");
            return (EKRtoken != null);
        }
        //------------------------------------------------------------------------------
        #endregion
        //------------------------------------------------------------------------------
        public bool AktualizujCiselniky()
        {
            // Stays false when DialsGet throws.
            bool result = false;
            // The thread is created before the try block so that both the success path and the
            // catch can abort it.
            Thread thShow = new Thread(showBusy);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The busy form runs on its own thread so it can show while DialsGet blocks this
                // UI thread. Size and location are copied into the argument so that thread does
                // not read this form's properties.
                thShow.Start(new WindowBounds() { Size = this.Size, Point = this.Location });
                // A fresh Admin is used for the download, like in the export and import helpers.
                Admin MyAdmin = new Admin();
                // The result of DialsGet is returned as is. Any exception leaves the result false,
                // after the cursor is restored and the error is handled.
                result = MyAdmin.DialsGet();
                // Ending the busy thread also ends the modal busy window it was showing.
                thShow.Abort();
                this.Cursor = Cursors.Default;
                // Brings the main window back to the front after the busy window, on the success
                // path only.
                this.Activate();
            }
            catch (Exception e)
            {
                // On failure the busy thread is stopped and the cursor restored before
                // HandleException runs, so any error display is not covered by them.
                thShow.Abort();
                this.Cursor = Cursors.Default;
                HandleException(e);
            }

            // The update command reloads the code lists from disk only when this is true.
            return result;
        }
        //------------------------------------------------------------------------------
        static void showBusy(object windowBounds)
        {
            // The argument must be a WindowBounds, because the thread is started with one in
            // AktualizujCiselniky.
            WindowBounds mainWindow = (WindowBounds)windowBounds;
            Misc.frmBusy frm = new Misc.frmBusy();
            // The busy form is placed around the centre of the main window, offset by fixed
            // amounts. For example, a window at (100,100) of size 800x600 gives Left
            // 100+400-125=375 and Top 100+300-25=375.
            frm.Left = mainWindow.Point.X + mainWindow.Size.Width / 2 - 125;
            frm.Top = mainWindow.Point.Y + mainWindow.Size.Height / 2 - 25;
            // ShowDialog runs a message loop on this worker thread and blocks it until the dialog
            // closes or the thread is aborted.
            frm.ShowDialog();
        }

        /// <summary>
        /// Only the component container is disposed here. Controls are released by the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container holds the command manager and the panel manager, so both
            // are disposed with it.
            if(disposing && components != null) {
                components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu bar with five top menus: Súbor (a hidden print entry and separator, then
        /// exit), Komunikácia (login, logout, send, both overviews), Nástroje (update, options, an
        /// Import submenu for the config file, an Export submenu for code lists and config), Okno
        /// (MDI window list plus close all) and Pomoc (about). It also wires CommandClick,
        /// CommandPopup, Load and Activated. The BeginInit and EndInit pairs bracket the setup so
        /// each component applies its settings together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.uiCommandManager = new UICommandManager(this.components);
            this.BottomRebar1 = new UIRebar();
            this.uiCommandBar = new UICommandBar();
            this.cmdHlavne1 = new UICommand("cmdSubor");
            this.cmdEKR1 = new UICommand("cmdEKR");
            this.cmdNastroje1 = new UICommand("cmdNastroje");
            this.cmdOkno1 = new UICommand("cmdOkno");
            this.cmdHelp1 = new UICommand("cmdHelp");
            this.cmdSubor = new UICommand("cmdSubor");
            this.cmdHlavneTlac1 = new UICommand("cmdHlavneTlac");
            this.Separator1 = new UICommand("Separator");
            this.cmdHlavneKoniec1 = new UICommand("cmdHlavneKoniec");
            this.cmdHlavneKoniec = new UICommand("cmdHlavneKoniec");
            this.cmdOkno = new UICommand("cmdOkno");
            this.Separator4 = new UICommand("Separator");
            this.cmdOknoZavri1 = new UICommand("cmdOknoZavri");
            this.cmdOknoZavri = new UICommand("cmdOknoZavri");
            this.cmdHelp = new UICommand("cmdHelp");
            this.cmdAbout1 = new UICommand("cmdAbout");
            this.cmdHlavneTlac = new UICommand("cmdHlavneTlac");
            this.cmdEKR = new UICommand("cmdEKR");
            this.cmdEKRLogin1 = new UICommand("cmdEKRLogin");
            this.cmdEKRLogout1 = new UICommand("cmdEKRLogout");
            this.Separator6 = new UICommand("Separator");
            this.cmdEKROdoslanie1 = new UICommand("cmdEKROdoslanie");
            this.Separator2 = new UICommand("Separator");
            this.cmdEKROdoslaneDoc1 = new UICommand("cmdEKROdoslaneDoc");
            this.cmdEKRPrijateDoc1 = new UICommand("cmdEKRPrijateDoc");
            this.cmdEKRLogin = new UICommand("cmdEKRLogin");
            this.cmdEKRPrijateDoc = new UICommand("cmdEKRPrijateDoc");
            this.cmdEKROdoslaneDoc = new UICommand("cmdEKROdoslaneDoc");
            this.cmdEKRLogout = new UICommand("cmdEKRLogout");
            this.cmdAbout = new UICommand("cmdAbout");
            this.cmdPrirucka = new UICommand("cmdPrirucka");
            this.cmdEKROdoslanie = new UICommand("cmdEKROdoslanie");
            this.cmdNastroje = new UICommand("cmdNastroje");
            this.cmdCISAktualizuj2 = new UICommand("cmdCISAktualizuj");
            this.cmdMoznosti2 = new UICommand("cmdMoznosti");
            this.cmdImport1 = new UICommand("cmdImport");
            this.cmdExport1 = new UICommand("cmdExport");
            this.cmdCISAktualizuj = new UICommand("cmdCISAktualizuj");
            this.cmdMoznosti = new UICommand("cmdMoznosti");
            this.cmdConfigImport = new UICommand("cmdConfigImport");
            this.cmdCISExport = new UICommand("cmdCISExport");
            this.cmdImport = new UICommand("cmdImport");
            this.cmdConfigImport1 = new UICommand("cmdConfigImport");
            this.cmdExport = new UICommand("cmdExport");
            this.cmdCISExport1 = new UICommand("cmdCISExport");
            this.cmdConfigExport1 = new UICommand("cmdConfigExport");
            this.cmdConfigExport = new UICommand("cmdConfigExport");
            this.LeftRebar1 = new UIRebar();
            this.RightRebar1 = new UIRebar();
            this.TopRebar1 = new UIRebar();
            this.uiPanelManager = new UIPanelManager(this.components);
            this.statusBar = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.cmdCISAktualizuj1 = new UICommand("cmdCISAktualizuj");
            this.cmdMoznosti1 = new UICommand("cmdMoznosti");
            ((ISupportInitialize)(this.errProvider)).BeginInit();
            ((ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((ISupportInitialize)(this.uiCommandBar)).BeginInit();
            ((ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((ISupportInitialize)(this.uiPanelManager)).BeginInit();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            //
            // uiCommandManager
            //
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.CommandBars.AddRange(new UICommandBar[] {
            this.uiCommandBar});
            this.uiCommandManager.Commands.AddRange(new UICommand[] {
            this.cmdSubor,
            this.cmdHlavneKoniec,
            this.cmdOkno,
            this.cmdOknoZavri,
            this.cmdHelp,
            this.cmdHlavneTlac,
            this.cmdEKR,
            this.cmdEKRLogin,
            this.cmdEKRPrijateDoc,
            this.cmdEKROdoslaneDoc,
            this.cmdEKRLogout,
            this.cmdAbout,
            this.cmdPrirucka,
            this.cmdEKROdoslanie,
            this.cmdNastroje,
            this.cmdCISAktualizuj,
            this.cmdMoznosti,
            this.cmdConfigImport,
            this.cmdCISExport,
            this.cmdImport,
            this.cmdExport,
            this.cmdConfigExport});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.Id = new Guid("ba422ecd-2783-4500-bd60-e98da41b8d32");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.CommandClick += new CommandEventHandler(this.uiCommandManager_CommandClick);
            this.uiCommandManager.CommandPopup += new CommandEventHandler(this.uiCommandManager_CommandPopup);
            //
            // BottomRebar1
            //
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = DockStyle.Bottom;
            this.BottomRebar1.Location = new Point(0, 631);
            this.BottomRebar1.Margin = new Padding(4);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new Size(875, 0);
            //
            // uiCommandBar
            //
            this.uiCommandBar.CommandBarType = CommandBarType.Menu;
            this.uiCommandBar.CommandManager = this.uiCommandManager;
            this.uiCommandBar.Commands.AddRange(new UICommand[] {
            this.cmdHlavne1,
            this.cmdEKR1,
            this.cmdNastroje1,
            this.cmdOkno1,
            this.cmdHelp1});
            this.uiCommandBar.Key = "Menu";
            this.uiCommandBar.Location = new Point(0, 0);
            this.uiCommandBar.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandBar.Margin = new Padding(4);
            this.uiCommandBar.Name = "uiCommandBar";
            this.uiCommandBar.RowIndex = 0;
            this.uiCommandBar.Size = new Size(784, 26);
            this.uiCommandBar.Text = "Menu";
            //
            // cmdHlavne1
            //
            this.cmdHlavne1.Key = "cmdSubor";
            this.cmdHlavne1.Name = "cmdHlavne1";
            //
            // cmdEKR1
            //
            this.cmdEKR1.Key = "cmdEKR";
            this.cmdEKR1.Name = "cmdEKR1";
            //
            // cmdNastroje1
            //
            this.cmdNastroje1.Key = "cmdNastroje";
            this.cmdNastroje1.Name = "cmdNastroje1";
            //
            // cmdOkno1
            //
            this.cmdOkno1.Key = "cmdOkno";
            this.cmdOkno1.Name = "cmdOkno1";
            //
            // cmdHelp1
            //
            this.cmdHelp1.Key = "cmdHelp";
            this.cmdHelp1.Name = "cmdHelp1";
            //
            // cmdSubor
            //
            this.cmdSubor.Commands.AddRange(new UICommand[] {
            this.cmdHlavneTlac1,
            this.Separator1,
            this.cmdHlavneKoniec1});
            this.cmdSubor.Key = "cmdSubor";
            this.cmdSubor.Name = "cmdSubor";
            this.cmdSubor.Text = "Súbor";
            //
            // cmdHlavneTlac1
            //
            this.cmdHlavneTlac1.Key = "cmdHlavneTlac";
            this.cmdHlavneTlac1.Name = "cmdHlavneTlac1";
            this.cmdHlavneTlac1.Visible = Janus.Windows.UI.InheritableBoolean.False;
            //
            // Separator1
            //
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            this.Separator1.Visible = Janus.Windows.UI.InheritableBoolean.False;
            //
            // cmdHlavneKoniec1
            //
            this.cmdHlavneKoniec1.Key = "cmdHlavneKoniec";
            this.cmdHlavneKoniec1.Name = "cmdHlavneKoniec1";
            //
            // cmdHlavneKoniec
            //
            this.cmdHlavneKoniec.Key = "cmdHlavneKoniec";
            this.cmdHlavneKoniec.Name = "cmdHlavneKoniec";
            this.cmdHlavneKoniec.Text = "&Koniec";
            //
            // cmdOkno
            //
            this.cmdOkno.Commands.AddRange(new UICommand[] {
            this.Separator4,
            this.cmdOknoZavri1});
            this.cmdOkno.CommandStyle = CommandStyle.TextImage;
            this.cmdOkno.CommandType = Janus.Windows.UI.CommandBars.CommandType.MdiWindowList;
            this.cmdOkno.Key = "cmdOkno";
            this.cmdOkno.MergeOrder = 1;
            this.cmdOkno.Name = "cmdOkno";
            this.cmdOkno.Text = "Okno";
            //
            // Separator4
            //
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            //
            // cmdOknoZavri1
            //
            this.cmdOknoZavri1.Key = "cmdOknoZavri";
            this.cmdOknoZavri1.Name = "cmdOknoZavri1";
            //
            // cmdOknoZavri
            //
            this.cmdOknoZavri.Key = "cmdOknoZavri";
            this.cmdOknoZavri.Name = "cmdOknoZavri";
            this.cmdOknoZavri.Text = "Zavrieť všetky okná";
            //
            // cmdHelp
            //
            this.cmdHelp.Commands.AddRange(new UICommand[] {
            this.cmdAbout1});
            this.cmdHelp.Key = "cmdHelp";
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Text = "Pomoc";
            //
            // cmdAbout1
            //
            this.cmdAbout1.Key = "cmdAbout";
            this.cmdAbout1.Name = "cmdAbout1";
            //
            // cmdHlavneTlac
            //
            this.cmdHlavneTlac.Key = "cmdHlavneTlac";
            this.cmdHlavneTlac.Name = "cmdHlavneTlac";
            this.cmdHlavneTlac.Text = "Tlač";
            //
            // cmdEKR
            //
            this.cmdEKR.Commands.AddRange(new UICommand[] {
            this.cmdEKRLogin1,
            this.cmdEKRLogout1,
            this.Separator6,
            this.cmdEKROdoslanie1,
            this.Separator2,
            this.cmdEKROdoslaneDoc1,
            this.cmdEKRPrijateDoc1});
            this.cmdEKR.Key = "cmdEKR";
            this.cmdEKR.Name = "cmdEKR";
            this.cmdEKR.Text = "Komunikácia";
            //
            // cmdEKRLogin1
            //
            this.cmdEKRLogin1.Key = "cmdEKRLogin";
            this.cmdEKRLogin1.Name = "cmdEKRLogin1";
            //
            // cmdEKRLogout1
            //
            this.cmdEKRLogout1.Key = "cmdEKRLogout";
            this.cmdEKRLogout1.Name = "cmdEKRLogout1";
            //
            // Separator6
            //
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            //
            // cmdEKROdoslanie1
            //
            this.cmdEKROdoslanie1.Key = "cmdEKROdoslanie";
            this.cmdEKROdoslanie1.Name = "cmdEKROdoslanie1";
            this.cmdEKROdoslanie1.Text = "Odoslať podanie";
            //
            // Separator2
            //
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            //
            // cmdEKROdoslaneDoc1
            //
            this.cmdEKROdoslaneDoc1.Key = "cmdEKROdoslaneDoc";
            this.cmdEKROdoslaneDoc1.Name = "cmdEKROdoslaneDoc1";
            //
            // cmdEKRPrijateDoc1
            //
            this.cmdEKRPrijateDoc1.Key = "cmdEKRPrijateDoc";
            this.cmdEKRPrijateDoc1.Name = "cmdEKRPrijateDoc1";
            //
            // cmdEKRLogin
            //
            this.cmdEKRLogin.Key = "cmdEKRLogin";
            this.cmdEKRLogin.Name = "cmdEKRLogin";
            this.cmdEKRLogin.Text = "Prihlásiť";
            //
            // cmdEKRPrijateDoc
            //
            this.cmdEKRPrijateDoc.Key = "cmdEKRPrijateDoc";
            this.cmdEKRPrijateDoc.Name = "cmdEKRPrijateDoc";
            this.cmdEKRPrijateDoc.Text = "Prehľad prijatých zásielok";
            //
            // cmdEKROdoslaneDoc
            //
            this.cmdEKROdoslaneDoc.Key = "cmdEKROdoslaneDoc";
            this.cmdEKROdoslaneDoc.Name = "cmdEKROdoslaneDoc";
            this.cmdEKROdoslaneDoc.Text = "Prehľad odoslaných podaní";
            //
            // cmdEKRLogout
            //
            this.cmdEKRLogout.Key = "cmdEKRLogout";
            this.cmdEKRLogout.Name = "cmdEKRLogout";
            this.cmdEKRLogout.Text = "Odhlásiť";
            //
            // cmdAbout
            //
            this.cmdAbout.Key = "cmdAbout";
            this.cmdAbout.Name = "cmdAbout";
            this.cmdAbout.Text = "&O aplikácii";
            //
            // cmdPrirucka
            //
            this.cmdPrirucka.Key = "cmdPrirucka";
            this.cmdPrirucka.Name = "cmdPrirucka";
            this.cmdPrirucka.Text = "&Príručka";
            this.cmdPrirucka.Visible = Janus.Windows.UI.InheritableBoolean.False;
            //
            // cmdEKROdoslanie
            //
            this.cmdEKROdoslanie.Key = "cmdEKROdoslanie";
            this.cmdEKROdoslanie.Name = "cmdEKROdoslanie";
            this.cmdEKROdoslanie.Text = "Odoslať dokument";
            //
            // cmdNastroje
            //
            this.cmdNastroje.Commands.AddRange(new UICommand[] {
            this.cmdCISAktualizuj2,
            this.cmdMoznosti2,
            this.cmdImport1,
            this.cmdExport1});
            this.cmdNastroje.Key = "cmdNastroje";
            this.cmdNastroje.Name = "cmdNastroje";
            this.cmdNastroje.Text = "Nástroje";
            //
            // cmdCISAktualizuj2
            //
            this.cmdCISAktualizuj2.Key = "cmdCISAktualizuj";
            this.cmdCISAktualizuj2.Name = "cmdCISAktualizuj2";
            //
            // cmdMoznosti2
            //
            this.cmdMoznosti2.Key = "cmdMoznosti";
            this.cmdMoznosti2.Name = "cmdMoznosti2";
            //
            // cmdImport1
            //
            this.cmdImport1.Key = "cmdImport";
            this.cmdImport1.Name = "cmdImport1";
            //
            // cmdExport1
            //
            this.cmdExport1.Key = "cmdExport";
            this.cmdExport1.Name = "cmdExport1";
            //
            // cmdCISAktualizuj
            //
            this.cmdCISAktualizuj.Key = "cmdCISAktualizuj";
            this.cmdCISAktualizuj.Name = "cmdCISAktualizuj";
            this.cmdCISAktualizuj.Text = "Aktualizovať číselníky";
            //
            // cmdMoznosti
            //
            this.cmdMoznosti.Key = "cmdMoznosti";
            this.cmdMoznosti.Name = "cmdMoznosti";
            this.cmdMoznosti.Text = "Možnosti";
            //
            // cmdConfigImport
            //
            this.cmdConfigImport.Key = "cmdConfigImport";
            this.cmdConfigImport.Name = "cmdConfigImport";
            this.cmdConfigImport.Text = "Import konfiguračného súboru";
            //
            // cmdCISExport
            //
            this.cmdCISExport.Key = "cmdCISExport";
            this.cmdCISExport.Name = "cmdCISExport";
            this.cmdCISExport.Text = "Export číselníkov";
            //
            // cmdImport
            //
            this.cmdImport.Commands.AddRange(new UICommand[] {
            this.cmdConfigImport1});
            this.cmdImport.Key = "cmdImport";
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Text = "Import";
            //
            // cmdConfigImport1
            //
            this.cmdConfigImport1.Key = "cmdConfigImport";
            this.cmdConfigImport1.Name = "cmdConfigImport1";
            //
            // cmdExport
            //
            this.cmdExport.Commands.AddRange(new UICommand[] {
            this.cmdCISExport1,
            this.cmdConfigExport1});
            this.cmdExport.Key = "cmdExport";
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Text = "Export";
            //
            // cmdCISExport1
            //
            this.cmdCISExport1.Key = "cmdCISExport";
            this.cmdCISExport1.Name = "cmdCISExport1";
            //
            // cmdConfigExport1
            //
            this.cmdConfigExport1.Key = "cmdConfigExport";
            this.cmdConfigExport1.Name = "cmdConfigExport1";
            //
            // cmdConfigExport
            //
            this.cmdConfigExport.Key = "cmdConfigExport";
            this.cmdConfigExport.Name = "cmdConfigExport";
            this.cmdConfigExport.Text = "Export konfiguračného súboru";
            //
            // LeftRebar1
            //
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = DockStyle.Left;
            this.LeftRebar1.Location = new Point(0, 26);
            this.LeftRebar1.Margin = new Padding(4);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new Size(0, 630);
            //
            // RightRebar1
            //
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = DockStyle.Right;
            this.RightRebar1.Location = new Point(875, 26);
            this.RightRebar1.Margin = new Padding(4);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new Size(0, 630);
            //
            // TopRebar1
            //
            this.TopRebar1.CommandBars.AddRange(new UICommandBar[] {
            this.uiCommandBar});
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Controls.Add(this.uiCommandBar);
            this.TopRebar1.Dock = DockStyle.Top;
            this.TopRebar1.Location = new Point(0, 0);
            this.TopRebar1.Margin = new Padding(4);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new Size(784, 26);
            //
            // uiPanelManager
            //
            this.uiPanelManager.BackColorGradientAutoHideStrip = Color.FromArgb(196, 218, 250);
            this.uiPanelManager.ContainerControl = this;
            this.uiPanelManager.DefaultPanelSettings.InnerAreaStyle = PanelInnerAreaStyle.Window;
            this.uiPanelManager.TabbedMdi = true;
            this.uiPanelManager.TabbedMdiSettings.TabCaptionTrimming = StringTrimming.EllipsisCharacter;
            this.uiPanelManager.TabbedMdiSettings.TabStateStyles.HotFormatStyle.FontBold = Janus.Windows.UI.TriState.False;
            this.uiPanelManager.TabbedMdiSettings.TabStateStyles.PressedFormatStyle.FontBold = Janus.Windows.UI.TriState.False;
            this.uiPanelManager.TabbedMdiSettings.TabStateStyles.SelectedFormatStyle.FontBold = Janus.Windows.UI.TriState.False;
            this.uiPanelManager.TabbedMdiSettings.UseFormIcons = true;
            this.uiPanelManager.TabbedMdiSettings.WindowPadding.Bottom = 4;
            this.uiPanelManager.TabbedMdiSettings.WindowPadding.Left = 4;
            this.uiPanelManager.TabbedMdiSettings.WindowPadding.Right = 4;
            this.uiPanelManager.TabbedMdiSettings.WindowPadding.Top = 4;
            //
            // statusBar
            //
            this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusBar.Location = new Point(0, 542);
            this.statusBar.Margin = new Padding(4);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(784, 22);
            this.statusBar.TabIndex = 9;
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 17);
            //
            // cmdCISAktualizuj1
            //
            this.cmdCISAktualizuj1.Key = "cmdCISAktualizuj";
            this.cmdCISAktualizuj1.Name = "cmdCISAktualizuj1";
            //
            // cmdMoznosti1
            //
            this.cmdMoznosti1.Key = "cmdMoznosti";
            this.cmdMoznosti1.Name = "cmdMoznosti1";
            //
            // MainForm
            //
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 564);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.TopRebar1);
            this.IsMdiContainer = true;
            this.Margin = new Padding(4);
            this.Name = "MainForm";
            this.Text = "Ekr klient";
            this.Load += new EventHandler(this.MainForm_Load);
            this.Activated += new EventHandler(this.MainForm_Activated);
            ((ISupportInitialize)(this.errProvider)).EndInit();
            ((ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((ISupportInitialize)(this.uiCommandBar)).EndInit();
            ((ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((ISupportInitialize)(this.RightRebar1)).EndInit();
            ((ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((ISupportInitialize)(this.uiPanelManager)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
