// Stands in for the Janus Windows Forms controls: the tab control of namespace Janus.Windows.UI.Tab.
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    /// <summary>
    /// Tab control; a plain TabControl holding UITabPage pages.
    /// </summary>
    public class UITab : TabControl
    {
    }

    /// <summary>
    /// One page of a UITab.
    /// </summary>
    public class UITabPage : TabPage
    {
    }
}
