/*
 * Pairs a local shell folder tree and file list with a remote FTP browser, showing one of the two
 * at a time, along with a filter combo, view-style buttons, shell commands and a favorites menu
 * that holds both local and remote folders. The host form is supplied through FtpHost and provides
 * the FTP client, the dock side, editor windows and the open and upload actions; most handlers
 * dereference it, so it must be set before they run. State is kept in the application settings:
 * SaveSettings writes the filters, favorites, local path, column widths, view styles and visible
 * side, and the Load handler, RestoreSettings, OnSetupColumnWidth and UpdateSplitSize read them
 * back. The two Workplace buttons decide which panel is visible through their CheckedChanged
 * handler, and the loadDownload flag records whether the tree or the list had focus last. Most
 * members wrap their body in a try/catch that passes the exception to ErrorReporter and rethrows
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Common.Ftp;
using System.IO;
using Jam.Shell;
using Properties = branolix.Webarchitect.Properties;
       
namespace App.Resources
{
    /// <summary>
    /// Summary description for FileExplorer.
    /// </summary>
    public class FileExplorerControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeComponent never creates this tooltip; the constructor does, and
        /// ToolTipPath_MouseHover uses it to show the path label's text.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar bar3;
        /// <summary>
        /// Local folder tree. Entering it sets loadDownload to true, and its selected path is what
        /// SaveSettings, LocalPath and the favorites Add button read.
        /// </summary>
        private Jam.Shell.ShellTreeView sh;
        /// <summary>
        /// Both sh and slv are attached to this connector, and its FolderChanged event drives
        /// OnSlvFolderChanged to update the path label.
        /// </summary>
        private Jam.Shell.ShellControlConnector sc;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        /// <summary>
        /// Filter combo for slv. Each text change applies the filter at once, losing focus adds new
        /// text to the top of the list, and SaveSettings persists the items as a semicolon-joined
        /// string.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem ComboLocalFilter;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem btnNewFolder;
        private DevComponents.DotNetBar.ButtonItem btnProp;
        private DevComponents.DotNetBar.ButtonItem btnRename;
        private DevComponents.DotNetBar.ButtonItem btnDetails;
        private DevComponents.DotNetBar.ButtonItem btnThumbs;
        private DevComponents.DotNetBar.ButtonItem btnIcons;
        private DevComponents.DotNetBar.ButtonItem btnList;
        private DevComponents.DotNetBar.ButtonItem btnSmallIcons;
        /// <summary>
        /// Local file list. Its BeforeInvokeCommandOnSelected, CreatedColumns and Enter events go
        /// to slvOnBeforeInvokeCommand, OnSetupColumnWidth and slv_Enter.
        /// </summary>
        private Jam.Shell.ShellListView slv;
        /// <summary>
        /// True after sh gains focus and false after slv does; SlvDelete and btnWPPreview_Click use
        /// it to pick which view receives the shell verb. It starts false, so the list is the
        /// target until the tree is entered.
        /// </summary>
        private bool loadDownload = false;
        /// <summary>
        /// Host form, assigned only through FtpHost. Members that reach the FTP client, the dock
        /// container or editor windows dereference it, so it must be set before any of them run.
        /// </summary>
        private MainForm _FtpClientPage;
        /// <summary>
        /// Favorites manager created in the constructor. It fills FolderFavsContainer2 with entries
        /// whose Tag holds the stored text and raises MenuItemClick when one is clicked.
        /// </summary>
        private MruFilesManager MruMenuManager;
        private DevComponents.DotNetBar.GalleryContainer FolderFavsContainer;
        /// <summary>
        /// Remote browser. Its RemoteFileSelected, ConnectionError and LaunchFtpClientClicked
        /// events go to OnOpenFolder, OnConnectionError and OnLaunchFtpClientClicked.
        /// </summary>
        private branolix.Common.Ftp.BrowserControl tabFtp;
        private DevComponents.DotNetBar.LabelX ToolTipPath;
        private DevComponents.DotNetBar.LabelItem btnFolderFavsHeader;
        private DevComponents.DotNetBar.ButtonItem btnFolderFavsAdd;
        private DevComponents.DotNetBar.ButtonItem btnFolderFavsDelete;
        private DevComponents.DotNetBar.ButtonItem btnFolderFavsMenu;
        private DevComponents.DotNetBar.ItemContainer FolderFavsContainer2;
        /// <summary>
        /// Splitter between the tree container and the list. Its SplitterMoved event stores the new
        /// size of the tree side through OnExpandablePanelSplitterMoved.
        /// </summary>
        private DevComponents.DotNetBar.ExpandableSplitter splitter2;
        /// <summary>
        /// Holds the tree container, splitter and list. It is shown while btnFolderFavsDisable is
        /// checked and swapped with FolderFavsPanel by OnLocalPanelVisibilityChanged.
        /// </summary>
        private System.Windows.Forms.Panel LocalPanel;
        private System.Windows.Forms.ContextMenuStrip slvContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuSlvClipboard;
        /// <summary>
        /// Holds the tree and the path label. Depending on the host's dock side, its Width or
        /// Height is the split size that UpdateSplitSize sets and the settings store.
        /// </summary>
        private System.Windows.Forms.Panel LocalContainer;
        private System.Windows.Forms.ToolStripMenuItem mnuSlvUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Holds only tabFtp and is the remote side, shown while btnFolderFavs is checked.
        /// </summary>
        private System.Windows.Forms.Panel FolderFavsPanel;
        private System.Windows.Forms.Panel folderViewPanel;
        /// <summary>
        /// btnFolderFavs and btnFolderFavsDisable share the Workplace option group. A checked
        /// btnFolderFavsDisable means the local side and a checked btnFolderFavs the remote side;
        /// CurrentSide and SaveSettings read only btnFolderFavsDisable.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnFolderFavs;
        private DevComponents.DotNetBar.ButtonItem btnFolderFavsDisable;

        public FileExplorerControl()
        {
            // Must run first, because the favorites manager needs FolderFavsContainer2 and the
            // panel settings below need the panels to exist.
            InitializeComponent();

            // Folder favorites menu
            MruMenuManager = new MruFilesManager(25, 70, FolderFavsContainer2, new EventHandler(MenuItemClick));
            MruMenuManager.UseMarkup = false;
            MruMenuManager.InsertOffset = 0;

            // Both panels fill the same area and only one is visible at a time. The local panel
            // starts visible to match btnFolderFavsDisable being checked in InitializeComponent.
            LocalPanel.Dock = DockStyle.Fill;
            FolderFavsPanel.Dock = DockStyle.Fill;
            FolderFavsPanel.Visible = false;
            LocalPanel.Visible = true;
            // Without this instance, ToolTipPath_MouseHover would dereference a null field.
            ToolTip = new ToolTip();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // components is the container that slvContextMenu was created with, so
                    // disposing it also releases that menu.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // Called whether or not disposing is true, after the managed components have been
                // released.
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                // The failure is reported together with the disposing flag and then rethrown, so
                // callers still see it.
                ErrorReporter.ReportDisposeError(ex, this, disposing);
                throw;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            try
            {
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FileExplorerControl));
            this.slv = new Jam.Shell.ShellListView();
            this.slvContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSlvClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSlvUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.sc = new Jam.Shell.ShellControlConnector();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.ComboLocalFilter = new DevComponents.DotNetBar.ComboBoxItem();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnProp = new DevComponents.DotNetBar.ButtonItem();
            this.btnRename = new DevComponents.DotNetBar.ButtonItem();
            this.btnThumbs = new DevComponents.DotNetBar.ButtonItem();
            this.btnDetails = new DevComponents.DotNetBar.ButtonItem();
            this.btnIcons = new DevComponents.DotNetBar.ButtonItem();
            this.btnList = new DevComponents.DotNetBar.ButtonItem();
            this.btnSmallIcons = new DevComponents.DotNetBar.ButtonItem();
            this.sh = new Jam.Shell.ShellTreeView();
            this.ToolTipPath = new DevComponents.DotNetBar.LabelX();
            this.tabFtp = new branolix.Common.Ftp.BrowserControl();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.btnFolderFavsDisable = new DevComponents.DotNetBar.ButtonItem();
            this.btnFolderFavs = new DevComponents.DotNetBar.ButtonItem();
            this.btnFolderFavsMenu = new DevComponents.DotNetBar.ButtonItem();
            this.btnFolderFavsHeader = new DevComponents.DotNetBar.LabelItem();
            this.btnFolderFavsAdd = new DevComponents.DotNetBar.ButtonItem();
            this.btnFolderFavsDelete = new DevComponents.DotNetBar.ButtonItem();
            this.FolderFavsContainer = new DevComponents.DotNetBar.GalleryContainer();
            this.FolderFavsContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.LocalPanel = new System.Windows.Forms.Panel();
            this.folderViewPanel = new System.Windows.Forms.Panel();
            this.splitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.LocalContainer = new System.Windows.Forms.Panel();
            this.FolderFavsPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.slv)).BeginInit();
            this.slvContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.LocalPanel.SuspendLayout();
            this.folderViewPanel.SuspendLayout();
            this.LocalContainer.SuspendLayout();
            this.FolderFavsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // slv
            // 
            this.slv.AllowColumnReorder = true;
            this.slv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.slv, "slv");
            this.slv.ContextMenuStrip = this.slvContextMenu;
            this.slv.Filter = "";
            this.slv.FullRowSelect = true;
            this.slv.IsDropTarget = false;
            this.slv.LabelEdit = true;
            this.slv.Name = "slv";
            this.slv.Path = "C:\\";
            this.slv.ShellControlConnector = this.sc;
            this.slv.ShowColorCompressed = System.Drawing.Color.Empty;
            this.slv.ShowColorEncrypted = System.Drawing.Color.Empty;
            this.slv.ShowFolders = false;
            this.slv.ShowGroups = false;
            this.slv.ShowItemToolTips = true;
            this.slv.ShowNetHood = false;
            this.slv.ShowOverlayIcons = true;
            this.slv.ShowRecycleBin = false;
            this.slv.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.slv.SpecialFolder = Jam.Shell.ShellFolder.Desktop;
            this.slv.ThumbnailBorderColor = System.Drawing.Color.LightGray;
            this.slv.ThumbnailSize = new System.Drawing.Size(96, 96);
            this.slv.UseCompatibleStateImageBehavior = false;
            this.slv.BeforeInvokeCommandOnSelected += new System.EventHandler<Jam.Shell.InvokeCommandEventArgs>(this.slvOnBeforeInvokeCommand);
            this.slv.CreatedColumns += new System.EventHandler(this.OnSetupColumnWidth);
            this.slv.Enter += new System.EventHandler(this.slv_Enter);
            // 
            // slvContextMenu
            // 
            this.slvContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSlvClipboard,
            this.mnuSlvUpload,
            this.toolStripMenuItem2});
            this.slvContextMenu.Name = "slvContextMenu";
            resources.ApplyResources(this.slvContextMenu, "slvContextMenu");
            // 
            // mnuSlvClipboard
            // 
            this.mnuSlvClipboard.Name = "mnuSlvClipboard";
            resources.ApplyResources(this.mnuSlvClipboard, "mnuSlvClipboard");
            this.mnuSlvClipboard.Click += new System.EventHandler(this.CopyToClipboard);
            // 
            // mnuSlvUpload
            // 
            this.mnuSlvUpload.Image = ImageResources.file_up;
            this.mnuSlvUpload.Name = "mnuSlvUpload";
            resources.ApplyResources(this.mnuSlvUpload, "mnuSlvUpload");
            this.mnuSlvUpload.Click += new System.EventHandler(this.SlvUpload);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // sc
            // 
            this.sc.Enabled = true;
            this.sc.FolderChanged += new System.EventHandler(this.OnSlvFolderChanged);
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ComboLocalFilter,
            this.btnRefresh,
            this.btnDelete,
            this.btnNewFolder,
            this.btnProp,
            this.btnRename,
            this.btnThumbs});
            this.bar2.Name = "bar2";
            this.bar2.RoundCorners = false;
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            // 
            // ComboLocalFilter
            // 
            this.ComboLocalFilter.DisplayMember = "Text";
            this.ComboLocalFilter.DropDownHeight = 106;
            this.ComboLocalFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ComboLocalFilter.ItemHeight = 17;
            this.ComboLocalFilter.Name = "ComboLocalFilter";
            resources.ApplyResources(this.ComboLocalFilter, "ComboLocalFilter");
            this.ComboLocalFilter.LostFocus += new System.EventHandler(this.OnComboboxLostFocus);
            this.ComboLocalFilter.TextChanged += new System.EventHandler(this.OnFilterItemClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ImageResources.refresh;
            this.btnRefresh.Name = "btnRefresh";
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Click += new System.EventHandler(this.RefreshLocalView);
            // 
            // btnDelete
            // 
            this.btnDelete.BeginGroup = true;
            this.btnDelete.Image = ImageResources.delete;
            this.btnDelete.Name = "btnDelete";
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Click += new System.EventHandler(this.SlvDelete);
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Image = ImageResources.folder_new;
            this.btnNewFolder.Name = "btnNewFolder";
            resources.ApplyResources(this.btnNewFolder, "btnNewFolder");
            this.btnNewFolder.Click += new System.EventHandler(this.OnNewFolder);
            // 
            // btnProp
            // 
            this.btnProp.Image = ImageResources.preferences;
            this.btnProp.Name = "btnProp";
            resources.ApplyResources(this.btnProp, "btnProp");
            this.btnProp.Click += new System.EventHandler(this.btnWPPreview_Click);
            // 
            // btnRename
            // 
            this.btnRename.BeginGroup = true;
            this.btnRename.Image = ImageResources.folder_view;
            this.btnRename.Name = "btnRename";
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Click += new System.EventHandler(this.SlvRename);
            // 
            // btnThumbs
            // 
            this.btnThumbs.AutoExpandOnClick = true;
            this.btnThumbs.BeginGroup = true;
            this.btnThumbs.Image = ImageResources.details;
            this.btnThumbs.Name = "btnThumbs";
            this.btnThumbs.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDetails,
            this.btnIcons,
            this.btnList,
            this.btnSmallIcons});
            resources.ApplyResources(this.btnThumbs, "btnThumbs");
            // 
            // btnDetails
            // 
            this.btnDetails.AutoCheckOnClick = true;
            this.btnDetails.Checked = true;
            this.btnDetails.Image = ImageResources.details;
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.OptionGroup = "folderviews";
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Click += new System.EventHandler(this.ListViewStyleDetails_Click);
            // 
            // btnIcons
            // 
            this.btnIcons.AutoCheckOnClick = true;
            this.btnIcons.Image = ImageResources.thumbs;
            this.btnIcons.Name = "btnIcons";
            this.btnIcons.OptionGroup = "folderviews";
            resources.ApplyResources(this.btnIcons, "btnIcons");
            this.btnIcons.Click += new System.EventHandler(this.OpenExplorerStyleIconsView);
            // 
            // btnList
            // 
            this.btnList.AutoCheckOnClick = true;
            this.btnList.Image = ImageResources.icons;
            this.btnList.Name = "btnList";
            this.btnList.OptionGroup = "folderviews";
            resources.ApplyResources(this.btnList, "btnList");
            this.btnList.Click += new System.EventHandler(this.OpenExplorerStyleListView);
            // 
            // btnSmallIcons
            // 
            this.btnSmallIcons.AutoCheckOnClick = true;
            this.btnSmallIcons.Image = ImageResources.list;
            this.btnSmallIcons.Name = "btnSmallIcons";
            this.btnSmallIcons.OptionGroup = "folderviews";
            resources.ApplyResources(this.btnSmallIcons, "btnSmallIcons");
            this.btnSmallIcons.Click += new System.EventHandler(this.OpenExplorerStyleSmallIconsView);
            // 
            // sh
            // 
            this.sh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sh.ChangeDelay = 500;
            resources.ApplyResources(this.sh, "sh");
            this.sh.LabelEdit = true;
            this.sh.Name = "sh";
            this.sh.RootedAt = Jam.Shell.ShellFolder.Desktop;
            this.sh.RootedAtFileSystemFolder = "";
            this.sh.SelectedPath = "";
            this.sh.ShellControlConnector = this.sc;
            this.sh.ShowColorCompressed = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.sh.ShowColorEncrypted = System.Drawing.Color.Red;
            this.sh.ShowOverlayIcons = true;
            this.sh.Sorted = true;
            this.sh.SpecialFolder = Jam.Shell.ShellFolder.Desktop;
            this.sh.Enter += new System.EventHandler(this.sh_Enter);
            // 
            // ToolTipPath
            // 
            // 
            // 
            // 
            this.ToolTipPath.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.ToolTipPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ToolTipPath.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ToolTipPath, "ToolTipPath");
            this.ToolTipPath.Name = "ToolTipPath";
            this.ToolTipPath.PaddingLeft = 2;
            this.ToolTipPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.ToolTipPath.MouseHover += new System.EventHandler(this.ToolTipPath_MouseHover);
            // 
            // tabFtp
            // 
            this.tabFtp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            resources.ApplyResources(this.tabFtp, "tabFtp");
            this.tabFtp.Name = "tabFtp";
            this.tabFtp.SelectedPath = "/";
            this.tabFtp.ShowUpDownloadContextMenu = true;
            this.tabFtp.RemoteFileSelected += new branolix.Common.Ftp.RemoteFileSelectedEventHandler(this.OnOpenFolder);
            this.tabFtp.ConnectionError += new branolix.Common.Ftp.ConnectionErrorEventHandler(this.OnConnectionError);
            this.tabFtp.LaunchFtpClientClicked += new System.EventHandler(this.OnLaunchFtpClientClicked);
            // 
            // bar3
            // 
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFolderFavsDisable,
            this.btnFolderFavs,
            this.btnFolderFavsMenu});
            this.bar3.Name = "bar3";
            this.bar3.RoundCorners = false;
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabStop = false;
            // 
            // btnFolderFavsDisable
            // 
            this.btnFolderFavsDisable.AutoCheckOnClick = true;
            this.btnFolderFavsDisable.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFolderFavsDisable.Checked = true;
            this.btnFolderFavsDisable.Image = ImageResources.workplace;
            this.btnFolderFavsDisable.Name = "btnFolderFavsDisable";
            this.btnFolderFavsDisable.OptionGroup = "Workplace";
            resources.ApplyResources(this.btnFolderFavsDisable, "btnFolderFavsDisable");
            this.btnFolderFavsDisable.CheckedChanged += new System.EventHandler(this.OnLocalPanelVisibilityChanged);
            // 
            // btnFolderFavs
            // 
            this.btnFolderFavs.AutoCheckOnClick = true;
            this.btnFolderFavs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFolderFavs.Image = ImageResources.server;
            this.btnFolderFavs.Name = "btnFolderFavs";
            this.btnFolderFavs.OptionGroup = "Workplace";
            resources.ApplyResources(this.btnFolderFavs, "btnFolderFavs");
            this.btnFolderFavs.CheckedChanged += new System.EventHandler(this.OnLocalPanelVisibilityChanged);
            // 
            // btnFolderFavsMenu
            // 
            this.btnFolderFavsMenu.AutoExpandOnClick = true;
            this.btnFolderFavsMenu.BeginGroup = true;
            this.btnFolderFavsMenu.Image = ImageResources.star_yellow;
            this.btnFolderFavsMenu.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnFolderFavsMenu.Name = "btnFolderFavsMenu";
            this.btnFolderFavsMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFolderFavsHeader,
            this.btnFolderFavsAdd,
            this.btnFolderFavsDelete,
            this.FolderFavsContainer});
            resources.ApplyResources(this.btnFolderFavsMenu, "btnFolderFavsMenu");
            // 
            // btnFolderFavsHeader
            // 
            this.btnFolderFavsHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.btnFolderFavsHeader.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.btnFolderFavsHeader.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.btnFolderFavsHeader.CanCustomize = false;
            this.btnFolderFavsHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.btnFolderFavsHeader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnFolderFavsHeader.Name = "btnFolderFavsHeader";
            this.btnFolderFavsHeader.PaddingBottom = 1;
            this.btnFolderFavsHeader.PaddingLeft = 10;
            this.btnFolderFavsHeader.PaddingTop = 1;
            this.btnFolderFavsHeader.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.btnFolderFavsHeader.Stretch = true;
            resources.ApplyResources(this.btnFolderFavsHeader, "btnFolderFavsHeader");
            // 
            // btnFolderFavsAdd
            // 
            this.btnFolderFavsAdd.CanCustomize = false;
            this.btnFolderFavsAdd.Image = ImageResources.star_yellow_add;
            this.btnFolderFavsAdd.Name = "btnFolderFavsAdd";
            resources.ApplyResources(this.btnFolderFavsAdd, "btnFolderFavsAdd");
            this.btnFolderFavsAdd.Click += new System.EventHandler(this.btnFolderFavsAdd_Click);
            // 
            // btnFolderFavsDelete
            // 
            this.btnFolderFavsDelete.AutoCheckOnClick = true;
            this.btnFolderFavsDelete.AutoCollapseOnClick = false;
            this.btnFolderFavsDelete.CanCustomize = false;
            this.btnFolderFavsDelete.Image = ImageResources.star_yellow_delete;
            this.btnFolderFavsDelete.Name = "btnFolderFavsDelete";
            resources.ApplyResources(this.btnFolderFavsDelete, "btnFolderFavsDelete");
            this.btnFolderFavsDelete.Click += new System.EventHandler(this.btnFolderFavsDelete_Click);
            // 
            // FolderFavsContainer
            // 
            // 
            // 
            // 
            this.FolderFavsContainer.BackgroundStyle.Class = "";
            this.FolderFavsContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FolderFavsContainer.BeginGroup = true;
            this.FolderFavsContainer.CanCustomize = false;
            this.FolderFavsContainer.EnableGalleryPopup = false;
            this.FolderFavsContainer.MinimumSize = new System.Drawing.Size(450, 200);
            this.FolderFavsContainer.Name = "FolderFavsContainer";
            this.FolderFavsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.FolderFavsContainer2});
            // 
            // 
            // 
            this.FolderFavsContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // FolderFavsContainer2
            // 
            // 
            // 
            // 
            this.FolderFavsContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.FolderFavsContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.FolderFavsContainer2.MinimumSize = new System.Drawing.Size(450, 0);
            this.FolderFavsContainer2.Name = "FolderFavsContainer2";
            // 
            // 
            // 
            this.FolderFavsContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // LocalPanel
            // 
            this.LocalPanel.Controls.Add(this.folderViewPanel);
            this.LocalPanel.Controls.Add(this.splitter2);
            this.LocalPanel.Controls.Add(this.LocalContainer);
            resources.ApplyResources(this.LocalPanel, "LocalPanel");
            this.LocalPanel.Name = "LocalPanel";
            // 
            // folderViewPanel
            // 
            this.folderViewPanel.Controls.Add(this.slv);
            this.folderViewPanel.Controls.Add(this.bar2);
            resources.ApplyResources(this.folderViewPanel, "folderViewPanel");
            this.folderViewPanel.Name = "folderViewPanel";
            // 
            // splitter2
            // 
            this.splitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.splitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Expandable = false;
            this.splitter2.ExpandActionClick = false;
            this.splitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.splitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter2.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.splitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter2.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.splitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter2.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.splitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.splitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.splitter2.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.splitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.splitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.splitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.splitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.splitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.splitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter2.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.splitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.splitter2.Name = "splitter2";
            this.splitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2003;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnExpandablePanelSplitterMoved);
            // 
            // LocalContainer
            // 
            this.LocalContainer.Controls.Add(this.sh);
            this.LocalContainer.Controls.Add(this.ToolTipPath);
            resources.ApplyResources(this.LocalContainer, "LocalContainer");
            this.LocalContainer.Name = "LocalContainer";
            // 
            // FolderFavsPanel
            // 
            this.FolderFavsPanel.Controls.Add(this.tabFtp);
            resources.ApplyResources(this.FolderFavsPanel, "FolderFavsPanel");
            this.FolderFavsPanel.Name = "FolderFavsPanel";
            // 
            // FileExplorerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FolderFavsPanel);
            this.Controls.Add(this.LocalPanel);
            this.Controls.Add(this.bar3);
            this.Name = "cFileExplorer";
            this.Load += new System.EventHandler(this.FileExplorerFrom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.slv)).EndInit();
            this.slvContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.LocalPanel.ResumeLayout(false);
            this.folderViewPanel.ResumeLayout(false);
            this.LocalContainer.ResumeLayout(false);
            this.FolderFavsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, resources);
                throw;
            }
        }
        #endregion

        // Parameters
        public bool ServerItemVisible
        {
            get
            {
                try
                {
                    return displaySubMenu;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // Setting false hides the remote button and checks btnFolderFavsDisable, which
                    // forces the local panel through its CheckedChanged handler. Setting true
                    // shows the button and unchecks the local one; the panels only swap once
                    // btnFolderFavs itself becomes checked.
                    displaySubMenu = value;
                    btnFolderFavs.Visible = value;
                    btnFolderFavsDisable.Checked = !value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Backs ServerItemVisible. The getter returns this flag, not the button's actual
        /// visibility.
        /// </summary>
        private bool displaySubMenu = true;

        public bool FavoritesEnabled
        {
            get
            {
                try
                {
                    return hideAddDeleteBId;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // The flag only mirrors the last value set; OnToggleFavsDeleteSelection can
                    // change btnFolderFavsMenu.Enabled without touching it.
                    hideAddDeleteBId = value;
                    btnFolderFavsMenu.Enabled = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }
        private bool hideAddDeleteBId = true;

        public MainForm FtpHost
        {
            set
            {
                try
                {
                    _FtpClientPage = value;
                    // Reads value.Ftp right away, so passing null throws here, after the field has
                    // already been assigned; the exception is reported and rethrown.
                    tabFtp.SetFtpClient(_FtpClientPage.Ftp);
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Refreshes the file view of the FTP browser.
        /// </summary>
        public void RefreshFtpView()
        {
            Exception RefreshError = null;
            try
            {
                try
                {
                    // Browser Refreshen
                    tabFtp.RefreshFtpFileView();
                }
                catch (Exception ex)
                {
                    // Refresh failures stay inside this method: the message is shown to the user
                    // and not rethrown. RefreshError keeps the exception so that, if showing the
                    // message box also fails, the outer handler reports both.
                    RefreshError = ex;
                    MessageBox.Show(this, ex.Message, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, RefreshError);
                throw;
            }
        }

        public void SetSplitDock(DockStyle value)
        {
            try
            {
                // Top or Bottom puts the tree container to the left of the list, side by side; any
                // other value stacks it above the list. The container and splitter get the same
                // dock so the splitter sits on their shared edge.
                switch (value)
                {
                    case DockStyle.Top:
                    case DockStyle.Bottom:
                        LocalContainer.Dock = DockStyle.Left;
                        splitter2.Dock = DockStyle.Left;
                        break;
                    default:
                        // top
                        LocalContainer.Dock = DockStyle.Top;
                        splitter2.Dock = DockStyle.Top;
                        break;
                }
                // Reapplies the stored or default size for the new layout. UpdateSplitSize reads
                // the host bar's DockSide, not this method's argument.
                UpdateSplitSize();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, value);
                throw;
            }
        }

        public void UpdateSplitSize()
        {
            int HeightSplit = 0;
            int WidthSplit = 0;
            try
            {
                // The default height is the space left after both bars and the splitter, divided
                // by 2.3. Example: Height 600 with bars of 25 and 25 and a splitter of 4 gives 546
                // / 2.3 = 237.4, rounded to 237. The default width is a quarter of the control, so
                // a width of 800 gives 200.
                HeightSplit = (int)Math.Round(((this.Height - bar2.Height -  bar3.Height - splitter2.Height) / 2.3));
                WidthSplit = (int)Math.Round((this.Width / 4.0));
                // When the control is hidden, the method returns without changing LocalContainer
                // or the FTP column sizes.
                if(!this.Visible)
                {
                    // avoid expanding splitter bug
                    HeightSplit = (int)Math.Round(_FtpClientPage.Height / 3.0);
                    WidthSplit = (int)Math.Round(_FtpClientPage.Width / 4.0);
                    return;
                }
                else
                {

                    // The host's DockContainer01 bar decides the orientation. ContainerControl
                    // must be a Bar; otherwise the cast yields null, this line throws, and the
                    // exception is reported with both computed sizes.
                    switch ((_FtpClientPage.DockContainer01.ContainerControl as DevComponents.DotNetBar.Bar).DockSide)
                    {
                        case DevComponents.DotNetBar.eDockSide.Top:
                        case DevComponents.DotNetBar.eDockSide.Bottom:
                            // Breite
                            if ((Properties.Settings.Default.FileExplorerLocalSplit < 20) || (Properties.Settings.Default.FileExplorerLocalSplit > _FtpClientPage.Width - 20))
                            {
                                // A stored width below 20, or within 20 pixels of the host's
                                // width, is treated as unusable, so the quarter-width default is
                                // applied and written back. Example: host width 1000 and stored
                                // 990 exceeds 980, so an 800-wide control gets 200.
                                LocalContainer.Width = WidthSplit;
                                Properties.Settings.Default.FileExplorerLocalSplit = LocalContainer.Width;
                            }
                            else
                            {
                                LocalContainer.Width = Properties.Settings.Default.FileExplorerLocalSplit;
                            }
                            break;
                        default:
                            // Höhe
                            if ((Properties.Settings.Default.FileExplorerLocalSplit < 20) || (Properties.Settings.Default.FileExplorerLocalSplit > (_FtpClientPage.Height - 200)))
                            {
                                // For the stacked layout the upper bound is the host height minus
                                // 200. Example: host height 700 and stored 520 exceeds 500, so the
                                // 2.3-based default replaces it and is saved.
                                LocalContainer.Height = HeightSplit;
                                Properties.Settings.Default.FileExplorerLocalSplit = LocalContainer.Height;
                            }
                            else
                            {
                                LocalContainer.Height = Properties.Settings.Default.FileExplorerLocalSplit;
                            }
                            break;
                    }
                }
                // Resizing the local side changes the space around the FTP browser, so its columns
                // are refit afterwards.
                tabFtp.AutoSizeViewColumns();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, HeightSplit, WidthSplit);
                throw;
            }
        }

        // Einstellungen speichern
        public void SaveSettings()
        {
            string CboItemsText = null;
            DevComponents.Editors.ComboItem CboItem = null;
            string CboFilter = null;
            string ColumnsText = null;
            ColumnHeader Column = null;
            try
            {
                CboItemsText = string.Empty;
                // The item texts are joined with semicolons and the trailing one is trimmed. Items
                // *.* and *.htm give "*.*;*.htm", and an empty list gives an empty string. The
                // Load handler splits this string back into items.
                foreach (DevComponents.Editors.ComboItem tmpCboItem in ComboLocalFilter.Items)
                {
                    CboItem = tmpCboItem;
                    CboItemsText += CboItem.Text + ";";
                }
                Properties.Settings.Default.FileExplorerFilterComboString = CboItemsText.TrimEnd(";".ToCharArray());

                // Folder Favs List
                if (MruMenuManager != null)
                {
                    // Skipped when the manager is null, which leaves the previously saved list in
                    // place.
                    Properties.Settings.Default.FolderFavsMruList = MruMenuManager.SaveFileListToString();
                }

                // Pfad lokales Verzeichnis
                CboFilter = sh.SelectedPath;
                // Adds a trailing backslash so the stored path ends in one, e.g. C:\Web becomes
                // C:\Web\.
                if (!CboFilter.EndsWith("\\"))
                {
                    CboFilter += "\\";
                }
                Properties.Settings.Default.FileExplorerLocalPath = CboFilter;
                // Filter
                Properties.Settings.Default.FileExplorerLocalFilter = ComboLocalFilter.ComboBoxEx.Text;
                // ListView Art
                Properties.Settings.Default.FtpListViewStyle = tabFtp.FileListView;
                // Column widths are stored in column order, e.g. "200;80;120". OnSetupColumnWidth
                // applies them by position the next time the list creates its columns.
                ColumnsText = string.Empty;
                foreach (ColumnHeader tmpColumn in slv.Columns)
                {
                    Column = tmpColumn;
                    ColumnsText += Column.Width.ToString() + ";";
                }
                Properties.Settings.Default.FileExplorerColumnWidth = ColumnsText.TrimEnd(";".ToCharArray());

                // AutomaticShowFolder
                if (btnFolderFavsDisable.Checked)
                {
                    // The visible side is stored as the byte value of ExplorerSide, and
                    // RestoreSettings reads it back.
                    Properties.Settings.Default.FileExplorerPage = (byte)ExplorerSide.Local;
                }
                else
                {
                    Properties.Settings.Default.FileExplorerPage = (byte)ExplorerSide.Remote;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, CboItemsText, CboItem, CboFilter, ColumnsText, Column);
                throw;
            }
        }

        public void RestoreSettings()
        {
            try
            {
                // Einstellungen Refreshen
                Application.DoEvents();
                // One auto-refresh setting is applied to both the tree and the list.
                sh.AutomaticRefresh = slv.AutomaticRefresh = Properties.Settings.Default.AutoExplorerUpdate;
                if (Properties.Settings.Default.UseDesktopAsExplorerRoot == true)
                {
                    // RootedAt is only reassigned when it differs from the wanted root.
                    if (sh.RootedAt != ShellFolder.Desktop)
                    {
                            sh.RootedAt = ShellFolder.Desktop;
                    }
                }
                // Punkt „Desktop“ am Wurzelknoten zurückentfernen
                if (Properties.Settings.Default.UseDesktopAsExplorerRoot == false)
                {
                    if (sh.RootedAt != ShellFolder.Computer)
                        {
                            sh.RootedAt = ShellFolder.Computer;
                        }
                }
                
                    // Pending messages are processed again after a possible root change, before
                    // the view styles are applied.
                    Application.DoEvents();
                tabFtp.FileListView = Properties.Settings.Default.FtpListViewStyle;
                // Each case calls the handler its view button uses, which also writes the same
                // value back to FileListView, and then checks the matching button. Values other
                // than 0 to 3 leave the list's view and the buttons as they are.
                switch (Properties.Settings.Default.FileListViewStyle)
                {
                    case 0:
                        ListViewStyleDetails_Click(null, EventArgs.Empty);
                        btnDetails.Checked = true;
                        break;
                    case 1:
                        OpenExplorerStyleIconsView(null, EventArgs.Empty);
                        btnIcons.Checked = true;
                        break;
                    case 2:
                        OpenExplorerStyleListView(null, EventArgs.Empty);
                        btnList.Checked = true;
                        break;
                    case 3:
                        OpenExplorerStyleSmallIconsView(null, EventArgs.Empty);
                        btnSmallIcons.Checked = true;
                        break;
                }
                // Checking a Workplace button raises CheckedChanged, so
                // OnLocalPanelVisibilityChanged shows the matching panel.
                if (Properties.Settings.Default.FileExplorerPage == (byte)ExplorerSide.Local)
                {
                    btnFolderFavsDisable.Checked = true;
                }
                else
                {
                    btnFolderFavs.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        public string LocalPath
        {
            get
            {
                try
                {
                    return sh.SelectedPath;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // A path that does not exist is ignored without notice. A shell namespace path
                    // beginning with ::{ is also ignored while the tree is rooted at Computer.
                    if (Directory.Exists(value))
                    {
                        if(value.StartsWith(@"::{"))
                        {
                            if (sh.RootedAt == ShellFolder.Computer)
                            {
                                // is special folder and rooted at is My Computer, abbort
                                return;
                            }
                        }
                        sh.SelectedPath = value;
                    }
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        public string FtpPath
        {
            get
            {
                try
                {
                    return tabFtp.SelectedPath;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // Only the empty string is skipped; any other value, including null, is passed
                    // to tabFtp.
                    if (value != string.Empty)
                    {
                        tabFtp.SelectedPath = value;
                    }
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the FTP browser is enabled.
        /// </summary>
        public bool FtpEnabled
        {
            get
            {
                try
                {
                    return tabFtp.Enabled;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    tabFtp.Enabled = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Refreshes the local folder tree and file list
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                // The tree is refreshed before the list; the FTP side is not touched.
                sh.FullRefresh();
                slv.FullRefresh();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        public ExplorerSide CurrentSide
        {
            get
            {
                try
                {
                    // Derived only from btnFolderFavsDisable, so any state in which it is
                    // unchecked counts as Remote, even while btnFolderFavs is hidden.
                    if (btnFolderFavsDisable.Checked)
                    {
                        return ExplorerSide.Local;
                    }
                    else
                    {
                        return ExplorerSide.Remote;
                    }
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // Setting a side checks its button, and the CheckedChanged handler then swaps
                    // the panels; any value other than Local selects Remote.
                    if (value == ExplorerSide.Local)
                    {
                        btnFolderFavsDisable.Checked = true;
                    }
                    else
                    {
                        btnFolderFavs.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        private void OnLocalPanelVisibilityChanged(object o, EventArgs e)
        {
            try
            {
                // Both Workplace buttons raise this handler, including the one being unchecked.
                // When neither button is checked, the panels stay as they are.
                if (btnFolderFavsDisable.Checked == true)
                {
                    this.LocalPanel.Visible = true;
                    FolderFavsPanel.Visible = false;
                }
                else
                {
                    if(btnFolderFavs.Checked == true)
                    {
                        FolderFavsPanel.Visible = true;
                        LocalPanel.Visible = false;
                        // Tell the listview to resize 
                        tabFtp.AutoSizeViewColumns();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, o, e);
                throw;
            }
        }

        private void RefreshLocalView(object sender, EventArgs e)
        {
            try
            {
                // Same order as RefreshAll: the tree first, then the list.
                sh.FullRefresh();
                slv.FullRefresh();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void ListViewStyleDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Each view handler sets slv.ViewState and records its index in FileListView
                // (Details 0, Large 1, Small 2, SmallIcon 3), the same numbers RestoreSettings
                // switches on.
                slv.ViewState = ViewState.Details;
                Properties.Settings.Default.FileListViewStyle = 0;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OpenExplorerStyleIconsView(object sender, EventArgs e)
        {
            try
            {
                slv.ViewState = ViewState.Large;
                Properties.Settings.Default.FileListViewStyle = 1;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OpenExplorerStyleListView(object sender, EventArgs e)
        {
            try
            {
                slv.ViewState = ViewState.Small;
                Properties.Settings.Default.FileListViewStyle = 2;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OpenExplorerStyleSmallIconsView(object sender, EventArgs e)
        {
            try
            {
                slv.ViewState = ViewState.SmallIcon;
                Properties.Settings.Default.FileListViewStyle = 3;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void SlvDelete(object sender, EventArgs e)
        {
            try
            {
                // Sends the shell delete verb to the tree if it was entered last, and otherwise to
                // the list.
                if (loadDownload == true)
                {
                    Boolean Ret = sh.InvokeCommandOnSelected("delete");
                }
                else
                {
                    Boolean Ret = slv.InvokeCommandOnSelected("delete");
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void SlvRename(object sender, EventArgs e)
        {
            try
            {
                // Sends the shell rename verb to the tree's selection.
                bool Ret = sh.InvokeCommandOnSelected("rename");
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void slvOnBeforeInvokeCommand(object sender, InvokeCommandEventArgs e)
        {
            string[] Items = null;
            int i = 0;
            try
            {
                // Only the properties verb is intercepted; every other command passes through
                // unchanged.
                if (e.Command == "properties")
                {
                    // Marks the command as handled, then builds full paths from the list's folder
                    // and each selected name and opens them in the host. Example: C:\Site plus
                    // index.htm gives C:\Site\index.htm.
                    e.InvocationProcessed = true;
                    Items = new string[slv.SelectedFiles.Count];
                    for (i = 0; i < slv.SelectedFiles.Count; i++)
                    {
                        Items[i] = Path.Combine(slv.Path, slv.SelectedFiles[i]);
                    }
                    _FtpClientPage.OpenCommandLineFiles(Items);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportValuesError(ex, this, sender, e, Items, i);
                throw;
            }
        }

        private void SlvUpload(object sender, EventArgs e)
        {
            List<string> Source = null;
            string DefaultPath = null;
            int Cnt = 0;
            try
            {
                Source = new List<string>();
                for (Cnt = 0; Cnt < slv.SelectedFiles.Count; Cnt++)
                {
                    Source.Add(Path.Combine(slv.Path, slv.SelectedFiles[Cnt]));
                }
                // With nothing selected the method does nothing and does not check the connection.
                if (Source.Count > 0)
                {
                    // Uploading needs an established FTP connection; otherwise a dialog explains
                    // the problem and the method returns.
                    if (_FtpClientPage.Ftp.State != WeOnlyDo.Client.States.Connected)
                    {
                        TaskDialog.MessageBox(Application.ProductName, ImageResources.strNoConnectionToRemoteServer, ImageResources.strNoConnectionDescription, eTaskDialogButtons.OK,eSysIcons.Error);
                        return;
                    }
                    DefaultPath = _FtpClientPage.Ftp.SelectFolderDialog(true);
                    // An empty result from the folder dialog means no target was chosen, so
                    // nothing is uploaded.
                    if (DefaultPath != string.Empty)
                    {
                        _FtpClientPage.Ftp.UploadFiles(Source, DefaultPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, Source, Cnt, DefaultPath);
                throw;
            }
        }

        private void FileExplorerFrom_Load(object sender, EventArgs e)
        {
            string[] FavItems = null;
            DevComponents.Editors.ComboItem CboItem = null;
            DevComponents.Editors.ComboItem NewCboItem = null;
            int Cnt = 0;
            try
            {
                // create items for filtercombobox
                FavItems = Properties.Settings.Default.FileExplorerFilterComboString.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Empty entries are dropped, so "*.*;;*.htm" gives two items. When nothing
                // remains, the combo is seeded with *.* alone.
                if (FavItems.Length == 0)
                {
                    CboItem = new DevComponents.Editors.ComboItem();
                    CboItem.Text = "*.*";
                    int InsIndex = ComboLocalFilter.Items.Add(CboItem);
                }
                else
                {
                    for (Cnt = 0; Cnt < FavItems.Length; Cnt++)
                    {
                        NewCboItem = new DevComponents.Editors.ComboItem();
                        NewCboItem.Text = FavItems[Cnt];
                        int InsIndex = ComboLocalFilter.Items.Add(NewCboItem);
                    }
                }
                // The saved filter text is restored after the items are in place.
                ComboLocalFilter.ComboBoxEx.Text = Properties.Settings.Default.FileExplorerLocalFilter;
                // Folder FavsList
                MruMenuManager.LoadFileListFromString(Properties.Settings.Default.FolderFavsMruList);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportLoadError(ex, this, sender, e, FavItems, CboItem, NewCboItem, Cnt);
                throw;
            }
        }

        private void slv_Enter(object sender, EventArgs e)
        {
            try
            {
                loadDownload = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void sh_Enter(object sender, EventArgs e)
        {
            try
            {
                loadDownload = true;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OnComboboxLostFocus(object sender, EventArgs e)
        {
            bool FilterFound = false;
            DevComponents.Editors.ComboItem FilterItem = null;
            DevComponents.Editors.ComboItem NoFoundItem = null;
            try
            {
                FilterFound = false;
                foreach (DevComponents.Editors.ComboItem LfcTmpFiltItem in ComboLocalFilter.Items)
                {
                    FilterItem = LfcTmpFiltItem;
                    // Matching is an exact, case-sensitive string comparison, so *.HTM and *.htm
                    // count as different entries.
                    if (FilterItem.Text == ComboLocalFilter.Text)
                    {
                        FilterFound = true;
                        break;
                    }
                }
                if (FilterFound == false)
                {
                    // hängt die letzte neue Combobox-Item-Zeile an der Liste an,
                    // wenn das Item noch nicht vorhanden ist
                    if (ComboLocalFilter.Items.Count >= 10)
                    {
                        // Removes the item at index 9 before inserting at the top, so a list of
                        // ten stays at ten with the newest entry first. Example: ten items and a
                        // new *.php lose the tenth entry and gain *.php at index 0.
                        ComboLocalFilter.Items.RemoveAt(9);
                    }
                    NoFoundItem = new DevComponents.Editors.ComboItem();
                    NoFoundItem.Text = ComboLocalFilter.Text;
                    ComboLocalFilter.Items.Insert(0, NoFoundItem);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, FilterFound, FilterItem, NoFoundItem);
                throw;
            }
        }

        private void OnFilterItemClick(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change, so the list is refiltered as the user types. The
                // tooltip shows the full filter text.
                slv.Filter = ComboLocalFilter.Text;
                ComboLocalFilter.Tooltip = ComboLocalFilter.Text;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OnNewFolder(object sender, EventArgs e)
        {
            try
            {
                // The new folder is created through the tree, using the localized default name
                // from ImageResources.
                sh.CreateDir(ImageResources.strNewFolderName, true);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void btnWPPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same focus rule as SlvDelete and sends the preview verb to the tree or
                // the list.
                if (loadDownload == true)
                {
                    Boolean Ret = sh.InvokeCommandOnSelected("preview");
                }
                else
                {
                    Boolean Ret = slv.InvokeCommandOnSelected("preview");
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #region " MRU Files "

        /// <summary>
        /// Adds the current local or remote folder to the folder favorites.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFolderFavsAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Local entries are stored as the bare tree path, so MenuItemClick recognizes them
                // with Directory.Exists.
                if (CurrentSide == ExplorerSide.Local)
                {
                    MruMenuManager.AddFile(sh.SelectedPath);
                }
                else if (CurrentSide == ExplorerSide.Remote)
                {
                    // Remote entries are stored as the current profile name, then the divider,
                    // then the FTP path, and are only added while the FTP client reports a
                    // non-empty remote path. MenuItemClick splits this form back into host and
                    // folder.
                    if (_FtpClientPage.Ftp.WodFtpDLX.RemotePath != string.Empty)
                    {
                        MruMenuManager.AddFile(_FtpClientPage.Ftp.Profiles[_FtpClientPage.Ftp.SelectedProfileIndex].ProfileName + Defs.strRemoteFolderDevider + tabFtp.SelectedPath);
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
        /// This method is called by the MruMenuManager class when the user selects a folder favorite.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClick(object sender, EventArgs e)
        {
            string Filename = null;
            string host = null;
            string folder = null;
            try
            {
                // The Tag carries the stored entry text; items without one are ignored.
                if (((DevComponents.DotNetBar.ButtonItem)sender).Tag == null)
                {
                    return; // no menu item selected
                }
                Filename = ((DevComponents.DotNetBar.ButtonItem)sender).Tag.ToString();
                // In delete mode a click removes the entry and reopens the menu, so several
                // entries can be removed one after another.
                if(btnFolderFavsDelete.Checked == true)
                {
                    MruMenuManager.RemoveItem(Filename);
                    btnFolderFavsMenu.Expanded = true;
                }
                else
                {
                    // An entry that exists as a local directory opens on the local side; this test
                    // runs before the remote check.
                    if(System.IO.Directory.Exists(Filename))
                    {
                        // lokal ansteuern
                        sh.SelectedPath = Filename;
                        CurrentSide = ExplorerSide.Local;
                    }
                    else
                    {
                        // remote ansteuern
                        if (Filename.Contains(Defs.strRemoteFolderDevider))
                        {
                            // Split treats each character of the divider as a separator and drops
                            // empty pieces. The first piece is taken as the profile name and the
                            // second as the folder.
                            host = Filename.Split(Defs.strRemoteFolderDevider.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[0];
                            folder = Filename.Split(Defs.strRemoteFolderDevider.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)[1];

                            // An invalid profile index or a profile name that differs from the
                            // stored host shows an error. If EnsureConnected returns false,
                            // nothing further happens and no message is shown.
                            if(_FtpClientPage.Ftp.SelectedProfileIndex < 0 || _FtpClientPage.Ftp.SelectedProfileIndex > _FtpClientPage.Ftp.Profiles.Count)
                            {
                                DialogResult Res = MessageBox.Show(_FtpClientPage, ImageResources.strPathNotWithConnectionProfile, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (host == _FtpClientPage.Ftp.Profiles[_FtpClientPage.Ftp.SelectedProfileIndex].ProfileName)
                                {
                                    if (_FtpClientPage.EnsureConnected(true, string.Empty))
                                    {
                                        // verbinden, wenn noch nicht connected
                                        tabFtp.SelectedPath = folder;
                                    }
                                }
                                else
                                {
                                    DialogResult Res = MessageBox.Show(_FtpClientPage, ImageResources.strPathNotWithConnectionProfile, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // The remote side is shown in every remote case, even when the folder
                            // could not be opened.
                            CurrentSide = ExplorerSide.Remote;
                        }
                        else
                        {
                            // An entry that is neither an existing directory nor contains the
                            // divider is removed from the favorites, for example a local folder
                            // deleted after it was added.
                            MruMenuManager.RemoveItem(Filename);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, Filename, host, folder);
                throw;
            }
        }

        /// <summary>
        /// Maintains the visual state for menu items when displaying the FavsDeleteMenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFolderFavsDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // AutoCheckOnClick toggles the button before this handler runs, so Checked already
                // holds the new mode. Bold text marks delete mode as active.
                if (btnFolderFavsDelete.Checked == true)
                {
                    if (Properties.Settings.Default.FolderFavsShowDeleteWarning)
                    {
                        DialogResult Res = TaskDialog.MessageBox(_FtpClientPage, Application.ProductName, ImageResources.strFolderBookmarksCanNowBeDeleted, ImageResources.strFolderBookmarksDeleteDescription, String.Empty, String.Empty, ImageResources.strDoNotShowAgain, eTaskDialogButtons.OK, eSysIcons.Warning, eSysIcons.Warning);
                        // The verification box is the do-not-show-again option, so ticking it
                        // turns the warning off for later clicks.
                        Properties.Settings.Default.FolderFavsShowDeleteWarning = !TaskDialog.VerificationChecked;
                    }
                    btnFolderFavsDelete.FontBold = true;
                }
                else
                {
                    btnFolderFavsDelete.FontBold = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Enables the folder favorites menu only while the local panel is visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnToggleFavsDeleteSelection(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            try
            {
                btnFolderFavsMenu.Enabled = LocalPanel.Visible;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #endregion

        private void OnOpenFolder(object sender, RemoteFileSelectedEventArgs e)
        {
            try
            {
                // Empty file names are ignored. Others are opened or activated in the host, keyed
                // by the name and the selected profile's name.
                if ((string)e.Filename != string.Empty)
                {
                    _FtpClientPage.ActivateOrOpenDocumentByKey((string)e.Filename, _FtpClientPage.Ftp.Profiles[_FtpClientPage.Ftp.SelectedProfileIndex].ProfileName);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void ToolTipPath_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tooltip text is refreshed on each hover, so it matches the path label at
                // that moment.
                ToolTip.SetToolTip(ToolTipPath, ToolTipPath.Text);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OnConnectionError(object sender, EventArgs e)
        {
            DialogResult Ret;
            try
            {
                // Shows the FTP client's own error message as the dialog's detail text.
                Ret = TaskDialog.MessageBox(_FtpClientPage, Application.ProductName, ImageResources.strConnectionError, _FtpClientPage.Ftp.ErrorMessage, eTaskDialogButtons.OK, eSysIcons.Error);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void CopyToClipboard(object sender, EventArgs e)
        {
            int x = 0;
            string Path = null;
            string ContentPath = null;
            try
            {
                for (; x < slv.SelectedFiles.Count; x++)
                {
                    Path = System.IO.Path.Combine(slv.Path, slv.SelectedFiles[x]);
                    if (_FtpClientPage.ActiveMdiChild != null)
                    { // remove existing content file path from full path for easier inclusion with other paths
                        if (_FtpClientPage.ActiveMdiChild is SourceEditorForm)
                        {
                            ContentPath = (_FtpClientPage.ActiveMdiChild as SourceEditorForm).BaseDirectory;
                            Path = branolix.Common.Helper.EvaluateRelativePath(ContentPath, Path);
                        }
                    }
                    // Slashes are normalized by CorrectSlashes before copying. Each SetText
                    // replaces the previous clipboard text, so with several files selected only
                    // the last one processed remains.
                    Clipboard.SetText(branolix.Common.Helper.CorrectSlashes(Path,true));
                }

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, x, Path, ContentPath);
                throw;
            }
        }

        private void OnExpandablePanelSplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // Stores the width when the host bar is docked Top or Bottom and the height
                // otherwise, the same rule UpdateSplitSize uses to read the value back.
                switch ((_FtpClientPage.DockContainer01.ContainerControl as DevComponents.DotNetBar.Bar).DockSide)
                {
                    case DevComponents.DotNetBar.eDockSide.Top:
                    case DevComponents.DotNetBar.eDockSide.Bottom:
                        Properties.Settings.Default.FileExplorerLocalSplit = LocalContainer.Width;
                        break;
                    default:
                        Properties.Settings.Default.FileExplorerLocalSplit = LocalContainer.Height;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OnLaunchFtpClientClicked(object sender, EventArgs e)
        {
            try
            {
                // Delegates to the host, which shows its backstage info tab.
                _FtpClientPage.ShowBackstageInfoTab();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void OnSetupColumnWidth(object sender, EventArgs e)
        {
            string[] Width = null;
            int i = 0;
            try
            {
                // Widths are applied by position when the list creates its columns. Surplus stored
                // values are ignored, and a non-numeric value makes Convert.ToInt32 throw.
                // Example: "200;80;120" with two columns sets 200 and 80.
                if (Properties.Settings.Default.FileExplorerColumnWidth != string.Empty)
                {
                    Width = Properties.Settings.Default.FileExplorerColumnWidth.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    for (i = 0; i < Width.Length; i++)
                    {
                        if (i < slv.Columns.Count)
                        {
                            slv.Columns[i].Width = Convert.ToInt32(Width[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportValuesError(ex, this, sender, e, Width, i);
                throw;
            }
        }

        private void OnSlvFolderChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the path label in step with the list's current folder.
                ToolTipPath.Text = slv.Path;
        }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The value is stored in FileExplorerPage as a byte, so Local is 0 and Remote is 1 in the
        /// settings.
        /// </summary>
        public enum ExplorerSide : int
        {
            Local = 0,
            Remote = 1,
        }

    }
}
