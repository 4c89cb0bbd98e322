/*
 * Holds the fields every tree node shares: the AdvTree Node it is shown as, a label that defaults
 * to empty, and a visibility flag that defaults to true.
 */
using System.Windows.Forms;
using DevComponents.AdvTree;
using branolix.Webarchitect.Content;
using branolix.Common.Gui.TabbedPanel;

namespace App.Resources
{
    public class TreeNodeBase
    {
        #region Properties

        public Node TreeItem;

        public string Label = string.Empty;

        public bool IsVisible = true;

        #endregion
    }
}
