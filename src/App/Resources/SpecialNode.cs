/*
 * A tree node type with only the shared base fields and no members of its own.
 */
using ActiproSoftware.SyntaxEditor;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace App.Resources
{
    public class SpecialNode : TreeNodeBase
    {
        #region Properties


        #endregion
    }
}
