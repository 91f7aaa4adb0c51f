namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
    using System;
    using System.Collections.Generic;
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

            // The caller ends this window by aborting its thread. Under Mono a modal window
            // disables the windows of every thread, and an aborted modal loop leaves them disabled.
            // So the thread is watched: when it ends, the main window's thread enables again the
            // windows that were enabled before.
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

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Once shown, the abort is caught here and turned into closing the window, because an
            // aborted modal loop under Mono leaves the window open.
            try
            {
                while (true)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
                Close();
            }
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
