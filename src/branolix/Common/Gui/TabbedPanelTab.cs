using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>One page of a TabbedPanel.</summary>
    public class TabbedPanelTab : Panel
    {
    }
}
