// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): Node (a WinForms TreeNode), its cells and the node and cell collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A tree node. It is itself the TreeNode the tree shows, so the user can click, expand, check and drag it.</summary>
    public class Node : TreeNode
    {
        private CheckState checkState;
        private bool checkBoxVisible;
        private bool enabled = true;
        private Image image;
        private ElementStyle style;

        public Node()
        {
            Nodes = new NodeCollection(base.Nodes, null, this);
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
        }

        public Node(string text) : this() { Text = text; }

        /// <summary>The child nodes.</summary>
        public new NodeCollection Nodes { get; }
        /// <summary>The node's cells; Cells[0] is the node's own text and check box, further cells fill the columns.</summary>
        public CellCollection Cells { get; }
        public new Node Parent => base.Parent as Node;
        public AdvTree TreeControl => TreeView as AdvTree;
        public bool HasChildNodes => base.Nodes.Count > 0;

        public object DataKey { get; set; }
        public string DataKeyString { get; set; }
        public string TagString { get; set; }
        /// <summary>The node's own style: its text colour, back colour and font are shown.</summary>
        public ElementStyle Style
        {
            get { return style; }
            set { style = value; ApplyLook(); }
        }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        /// <summary>Hidden keeps the node from being expanded by the user.</summary>
        public eNodeExpandVisibility ExpandVisibility { get; set; }

        /// <summary>A disabled node is drawn grey; the callers decide what it may do.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; ApplyLook(); }
        }

        private void ApplyLook()
        {
            ForeColor = !enabled ? SystemColors.GrayText : (style == null ? Color.Empty : style.TextColor);
            BackColor = style == null ? Color.Empty : style.BackColor;
            NodeFont = style?.Font;
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        /// <summary>The image of the tree's ImageList; the node shows it selected or not.</summary>
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set { base.ImageIndex = value; SelectedImageIndex = value; }
        }

        /// <summary>An image of its own, put into the tree's images when the node is shown.</summary>
        public Image Image
        {
            get { return image; }
            set { image = value; TreeControl?.ApplyImage(this); }
        }

        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set { checkBoxVisible = value; TreeControl?.Attach(this); }
        }

        public new bool Checked
        {
            get { return checkState != CheckState.Unchecked; }
            set { SetChecked(value, eTreeAction.Code); }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { SetChecked(value, eTreeAction.Code); }
        }

        public void SetChecked(bool isChecked, eTreeAction action)
        {
            SetChecked(isChecked ? CheckState.Checked : CheckState.Unchecked, action);
        }

        /// <summary>Sets the check state; a change raises the tree's AfterCheck with the given action.</summary>
        public void SetChecked(CheckState state, eTreeAction action)
        {
            if (state == checkState) return;
            checkState = state;
            AdvTree tree = TreeControl;
            if (tree != null) tree.SyncingChecks++;
            try { base.Checked = state != CheckState.Unchecked; }
            finally { if (tree != null) tree.SyncingChecks--; }
            tree?.RaiseAfterCheck(Cells[0], action);
        }

        /// <summary>Takes over a check the user made on the TreeNode.</summary>
        internal void CheckedByUser()
        {
            checkState = base.Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>A copy of the node and all its children, not part of any tree.</summary>
        public Node DeepCopy()
        {
            Node copy = new Node(Text);
            copy.Name = Name;
            copy.Tag = Tag;
            copy.DataKey = DataKey;
            copy.DataKeyString = DataKeyString;
            copy.TagString = TagString;
            copy.Style = Style;
            copy.Enabled = Enabled;
            copy.ImageIndex = ImageIndex;
            copy.image = image;
            copy.checkBoxVisible = checkBoxVisible;
            copy.CheckBoxStyle = CheckBoxStyle;
            copy.ExpandVisibility = ExpandVisibility;
            copy.SetChecked(checkState, eTreeAction.Code);
            for (int i = 1; i < Cells.Count; i++)
            {
                Cell cell = Cells[i];
                copy.Cells.Add(new Cell(cell.Text) { Name = cell.Name, Tag = cell.Tag, CheckBoxStyle = cell.CheckBoxStyle, CheckBoxVisible = cell.CheckBoxVisible, Checked = cell.Checked });
            }
            foreach (Node child in Nodes) copy.Nodes.Add(child.DeepCopy());
            if (IsExpanded) copy.Expand();
            return copy;
        }
    }

    /// <summary>The child nodes of a node or the top-level nodes of a tree.</summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly TreeNodeCollection inner;
        private readonly AdvTree tree;
        private readonly Node owner;

        internal NodeCollection(TreeNodeCollection inner, AdvTree tree, Node owner)
        {
            this.inner = inner;
            this.tree = tree;
            this.owner = owner;
        }

        private AdvTree Tree => tree ?? owner?.TreeControl;

        public int Count => inner.Count;
        public Node this[int index] => (Node)inner[index];

        public int Add(Node node)
        {
            int index = inner.Add(node);
            Added(node);
            return index;
        }

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes) Add(node);
        }

        public void Insert(int index, Node node)
        {
            inner.Insert(index, node);
            Added(node);
        }

        public void Remove(Node node)
        {
            AdvTree current = Tree;
            current?.Detach(node);
            inner.Remove(node);
            current?.RaiseNodeRemoved(node, owner);
        }

        public void RemoveAt(int index) => Remove(this[index]);

        public void Clear()
        {
            while (inner.Count > 0) Remove(this[inner.Count - 1]);
        }

        public int IndexOf(Node node) => inner.IndexOf(node);
        public bool Contains(Node node) => inner.Contains(node);

        private void Added(Node node)
        {
            AdvTree current = Tree;
            if (current == null) return;
            current.Attach(node);
            current.RaiseNodeInserted(node, owner);
        }

        public IEnumerator<Node> GetEnumerator()
        {
            for (int i = 0; i < inner.Count; i++) yield return (Node)inner[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One cell of a node. Cells[0] is the node's own; the others show text, a check box or a hosted control in the tree's columns.</summary>
    public class Cell
    {
        private string text;
        private bool isChecked;
        private Control hostedControl;

        public Cell() { }
        public Cell(string text) { this.text = text; }

        /// <summary>The node the cell belongs to.</summary>
        public Node Parent { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public ElementStyle StyleMouseOver { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public bool CheckBoxVisible { get; set; }

        private bool IsNodeCell => Parent != null && Parent.Cells.IndexOf(this) == 0;

        public string Text
        {
            get { return IsNodeCell ? Parent.Text : text; }
            set { if (IsNodeCell) Parent.Text = value; else { text = value; Parent?.TreeControl?.Invalidate(); } }
        }

        public Control HostedControl
        {
            get { return hostedControl; }
            set { hostedControl = value; if (Parent?.TreeControl != null) Parent.TreeControl.Attach(Parent); }
        }

        public bool Checked
        {
            get { return IsNodeCell ? Parent.Checked : isChecked; }
            set { SetChecked(value, eTreeAction.Code); }
        }

        public CheckState CheckState
        {
            get { return IsNodeCell ? Parent.CheckState : (isChecked ? CheckState.Checked : CheckState.Unchecked); }
            set { if (IsNodeCell) Parent.CheckState = value; else Checked = value != CheckState.Unchecked; }
        }

        /// <summary>Sets the check; a change raises the tree's AfterCheck with the given action.</summary>
        internal void SetChecked(bool value, eTreeAction action)
        {
            if (IsNodeCell) { Parent.SetChecked(value, action); return; }
            if (isChecked == value) return;
            isChecked = value;
            AdvTree tree = Parent?.TreeControl;
            if (tree == null) return;
            tree.Invalidate();
            tree.RaiseAfterCheck(this, action);
        }
    }

    public class CellCollection : IEnumerable<Cell>
    {
        private readonly List<Cell> cells = new List<Cell>();
        private readonly Node owner;

        internal CellCollection(Node owner) { this.owner = owner; }

        public int Count => cells.Count;
        public Cell this[int index] => cells[index];

        public int Add(Cell cell)
        {
            cell.Parent = owner;
            cells.Add(cell);
            owner.TreeControl?.Attach(owner);
            return cells.Count - 1;
        }

        public void Remove(Cell cell)
        {
            if (cells.Remove(cell)) cell.Parent = null;
        }

        public int IndexOf(Cell cell) => cells.IndexOf(cell);

        public IEnumerator<Cell> GetEnumerator() => cells.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
