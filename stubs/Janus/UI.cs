// Stands in for the Janus Windows Forms controls: the shared enums of namespace Janus.Windows.UI.
namespace Janus.Windows.UI
{
    /// <summary>
    /// A boolean that can also be left at Default, which means "take the value from the owner"
    /// (for a command of a command bar: from the manager's command of the same Key).
    /// </summary>
    public enum InheritableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>
    /// Font setting of a format style; Default leaves the font as it is.
    /// </summary>
    public enum TriState
    {
        Default,
        False
    }
}
