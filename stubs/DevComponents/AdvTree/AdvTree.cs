// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): the AdvTree control over a WinForms TreeView, with selection, check, edit and drag-and-drop events and cell columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>A tree of Node objects. Nodes with more cells than their own draw them in the columns, with their check boxes and hosted controls.</summary>
    public class AdvTree : TreeView, ISupportInitialize
    {
        private const int DefaultColumnWidth = 100;
        private const int GlyphSize = 13;
        private readonly Dictionary<Image, int> ownImages = new Dictionary<Image, int>();
        private ImageList ownImageList;
        private readonly Dictionary<Control, Node> hostedControls = new Dictionary<Control, Node>();
        private Node dragNode;
        private bool hidePending;
        private bool dragDropEnabled = true;
        internal int SyncingChecks;

        public AdvTree()
        {
            Nodes = new NodeCollection(base.Nodes, this, null);
            Columns = new ColumnHeaderCollection(this);
            HideSelection = false;
            AllowDrop = true;
        }

        public new NodeCollection Nodes { get; }
        public ColumnHeaderCollection Columns { get; }
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public string LicenseKey { get; set; }
        public Color GridLinesColor { get; set; }
        public bool GridRowLines { get; set; }
        public bool GridColumnLines { get; set; }
        public bool ColumnsVisible { get; set; } = true;
        public eExpandButtonType ExpandButtonType { get; set; }
        public int ExpandWidth { get; set; }
        public bool AllowUserToReorderColumns { get; set; }
        public bool AllowUserToResizeColumns { get; set; }
        public bool DoubleClickTogglesNode { get; set; } = true;
        /// <summary>The node whose children are shown as the top level; null shows the whole tree.</summary>
        public Node DisplayRootNode { get; set; }

        /// <summary>With Ctrl held, a drop copies the node instead of moving it.</summary>
        public bool DragDropNodeCopyEnabled { get; set; }

        /// <summary>Lets the user drag nodes to another parent.</summary>
        public bool DragDropEnabled
        {
            get { return dragDropEnabled; }
            set { dragDropEnabled = value; if (value) AllowDrop = true; }
        }

        /// <summary>Lets the user edit a node's text; BeforeCellEdit may refuse.</summary>
        public bool CellEdit
        {
            get { return LabelEdit; }
            set { LabelEdit = value; }
        }

        /// <summary>True stops drawing until it is set back to false.</summary>
        public bool SuspendPaint
        {
            get { return suspendPaint; }
            set { if (value == suspendPaint) return; suspendPaint = value; if (value) BeginUpdate(); else EndUpdate(); }
        }
        private bool suspendPaint;

        /// <summary>Mono's TreeView forgets its selection when its form closes; the tree keeps it while the node is in it.</summary>
        public new Node SelectedNode
        {
            get { Node node = base.SelectedNode as Node ?? keptSelection; return node != null && node.TreeView == this ? node : null; }
            set { base.SelectedNode = keptSelection = value; }
        }
        private Node keptSelection;

        /// <summary>The selected node's position among all nodes, top to bottom; -1 with none.</summary>
        public int SelectedIndex
        {
            get { return SelectedNode == null ? -1 : AllNodes().IndexOf(SelectedNode); }
            set { List<Node> all = AllNodes(); SelectedNode = value >= 0 && value < all.Count ? all[value] : null; }
        }

        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectionChanged;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public new event AdvTreeCellEventHandler AfterCheck;
        public event CellEditEventHandler BeforeCellEdit;
        public event CellEditEventHandler AfterCellEdit;
        public event AdvTreeNodeCancelEventHandler BeforeNodeDragStart;
        public event TreeDragDropEventHandler BeforeNodeDrop;
        public event TreeDragDropEventHandler AfterNodeDrop;
        public event TreeNodeCollectionEventHandler NodeInserted;
        public event TreeNodeCollectionEventHandler NodeRemoved;

        public void BeginInit() { }
        public void EndInit() { }

        private List<Node> AllNodes()
        {
            List<Node> all = new List<Node>();
            Stack<Node> pending = new Stack<Node>();
            for (int i = Nodes.Count - 1; i >= 0; i--) pending.Push(Nodes[i]);
            while (pending.Count > 0)
            {
                Node node = pending.Pop();
                all.Add(node);
                for (int i = node.Nodes.Count - 1; i >= 0; i--) pending.Push(node.Nodes[i]);
            }
            return all;
        }

        internal void RaiseAfterCheck(Cell cell, eTreeAction action) => AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(action, cell));
        internal void RaiseNodeInserted(Node node, Node parent) => NodeInserted?.Invoke(this, new TreeNodeCollectionEventArgs(eTreeAction.Code, node, parent));
        internal void RaiseNodeRemoved(Node node, Node parent) => NodeRemoved?.Invoke(this, new TreeNodeCollectionEventArgs(eTreeAction.Code, node, parent));

        /// <summary>Prepares a node and its children that joined the tree: check boxes, own images, cell drawing.</summary>
        internal void Attach(Node node)
        {
            if (node.CheckBoxVisible && !CheckBoxes) CheckBoxes = true;
            if (node.Image != null) ApplyImage(node);
            if (node.Cells.Count > 1) UpdateDrawMode();
            foreach (Cell cell in node.Cells)
                if (cell.HostedControl != null) ItemHeight = Math.Max(ItemHeight, cell.HostedControl.Height + 2);
            foreach (Node child in node.Nodes) Attach(child);
        }

        /// <summary>Takes the hosted controls of a node that leaves the tree off it.</summary>
        internal void Detach(Node node)
        {
            foreach (Cell cell in node.Cells)
                if (cell.HostedControl != null && hostedControls.Remove(cell.HostedControl)) Controls.Remove(cell.HostedControl);
            foreach (Node child in node.Nodes) Detach(child);
        }

        /// <summary>Shows a node's own image through an image list the tree keeps for such images.</summary>
        internal void ApplyImage(Node node)
        {
            if (node.Image == null || (ImageList != null && ImageList != ownImageList)) return;
            if (ownImageList == null)
            {
                ownImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
                ownImageList.Images.Add(new Bitmap(16, 16));
                ImageList = ownImageList;
            }
            int index;
            if (!ownImages.TryGetValue(node.Image, out index))
            {
                ownImageList.Images.Add(node.Image);
                index = ownImageList.Images.Count - 1;
                ownImages[node.Image] = index;
            }
            node.ImageIndex = index;
        }

        internal void UpdateDrawMode()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            keptSelection = e.Node as Node;
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(e.Action == TreeViewAction.Unknown ? eTreeAction.Code : eTreeAction.Mouse, e.Node as Node));
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            Node node = e.Node as Node;
            if (SyncingChecks > 0 || node == null) return;
            node.CheckedByUser();
            RaiseAfterCheck(node.Cells[0], eTreeAction.Mouse);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            Node node = e.Node as Node;
            if (node != null && node.ExpandVisibility == eNodeExpandVisibility.Hidden) e.Cancel = true;
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); HideHostedControls(); }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); HideHostedControls(); }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            Node node = e.Node as Node;
            if (node == null || BeforeCellEdit == null) return;
            CellEditEventArgs args = new CellEditEventArgs(node.Cells[0], eTreeAction.Mouse, node.Text);
            BeforeCellEdit(this, args);
            if (args.Cancel) e.CancelEdit = true;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            Node node = e.Node as Node;
            if (node == null || e.Label == null || AfterCellEdit == null) return;
            CellEditEventArgs args = new CellEditEventArgs(node.Cells[0], eTreeAction.Mouse, e.Label);
            AfterCellEdit(this, args);
            if (args.Cancel) e.CancelEdit = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Node node = GetNodeAt(e.X, e.Y) as Node;
            if (node == null || e.Button != MouseButtons.Left) return;
            for (int i = 1; i < node.Cells.Count; i++)
            {
                Cell cell = node.Cells[i];
                int left = ColumnLeft(i);
                if (cell.CheckBoxVisible && e.X >= left && e.X < left + GlyphSize + 3)
                    cell.SetChecked(cell.CheckBoxStyle == eCheckBoxStyle.RadioButton || !cell.Checked, eTreeAction.Mouse);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Node node = GetNodeAt(e.X, e.Y) as Node;
            if (node != null) NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Node node = GetNodeAt(e.X, e.Y) as Node;
            if (node != null) NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(node, e.Button, 2, e.X, e.Y));
        }

        // Drag and drop: a node dropped in the middle of another becomes its last child; dropped on
        // the upper or lower edge of a nested node it goes before or after that node.

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            Node node = e.Item as Node;
            if (!DragDropEnabled || node == null) return;
            AdvTreeNodeCancelEventArgs args = new AdvTreeNodeCancelEventArgs(eTreeAction.Mouse, node);
            BeforeNodeDragStart?.Invoke(this, args);
            if (args.Cancel) return;
            dragNode = node;
            try { DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy); }
            finally { dragNode = null; }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            Node parent;
            int index;
            e.Effect = DropTarget(e, out parent, out index) ? DropEffect(e) : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            Node parent;
            int index;
            if (!DropTarget(e, out parent, out index)) return;
            Node node = dragNode;
            Node oldParent = node.Parent;
            bool copy = DropEffect(e) == DragDropEffects.Copy;
            TreeDragDropEventArgs args = new TreeDragDropEventArgs(eTreeAction.Mouse, node, oldParent, parent);
            BeforeNodeDrop?.Invoke(this, args);
            if (args.Cancel) return;
            NodeCollection target = parent == null ? Nodes : parent.Nodes;
            if (copy) node = node.DeepCopy();
            else
            {
                NodeCollection source = oldParent == null ? Nodes : oldParent.Nodes;
                if (source == target && source.IndexOf(node) < index) index--;
                source.Remove(node);
            }
            target.Insert(Math.Min(index, target.Count), node);
            parent?.Expand();
            SelectedNode = node;
            AfterNodeDrop?.Invoke(this, copy ? new TreeDragDropEventArgs(eTreeAction.Mouse, node, null, parent) : args);
        }

        private DragDropEffects DropEffect(DragEventArgs e)
        {
            return DragDropNodeCopyEnabled && (e.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        /// <summary>Where the dragged node would land: its new parent (null: top level) and position.</summary>
        private bool DropTarget(DragEventArgs e, out Node parent, out int index)
        {
            parent = null;
            index = 0;
            Point point = PointToClient(new Point(e.X, e.Y));
            Node target = GetNodeAt(point) as Node;
            if (dragNode == null || target == null) return false;
            for (Node up = target; up != null; up = up.Parent)
                if (up == dragNode) return false;
            Rectangle bounds = target.Bounds;
            bool edge = target.Parent != null && (point.Y < bounds.Top + bounds.Height / 4 || point.Y >= bounds.Bottom - bounds.Height / 4);
            if (edge)
            {
                parent = target.Parent;
                index = target.Index + (point.Y < bounds.Top + bounds.Height / 4 ? 0 : 1);
            }
            else
            {
                parent = target;
                index = target.Nodes.Count;
            }
            return true;
        }

        // Cells past the node's own are drawn in their columns, with a check box or the hosted control.

        private int ColumnWidth(int column)
        {
            if (column >= Columns.Count) return DefaultColumnWidth;
            ColumnWidth width = Columns[column].Width;
            if (width.Absolute > 0) return width.Absolute;
            return width.Relative > 0 ? ClientSize.Width * width.Relative / 100 : DefaultColumnWidth;
        }

        private int ColumnLeft(int column)
        {
            int left = 0;
            for (int i = 0; i < column; i++) left += ColumnWidth(i);
            return left;
        }

        private void HideHostedControls()
        {
            foreach (Control control in new List<Control>(hostedControls.Keys)) control.Visible = false;
            Invalidate();
        }

        /// <summary>After a paint, hides the hosted controls of nodes that are out of view.</summary>
        private void HideScrolledOut()
        {
            hidePending = false;
            foreach (KeyValuePair<Control, Node> hosted in new List<KeyValuePair<Control, Node>>(hostedControls))
                if (hosted.Key.Visible && !IsShown(hosted.Value)) hosted.Key.Visible = false;
        }

        private bool IsShown(Node node)
        {
            for (Node up = node.Parent; up != null; up = up.Parent)
                if (!up.IsExpanded) return false;
            Rectangle bounds = node.Bounds;
            return node.TreeView == this && bounds.Height > 0 && bounds.Bottom > 0 && bounds.Top < ClientSize.Height;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            if (hostedControls.Count > 0 && !hidePending && IsHandleCreated)
            {
                hidePending = true;
                BeginInvoke((MethodInvoker)HideScrolledOut);
            }
            Node node = e.Node as Node;
            if (node == null || e.Bounds.IsEmpty) { e.DrawDefault = true; return; }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Rectangle textBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, 1), e.Bounds.Height);
            if (node.Cells.Count > 1) textBounds.Width = Math.Max(1, Math.Min(textBounds.Width, ColumnWidth(0) - textBounds.X));
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, textBounds);
            else if (!node.BackColor.IsEmpty) using (Brush back = new SolidBrush(node.BackColor)) e.Graphics.FillRectangle(back, textBounds);
            Color textColor = selected ? SystemColors.HighlightText : (node.ForeColor.IsEmpty ? ForeColor : node.ForeColor);
            TextRenderer.DrawText(e.Graphics, node.Text, node.NodeFont ?? Font, textBounds, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            for (int i = 1; i < node.Cells.Count; i++)
            {
                Cell cell = node.Cells[i];
                Rectangle bounds = new Rectangle(ColumnLeft(i), e.Bounds.Y, ColumnWidth(i), e.Bounds.Height);
                if (cell.HostedControl != null)
                {
                    Node owner;
                    if (!hostedControls.TryGetValue(cell.HostedControl, out owner)) Controls.Add(cell.HostedControl);
                    if (owner != node) hostedControls[cell.HostedControl] = node;
                    cell.HostedControl.SetBounds(bounds.X, bounds.Y, bounds.Width - 2, bounds.Height);
                    cell.HostedControl.Visible = true;
                    continue;
                }
                if (cell.CheckBoxVisible)
                {
                    Rectangle glyph = new Rectangle(bounds.X + 1, bounds.Y + (bounds.Height - GlyphSize) / 2, GlyphSize, GlyphSize);
                    ButtonState state = cell.Checked ? ButtonState.Checked : ButtonState.Normal;
                    if (cell.CheckBoxStyle == eCheckBoxStyle.RadioButton) ControlPaint.DrawRadioButton(e.Graphics, glyph, state);
                    else ControlPaint.DrawCheckBox(e.Graphics, glyph, state);
                    bounds.X += GlyphSize + 4;
                    bounds.Width -= GlyphSize + 4;
                }
                TextRenderer.DrawText(e.Graphics, cell.Text, Font, bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}
