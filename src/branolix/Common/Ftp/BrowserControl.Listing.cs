using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
    /// <summary>
    /// A browser of one remote folder of an FtpClient's session: the list is filled whenever the
    /// session lists the folder shown; ".." (the first entry) and folders are opened by a double
    /// click, a file is handed on by RemoteFileSelected.
    /// </summary>
    public partial class BrowserControl
    {
        private FtpClient client;
        private FtpDLX ftpConnection;
        private string currentPath = "/";
        private string selectionText = string.Empty;
        // false: the list starts with the ".." entry.
        private bool useFilter;
        private bool folderCreated;
        private bool showAllColumns = true;
        private RemoteFileSelectionChangedEventHandler remoteFileSelectionChangedHandler;

        public BrowserControl()
        {
            InitializeComponent();
        }

        /// <summary>A remote file was opened (double click or Open); Filename is its full path.</summary>
        public event RemoteFileSelectedEventHandler RemoteFileSelected;

        /// <summary>The session dropped; the client's ErrorMessage says why.</summary>
        public event ConnectionErrorEventHandler ConnectionError;

        public event EventHandler LaunchFtpClientClicked;

        public void SetFtpClient(FtpClient ftpClient)
        {
            if (ftpConnection != null)
            {
                ftpConnection.ConnectedEvent -= OnConnectionChanged;
                ftpConnection.DisconnectedEvent -= OnConnectionChanged;
                ftpConnection.ListItemsEvent -= OnListItems;
            }
            client = ftpClient;
            ftpConnection = ftpClient.WodFtpDLX;
            ftpConnection.ConnectedEvent += OnConnectionChanged;
            ftpConnection.DisconnectedEvent += OnConnectionChanged;
            ftpConnection.ListItemsEvent += OnListItems;
            UpdateGui();
        }

        /// <summary>The remote folder shown, ending with '/'; setting it opens that folder.</summary>
        public string SelectedPath
        {
            get { return CurrentPath; }
            set { Navigate(value); }
        }

        private string CurrentPath
        {
            get { return currentPath; }
            set
            {
                currentPath = value;
                panel.Text = value;
            }
        }

        /// <summary>The name of the one selected file; empty unless exactly one file is selected.</summary>
        public string SelectedFileName
        {
            get { return SelectedName(DirItemTypes.File); }
        }

        /// <summary>The name of the one selected folder; empty unless exactly one folder is selected.</summary>
        public string SelectedDirectoryName
        {
            get { return SelectedName(DirItemTypes.Directory); }
        }

        /// <summary>The names of the selected files (folders left out).</summary>
        public List<string> SelectedFileNames
        {
            get { return GetSelectedFileNames(); }
        }

        public View FileListView
        {
            get { return fileList.View; }
            set { fileList.View = value; }
        }

        /// <summary>Size, date and permissions besides the name.</summary>
        public bool ShowAllColumns
        {
            get { return showAllColumns; }
            set
            {
                showAllColumns = value;
                sizeColumn.Width = value ? 80 : 0;
                dateColumn.Width = value ? 130 : 0;
                permissionsColumn.Width = value ? 80 : 0;
            }
        }

        public bool ShowConnectButton
        {
            get { return connectItem.Visible; }
            set { connectItem.Visible = value; }
        }

        public bool ShowProfileButton
        {
            get { return toolBar.Items.Contains(profilesMenu); }
            set
            {
                if (!value)
                    toolBar.Items.Remove(profilesMenu);
                else if (!toolBar.Items.Contains(profilesMenu))
                    toolBar.Items.Insert(1, profilesMenu);
            }
        }

        public bool ShowFtpClientLauncher
        {
            get { return launchItem.Visible; }
            set { launchItem.Visible = value; }
        }

        /// <summary>Upload and download in the list's context menu.</summary>
        public bool ShowUpDownloadContextMenu
        {
            get { return fileList.ContextMenuStrip != null; }
            set { fileList.ContextMenuStrip = value ? listMenu : null; }
        }

        public void RefreshFtpFileView()
        {
            RefreshFileList();
        }

        /// <summary>The name column takes the width the other columns leave.</summary>
        public void AutoSizeViewColumns()
        {
            if (fileList.View == View.Details)
                nameColumn.Width = Math.Max(100, fileList.ClientSize.Width - sizeColumn.Width - dateColumn.Width - permissionsColumn.Width);
        }

        private List<string> GetSelectedFileNames()
        {
            List<string> names = new List<string>();
            foreach (ListViewItem entry in fileList.SelectedItems)
            {
                DirItem item = entry.Tag as DirItem;
                if (item != null && item.Type == DirItemTypes.File)
                    names.Add(item.Name);
            }
            return names;
        }

        private string SelectedName(DirItemTypes type)
        {
            DirItem item = fileList.SelectedItems.Count == 1 ? fileList.SelectedItems[0].Tag as DirItem : null;
            return item != null && item.Type == type ? item.Name : string.Empty;
        }

        private void btn_Refresh_Click(object sender = null, EventArgs e = null)
        {
            RefreshFileList();
        }

        /// <summary>Lists the folder shown; the list is filled by OnListItems.</summary>
        private void RefreshFileList()
        {
            if (client == null || client.State != States.Connected)
            {
                fileList.Items.Clear();
                UpdateGui();
                return;
            }
            try
            {
                ftpConnection.ListDir(CurrentPath);
            }
            catch (Exception ex)
            {
                if (client.State == States.Connected)
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Navigate(string path)
        {
            string previous = CurrentPath;
            CurrentPath = string.IsNullOrEmpty(path) ? "/" : path.EndsWith("/") ? path : path + "/";
            if (client == null || client.State != States.Connected)
                return;
            try
            {
                ftpConnection.ListDir(CurrentPath);
            }
            catch (Exception ex)
            {
                CurrentPath = previous;
                if (client.State == States.Connected)
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string ParentOf(string folder)
        {
            string trimmed = folder.TrimEnd('/');
            return trimmed.Substring(0, trimmed.LastIndexOf('/') + 1);
        }

        private void OnConnectionChanged(object sender, FtpConnectedArgs args)
        {
            // Connected is raised inside FtpDLX.Connect, before the client opens the profile's
            // start folder, so the folder is read once the call is over.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { ShowConnectionState(args); });
            else
                ShowConnectionState(args);
        }

        private void ShowConnectionState(FtpConnectedArgs args)
        {
            if (client.State == States.Connected)
            {
                CurrentPath = "/";
                Navigate(ftpConnection.RemotePath);
            }
            else if (args.Error != null && ConnectionError != null)
            {
                ConnectionError(this, EventArgs.Empty);
            }
            UpdateGui();
        }

        private void OnListItems(object sender, FtpListItemsArgs args)
        {
            string path = args.Path.EndsWith("/") ? args.Path : args.Path + "/";
            if (path != currentPath)
                return;
            List<DirItem> items = new List<DirItem>(args.Items);
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)delegate { FillList(path, items); });
                return;
            }
            FillList(path, items);
        }

        private void FillList(string path, List<DirItem> items)
        {
            if (path != currentPath)
                return;
            items.Sort(delegate (DirItem a, DirItem b)
            {
                return a.Type != b.Type ? (a.Type == DirItemTypes.Directory ? -1 : 1) : string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
            });
            fileList.BeginUpdate();
            fileList.Items.Clear();
            fileList.Items.Add(new ListViewItem(".."));
            foreach (DirItem item in items)
            {
                bool folder = item.Type == DirItemTypes.Directory;
                ListViewItem entry = new ListViewItem(item.Name);
                entry.Tag = item;
                if (folder)
                    entry.Font = new Font(fileList.Font, FontStyle.Bold);
                entry.SubItems.Add(folder ? string.Empty : item.Size.ToString("N0"));
                entry.SubItems.Add(item.ModificationTime.ToString("g"));
                entry.SubItems.Add(item.Permissions);
                fileList.Items.Add(entry);
            }
            fileList.EndUpdate();
            folderCreated = false;
            UpdateGui();
        }

        private void OnItemActivate(object sender, EventArgs e)
        {
            if (fileList.SelectedItems.Count != 1)
                return;
            DirItem item = fileList.SelectedItems[0].Tag as DirItem;
            if (item == null)
                Navigate(ParentOf(CurrentPath));
            else if (item.Type == DirItemTypes.Directory)
                Navigate(CurrentPath + item.Name);
            else
                OpenFile(item);
        }

        private void OpenFile(DirItem item)
        {
            if (RemoteFileSelected != null)
                RemoteFileSelected(this, new RemoteFileSelectedEventArgs(CurrentPath + item.Name));
        }

        /// <summary>Up, Open, Open Folder and the FTP client launcher.</summary>
        private void OnToolbarItemClick(object sender, EventArgs e)
        {
            if (sender == launchItem)
            {
                if (LaunchFtpClientClicked != null)
                    LaunchFtpClientClicked(this, e);
                return;
            }
            if (sender == upItem)
            {
                Navigate(ParentOf(CurrentPath));
                return;
            }
            DirItem item = fileList.SelectedItems.Count == 1 ? fileList.SelectedItems[0].Tag as DirItem : null;
            if (item == null)
                return;
            if (sender == openItem && item.Type == DirItemTypes.File)
                OpenFile(item);
            else if (sender == openFolderItem && item.Type == DirItemTypes.Directory)
                Navigate(CurrentPath + item.Name);
        }
    }
}
