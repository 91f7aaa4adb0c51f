namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    /// <summary>
    /// Základný formulár aplikácie, z ktorého sú odvodené hlavné okno a všetky ostatné okná.
    /// </summary>
    public class BaseForm : Form
    {
        /** \brief Kód, ktorým portál oznamuje, že prihlásenie vypršalo */
        public const int LoginExpiredCode = -10;

        private static MainForm _MainDialog;
        /** \brief Hlavné okno aplikácie */
        public static MainForm MainDialog
        {
            get { return _MainDialog; }
            set { _MainDialog = value; }
        }

        private IContainer components;
        protected ErrorProvider errProvider;

        public BaseForm()
        {
            // The error provider exists before the derived form's InitializeComponent runs,
            // because the derived designer code calls BeginInit and EndInit on it.
            InitializeComponent();
        }

        //------------------------------------------------------------------------------
        /**
         * \brief Nastaví vzhľad gridu
         * \param grid - grid
         * \param allowEdit - povoliť úpravy záznamov
         * \param multiSelect - povoliť označenie viacerých riadkov
         * \param autoSizeColumns - prispôsobiť šírku stĺpcov obsahu
         */
        protected void SetGridDesign(GridEX grid, bool allowEdit, bool multiSelect, bool autoSizeColumns)
        {
            grid.ReadOnly = !allowEdit;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = multiSelect;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = autoSizeColumns ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None;
        }
        //------------------------------------------------------------------------------
        /**
         * \brief Vráti true, ak má grid označený riadok s dátami
         * \param grid - grid
         */
        protected bool IsGridRowValid(GridEX grid)
        {
            GridEXRow row = grid.GetRow();
            return row != null && row.DataRow is DataRowView;
        }
        //------------------------------------------------------------------------------
        /**
         * \brief Zobrazí chybu
         * \param e - výnimka
         */
        protected void HandleException(Exception e)
        {
            MessageBox.Show(e.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        //------------------------------------------------------------------------------
        /**
         * \brief Zobrazí text v stavovom riadku hlavného okna
         * \param text - zobrazený text
         */
        public void SetActionState(string text)
        {
            if (MainDialog == null) return;
            foreach (Control ctl in MainDialog.Controls)
            {
                StatusStrip statusStrip = ctl as StatusStrip;
                if (statusStrip != null && statusStrip.Items.Count > 0)
                {
                    statusStrip.Items[0].Text = text;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.errProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            //
            // errProvider
            //
            this.errProvider.ContainerControl = this;
            //
            // BaseForm
            //
            this.Name = "BaseForm";
            ((ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
