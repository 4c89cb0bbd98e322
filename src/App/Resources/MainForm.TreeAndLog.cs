/*
 * Handles the outline tree, the output log, the project file tree and the MDI editor windows of
 * the main window. Outline nodes in TreeView02 carry a TextRange in their Tag, and picking a node
 * selects that range in the active source editor or moves the caret to its start. Log writes from
 * other threads are re-posted to the UI thread before they touch logBox. Selecting a node in the
 * file tree sets which commands are enabled and brings forward an editor that is already open for
 * that node. Each method passes any exception to ErrorReporter with its arguments and then
 * rethrows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using branolix.Common.Gui;

using DevComponents.DotNetBar;

using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Pastes the clipboard text over the current selection of the active source editor as a
        /// Paste modification, then gives keyboard focus back to the editor inside the active
        /// document. It does nothing unless the active MDI child is a SourceEditorForm.
        /// </summary>
        private void ReplaceEditorSelection(object sender, ClipboardTextEventArgs e)
        {
            try
            {
                #region Validations
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                #endregion

                bool replaced = this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Paste, 
                    e.Text);
                (this.ActiveDocument as ContainerControl).ActiveControl = this.Editor;
            }
            catch (Exception ex)
            {
                // The error is reported together with the sender and event args and then rethrown,
                // so it still reaches the caller; without the throw the failure would be swallowed
                // after the report.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// If the bar holding DockContainer02 has been floated, this puts back the saved
        /// lastLocation and lastSize and then redocks it. A bar that is already docked is left as
        /// it is. The cast assumes ContainerControl is a Bar.
        /// </summary>
        public void RestoreDockedBarLayout()
        {
            try
            {
                if (!(this.DockContainer02.ContainerControl as Bar).Docked)
                {
                    (this.DockContainer02.ContainerControl as Bar).Location = this.lastLocation;
                    (this.DockContainer02.ContainerControl as Bar).Size = this.lastSize;
                    (this.DockContainer02.ContainerControl as Bar).ReDock();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMethodError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// A mouse pick on an outline node goes through SelectNodeRange, so it behaves the same as
        /// any other way of selecting a node.
        /// </summary>
        private void OnTreeNodeMouseSelect(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            try
            {
                SelectNodeRange(sender, e);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Any exception from reading Displayed is reported and rethrown; it is not turned into a
        /// false result.
        /// </summary>
        public bool IsItemDisplayed()
        {
            try
            {
                return this.SidePanelItem.Displayed;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMethodError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the outline of the active source document, passing true, the same flag that
        /// SelectItemAndFocus passes as checkFocus. Other kinds of child window are ignored.
        /// </summary>
        private void EnableEditorSurface(object sender, System.EventArgs e)
        {
            try
            {
                #region Checks
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                #endregion

                this.ActiveDocument.RebuildOutline(true);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Selects in the editor the whole TextRange stored in the Tag of the selected outline
        /// node, then focuses the editor. The Tag must be a TextRange, or the cast throws and the
        /// error is reported.
        /// </summary>
        private void SelectNodeRange(object sender, EventArgs e)
        {
            try
            {
                #region Checks
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                #endregion

                // With no selected node, or a node without a Tag, the editor selection is left
                // unchanged.
                if (this.TreeView02.SelectedNode != null)
                {
                    if (this.TreeView02.SelectedNode.Tag != null)
                    {
                        this.Editor.SelectedView.Selection.SelectRange((TextRange)this.TreeView02.SelectedNode.Tag);
                        bool res = this.Editor.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Works like SelectNodeRange but collapses the selection to a caret at the start of the
        /// node's range. For example, a Tag covering offsets 120 to 180 gives StartOffset =
        /// EndOffset = 120.
        /// </summary>
        private void MoveCaretToNode(object sender, EventArgs e)
        {
            try
            {
                #region Checks
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                #endregion

                if (this.TreeView02.SelectedNode != null)
                {
                    if (this.TreeView02.SelectedNode.Tag != null)
                    {
                        this.Editor.SelectedView.Selection.StartOffset = 
                            ((TextRange)this.TreeView02.SelectedNode.Tag).StartOffset;
                        // EndOffset is copied from StartOffset only after StartOffset has been
                        // set, so these two assignments must stay in this order.
                        this.Editor.SelectedView.Selection.EndOffset = 
                            this.Editor.SelectedView.Selection.StartOffset;
                        bool res = this.Editor.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Painting of the outline tree is turned off while its nodes are cleared and turned back
        /// on afterwards.
        /// </summary>
        public void ClearTreeNodes()
        {
            try
            {
                this.TreeView02.SuspendPaint = true;
                this.TreeView02.Nodes.Clear();
                this.TreeView02.SuspendPaint = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMethodError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the active document's outline. When checkFocus is true it also shows the side
        /// panel. It then selects the side panel item and focuses the editor if there is one.
        /// ActiveDocument must not be null when this runs.
        /// </summary>
        private void SelectItemAndFocus(bool checkFocus)
        {
            try
            {
                this.ActiveDocument.RebuildOutline(checkFocus);

                if (checkFocus)
                {
                    this.SetDockPanelVisible(this.SidePanelItem, true);
                }

                this.SidePanelItem.Selected = true;

                if (this.Editor != null)
                {
                    bool res = this.Editor.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, checkFocus);
                throw;
            }
        }

        /// <summary>
        /// Writes an untyped entry. The empty type means the other overload writes no coloured
        /// "type: " prefix, so Color.Black is never applied.
        /// </summary>
        public void AppendLog(string message, CompatibilityLevel threadId)
        {
            try
            {
                this.AppendLog(string.Empty, Color.Black, message, threadId);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, message, threadId);
                throw;
            }
        }

        /// <summary>
        /// Appends one entry to logBox. An entry with threadId Zero is dropped unless the
        /// ShowFullLog setting is on. A call from a thread other than the UI thread is re-posted to
        /// this overload through BeginInvoke and returns at once, so the entry appears later and
        /// the caller never sees errors raised while writing it.
        /// </summary>
        public void AppendLog(string type, Color typeColor, string message, 
            CompatibilityLevel threadId)
        {
            AppendLogDelegate df = null;
            try
            {
                #region checks
                if (!branolix.Webarchitect.Properties.Settings.Default.ShowFullLog &&
                    threadId == CompatibilityLevel.Zero)
                {
                    return;
                }
                #endregion

                // The re-posted call runs on the UI thread, where InvokeRequired is false, so it
                // takes the else branch and does not post again.
                if (this.logBox.InvokeRequired)
                {
                    df = new AppendLogDelegate(this.AppendLog);
                    IAsyncResult result = this.BeginInvoke(df,
                        new Object[] { type, typeColor, message, threadId });

                }
                else
                {
                    // Once the text grows to within 255 characters of MaxLength, the whole log is
                    // cleared rather than trimmed. For example, with a MaxLength of 10000 the log
                    // is emptied before an entry is added when its length is over 9745.
                    if (this.logBox.Text.Length > this.logBox.MaxLength - 255)
                    {
                        this.logBox.Clear();
                    }

                    // A line break goes before each entry except the first one in an empty log, so
                    // the log never starts or ends with a blank line.
                    if (this.logBox.Text.Length > 0)
                    {
                        this.logBox.AppendText(Environment.NewLine);
                    }

                    // Only the prefix takes typeColor. The colour is reset to ForeColor before the
                    // message is appended, so the message text uses the box's normal colour.
                    if (type != string.Empty)
                    {
                        this.logBox.SelectionColor = typeColor;
                        this.logBox.AppendText(type + ": ");
                    }

                    this.logBox.SelectionColor = this.logBox.ForeColor;
                    this.logBox.AppendText(message);

                    // The log scrolls to its new end only while the box is visible.
                    if (this.logBox.Visible)
                    {
                        this.logBox.Select(this.logBox.Text.Length, 0);
                        this.logBox.ScrollToCaret();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, type, typeColor, message, threadId, df);
                throw;
            }
        }

        private void ClearLog(object sender, System.EventArgs e)
        {
            try
            {
                this.logBox.Clear();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Copies the selected part of the log as RTF, or the whole log when nothing is selected.
        /// RTF keeps the coloured type prefixes.
        /// </summary>
        private void CopyLogToClipboard(object sender, System.EventArgs e)
        {
            try
            {
                if (this.logBox.SelectedText.Length > 0)
                {
                    Clipboard.SetText(logBox.SelectedRtf, TextDataFormat.Rtf);
                }
                else
                {
                    Clipboard.SetText(logBox.Rtf, TextDataFormat.Rtf);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Clear and Copy are enabled only while the log has some text.
        /// </summary>
        private void UpdateLogMenuState(object sender, 
            DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            try
            {
                this.clearMenuItem.Enabled = this.copyOutputMenuItem.Enabled =
                    this.logBox.Text.Length > 0;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Looks for an open ContentElementEditorForm whose CurrentNode is this same node object
        /// and focuses it if one is found. Otherwise it opens a new editor only when isLoadRequest
        /// is true. Selection changes pass false, so just selecting a node never opens a window.
        /// Nodes for which IsNonEditorNode is true are never opened.
        /// </summary>
        private void OpenDocumentForNode(DevComponents.AdvTree.Node node, bool isLoadRequest)
        {
            bool res = false;
            EditorFormBase newForm = null;
            ContentElementEditorForm webEditor = null;
            try
            {
                #region checks

                if (CurrentDocument.IsNonEditorNode(node))
                {
                    return;
                }
                #endregion

                res = false;

                foreach (Form childItem in this.MdiChildren)
                {
                    // The cast assumes every MDI child derives from EditorFormBase. Any other
                    // child type throws an InvalidCastException, which is reported and rethrown.
                    newForm = (EditorFormBase)childItem;
                    if (newForm is ContentElementEditorForm)
                    {
                        if ((newForm as ContentElementEditorForm).CurrentNode == node)
                        {
                            #region editor form available then focus
                            newForm.FocusDocument();
                            res = true;
                            break;
                            #endregion
                        }
                    }
                }

                if (!res)
                {
                    #region editor form not available then create on load request only
                    if (isLoadRequest)
                    {
                        webEditor = new ContentElementEditorForm(this);
                        webEditor.InitializeNewWindow();
                        webEditor.LoadNode(node);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, node, isLoadRequest, res, newForm, webEditor);
                throw;
            }
        }

        /// <summary>
        /// Sets which tree command buttons are enabled from the type of the selected node's
        /// DataKey. With no selection, all of them are disabled. It then brings forward an editor
        /// already open for the node, without opening a new one.
        /// </summary>
        private void UpdateTreeMenuState(object sender, System.EventArgs e)
        {
            try
            {
                this.nodeActionButton1.Enabled = this.ButtonItem007.Enabled =
                    this.nodeActionButton2.Enabled = this.nodeActionButton3.Enabled =
                        this.FileTree.SelectedNode != null &&
                            !(this.FileTree.SelectedNode.DataKey is SpecialNode);

                this.pageOrFolderButton.Enabled =
                    this.FileTree.SelectedNode != null &&
                        (this.FileTree.SelectedNode.DataKey is WebPage ||
                            this.FileTree.SelectedNode.DataKey is FolderNode);

                this.textOrAssetButton1.Enabled = this.textOrAssetButton2.Enabled =
                    this.FileTree.SelectedNode != null &&
                        (this.FileTree.SelectedNode.DataKey is TextNode ||
                            CurrentDocument.IsNonEditorNode(this.FileTree.SelectedNode));

                this.editableNodeButton.Enabled =
                    this.FileTree.SelectedNode != null &&
                        !CurrentDocument.IsNonEditorNode(this.FileTree.SelectedNode);

                this.OpenDocumentForNode(this.FileTree.SelectedNode, false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Any change to a node collection in the tree refreshes the enabled state of the buttons.
        /// </summary>
        private void OnTreeNodesChanged(object sender, DevComponents.AdvTree.TreeNodeCollectionEventArgs e)
        {
            try
            {
                this.UpdateTreeMenuState(sender, e);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Builds the file tree context menu for the selected node, or cancels the menu when
        /// nothing is selected. Non-editor nodes show the asset items. Other nodes show the edit
        /// and delete items. Expandable nodes show a visibility item ticked to match IsVisible.
        /// </summary>
        private void PrepareTreeContextMenu(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            try
            {
                if (this.FileTree.SelectedNode == null)
                {
                    e.Cancel = true;
                    return;
                }

                this.treeMenuItemPrimary.Visible = true;
                this.assetMenuItem.Visible = this.buttonItem021.Visible =
                    CurrentDocument.IsNonEditorNode(this.FileTree.SelectedNode);
                this.editableMenuItem.Visible = this.buttonItem020.Visible =
                    this.deleteNodeMenuItem.Visible =
                        !CurrentDocument.IsNonEditorNode(this.FileTree.SelectedNode);

                this.textNodeMenuItem.Visible = this.FileTree.SelectedNode.DataKey is TextNode;
                this.visibilityMenuItem.Visible = this.FileTree.SelectedNode.DataKey is ExpandableNodeBase;

                if (this.FileTree.SelectedNode.DataKey != null)
                {
                    if (this.FileTree.SelectedNode.DataKey is ExpandableNodeBase)
                    {
                        this.visibilityMenuItem.Checked =
                            (this.FileTree.SelectedNode.DataKey as ExpandableNodeBase).IsVisible;
                    }
                }

                // This runs after the general visibility rules above, so a text node always hides
                // the edit item even though it is an editor node.
                if (this.FileTree.SelectedNode.DataKey is TextNode)
                {
                    this.editableMenuItem.Visible = false;
                }

                // A disabled node also hides the primary item. This check comes last so it
                // overrides everything set earlier.
                if (!this.FileTree.SelectedNode.Enabled)
                {
                    this.editableMenuItem.Visible = this.treeMenuItemPrimary.Visible = false;
                }

                // The menu is also cancelled when the tree reports no selected index. When it
                // opens, the ribbon switches to the Home tab.
                e.Cancel = this.FileTree.SelectedIndex == -1;
                if (!e.Cancel)
                {
                    this.Ribbon.SelectedRibbonTabItem = this.HomeTab;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The Delete key runs the same action as the delete menu item, but only for editor nodes.
        /// The key is marked handled so the tree does no further processing of it.
        /// </summary>
        private void OnTreeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (this.FileTree.SelectedNode != null)
                    {
                        if (!CurrentDocument.IsNonEditorNode(this.FileTree.SelectedNode))
                        {
                            this.deleteNodeMenuItem.RaiseClick();
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// After CanCloseProject agrees, this closes every work-file child and then counts the
        /// work-file children still open. Only when that count is zero is the project closed and
        /// the dock container hidden. A form that stays open after Close keeps the project open.
        /// </summary>
        private void CloseAllChildren(object sender, System.EventArgs e)
        {
            EditorFormBase newForm = null;
            int WorkFileCheckBoxes = 0;
            EditorFormBase countedForm = null;
            try
            {
                if (this.CanCloseProject())
                {
                    foreach (Form childForm in this.MdiChildren)
                    {
                        newForm = (EditorFormBase)childForm;
                        if (newForm.IsWorkFile)
                        {
                            newForm.Close();
                        }
                    }

                    // The MdiChildren list is read again after the closes, so only windows that
                    // are actually still open are counted.
                    WorkFileCheckBoxes = 0;
                    foreach (Form childForm in this.MdiChildren)
                    {
                        countedForm = (EditorFormBase)childForm;
                        if (countedForm.IsWorkFile)
                        {
                            WorkFileCheckBoxes++;
                        }
                    }
                    if (WorkFileCheckBoxes == 0)
                    {
                        CurrentDocument.CloseProject();
                        this.SetDockPanelVisible(this.dockContainerItem, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, newForm, WorkFileCheckBoxes, countedForm);
                throw;
            }
        }

        /// <summary>
        /// Saves the project when State is not Zero. After a successful save, work-file children in
        /// Mode Two are refreshed: source editors are reloaded and content editors re-check their
        /// page.
        /// </summary>
        private void RegisterRecentFile(object sender, System.EventArgs e)
        {
            EditorFormBase newForm = null;
            try
            {
                if (CurrentDocument.State != App.Resources.Anchor.Zero)
                {
                    if (CurrentDocument.SaveProject())
                    {
                        foreach (Form childForm in this.MdiChildren)
                        {
                            newForm = (EditorFormBase)childForm;
                            if (newForm.IsWorkFile)
                            {
                                if (newForm.Mode == Direction.Two)
                                {
                                    if (newForm is SourceEditorForm)
                                    {
                                        bool reloaded = (newForm as SourceEditorForm).Reload();
                                    }
                                    else if (newForm is ContentElementEditorForm)
                                    {
                                        bool valid = (newForm as ContentElementEditorForm).IsPageValid();
                                    }
                                }
                            }
                        }

                        // The project path is added to the application's recent list and to the
                        // shell's recent list only after the save has succeeded.
                        this.RecentFiles.RecentProjects.AddFile(CurrentDocument.ProjectFilePath);
                        ShellAddRecent.AddToList(CurrentDocument.ProjectFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportHandlerError(ex, this, sender, e, newForm);
                throw;
            }
        }
    }
}
