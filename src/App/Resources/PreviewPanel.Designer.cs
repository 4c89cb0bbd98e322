using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace App.Resources
{
	public partial class PreviewPanel : UserControl
	{
		/// <summary>
		/// Builds and wires every bar, menu and panel; layout stays suspended until setup finishes.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPanel));
			this.mainBar = new DevComponents.DotNetBar.Bar();
			this.backButton = new DevComponents.DotNetBar.ButtonItem();
			this.engineComboBox = new DevComponents.DotNetBar.ComboBoxItem();
			this.ieEngineItem = new DevComponents.Editors.ComboItem();
			this.geckoEngineItem = new DevComponents.Editors.ComboItem();
			this.webKitEngineItem = new DevComponents.Editors.ComboItem();
			this.autoEngineItem = new DevComponents.Editors.ComboItem();
			this.backItem = new DevComponents.DotNetBar.ButtonItem();
			this.forwardButton = new DevComponents.DotNetBar.ButtonItem();
			this.refreshButton = new DevComponents.DotNetBar.ButtonItem();
			this.externalBrowserItem = new DevComponents.DotNetBar.ButtonItem();
			this.autoPreviewItem = new DevComponents.DotNetBar.ButtonItem();
			this.autoCenterItem = new DevComponents.DotNetBar.ButtonItem();
			this.printButton = new DevComponents.DotNetBar.ButtonItem();
			this.forwardItem = new DevComponents.DotNetBar.ButtonItem();
			this.versionLabel = new DevComponents.DotNetBar.LabelItem();
			this.zoomOutButton = new DevComponents.DotNetBar.ButtonItem();
			this.zoomResetButton = new DevComponents.DotNetBar.ButtonItem();
			this.settingsButton = new DevComponents.DotNetBar.ButtonItem();
			this.bookmarkItem = new DevComponents.DotNetBar.ButtonItem();
			this.downloadItem = new DevComponents.DotNetBar.ButtonItem();
			this.statusTextLabel = new DevComponents.DotNetBar.LabelItem();
			this.zoomItem = new DevComponents.DotNetBar.ButtonItem();
			this.fontItem = new DevComponents.DotNetBar.ButtonItem();
			this.printPreviewItem = new DevComponents.DotNetBar.ButtonItem();
			this.urlLabel = new DevComponents.DotNetBar.LabelItem();
			this.printItem = new DevComponents.DotNetBar.ButtonItem();
			this.zoomMenuItem = new DevComponents.DotNetBar.ButtonItem();
			this.favoriteItem = new DevComponents.DotNetBar.ButtonItem();
			this.footerLabel = new DevComponents.DotNetBar.LabelItem();
			this.addressContainer = new DevComponents.DotNetBar.ItemContainer();
			this.viewContainer = new DevComponents.DotNetBar.ItemContainer();
			this.titleLabel = new DevComponents.DotNetBar.LabelItem();
			this.toolsContainer = new DevComponents.DotNetBar.ItemContainer();
			this.searchTextBox = new DevComponents.DotNetBar.TextBoxItem();
			this.homeButton = new DevComponents.DotNetBar.ButtonItem();
			this.historyContainer = new DevComponents.DotNetBar.ItemContainer();
			this.historyLabel = new DevComponents.DotNetBar.LabelItem();
			this.bookmarkContainer = new DevComponents.DotNetBar.ItemContainer();
			this.urlTextBox = new DevComponents.DotNetBar.TextBoxItem();
			this.goUrlButton = new DevComponents.DotNetBar.ButtonItem();
			this.pageInfoLabel = new DevComponents.DotNetBar.LabelItem();
			this.aboutItem = new DevComponents.DotNetBar.ButtonItem();
			this.addFavoriteItem = new DevComponents.DotNetBar.ButtonItem();
			this.exitItem = new DevComponents.DotNetBar.ButtonItem();
			this.copyItem = new DevComponents.DotNetBar.ButtonItem();
			this.messageLabel = new DevComponents.DotNetBar.LabelItem();
			this.favoritesContainer = new DevComponents.DotNetBar.ItemContainer();
			this.selectedTextBox = new DevComponents.DotNetBar.TextBoxItem();
			this.historyMenu = new DevComponents.DotNetBar.ButtonItem();
			this.historyClearItem = new DevComponents.DotNetBar.ButtonItem();
			this.applyOptionItem = new DevComponents.DotNetBar.ButtonItem();
			this.saveFileButton = new DevComponents.DotNetBar.ButtonItem();
			this.copyButton = new DevComponents.DotNetBar.ButtonItem();
			this.pasteButton = new DevComponents.DotNetBar.ButtonItem();
			this.selectAllButton = new DevComponents.DotNetBar.ButtonItem();
			this.findButton = new DevComponents.DotNetBar.ButtonItem();
			this.borderColorPicker = new DevComponents.DotNetBar.ColorPickerDropDown();
			this.showAddressBarItem = new DevComponents.DotNetBar.ButtonItem();
			this.reloadItem = new DevComponents.DotNetBar.ButtonItem();
			this.cssPreviewItem = new DevComponents.DotNetBar.ButtonItem();
			this.geckoEngineItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.openFileButton = new DevComponents.DotNetBar.ButtonItem();
			this.autoRefreshItem = new DevComponents.DotNetBar.CheckBoxItem();
			this.compatModeLabel = new DevComponents.DotNetBar.LabelItem();
			this.loadingSpinner = new DevComponents.DotNetBar.CircularProgressItem();
			this.historyItem = new DevComponents.DotNetBar.ButtonItem();
			this.followDocumentItem = new DevComponents.DotNetBar.ButtonItem();
			this.devToolsItem = new DevComponents.DotNetBar.ButtonItem();
			this.themeItem = new DevComponents.DotNetBar.ButtonItem();
			this.progressTimer = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.addressBar = new DevComponents.DotNetBar.Bar();
			this.addressLabel = new DevComponents.DotNetBar.LabelItem();
			this.historyBar = new DevComponents.DotNetBar.Bar();
			this.fallbackButton = new DevComponents.DotNetBar.ButtonItem();
			this.contextLabel = new DevComponents.DotNetBar.LabelItem();
			this.contextOpenItem = new DevComponents.DotNetBar.ButtonItem();
			this.contextSaveItem = new DevComponents.DotNetBar.ButtonItem();
			this.contextPrintItem = new DevComponents.DotNetBar.ButtonItem();
			this.LoadTimer = new System.Windows.Forms.Timer(this.components);
			this.engineSelector = new DevComponents.DotNetBar.ComboBoxItem();
			this.navigator = new ScrollablePanel();
			this.contextMenu = new DevComponents.DotNetBar.ContextMenuBar();
			this.contextCopyItem = new DevComponents.DotNetBar.ButtonItem();
			this.previewPanel = new DevComponents.DotNetBar.PanelEx();
			this.browserPane = new FramePanel();
			this.browserPanel = new DevComponents.DotNetBar.PanelEx();
			this.addressPanel = new DevComponents.DotNetBar.PanelEx();
			this.mainPanel = new DevComponents.DotNetBar.PanelEx();
			this.leftPanel = new DevComponents.DotNetBar.PanelEx();
			((System.ComponentModel.ISupportInitialize)(this.mainBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addressBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.historyBar)).BeginInit();
			this.navigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
			this.browserPane.SuspendLayout();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// mainBar
			//
			resources.ApplyResources(this.mainBar, StringTable.ReadString(263169));
			this.mainBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.backButton,
									this.engineComboBox,
									this.backItem,
									this.forwardButton,
									this.refreshButton,
									this.externalBrowserItem,
									this.autoPreviewItem,
									this.autoCenterItem,
									this.printButton,
									this.forwardItem,
									this.copyItem,
									this.applyOptionItem,
									this.saveFileButton,
									this.showAddressBarItem,
									this.reloadItem,
									this.autoRefreshItem,
									this.compatModeLabel,
									this.loadingSpinner,
									this.historyItem,
									this.followDocumentItem,
									this.devToolsItem,
									this.themeItem});
			this.mainBar.Name = StringTable.ReadString(263169);
			this.mainBar.RoundCorners = false;
			this.mainBar.Stretch = true;
			this.mainBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.mainBar.TabStop = false;
			//
			// backButton
			//
			this.backButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.backButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.backButton.HotFontBold = true;
			this.backButton.Image = ImageResources.refresh;
			this.backButton.Name = StringTable.ReadString(263190);
			resources.ApplyResources(this.backButton, StringTable.ReadString(263190));
			this.backButton.Click += new System.EventHandler(this.HandleMdiChildActivated);
			//
			// engineComboBox
			//
			this.engineComboBox.ComboWidth = 140;
			this.engineComboBox.DropDownHeight = 106;
			this.engineComboBox.ItemHeight = 17;
			this.engineComboBox.Items.AddRange(new object[] {
									this.ieEngineItem,
									this.geckoEngineItem,
									this.webKitEngineItem,
									this.autoEngineItem});
			this.engineComboBox.Name = StringTable.ReadString(263223);
			resources.ApplyResources(this.engineComboBox, StringTable.ReadString(263223));
			this.engineComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleEngineSelectionChanged);
			//
			// ieEngineItem
			//
			this.ieEngineItem.Image = ImageResources.ie;
			resources.ApplyResources(this.ieEngineItem, StringTable.ReadString(263266));
			//
			// geckoEngineItem
			//
			this.geckoEngineItem.Image = ImageResources.mozilla;
			resources.ApplyResources(this.geckoEngineItem, StringTable.ReadString(263291));
			//
			// webKitEngineItem
			//
			this.webKitEngineItem.Image = ImageResources.webkit;
			resources.ApplyResources(this.webKitEngineItem, StringTable.ReadString(263318));
			//
			// autoEngineItem
			//
			this.autoEngineItem.FontStyle = System.Drawing.FontStyle.Italic;
			resources.ApplyResources(this.autoEngineItem, StringTable.ReadString(263351));
			//
			// backItem
			//
			this.backItem.AutoCheckOnClick = true;
			this.backItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.backItem.Image = ImageResources.gear_refresh;
			this.backItem.Name = StringTable.ReadString(263382);
			resources.ApplyResources(this.backItem, StringTable.ReadString(263382));
			//
			// forwardButton
			//
			this.forwardButton.BeginGroup = true;
			this.forwardButton.Image = ImageResources.arrow_left_green;
			this.forwardButton.Name = StringTable.ReadString(263423);
			resources.ApplyResources(this.forwardButton, StringTable.ReadString(263423));
			this.forwardButton.Click += new System.EventHandler(this.HandleBackClick);
			//
			// refreshButton
			//
			this.refreshButton.Image = ImageResources.arrow_right_green;
			this.refreshButton.Name = StringTable.ReadString(263452);
			resources.ApplyResources(this.refreshButton, StringTable.ReadString(263452));
			this.refreshButton.Click += new System.EventHandler(this.HandleForwardClick);
			//
			// externalBrowserItem
			//
			this.externalBrowserItem.Image = ImageResources.Stop;
			this.externalBrowserItem.Name = StringTable.ReadString(263487);
			resources.ApplyResources(this.externalBrowserItem, StringTable.ReadString(263487));
			this.externalBrowserItem.Click += new System.EventHandler(this.HandleStopClick);
			//
			// autoPreviewItem
			//
			this.autoPreviewItem.AutoCheckOnClick = true;
			this.autoPreviewItem.Image = ImageResources.earth_view1;
			this.autoPreviewItem.Name = StringTable.ReadString(263516);
			resources.ApplyResources(this.autoPreviewItem, StringTable.ReadString(263516));
			this.autoPreviewItem.CheckedChanged += new System.EventHandler(this.OnHistoryVisibleChanged);
			//
			// autoCenterItem
			//
			this.autoCenterItem.AutoCheckOnClick = true;
			this.autoCenterItem.BeginGroup = true;
			this.autoCenterItem.Checked = true;
			this.autoCenterItem.Image = ImageResources.ruler;
			this.autoCenterItem.Name = StringTable.ReadString(263551);
			resources.ApplyResources(this.autoCenterItem, StringTable.ReadString(263551));
			this.autoCenterItem.CheckedChanged += new System.EventHandler(this.OnShowRulersChanged);
			//
			// printButton
			//
			this.printButton.AutoCheckOnClick = true;
			this.printButton.Image = ImageResources.cross;
			this.printButton.Name = StringTable.ReadString(263590);
			resources.ApplyResources(this.printButton, StringTable.ReadString(263590));
			this.printButton.Click += new System.EventHandler(this.UpdateDocumentCursor);
			//
			// forwardItem
			//
			this.forwardItem.AutoExpandOnClick = true;
			this.forwardItem.Image = ImageResources.monitor;
			this.forwardItem.Name = StringTable.ReadString(263629);
			this.forwardItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.versionLabel,
									this.zoomOutButton,
									this.zoomResetButton,
									this.settingsButton,
									this.bookmarkItem,
									this.downloadItem,
									this.favoriteItem,
									this.footerLabel,
									this.addressContainer,
									this.pageInfoLabel,
									this.aboutItem});
			resources.ApplyResources(this.forwardItem, StringTable.ReadString(263629));
			//
			// versionLabel
			//
			this.versionLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.versionLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.versionLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.versionLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.versionLabel.Name = StringTable.ReadString(263670);
			this.versionLabel.PaddingBottom = 1;
			this.versionLabel.PaddingLeft = 10;
			this.versionLabel.PaddingTop = 1;
			this.versionLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.versionLabel, StringTable.ReadString(263670));
			//
			// zoomOutButton
			//
			this.zoomOutButton.Name = StringTable.ReadString(263705);
			resources.ApplyResources(this.zoomOutButton, StringTable.ReadString(263705));
			this.zoomOutButton.Click += new System.EventHandler(this.HandleResetSizeClick);
			//
			// zoomResetButton
			//
			this.zoomResetButton.BeginGroup = true;
			this.zoomResetButton.Name = StringTable.ReadString(263742);
			resources.ApplyResources(this.zoomResetButton, StringTable.ReadString(263742));
			this.zoomResetButton.Click += new System.EventHandler(this.HandleSize800Click);
			//
			// settingsButton
			//
			this.settingsButton.Name = StringTable.ReadString(263787);
			resources.ApplyResources(this.settingsButton, StringTable.ReadString(263787));
			this.settingsButton.Click += new System.EventHandler(this.HandleSize1024Click);
			//
			// bookmarkItem
			//
			this.bookmarkItem.Name = StringTable.ReadString(263830);
			resources.ApplyResources(this.bookmarkItem, StringTable.ReadString(263830));
			this.bookmarkItem.Click += new System.EventHandler(this.OnResizeTo1280x720);
			//
			// downloadItem
			//
			this.downloadItem.Name = StringTable.ReadString(263873);
			this.downloadItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.statusTextLabel,
									this.zoomItem,
									this.fontItem,
									this.printPreviewItem,
									this.urlLabel,
									this.printItem,
									this.zoomMenuItem});
			resources.ApplyResources(this.downloadItem, StringTable.ReadString(263873));
			//
			// statusTextLabel
			//
			this.statusTextLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.statusTextLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.statusTextLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.statusTextLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.statusTextLabel.Name = StringTable.ReadString(263912);
			this.statusTextLabel.PaddingBottom = 1;
			this.statusTextLabel.PaddingLeft = 10;
			this.statusTextLabel.PaddingTop = 1;
			this.statusTextLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.statusTextLabel, StringTable.ReadString(263912));
			//
			// zoomItem
			//
			this.zoomItem.Name = StringTable.ReadString(263941);
			resources.ApplyResources(this.zoomItem, StringTable.ReadString(263941));
			this.zoomItem.Click += new System.EventHandler(this.OnResizeTo640x960);
			//
			// fontItem
			//
			this.fontItem.Name = StringTable.ReadString(263982);
			resources.ApplyResources(this.fontItem, StringTable.ReadString(263982));
			this.fontItem.Click += new System.EventHandler(this.OnResizeTo320x480);
			//
			// printPreviewItem
			//
			this.printPreviewItem.Name = StringTable.ReadString(264023);
			resources.ApplyResources(this.printPreviewItem, StringTable.ReadString(264023));
			this.printPreviewItem.Click += new System.EventHandler(this.OnResizeTo480x800);
			//
			// urlLabel
			//
			this.urlLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.urlLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.urlLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.urlLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.urlLabel.Name = StringTable.ReadString(264064);
			this.urlLabel.PaddingBottom = 1;
			this.urlLabel.PaddingLeft = 10;
			this.urlLabel.PaddingTop = 1;
			this.urlLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.urlLabel, StringTable.ReadString(264064));
			//
			// printItem
			//
			this.printItem.Name = StringTable.ReadString(264085);
			resources.ApplyResources(this.printItem, StringTable.ReadString(264085));
			this.printItem.Click += new System.EventHandler(this.OnResizeTo768x1024);
			//
			// zoomMenuItem
			//
			this.zoomMenuItem.Name = StringTable.ReadString(264128);
			resources.ApplyResources(this.zoomMenuItem, StringTable.ReadString(264128));
			this.zoomMenuItem.Click += new System.EventHandler(this.OnResizeTo600x1024);
			//
			// favoriteItem
			//
			this.favoriteItem.BeginGroup = true;
			this.favoriteItem.Name = StringTable.ReadString(264171);
			resources.ApplyResources(this.favoriteItem, StringTable.ReadString(264171));
			this.favoriteItem.Click += new System.EventHandler(this.OnRotateClick);
			//
			// footerLabel
			//
			this.footerLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.footerLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.footerLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.footerLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.footerLabel.Name = StringTable.ReadString(264210);
			this.footerLabel.PaddingBottom = 1;
			this.footerLabel.PaddingLeft = 10;
			this.footerLabel.PaddingTop = 1;
			this.footerLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.footerLabel, StringTable.ReadString(264210));
			//
			// addressContainer
			//
			this.addressContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.addressContainer.BackgroundStyle.PaddingBottom = 2;
			this.addressContainer.BackgroundStyle.PaddingLeft = 2;
			this.addressContainer.BackgroundStyle.PaddingRight = 2;
			this.addressContainer.BackgroundStyle.PaddingTop = 2;
			this.addressContainer.Name = StringTable.ReadString(264237);
			this.addressContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.viewContainer,
									this.historyContainer});
			this.addressContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// viewContainer
			//
			this.viewContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.viewContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.viewContainer.Name = StringTable.ReadString(264276);
			this.viewContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.titleLabel,
									this.toolsContainer});
			this.viewContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// titleLabel
			//
			this.titleLabel.Name = StringTable.ReadString(264303);
			resources.ApplyResources(this.titleLabel, StringTable.ReadString(264303));
			//
			// toolsContainer
			//
			this.toolsContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.toolsContainer.BackgroundStyle.PaddingBottom = 1;
			this.toolsContainer.BackgroundStyle.PaddingLeft = 1;
			this.toolsContainer.BackgroundStyle.PaddingRight = 1;
			this.toolsContainer.BackgroundStyle.PaddingTop = 1;
			this.toolsContainer.Name = StringTable.ReadString(264332);
			this.toolsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.searchTextBox,
									this.homeButton});
			this.toolsContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// searchTextBox
			//
			this.searchTextBox.Name = StringTable.ReadString(264369);
			this.searchTextBox.TextBoxWidth = 30;
			this.searchTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
			//
			// homeButton
			//
			this.homeButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.homeButton.Name = StringTable.ReadString(264396);
			resources.ApplyResources(this.homeButton, StringTable.ReadString(264396));
			this.homeButton.Click += new System.EventHandler(this.OnWidthInputChanged);
			//
			// historyContainer
			//
			this.historyContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.historyContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.historyContainer.Name = StringTable.ReadString(264435);
			this.historyContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.historyLabel,
									this.bookmarkContainer});
			this.historyContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// historyLabel
			//
			this.historyLabel.Name = StringTable.ReadString(264464);
			resources.ApplyResources(this.historyLabel, StringTable.ReadString(264464));
			//
			// bookmarkContainer
			//
			this.bookmarkContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.bookmarkContainer.BackgroundStyle.PaddingBottom = 1;
			this.bookmarkContainer.BackgroundStyle.PaddingLeft = 1;
			this.bookmarkContainer.BackgroundStyle.PaddingRight = 1;
			this.bookmarkContainer.BackgroundStyle.PaddingTop = 1;
			this.bookmarkContainer.Name = StringTable.ReadString(264495);
			this.bookmarkContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.urlTextBox,
									this.goUrlButton});
			this.bookmarkContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// urlTextBox
			//
			this.urlTextBox.Name = StringTable.ReadString(264534);
			this.urlTextBox.TextBoxWidth = 30;
			this.urlTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
			//
			// goUrlButton
			//
			this.goUrlButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.goUrlButton.Name = StringTable.ReadString(264563);
			resources.ApplyResources(this.goUrlButton, StringTable.ReadString(264563));
			this.goUrlButton.Click += new System.EventHandler(this.OnHeightInputChanged);
			//
			// pageInfoLabel
			//
			this.pageInfoLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.pageInfoLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.pageInfoLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.pageInfoLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.pageInfoLabel.Name = StringTable.ReadString(264604);
			this.pageInfoLabel.PaddingBottom = 1;
			this.pageInfoLabel.PaddingLeft = 10;
			this.pageInfoLabel.PaddingTop = 1;
			this.pageInfoLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.pageInfoLabel, StringTable.ReadString(264604));
			//
			// aboutItem
			//
			this.aboutItem.Name = StringTable.ReadString(264631);
			this.aboutItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.addFavoriteItem,
									this.exitItem});
			resources.ApplyResources(this.aboutItem, StringTable.ReadString(264631));
			//
			// addFavoriteItem
			//
			this.addFavoriteItem.AutoCheckOnClick = true;
			this.addFavoriteItem.Checked = true;
			this.addFavoriteItem.Name = StringTable.ReadString(264658);
			this.addFavoriteItem.OptionGroup = StringTable.ReadString(264693);
			resources.ApplyResources(this.addFavoriteItem, StringTable.ReadString(264658));
			this.addFavoriteItem.Click += new System.EventHandler(this.OnPreviewLoaded);
			//
			// exitItem
			//
			this.exitItem.AutoCheckOnClick = true;
			this.exitItem.Name = StringTable.ReadString(264706);
			this.exitItem.OptionGroup = StringTable.ReadString(264693);
			resources.ApplyResources(this.exitItem, StringTable.ReadString(264706));
			this.exitItem.Click += new System.EventHandler(this.OnLoadPreviewFile);
			//
			// copyItem
			//
			this.copyItem.AutoExpandOnClick = true;
			this.copyItem.Image = ImageResources.security_agent;
			this.copyItem.Name = StringTable.ReadString(264759);
			this.copyItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.messageLabel,
									this.favoritesContainer});
			resources.ApplyResources(this.copyItem, StringTable.ReadString(264759));
			//
			// messageLabel
			//
			this.messageLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.messageLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.messageLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.messageLabel.Name = StringTable.ReadString(264784);
			this.messageLabel.PaddingBottom = 1;
			this.messageLabel.PaddingLeft = 10;
			this.messageLabel.PaddingTop = 1;
			this.messageLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.messageLabel, StringTable.ReadString(264784));
			//
			// favoritesContainer
			//
			this.favoritesContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.favoritesContainer.Name = StringTable.ReadString(264809);
			this.favoritesContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.selectedTextBox,
									this.historyMenu});
			this.favoritesContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// selectedTextBox
			//
			this.selectedTextBox.Name = StringTable.ReadString(264832);
			this.selectedTextBox.TextBoxWidth = 300;
			this.selectedTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
			//
			// historyMenu
			//
			this.historyMenu.AutoExpandOnClick = true;
			this.historyMenu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
			this.historyMenu.Name = StringTable.ReadString(264855);
			this.historyMenu.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
			this.historyMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.historyClearItem});
			resources.ApplyResources(this.historyMenu, StringTable.ReadString(264855));
			//
			// historyClearItem
			//
			this.historyClearItem.Name = StringTable.ReadString(264892);
			resources.ApplyResources(this.historyClearItem, StringTable.ReadString(264892));
			this.historyClearItem.Click += new System.EventHandler(this.OnMenuItemClick);
			//
			// applyOptionItem
			//
			this.applyOptionItem.AutoCheckOnClick = true;
			this.applyOptionItem.BeginGroup = true;
			this.applyOptionItem.Image = ImageResources.bug_red;
			this.applyOptionItem.Name = StringTable.ReadString(264931);
			resources.ApplyResources(this.applyOptionItem, StringTable.ReadString(264931));
			this.applyOptionItem.Click += new System.EventHandler(this.ShowWarningIfNeeded);
			//
			// saveFileButton
			//
			this.saveFileButton.AutoExpandOnClick = true;
			this.saveFileButton.Image = ImageResources.flashlight;
			this.saveFileButton.Name = StringTable.ReadString(264968);
			this.saveFileButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.copyButton,
									this.pasteButton,
									this.selectAllButton,
									this.findButton,
									this.borderColorPicker});
			resources.ApplyResources(this.saveFileButton, StringTable.ReadString(264968));
			//
			// copyButton
			//
			this.copyButton.Name = StringTable.ReadString(265011);
			resources.ApplyResources(this.copyButton, StringTable.ReadString(265011));
			this.copyButton.Click += new System.EventHandler(this.OnToolbarItem1Clicked);
			//
			// pasteButton
			//
			this.pasteButton.Name = StringTable.ReadString(265048);
			resources.ApplyResources(this.pasteButton, StringTable.ReadString(265048));
			this.pasteButton.Click += new System.EventHandler(this.OnToolbarItem2Clicked);
			//
			// selectAllButton
			//
			this.selectAllButton.Name = StringTable.ReadString(265081);
			resources.ApplyResources(this.selectAllButton, StringTable.ReadString(265081));
			this.selectAllButton.Click += new System.EventHandler(this.OnToolbarItem3Clicked);
			//
			// findButton
			//
			this.findButton.Name = StringTable.ReadString(265118);
			resources.ApplyResources(this.findButton, StringTable.ReadString(265118));
			this.findButton.Click += new System.EventHandler(this.OnToolbarItem4Clicked);
			//
			// borderColorPicker
			//
			this.borderColorPicker.BeginGroup = true;
			this.borderColorPicker.DisplayThemeColors = false;
			this.borderColorPicker.Name = StringTable.ReadString(265151);
			resources.ApplyResources(this.borderColorPicker, StringTable.ReadString(265151));
			this.borderColorPicker.BeforeColorDialog += new DevComponents.DotNetBar.CancelObjectValueEventHandler(this.OnColorPickerOpening);
			//
			// showAddressBarItem
			//
			this.showAddressBarItem.AutoCheckOnClick = true;
			this.showAddressBarItem.Image = ImageResources.statusbar;
			this.showAddressBarItem.Name = StringTable.ReadString(265228);
			resources.ApplyResources(this.showAddressBarItem, StringTable.ReadString(265228));
			this.showAddressBarItem.CheckedChanged += new System.EventHandler(this.OnShowStatusBarChanged);
			//
			// reloadItem
			//
			this.reloadItem.AutoExpandOnClick = true;
			this.reloadItem.BeginGroup = true;
			this.reloadItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.reloadItem.Image = ImageResources.css;
			this.reloadItem.Name = StringTable.ReadString(265261);
			this.reloadItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.cssPreviewItem,
									this.geckoEngineItem2,
									this.openFileButton});
			resources.ApplyResources(this.reloadItem, StringTable.ReadString(265261));
			//
			// cssPreviewItem
			//
			this.cssPreviewItem.AutoCheckOnClick = true;
			this.cssPreviewItem.Name = StringTable.ReadString(265294);
			this.cssPreviewItem.OptionGroup = StringTable.ReadString(265315);
			resources.ApplyResources(this.cssPreviewItem, StringTable.ReadString(265294));
			this.cssPreviewItem.Click += new System.EventHandler(this.OnEmbeddedCssToggled);
			//
			// geckoEngineItem2
			//
			this.geckoEngineItem2.AutoCheckOnClick = true;
			this.geckoEngineItem2.Name = StringTable.ReadString(265332);
			this.geckoEngineItem2.OptionGroup = StringTable.ReadString(265315);
			resources.ApplyResources(this.geckoEngineItem2, StringTable.ReadString(265332));
			this.geckoEngineItem2.Click += new System.EventHandler(this.OnCssFileToggled);
			//
			// openFileButton
			//
			this.openFileButton.BeginGroup = true;
			this.openFileButton.Name = StringTable.ReadString(265365);
			resources.ApplyResources(this.openFileButton, StringTable.ReadString(265365));
			this.openFileButton.Click += new System.EventHandler(this.ResetChangeState);
			//
			// autoRefreshItem
			//
			this.autoRefreshItem.BeginGroup = true;
			this.autoRefreshItem.Name = StringTable.ReadString(265420);
			resources.ApplyResources(this.autoRefreshItem, StringTable.ReadString(265420));
			this.autoRefreshItem.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.OnUseWebServerChanged);
			//
			// compatModeLabel
			//
			this.compatModeLabel.BeginGroup = true;
			this.compatModeLabel.Font = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.compatModeLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.compatModeLabel.Name = StringTable.ReadString(265451);
			this.compatModeLabel.PaddingLeft = 4;
			//
			// loadingSpinner
			//
			this.loadingSpinner.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.loadingSpinner.Name = StringTable.ReadString(265494);
			this.loadingSpinner.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
			this.loadingSpinner.Visible = false;
			//
			// historyItem
			//
			this.historyItem.Image = ImageResources.help2;
			this.historyItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.historyItem.Name = StringTable.ReadString(265535);
			resources.ApplyResources(this.historyItem, StringTable.ReadString(265535));
			this.historyItem.Click += new System.EventHandler(this.OnOpenDocumentClick);
			//
			// followDocumentItem
			//
			this.followDocumentItem.AutoCheckOnClick = true;
			this.followDocumentItem.BeginGroup = true;
			this.followDocumentItem.Image = ImageResources.pin_blue;
			this.followDocumentItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.followDocumentItem.Name = StringTable.ReadString(265564);
			resources.ApplyResources(this.followDocumentItem, StringTable.ReadString(265564));
			this.followDocumentItem.Click += new System.EventHandler(this.OnPinWindowChecked);
			//
			// devToolsItem
			//
			this.devToolsItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.devToolsItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.devToolsItem.Image = ImageResources.nav_down_left_blue;
			this.devToolsItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.devToolsItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.devToolsItem.Name = StringTable.ReadString(265591);
			resources.ApplyResources(this.devToolsItem, StringTable.ReadString(265591));
			this.devToolsItem.Visible = false;
			this.devToolsItem.Click += new System.EventHandler(this.OnLoadInitialize);
			//
			// themeItem
			//
			this.themeItem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.themeItem.Image = ImageResources.arrow_up;
			this.themeItem.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.themeItem.Name = StringTable.ReadString(265620);
			resources.ApplyResources(this.themeItem, StringTable.ReadString(265620));
			this.themeItem.Click += new System.EventHandler(this.OnBrowseClick);
			//
			// progressTimer
			//
			this.progressTimer.Enabled = true;
			this.progressTimer.Interval = 50;
			this.progressTimer.Tick += new System.EventHandler(this.TrackCursorPosition);
			//
			// addressBar
			//
			this.addressBar.AntiAlias = true;
			this.addressBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
			resources.ApplyResources(this.addressBar, StringTable.ReadString(265657));
			this.addressBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.addressLabel});
			this.addressBar.Name = StringTable.ReadString(265657);
			this.addressBar.Stretch = true;
			this.addressBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
			this.addressBar.TabStop = false;
			//
			// addressLabel
			//
			this.addressLabel.Name = StringTable.ReadString(265690);
			//
			// historyBar
			//
			this.historyBar.AntiAlias = true;
			resources.ApplyResources(this.historyBar, StringTable.ReadString(265743));
			this.historyBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.engineSelector,
									this.fallbackButton});
			this.historyBar.Name = StringTable.ReadString(265743);
			this.historyBar.RoundCorners = false;
			this.historyBar.Stretch = true;
			this.historyBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
			this.historyBar.TabStop = false;
			//
			// fallbackButton
			//
			this.fallbackButton.Image = ImageResources.arrow_right_blue;
			this.fallbackButton.Name = StringTable.ReadString(265764);
			resources.ApplyResources(this.fallbackButton, StringTable.ReadString(265764));
			this.fallbackButton.Click += new System.EventHandler(this.OnUrlSelected);
			//
			// contextLabel
			//
			this.contextLabel.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
			this.contextLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.contextLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.contextLabel.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
			this.contextLabel.Name = StringTable.ReadString(265787);
			this.contextLabel.PaddingBottom = 1;
			this.contextLabel.PaddingLeft = 10;
			this.contextLabel.PaddingTop = 1;
			this.contextLabel.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
			resources.ApplyResources(this.contextLabel, StringTable.ReadString(265787));
			//
			// contextOpenItem
			//
			this.contextOpenItem.AutoCheckOnClick = true;
			this.contextOpenItem.Checked = true;
			this.contextOpenItem.Name = StringTable.ReadString(265812);
			this.contextOpenItem.OptionGroup = StringTable.ReadString(265837);
			resources.ApplyResources(this.contextOpenItem, StringTable.ReadString(265812));
			this.contextOpenItem.Click += new System.EventHandler(this.ResetTitleText);
			//
			// contextSaveItem
			//
			this.contextSaveItem.AutoCheckOnClick = true;
			this.contextSaveItem.Name = StringTable.ReadString(265860);
			this.contextSaveItem.OptionGroup = StringTable.ReadString(265837);
			resources.ApplyResources(this.contextSaveItem, StringTable.ReadString(265860));
			this.contextSaveItem.Click += new System.EventHandler(this.ShowLoadingStatus);
			//
			// contextPrintItem
			//
			this.contextPrintItem.AutoCheckOnClick = true;
			this.contextPrintItem.Name = StringTable.ReadString(265895);
			this.contextPrintItem.OptionGroup = StringTable.ReadString(265837);
			resources.ApplyResources(this.contextPrintItem, StringTable.ReadString(265895));
			this.contextPrintItem.Click += new System.EventHandler(this.ShowReadyStatus);
			//
			// LoadTimer
			//
			this.LoadTimer.Interval = 3000;
			this.LoadTimer.Tick += new System.EventHandler(this.HandleLoadTimeout);
			//
			// engineSelector
			//
			this.engineSelector.AlwaysShowCaption = true;
			this.engineSelector.CanCustomize = false;
			resources.ApplyResources(this.engineSelector, StringTable.ReadString(20533));
			this.engineSelector.DropDownHeight = 106;
			this.engineSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.engineSelector.ItemHeight = 17;
			this.engineSelector.Name = StringTable.ReadString(20533);
			this.engineSelector.Stretch = true;
			this.engineSelector.SelectedIndexChanged += new System.EventHandler(this.OnClearHistoryClick);
			//
			// navigator
			//
			this.navigator.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.navigator.Controls.Add(this.contextMenu);
			this.navigator.Controls.Add(this.browserPane);
			this.navigator.Controls.Add(this.addressPanel);
			this.navigator.Controls.Add(this.mainPanel);
			resources.ApplyResources(this.navigator, StringTable.ReadString(265918));
			this.navigator.Name = StringTable.ReadString(265918);
			this.navigator.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			//
			// contextMenu
			//
			this.contextMenu.AntiAlias = true;
			this.contextMenu.DockSide = DevComponents.DotNetBar.eDockSide.Document;
			resources.ApplyResources(this.contextMenu, StringTable.ReadString(20340));
			this.contextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.contextCopyItem});
			this.contextMenu.Name = StringTable.ReadString(20340);
			this.contextMenu.Stretch = true;
			this.contextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
			this.contextMenu.TabStop = false;
			//
			// contextCopyItem
			//
			this.contextCopyItem.AutoExpandOnClick = true;
			this.contextCopyItem.Name = StringTable.ReadString(265939);
			this.contextCopyItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.contextLabel,
									this.contextOpenItem,
									this.contextSaveItem,
									this.contextPrintItem});
			resources.ApplyResources(this.contextCopyItem, StringTable.ReadString(265939));
			//
			// previewPanel
			//
			this.previewPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.previewPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.contextMenu.SetContextMenuEx(this.previewPanel, this.contextCopyItem);
			this.previewPanel.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.previewPanel, StringTable.ReadString(69381));
			this.previewPanel.Name = StringTable.ReadString(69381);
			this.previewPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.previewPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.previewPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.previewPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.previewPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.previewPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.previewPanel.Style.GradientAngle = 225;
			this.toolTip.SetToolTip(this.previewPanel, resources.GetString(StringTable.ReadString(265972)));
			this.previewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowPopupAtMouse);
			//
			// browserPane
			//
			this.browserPane.Controls.Add(this.browserPanel);
			resources.ApplyResources(this.browserPane, StringTable.ReadString(266011));
			this.browserPane.Name = StringTable.ReadString(266011);
			//
			// browserPanel
			//
			this.browserPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.browserPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			resources.ApplyResources(this.browserPanel, StringTable.ReadString(266042));
			this.browserPanel.Name = StringTable.ReadString(266042);
			this.browserPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.browserPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.browserPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.browserPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.browserPanel.Style.GradientAngle = 90;
			//
			// addressPanel
			//
			this.addressPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.addressPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			resources.ApplyResources(this.addressPanel, StringTable.ReadString(69298));
			this.addressPanel.Name = StringTable.ReadString(69298);
			this.addressPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.addressPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.addressPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.addressPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.addressPanel.Style.GradientAngle = 180;
			this.addressPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawVerticalRuler);
			//
			// mainPanel
			//
			this.mainPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.mainPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.mainPanel.Controls.Add(this.leftPanel);
			this.mainPanel.Controls.Add(this.previewPanel);
			resources.ApplyResources(this.mainPanel, StringTable.ReadString(69321));
			this.mainPanel.Name = StringTable.ReadString(69321);
			this.mainPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.mainPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.mainPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.mainPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.mainPanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.mainPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.mainPanel.Style.GradientAngle = 90;
			//
			// leftPanel
			//
			this.leftPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.leftPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			resources.ApplyResources(this.leftPanel, StringTable.ReadString(69360));
			this.leftPanel.Name = StringTable.ReadString(69360);
			this.leftPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.leftPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.leftPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.leftPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.leftPanel.Style.GradientAngle = 270;
			this.leftPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawHorizontalRuler);
			//
			// PreviewPanel
			//
			resources.ApplyResources(this, StringTable.ReadString(12588));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.navigator);
			this.Controls.Add(this.historyBar);
			this.Controls.Add(this.addressBar);
			this.Controls.Add(this.mainBar);
			this.DoubleBuffered = true;
			this.Name = StringTable.ReadString(214803);
			((System.ComponentModel.ISupportInitialize)(this.mainBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addressBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.historyBar)).EndInit();
			this.navigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
			this.browserPane.ResumeLayout(false);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
