/*
 * Shows a dialog with a checkable tree of a root folder's subfolders and files, each folder having
 * a mode combo, and turns the user's checks and modes into a list of path and Stage pairs. The
 * constructor normalizes the root path and scans the whole folder through LoadTree, which calls
 * AddChildNodes recursively. Combo changes go to ModeComboBox_SelectedIndexChanged, which changes
 * a node's Tag and expander through SetNormal or SetDynamic. Check changes go through
 * FolderTree_AfterCheck, which pushes the state down with SetChildrenChecked and up with
 * UpdateParentState. GetSelectedFolders then reads the Tags, check states and expanders through
 * CollectSelection. Apart from the constructor, each member passes any caught exception to
 * ErrorReporter and rethrows it.
 */
namespace App.Resources
{
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

    /// <summary>
    /// A fixed dialog with OK and Cancel set as its accept and cancel buttons. Callers construct it
    /// with a root path, show it, then read GetSelectedFolders, HasSelection and SubfoldersChecked.
    /// </summary>
    public class FolderImportForm : OfficeForm
    {
        private IContainer components;
        private ReflectionImage reflectionImage;
        private LabelX descriptionLabel;
        private LabelX headerLabel;
        private PanelEx buttonPanel;
        private ButtonX okButton;
        private ButtonX cancelButton;
        /// <summary>
        /// Holds one root node whose subtree mirrors the folder on disk. Each node's DataKeyString
        /// is its full path and its Tag is a Stage or null, and each folder node carries a combo in
        /// its second cell.
        /// </summary>
        private AdvTree folderTree;
        private ColumnHeader nameColumn;
        private ColumnHeader modeColumn;
        /// <summary>
        /// After InitializeComponent adds this node, LoadTree clears it from the tree, but the
        /// field still refers to the detached node.
        /// </summary>
        private Node placeholderNode;
        private ElementStyle nodeStyle;
        /// <summary>
        /// Read from outside through SubfoldersChecked. Nothing in this form acts on its value.
        /// </summary>
        private CheckBoxX subfoldersCheckBox;
        /// <summary>
        /// Set once in the constructor and always ends with the string-table suffix. It is the
        /// DataKeyString of the root node and the prefix for the test in CollectSelection.
        /// </summary>
        private string rootPath;
        /// <summary>
        /// Only CollectSelection sets this to true, and nothing resets it. After one call that adds
        /// an entry for a visited node, it stays true even if a later GetSelectedFolders call
        /// collects nothing.
        /// </summary>
        private bool hasSelection;

        public FolderImportForm(string rootPath)
        {
            // Must run first because it creates folderTree and wires its AfterCheck handler, which
            // LoadTree and the combo handler rely on.
            this.InitializeComponent();
            this.hasSelection = false;
            // The root path must end with the separator so that the StartsWith test in
            // CollectSelection matches only entries below this folder. A null rootPath throws
            // here.
            if (!rootPath.EndsWith(StringTable.ReadString(0x50bd)))
            {
                rootPath = rootPath + StringTable.ReadString(0x50bd);
            }
            this.rootPath = rootPath;
            // Runs after the field is stored because LoadTree reads this.rootPath and not the
            // parameter. The whole disk scan happens inside the constructor, so an unreadable
            // folder makes construction throw.
            this.LoadTree();
        }

        /// <summary>
        /// Defaults to true, as set in InitializeComponent.
        /// </summary>
        public bool SubfoldersChecked
        {
            get
            {
                try
                {
                    return this.subfoldersCheckBox.Checked;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stays false until GetSelectedFolders has run and added the entry of a visited node
        /// itself.
        /// </summary>
        public bool HasSelection
        {
            get
            {
                try
                {
                    return this.hasSelection;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ReportPropertyError(exception, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Replaces the tree's contents with one root node for rootPath and fills it through
        /// AddChildNodes. Unlike subfolders, the root gets a three-item combo and no Tag.
        /// </summary>
        private void LoadTree()
        {
            // Locals are declared before the try so the catch can pass their last values to the
            // error report.
            Node node = null;
            Cell cell = null;
            ComboBoxEx comboBox = null;
            DirectoryInfo directory = null;
            try
            {
                // Clearing removes the placeholder node that InitializeComponent adds.
                this.folderTree.Nodes.Clear();
                this.folderTree.BeginUpdate();
                node = new Node();
                cell = new Cell();
                comboBox = new ComboBoxEx();
                node.Image = ImageResources.folder;
                // The item order defines the indexes the combo handler switches on: 0 calls
                // SetNormal, 1 calls SetDynamic, and 2 clears the Tag.
                comboBox.Items.Add(ImageResources.strImportProjectNormalFolder);
                comboBox.Items.Add(ImageResources.strImportProjectDynamicFolder);
                comboBox.Items.Add(ImageResources.strImportProjectExcludeFolder);
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // The root starts on the third item, which sets no Stage, so the root is not
                // reported as a folder of its own until the user picks a mode.
                comboBox.SelectedIndex = 2;
                // The Tag links the combo back to its node, which lets the shared handler find the
                // node whose mode changed.
                comboBox.Tag = node;
                // The handler is attached after SelectedIndex is set, so choosing the initial
                // index does not run it during load.
                comboBox.SelectedIndexChanged += new EventHandler(this.ModeComboBox_SelectedIndexChanged);
                cell.HostedControl = comboBox;
                node.Cells.Add(cell);
                node.TagString = StringTable.ReadString(0x113f9);
                node.CheckBoxVisible = true;
                // The root's key is rootPath itself, so the root passes the StartsWith test in
                // CollectSelection.
                node.DataKeyString = this.rootPath;
                directory = new DirectoryInfo(this.rootPath);
                node.Text = directory.Name;
                // The root joins the tree before its children are built, so AddChildNodes fills a
                // node that is already in the tree.
                this.folderTree.Nodes.Add(node);
                // The root is the first parent. Each recursive call then passes the subfolder node
                // it has just added.
                this.AddChildNodes(this.rootPath, ref node);
                this.folderTree.EndUpdate();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportLoadError(exception, this, node, cell, comboBox, directory);
                throw;
            }
        }

        /// <summary>
        /// Under parentNode, adds one node per subfolder of path, recursing into each one before
        /// moving to the next, then one node per file. Folder nodes get a two-item combo and
        /// Stage.Four. File nodes get Stage.Two or Stage.Three by extension.
        /// </summary>
        private void AddChildNodes(string path, ref Node parentNode)
        {
            // Loop locals live outside the loops so the catch can report the last folder or file
            // reached.
            DirectoryInfo directory = null;
            DirectoryInfo subdirectory = null;
            Node node = null;
            Cell cell = null;
            ComboBoxEx comboBox = null;
            FileInfo file = null;
            Node fileNode = null;
            try
            {
                directory = new DirectoryInfo(path);
                // Walks the whole directory tree at load time, depth first. A folder that cannot
                // be read throws, is reported and aborts the load.
                foreach (DirectoryInfo currentDirectory in directory.GetDirectories())
                {
                    subdirectory = currentDirectory;
                    node = new Node();
                    node.Text = subdirectory.Name;
                    node.DataKeyString = subdirectory.FullName;
                    node.CheckBoxVisible = true;
                    // New subfolders start as normal folders, matching combo index 0 below.
                    node.Tag = Stage.Four;
                    node.Image = ImageResources.folder;
                    cell = new Cell();
                    comboBox = new ComboBoxEx();
                    comboBox.Items.Add(ImageResources.strImportProjectNormalFolder);
                    comboBox.Items.Add(ImageResources.strImportProjectDynamicFolder);
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Index 0 matches the Stage.Four Tag set above. With only two items, a
                    // subfolder cannot be given the root's Tag-clearing third mode.
                    comboBox.SelectedIndex = 0;
                    comboBox.Tag = node;
                    // As for the root, the handler is attached only after the initial index is
                    // set.
                    comboBox.SelectedIndexChanged += new EventHandler(this.ModeComboBox_SelectedIndexChanged);
                    cell.HostedControl = comboBox;
                    node.Cells.Add(cell);
                    parentNode.Nodes.Add(node);
                    // The recursion depth equals the folder nesting depth. Each subfolder's whole
                    // subtree is built before its next sibling is added.
                    this.AddChildNodes(subdirectory.FullName, ref node);
                }
                // Files are added after the subfolders, so folders list first under each parent.
                // Files get no combo and no mode.
                foreach (FileInfo currentFile in directory.GetFiles())
                {
                    file = currentFile;
                    fileNode = new Node();
                    fileNode.Text = file.Name;
                    fileNode.DataKeyString = file.FullName;
                    fileNode.CheckBoxVisible = true;
                    fileNode.Image = ImageResources.document_plain;
                    // Files with this one extension get Stage.Two and all others get Stage.Three.
                    if (System.IO.Path.GetExtension(file.FullName) == StringTable.ReadString(0x238c))
                    {
                        fileNode.Tag = Stage.Two;
                    }
                    else
                    {
                        fileNode.Tag = Stage.Three;
                    }
                    // File nodes have no cells beyond the name, so their Tag cannot be changed
                    // through a combo.
                    parentNode.Nodes.Add(fileNode);
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportScanError(exception, this, path, parentNode, directory, subdirectory, node, cell, comboBox, file, fileNode);
                throw;
            }
        }

        /// <summary>
        /// Marks a folder as dynamic. It is checked with a Mouse action, tagged Stage.Five, and
        /// collapsed with its expander hidden.
        /// </summary>
        private void SetDynamic(Node node)
        {
            try
            {
                node.SetChecked(true, eTreeAction.Mouse);
                node.Tag = Stage.Five;
                // Collapsing before hiding the expander leaves none of the folder's children in
                // view.
                node.Collapse();
                node.ExpandVisibility = eNodeExpandVisibility.Hidden;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, node);
                throw;
            }
        }

        /// <summary>
        /// Turns a folder back into a normal folder with Stage.Four and restores its expander. The
        /// check state is left as it is.
        /// </summary>
        private void SetNormal(Node node)
        {
            try
            {
                node.Tag = Stage.Four;
                node.ExpandVisibility = eNodeExpandVisibility.Auto;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, node);
                throw;
            }
        }

        /// <summary>
        /// Recomputes the check state of node's parent from all of that parent's children, node
        /// included, then repeats one level up.
        /// </summary>
        private void UpdateParentState(Node node)
        {
            bool hasUnchecked = false;
            bool hasIndeterminate = false;
            bool hasChecked = false;
            Node sibling = null;
            try
            {
                if (node.Parent != null)
                {
                    hasUnchecked = false;
                    hasIndeterminate = false;
                    hasChecked = false;
                    // The siblings include node itself, whose new state the caller has already
                    // set.
                    foreach (Node current in node.Parent.Nodes)
                    {
                        sibling = current;
                        switch (sibling.CheckState)
                        {
                            case CheckState.Checked:
                                hasChecked = true;
                                break;

                            case CheckState.Indeterminate:
                                hasIndeterminate = true;
                                break;

                            case CheckState.Unchecked:
                                hasUnchecked = true;
                                break;
                        }
                    }
                    // Any mix of states makes the parent indeterminate. For example, siblings
                    // {Checked, Unchecked} give Indeterminate, all Checked gives Checked, and all
                    // Indeterminate falls through to the last branch.
                    if ((hasChecked && (hasIndeterminate || hasUnchecked)) || (hasIndeterminate && hasUnchecked))
                    {
                        // Parents are set with eTreeAction.Code so that FolderTree_AfterCheck
                        // ignores the change and does not walk down again into the siblings.
                        node.Parent.SetChecked(CheckState.Indeterminate, eTreeAction.Code);
                    }
                    else if (hasChecked)
                    {
                        node.Parent.SetChecked(CheckState.Checked, eTreeAction.Code);
                    }
                    else if (hasUnchecked)
                    {
                        node.Parent.SetChecked(CheckState.Unchecked, eTreeAction.Code);
                    }
                    else if (hasIndeterminate)
                    {
                        node.Parent.SetChecked(CheckState.Indeterminate, eTreeAction.Code);
                    }
                    // Recurses up to the root, where Parent is null and the walk stops.
                    this.UpdateParentState(node.Parent);
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportStateError(exception, this, node, hasUnchecked, hasIndeterminate, hasChecked, sibling);
                throw;
            }
        }

        /// <summary>
        /// Sets the whole subtree below the node to one check value, using Code actions so that
        /// AfterCheck does not fire again for each child.
        /// </summary>
        private void SetChildrenChecked(bool isChecked, Node node)
        {
            Node child = null;
            try
            {
                // Files and empty folders have no children, which ends the recursion.
                if (node.HasChildNodes)
                {
                    foreach (Node current in node.Nodes)
                    {
                        child = current;
                        // Every descendant gets the same bool, so a subfolder that was
                        // indeterminate becomes fully checked or unchecked.
                        child.SetChecked(isChecked, eTreeAction.Code);
                        this.SetChildrenChecked(isChecked, child);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportCheckError(exception, this, isChecked, node, child);
                throw;
            }
        }

        /// <summary>
        /// Adds checked entries below the root to the selection. Unchecked nodes and all their
        /// descendants are skipped.
        /// </summary>
        private void CollectSelection(Node node, ref List<KeyValuePair<string, Stage>> selection)
        {
            Stage stage = Stage.Four;
            KeyValuePair<string, Stage> dynamicPair = new KeyValuePair<string, Stage>();
            KeyValuePair<string, Stage> folderPair = new KeyValuePair<string, Stage>();
            Node child = null;
            Stage childStage = Stage.Four;
            KeyValuePair<string, Stage> childPair = new KeyValuePair<string, Stage>();
            try
            {
                // Indeterminate nodes are walked as well as checked ones, so a partly checked
                // folder still yields its checked descendants.
                if (node.CheckState != CheckState.Unchecked)
                {
                    // The trailing separator added in the constructor means only paths inside the
                    // root folder pass this test.
                    if ((node.DataKeyString != null) && node.DataKeyString.StartsWith(this.rootPath))
                    {
                        if ((node.Tag != null) && (node.Tag is Stage))
                        {
                            stage = (Stage) node.Tag;
                            // A dynamic folder is reported alone and its subtree is skipped.
                            if (stage == Stage.Five)
                            {
                                dynamicPair = new KeyValuePair<string, Stage>(node.DataKeyString, stage);
                                selection.Add(dynamicPair);
                                this.hasSelection = true;
                                return;
                            }
                            // A root set to index 0, or any normal folder reached by recursion,
                            // adds its own entry before its children's entries.
                            if (stage == Stage.Four)
                            {
                                folderPair = new KeyValuePair<string, Stage>(node.DataKeyString, stage);
                                selection.Add(folderPair);
                                this.hasSelection = true;
                            }
                        }
                    }
                    // Example: docs is a checked folder with Stage.Four. It holds the checked file
                    // a.txt with Stage.Three and the unchecked subfolder old. Recursing into docs
                    // adds (docs, Four), then (docs\a.txt, Three), and skips old with everything
                    // below it.
                    foreach (Node current in node.Nodes)
                    {
                        child = current;
                        if (child.CheckState != CheckState.Unchecked)
                        {
                            // Hidden expanders mark dynamic folders, which are not descended into.
                            // Their own entry comes from the Tag check below.
                            if (child.HasChildNodes && (child.ExpandVisibility != eNodeExpandVisibility.Hidden))
                            {
                                this.CollectSelection(child, ref selection);
                            }
                            else if ((child.Tag != null) && (child.Tag is Stage))
                            {
                                childStage = (Stage) child.Tag;
                                childPair = new KeyValuePair<string, Stage>(child.DataKeyString, childStage);
                                // Entries added here leave hasSelection unchanged, and the prefix
                                // test above is not applied to them.
                                selection.Add(childPair);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportCollectError(exception, this, node, selection, stage, dynamicPair, folderPair, child, childStage, childPair);
                throw;
            }
        }

        /// <summary>
        /// Nodes[0] is the root built by LoadTree. An empty tree gives an empty list.
        /// </summary>
        public List<KeyValuePair<string, Stage>> GetSelectedFolders()
        {
            List<KeyValuePair<string, Stage>> selection = null;
            try
            {
                // A new list is built on each call, so earlier results are not carried over, while
                // hasSelection is.
                selection = new List<KeyValuePair<string, Stage>>();
                if (this.folderTree.Nodes.Count > 0)
                {
                    // The list is passed by ref but never replaced, so this same instance is
                    // returned.
                    this.CollectSelection(this.folderTree.Nodes[0], ref selection);
                }
                return selection;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, selection);
                throw;
            }
        }

        /// <summary>
        /// Shared by every combo in the tree. The sender's Tag leads back to the node whose mode
        /// changed.
        /// </summary>
        private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEx comboBox = null;
            Node node = null;
            try
            {
                comboBox = sender as ComboBoxEx;
                node = null;
                if (comboBox != null)
                {
                    node = comboBox.Tag as Node;
                }
                if (node != null)
                {
                    // Any other index, such as -1 when nothing is selected, matches no case and
                    // does nothing.
                    switch (comboBox.SelectedIndex)
                    {
                        case 0:
                            // SetNormal leaves the check state alone, so the node is checked
                            // explicitly on the next line.
                            this.SetNormal(node);
                            node.Checked = true;
                            // The handler is called directly with a Mouse action so that it copies
                            // the new check down to all children and recomputes the parents up to
                            // the root.
                            this.FolderTree_AfterCheck(sender, new AdvTreeCellEventArgs(eTreeAction.Mouse, node.Cells[0]));
                            return;

                        case 1:
                            // A dynamic folder is collapsed and its expander hidden.
                            // CollectSelection then reports it as one entry and never descends
                            // into it.
                            this.SetDynamic(node);
                            node.Checked = true;
                            return;

                        case 2:
                            // Only the root's combo has this third item. With Tag null,
                            // CollectSelection adds no entry for the root itself but still walks
                            // its checked children.
                            node.Tag = null;
                            // Restores the expander in case the root was set to dynamic before,
                            // but leaves its check state as it was.
                            node.ExpandVisibility = eNodeExpandVisibility.Auto;
                            return;
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportLoadError(exception, this, sender, e, comboBox, node);
                throw;
            }
        }

        /// <summary>
        /// Runs for each check change raised by the tree and when called directly by the combo
        /// handler. It brings a node's children into line with the node and its parents into line
        /// with their children.
        /// </summary>
        private void FolderTree_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            try
            {
                // The cell's Parent is the node whose check box changed.
                if ((e.Cell != null) && (e.Cell.Parent != null))
                {
                    // Only non-Code actions propagate. The changes SetChildrenChecked and
                    // UpdateParentState make themselves are tagged Code, which keeps this handler
                    // from re-entering for every node it touches.
                    if (e.Action != eTreeAction.Code)
                    {
                        // Passes the node's bool Checked value, so all descendants end up fully
                        // checked or fully unchecked to match the node.
                        this.SetChildrenChecked(e.Cell.Parent.Checked, e.Cell.Parent);
                        this.UpdateParentState(e.Cell.Parent);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then always lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, disposing);
                throw;
            }
        }

        /// <summary>
        /// Designer layout. The name and mode columns split the width 70/30, and the mode column
        /// holds each node's combo.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            try
            {
                resources = new ComponentResourceManager(typeof(FolderImportForm));
                this.reflectionImage = new ReflectionImage();
                this.descriptionLabel = new LabelX();
                this.headerLabel = new LabelX();
                this.buttonPanel = new PanelEx();
                this.subfoldersCheckBox = new CheckBoxX();
                this.okButton = new ButtonX();
                this.cancelButton = new ButtonX();
                this.folderTree = new AdvTree();
                this.nameColumn = new ColumnHeader();
                this.modeColumn = new ColumnHeader();
                this.placeholderNode = new Node();
                this.nodeStyle = new ElementStyle();
                this.buttonPanel.SuspendLayout();
                this.folderTree.BeginInit();
                this.SuspendLayout();
                this.reflectionImage.BackgroundStyle.Class = "";
                this.reflectionImage.BackgroundStyle.CornerType = eCornerType.Square;
                this.reflectionImage.BackgroundStyle.TextAlignment = eStyleTextAlignment.Center;
                this.reflectionImage.Image = ImageResources.folders_into1;
                resources.ApplyResources(this.reflectionImage, StringTable.ReadString(0x8b60));
                this.reflectionImage.Name = StringTable.ReadString(0x8b60);
                this.descriptionLabel.BackgroundStyle.Class = "";
                this.descriptionLabel.BackgroundStyle.CornerType = eCornerType.Square;
                resources.ApplyResources(this.descriptionLabel, StringTable.ReadString(0x8b75));
                this.descriptionLabel.Name = StringTable.ReadString(0x8b75);
                this.descriptionLabel.TextLineAlignment = StringAlignment.Near;
                this.descriptionLabel.WordWrap = true;
                resources.ApplyResources(this.headerLabel, StringTable.ReadString(0x8b92));
                this.headerLabel.BackgroundStyle.Class = "";
                this.headerLabel.BackgroundStyle.CornerType = eCornerType.Square;
                this.headerLabel.ForeColor = SystemColors.ControlText;
                this.headerLabel.Name = StringTable.ReadString(0x8b92);
                this.buttonPanel.CanvasColor = SystemColors.Control;
                this.buttonPanel.ColorSchemeStyle = eDotNetBarStyle.VS2005;
                this.buttonPanel.Controls.Add(this.subfoldersCheckBox);
                this.buttonPanel.Controls.Add(this.okButton);
                this.buttonPanel.Controls.Add(this.cancelButton);
                resources.ApplyResources(this.buttonPanel, StringTable.ReadString(0x6e54));
                this.buttonPanel.Name = StringTable.ReadString(0x6e54);
                this.buttonPanel.Style.Alignment = StringAlignment.Center;
                this.buttonPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
                this.buttonPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.BarBackground2;
                this.buttonPanel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
                this.buttonPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
                this.buttonPanel.Style.GradientAngle = 90;
                resources.ApplyResources(this.subfoldersCheckBox, StringTable.ReadString(0x11402));
                this.subfoldersCheckBox.BackgroundStyle.Class = "";
                this.subfoldersCheckBox.BackgroundStyle.CornerType = eCornerType.Square;
                this.subfoldersCheckBox.Checked = true;
                this.subfoldersCheckBox.CheckState = CheckState.Checked;
                this.subfoldersCheckBox.CheckValue = StringTable.ReadString(0x7241);
                this.subfoldersCheckBox.Name = StringTable.ReadString(0x11402);
                this.subfoldersCheckBox.Style = eDotNetBarStyle.StyleManagerControlled;
                this.okButton.AccessibleRole = AccessibleRole.PushButton;
                this.okButton.ColorTable = eButtonColor.OrangeWithBackground;
                this.okButton.DialogResult = DialogResult.OK;
                resources.ApplyResources(this.okButton, StringTable.ReadString(0x6c72));
                this.okButton.Name = StringTable.ReadString(0x6c72);
                this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
                this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
                this.cancelButton.DialogResult = DialogResult.Cancel;
                resources.ApplyResources(this.cancelButton, StringTable.ReadString(0x6c5f));
                this.cancelButton.Name = StringTable.ReadString(0x6c5f);
                this.folderTree.AccessibleRole = AccessibleRole.Outline;
                this.folderTree.AllowDrop = true;
                this.folderTree.BackColor = SystemColors.Window;
                this.folderTree.BackgroundStyle.Class = StringTable.ReadString(0x1142f);
                this.folderTree.BackgroundStyle.CornerType = eCornerType.Square;
                this.folderTree.Columns.Add(this.nameColumn);
                this.folderTree.Columns.Add(this.modeColumn);
                this.folderTree.DragDropEnabled = false;
                this.folderTree.DragDropNodeCopyEnabled = false;
                this.folderTree.ExpandButtonType = eExpandButtonType.Chevron;
                this.folderTree.LicenseKey = StringTable.ReadString(0x44ea);
                resources.ApplyResources(this.folderTree, StringTable.ReadString(0x1144a));
                this.folderTree.Name = StringTable.ReadString(0x1144a);
                NodeCollection nodes = this.folderTree.Nodes;
                Node[] nodeArray = new Node[] { this.placeholderNode };
                nodes.AddRange(nodeArray);
                this.folderTree.NodeStyle = this.nodeStyle;
                this.folderTree.PathSeparator = StringTable.ReadString(0x28ed);
                this.folderTree.Styles.Add(this.nodeStyle);
                this.folderTree.AfterCheck += new AdvTreeCellEventHandler(this.FolderTree_AfterCheck);
                this.nameColumn.Name = StringTable.ReadString(0x1145b);
                resources.ApplyResources(this.nameColumn, StringTable.ReadString(0x1145b));
                this.nameColumn.Width.Relative = 70;
                this.modeColumn.Name = StringTable.ReadString(0x11474);
                resources.ApplyResources(this.modeColumn, StringTable.ReadString(0x11474));
                this.modeColumn.Width.Relative = 30;
                this.placeholderNode.CheckBoxVisible = true;
                this.placeholderNode.Expanded = true;
                this.placeholderNode.Name = StringTable.ReadString(0x1148d);
                resources.ApplyResources(this.placeholderNode, StringTable.ReadString(0x1148d));
                this.nodeStyle.Class = "";
                this.nodeStyle.CornerType = eCornerType.Square;
                this.nodeStyle.Name = StringTable.ReadString(0xc757);
                this.nodeStyle.TextColor = SystemColors.ControlText;
                base.AcceptButton = this.okButton;
                this.BackColor = SystemColors.Window;
                base.CancelButton = this.cancelButton;
                resources.ApplyResources(this, StringTable.ReadString(0x312c));
                base.Controls.Add(this.folderTree);
                base.Controls.Add(this.reflectionImage);
                base.Controls.Add(this.descriptionLabel);
                base.Controls.Add(this.headerLabel);
                base.Controls.Add(this.buttonPanel);
                this.DoubleBuffered = true;
                base.FormBorderStyle = FormBorderStyle.FixedDialog;
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                base.Name = StringTable.ReadString(0x11498);
                base.ShowIcon = false;
                base.ShowInTaskbar = false;
                this.buttonPanel.ResumeLayout(false);
                this.buttonPanel.PerformLayout();
                this.folderTree.EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, resources);
                throw;
            }
        }
    }
}
