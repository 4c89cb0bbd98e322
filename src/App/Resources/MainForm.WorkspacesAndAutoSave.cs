/*
 * Handles the main window's ribbon and backstage commands: saving, loading and removing workspace
 * layout files, counting timer ticks for auto-save, switching the HTML standard, and a few panel,
 * tree and editor actions. Workspaces are files in a folder under AppDataDirectory.
 * RebuildWorkspaceMenu turns those files into checkable menu items whose Tag holds the full path.
 * LoadWorkspaceOnClick and RemoveSelectedWorkspace then act on those items, and save and remove
 * rebuild the menu afterwards. Every handler reports an exception to ErrorReporter with its local
 * state and then rethrows it, so the failure still reaches the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Ribbon;
using DevComponents.Editors;
using branolix.Common;
using branolix.Common.Gui;
using Ionic.Zip;
using branolix.LicenseManager;
using HtmlDocument = System.Windows.Forms.HtmlDocument;
using branolix.Common.Ftp;
using branolix.Common.OnlineFeedback;
using branolix.Webarchitect.SyntaxLanguages;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect.Properties;
using NHunspell;
using System.Security.Principal;
using System.Security.AccessControl;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Events

        /// <summary>
        /// Calls SetClipboardElement on the active MDI child, but only when that child is a
        /// ContentElementEditorForm. With any other child, or none, nothing happens.
        /// </summary>
        private void SaveActiveDocument(object sender, EventArgs e) {
            try {
                
                if (this.ActiveMdiChild is ContentElementEditorForm ) {
                    (this.ActiveMdiChild as ContentElementEditorForm ).SetClipboardElement ();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Calls CutElement on the active MDI child when it is a ContentElementEditorForm;
        /// otherwise it does nothing.
        /// </summary>
        private void PrintActiveDocument(object sender, EventArgs e) {
            try {
                
                if (this.ActiveMdiChild is ContentElementEditorForm ) {
                    (this.ActiveMdiChild as ContentElementEditorForm ).CutElement ();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Calls AddElement on the active MDI child when it is a ContentElementEditorForm;
        /// otherwise it does nothing.
        /// </summary>
        private void RefreshActiveDocument(object sender, EventArgs e) {
            try {
                
                if (this.ActiveMdiChild is ContentElementEditorForm ) {
                    (this.ActiveMdiChild as ContentElementEditorForm ).AddElement ();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Asks for a name and writes the current bar layout to a file built from AppDataDirectory,
        /// two string-table entries and that name. Cancelling the input dialog leaves everything
        /// unchanged.
        /// </summary>
        private void SaveNewWorkspace(object sender, EventArgs e) {
            string strName = default(string);
            try {
                
                // Make a check if we actually have a directory to store our workspaces, if we don't have, we make it.
                if (!Directory.Exists(AppDataDirectory + StringTable.ReadString(216048)) ) {
                    DirectoryInfo di = Directory.CreateDirectory(AppDataDirectory + StringTable.ReadString(216048));
                }
                
                // The input dialog starts from this default text and writes the user's entry back
                // through the ref argument.
                strName = ImageResources.strNewWorkspaceDefaultName;
                
                if (InputDialog.ShowDialog(this, ImageResources.strWorkspaceName, ImageResources.strSaveNewWorkspaceCaption, ref strName)) {
                    // An existing name shows a warning. Nothing is overwritten, and unless the
                    // warning is cancelled the name dialog is shown again.
                    if (File.Exists(AppDataDirectory + StringTable.ReadString(216071) + strName + StringTable.ReadString(216096)) ) {
                        DialogResult d = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strWorkspaceExists,
                                                               ImageResources.strWorkspaceExistsDescription, branolix.Common.Gui.eTaskDialogButtons.CancelTryAgain, eSysIcons.Warning);
                        // Choosing try again calls this method recursively, which shows the name
                        // dialog again from the default name. Cancel ends the save, and the return
                        // below keeps the outer call from writing a file either way.
                        if (d != DialogResult.Cancel) {
                            SaveNewWorkspace(sender, e);
                        }
                        return;
                    }
                    
                    // Runs before SaveLayout, so the layout that is written reflects the panels
                    // after this call.
                    BringPanelsToFront();
                    barManager.SaveLayout(AppDataDirectory + StringTable.ReadString(216071) + strName + StringTable.ReadString(216096));
                    
                    // Rebuilding lists the new file in the workspaces menu.
                    RebuildWorkspaceMenu();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportError3(ex, this, sender, e, strName);
                throw;
            }
        }

        /// <summary>
        /// Recreates the workspaces submenu from the files in the workspace folder, one ButtonItem
        /// for each file. It also resets the remove item and the backstage caption, so after a
        /// rebuild no workspace is shown as loaded.
        /// </summary>
        private void RebuildWorkspaceMenu() {
            string[] arr = null;
            int i = default(int);
            ButtonItem bi = default(ButtonItem);
            try {
                
                // The old items are dropped first, so repeated rebuilds do not duplicate entries.
                workspacesMenuItem.SubItems.Clear();
                
                // If no workspace folder is available, we make it.
                if (!Directory.Exists(AppDataDirectory + StringTable.ReadString(216048)) ) {
                    DirectoryInfo di = Directory.CreateDirectory(AppDataDirectory + StringTable.ReadString(216048));
                }
                
                // The string-table entry is used as the file search pattern. If that entry reads
                // empty, no search is done and the array stays empty, which leaves the menu empty
                // and disabled.
                arr = StringTable.ReadString(216105) == "" ? new string[0] : Directory.GetFiles(AppDataDirectory + StringTable.ReadString(216048), StringTable.ReadString(216105));
                
                for (i = 0; i <= arr.Length - 1; i++) {
                    bi = new ButtonItem();
                    bi.Text = Path.GetFileNameWithoutExtension(arr[i]);
                    // The full path is kept in Tag, because LoadWorkspaceOnClick and
                    // RemoveSelectedWorkspace read the file location from there rather than from
                    // the displayed name.
                    bi.Tag = arr[i];
                    bi.CanCustomize = false;
                    // AutoCheckOnClick, together with the shared OptionGroup below, lets a clicked
                    // item become checked. RemoveSelectedWorkspace finds its target through that
                    // checked state.
                    bi.AutoCheckOnClick = true;
                    bi.OptionGroup = StringTable.ReadString(216116);
                    bi.Click += LoadWorkspaceOnClick;
                    
                    workspacesMenuItem.SubItems.Add(bi);
                }
                
                // With no workspace files the whole submenu is disabled, for example right after
                // the last file is removed.
                workspacesMenuItem.Enabled = arr.Length > 0;
                // Removal is only enabled again once a workspace has been loaded in
                // LoadWorkspaceOnClick.
                removeWorkspaceItem.Enabled = false;
                backstageRibbonBar.Text = ImageResources.strCaptionWorkspaces;
            }
            catch (Exception ex) {
                ErrorReporter.ReportError3(ex, this, arr, i, bi);
                throw;
            }
        }

        /// <summary>
        /// Applies the layout file whose path the clicked menu item carries in its Tag. If the file
        /// no longer exists, nothing changes and removal stays disabled.
        /// </summary>
        private void LoadWorkspaceOnClick(object sender, EventArgs e) {
            string strFilename = default(string);
            try {
                
                strFilename = (sender as ButtonItem).Tag as string;
                if (File.Exists(strFilename) ) {
                    barManager.LoadLayout(strFilename);
                    
                    removeWorkspaceItem.Enabled = true;
                    // The caption becomes the workspaces caption followed by the item's text, with
                    // that text wrapped in two string-table entries.
                    backstageRibbonBar.Text = ImageResources.strCaptionWorkspaces + StringTable.ReadString(9316) + (sender as ButtonItem).Text + StringTable.ReadString(9321);
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportError3(ex, this, sender, e, strFilename);
                throw;
            }
        }

        /// <summary>
        /// Deletes the workspace file of the first checked item in the workspaces menu, after the
        /// user confirms with Yes. Any other answer returns without deleting anything.
        /// </summary>
        private void RemoveSelectedWorkspace(object sender, EventArgs e) {
            int i = default(int);
            string strFilename = default(string);
            try {
                
                for (i = 0; i < workspacesMenuItem.SubItems.Count; i++) {
                    // The cast assumes every subitem is a ButtonItem, which holds for the items
                    // RebuildWorkspaceMenu creates.
                    if ((workspacesMenuItem.SubItems[i] as ButtonItem).Checked) {
                        strFilename = (workspacesMenuItem.SubItems[i] as ButtonItem).Tag as string;
                        
                        if (branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, string.Format(ImageResources.strRemoveWorkspace,
                                                                                               (workspacesMenuItem.SubItems[i] as ButtonItem).Text), ImageResources.strRemoveWorkspaceDescription,
                                                  branolix.Common.Gui.eTaskDialogButtons.YesNo, eSysIcons.Question) != DialogResult.Yes) {
                            return;
                        }
                        
                        // A file that is already gone is skipped, but the menu is still rebuilt.
                        if (File.Exists(strFilename) ) {
                            File.Delete(strFilename);
                        }
                        
                        RebuildWorkspaceMenu();
                        // RebuildWorkspaceMenu has just replaced SubItems, so the loop must stop
                        // instead of indexing into the new collection.
                        break;
                    }
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportError4(ex, this, sender, e, i, strFilename);
                throw;
            }
        }

        /// <summary>
        /// Counts timer ticks and calls RefreshOpenDocuments when the count reaches
        /// Settings.Default.AutoSaveFilesInterval. For example, with an interval of 3, ticks one
        /// and two raise the count to 1 and 2, tick three reaches 3, saves, and resets it to 0.
        /// </summary>
        private void AutoSaveTick(object sender, EventArgs e) {
            try {
                
                // If we want to auto-save our currently opened files, we check for the interval we want to save the files.
                if (Settings.Default.AutoSaveFiles) {
                    if (!isReadOnly) {
                        // Ticks are only counted while AutoSaveFiles is on and isReadOnly is
                        // false, so time spent with either condition unmet does not bring the next
                        // save closer.
                        autoSaveInterval++;
                        
                        // The timer interval has been reached, let's save the opened files.
                        if (autoSaveInterval >= Settings.Default.AutoSaveFilesInterval) {
                            // While the save runs, the flag makes further ticks skip counting, so
                            // a slow save is not started twice. The flag is cleared even if the
                            // save throws, so later ticks keep counting.
                            isReadOnly = true;
                            try {
                                // The counter is reset only after a successful call. If the call
                                // throws, the count stays at or above the interval, so the next
                                // tick tries to save again.
                                RefreshOpenDocuments(sender, e);
                                autoSaveInterval = 0;
                            }
                            finally {
                                isReadOnly = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Calls ShowBackstageHelpTab each time it is raised.
        /// </summary>
        private void RunPeriodicUpdate(object sender, EventArgs e) {
            try {
                
                ShowBackstageHelpTab();
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Keeps backstage controls in step with the selected tab.
        /// </summary>
        private void OnSuperTabSelectionChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e) {
            try {
                
                // The connect button is enabled only while superTabPanel01 is the selected panel,
                // and disabled for every other tab.
                backupManager.btnConnect.Enabled = backstageTabs.SelectedPanel == superTabPanel01;
                
                // The profile label is refreshed only when the newly selected tab is ftpTab.
                if (e.NewValue == ftpTab) {
                    backupManager.UpdateProfileLabel();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Refreshes the print preview button states whenever superTabPanel05 is visible, whichever
        /// panel raised the event.
        /// </summary>
        private void OnPanelVisibleChanged(object sender, EventArgs e) {
            try {
                
                if (superTabPanel05.Visible) {
                    printPreview.UpdateButtonStates();
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Picks an HTML standard from the two check items and shows or hides ribbon items to
        /// match. Line numbers alone gives 4, both checked gives 45, and rulers alone gives 5. The
        /// three conditions exclude each other, so at most one branch runs. With neither checked,
        /// only the relayout at the end happens.
        /// </summary>
        private void ApplyHtmlStandardMenu(object sender, EventArgs e) {
            // These locals hold the group and item being processed in each branch, only so that
            // ErrorReporter receives them if an exception occurs.
            BaseItem group4 = default(BaseItem), item4 = default(BaseItem), group45 = default(BaseItem), item45 = default(BaseItem), group5 = default(BaseItem), item5 = default(BaseItem);
            try {
                if (ShowLineNumbersItem.Checked) {
                    if (!ShowRulersItem.Checked) {
                        // Set the internal DTD version too.
                        if (HtmlLanguage != null) {
                            (HtmlLanguage as HtmlDynamicSyntaxLanguage).HtmlVersion = StatusCode.Four;
                        }
                        
                        Settings.Default.HtmlStandard = 4;
                        // Only top-level ribbon items and their direct subitems are visited. Items
                        // with a null Tag keep their current visibility.
                        foreach (BaseItem bi in MainRibbonBar.Items) {
                            group4 = bi;
                            foreach (BaseItem b in bi.SubItems) {
                                item4 = b;
                                // Hide or show any standard element.
                                if (b.Tag != null) {
                                    if (b.Tag is ReportRecord ) {
                                        // For standard 4, items tagged with a ReportRecord stay
                                        // visible when its Category is Four or FortyFive, so items
                                        // that exist in both 4 and 5 remain visible.
                                        b.Visible = (b.Tag as ReportRecord ).Category == StatusCode.Four || (b.Tag as ReportRecord ).Category == StatusCode.FortyFive;
                                        }
                                    else if (b is LabelItem) {
                                        // Labels whose Tag is not a string, or is an empty string,
                                        // keep their current visibility.
                                        if (b.Tag is string ) {
                                            if (b.Tag as string != string.Empty) {
                                                // A tagged label stays visible only if its Tag
                                                // equals one of two string-table entries; every
                                                // other tagged label is hidden.
                                                b.Visible = b.Tag as string == StringTable.ReadString(201060) || b.Tag as string == StringTable.ReadString(212712);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                if (ShowLineNumbersItem.Checked) {
                    if (ShowRulersItem.Checked) {
                        // Set the internal DTD version too.
                        if (HtmlLanguage != null) {
                            (HtmlLanguage as HtmlDynamicSyntaxLanguage).HtmlVersion = StatusCode.FortyFive;
                        }
                        
                        Settings.Default.HtmlStandard = 45;
                        foreach (BaseItem bi in MainRibbonBar.Items) {
                            group45 = bi;
                            foreach (BaseItem b in bi.SubItems) {
                                item45 = b;
                                // Hide or show any standard element.
                                if (b.Tag != null) {
                                    if (b.Tag is ReportRecord ) {
                                        // Standard 45 shows every tagged ReportRecord item and
                                        // every tagged label, with no category test.
                                        b.Visible = true;
                                    }
                                    else if (b is LabelItem) {
                                        b.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
                
                if (ShowRulersItem.Checked) {
                    if (!ShowLineNumbersItem.Checked) {
                        // Set the internal DTD version too.
                        if (HtmlLanguage != null) {
                            (HtmlLanguage as HtmlDynamicSyntaxLanguage).HtmlVersion = StatusCode.Five;
                        }
                        
                        Settings.Default.HtmlStandard = 5;
                        foreach (BaseItem bi in MainRibbonBar.Items) {
                            group5 = bi;
                            foreach (BaseItem b in bi.SubItems) {
                                item5 = b;
                                // Hide or show any standard element.
                                if (b.Tag != null) {
                                    if (b.Tag is ReportRecord ) {
                                        // For standard 5, ReportRecord items stay visible for
                                        // Category Five or FortyFive.
                                        b.Visible = ((b.Tag as ReportRecord ).Category == StatusCode.Five || (b.Tag as ReportRecord ).Category == StatusCode.FortyFive);
                                    }
                                    else if (b is LabelItem) {
                                        // Unlike the standard 4 branch, there is no string check
                                        // here. A label with a non-string Tag gives null from the
                                        // cast, passes this test and fails both comparisons below,
                                        // so it is hidden.
                                        if (b.Tag as string != string.Empty) {
                                            b.Visible = b.Tag as string == StringTable.ReadString(35664) || b.Tag as string == StringTable.ReadString(212712);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Force redrawing them in order that the list items are shown correctly.
                MainRibbonBar.RecalcLayout();
                RibbonHost.PerformLayout();
            }
            catch (Exception ex) {
                ErrorReporter.ReportError8(ex, this, sender, e, group4, item4, group45, item45, group5, item5);
                throw;
            }
        }

        /// <summary>
        /// Applies the VisualStudio2010Blue style, whatever the sender is.
        /// </summary>
        private void ApplyColorScheme(object sender, EventArgs e) {
            try {
                
                ApplyStyle(eStyle.VisualStudio2010Blue);
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Moves scriptRunner between two hosts depending on whether the sending button is
        /// expanded.
        /// </summary>
        private void ToggleExpandedPanel(object sender, EventArgs e) {
            try {
                
                // The main form is passed on every call, before either branch changes the host.
                scriptRunner.SetMainForm(this);
                
                if ((sender as ButtonItem).Expanded) {
                    scriptRunner.Collapsed = true;
                    
                    // When expanded, the collapsed runner is hosted in controlContainerItem01.
                    controlContainerItem01.Control = scriptRunner;
                }
                else {
                    // The container lets go of the runner before it is added to superTabPanel03,
                    // so the runner does not stay attached to the container.
                    controlContainerItem01.Control = null;
                    superTabPanel03.Controls.Add(scriptRunner);
                    scriptRunner.Collapsed = false;
                    scriptRunner.Visible = true;
                    scriptRunner.Dock = DockStyle.Left;
                    // In the tab panel the runner is docked to the left at a fixed size.
                    scriptRunner.Size = new Size(1106, 485);
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Passes the text of the selected zoomComboItem entry to LoadStyleGallery.
        /// </summary>
        private void OnComboSelectionChanged(object sender, EventArgs e) {
            try {
                
                // If nothing is selected, or the selection is not a ComboItem, the member access
                // throws a NullReferenceException, which is reported and rethrown.
                LoadStyleGallery((zoomComboItem.SelectedItem as DevComponents.Editors.ComboItem).Text);
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #endregion Events

        #region Methods

        #region ISingleInstanceForm Members

        /// <summary>
        /// Reads and writes the singleInstance field, reporting any exception before rethrowing it.
        /// </summary>
        public SingleInstance Instance {
            get{
                try {
                    
                    return singleInstance;
                }
                catch (Exception ex) {
                    ErrorReporter.ReportError0(ex, this);
                    throw;
                }
            }
            set{
                try {
                    
                    singleInstance = value;
                }
                catch (Exception ex) {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        #endregion ISingleInstanceForm Members

        #endregion Methods

        /// <summary>
        /// Expands or collapses all direct children of the selected FileTree node in one step, with
        /// the direction set by the first child that has children of its own. Nothing happens when
        /// no node is selected.
        /// </summary>
        private void ToggleChildNodes(object sender, EventArgs e) {
            bool boolExpand = default(bool);
            bool booRootNodeFound = default(bool);
            Node node = default(Node);
            try {
                
                // When boolExpand is true, the child is collapsed.
                boolExpand = true;
                booRootNodeFound = false;
                
                if (FileTree.SelectedNode != null) {
                    // Children processed before the deciding node use the starting value, so they
                    // are collapsed. For example, with children [file A, expanded folder B,
                    // collapsed folder C], A is collapsed, B fixes boolExpand as true, and B and C
                    // are collapsed too. If B were collapsed instead, A would be collapsed while B
                    // and C would be expanded.
                    foreach (Node childNode in FileTree.SelectedNode.Nodes) {
                        node = childNode;
                        // Only collapse complete collapsed any root folder node if we haven't found any root folder until yet.
                        if (!booRootNodeFound) {
                            // Only the first child with subnodes sets the direction, because
                            // booRootNodeFound blocks any later change.
                            if (childNode.Nodes.Count > 0) {
                                boolExpand = childNode.Expanded;
                                booRootNodeFound = true;
                            }
                        }
                        
                        if (boolExpand) {
                            childNode.Collapse();
                        }
                        else {
                            childNode.Expand();
                        }
                    }
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportError5(ex, this, sender, e, boolExpand, booRootNodeFound, node);
                throw;
            }
        }

        /// <summary>
        /// When the active child is a SourceEditorForm whose BaseDirectory exists, points the
        /// AutoRefreshEnabled explorer at that folder on its local side and shows DockContainer01.
        /// In every other case it does nothing.
        /// </summary>
        private void ApplyDefaultWorkspaceSettings(object sender, EventArgs e) {
            try {
                
                if (IsActiveChildOfType(typeof(SourceEditorForm))) {
                    if (Directory.Exists(ActiveDocument.BaseDirectory)) {
                        AutoRefreshEnabled.CurrentSide = FileExplorerControl.ExplorerSide.Local;
                        AutoRefreshEnabled.LocalPath = ActiveDocument.BaseDirectory;
                        SetDockPanelVisible(DockContainer01, true);
                        // The split size is updated after the panel has been made visible.
                        AutoRefreshEnabled.UpdateSplitSize();
                    }
                }
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Calls PasteHtml(true) on the active document, but only when it is a SourceEditorForm.
        /// </summary>
        private void ApplyStartupOption(object sender, EventArgs e) {
            try {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) {
                    return;
                }
                
                // When RequireFullEdition returns true, the call returns before pasting.
                if (RequireFullEdition()) {
                    return;
                }
                
                ActiveDocument.PasteHtml(true);
            }
            catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
    }
}
