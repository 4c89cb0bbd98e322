/*
 * Publishes the open project to a remote server over FTP. PublishProject first makes the user save
 * through ConfirmSaveBeforePublish. It then generates the site into a fresh temp folder and opens
 * an FTP connection from a chosen profile. UploadFiles compares local and remote file lists
 * through SyncPlanner and lets the user resolve any conflicts. It then runs ScanRemoteFiles on a
 * background worker, which performs each planned action and reads back remote details for the
 * created folders. FTP auto-refresh is switched off for the whole run and turned back on at every
 * exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using NHunspell;
using ActiproSoftware.SyntaxEditor;
using branolix.Common.Ftp;
using System.Web;
using WebKit;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;
using WeOnlyDo.Client;
using System.ComponentModel;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Returns true only when publishing may go on: nothing is unsaved, or the user picked the
        /// first command button and the save succeeded. Any other button, an invalid editor page or
        /// a failed save returns false.
        /// </summary>
        bool ConfirmSaveBeforePublish()
        {
            bool ProjectModified = (CurrentDocument.State == App.Resources.Anchor.Two);
            bool ChildModified = (ChildCount > 0);

            if (!ProjectModified && !ChildModified) return true;

            // The command box gets one save option that matches what is modified, followed by the
            // cancel option. The save option is therefore always button 0.
            string strCommandButtons = string.Empty;
            if (ProjectModified && ChildModified) strCommandButtons += ImageResources.strSaveProjectAndChildren;
            if (ProjectModified && !ChildModified) strCommandButtons += ImageResources.strSaveProject;
            if (!ProjectModified && ChildModified) strCommandButtons += ImageResources.strSaveChildren;
            strCommandButtons += ImageResources.strCancelPublishing;

            if (branolix.Common.Gui.TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strSaveCurrentProject, ImageResources.strSaveProjectAndChildrenDescription, strCommandButtons, true) == 0)
            {
                // Check if child editors can be saved
                foreach (Form childform in MdiChildren)
                {
                    EditorFormBase docview = (EditorFormBase)childform;
                    if (docview is ContentElementEditorForm)
                    {
                        // Only editors in this mode are validated, and a single invalid page stops
                        // the save before the project is touched.
                        if (docview.CurrentMode == Direction.Two)
                        {
                            // Do not continue on any error
                            if (!(docview as ContentElementEditorForm).IsPageValid()) return false;
                        }
                    }
                }

                // Save the project
                if (CurrentDocument.SaveProject())
                {
                    // A saved project is added both to the app's recent list and to the shell's
                    // recent list.
                    RecentFiles.RecentProjects.AddFile(CurrentDocument.ProjectFilePath);
                    ShellAddRecent.AddToList(CurrentDocument.ProjectFilePath);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The temp folder is deleted on every path after it is created, whether generation,
        /// connection or upload succeeds or fails.
        /// </summary>
        private void PublishProject(object sender, EventArgs e)
        {
            // First ask the user to save the project
            if (!ConfirmSaveBeforePublish()) return;

            // Show the status panel
            SetDockPanelVisible(dockContainer03, true);

            // Create a temp directory
            string strTempPublishingDirPath = StringTable.ReadString(215999).Length == 0 ? string.Empty : Path.Combine(Path.GetTempPath(), StringTable.ReadString(215999));
            // The remote target is the project file name without its extension plus a suffix,
            // combined with the project folder. UploadFiles receives it as its remote base path.
            string strPublishedSiteDirPath = Path.Combine(CurrentDocument.ProjectDirectory, Path.GetFileNameWithoutExtension(CurrentDocument.ProjectFilePath) + StringTable.ReadString(216030));
            try
            {
                // Removes any leftover folder from an earlier run so the generated site starts
                // from an empty directory. If the path is empty, creation throws, and the catch
                // below logs it and stops.
                if (System.IO.Directory.Exists(strTempPublishingDirPath)) System.IO.Directory.Delete(strTempPublishingDirPath, true);
                DirectoryInfo objTempPublishingDir = System.IO.Directory.CreateDirectory(strTempPublishingDirPath);
            }
            catch
            {
                AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strCannotDeleteAndOrCreateDirectory + StringTable.ReadString(8695) + strTempPublishingDirPath, CompatibilityLevel.Three);
                AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strPublishingProcessFailed, CompatibilityLevel.Three);
                return;
            }

            // Generate the publishing files to the temp directory
            if (CurrentDocument.GenerateWebsite(strTempPublishingDirPath))
            {
                List<string> relativefilelocalpaths = new List<string>();
                try
                {
                    // First we create a list with the local file paths
                    string[] absolutefilelocalpaths = Directory.GetFiles(strTempPublishingDirPath, StringTable.ReadString(8692), SearchOption.AllDirectories);
                    // These are the full paths that GetFiles returns. UploadFiles gets the temp
                    // folder separately as its local base.
                    relativefilelocalpaths.AddRange(absolutefilelocalpaths);

                    // Second we initialize an ftp connection and verify the connection details
                    AutoRefreshEnabled.FtpEnabled = false;
                    if (Ftp.State != WeOnlyDo.Client.States.Disconnected) Ftp.Disconnect();
                    // If the profile dialog returns false, no connection is made, so the state
                    // check below fails and publishing stops.
                    if (Ftp.ManageProfiles(true, true)) Ftp.Connect(Ftp.Profiles[Ftp.SelectedProfileIndex]);
                    // The connection counts as valid only if it is Ready and the current remote
                    // path ends with the profile's start folder.
                    if (
                        (Ftp.State != WeOnlyDo.Client.States.Ready) ||
                        (Ftp.WodFtpDLX.RemotePath.EndsWith(Ftp.Profiles[Ftp.SelectedProfileIndex].StartFolder) == false)
                       )
                    {
                        DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strPublishingProcessFailed, ImageResources.strNoConnectionToRemoteServer, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
                        AutoRefreshEnabled.FtpEnabled = true;
                        Directory.Delete(strTempPublishingDirPath, true);
                        return;
                    }
                }
                catch
                {
                    AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strCannotAccessFilesInTemporaryDirectory + StringTable.ReadString(8695) + strTempPublishingDirPath, CompatibilityLevel.Three);
                    AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strPublishingProcessFailed, CompatibilityLevel.Three);
                    AutoRefreshEnabled.FtpEnabled = true;
                    try { System.IO.Directory.Delete(strTempPublishingDirPath, true); } catch { }
                    return;
                }

                // Third we publish to remote server
                bool safetymemory = Ftp.WodFtpDLX.Blocking;
                try
                {
                    Ftp.WodFtpDLX.Blocking = true;
                    // FTP error popups are muted during the upload. Failures instead arrive as
                    // exceptions, which the catch below shows in one dialog.
                    Ftp.ShowErrorMessages = false;
                    SetDockPanelVisible(dockContainer03, true);
                    this.UploadFiles(relativefilelocalpaths, strTempPublishingDirPath, strPublishedSiteDirPath, Ftp.WodFtpDLX);
                    AppendLog(ImageResources.strSuccess, Color.DarkGreen, ImageResources.strPublishingCompleted, CompatibilityLevel.Three);

                    // Automatically launch site
                    if (CurrentDocument.Keywords != string.Empty) System.Diagnostics.Process.Start(CurrentDocument.Keywords);
                }
                catch (Exception ex)
                {
                    AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strPublishingProcessFailed, CompatibilityLevel.Three);
                    DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strPublishingProcessFailed, ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
                }
                finally
                {
                    Ftp.WodFtpDLX.Blocking = safetymemory;
                    AutoRefreshEnabled.FtpEnabled = true;
                    Ftp.ShowErrorMessages = true;
                    System.IO.Directory.Delete(strTempPublishingDirPath, true);
                }
            }
            else
            {
                AppendLog(ImageResources.strErrorPrefix, Color.Red, ImageResources.strPublishingProcessFailed, CompatibilityLevel.Three);
                System.IO.Directory.Delete(strTempPublishingDirPath, true);
            }
        }

        /// <summary>
        /// Builds the local and remote file lists, plans the actions, asks about conflicts, then
        /// runs the actions on a worker. It throws on a failed scan or a user cancel so that
        /// PublishProject's catch reports it. On success it disconnects and checks for files
        /// changed on disk.
        /// </summary>
        void UploadFiles(List<string> localpaths, string localbasepath, string remotebasepath, FtpDLX remoteftpclient)
        {
            string remoteserverpath = remoteftpclient.RemotePath;
            List<ResourceEntry2> currentlocalfilelist = SyncPlanner.ScanLocalFiles(localpaths, localbasepath);
            if (currentlocalfilelist == null) throw (new Exception(ImageResources.strErrorWhileGeneratingLocalFileList));

            // Only the parent folders of the local files are scanned remotely, so remote folders
            // outside that set are never listed.
            List<string> relativedirpaths = SyncPlanner.CollectParentDirs(localpaths, localbasepath, false);
            List<ResourceEntry2> currentremotefilelist = SyncPlanner.ScanRemoteFiles(remoteftpclient, relativedirpaths);
            if (currentremotefilelist == null) throw (new Exception(ImageResources.strErrorWhileGeneratingRemoteFileList));

            SyncPlanner diff = new SyncPlanner(currentlocalfilelist, currentremotefilelist, remotebasepath);
            // Caption and Summary carry the remote and local base paths into the worker, which
            // reads them back from the planner passed as its argument.
            diff.Caption = remoteserverpath;
            diff.Summary = localbasepath;
            // BuildActions must run before Actions is read below.
            diff.BuildActions();

            List<DetailedResourceEntry> conflicts = new List<DetailedResourceEntry>();
            foreach (DetailedResourceEntry action in diff.Actions)
            {
                // Only actions in these two location cases are checked. Any of them whose prefixed
                // Tag is not in the project's generated file set becomes a conflict.
                switch (action.Location)
                {
                    case Alignment.Two:
                    case Alignment.Three:
                        if (!CurrentDocument.generatedFiles.Contains(StringTable.ReadString(20669) + action.Tag))
                        {
                            conflicts.Add(action);
                        }
                        break;
                }
            }
            if (conflicts.Count > 0)
            {
                // Any result other than OK cancels the whole publish, and nothing has been
                // uploaded at this point.
                if (ConflictResolutionForm.ShowConflictDialog(conflicts) != DialogResult.OK)
                {
                    throw (new Exception(ImageResources.strPublishingWasCanceledByUser));
                }
            }
            // The worker gets the planner as its argument. RecordState runs only when the dialog
            // reports completion, and a cancel throws instead, so the state is not recorded.
            if (WorkerDialog.ShowDialog(ImageResources.strStep3of3, ImageResources.strPublishing, true, true, this.ScanRemoteFiles, diff))
            {
                diff.RecordState();
            }
            else
            {
                throw (new Exception(ImageResources.strPublishingWasCanceledByUser));
            }
            remoteftpclient.Disconnect();
            CheckFilesChangedOnDisk();
        }

        /// <summary>
        /// Background worker handler. It runs each planned action through PublishWithRetry, then
        /// lists every remote folder that was gathered and stores each matching file's fingerprint
        /// in its action's Path.
        /// </summary>
        void ScanRemoteFiles(object sender, DoWorkEventArgs e)
        {
            // The worker thread takes the dialog's UI culture, so resource strings logged from
            // here use the same language.
            Thread.CurrentThread.CurrentUICulture = WorkerDialog.GetUiCulture;
            List<DetailedResourceEntry> actions = (e.Argument as SyncPlanner).Actions;
            List<DetailedResourceEntry> downloaditemsindetail = new List<DetailedResourceEntry>();
            // Both lists start empty and are filled here only by PublishWithRetry. The second loop
            // therefore visits only what that call added.
            List<string> createremotedirs = new List<string>();
            string remotebasepath = (e.Argument as SyncPlanner).Caption;
            string localbasepath = (e.Argument as SyncPlanner).Summary;
            int i = 0;

            // Process the actions
            foreach (DetailedResourceEntry action in actions)
            {
                i++;
                // Cancellation is checked before each action. Actions already done stay done, and
                // e.Cancel makes the dialog report a cancel.
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // Progress is the share of actions processed so far. For example, action 1 of 3
                // gives 33.33, which rounds to 33. With no actions the loop body never runs, so
                // the division is never reached.
                PublishWithRetry(downloaditemsindetail, createremotedirs, remotebasepath, localbasepath, action);
                (sender as BackgroundWorker).ReportProgress((int)Math.Round((Convert.ToDouble(i) / Convert.ToDouble(actions.Count)) * 100));
            }

            // Download the details (get the last modified date and filesize)
            foreach (string remotedir in createremotedirs)
            {
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // Listing the folder fills DirItems, which the inner loops read until the next
                // listing replaces it.
                Ftp.WodFtpDLX.ListDir(remotebasepath + remotedir + StringTable.ReadString(11031));
                foreach (DetailedResourceEntry action in downloaditemsindetail)
                {
                    foreach (DirItem item in Ftp.WodFtpDLX.DirItems)
                    {
                        if (item.Type == DirItemTypes.File)
                        {
                            // Turns the remote folder's separators into the form Tag uses, appends
                            // the file name, and trims leading separator characters so it can be
                            // compared with Tag exactly.
                            string filerelativepath = remotedir.Replace(StringTable.ReadString(11031), StringTable.ReadString(20669)) + StringTable.ReadString(20669) + item.Name;
                            filerelativepath = filerelativepath.TrimStart(StringTable.ReadString(20669).ToCharArray());
                            if (filerelativepath == action.Tag)
                            {
                                action.Path = SyncPlanner.ComputeFingerprint(item);
                                AppendLog(ImageResources.strSynchronizing, Color.Violet, action.Tag + StringTable.ReadString(9316) + ImageResources.strVerifyingFile + StringTable.ReadString(9321), CompatibilityLevel.Two);
                                // This break leaves only the DirItems loop. Matching then goes on
                                // with the next action in the same folder listing.
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
