// Stands in for the Janus Windows Forms controls: the panel manager of namespace Janus.Windows.UI.Dock.
// The client docks no panels; its settings are kept without effect. TabbedMdi (MDI windows shown as
// tabs) is not reproduced: the windows stay plain MDI windows, listed in the MdiWindowList menu.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    /// <summary>
    /// Manager of the docking panels of a form.
    /// </summary>
    public class UIPanelManager : Component, ISupportInitialize
    {
        public UIPanelManager(IContainer container)
        {
            container.Add(this);
        }

        public Color BackColorGradientAutoHideStrip { get; set; }

        public ContainerControl ContainerControl { get; set; }

        public PanelSettings DefaultPanelSettings { get; } = new PanelSettings();

        public bool TabbedMdi { get; set; }

        public TabbedMdiSettings TabbedMdiSettings { get; } = new TabbedMdiSettings();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum PanelInnerAreaStyle
    {
        Window
    }

    public class PanelSettings
    {
        public PanelInnerAreaStyle InnerAreaStyle { get; set; }
    }

    public class TabbedMdiSettings
    {
        public StringTrimming TabCaptionTrimming { get; set; }

        public TabStateStyles TabStateStyles { get; } = new TabStateStyles();

        public bool UseFormIcons { get; set; }

        public PaddingSettings WindowPadding { get; } = new PaddingSettings();
    }

    public class TabStateStyles
    {
        public TabFormatStyle HotFormatStyle { get; } = new TabFormatStyle();

        public TabFormatStyle PressedFormatStyle { get; } = new TabFormatStyle();

        public TabFormatStyle SelectedFormatStyle { get; } = new TabFormatStyle();
    }

    public class TabFormatStyle
    {
        public TriState FontBold { get; set; }
    }

    public class PaddingSettings
    {
        public int Bottom { get; set; }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }
    }
}
