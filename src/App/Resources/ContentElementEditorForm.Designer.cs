namespace App.Resources {
    public partial class ContentElementEditorForm : EditorFormBase {
	    private void InitializeComponent() {
		    System.ComponentModel.ComponentResourceManager e = null;
		    try {
				this.components = new System.ComponentModel.Container();
				e = new System.ComponentModel.ComponentResourceManager(typeof(App.Resources.ContentElementEditorForm));
				this.imageList = new System.Windows.Forms.ImageList(this.components);
				this.pictureBox = new System.Windows.Forms.PictureBox();
				this.titlePanel = new DevComponents.DotNetBar.PanelEx();
				this.hintPictureBox = new System.Windows.Forms.PictureBox();
				this.linkLabel = new DevComponents.DotNetBar.LabelX();
				this.groupComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.tabControl = new DevComponents.DotNetBar.SuperTabControl();
				this.generalTabPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
				this.backPanel = new System.Windows.Forms.Panel();
				this.bottomPanel = new System.Windows.Forms.Panel();
				this.emptyLabel = new System.Windows.Forms.Label();
				this.contentPanel = new DevComponents.DotNetBar.PanelEx();
				this.splitter = new DevComponents.DotNetBar.ExpandableSplitter();
				this.treePanel = new DevComponents.DotNetBar.ExpandablePanel();
				this.contentTree = new DevComponents.AdvTree.AdvTree();
				this.nodeConnector = new DevComponents.AdvTree.NodeConnector();
				this.itemStyle = new DevComponents.DotNetBar.ElementStyle();
				this.labelStyle = new DevComponents.DotNetBar.ElementStyle();
				this.generalTab = new DevComponents.DotNetBar.SuperTabItem();
				this.detailsTabPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
				this.treeFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
				this.editorPanel = new DevComponents.DotNetBar.PanelEx();
				this.dateInput = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
				this.typeCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.modeItemA = new DevComponents.Editors.ComboItem();
				this.typeItemA = new DevComponents.Editors.ComboItem();
				this.typeItemB = new DevComponents.Editors.ComboItem();
				this.orderInput = new DevComponents.Editors.IntegerInput();
				this.layoutCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.modeItemB = new DevComponents.Editors.ComboItem();
				this.layoutItemA = new DevComponents.Editors.ComboItem();
				this.layoutItemB = new DevComponents.Editors.ComboItem();
				this.layoutItemC = new DevComponents.Editors.ComboItem();
				this.layoutItemD = new DevComponents.Editors.ComboItem();
				this.templateCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.templateItemA = new DevComponents.Editors.ComboItem();
				this.templateItemB = new DevComponents.Editors.ComboItem();
				this.titleBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.titleLabel = new DevComponents.DotNetBar.LabelX();
				this.keyLabel = new DevComponents.DotNetBar.LabelX();
				this.nameLabel = new DevComponents.DotNetBar.LabelX();
				this.typeLabel = new DevComponents.DotNetBar.LabelX();
				this.orderLabel = new DevComponents.DotNetBar.LabelX();
				this.keyBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.containerLabel = new DevComponents.DotNetBar.LabelX();
				this.sortLabel = new DevComponents.DotNetBar.LabelX();
				this.parentCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.parentItemA = new DevComponents.Editors.ComboItem();
				this.parentItemB = new DevComponents.Editors.ComboItem();
				this.optionsPanel = new DevComponents.DotNetBar.PanelEx();
				this.statusCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.statusItemA = new DevComponents.Editors.ComboItem();
				this.statusItemB = new DevComponents.Editors.ComboItem();
				this.statusItemC = new DevComponents.Editors.ComboItem();
				this.statusItemD = new DevComponents.Editors.ComboItem();
				this.urlBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.aliasBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.pathBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.hostBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.publishedCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
				this.fileNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.fileNameLabel = new DevComponents.DotNetBar.LabelX();
				this.urlLabel = new DevComponents.DotNetBar.LabelX();
				this.aliasLabel = new DevComponents.DotNetBar.LabelX();
				this.pathLabel = new DevComponents.DotNetBar.LabelX();
				this.hostLabel = new DevComponents.DotNetBar.LabelX();
				this.extensionLabel = new DevComponents.DotNetBar.LabelX();
				this.footerPanel = new DevComponents.DotNetBar.PanelEx();
				this.okButton = new DevComponents.DotNetBar.ButtonX();
				this.cancelButton = new DevComponents.DotNetBar.ButtonX();
				this.detailsTab = new DevComponents.DotNetBar.SuperTabItem();
				this.linksTabPanel = new DevComponents.DotNetBar.SuperTabControlPanel();
				this.linkFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
				this.linkPanelA = new DevComponents.DotNetBar.PanelEx();
				this.hintLabel = new DevComponents.DotNetBar.LabelX();
				this.fileNameTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.filterBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.filterLabel = new DevComponents.DotNetBar.LabelX();
				this.firstCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
				this.noteLabel = new DevComponents.DotNetBar.LabelX();
				this.cacheCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
				this.commentBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.linkPanelB = new DevComponents.DotNetBar.PanelEx();
				this.linkBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.linkHeaderLabel = new DevComponents.DotNetBar.LabelX();
				this.linksTab = new DevComponents.DotNetBar.SuperTabItem();
				this.balloonTip = new DevComponents.DotNetBar.BalloonTip();
				((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
				((System.Windows.Forms.Control)(this.titlePanel)).SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.hintPictureBox)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
				((System.Windows.Forms.Control)(this.tabControl)).SuspendLayout();
				((System.Windows.Forms.Control)(this.generalTabPanel)).SuspendLayout();
				this.backPanel.SuspendLayout();
				this.bottomPanel.SuspendLayout();
				((System.Windows.Forms.Control)(this.treePanel)).SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.contentTree)).BeginInit();
				((System.Windows.Forms.Control)(this.detailsTabPanel)).SuspendLayout();
				this.treeFlowPanel.SuspendLayout();
				((System.Windows.Forms.Control)(this.editorPanel)).SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.dateInput)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.orderInput)).BeginInit();
				((System.Windows.Forms.Control)(this.optionsPanel)).SuspendLayout();
				((System.Windows.Forms.Control)(this.footerPanel)).SuspendLayout();
				((System.Windows.Forms.Control)(this.linksTabPanel)).SuspendLayout();
				this.linkFlowPanel.SuspendLayout();
				((System.Windows.Forms.Control)(this.linkPanelA)).SuspendLayout();
				((System.Windows.Forms.Control)(this.linkPanelB)).SuspendLayout();
				((System.Windows.Forms.Control)(this)).SuspendLayout();
				// 
				// imageList
				// 
				this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(e.GetObject(StringTable.ReadString(16710))));
				this.imageList.TransparentColor = System.Drawing.Color.Transparent;
				if (StringTable.ReadString(16710) != string.Empty) this.imageList.Images.SetKeyName(0, StringTable.ReadString(16763));
				if (StringTable.ReadString(16710) != string.Empty) this.imageList.Images.SetKeyName(1, StringTable.ReadString(16790));
				// 
				// pictureBox
				// 
				e.ApplyResources(this.pictureBox, StringTable.ReadString(16817));
				this.pictureBox.Image = ((System.Drawing.Image)(ImageResources.document1));
				this.pictureBox.Name = StringTable.ReadString(16817);
				this.pictureBox.TabStop = false;
				// 
				// titlePanel
				// 
				this.titlePanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.titlePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.titlePanel.Controls.Add(this.hintPictureBox);
				this.titlePanel.Controls.Add(this.linkLabel);
				this.titlePanel.Controls.Add(this.groupComboBox);
				this.titlePanel.Controls.Add(this.pictureBox);
				this.titlePanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.titlePanel, StringTable.ReadString(16838));
				this.titlePanel.Name = StringTable.ReadString(16838);
				this.titlePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
				this.titlePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor2;
				this.titlePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
				this.titlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.titlePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.titlePanel.Style.GradientAngle = 90;
				this.titlePanel.Style.MarginLeft = 5;
				// 
				// hintPictureBox
				// 
				e.ApplyResources(this.hintPictureBox, StringTable.ReadString(16863));
				this.balloonTip.SetBalloonCaption(this.hintPictureBox, e.GetString(StringTable.ReadString(16894)));
				this.balloonTip.SetBalloonText(this.hintPictureBox, e.GetString(StringTable.ReadString(16955)));
				this.hintPictureBox.Image = ((System.Drawing.Image)(ImageResources.warning));
				this.hintPictureBox.Name = StringTable.ReadString(16863);
				this.hintPictureBox.TabStop = false;
				// 
				// linkLabel
				// 
				e.ApplyResources(this.linkLabel, StringTable.ReadString(17010));
				this.linkLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.linkLabel.Name = StringTable.ReadString(17010);
				// 
				// groupComboBox
				// 
				e.ApplyResources(this.groupComboBox, StringTable.ReadString(17033));
				this.groupComboBox.DisplayMember = StringTable.ReadString(17070);
				this.groupComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.groupComboBox.FormattingEnabled = true;
				this.groupComboBox.Name = StringTable.ReadString(17033);
				this.groupComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.groupComboBox.DropDown += new System.EventHandler(this.WarnIfNoLayouts);
				this.groupComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleTitleChanged);
				// 
				// tabControl
				// 
				this.tabControl.CloseButtonOnTabsAlwaysDisplayed = false;
				this.tabControl.ControlBox.CloseBox.Name = "";
				this.tabControl.ControlBox.MenuBox.Name = "";
				this.tabControl.ControlBox.Name = "";
				this.tabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
							this.tabControl.ControlBox.MenuBox,
							this.tabControl.ControlBox.CloseBox});
				this.tabControl.Controls.Add(this.generalTabPanel);
				this.tabControl.Controls.Add(this.detailsTabPanel);
				this.tabControl.Controls.Add(this.linksTabPanel);
				e.ApplyResources(this.tabControl, StringTable.ReadString(17079));
				this.tabControl.FixedTabSize = new System.Drawing.Size(120, 0);
				this.tabControl.Name = StringTable.ReadString(17079);
				this.tabControl.ReorderTabsEnabled = false;
				this.tabControl.SelectedTabIndex = 2;
				this.tabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
				this.tabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
							this.generalTab,
							this.linksTab,
							this.detailsTab});
				this.tabControl.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
				// 
				// generalTabPanel
				// 
				this.generalTabPanel.Controls.Add(this.backPanel);
				this.generalTabPanel.Controls.Add(this.splitter);
				this.generalTabPanel.Controls.Add(this.treePanel);
				e.ApplyResources(this.generalTabPanel, StringTable.ReadString(17124));
				this.generalTabPanel.Name = StringTable.ReadString(17124);
				this.generalTabPanel.TabItem = this.generalTab;
				// 
				// backPanel
				// 
				this.backPanel.Controls.Add(this.bottomPanel);
				this.backPanel.Controls.Add(this.contentPanel);
				e.ApplyResources(this.backPanel, StringTable.ReadString(17179));
				this.backPanel.Name = StringTable.ReadString(17179);
				// 
				// bottomPanel
				// 
				this.bottomPanel.Controls.Add(this.emptyLabel);
				e.ApplyResources(this.bottomPanel, StringTable.ReadString(17240));
				this.bottomPanel.Name = StringTable.ReadString(17240);
				// 
				// emptyLabel
				// 
				e.ApplyResources(this.emptyLabel, StringTable.ReadString(17289));
				this.emptyLabel.Name = StringTable.ReadString(17289);
				// 
				// contentPanel
				// 
				this.contentPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.contentPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.contentPanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.contentPanel, StringTable.ReadString(17328));
				this.contentPanel.Name = StringTable.ReadString(17328);
				this.contentPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.contentPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.contentPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.contentPanel.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
				this.contentPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.contentPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.contentPanel.Style.GradientAngle = 90;
				// 
				// splitter
				// 
				this.splitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
				this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.splitter.Expandable = false;
				this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
				this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
				this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
				this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
				this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
				this.splitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
				this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
				this.splitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
				this.splitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
				this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
				this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
				this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
				this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
				this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
				this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
				this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
				this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
				e.ApplyResources(this.splitter, StringTable.ReadString(17391));
				this.splitter.Name = StringTable.ReadString(17391);
				this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
				this.splitter.TabStop = false;
				// 
				// treePanel
				// 
				this.treePanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.treePanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.TopToBottom;
				this.treePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.treePanel.Controls.Add(this.contentTree);
				this.treePanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.treePanel, StringTable.ReadString(17426));
				this.treePanel.Name = StringTable.ReadString(17426);
				this.treePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.treePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.treePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.treePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
				this.treePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
				this.treePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
				this.treePanel.Style.GradientAngle = 90;
				this.treePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
				this.treePanel.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.treePanel.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.treePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
				this.treePanel.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.treePanel.TitleStyle.Font = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.treePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.treePanel.TitleStyle.GradientAngle = 90;
				// 
				// contentTree
				// 
				this.contentTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
				this.contentTree.AllowDrop = true;
				this.contentTree.BackColor = System.Drawing.SystemColors.Window;
				this.contentTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.balloonTip.SetBalloonCaption(this.contentTree, e.GetString(StringTable.ReadString(17471)));
				this.balloonTip.SetBalloonText(this.contentTree, e.GetString(StringTable.ReadString(17540)));
				e.ApplyResources(this.contentTree, StringTable.ReadString(17603));
				this.contentTree.DragDropNodeCopyEnabled = false;
				this.contentTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
				this.contentTree.ImageList = this.imageList;
				this.contentTree.LicenseKey = StringTable.ReadString(17642);
				this.contentTree.Name = StringTable.ReadString(17603);
				this.contentTree.NodesConnector = this.nodeConnector;
				this.contentTree.NodeStyle = this.itemStyle;
				this.contentTree.PathSeparator = StringTable.ReadString(10477);
				this.contentTree.Styles.Add(this.itemStyle);
				this.contentTree.Styles.Add(this.labelStyle);
				this.contentTree.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.ValidateDrag);
				this.contentTree.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.HandleDragDrop);
				this.contentTree.SelectedIndexChanged += new System.EventHandler(this.OnTreeSelectionChanged);
				this.contentTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTreeKeyDown);
				// 
				// nodeConnector
				// 
				this.nodeConnector.LineColor = System.Drawing.SystemColors.ControlText;
				// 
				// itemStyle
				// 
				this.itemStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.itemStyle.Name = StringTable.ReadString(17715);
				this.itemStyle.TextColor = System.Drawing.SystemColors.ControlText;
				// 
				// labelStyle
				// 
				this.labelStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.labelStyle.Name = StringTable.ReadString(17754);
				this.labelStyle.TextColor = System.Drawing.SystemColors.GrayText;
				// 
				// generalTab
				// 
				this.generalTab.AttachedControl = this.generalTabPanel;
				this.generalTab.GlobalItem = false;
				this.generalTab.Image = ((System.Drawing.Image)(ImageResources.component1));
				this.generalTab.Name = StringTable.ReadString(17817);
				e.ApplyResources(this.generalTab, StringTable.ReadString(17817));
				// 
				// detailsTabPanel
				// 
				this.detailsTabPanel.Controls.Add(this.treeFlowPanel);
				this.detailsTabPanel.Controls.Add(this.footerPanel);
				e.ApplyResources(this.detailsTabPanel, StringTable.ReadString(17856));
				this.detailsTabPanel.Name = StringTable.ReadString(17856);
				this.detailsTabPanel.TabItem = this.detailsTab;
				// 
				// treeFlowPanel
				// 
				e.ApplyResources(this.treeFlowPanel, StringTable.ReadString(17913));
				this.treeFlowPanel.BackColor = System.Drawing.SystemColors.Window;
				this.treeFlowPanel.Controls.Add(this.editorPanel);
				this.treeFlowPanel.Controls.Add(this.optionsPanel);
				this.treeFlowPanel.Name = StringTable.ReadString(17913);
				// 
				// editorPanel
				// 
				this.editorPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.editorPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.editorPanel.Controls.Add(this.dateInput);
				this.editorPanel.Controls.Add(this.typeCombo);
				this.editorPanel.Controls.Add(this.orderInput);
				this.editorPanel.Controls.Add(this.layoutCombo);
				this.editorPanel.Controls.Add(this.templateCombo);
				this.editorPanel.Controls.Add(this.titleBox);
				this.editorPanel.Controls.Add(this.titleLabel);
				this.editorPanel.Controls.Add(this.keyLabel);
				this.editorPanel.Controls.Add(this.nameLabel);
				this.editorPanel.Controls.Add(this.typeLabel);
				this.editorPanel.Controls.Add(this.orderLabel);
				this.editorPanel.Controls.Add(this.keyBox);
				this.editorPanel.Controls.Add(this.containerLabel);
				this.editorPanel.Controls.Add(this.sortLabel);
				this.editorPanel.Controls.Add(this.parentCombo);
				this.editorPanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.editorPanel, StringTable.ReadString(17950));
				this.editorPanel.Name = StringTable.ReadString(17950);
				this.editorPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.editorPanel.Style.BackColor1.Alpha = ((byte)(0));
				this.editorPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
				this.editorPanel.Style.BackColor2.Alpha = ((byte)(0));
				this.editorPanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
				this.editorPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.editorPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.editorPanel.Style.GradientAngle = 90;
				// 
				// dateInput
				// 
				this.dateInput.BackgroundStyle.Class = StringTable.ReadString(13598);
				this.dateInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dateInput.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
				this.dateInput.ButtonDropDown.Visible = true;
				e.ApplyResources(this.dateInput, StringTable.ReadString(17977));
				this.dateInput.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
				this.dateInput.IsPopupCalendarOpen = false;
				this.dateInput.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(e.GetObject(StringTable.ReadString(17996))));
				this.dateInput.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
				this.dateInput.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dateInput.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
				this.dateInput.MonthCalendar.Category = e.GetString(StringTable.ReadString(18083));
				this.dateInput.MonthCalendar.ClearButtonVisible = true;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
				this.dateInput.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dateInput.MonthCalendar.Description = e.GetString(StringTable.ReadString(18148));
				this.dateInput.MonthCalendar.DisplayMonth = new System.DateTime(2009, 7, 1, 0, 0, 0, 0);
				this.dateInput.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
				this.dateInput.MonthCalendar.MarkedDates = ((System.DateTime[])(e.GetObject(StringTable.ReadString(18219))));
				this.dateInput.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(e.GetObject(StringTable.ReadString(18290))));
				this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
				this.dateInput.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.dateInput.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.dateInput.MonthCalendar.TodayButtonVisible = true;
				this.dateInput.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(e.GetObject(StringTable.ReadString(18375))));
				this.dateInput.Name = StringTable.ReadString(17977);
				this.dateInput.ValueChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// typeCombo
				// 
				this.typeCombo.DisplayMember = StringTable.ReadString(17070);
				this.typeCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.typeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.typeCombo.FormattingEnabled = true;
				e.ApplyResources(this.typeCombo, StringTable.ReadString(18456));
				this.typeCombo.Items.AddRange(new object[] {
							this.modeItemA,
							this.typeItemA,
							this.typeItemB});
				this.typeCombo.Name = StringTable.ReadString(18456);
				this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.HandleStateReset);
				e.ApplyResources(this.typeItemA, StringTable.ReadString(18495));
				e.ApplyResources(this.typeItemB, StringTable.ReadString(18524));
				// 
				// orderInput
				// 
				this.orderInput.BackgroundStyle.Class = StringTable.ReadString(13598);
				this.orderInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.orderInput.ButtonClear.Visible = true;
				this.orderInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
				e.ApplyResources(this.orderInput, StringTable.ReadString(18555));
				this.orderInput.Name = StringTable.ReadString(18555);
				this.orderInput.ShowUpDown = true;
				this.orderInput.ValueChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// layoutCombo
				// 
				this.layoutCombo.DisplayMember = StringTable.ReadString(17070);
				this.layoutCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.layoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.layoutCombo.FormattingEnabled = true;
				e.ApplyResources(this.layoutCombo, StringTable.ReadString(18584));
				this.layoutCombo.Items.AddRange(new object[] {
							this.modeItemB,
							this.layoutItemA,
							this.layoutItemB,
							this.layoutItemC,
							this.layoutItemD});
				this.layoutCombo.Name = StringTable.ReadString(18584);
				this.layoutCombo.SelectedIndexChanged += new System.EventHandler(this.HandleStateReset);
				e.ApplyResources(this.layoutItemA, StringTable.ReadString(18603));
				e.ApplyResources(this.layoutItemB, StringTable.ReadString(18628));
				e.ApplyResources(this.layoutItemC, StringTable.ReadString(18661));
				e.ApplyResources(this.layoutItemD, StringTable.ReadString(18706));
				// 
				// templateCombo
				// 
				this.templateCombo.DisplayMember = StringTable.ReadString(17070);
				this.templateCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.templateCombo.FormattingEnabled = true;
				e.ApplyResources(this.templateCombo, StringTable.ReadString(18751));
				this.templateCombo.Items.AddRange(new object[] {
							this.templateItemA,
							this.templateItemB});
				this.templateCombo.Name = StringTable.ReadString(18751);
				this.templateCombo.SelectedIndexChanged += new System.EventHandler(this.HandleStateReset);
				this.templateCombo.TextChanged += new System.EventHandler(this.HandleStateReset);
				e.ApplyResources(this.templateItemA, StringTable.ReadString(18774));
				e.ApplyResources(this.templateItemB, StringTable.ReadString(18801));
				// 
				// titleBox
				// 
				e.ApplyResources(this.titleBox, StringTable.ReadString(18830));
				this.titleBox.Border.Class = StringTable.ReadString(13930);
				this.titleBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.titleBox.ButtonCustom.Visible = true;
				this.titleBox.Name = StringTable.ReadString(18830);
				this.titleBox.ButtonCustomClick += new System.EventHandler(this.OnEditTextClick);
				this.titleBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// titleLabel
				// 
				e.ApplyResources(this.titleLabel, StringTable.ReadString(18851));
				this.titleLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.titleLabel.Name = StringTable.ReadString(18851);
				// 
				// keyLabel
				// 
				e.ApplyResources(this.keyLabel, StringTable.ReadString(18882));
				this.keyLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.keyLabel.Name = StringTable.ReadString(18882);
				// 
				// nameLabel
				// 
				e.ApplyResources(this.nameLabel, StringTable.ReadString(18903));
				this.nameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.nameLabel.Name = StringTable.ReadString(18903);
				// 
				// typeLabel
				// 
				e.ApplyResources(this.typeLabel, StringTable.ReadString(18922));
				this.typeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.typeLabel.Name = StringTable.ReadString(18922);
				// 
				// orderLabel
				// 
				e.ApplyResources(this.orderLabel, StringTable.ReadString(18945));
				this.orderLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.orderLabel.Name = StringTable.ReadString(18945);
				// 
				// keyBox
				// 
				e.ApplyResources(this.keyBox, StringTable.ReadString(18968));
				this.keyBox.Border.Class = StringTable.ReadString(13930);
				this.keyBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.keyBox.ButtonCustom.Visible = true;
				this.keyBox.Name = StringTable.ReadString(18968);
				this.keyBox.ButtonCustomClick += new System.EventHandler(this.OnEditTextClick);
				this.keyBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// containerLabel
				// 
				e.ApplyResources(this.containerLabel, StringTable.ReadString(18995));
				this.containerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.containerLabel.Name = StringTable.ReadString(18995);
				// 
				// sortLabel
				// 
				e.ApplyResources(this.sortLabel, StringTable.ReadString(19024));
				this.sortLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.sortLabel.Name = StringTable.ReadString(19024);
				// 
				// parentCombo
				// 
				this.parentCombo.DisplayMember = StringTable.ReadString(17070);
				this.parentCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.parentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				e.ApplyResources(this.parentCombo, StringTable.ReadString(19045));
				this.parentCombo.FormattingEnabled = true;
				this.parentCombo.Items.AddRange(new object[] {
							this.parentItemA,
							this.parentItemB});
				this.parentCombo.Name = StringTable.ReadString(19045);
				this.parentCombo.SelectedIndexChanged += new System.EventHandler(this.HandleStateReset);
				e.ApplyResources(this.parentItemA, StringTable.ReadString(19066));
				e.ApplyResources(this.parentItemB, StringTable.ReadString(19095));
				// 
				// optionsPanel
				// 
				this.optionsPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.optionsPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.optionsPanel.Controls.Add(this.statusCombo);
				this.optionsPanel.Controls.Add(this.urlBox);
				this.optionsPanel.Controls.Add(this.aliasBox);
				this.optionsPanel.Controls.Add(this.pathBox);
				this.optionsPanel.Controls.Add(this.hostBox);
				this.optionsPanel.Controls.Add(this.publishedCheck);
				this.optionsPanel.Controls.Add(this.fileNameBox);
				this.optionsPanel.Controls.Add(this.fileNameLabel);
				this.optionsPanel.Controls.Add(this.urlLabel);
				this.optionsPanel.Controls.Add(this.aliasLabel);
				this.optionsPanel.Controls.Add(this.pathLabel);
				this.optionsPanel.Controls.Add(this.hostLabel);
				this.optionsPanel.Controls.Add(this.extensionLabel);
				this.optionsPanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.optionsPanel, StringTable.ReadString(19124));
				this.optionsPanel.Name = StringTable.ReadString(19124);
				this.optionsPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.optionsPanel.Style.BackColor1.Alpha = ((byte)(0));
				this.optionsPanel.Style.BackColor1.Color = System.Drawing.Color.Transparent;
				this.optionsPanel.Style.BackColor2.Alpha = ((byte)(0));
				this.optionsPanel.Style.BackColor2.Color = System.Drawing.Color.Transparent;
				this.optionsPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.optionsPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.optionsPanel.Style.GradientAngle = 90;
				// 
				// statusCombo
				// 
				this.statusCombo.DisplayMember = StringTable.ReadString(17070);
				this.statusCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.statusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.statusCombo.FormattingEnabled = true;
				e.ApplyResources(this.statusCombo, StringTable.ReadString(19153));
				this.statusCombo.Items.AddRange(new object[] {
							this.statusItemA,
							this.statusItemB,
							this.statusItemC,
							this.statusItemD});
				this.statusCombo.Name = StringTable.ReadString(19153);
				this.statusCombo.SelectedIndexChanged += new System.EventHandler(this.HandleStateReset);
				e.ApplyResources(this.statusItemB, StringTable.ReadString(19184));
				e.ApplyResources(this.statusItemC, StringTable.ReadString(19211));
				e.ApplyResources(this.statusItemD, StringTable.ReadString(19236));
				// 
				// urlBox
				// 
				this.urlBox.Border.Class = StringTable.ReadString(13930);
				this.urlBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.urlBox, StringTable.ReadString(19273));
				this.urlBox.Name = StringTable.ReadString(19273);
				this.urlBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// aliasBox
				// 
				this.aliasBox.Border.Class = StringTable.ReadString(13930);
				this.aliasBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.aliasBox, StringTable.ReadString(19294));
				this.aliasBox.Name = StringTable.ReadString(19294);
				this.aliasBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// pathBox
				// 
				this.pathBox.Border.Class = StringTable.ReadString(13930);
				this.pathBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.pathBox, StringTable.ReadString(19317));
				this.pathBox.Name = StringTable.ReadString(19317);
				this.pathBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// hostBox
				// 
				this.hostBox.Border.Class = StringTable.ReadString(13930);
				this.hostBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.hostBox, StringTable.ReadString(19340));
				this.hostBox.Name = StringTable.ReadString(19340);
				this.hostBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// publishedCheck
				// 
				e.ApplyResources(this.publishedCheck, StringTable.ReadString(19357));
				this.publishedCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.publishedCheck.Name = StringTable.ReadString(19357);
				this.publishedCheck.CheckedChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// fileNameBox
				// 
				this.fileNameBox.Border.Class = StringTable.ReadString(13930);
				this.fileNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.fileNameBox, StringTable.ReadString(19380));
				this.fileNameBox.Name = StringTable.ReadString(19380);
				this.fileNameBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// fileNameLabel
				// 
				e.ApplyResources(this.fileNameLabel, StringTable.ReadString(19401));
				this.fileNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.fileNameLabel.Name = StringTable.ReadString(19401);
				// 
				// urlLabel
				// 
				e.ApplyResources(this.urlLabel, StringTable.ReadString(19432));
				this.urlLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.urlLabel.Name = StringTable.ReadString(19432);
				// 
				// aliasLabel
				// 
				e.ApplyResources(this.aliasLabel, StringTable.ReadString(19457));
				this.aliasLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.aliasLabel.Name = StringTable.ReadString(19457);
				// 
				// pathLabel
				// 
				e.ApplyResources(this.pathLabel, StringTable.ReadString(19480));
				this.pathLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.pathLabel.Name = StringTable.ReadString(19480);
				// 
				// hostLabel
				// 
				e.ApplyResources(this.hostLabel, StringTable.ReadString(19505));
				this.hostLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.hostLabel.Name = StringTable.ReadString(19505);
				// 
				// extensionLabel
				// 
				e.ApplyResources(this.extensionLabel, StringTable.ReadString(19528));
				this.extensionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.extensionLabel.Name = StringTable.ReadString(19528);
				// 
				// footerPanel
				// 
				this.footerPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.footerPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.footerPanel.Controls.Add(this.okButton);
				this.footerPanel.Controls.Add(this.cancelButton);
				this.footerPanel.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.footerPanel, StringTable.ReadString(19547));
				this.footerPanel.Name = StringTable.ReadString(19547);
				this.footerPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.footerPanel.Style.BackColor1.Color = System.Drawing.SystemColors.Window;
				this.footerPanel.Style.BackColor2.Color = System.Drawing.SystemColors.Window;
				this.footerPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.footerPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.footerPanel.Style.GradientAngle = 90;
				// 
				// okButton
				// 
				this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				e.ApplyResources(this.okButton, StringTable.ReadString(19574));
				this.okButton.Name = StringTable.ReadString(19574);
				this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.okButton.Click += new System.EventHandler(this.LoadDefaultState);
				// 
				// cancelButton
				// 
				this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				e.ApplyResources(this.cancelButton, StringTable.ReadString(19605));
				this.cancelButton.Name = StringTable.ReadString(19605);
				this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.cancelButton.Click += new System.EventHandler(this.SaveDefaultState);
				// 
				// detailsTab
				// 
				this.detailsTab.AttachedControl = this.detailsTabPanel;
				this.detailsTab.GlobalItem = false;
				this.detailsTab.Image = ((System.Drawing.Image)(ImageResources.meta));
				this.detailsTab.Name = StringTable.ReadString(19636);
				e.ApplyResources(this.detailsTab, StringTable.ReadString(19636));
				// 
				// linksTabPanel
				// 
				this.linksTabPanel.Controls.Add(this.linkFlowPanel);
				e.ApplyResources(this.linksTabPanel, StringTable.ReadString(19677));
				this.linksTabPanel.Name = StringTable.ReadString(19677);
				this.linksTabPanel.TabItem = this.linksTab;
				// 
				// linkFlowPanel
				// 
				e.ApplyResources(this.linkFlowPanel, StringTable.ReadString(19738));
				this.linkFlowPanel.BackColor = System.Drawing.SystemColors.Window;
				this.linkFlowPanel.Controls.Add(this.linkPanelA);
				this.linkFlowPanel.Controls.Add(this.linkPanelB);
				this.linkFlowPanel.Name = StringTable.ReadString(19738);
				// 
				// linkPanelA
				// 
				this.linkPanelA.CanvasColor = System.Drawing.SystemColors.Control;
				this.linkPanelA.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.linkPanelA.Controls.Add(this.hintLabel);
				this.linkPanelA.Controls.Add(this.fileNameTextBox);
				this.linkPanelA.Controls.Add(this.filterBox);
				this.linkPanelA.Controls.Add(this.filterLabel);
				this.linkPanelA.Controls.Add(this.firstCheckBox);
				this.linkPanelA.Controls.Add(this.noteLabel);
				this.linkPanelA.Controls.Add(this.cacheCheck);
				this.linkPanelA.Controls.Add(this.commentBox);
				this.linkPanelA.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.linkPanelA, StringTable.ReadString(19779));
				this.linkPanelA.Name = StringTable.ReadString(19779);
				this.linkPanelA.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.linkPanelA.Style.BackColor1.Color = System.Drawing.SystemColors.Window;
				this.linkPanelA.Style.BackColor2.Color = System.Drawing.SystemColors.Window;
				this.linkPanelA.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.linkPanelA.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.linkPanelA.Style.GradientAngle = 90;
				// 
				// hintLabel
				// 
				e.ApplyResources(this.hintLabel, StringTable.ReadString(19812));
				this.hintLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.hintLabel.Name = StringTable.ReadString(19812);
				// 
				// fileNameTextBox
				// 
				this.fileNameTextBox.Border.Class = StringTable.ReadString(13930);
				this.fileNameTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.fileNameTextBox.ButtonCustom.Visible = true;
				e.ApplyResources(this.fileNameTextBox, StringTable.ReadString(19835));
				this.fileNameTextBox.Name = StringTable.ReadString(19835);
				this.fileNameTextBox.ReadOnly = true;
				this.fileNameTextBox.ButtonCustomClick += new System.EventHandler(this.HandleFileSelected);
				this.fileNameTextBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// filterBox
				// 
				this.filterBox.Border.Class = StringTable.ReadString(13930);
				this.filterBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.filterBox, StringTable.ReadString(19856));
				this.filterBox.Name = StringTable.ReadString(19856);
				this.filterBox.TextChanged += new System.EventHandler(this.HandleNameChanged);
				// 
				// filterLabel
				// 
				e.ApplyResources(this.filterLabel, StringTable.ReadString(19883));
				this.filterLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.filterLabel.Name = StringTable.ReadString(19883);
				// 
				// firstCheckBox
				// 
				e.ApplyResources(this.firstCheckBox, StringTable.ReadString(19912));
				this.firstCheckBox.BackColor = System.Drawing.Color.Transparent;
				this.firstCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.firstCheckBox.Name = StringTable.ReadString(19912);
				this.firstCheckBox.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
				// 
				// noteLabel
				// 
				e.ApplyResources(this.noteLabel, StringTable.ReadString(19945));
				this.noteLabel.BackColor = System.Drawing.Color.Transparent;
				this.noteLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.noteLabel.Name = StringTable.ReadString(19945);
				// 
				// cacheCheck
				// 
				e.ApplyResources(this.cacheCheck, StringTable.ReadString(19970));
				this.cacheCheck.BackColor = System.Drawing.Color.Transparent;
				this.cacheCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.cacheCheck.Name = StringTable.ReadString(19970);
				this.cacheCheck.CheckedChanged += new System.EventHandler(this.OnIgnoreStyleChanged);
				// 
				// commentBox
				// 
				this.commentBox.Border.Class = StringTable.ReadString(13930);
				this.commentBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.commentBox, StringTable.ReadString(19993));
				this.commentBox.Name = StringTable.ReadString(19993);
				this.commentBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// linkPanelB
				// 
				this.linkPanelB.CanvasColor = System.Drawing.SystemColors.Control;
				this.linkPanelB.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
				this.linkPanelB.Controls.Add(this.linkBox);
				this.linkPanelB.Controls.Add(this.linkHeaderLabel);
				this.linkPanelB.DisabledBackColor = System.Drawing.Color.Empty;
				e.ApplyResources(this.linkPanelB, StringTable.ReadString(20016));
				this.linkPanelB.Name = StringTable.ReadString(20016);
				this.linkPanelB.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.linkPanelB.Style.BackColor1.Color = System.Drawing.SystemColors.Window;
				this.linkPanelB.Style.BackColor2.Color = System.Drawing.SystemColors.Window;
				this.linkPanelB.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.linkPanelB.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.linkPanelB.Style.GradientAngle = 90;
				// 
				// linkBox
				// 
				this.linkBox.Border.Class = StringTable.ReadString(13930);
				this.linkBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				e.ApplyResources(this.linkBox, StringTable.ReadString(20049));
				this.linkBox.Name = StringTable.ReadString(20049);
				this.linkBox.TextChanged += new System.EventHandler(this.HandleStateReset);
				// 
				// linkHeaderLabel
				// 
				e.ApplyResources(this.linkHeaderLabel, StringTable.ReadString(20090));
				this.linkHeaderLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.linkHeaderLabel.Name = StringTable.ReadString(20090);
				// 
				// linksTab
				// 
				this.linksTab.AttachedControl = this.linksTabPanel;
				this.linksTab.GlobalItem = false;
				this.linksTab.Image = ((System.Drawing.Image)(ImageResources.document_edit));
				this.linksTab.Name = StringTable.ReadString(20133);
				e.ApplyResources(this.linksTab, StringTable.ReadString(20133));
				// 
				// balloonTip
				// 
				this.balloonTip.CaptionImage = ((System.Drawing.Image)(ImageResources.warning));
				this.balloonTip.DefaultBalloonWidth = 350;
				this.balloonTip.ShowCloseButton = false;
				// 
				// ContentElementEditorForm
				// 
				e.ApplyResources(this, StringTable.ReadString(12588));
				this.ControlBox = false;
				this.Controls.Add(this.tabControl);
				this.Controls.Add(this.titlePanel);
				this.DoubleBuffered = true;
				this.Name = StringTable.ReadString(20178);
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
				((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
				((System.Windows.Forms.Control)(this.titlePanel)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.titlePanel)).PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.hintPictureBox)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
				((System.Windows.Forms.Control)(this.tabControl)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.generalTabPanel)).ResumeLayout(false);
				this.backPanel.ResumeLayout(false);
				this.bottomPanel.ResumeLayout(false);
				((System.Windows.Forms.Control)(this.treePanel)).ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.contentTree)).EndInit();
				((System.Windows.Forms.Control)(this.detailsTabPanel)).ResumeLayout(false);
				this.treeFlowPanel.ResumeLayout(false);
				((System.Windows.Forms.Control)(this.editorPanel)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.editorPanel)).PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.dateInput)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.orderInput)).EndInit();
				((System.Windows.Forms.Control)(this.optionsPanel)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.optionsPanel)).PerformLayout();
				((System.Windows.Forms.Control)(this.footerPanel)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.linksTabPanel)).ResumeLayout(false);
				this.linkFlowPanel.ResumeLayout(false);
				((System.Windows.Forms.Control)(this.linkPanelA)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.linkPanelA)).PerformLayout();
				((System.Windows.Forms.Control)(this.linkPanelB)).ResumeLayout(false);
				((System.Windows.Forms.Control)(this.linkPanelB)).PerformLayout();
				((System.Windows.Forms.Control)(this)).ResumeLayout(false);

		    } catch (System.Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, e);
				throw;
			}
	    }
    }
}
