/*
 * Shows the name and version of the assembly containing frmAbout, replacing the designer's label
 * texts once InitializeComponent has created the labels.
 */
namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
    using System.Reflection;

    /// <summary>
    /// O aplikácii: názov a verzia programu.
    /// </summary>
    public partial class frmAbout : BaseForm
    {
        public frmAbout()
        {
            InitializeComponent();

            AssemblyName assemblyName = typeof(frmAbout).Assembly.GetName();
            lblNazov.Text = assemblyName.Name;
            lblVerzia.Text = "Verzia " + assemblyName.Version.ToString();
        }
    }
}
