// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): the tree's columns, style holders, enums, event arguments and delegates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse }
    public enum eExpandButtonType { Chevron, Triangle }
    public enum eNodeExpandVisibility { Auto, Hidden }

    /// <summary>A column's width: absolute pixels, or a percentage of the tree's width.</summary>
    public class ColumnWidth
    {
        public int Absolute { get; set; }
        public int Relative { get; set; }
    }

    /// <summary>A column of a multi-column tree: cell N of each node is drawn in column N.</summary>
    public class ColumnHeader
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool StretchToFill { get; set; }
        public ColumnWidth Width { get; } = new ColumnWidth();
    }

    public class ColumnHeaderCollection : List<ColumnHeader>
    {
        private readonly AdvTree tree;
        internal ColumnHeaderCollection(AdvTree tree) { this.tree = tree; }
        public new void Add(ColumnHeader column) { base.Add(column); tree.UpdateDrawMode(); }
    }

    /// <summary>The lines between nodes; only styles.</summary>
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    /// <summary>The styles a tree's nodes may use; only styles.</summary>
    public class ElementStyleCollection : List<ElementStyle>
    {
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; }
        public Node Node { get; }
    }

    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }

    /// <summary>A node that is dragged from OldParentNode onto NewParentNode; Cancel in BeforeNodeDrop keeps it where it was.</summary>
    public class TreeDragDropEventArgs : AdvTreeNodeCancelEventArgs
    {
        public TreeDragDropEventArgs(eTreeAction action, Node node, Node oldParentNode, Node newParentNode)
            : base(action, node) { OldParentNode = oldParentNode; NewParentNode = newParentNode; }
        public Node OldParentNode { get; }
        public Node NewParentNode { get; }
    }

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell) { Action = action; Cell = cell; }
        public eTreeAction Action { get; }
        public Cell Cell { get; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText) { Cell = cell; Action = action; NewText = newText; }
        public Cell Cell { get; }
        public eTreeAction Action { get; }
        public string NewText { get; set; }
        public bool Cancel { get; set; }
    }

    public class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y) : base(button, clicks, x, y, 0) { Node = node; }
        public Node Node { get; }
    }

    /// <summary>A node added to or removed from ParentNode (null: the tree's top level).</summary>
    public class TreeNodeCollectionEventArgs : EventArgs
    {
        public TreeNodeCollectionEventArgs(eTreeAction action, Node node, Node parentNode) { Action = action; Node = node; ParentNode = parentNode; }
        public eTreeAction Action { get; }
        public Node Node { get; }
        public Node ParentNode { get; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void TreeNodeCollectionEventHandler(object sender, TreeNodeCollectionEventArgs e);
}
