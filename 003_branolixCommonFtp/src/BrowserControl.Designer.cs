namespace branolix.Common.Ftp
{
    public partial class BrowserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar toolBar;
        private DevComponents.DotNetBar.ButtonItem caead87068a1846fdeaa4dcde0b2277e0;
        private DevComponents.DotNetBar.ButtonItem profilesMenu;
        private DevComponents.DotNetBar.ButtonItem cf836aa8db65fc2dedce8e3d741adc900;
        private DevComponents.DotNetBar.ButtonItem c20553aadd4a8c2cb6553d2b62f43a642;
        private DevComponents.DotNetBar.ButtonItem cb7400202ee2d50355e4c76adec0c024f;
        private DevComponents.DotNetBar.ButtonItem c8881b7e1db9ab3bd5007d1c83036a990;
        private DevComponents.DotNetBar.ButtonItem c77b297b7379035c6af51afd0dd020606;
        private DevComponents.DotNetBar.ButtonItem c051ad9abb46438af4d8195fe6167adf6;
        private DevComponents.DotNetBar.ButtonItem cf5785e0b0ea1e055aa4c2427a9babd65;
        private DevComponents.DotNetBar.ButtonItem c7f15b7ea1d723e7950d0d0b199a62b1c;
        private DevComponents.DotNetBar.ButtonItem cc685d61366ac25b0cc850ff4c6c2a4c2;
        private DevComponents.DotNetBar.ButtonItem c82dcf99a48419cb4a23f0a291275b4f4;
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
            this.caead87068a1846fdeaa4dcde0b2277e0 = new DevComponents.DotNetBar.ButtonItem();
            this.profilesMenu = new DevComponents.DotNetBar.ButtonItem();
            this.cf836aa8db65fc2dedce8e3d741adc900 = new DevComponents.DotNetBar.ButtonItem();
            this.c20553aadd4a8c2cb6553d2b62f43a642 = new DevComponents.DotNetBar.ButtonItem();
            this.cb7400202ee2d50355e4c76adec0c024f = new DevComponents.DotNetBar.ButtonItem();
            this.c8881b7e1db9ab3bd5007d1c83036a990 = new DevComponents.DotNetBar.ButtonItem();
            this.c77b297b7379035c6af51afd0dd020606 = new DevComponents.DotNetBar.ButtonItem();
            this.c051ad9abb46438af4d8195fe6167adf6 = new DevComponents.DotNetBar.ButtonItem();
            this.cf5785e0b0ea1e055aa4c2427a9babd65 = new DevComponents.DotNetBar.ButtonItem();
            this.c7f15b7ea1d723e7950d0d0b199a62b1c = new DevComponents.DotNetBar.ButtonItem();
            this.cc685d61366ac25b0cc850ff4c6c2a4c2 = new DevComponents.DotNetBar.ButtonItem();
            this.c82dcf99a48419cb4a23f0a291275b4f4 = new DevComponents.DotNetBar.ButtonItem();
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
            this.caead87068a1846fdeaa4dcde0b2277e0,
            this.profilesMenu,
            this.cf836aa8db65fc2dedce8e3d741adc900,
            this.c20553aadd4a8c2cb6553d2b62f43a642,
            this.cb7400202ee2d50355e4c76adec0c024f,
            this.c8881b7e1db9ab3bd5007d1c83036a990,
            this.c77b297b7379035c6af51afd0dd020606,
            this.c051ad9abb46438af4d8195fe6167adf6,
            this.cf5785e0b0ea1e055aa4c2427a9babd65,
            this.c7f15b7ea1d723e7950d0d0b199a62b1c,
            this.cc685d61366ac25b0cc850ff4c6c2a4c2,
            this.c82dcf99a48419cb4a23f0a291275b4f4,
            this.launchItem});
            // 
            // toolbar items
            // 
            this.caead87068a1846fdeaa4dcde0b2277e0.Text = "Connect";
            this.caead87068a1846fdeaa4dcde0b2277e0.Click += new System.EventHandler(this.OnConnectClick);
            this.profilesMenu.Text = "Profiles";
            this.profilesMenu.PopupOpen += new DevComponents.DotNetBar.PopupOpenEventHandler(this.OnTooltipPopupOpen);
            this.cf836aa8db65fc2dedce8e3d741adc900.Text = "Refresh";
            this.cf836aa8db65fc2dedce8e3d741adc900.Click += new System.EventHandler(this.btn_Refresh_Click);
            this.c20553aadd4a8c2cb6553d2b62f43a642.Text = "Up";
            this.c20553aadd4a8c2cb6553d2b62f43a642.Click += new System.EventHandler(this.OnToolbarClick);
            this.cb7400202ee2d50355e4c76adec0c024f.Text = "New Folder";
            this.cb7400202ee2d50355e4c76adec0c024f.Click += new System.EventHandler(this.OnNewFolderClick);
            this.c8881b7e1db9ab3bd5007d1c83036a990.Text = "Upload";
            this.c8881b7e1db9ab3bd5007d1c83036a990.Click += new System.EventHandler(this.UploadFiles);
            this.c77b297b7379035c6af51afd0dd020606.Text = "Download";
            this.c77b297b7379035c6af51afd0dd020606.Click += new System.EventHandler(this.DownloadToFolder);
            this.c051ad9abb46438af4d8195fe6167adf6.Text = "Delete";
            this.c051ad9abb46438af4d8195fe6167adf6.Click += new System.EventHandler(this.OnDeleteClick);
            this.cf5785e0b0ea1e055aa4c2427a9babd65.Text = "Open";
            this.cf5785e0b0ea1e055aa4c2427a9babd65.Click += new System.EventHandler(this.OnToolbarClick);
            this.c7f15b7ea1d723e7950d0d0b199a62b1c.Text = "Open Folder";
            this.c7f15b7ea1d723e7950d0d0b199a62b1c.Click += new System.EventHandler(this.OnToolbarClick);
            this.cc685d61366ac25b0cc850ff4c6c2a4c2.Text = "Rename";
            this.cc685d61366ac25b0cc850ff4c6c2a4c2.Click += new System.EventHandler(this.OnRenameClick);
            this.c82dcf99a48419cb4a23f0a291275b4f4.Text = "Properties";
            this.c82dcf99a48419cb4a23f0a291275b4f4.Click += new System.EventHandler(this.ShowPropertiesClick);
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
