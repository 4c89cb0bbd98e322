/*
 * Handles the main window's commands for reloading the active source editor, connecting to FTP
 * with the selected server profile, writing FTP log lines, publishing the project to a folder,
 * duplicating a file-tree node and sending element commands to an active ContentElementEditorForm.
 * The handlers share the form's Ftp client, CurrentDocument and ActiveDocument instead of passing
 * data to one another. EnsureConnected is the only method that returns a value. It returns true
 * only when the client was already Connected or Connect reported success. HandleFtpLog can be
 * called off the UI thread and re-posts itself to the form's thread before touching the log.
 */
namespace App.Resources
{
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using branolix.Common.Ftp;
    using branolix.Common.Gui;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using WeOnlyDo.Client;
    using TaskDialog = branolix.Common.Gui.TaskDialog;
    using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;

    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Reloads the active SourceEditorForm's document. When any other kind of child is active,
        /// it returns at once.
        /// </summary>
        private void OpenActiveDocument(object sender, EventArgs e)
        {
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            if (File.Exists(this.ActiveDocument.FilePath))
            {
                // In Mode Direction.Two the user must confirm the reload, and any answer other
                // than Yes leaves the editor as it is.
                if (this.ActiveDocument.Mode == Direction.Two)
                {
                    if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strReloadFileContent, ImageResources.strReloadFileContentDescription, eTaskDialogButtons.YesNo, eSysIcons.Warning) != DialogResult.Yes) return;
                }
                // Documents with header or footer text are fetched again through DownloadFtpFile,
                // which is given both texts. Other documents are read directly from FilePath.
                if (this.ActiveDocument.HasHeaderFooter) this.ActiveDocument.DownloadFtpFile(this.ActiveDocument.HeaderText, this.ActiveDocument.FooterText);
                else this.ActiveDocument.LoadFile(this.ActiveDocument.FilePath);
            }
            else TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strFileDoesNotExist, ImageResources.strFileNotSavedOrDeleted, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);
        }

        // Use this routine to open the client only if it is not already open and do ftp verification requests.
        // Returns true only if valid server profile exists and is connected.

        public bool EnsureConnected(bool showWarnings, string profileName)
        {
            // bRes becomes true on just two paths: the client is already Connected, or Connect
            // succeeds.
            bool bRes = false;

            // Check if workspace ftp profile matches selection server profile. If not, exit.

            if (Ftp.SelectedProfileIndex > -1)
            {
                // An empty name means the selected profile, so the mismatch check below fails only
                // for a different name given explicitly. When no profile is selected (index -1),
                // the whole check is skipped.
                if (profileName == string.Empty) profileName = Ftp.Profiles[Ftp.SelectedProfileIndex].ProfileName;
                if (profileName != Ftp.Profiles[Ftp.SelectedProfileIndex].ProfileName)
                {
                    TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strWrongConnectionProfile, string.Format(ImageResources.strWrongConnectionProfileDescription, profileName), eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Warning);
                    return false;
                }
            }

            // Any state other than Connected or Disconnected is refused with a warning, and no
            // reconnect is tried.
            if (Ftp.State == States.Connected) { bRes = true; }
            else if (Ftp.State != States.Disconnected)
            {
                TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strConnectionStillOpen, ImageResources.strConnectionStillOpenDescription, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Warning);
                return false;
            }
            else
            {
                // With no profile selected, the profile manager opens first. A connection is tried
                // only if the manager returns true, and it uses the profile selected after it
                // closes.
                if (Ftp.SelectedProfileIndex == -1)
                {
                    if (Ftp.ManageProfiles(true, true))
                    {
                        if (Ftp.IsProfileComplete(Ftp.Profiles[Ftp.SelectedProfileIndex]))
                        {
                            if (Ftp.Connect(Ftp.Profiles[Ftp.SelectedProfileIndex])) { bRes = true; }
                            else
                            {
                                // Connection failures are reported whatever showWarnings is, with
                                // Ftp.ErrorMessage as the detail text.
                                TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strConnectionError, Ftp.ErrorMessage, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);

                                bRes = false;
                            }
                        }
                        else { bRes = false; }
                    }
                    else { bRes = false; }
                }
                else
                {
                    if (Ftp.IsProfileComplete(Ftp.Profiles[Ftp.SelectedProfileIndex]))
                    {
                        if (Ftp.Connect(Ftp.Profiles[Ftp.SelectedProfileIndex])) { bRes = true; }
                        else
                        {
                            TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strConnectionError, Ftp.ErrorMessage, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);

                            bRes = false;
                        }
                    }
                    else
                    {
                        // showWarnings affects only this incomplete-profile branch. The user is
                        // told and the profile manager reopens, but the method still returns
                        // false, so the caller has to call again once the profile is complete.
                        if (showWarnings)
                        {
                            TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strServerProfileInvalidOrIncomplete, ImageResources.strServerProfileInvalidOrIncompleteDescription, eTaskDialogButtons.RetryCancel, eSysIcons.Information);

                            Ftp.ManageProfiles(true, true);
                        }
                        bRes = false;
                    }
                }
            }
            return bRes;
        }

        public void HandleFtpLog(object sender, FtpLogEventArgs e)
        {
            // Off the UI thread, the call is re-posted with BeginInvoke to the form's thread,
            // where InvokeRequired is false and the lower branch runs. BeginInvoke does not wait,
            // so the entry is appended after this call has returned.
            if (this.logBox.InvokeRequired)
            {
                FtpLogEventHandler handler;
                handler = delegate (object logSender, FtpLogEventArgs logArgs)
                {
                    this.HandleFtpLog(logSender, logArgs);
                };
                this.BeginInvoke(handler, new object[] { sender, e });
                return;
            }
            // If an entry starts with the table prefix, its second space-separated word is
            // replaced by another table string before it is logged.
            if (e.LogEntry.StartsWith(StringTable.ReadString(214603)))
            {
                // Worked example for "AAA BBB CCC": firstWordLength is 4, and the remainder "BBB
                // CCC" gives 3 + 1 = 4, so the logged text is "AAA " + replacement + "CCC".
                int firstWordLength = e.LogEntry.IndexOf(' ') + 1;
                int secondWordLength = e.LogEntry.Remove(0, firstWordLength).IndexOf(' ') + 1;
                // With no second space, IndexOf returns -1 and the length comes out as 0. This
                // line then takes everything after the first word, so "AAA BBB" gives 7 - 4 = 3
                // and logs "AAA " + replacement.
                if (secondWordLength == 0) secondWordLength = e.LogEntry.Length - firstWordLength;
                string maskedEntry = e.LogEntry.Substring(0, firstWordLength) + StringTable.ReadString(214612) + e.LogEntry.Substring(firstWordLength + secondWordLength);
                // Both branches log with the same table label and blue colour, then a timestamp in
                // a table-given format, a separator and the entry text.
                AppendLog(StringTable.ReadString(214621), Color.Blue, DateTime.Now.ToString(StringTable.ReadString(214630)) + StringTable.ReadString(8695) + maskedEntry, CompatibilityLevel.Zero);
            }
            else AppendLog(StringTable.ReadString(214621), Color.Blue, DateTime.Now.ToString(StringTable.ReadString(214630)) + StringTable.ReadString(8695) + e.LogEntry, CompatibilityLevel.Zero);
        }

        /// <summary>
        /// Publishes the current project into a folder the user picks and keeps that choice in
        /// CurrentDocument.Remarks.
        /// </summary>
        private void PublishToFolder(object sender, EventArgs e)
        {
            // Publishing stops if the save confirmation returns false.
            if (!ConfirmSaveBeforePublish()) return;
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = ImageResources.strSelectOutputFolder;
            dialog.ShowNewFolderButton = true;
            // A null or blank Remarks falls back to the Personal folder joined with a table prefix
            // and the project name.
            if (this.CurrentDocument.Remarks == null || this.CurrentDocument.Remarks.Trim() == string.Empty) this.CurrentDocument.Remarks = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringTable.ReadString(22963) + this.CurrentDocument.ProjectName);
            // must exist or the OK button will be grayed when selecting another drive
            try { if (!Directory.Exists(this.CurrentDocument.Remarks)) Directory.CreateDirectory(this.CurrentDocument.Remarks); }
            catch (Exception ex)
            {
                TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strAnErrorOccuredCaption, ex.Message, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);
                // After a failed create, the default path is restored and created again. This
                // second attempt is outside the try, so any exception it throws leaves the method.
                this.CurrentDocument.Remarks = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringTable.ReadString(22963) + this.CurrentDocument.ProjectName);
                if (!Directory.Exists(this.CurrentDocument.Remarks)) { Directory.CreateDirectory(this.CurrentDocument.Remarks); }
            }
            dialog.SelectedPath = this.CurrentDocument.Remarks;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // This comparison must happen before Remarks is overwritten. A changed folder sets
                // the document state to Anchor.Two and refreshes the ribbon.
                if (this.CurrentDocument.Remarks != dialog.SelectedPath)
                {
                    this.CurrentDocument.State = global::App.Resources.Anchor.Two;
                    this.UpdateRibbonState();
                }
                this.CurrentDocument.Remarks = dialog.SelectedPath;
                this.SetDockPanelVisible(this.dockContainer03, true);
                if (this.CurrentDocument.GenerateWebsite(dialog.SelectedPath)) // if not so, this is a hint that a failure occurred
                {
                    AppendLog(ImageResources.strSuccess, Color.DarkGreen, ImageResources.strPublishingCompleted, CompatibilityLevel.Three);
                    // Passing the folder path to Process.Start lets the shell open it. A failure
                    // here is only reported, because the website has already been generated.
                    try { Process.Start(dialog.SelectedPath); }
                    catch (Exception ex)
                    {
                        TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strErrorOpeningWindowsExplorer, ex.Message, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);
                    }
                }
                else AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strPublishingProcessFailed, CompatibilityLevel.Three);
            }
        }

        /// <summary>
        /// Copies the file behind the selected tree node inside ProjectDirectory and adds a
        /// matching node under the same parent. Nothing happens when no node is selected.
        /// </summary>
        private void DuplicateSelectedNode(object sender, EventArgs e)
        {
            if (this.FileTree.SelectedNode != null)
            {
                if (this.FileTree.SelectedNode.DataKey is ExpandableNodeBase)
                {
                    Node sourceNode = this.FileTree.SelectedNode;
                    string sourcePath = this.CurrentDocument.GetNodePath(this.FileTree.SelectedNode);
                    // The suffix goes in before the last dot, so "dir/page.html" becomes
                    // "dir/page" + suffix + ".html". A path with no dot gets the suffix at the
                    // end.
                    string copyPath = sourcePath.LastIndexOf('.') < 0 ? sourcePath + StringTable.ReadString(214633) : sourcePath.Insert(sourcePath.LastIndexOf('.'), StringTable.ReadString(214633));
                    // Both paths are relative to ProjectDirectory. The source must exist and the
                    // copy must not, so an existing file is never overwritten.
                    if (File.Exists(Path.Combine(this.CurrentDocument.ProjectDirectory, sourcePath)))
                    {
                        if (!File.Exists(Path.Combine(this.CurrentDocument.ProjectDirectory, copyPath)))
                        {
                            // The file is copied before the node is added, so if the copy throws,
                            // no node is added for it.
                            File.Copy(Path.Combine(this.CurrentDocument.ProjectDirectory, sourcePath), Path.Combine(this.CurrentDocument.ProjectDirectory, copyPath));
                            Node copyNode;
                            // A WebPage copy is added under its name without extension, and its
                            // title and node text become the source text plus a separator and the
                            // copy label. Other types are added with the full file name.
                            if (sourceNode.DataKey is WebPage)
                            {
                                copyNode = this.CurrentDocument.AddPageNode(sourceNode.Parent, StringTable.ReadString(205170), Path.GetFileNameWithoutExtension(copyPath));
                                (copyNode.DataKey as WebPage).Title = sourceNode.Text + StringTable.ReadString(8695) + ImageResources.strCopy;
                                copyNode.Text = (copyNode.DataKey as WebPage).Title;
                            }
                            else
                            {
                                copyNode = this.CurrentDocument.AddPageNode(sourceNode.Parent, StringTable.ReadString(203547), Path.GetFileName(copyPath));
                            }
                            ((ExpandableNodeBase)(copyNode.DataKey)).IsVisible = ((ExpandableNodeBase)(sourceNode.DataKey)).IsVisible;
                            // Visibility and node style are taken over from the source node, so
                            // the copy shows the same way in the tree.
                            copyNode.Style = sourceNode.Style;
                        }
                        else TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strFilenameAlreadyExists, string.Empty, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);
                    }
                    else TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strGenericFileNotFound, sourcePath, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Error);
                }
                else TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDuplicateTypeWarning, string.Empty, eTaskDialogButtons.AbortRetryIgnore, eSysIcons.Warning);
            }
        }

        /// <summary>
        /// Deletes the current element when a ContentElementEditorForm is active. With any other
        /// active child, it does nothing.
        /// </summary>
        private void RefreshActiveChild(object sender, EventArgs e)
        {
            if ((this.ActiveMdiChild) is ContentElementEditorForm) ((this.ActiveMdiChild) as ContentElementEditorForm).DeleteElement();
        }

        /// <summary>
        /// Moves the current element up when a ContentElementEditorForm is active. With any other
        /// active child, it does nothing.
        /// </summary>
        private void ValidateActiveChild(object sender, EventArgs e)
        {
            if ((this.ActiveMdiChild) is ContentElementEditorForm) ((this.ActiveMdiChild) as ContentElementEditorForm).MoveElementUp();
        }

        /// <summary>
        /// Moves the current element down when a ContentElementEditorForm is active. With any other
        /// active child, it does nothing.
        /// </summary>
        private void ExportActiveChild(object sender, EventArgs e)
        {
            if ((this.ActiveMdiChild) is ContentElementEditorForm) ((this.ActiveMdiChild) as ContentElementEditorForm).MoveElementDown();
        }

        private void ApplyActiveChildTag(object sender, EventArgs e)
        {
            // The sender must be a ButtonItem, and its Tag holds the string passed to AddElement.
            if (this.ActiveMdiChild is ContentElementEditorForm) (this.ActiveMdiChild as ContentElementEditorForm).AddElement((string)(sender as ButtonItem).Tag);
        }
    }
}
