/*
 * An expandable tree node type that adds no members of its own.
 */
using ActiproSoftware.SyntaxEditor;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace App.Resources
{
    public class FolderNode : ExpandableNodeBase
    {
        #region Properties
        #endregion
    }
}
