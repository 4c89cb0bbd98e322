/*
 * Handles file transfer and import for the main form, working on the shared CurrentDocument,
 * FileTree and Ftp state. PublishWithRetry carries out one planned sync action per entry against
 * the FTP server and asks the user to abort, retry or ignore when it fails. FindRemoteItem lists a
 * remote folder to find one entry by name. RenameSelectedNode edits a tree node's title, and
 * ImportFolders adds tree nodes for the local folders and files picked in a folder browser and
 * FolderImportForm, then creates or copies the matching items under the project directory.
 */
#region Using directives

using DevComponents.AdvTree;
using branolix.Common;
using branolix.Common.Gui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeOnlyDo.Client;

#endregion

namespace App.Resources
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Applies the synchronization action of one entry between the local and the remote folder.
        /// </summary>
        /// <param name="files">List of transferred entries.</param>
        /// <param name="dirs">List of remote folders.</param>
        /// <param name="destPath">The destination path on the server.</param>
        /// <param name="localPath">The local path.</param>
        /// <param name="pairItem">The current entry.</param>
        private void PublishWithRetry(List<DetailedResourceEntry> files, List<string> dirs, string destPath, string localPath, DetailedResourceEntry pairItem)
        {
            // Only assigned in the catch block, once an action has failed.
            DialogResult messageBoxResult;

            try
            {
                // Each Location value maps to one action: Zero deletes the remote file, One
                // uploads it, Two downloads it, and Four and Five only log. Any other value does
                // nothing and writes no log line.
                Alignment compareType = pairItem.Location;
                switch (compareType)
                {
                    case Alignment.Zero:
                        AppendLog(ImageResources.strSynchronizing, Color.Violet, pairItem.Tag + StringTable.ReadString(9316) + ImageResources.strDeleteOnDest + ".", CompatibilityLevel.Two);
                        // Tag uses backslashes and is appended straight to destPath, so destPath
                        // must end with '/'; for example "/site/" plus "img\a.png" gives
                        // "/site/img/a.png".
                        Ftp.WodFtpDLX.DeleteFile(destPath + pairItem.Tag.Replace("\\", "/"));
                        break;
                    case Alignment.One:
                        AppendLog(ImageResources.strSynchronizing, Color.Violet, pairItem.Tag + StringTable.ReadString(216041) + ImageResources.strCopyToDest + ".", CompatibilityLevel.Two);
                        // The remote parent folders must exist before PutFile. For Tag "img\a.png"
                        // this ensures "/site/img/". For a top-level Tag "a.png", GetDirectoryName
                        // returns an empty string, giving "/site/".
                        SyncPlanner.EnsureRemoteDirs(Ftp.WodFtpDLX, destPath + Path.GetDirectoryName(pairItem.Tag).Replace("\\", "/") + "/");
                        AppendLog(ImageResources.strPutFile, Color.Violet, localPath + "\\" + pairItem.Tag + " => " + destPath + pairItem.Tag.Replace("\\", "/"), CompatibilityLevel.Two);
                        Ftp.WodFtpDLX.PutFile(localPath + "\\" + pairItem.Tag, destPath + pairItem.Tag.Replace("\\", "/"));
                        // Only uploaded entries reach the caller's files list, and their parent
                        // path is recorded in dirs.
                        files.Add(pairItem);
                        SyncPlanner.AddParentPath(dirs, pairItem.Tag);
                        break;
                    case Alignment.Two:
                        // generatedFiles holds paths with a leading backslash. Entries found there
                        // are not downloaded, but the copy-to-source log line is still written.
                        if (!CurrentDocument.generatedFiles.Contains("\\" + pairItem.Tag))
                        {
                            Ftp.WodFtpDLX.GetFile(CurrentDocument.ProjectDirectory + "\\" + pairItem.Tag, destPath + pairItem.Tag.Replace("\\", "/"));
                            // Name is overwritten with the hash of the freshly downloaded local
                            // copy.
                            pairItem.Name = SyncPlanner.ComputeFileHash(CurrentDocument.ProjectDirectory + "\\" + pairItem.Tag);
                        }
                        AppendLog(ImageResources.strSynchronizing, Color.Violet, pairItem.Tag + StringTable.ReadString(216041) + ImageResources.strCopyToSource + ".", CompatibilityLevel.Two);
                        break;
                    case Alignment.Four:
                        AppendLog(ImageResources.strSynchronizing, Color.Violet, pairItem.Tag + StringTable.ReadString(216041) + ImageResources.strNoOp + ".", CompatibilityLevel.Two);
                        break;
                    case Alignment.Five:
                        AppendLog(ImageResources.strSynchronizing, Color.Violet, pairItem.Tag + StringTable.ReadString(216041) + ImageResources.strNoOpDeleteBoth + ".", CompatibilityLevel.Two);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The default button is Button2, which is Retry. Abort throws so the caller stops
                // publishing. Retry reconnects if needed and runs this entry's whole action again
                // recursively, so each new failure prompts again. Ignore skips the entry.
                messageBoxResult = System.Windows.Forms.MessageBox.Show(ImageResources.strPublishingProcessFailed + "." + Environment.NewLine + ex.Message, ImageResources.strError, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2);
                DialogResult result = messageBoxResult;
                switch (result)
                {
                    case DialogResult.Abort:
                        throw new Exception(ImageResources.strPublishingWasCanceledByUser);
                    case DialogResult.Retry:
                        if (Ftp.State != WeOnlyDo.Client.States.Connected)
                            Ftp.Reconnect();
                        PublishWithRetry(files, dirs, destPath, localPath, pairItem);
                        break;
                    case DialogResult.Ignore:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the DirItem belonging to the given path. If no DirItem found, returns null.
        /// </summary>
        /// <param name="ftpClient">The current FtpDLX object.</param>
        /// <param name="path">The path of a file or folder on the server.</param>
        /// <returns>The DirItem belonging to the given path. If no DirItem found, returns null.</returns>
        private DirItem FindRemoteItem(FtpDLX ftpClient, string path)
        {
            // Lists the parent folder of the path. For "/site/img/a.png", GetDirectoryName gives
            // "\site\img", which becomes "/site/img/".
            string s = Path.GetDirectoryName(path).Replace("\\", "/") + "/";
            ftpClient.ListDir(s);
            // The loop reads the DirItems left by the listing above and returns the first item
            // whose name matches the file name exactly, with case counted.
            foreach (DirItem dirItem in ftpClient.DirItems)
            {
                if (dirItem.Name == Path.GetFileName(path))
                {
                    return dirItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Acts only on a selected node whose DataKey is a TextNode. Cancelling the dialog leaves
        /// the title unchanged. Confirming sets the title, sets the document State to Anchor.Two
        /// and refreshes the ribbon.
        /// </summary>
        private void RenameSelectedNode(object sender, EventArgs e)
        {
            string text;
            if (FileTree.SelectedNode != null)
            {
                if (!(FileTree.SelectedNode.DataKey is TextNode))
                    return;
                text = (FileTree.SelectedNode.DataKey as TextNode).Title;
                if (InputDialog.ShowDialog(this, ImageResources.strDisplayName, ImageResources.strChangeDisplayName, false, false, ref text))
                {
                    (FileTree.SelectedNode.DataKey as TextNode).Title = text;
                    CurrentDocument.State = App.Resources.Anchor.Two;
                    UpdateRibbonState();
                }
            }
        }

        /// <summary>
        /// Does nothing when raised.
        /// </summary>
        private void OnHandlerStub(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Imports the selected local folders, pages and links into the project tree.
        /// </summary>
        /// <param name="sender">The object triggered the event.</param>
        /// <param name="e">The EventArgs of the event.</param>
        private void ImportFolders(object sender, EventArgs e)
        {
            // All locals are declared up front and reused on every loop iteration.
            FolderBrowserDialog folderBrowserDialog = null;
            string folderName = null;
            FolderImportForm folderImportForm = null;
            List<KeyValuePair<string, Stage>> list = null;
            bool flag = default(bool);
            Node node = null;
            bool flag2 = default(bool);
            KeyValuePair<string, Stage> current = default(KeyValuePair<string, Stage>);
            string relativePath = null;
            string text = null;
            string text2 = null;
            string text3 = null;
            Node node2 = null;
            string newPath = null;
            Exception ex;
            string srcText = null;
            string str = null;
            string str2 = null;
            string text4 = null;
            Node node3 = null;
            string path = null;
            Exception ex2;
            string text5 = null;
            string text6 = null;
            string text7 = null;
            Node node4 = null;
            Exception ex3;
            // The selected tree node is the import target, so nothing happens without one.
            if (FileTree.SelectedNode != null)
            {
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowNewFolderButton = false;
                folderBrowserDialog.Description = ImageResources.strSelectImportFolders;
                if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                folderName = folderBrowserDialog.SelectedPath;
                // The form is given the chosen folder and returns the picked paths, each tagged
                // with a Stage that selects how it is imported.
                folderImportForm = new FolderImportForm(folderName);
                if (folderImportForm.ShowDialog(this) != DialogResult.OK)
                    return;
                // BeginUpdate is paired with EndUpdate at the end. A break out of the loop still
                // reaches it.
                FileTree.BeginUpdate();
                Cursor.Current = Cursors.WaitCursor;
                list = folderImportForm.GetSelectedFolders();
                // When set, the folder part of each relative path is lowercased, and for
                // Stage.Four the leaf name is too.
                flag = folderImportForm.SubfoldersChecked;
                node = FileTree.SelectedNode;
                // Becomes true once the user ticks the skip-all box, after which later errors are
                // passed over without a prompt.
                flag2 = false;
                using (List<KeyValuePair<string, Stage>>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        current = enumerator.Current;
                        // With HasSelection, the relative path is measured from the chosen
                        // folder's parent rather than from the chosen folder itself.
                        if (folderImportForm.HasSelection)
                            relativePath = Helper.EvaluateRelativePath(Path.GetDirectoryName(folderBrowserDialog.SelectedPath), current.Key);
                        else
                            relativePath = Helper.EvaluateRelativePath(folderBrowserDialog.SelectedPath, current.Key);
                        // Splits the path into a leaf and a prefix that keeps its trailing
                        // backslash. For example, "site\docs" gives leaf "docs" and prefix
                        // "site\", while a path without a backslash gives an empty prefix.
                        if (current.Value == Stage.Four)
                        {
                            if (relativePath.Contains("\\"))
                            {
                                text = relativePath.Substring(relativePath.LastIndexOf('\\') + 1);
                                text2 = relativePath.Substring(0, relativePath.LastIndexOf('\\') + 1);
                            }
                            else
                            {
                                text = relativePath;
                                text2 = string.Empty;
                            }
                            if (flag)
                                text2 = text2.ToLower();
                            // Parent lookup path, for example "<node path>\site\". With an empty
                            // prefix it is "<node path>\".
                            text3 = CurrentDocument.GetNodePath(node) + "\\" + text2;
                            if (flag)
                                text = text.ToLower();
                            node2 = CurrentDocument.FindNode(text3);
                            // A node is added only when its parent node exists, is a TextNode or
                            // the root, and has no child of the same name. Duplicates are skipped
                            // silently, and a child whose parent folder has not been added yet is
                            // skipped too.
                            if (node2 != null && (node2.DataKey is TextNode || CurrentDocument.IsRootNode(node2)) && CurrentDocument.FindNode(text3 + "\\" + text) == null)
                            {
                                // The node path returned for the new node is also the directory's
                                // path relative to ProjectDirectory. The node stays in the tree
                                // even if creating the directory fails.
                                newPath = CurrentDocument.GetNodePath(CurrentDocument.AddPageNode(CurrentDocument.FindNode(text3), StringTable.ReadString(205636), text));
                                try
                                {
                                    Directory.CreateDirectory(Path.Combine(CurrentDocument.ProjectDirectory, newPath));
                                }
                                catch (Exception ex4)
                                {
                                    ex = ex4;
                                    if (!flag2)
                                    {
                                        // A non-zero command result stops the whole import. Zero
                                        // continues with the next entry, and the verification
                                        // checkbox sets the skip-all flag.
                                        if (TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strErrorImporting, ex.Message, "", "", ImageResources.strSkipAllImportErrors, ImageResources.strErrorImportingCommands, true, eSysIcons.Warning, eSysIcons.Warning) != 0)
                                            break;
                                        flag2 = TaskDialog.VerificationChecked;
                                    }
                                }
                            }
                        }
                        else if (current.Value == Stage.Five)
                        {
                            // Same split as for Stage.Four, but here only the prefix is lowercased
                            // and the leaf keeps its case.
                            if (relativePath.Contains("\\"))
                            {
                                srcText = relativePath.Substring(relativePath.LastIndexOf('\\') + 1);
                                str = relativePath.Substring(0, relativePath.LastIndexOf('\\') + 1);
                            }
                            else
                            {
                                srcText = relativePath;
                                str = string.Empty;
                            }
                            if (flag)
                                str = str.ToLower();
                            str2 = CurrentDocument.GetNodePath(node) + "\\" + str;
                            node3 = CurrentDocument.FindNode(str2);
                            if (node3 != null && (node3.DataKey is TextNode || CurrentDocument.IsRootNode(node3)) && CurrentDocument.FindNode(str2 + "\\" + srcText) == null)
                            {
                                path = CurrentDocument.GetNodePath(CurrentDocument.AddPageNode(CurrentDocument.FindNode(str2), StringTable.ReadString(205601), srcText));
                                try
                                {
                                    // Creates the target folder, then copies the source folder's
                                    // contents into it with Helper.CopyFolder.
                                    DirectoryInfo directoryInfo = Directory.CreateDirectory(Path.Combine(CurrentDocument.ProjectDirectory, path));
                                    Helper.CopyFolder(current.Key, Path.Combine(CurrentDocument.ProjectDirectory, path), true);
                                }
                                catch (Exception ex5)
                                {
                                    ex2 = ex5;
                                    if (!flag2)
                                    {
                                        if (TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strErrorImporting, ex2.Message, "", "", ImageResources.strSkipAllImportErrors, ImageResources.strErrorImportingCommands, true, eSysIcons.Warning, eSysIcons.Warning) != 0)
                                            break;
                                        flag2 = TaskDialog.VerificationChecked;
                                    }
                                }
                            }
                        }
                        else if (current.Value == Stage.Three)
                        {
                            // Stage.Three entries are single files whose name keeps its case.
                            text5 = Path.GetFileName(relativePath);
                            if (relativePath.Contains("\\"))
                                text4 = relativePath.Substring(0, relativePath.LastIndexOf('\\') + 1);
                            else
                                text4 = string.Empty;
                            if (flag)
                                text4 = text4.ToLower();
                            text6 = CurrentDocument.GetNodePath(node) + "\\" + text4;
                            node4 = CurrentDocument.FindNode(text6);
                            if (node4 != null && (node4.DataKey is TextNode || CurrentDocument.IsRootNode(node4)) && CurrentDocument.FindNode(text6 + "\\" + text5) == null)
                            {
                                // The extension test is case-sensitive, so ".CRS" takes the other
                                // node kind.
                                if (Path.GetExtension(text5) == ".crs")
                                    text7 = CurrentDocument.GetNodePath(CurrentDocument.AddPageNode(CurrentDocument.FindNode(text6), StringTable.ReadString(205170), text5));
                                else
                                    text7 = CurrentDocument.GetNodePath(CurrentDocument.AddPageNode(CurrentDocument.FindNode(text6), StringTable.ReadString(203547), text5));
                                try
                                {
                                    // Overwrites any file already at the target path.
                                    File.Copy(current.Key, Path.Combine(CurrentDocument.ProjectDirectory, text7), true);
                                }
                                catch (Exception ex6)
                                {
                                    ex3 = ex6;
                                    if (!flag2)
                                    {
                                        if (TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strErrorImporting, ex3.Message, "", "", ImageResources.strSkipAllImportErrors, ImageResources.strErrorImportingCommands, true, eSysIcons.Warning, eSysIcons.Warning) != 0)
                                            break;
                                        flag2 = TaskDialog.VerificationChecked;
                                    }
                                }
                            }
                        }
                    }
                }
                // Restores the cursor and re-enables tree drawing after the loop ends or breaks.
                Cursor.Current = Cursors.Default;
                FileTree.EndUpdate();
            }
        }
    }
}
