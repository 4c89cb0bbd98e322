/*
 * Extends the shared tree node fields with a public flag recording whether the node is expanded,
 * false by default.
 */
using ActiproSoftware.SyntaxEditor;
using System.Windows.Forms;
using DevComponents.AdvTree;
using branolix.Webarchitect.Content;

namespace App.Resources
{
    public class ExpandableNodeBase : TreeNodeBase
    {
        #region Properties

        public bool IsExpanded = false;

        #endregion
    }
}
