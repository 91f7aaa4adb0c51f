/*
 * Starts the application: enables visual styles and GDI text rendering, then runs MainForm's
 * message loop until that window closes.
 */
namespace Lorbenia.MelvoBex.EkrKlient
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Hlavný vstupný bod aplikácie.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
