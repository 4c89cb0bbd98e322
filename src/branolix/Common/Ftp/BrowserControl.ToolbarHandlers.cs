/*
 * Handles the browser control's list selection, toolbar clicks, file transfers, tooltip and popup
 * events. A selection change becomes a remote-file selection event, carrying either one tagged
 * item directly or a list of all tagged items, and is raised through a custom event backed by a
 * handler field. Downloads send the selected remote files into a chosen local folder, and uploads
 * send chosen local files into the current remote path, both through the shared client. The
 * control is disabled while a transfer runs.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

using WeOnlyDo.Client;
using WeOnlyDo.Client.FTP;
using DevComponents.DotNetBar.Controls;
#endregion

namespace branolix.Common.Ftp
{
    public partial class BrowserControl : System.Windows.Forms.UserControl
    {
        #region Methods (8)

        private void ListViewSelectionChanged(object sender, EventArgs e)
        {
            // A lone tagged selection uses the constructor that takes the panel text and item
            // directly. A lone untagged item falls through to the list form and yields an empty
            // list.
            if (fileList.SelectedItems.Count == 1)
            {
                if (fileList.SelectedItems[0].Tag != null)
                {
                    OnRemoteFileSelectionChanged(sender, new RemoteFileSelectionChangedEventArgs(panel.Text, fileList.SelectedItems[0].Tag as DirItem));
                    return;
                }
            }

            RemoteFileSelectionChangedEventArgs args = new RemoteFileSelectionChangedEventArgs();

            // Untagged items are skipped, so three selected with one untagged give two entries. An
            // empty selection still raises the event, with an empty list.
            foreach (ListViewItem item in fileList.SelectedItems)
            {
                if (item.Tag != null)
                    args.SelectedItems.Add(new FileSelectionList<DirItem>(panel.Text, item.Tag as DirItem));
            }

            OnRemoteFileSelectionChanged(sender, args);
        }

        /// <summary>
        /// Subscribers are kept in remoteFileSelectionChangedHandler, which
        /// OnRemoteFileSelectionChanged invokes.
        /// </summary>
        public event RemoteFileSelectionChangedEventHandler RemoteFileSelectionChanged
        {
            add { remoteFileSelectionChangedHandler += value; }
            remove { remoteFileSelectionChangedHandler -= value; }
        }

        protected virtual void OnRemoteFileSelectionChanged(object sender, RemoteFileSelectionChangedEventArgs e)
        {
            // The handler receives this control as sender, not the sender passed in.
            if (remoteFileSelectionChangedHandler != null)
                remoteFileSelectionChangedHandler(this, e);
        }

        private void OnToolbarClick(object sender, EventArgs e)
        {
            OnToolbarItemClick(sender, e);
        }

        private void DownloadToFolder(object sender, EventArgs e)
        {
            List<string> strnames = GetSelectedFileNames();
            this.Enabled = false;
            for (int i = 0; i < strnames.Count; i++)
            {
                // Each bare name is joined to CurrentPath so the client gets a full remote path.
                strnames[i] = Path.Combine(CurrentPath, strnames[i]);
            }

            // With nothing selected no dialog is shown, and the control is simply re-enabled
            // below.
            if (strnames.Count > 0)
            {
                FolderBrowserDialog fbDialog = new FolderBrowserDialog();
                fbDialog.Description = "Select Destination Folder";
                fbDialog.ShowNewFolderButton = true;
                if (fbDialog.ShowDialog() == DialogResult.OK)
                {
                    bool bCompleted = client.DownloadFiles(strnames, fbDialog.SelectedPath, true);
                }
            }
            this.Enabled = true;
        }

        private void UploadFiles(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Files";
            fileDialog.CheckFileExists = true;
            fileDialog.InitialDirectory = Environment.CurrentDirectory;
            fileDialog.FilterIndex = 0;
            fileDialog.Multiselect = true;
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                string _path = CurrentPath;
                // The upload is skipped when CurrentPath is empty, but the control is still
                // re-enabled and the list refreshed.
                if (_path != string.Empty)
                {
                    List<string> strnames = new List<string>();
                    strnames.AddRange(fileDialog.FileNames);
                    bool bCompleted = client.UploadFiles(strnames, _path, true);
                }
                this.Enabled = true;
                // Refreshing after the upload lets newly added files appear in the list.
                RefreshFileList();
            }
        }

        private void ShowItemTooltip(object sender, EventArgs e)
        {
            toolTip.SetToolTip(panel, panel.Text);
        }

        private void OnTooltipPopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            // The menu is rebuilt on every popup opening rather than kept from an earlier build.
            RebuildProfileMenu();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the designer created no components.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
