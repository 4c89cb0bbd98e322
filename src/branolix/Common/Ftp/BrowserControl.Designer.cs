namespace branolix.Common.Ftp
{
    public partial class BrowserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar toolBar;
        private DevComponents.DotNetBar.ButtonItem connectItem;
        private DevComponents.DotNetBar.ButtonItem profilesMenu;
        private DevComponents.DotNetBar.ButtonItem refreshItem;
        private DevComponents.DotNetBar.ButtonItem upItem;
        private DevComponents.DotNetBar.ButtonItem newFolderItem;
        private DevComponents.DotNetBar.ButtonItem uploadItem;
        private DevComponents.DotNetBar.ButtonItem downloadItem;
        private DevComponents.DotNetBar.ButtonItem deleteItem;
        private DevComponents.DotNetBar.ButtonItem openItem;
        private DevComponents.DotNetBar.ButtonItem openFolderItem;
        private DevComponents.DotNetBar.ButtonItem renameItem;
        private DevComponents.DotNetBar.ButtonItem propertiesItem;
        private DevComponents.DotNetBar.ButtonItem launchItem;
        private System.Windows.Forms.Label panel;
        private System.Windows.Forms.ListView fileList;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader sizeColumn;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.ColumnHeader permissionsColumn;
        private System.Windows.Forms.ContextMenuStrip listMenu;
        private System.Windows.Forms.ToolStripMenuItem uploadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
        private System.Windows.Forms.ToolTip toolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolBar = new DevComponents.DotNetBar.Bar();
            this.connectItem = new DevComponents.DotNetBar.ButtonItem();
            this.profilesMenu = new DevComponents.DotNetBar.ButtonItem();
            this.refreshItem = new DevComponents.DotNetBar.ButtonItem();
            this.upItem = new DevComponents.DotNetBar.ButtonItem();
            this.newFolderItem = new DevComponents.DotNetBar.ButtonItem();
            this.uploadItem = new DevComponents.DotNetBar.ButtonItem();
            this.downloadItem = new DevComponents.DotNetBar.ButtonItem();
            this.deleteItem = new DevComponents.DotNetBar.ButtonItem();
            this.openItem = new DevComponents.DotNetBar.ButtonItem();
            this.openFolderItem = new DevComponents.DotNetBar.ButtonItem();
            this.renameItem = new DevComponents.DotNetBar.ButtonItem();
            this.propertiesItem = new DevComponents.DotNetBar.ButtonItem();
            this.launchItem = new DevComponents.DotNetBar.ButtonItem();
            this.panel = new System.Windows.Forms.Label();
            this.fileList = new System.Windows.Forms.ListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.sizeColumn = new System.Windows.Forms.ColumnHeader();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.permissionsColumn = new System.Windows.Forms.ColumnHeader();
            this.listMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBar.Height = 27;
            this.toolBar.Name = "toolBar";
            this.toolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.connectItem,
            this.profilesMenu,
            this.refreshItem,
            this.upItem,
            this.newFolderItem,
            this.uploadItem,
            this.downloadItem,
            this.deleteItem,
            this.openItem,
            this.openFolderItem,
            this.renameItem,
            this.propertiesItem,
            this.launchItem});
            // 
            // toolbar items
            // 
            this.connectItem.Text = "Connect";
            this.connectItem.Click += new System.EventHandler(this.OnConnectClick);
            this.profilesMenu.Text = "Profiles";
            this.profilesMenu.PopupOpen += new DevComponents.DotNetBar.PopupOpenEventHandler(this.OnTooltipPopupOpen);
            this.refreshItem.Text = "Refresh";
            this.refreshItem.Click += new System.EventHandler(this.btn_Refresh_Click);
            this.upItem.Text = "Up";
            this.upItem.Click += new System.EventHandler(this.OnToolbarClick);
            this.newFolderItem.Text = "New Folder";
            this.newFolderItem.Click += new System.EventHandler(this.OnNewFolderClick);
            this.uploadItem.Text = "Upload";
            this.uploadItem.Click += new System.EventHandler(this.UploadFiles);
            this.downloadItem.Text = "Download";
            this.downloadItem.Click += new System.EventHandler(this.DownloadToFolder);
            this.deleteItem.Text = "Delete";
            this.deleteItem.Click += new System.EventHandler(this.OnDeleteClick);
            this.openItem.Text = "Open";
            this.openItem.Click += new System.EventHandler(this.OnToolbarClick);
            this.openFolderItem.Text = "Open Folder";
            this.openFolderItem.Click += new System.EventHandler(this.OnToolbarClick);
            this.renameItem.Text = "Rename";
            this.renameItem.Click += new System.EventHandler(this.OnRenameClick);
            this.propertiesItem.Text = "Properties";
            this.propertiesItem.Click += new System.EventHandler(this.ShowPropertiesClick);
            this.launchItem.Text = "FTP Client";
            this.launchItem.Click += new System.EventHandler(this.OnToolbarClick);
            // 
            // panel
            // 
            this.panel.AutoEllipsis = true;
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Height = 20;
            this.panel.Name = "panel";
            this.panel.Text = "/";
            this.panel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel.MouseHover += new System.EventHandler(this.ShowItemTooltip);
            // 
            // fileList
            // 
            this.fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn,
            this.sizeColumn,
            this.dateColumn,
            this.permissionsColumn});
            this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileList.FullRowSelect = true;
            this.fileList.HideSelection = false;
            this.fileList.Name = "fileList";
            this.fileList.View = System.Windows.Forms.View.Details;
            this.fileList.ItemActivate += new System.EventHandler(this.OnItemActivate);
            this.fileList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnFileSelectionChanged);
            this.fileList.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectionChanged);
            this.fileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFileListKeyDown);
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 200;
            this.sizeColumn.Text = "Size";
            this.sizeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sizeColumn.Width = 80;
            this.dateColumn.Text = "Modified";
            this.dateColumn.Width = 130;
            this.permissionsColumn.Text = "Permissions";
            this.permissionsColumn.Width = 80;
            // 
            // listMenu
            // 
            this.listMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadMenuItem,
            this.downloadMenuItem});
            this.uploadMenuItem.Text = "Upload Files...";
            this.uploadMenuItem.Click += new System.EventHandler(this.UploadFiles);
            this.downloadMenuItem.Text = "Download to Folder...";
            this.downloadMenuItem.Click += new System.EventHandler(this.DownloadToFolder);
            // 
            // BrowserControl
            // 
            this.Controls.Add(this.fileList);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolBar);
            this.Name = "BrowserControl";
            this.Size = new System.Drawing.Size(300, 400);
            this.ResumeLayout(false);
        }
    }
}
