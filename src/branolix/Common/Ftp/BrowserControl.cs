/*
 * Runs a file browser panel for an FTP or SFTP connection. Actions on the selected list entries
 * call ftpConnection with a path built by prefixing panel.Text to the entry name, then reload the
 * listing through btn_Refresh_Click or ListDir. UpdateGui sets which toolbar items are enabled,
 * rebuilds the profile menu and fills selectionText from client.ConnectionState and the current
 * selection, and it runs again on every selection change. Picking a profile from the menu calls
 * client.SelectProfile, and several handlers catch connection errors and show them in an error
 * message box.
 */
using System;
using System.Windows.Forms;

using WeOnlyDo.Client;

using branolix.Common.Gui;

// DotNetBar
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace branolix.Common.Ftp
{
    public partial class BrowserControl : UserControl
    {
        #region BrowserControl Event Handlers
        /// <summary>
        /// Acts only when exactly one list item is selected and its Tag is a DirItem. The octal
        /// text from the dialog is parsed differently by protocol: for non-SFTP "755" is read as
        /// decimal 755, for SFTP it is read in base 8 and gives 493.
        /// </summary>
        private void ShowPropertiesClick(object sender, EventArgs e)
        {
            if (fileList.SelectedItems.Count == 1)
            {
                if (fileList.SelectedItems[0].Tag != null)
                {
                    FilePropertiesForm frmProps = new FilePropertiesForm();
                    frmProps.FtpDirItem = fileList.SelectedItems[0].Tag as DirItem;

                    if (frmProps.FtpDirItem != null)
                    {
                        if (frmProps.ShowDialog() == DialogResult.OK)
                        {
                            long lPermission = 0;

                            if (client.Profile.Protocol != Protocols.SFTP)
                                lPermission = Convert.ToInt64(frmProps.NewPermissionOctal);
                            else
                                lPermission = Convert.ToInt64(frmProps.NewPermissionOctal, 8);

                            try
                            {
                                // The remote path is plain concatenation of the panel text and the
                                // item text, with no separator added here.
                                ftpConnection.ChangePermissions(panel.Text + fileList.SelectedItems[0].Text, lPermission);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // The refresh runs after the message box too, so the list is reloaded
                            // whether or not the change succeeded.
                            this.btn_Refresh_Click();
                        }
                    }

                    // Reached whenever the Tag is non-null, so the form is disposed even when the
                    // Tag was not a DirItem and the dialog never opened.
                    frmProps.Dispose();
                }
            }
        }

        /// <summary>
        /// Keeps the toolbar state and selectionText in step with the selection.
        /// </summary>
        private void OnFileSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            UpdateGui();
        }
        #endregion

        /// <summary>
        /// Does nothing when client is null, and otherwise rebuilds the profile submenu on every
        /// call.
        /// </summary>
        public void UpdateGui()
        {
            if (client != null)
            {
                RebuildProfileMenu();

                profilesMenu.Visible = (client.ConnectionState != States.Disconnected);
                // A checked profiles menu stays visible but cannot be used.
                profilesMenu.Enabled = !profilesMenu.Checked;

                if (client.ConnectionState != States.Connected)
                {
                    selectionText = string.Empty;

                    // The chained assignment sets refreshItem to false and copies that value to
                    // the other actions.
                    bool bEnabled = this.refreshItem.Enabled = false;
                    this.uploadItem.Enabled = bEnabled;
                    this.newFolderItem.Enabled = bEnabled;
                    this.upItem.Enabled = bEnabled;
                    this.propertiesItem.Enabled = bEnabled;
                    this.renameItem.Enabled = bEnabled;
                    this.openItem.Enabled = bEnabled;
                    this.openFolderItem.Enabled = bEnabled;
                    this.deleteItem.Enabled = bEnabled;
                    this.downloadItem.Enabled = bEnabled;

                    // States between Disconnected and Connected disable the actions but keep the
                    // current listing, and only a full disconnect clears it.
                    if (client.ConnectionState == States.Disconnected)
                    {
                        fileList.Items.Clear();
                    }

                    // Connect is offered only when fully disconnected, so it is off during
                    // intermediate states.
                    connectItem.Enabled = (client.ConnectionState == States.Disconnected);
                }
                else
                {
                    bool bEnabled = true;
                    this.refreshItem.Enabled = bEnabled;
                    this.uploadItem.Enabled = bEnabled;
                    this.newFolderItem.Enabled = bEnabled;
                    this.upItem.Enabled = bEnabled;

                    // Rename, properties and the open actions need exactly one selected item,
                    // while delete and download accept one or more.
                    bool bEnableable1 = fileList.SelectedItems.Count == 1;
                    bool bEnableable = fileList.SelectedItems.Count >= 1;

                    this.deleteItem.Enabled = bEnableable;
                    this.downloadItem.Enabled = bEnableable;

                    this.renameItem.Enabled = bEnableable1;
                    this.propertiesItem.Enabled = bEnableable1;
                    this.openItem.Enabled = bEnableable1;
                    this.openFolderItem.Enabled = bEnableable1;

                    string strFiles = string.Empty;
                    // With several items selected, each name is wrapped in newlines. Selecting "a"
                    // then "b" builds NewLine+"a"+NewLine+"\""+NewLine+"b"+NewLine+"\"", and the
                    // Trim below strips the leading newline, while a single "a" gives a + "\"".
                    if (fileList.SelectedItems.Count > 1)
                        strFiles = Environment.NewLine;

                    selectionText = string.Empty;
                    for (int i = 0; i < this.fileList.SelectedItems.Count; i++)
                    {
                        // Without the filter the item at index 0 is left out, and with the filter
                        // any item whose text is "d" is left out.
                        if (!useFilter)
                        {
                            if (this.fileList.SelectedItems[i].Index > 0)
                                selectionText += strFiles + this.fileList.SelectedItems[i].Text + strFiles + "\"";
                        }
                        else if (fileList.SelectedItems[i].Text != "d")
                        {
                            selectionText += strFiles + this.fileList.SelectedItems[i].Text + strFiles + "\"";
                        }
                    }
                    selectionText = selectionText.Trim();

                    this.connectItem.Enabled = false;
                }

                // The toolbar layout is recalculated because items were just enabled or disabled.
                toolBar.RecalcLayout();
                this.toolBar.RecalcSize();
                this.toolBar.Refresh();
            }
        }

        /// <summary>
        /// Clears the submenu first so repeated calls do not duplicate entries, then adds one
        /// ButtonItem per client profile, in list order.
        /// </summary>
        private void RebuildProfileMenu()
        {
            this.profilesMenu.SubItems.Clear();

            if (client != null)
            {
                for (int itemCount = 0; itemCount < this.client.Profiles.Count; itemCount++)
                {
                    ButtonItem item = new ButtonItem();

                    FtpProfile currentProfile = this.client.Profiles[itemCount];

                    item.Text = currentProfile.ProfileName;
                    // The profile object is stored in the Tag so the click handler can find it
                    // again.
                    item.Tag = this.client.Profiles[itemCount];
                    item.Click += new EventHandler(OnProfileItemClick);

                    int index = this.profilesMenu.SubItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Finds the clicked profile through the Tag and IndexOf, and shows a message box instead
        /// of throwing if the sender or Tag does not fit.
        /// </summary>
        void OnProfileItemClick(object sender, System.EventArgs e)
        {
            try
            {
                FtpProfile ftpBookmark = (FtpProfile)(sender as ButtonItem).Tag;

                this.client.SelectProfile(this.client.Profiles.IndexOf(ftpBookmark));

                this.profilesMenu.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnNewFolderClick(object sender, System.EventArgs e)
        {
            // The input box starts from the localized default name and writes the edited text back
            // through ref.
            string folderName = Localization.NewFolderName;

            if (branolix.Common.Types.StringHelper.ShowInputBox(Localization.NewFolderCaption, Localization.NewFolderText, ref folderName) == true)
            {
                // Creates nothing when the user clears the name.
                if (!(folderName == string.Empty))
                {
                    try
                    {
                        ftpConnection.CreateDirectory(panel.Text + folderName);
                        // Set before ListDir, so the flag is already true while the new listing is
                        // processed.
                        folderCreated = true;
                        ftpConnection.ListDir(panel.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void OnDeleteClick(object sender, System.EventArgs e)
        {
            // Only a Yes answer deletes, and both No and Cancel leave everything as it is.
            DialogResult dResult = MessageBox.Show(this, Localization.DeleteText, Localization.DeleteCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dResult == DialogResult.Yes)
            {
                for (int i = 0; i < this.fileList.SelectedItems.Count; i++)
                {
                    // Skips items whose text is "d" and items with no Tag.
                    if (fileList.SelectedItems[i].Text != "d")
                    {
                        if (this.fileList.SelectedItems[i].Tag != null)
                        {
                            try
                            {
                                DirItem item = this.fileList.SelectedItems[i].Tag as DirItem;

                                // The DirItem type decides whether a file or a directory delete is
                                // sent.
                                if (item.Type == DirItemTypes.File)
                                    ftpConnection.DeleteFile(panel.Text + item.Name);
                                else
                                    ftpConnection.DeleteDirectory(panel.Text + item.Name);

                                // The list is refreshed after each deletion and once more after
                                // the loop. A failure on one item shows a message, and the loop
                                // moves on to the next.
                                btn_Refresh_Click();
                            }
                            catch (Exception ex)
                            {
                                DialogResult dResult2 = MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }

                btn_Refresh_Click();
            }
        }

        private void OnRenameClick(object sender, System.EventArgs e)
        {
            if (this.fileList.SelectedItems.Count == 1)
            {
                if (this.fileList.SelectedItems[0].Tag != null)
                {
                    // Both names start as the DirItem name, and the input box then changes only
                    // newName.
                    string oldName, newName = oldName = (this.fileList.SelectedItems[0].Tag as DirItem).Name;

                    if (branolix.Common.Types.StringHelper.ShowInputBox(Localization.RenameCaption, Localization.RenameText, ref newName))
                    {
                        ftpConnection.Rename(panel.Text + oldName, panel.Text + newName);

                        this.btn_Refresh_Click();
                    }
                }
            }
        }

        /// <summary>
        /// The Delete key goes through the same handler, so the confirmation prompt still appears.
        /// </summary>
        private void OnFileListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.fileList.SelectedItems.Count > 0)
                {
                    this.OnDeleteClick(sender, e);
                }
            }
        }

        private void OnConnectClick(object sender, System.EventArgs e)
        {
            // Any state other than Disconnected is ended first, so Connect always starts from a
            // disconnected client.
            if (client.ConnectionState != States.Disconnected)
                client.Disconnect();

            client.Connect(true, true);
        }
    }
}
