namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Malé okno "čakajte prosím", ktoré sa zobrazuje počas dlhšej operácie na vlastnom vlákne.
    /// </summary>
    public partial class frmBusy : BaseForm
    {
        private List<Form> disabledBefore = new List<Form>();

        public frmBusy()
        {
            InitializeComponent();

            // The caller ends this window by aborting its thread. Under Mono an abort in the middle
            // of creating or drawing a window leaves the window system half done and the program
            // hung, and an aborted modal loop leaves the window open and the windows it disabled
            // (those of every thread) disabled. So this window has no child windows, does all its
            // window work in finally blocks, where an abort waits until the block ends, and closes
            // itself when it sees the abort. When the thread has ended, the main window's thread
            // enables again the windows that were enabled before.
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Enabled) disabledBefore.Add(form);
            }
            Thread thread = Thread.CurrentThread;
            ThreadPool.QueueUserWorkItem(delegate
            {
                thread.Join();
                if (MainDialog != null && MainDialog.IsHandleCreated) MainDialog.BeginInvoke(new MethodInvoker(povolitOkna));
            });
        }

        protected override void CreateHandle()
        {
            try { }
            finally { base.CreateHandle(); }
        }

        protected override void WndProc(ref Message m)
        {
            try { }
            finally { base.WndProc(ref m); }
        }

        protected override void SetVisibleCore(bool value)
        {
            try { }
            finally { base.SetVisibleCore(value); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs inside SetVisibleCore, so the abort waits: the window sees it requested, then
            // takes itself off the screen on its own thread.
            try
            {
                while ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            Hide();
            Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            TextRenderer.DrawText(e.Graphics, "Čakajte prosím...", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void povolitOkna()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms) forms.Add(form);
            foreach (Form form in forms)
            {
                if (form != this && !disabledBefore.Contains(form)) form.Enabled = true;
            }
        }
    }
}
