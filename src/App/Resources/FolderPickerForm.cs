/*
 * A modal picker that shows a deep copy of the main window's file tree, lets the user choose a
 * node, and hands that node back through a ref parameter. PickFolder and PickFolderOrPage each
 * build a dialog, set the two selection flags, copy in the tree and images, and try to preselect
 * the caller's node before showing the dialog. OkButton_Click reads those flags and keeps the
 * dialog open when the choice breaks them. The flags must be set before ShowDialog, since only the
 * click handler reads them.
 */
using System;
using DevComponents.AdvTree;
using branolix.Common.Gui;

namespace App.Resources
{
    public class FolderPickerForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// When false, OkButton_Click rejects a selection whose DataKey is a TextNode or a
        /// SpecialNode. The field defaults to false until an entry point sets it.
        /// </summary>
        private bool allowFolders;

        /// <summary>
        /// When true, OkButton_Click warns about any selection that is neither a TextNode, a
        /// SpecialNode nor the tree's first root node.
        /// </summary>
        private bool requireFolder;

        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.PanelEx buttonPanel;

        private DevComponents.DotNetBar.ButtonX cancelButton;

        private DevComponents.DotNetBar.ButtonX okButton;

        private DevComponents.DotNetBar.LabelX instructionsLabel;

        private DevComponents.AdvTree.AdvTree folderTree;

        private DevComponents.AdvTree.NodeConnector nodeConnector;

        private DevComponents.DotNetBar.ElementStyle nodeStyle;

        public FolderPickerForm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the font is applied to controls that already
            // exist.
            branolix.Common.Gui.FormFont.SetGuiFont(this);
            this.ActiveControl = this.folderTree;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. In that case selectedNode becomes the
        /// chosen node of the copied tree, not a node of mainForm.FileTree. On Cancel the ref value
        /// is left unchanged.
        /// </summary>
        public static bool PickFolder(System.Windows.Forms.IWin32Window owner, ref DevComponents.AdvTree.Node selectedNode, MainForm mainForm)
        {
            FolderPickerForm dialog = null;
            DevComponents.AdvTree.Node current = null;
            try
            {
                dialog = new FolderPickerForm();
                dialog.Text = ImageResources.strSelectFolder;
                dialog.allowFolders = true;
                dialog.requireFolder = true;
                dialog.folderTree.ImageList = mainForm.imageList01;
                // The tree is copied so the dialog's nodes are separate from the main window's
                // tree. This line throws if FileTree has no root node.
                dialog.folderTree.Nodes.Add(mainForm.FileTree.Nodes[0].DeepCopy());
                dialog.folderTree.ExpandAll();
                if (selectedNode != null)
                {
                    // Only the top-level nodes are scanned, which here is the single copied root.
                    // A match is found only when that node's DataKey is the same object as
                    // selectedNode.
                    foreach (DevComponents.AdvTree.Node node in dialog.folderTree.Nodes)
                    {
                        current = node;
                        if (current.DataKey == selectedNode)
                        {
                            dialog.folderTree.SelectedNode = current;
                            break;
                        }
                    }
                }
                if (dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    if (dialog.folderTree.SelectedNode != null)
                    {
                        selectedNode = dialog.folderTree.SelectedNode;
                    }
                    else
                    {
                        selectedNode = null;
                    }
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                // The error is reported with the dialog state at the point of failure and then
                // rethrown, so the caller still sees the exception.
                ErrorReporter.ReportPickFolderError(ex, owner, selectedNode, mainForm, dialog, current);
                throw;
            }
            finally
            {
                // Runs on every path, including a throw from ShowDialog, so the form is always
                // released.
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as PickFolder, except requireFolder is off and folders are rejected only when
        /// allowFolders is false. For example, with allowFolders false, picking a node whose
        /// DataKey is a TextNode shows the page warning and the dialog stays open.
        /// </summary>
        public static bool PickFolderOrPage(System.Windows.Forms.IWin32Window owner, ref DevComponents.AdvTree.Node selectedNode, MainForm mainForm, bool allowFolders)
        {
            FolderPickerForm dialog = null;
            DevComponents.AdvTree.Node current = null;
            try
            {
                dialog = new FolderPickerForm();
                dialog.requireFolder = false;
                dialog.allowFolders = allowFolders;
                dialog.folderTree.ImageList = mainForm.imageList01;
                dialog.folderTree.Nodes.Add(mainForm.FileTree.Nodes[0].DeepCopy());
                dialog.folderTree.ExpandAll();
                if (selectedNode != null)
                {
                    foreach (DevComponents.AdvTree.Node node in dialog.folderTree.Nodes)
                    {
                        current = node;
                        if (current.DataKey == selectedNode)
                        {
                            dialog.folderTree.SelectedNode = current;
                            break;
                        }
                    }
                }
                if (dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    if (dialog.folderTree.SelectedNode != null)
                    {
                        selectedNode = dialog.folderTree.SelectedNode;
                    }
                    else
                    {
                        selectedNode = null;
                    }
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportPickFolderOrPageError(ex, owner, selectedNode, mainForm, allowFolders, dialog, current);
                throw;
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// okButton has DialogResult OK, so the form's result is already OK when this runs. Setting
        /// it back to None cancels the close. The value returned by the message box is not used.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.folderTree.SelectedNode == null
                    || (!this.allowFolders
                        && (this.folderTree.SelectedNode.DataKey is TextNode
                            || this.folderTree.SelectedNode.DataKey is SpecialNode)))
                {
                    TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strPleaseSelectAPage, string.Empty, eTaskDialogButtons.OKCancel, eSysIcons.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // This is reached only when the selection passed the first check.
                if (this.requireFolder)
                {
                    if (!(this.folderTree.SelectedNode.DataKey is TextNode)
                        && !(this.folderTree.SelectedNode.DataKey is SpecialNode)
                        && this.folderTree.SelectedNode != this.folderTree.Nodes[0])
                    {
                        TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strPleaseSelectAFolder, string.Empty, eTaskDialogButtons.OKCancel, eSysIcons.Warning);
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is released only on an explicit Dispose, not during finalization.
                // Base disposal follows in both cases.
                if (disposing
                    && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, disposing);
                throw;
            }
        }

        /// <summary>
        /// Builds the layout and wires okButton.Click to OkButton_Click. It makes okButton and
        /// cancelButton the form's accept and cancel buttons, so Enter and Esc trigger them. Any
        /// failure is reported along with the resource manager and then rethrown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = null;
            try
            {
                componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FolderPickerForm));
                this.buttonPanel = new DevComponents.DotNetBar.PanelEx();
                this.cancelButton = new DevComponents.DotNetBar.ButtonX();
                this.okButton = new DevComponents.DotNetBar.ButtonX();
                this.instructionsLabel = new DevComponents.DotNetBar.LabelX();
                this.folderTree = new DevComponents.AdvTree.AdvTree();
                this.nodeConnector = new DevComponents.AdvTree.NodeConnector();
                this.nodeStyle = new DevComponents.DotNetBar.ElementStyle();
                this.buttonPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)this.folderTree).BeginInit();
                base.SuspendLayout();
                this.buttonPanel.AccessibleDescription = null;
                this.buttonPanel.AccessibleName = null;
                componentResourceManager.ApplyResources(this.buttonPanel, "_panelEx1");
                this.buttonPanel.CanvasColor = System.Drawing.SystemColors.Control;
                this.buttonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.buttonPanel.Controls.Add(this.cancelButton);
                this.buttonPanel.Controls.Add(this.okButton);
                this.buttonPanel.Font = null;
                this.buttonPanel.Name = "_panelEx1";
                this.buttonPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.buttonPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.buttonPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.buttonPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.buttonPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.buttonPanel.Style.GradientAngle = 90;
                this.cancelButton.AccessibleDescription = null;
                this.cancelButton.AccessibleName = null;
                this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                componentResourceManager.ApplyResources(this.cancelButton, "Button_Cancel");
                this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
                this.cancelButton.CommandParameter = null;
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Font = null;
                this.cancelButton.Name = "Button_Cancel";
                this.okButton.AccessibleDescription = null;
                this.okButton.AccessibleName = null;
                this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                componentResourceManager.ApplyResources(this.okButton, "Button_OK");
                this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
                this.okButton.CommandParameter = null;
                this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.okButton.Font = null;
                this.okButton.Name = "Button_OK";
                this.okButton.Click += new System.EventHandler(this.OkButton_Click);
                this.instructionsLabel.AccessibleDescription = null;
                this.instructionsLabel.AccessibleName = null;
                componentResourceManager.ApplyResources(this.instructionsLabel, "Label_Instructions");
                this.instructionsLabel.BackgroundImage = null;
                this.instructionsLabel.BackgroundStyle.Class = "";
                this.instructionsLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.instructionsLabel.CommandParameter = null;
                this.instructionsLabel.Font = null;
                this.instructionsLabel.Name = "Label_Instructions";
                this.folderTree.AccessibleDescription = null;
                this.folderTree.AccessibleName = null;
                this.folderTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
                this.folderTree.AllowDrop = true;
                this.folderTree.AllowUserToResizeColumns = false;
                componentResourceManager.ApplyResources(this.folderTree, "ControlTree");
                this.folderTree.BackColor = System.Drawing.SystemColors.Window;
                this.folderTree.BackgroundImage = null;
                this.folderTree.BackgroundStyle.Class = "TreeBorderKey";
                this.folderTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.folderTree.DoubleClickTogglesNode = false;
                this.folderTree.DragDropEnabled = false;
                this.folderTree.DragDropNodeCopyEnabled = false;
                this.folderTree.Font = null;
                this.folderTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
                this.folderTree.Name = "ControlTree";
                this.folderTree.NodesConnector = this.nodeConnector;
                this.folderTree.NodeStyle = this.nodeStyle;
                this.folderTree.PathSeparator = ";";
                this.folderTree.Styles.Add(this.nodeStyle);
                this.nodeConnector.LineColor = System.Drawing.SystemColors.ControlText;
                this.nodeStyle.Class = "";
                this.nodeStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.nodeStyle.Name = "Style1";
                this.nodeStyle.TextColor = System.Drawing.SystemColors.ControlText;
                base.AcceptButton = this.okButton;
                this.AccessibleDescription = null;
                this.AccessibleName = null;
                componentResourceManager.ApplyResources(this, "$this");
                this.BackColor = System.Drawing.SystemColors.Window;
                this.BackgroundImage = null;
                base.CancelButton = this.cancelButton;
                base.Controls.Add(this.folderTree);
                base.Controls.Add(this.instructionsLabel);
                base.Controls.Add(this.buttonPanel);
                this.DoubleBuffered = true;
                this.Font = null;
                this.Icon = null;
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                base.Name = "FolderDialog";
                base.ShowIcon = false;
                base.ShowInTaskbar = false;
                this.buttonPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)this.folderTree).EndInit();
                base.ResumeLayout(false);
                base.PerformLayout();
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, componentResourceManager);
                throw;
            }
        }
    }
}
