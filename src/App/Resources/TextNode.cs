/*
 * A tree node type that adds a Title string, empty by default.
 */
using DevComponents.AdvTree;
using System.Windows.Forms;

namespace App.Resources
{
    public class TextNode : TreeNodeBase
    {
        #region Properties

        public string Title = string.Empty;
        #endregion
    }
}
