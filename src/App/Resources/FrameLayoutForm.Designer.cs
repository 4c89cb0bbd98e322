namespace App.Resources
{
    public partial class FrameLayoutForm : DevComponents.DotNetBar.OfficeForm
    {
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameLayoutForm));
            this.mainPanel = new DevComponents.DotNetBar.PanelEx();
            this.htmlHeaderCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.okButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.titleLabel = new DevComponents.DotNetBar.LabelX();
            this.itemPanel = new DevComponents.DotNetBar.ItemPanel();
            this.toolbarContainer = new DevComponents.DotNetBar.ItemContainer();
            this.fileMenuItem = new DevComponents.DotNetBar.ButtonItem();
            this.layoutItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.exitItem = new DevComponents.DotNetBar.ButtonItem();
            this.editMenuItem = new DevComponents.DotNetBar.ButtonItem();
            this.copyItem = new DevComponents.DotNetBar.ButtonItem();
            this.helpMenuItem = new DevComponents.DotNetBar.ButtonItem();
            this.menuContainer = new DevComponents.DotNetBar.ItemContainer();
            this.layoutItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.helpItem = new DevComponents.DotNetBar.ButtonItem();
            this.languageItem = new DevComponents.DotNetBar.ButtonItem();
            this.htmlVersionItem = new DevComponents.DotNetBar.ButtonItem();
            this.doctypeItem = new DevComponents.DotNetBar.ButtonItem();
            this.aboutItem = new DevComponents.DotNetBar.ButtonItem();
            this.optionsGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.doctypeTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.charsetLabel = new DevComponents.DotNetBar.LabelX();
            this.encodingComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.optionItem1 = new DevComponents.Editors.ComboItem();
            this.optionItem2 = new DevComponents.Editors.ComboItem();
            this.indentInput = new DevComponents.Editors.IntegerInput();
            this.indentLabel = new DevComponents.DotNetBar.LabelX();
            this.uppercaseTagsCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.xmlPrologueCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.xmlPrologueTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.xmlPrologueLabel = new DevComponents.DotNetBar.LabelX();
            this.xmlNsCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.leftFramePanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.charsetTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.doctypeLabel = new DevComponents.DotNetBar.LabelX();
            this.leftFrameCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.optionItem3 = new DevComponents.Editors.ComboItem();
            this.optionItem4 = new DevComponents.Editors.ComboItem();
            this.leftFrameSize = new DevComponents.Editors.IntegerInput();
            this.lowerCaseLabel = new DevComponents.DotNetBar.LabelX();
            this.absoluteLinksCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lowerCaseCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.linkPrefixTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lineWidthLabel = new DevComponents.DotNetBar.LabelX();
            this.frameGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.frameSourceTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.frameSourceLabel = new DevComponents.DotNetBar.LabelX();
            this.frameTargetComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.optionItem5 = new DevComponents.Editors.ComboItem();
            this.optionItem6 = new DevComponents.Editors.ComboItem();
            this.frameBorderInput = new DevComponents.Editors.IntegerInput();
            this.frameBorderLabel = new DevComponents.DotNetBar.LabelX();
            this.closeTagsCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.frameNoResizeCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.frameNameTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.frameNameLabel = new DevComponents.DotNetBar.LabelX();
            this.noFramesGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.noFramesTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.noFramesLabel = new DevComponents.DotNetBar.LabelX();
            this.noFramesStyleComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.optionItem7 = new DevComponents.Editors.ComboItem();
            this.optionItem8 = new DevComponents.Editors.ComboItem();
            this.noFramesWidthInput = new DevComponents.Editors.IntegerInput();
            this.noFramesWidthLabel = new DevComponents.DotNetBar.LabelX();
            this.noFramesScrollCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.noFramesBorderCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.noFramesBodyTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.noFramesBodyLabel = new DevComponents.DotNetBar.LabelX();
            this.logoImage = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.footerLabel = new DevComponents.DotNetBar.LabelX();
            this.versionLabel = new DevComponents.DotNetBar.LabelX();
            this.sizeHighlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel.SuspendLayout();
            this.optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indentInput)).BeginInit();
            this.leftFramePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftFrameSize)).BeginInit();
            this.frameGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameBorderInput)).BeginInit();
            this.noFramesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noFramesWidthInput)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AccessibleDescription = null;
            this.mainPanel.AccessibleName = null;
            resources.ApplyResources(this.mainPanel, StringTable.ReadString(28244));
            this.mainPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.mainPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mainPanel.Controls.Add(this.htmlHeaderCheckBox);
            this.mainPanel.Controls.Add(this.okButton);
            this.mainPanel.Controls.Add(this.cancelButton);
            this.mainPanel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.mainPanel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(55928)));
            this.sizeHighlighter.SetHighlightOnFocus(this.mainPanel, (bool)resources.GetObject(StringTable.ReadString(55981)));
            this.mainPanel.Name = StringTable.ReadString(28244);
            this.mainPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.mainPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.mainPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.mainPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.mainPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.mainPanel.Style.GradientAngle = 90;
            // 
            // htmlHeaderCheckBox
            // 
            this.htmlHeaderCheckBox.AccessibleDescription = null;
            this.htmlHeaderCheckBox.AccessibleName = null;
            resources.ApplyResources(this.htmlHeaderCheckBox, StringTable.ReadString(56038));
            this.htmlHeaderCheckBox.BackgroundImage = null;
            this.htmlHeaderCheckBox.BackgroundStyle.Class = "";
            this.htmlHeaderCheckBox.CommandParameter = null;
            this.htmlHeaderCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.htmlHeaderCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(56067)));
            this.sizeHighlighter.SetHighlightOnFocus(this.htmlHeaderCheckBox, (bool)resources.GetObject(StringTable.ReadString(56126)));
            this.htmlHeaderCheckBox.Name = StringTable.ReadString(56038);
            this.htmlHeaderCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.okButton, StringTable.ReadString(27762));
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.okButton.CommandParameter = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.okButton, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(56189)));
            this.sizeHighlighter.SetHighlightOnFocus(this.okButton, (bool)resources.GetObject(StringTable.ReadString(56230)));
            this.okButton.Name = StringTable.ReadString(27762);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.cancelButton, StringTable.ReadString(27743));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButton.CommandParameter = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.cancelButton, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(56275)));
            this.sizeHighlighter.SetHighlightOnFocus(this.cancelButton, (bool)resources.GetObject(StringTable.ReadString(56324)));
            this.cancelButton.Name = StringTable.ReadString(27743);
            // 
            // titleLabel
            // 
            this.titleLabel.AccessibleDescription = null;
            this.titleLabel.AccessibleName = null;
            resources.ApplyResources(this.titleLabel, StringTable.ReadString(56377));
            this.titleLabel.BackgroundImage = null;
            this.titleLabel.BackgroundStyle.Class = "";
            this.titleLabel.CommandParameter = null;
            this.titleLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.titleLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(56416)));
            this.sizeHighlighter.SetHighlightOnFocus(this.titleLabel, (bool)resources.GetObject(StringTable.ReadString(56485)));
            this.titleLabel.Name = StringTable.ReadString(56377);
            // 
            // itemPanel
            // 
            this.itemPanel.AccessibleDescription = null;
            this.itemPanel.AccessibleName = null;
            resources.ApplyResources(this.itemPanel, StringTable.ReadString(56558));
            this.itemPanel.BackgroundImage = null;
            this.itemPanel.BackgroundStyle.Class = StringTable.ReadString(28727);
            this.itemPanel.ContainerControlProcessDialogKey = true;
            this.itemPanel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.itemPanel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(56595)));
            this.sizeHighlighter.SetHighlightOnFocus(this.itemPanel, (bool)resources.GetObject(StringTable.ReadString(56662)));
            this.itemPanel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolbarContainer,
            this.menuContainer});
            this.itemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel.LicenseKey = StringTable.ReadString(17642);
            this.itemPanel.MultiLine = true;
            this.itemPanel.Name = StringTable.ReadString(56558);
            // 
            // toolbarContainer
            // 
            this.toolbarContainer.BackgroundStyle.Class = "";
            resources.ApplyResources(this.toolbarContainer, StringTable.ReadString(56733));
            this.toolbarContainer.CommandParameter = null;
            this.toolbarContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.toolbarContainer.Name = StringTable.ReadString(56733);
            this.toolbarContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileMenuItem,
            this.layoutItem2,
            this.exitItem,
            this.editMenuItem,
            this.copyItem,
            this.helpMenuItem});
            // 
            // fileMenuItem
            // 
            resources.ApplyResources(this.fileMenuItem, StringTable.ReadString(56746));
            this.fileMenuItem.CommandParameter = null;
            this.fileMenuItem.Image = ImageResources.frameset1;
            this.fileMenuItem.ImagePaddingHorizontal = 20;
            this.fileMenuItem.ImagePaddingVertical = 20;
            this.fileMenuItem.Name = StringTable.ReadString(56746);
            this.fileMenuItem.OptionGroup = StringTable.ReadString(56771);
            this.fileMenuItem.CheckedChanged += new System.EventHandler(this.OnLeftRightLayoutChecked);
            this.fileMenuItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // layoutItem2
            // 
            resources.ApplyResources(this.layoutItem2, StringTable.ReadString(56808));
            this.layoutItem2.CommandParameter = null;
            this.layoutItem2.Image = ImageResources.frameset2;
            this.layoutItem2.ImagePaddingHorizontal = 20;
            this.layoutItem2.ImagePaddingVertical = 20;
            this.layoutItem2.Name = StringTable.ReadString(56808);
            this.layoutItem2.OptionGroup = StringTable.ReadString(56771);
            this.layoutItem2.CheckedChanged += new System.EventHandler(this.OnLeftRightAltLayoutChecked);
            this.layoutItem2.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // exitItem
            // 
            resources.ApplyResources(this.exitItem, StringTable.ReadString(56833));
            this.exitItem.CommandParameter = null;
            this.exitItem.Image = ImageResources.frameset3;
            this.exitItem.ImagePaddingHorizontal = 20;
            this.exitItem.ImagePaddingVertical = 20;
            this.exitItem.Name = StringTable.ReadString(56833);
            this.exitItem.OptionGroup = StringTable.ReadString(56771);
            this.exitItem.CheckedChanged += new System.EventHandler(this.OnThreeFrameLayoutChecked);
            this.exitItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // editMenuItem
            // 
            resources.ApplyResources(this.editMenuItem, StringTable.ReadString(56858));
            this.editMenuItem.CommandParameter = null;
            this.editMenuItem.Image = ImageResources.frameset4;
            this.editMenuItem.ImagePaddingHorizontal = 20;
            this.editMenuItem.ImagePaddingVertical = 20;
            this.editMenuItem.Name = StringTable.ReadString(56858);
            this.editMenuItem.OptionGroup = StringTable.ReadString(56771);
            this.editMenuItem.CheckedChanged += new System.EventHandler(this.OnTopBottomLayoutChecked);
            this.editMenuItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // copyItem
            // 
            resources.ApplyResources(this.copyItem, StringTable.ReadString(56883));
            this.copyItem.CommandParameter = null;
            this.copyItem.Image = ImageResources.frameset5;
            this.copyItem.ImagePaddingHorizontal = 20;
            this.copyItem.ImagePaddingVertical = 20;
            this.copyItem.Name = StringTable.ReadString(56883);
            this.copyItem.OptionGroup = StringTable.ReadString(56771);
            this.copyItem.CheckedChanged += new System.EventHandler(this.OnTopBottomAltLayoutChecked);
            this.copyItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // helpMenuItem
            // 
            resources.ApplyResources(this.helpMenuItem, StringTable.ReadString(56908));
            this.helpMenuItem.CommandParameter = null;
            this.helpMenuItem.Image = ImageResources.frameset6;
            this.helpMenuItem.ImagePaddingHorizontal = 20;
            this.helpMenuItem.ImagePaddingVertical = 20;
            this.helpMenuItem.Name = StringTable.ReadString(56908);
            this.helpMenuItem.OptionGroup = StringTable.ReadString(56771);
            this.helpMenuItem.CheckedChanged += new System.EventHandler(this.OnTopMiddleBottomLayoutChecked);
            this.helpMenuItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // menuContainer
            // 
            this.menuContainer.BackgroundStyle.Class = "";
            resources.ApplyResources(this.menuContainer, StringTable.ReadString(56933));
            this.menuContainer.CommandParameter = null;
            this.menuContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.menuContainer.Name = StringTable.ReadString(56933);
            this.menuContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.layoutItem6,
            this.helpItem,
            this.languageItem,
            this.htmlVersionItem,
            this.doctypeItem,
            this.aboutItem});
            // 
            // layoutItem6
            // 
            resources.ApplyResources(this.layoutItem6, StringTable.ReadString(56946));
            this.layoutItem6.CommandParameter = null;
            this.layoutItem6.Image = ImageResources.frameset7;
            this.layoutItem6.ImagePaddingHorizontal = 20;
            this.layoutItem6.ImagePaddingVertical = 20;
            this.layoutItem6.Name = StringTable.ReadString(56946);
            this.layoutItem6.OptionGroup = StringTable.ReadString(56771);
            this.layoutItem6.CheckedChanged += new System.EventHandler(this.OnTopLeftMiddleLayoutChecked);
            this.layoutItem6.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // helpItem
            // 
            resources.ApplyResources(this.helpItem, StringTable.ReadString(56971));
            this.helpItem.CommandParameter = null;
            this.helpItem.Image = ImageResources.frameset8;
            this.helpItem.ImagePaddingHorizontal = 20;
            this.helpItem.ImagePaddingVertical = 20;
            this.helpItem.Name = StringTable.ReadString(56971);
            this.helpItem.OptionGroup = StringTable.ReadString(56771);
            this.helpItem.CheckedChanged += new System.EventHandler(this.OnTopMiddleRightLayoutChecked);
            this.helpItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // languageItem
            // 
            resources.ApplyResources(this.languageItem, StringTable.ReadString(56996));
            this.languageItem.CommandParameter = null;
            this.languageItem.Image = ImageResources.frameset9;
            this.languageItem.ImagePaddingHorizontal = 20;
            this.languageItem.ImagePaddingVertical = 20;
            this.languageItem.Name = StringTable.ReadString(56996);
            this.languageItem.OptionGroup = StringTable.ReadString(56771);
            this.languageItem.CheckedChanged += new System.EventHandler(this.ApplyFourPanelLayout);
            this.languageItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // htmlVersionItem
            // 
            resources.ApplyResources(this.htmlVersionItem, StringTable.ReadString(57021));
            this.htmlVersionItem.CommandParameter = null;
            this.htmlVersionItem.Image = ImageResources.frameset10;
            this.htmlVersionItem.ImagePaddingHorizontal = 20;
            this.htmlVersionItem.ImagePaddingVertical = 20;
            this.htmlVersionItem.Name = StringTable.ReadString(57021);
            this.htmlVersionItem.OptionGroup = StringTable.ReadString(56771);
            this.htmlVersionItem.CheckedChanged += new System.EventHandler(this.ApplyThreePanelLayout);
            this.htmlVersionItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // doctypeItem
            // 
            resources.ApplyResources(this.doctypeItem, StringTable.ReadString(57048));
            this.doctypeItem.CommandParameter = null;
            this.doctypeItem.Image = ImageResources.frameset11;
            this.doctypeItem.ImagePaddingHorizontal = 20;
            this.doctypeItem.ImagePaddingVertical = 20;
            this.doctypeItem.Name = StringTable.ReadString(57048);
            this.doctypeItem.OptionGroup = StringTable.ReadString(56771);
            this.doctypeItem.CheckedChanged += new System.EventHandler(this.ApplyThreePanelAltLayout);
            this.doctypeItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // aboutItem
            // 
            resources.ApplyResources(this.aboutItem, StringTable.ReadString(57075));
            this.aboutItem.CommandParameter = null;
            this.aboutItem.Image = ImageResources.frameset12;
            this.aboutItem.ImagePaddingHorizontal = 20;
            this.aboutItem.ImagePaddingVertical = 20;
            this.aboutItem.Name = StringTable.ReadString(57075);
            this.aboutItem.OptionGroup = StringTable.ReadString(56771);
            this.aboutItem.CheckedChanged += new System.EventHandler(this.ApplyFourPanelAltLayout);
            this.aboutItem.Click += new System.EventHandler(this.SelectLayoutItem);
            // 
            // optionsGroup
            // 
            this.optionsGroup.AccessibleDescription = null;
            this.optionsGroup.AccessibleName = null;
            resources.ApplyResources(this.optionsGroup, StringTable.ReadString(57102));
            this.optionsGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.optionsGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.optionsGroup.Controls.Add(this.doctypeTextBox);
            this.optionsGroup.Controls.Add(this.charsetLabel);
            this.optionsGroup.Controls.Add(this.encodingComboBox);
            this.optionsGroup.Controls.Add(this.indentInput);
            this.optionsGroup.Controls.Add(this.indentLabel);
            this.optionsGroup.Controls.Add(this.uppercaseTagsCheckBox);
            this.optionsGroup.Controls.Add(this.xmlPrologueCheckBox);
            this.optionsGroup.Controls.Add(this.xmlPrologueTextBox);
            this.optionsGroup.Controls.Add(this.xmlPrologueLabel);
            this.optionsGroup.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.optionsGroup, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(57119)));
            this.sizeHighlighter.SetHighlightOnFocus(this.optionsGroup, (bool)resources.GetObject(StringTable.ReadString(57166)));
            this.optionsGroup.Name = StringTable.ReadString(57102);
            // 
            // 
            // 
            this.optionsGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.optionsGroup.Style.BackColorGradientAngle = 90;
            this.optionsGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.optionsGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroup.Style.BorderBottomWidth = 1;
            this.optionsGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.optionsGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroup.Style.BorderLeftWidth = 1;
            this.optionsGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroup.Style.BorderRightWidth = 1;
            this.optionsGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroup.Style.BorderTopWidth = 1;
            this.optionsGroup.Style.Class = "";
            this.optionsGroup.Style.CornerDiameter = 4;
            this.optionsGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.optionsGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.optionsGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.optionsGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.optionsGroup.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.optionsGroup.StyleMouseOver.Class = "";
            // 
            // doctypeTextBox
            // 
            this.doctypeTextBox.AccessibleDescription = null;
            this.doctypeTextBox.AccessibleName = null;
            resources.ApplyResources(this.doctypeTextBox, StringTable.ReadString(57217));
            this.doctypeTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.doctypeTextBox.Border.Class = StringTable.ReadString(13930);
            this.doctypeTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(57232));
            this.doctypeTextBox.ButtonCustom.Image = null;
            this.doctypeTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(57305));
            this.doctypeTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(57356));
            this.doctypeTextBox.ButtonCustom2.Image = null;
            this.doctypeTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(57431));
            this.doctypeTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.doctypeTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(57484)));
            this.sizeHighlighter.SetHighlightOnFocus(this.doctypeTextBox, (bool)resources.GetObject(StringTable.ReadString(57529)));
            this.doctypeTextBox.Name = StringTable.ReadString(57217);
            // 
            // charsetLabel
            // 
            this.charsetLabel.AccessibleDescription = null;
            this.charsetLabel.AccessibleName = null;
            resources.ApplyResources(this.charsetLabel, StringTable.ReadString(57578));
            this.charsetLabel.BackColor = System.Drawing.Color.Transparent;
            this.charsetLabel.BackgroundImage = null;
            this.charsetLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.charsetLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.charsetLabel.BackgroundStyle.Class = "";
            this.charsetLabel.CommandParameter = null;
            this.charsetLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.charsetLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(57595)));
            this.sizeHighlighter.SetHighlightOnFocus(this.charsetLabel, (bool)resources.GetObject(StringTable.ReadString(57642)));
            this.charsetLabel.Name = StringTable.ReadString(57578);
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.AccessibleDescription = null;
            this.encodingComboBox.AccessibleName = null;
            resources.ApplyResources(this.encodingComboBox, StringTable.ReadString(57693));
            this.encodingComboBox.BackgroundImage = null;
            this.encodingComboBox.CommandParameter = null;
            this.encodingComboBox.DisplayMember = StringTable.ReadString(17070);
            this.encodingComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingComboBox.Font = null;
            this.encodingComboBox.FormattingEnabled = true;
            this.sizeHighlighter.SetHighlightColor(this.encodingComboBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(57718)));
            this.sizeHighlighter.SetHighlightOnFocus(this.encodingComboBox, (bool)resources.GetObject(StringTable.ReadString(57773)));
            this.encodingComboBox.Items.AddRange(new object[] {
            this.optionItem1,
            this.optionItem2});
            this.encodingComboBox.Name = StringTable.ReadString(57693);
            this.encodingComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // optionItem1
            // 
            this.optionItem1.Image = null;
            resources.ApplyResources(this.optionItem1, StringTable.ReadString(57832));
            // 
            // optionItem2
            // 
            this.optionItem2.Image = null;
            resources.ApplyResources(this.optionItem2, StringTable.ReadString(57853));
            // 
            // indentInput
            // 
            this.indentInput.AccessibleDescription = null;
            this.indentInput.AccessibleName = null;
            resources.ApplyResources(this.indentInput, StringTable.ReadString(57876));
            this.indentInput.BackgroundImage = null;
            // 
            // 
            // 
            this.indentInput.BackgroundStyle.Class = StringTable.ReadString(13598);
            this.indentInput.ButtonClear.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(57891));
            this.indentInput.ButtonClear.Image = null;
            this.indentInput.ButtonClear.Text = resources.GetString(StringTable.ReadString(57962));
            this.indentInput.ButtonClear.Visible = true;
            this.indentInput.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(58011));
            this.indentInput.ButtonCustom.Image = null;
            this.indentInput.ButtonCustom.Text = resources.GetString(StringTable.ReadString(58084));
            this.indentInput.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(58135));
            this.indentInput.ButtonCustom2.Image = null;
            this.indentInput.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(58210));
            this.indentInput.ButtonDropDown.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(58263));
            this.indentInput.ButtonDropDown.Image = null;
            this.indentInput.ButtonDropDown.Text = resources.GetString(StringTable.ReadString(58340));
            this.indentInput.ButtonFreeText.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(58395));
            this.indentInput.ButtonFreeText.Image = null;
            this.indentInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.indentInput.ButtonFreeText.Text = resources.GetString(StringTable.ReadString(58472));
            this.indentInput.CommandParameter = null;
            this.indentInput.FocusHighlightColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.indentInput.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.indentInput, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(58527)));
            this.sizeHighlighter.SetHighlightOnFocus(this.indentInput, (bool)resources.GetObject(StringTable.ReadString(58572)));
            this.indentInput.MinValue = 1;
            this.indentInput.Name = StringTable.ReadString(57876);
            this.indentInput.ShowUpDown = true;
            this.indentInput.Value = 1;
            this.indentInput.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.ClearTopFrameChoice);
            this.indentInput.ValueChanged += new System.EventHandler(this.DefaultTopFrameChoice);
            // 
            // indentLabel
            // 
            this.indentLabel.AccessibleDescription = null;
            this.indentLabel.AccessibleName = null;
            resources.ApplyResources(this.indentLabel, StringTable.ReadString(58621));
            this.indentLabel.BackColor = System.Drawing.Color.Transparent;
            this.indentLabel.BackgroundImage = null;
            this.indentLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.indentLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.indentLabel.BackgroundStyle.Class = "";
            this.indentLabel.CommandParameter = null;
            this.indentLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.indentLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(58638)));
            this.sizeHighlighter.SetHighlightOnFocus(this.indentLabel, (bool)resources.GetObject(StringTable.ReadString(58685)));
            this.indentLabel.Name = StringTable.ReadString(58621);
            // 
            // uppercaseTagsCheckBox
            // 
            this.uppercaseTagsCheckBox.AccessibleDescription = null;
            this.uppercaseTagsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.uppercaseTagsCheckBox, StringTable.ReadString(58736));
            this.uppercaseTagsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uppercaseTagsCheckBox.BackgroundImage = null;
            this.uppercaseTagsCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.uppercaseTagsCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.uppercaseTagsCheckBox.BackgroundStyle.Class = "";
            this.uppercaseTagsCheckBox.CommandParameter = null;
            this.uppercaseTagsCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.uppercaseTagsCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(58755)));
            this.sizeHighlighter.SetHighlightOnFocus(this.uppercaseTagsCheckBox, (bool)resources.GetObject(StringTable.ReadString(58804)));
            this.uppercaseTagsCheckBox.Name = StringTable.ReadString(58736);
            this.uppercaseTagsCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // xmlPrologueCheckBox
            // 
            this.xmlPrologueCheckBox.AccessibleDescription = null;
            this.xmlPrologueCheckBox.AccessibleName = null;
            resources.ApplyResources(this.xmlPrologueCheckBox, StringTable.ReadString(58857));
            this.xmlPrologueCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.xmlPrologueCheckBox.BackgroundImage = null;
            this.xmlPrologueCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.xmlPrologueCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.xmlPrologueCheckBox.BackgroundStyle.Class = "";
            this.xmlPrologueCheckBox.Checked = true;
            this.xmlPrologueCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.xmlPrologueCheckBox.CheckValue = null;
            this.xmlPrologueCheckBox.CommandParameter = null;
            this.xmlPrologueCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.xmlPrologueCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(58884)));
            this.sizeHighlighter.SetHighlightOnFocus(this.xmlPrologueCheckBox, (bool)resources.GetObject(StringTable.ReadString(58941)));
            this.xmlPrologueCheckBox.Name = StringTable.ReadString(58857);
            this.xmlPrologueCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.xmlPrologueCheckBox.ThreeState = true;
            // 
            // xmlPrologueTextBox
            // 
            this.xmlPrologueTextBox.AccessibleDescription = null;
            this.xmlPrologueTextBox.AccessibleName = null;
            resources.ApplyResources(this.xmlPrologueTextBox, StringTable.ReadString(59002));
            this.xmlPrologueTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.xmlPrologueTextBox.Border.Class = StringTable.ReadString(13930);
            this.xmlPrologueTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(59021));
            this.xmlPrologueTextBox.ButtonCustom.Image = null;
            this.xmlPrologueTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(59098));
            this.xmlPrologueTextBox.ButtonCustom.Visible = true;
            this.xmlPrologueTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(59153));
            this.xmlPrologueTextBox.ButtonCustom2.Image = null;
            this.xmlPrologueTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(59232));
            this.xmlPrologueTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.xmlPrologueTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(59289)));
            this.sizeHighlighter.SetHighlightOnFocus(this.xmlPrologueTextBox, (bool)resources.GetObject(StringTable.ReadString(59338)));
            this.xmlPrologueTextBox.Name = StringTable.ReadString(59002);
            this.xmlPrologueTextBox.ButtonCustomClick += new System.EventHandler(this.BrowseForFile);
            // 
            // xmlPrologueLabel
            // 
            this.xmlPrologueLabel.AccessibleDescription = null;
            this.xmlPrologueLabel.AccessibleName = null;
            resources.ApplyResources(this.xmlPrologueLabel, StringTable.ReadString(59391));
            this.xmlPrologueLabel.BackColor = System.Drawing.Color.Transparent;
            this.xmlPrologueLabel.BackgroundImage = null;
            this.xmlPrologueLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.xmlPrologueLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.xmlPrologueLabel.BackgroundStyle.Class = "";
            this.xmlPrologueLabel.CommandParameter = null;
            this.xmlPrologueLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.xmlPrologueLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(59412)));
            this.sizeHighlighter.SetHighlightOnFocus(this.xmlPrologueLabel, (bool)resources.GetObject(StringTable.ReadString(59463)));
            this.xmlPrologueLabel.Name = StringTable.ReadString(59391);
            // 
            // xmlNsCheckBox
            // 
            this.xmlNsCheckBox.AccessibleDescription = null;
            this.xmlNsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.xmlNsCheckBox, StringTable.ReadString(59518));
            this.xmlNsCheckBox.BackgroundImage = null;
            this.xmlNsCheckBox.BackgroundStyle.Class = "";
            this.xmlNsCheckBox.CommandParameter = null;
            this.xmlNsCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.xmlNsCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(59551)));
            this.sizeHighlighter.SetHighlightOnFocus(this.xmlNsCheckBox, (bool)resources.GetObject(StringTable.ReadString(59614)));
            this.xmlNsCheckBox.Name = StringTable.ReadString(59518);
            this.xmlNsCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // leftFramePanel
            // 
            this.leftFramePanel.AccessibleDescription = null;
            this.leftFramePanel.AccessibleName = null;
            resources.ApplyResources(this.leftFramePanel, StringTable.ReadString(59681));
            this.leftFramePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.leftFramePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.leftFramePanel.Controls.Add(this.charsetTextBox);
            this.leftFramePanel.Controls.Add(this.doctypeLabel);
            this.leftFramePanel.Controls.Add(this.leftFrameCombo);
            this.leftFramePanel.Controls.Add(this.leftFrameSize);
            this.leftFramePanel.Controls.Add(this.lowerCaseLabel);
            this.leftFramePanel.Controls.Add(this.absoluteLinksCheckBox);
            this.leftFramePanel.Controls.Add(this.lowerCaseCheckBox);
            this.leftFramePanel.Controls.Add(this.linkPrefixTextBox);
            this.leftFramePanel.Controls.Add(this.lineWidthLabel);
            this.leftFramePanel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.leftFramePanel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(59698)));
            this.sizeHighlighter.SetHighlightOnFocus(this.leftFramePanel, (bool)resources.GetObject(StringTable.ReadString(59745)));
            this.leftFramePanel.Name = StringTable.ReadString(59681);
            // 
            // 
            // 
            this.leftFramePanel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.leftFramePanel.Style.BackColorGradientAngle = 90;
            this.leftFramePanel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.leftFramePanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.leftFramePanel.Style.BorderBottomWidth = 1;
            this.leftFramePanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.leftFramePanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.leftFramePanel.Style.BorderLeftWidth = 1;
            this.leftFramePanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.leftFramePanel.Style.BorderRightWidth = 1;
            this.leftFramePanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.leftFramePanel.Style.BorderTopWidth = 1;
            this.leftFramePanel.Style.Class = "";
            this.leftFramePanel.Style.CornerDiameter = 4;
            this.leftFramePanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.leftFramePanel.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.leftFramePanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.leftFramePanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.leftFramePanel.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.leftFramePanel.StyleMouseOver.Class = "";
            // 
            // charsetTextBox
            // 
            this.charsetTextBox.AccessibleDescription = null;
            this.charsetTextBox.AccessibleName = null;
            resources.ApplyResources(this.charsetTextBox, StringTable.ReadString(59796));
            this.charsetTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.charsetTextBox.Border.Class = StringTable.ReadString(13930);
            this.charsetTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(59811));
            this.charsetTextBox.ButtonCustom.Image = null;
            this.charsetTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(59884));
            this.charsetTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(59935));
            this.charsetTextBox.ButtonCustom2.Image = null;
            this.charsetTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(60010));
            this.charsetTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.charsetTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(60063)));
            this.sizeHighlighter.SetHighlightOnFocus(this.charsetTextBox, (bool)resources.GetObject(StringTable.ReadString(60108)));
            this.charsetTextBox.Name = StringTable.ReadString(59796);
            // 
            // doctypeLabel
            // 
            this.doctypeLabel.AccessibleDescription = null;
            this.doctypeLabel.AccessibleName = null;
            resources.ApplyResources(this.doctypeLabel, StringTable.ReadString(60157));
            this.doctypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.doctypeLabel.BackgroundImage = null;
            this.doctypeLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.doctypeLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.doctypeLabel.BackgroundStyle.Class = "";
            this.doctypeLabel.CommandParameter = null;
            this.doctypeLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.doctypeLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(60174)));
            this.sizeHighlighter.SetHighlightOnFocus(this.doctypeLabel, (bool)resources.GetObject(StringTable.ReadString(60221)));
            this.doctypeLabel.Name = StringTable.ReadString(60157);
            // 
            // leftFrameCombo
            // 
            this.leftFrameCombo.AccessibleDescription = null;
            this.leftFrameCombo.AccessibleName = null;
            resources.ApplyResources(this.leftFrameCombo, StringTable.ReadString(60272));
            this.leftFrameCombo.BackgroundImage = null;
            this.leftFrameCombo.CommandParameter = null;
            this.leftFrameCombo.DisplayMember = StringTable.ReadString(17070);
            this.leftFrameCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.leftFrameCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leftFrameCombo.Font = null;
            this.leftFrameCombo.FormattingEnabled = true;
            this.sizeHighlighter.SetHighlightColor(this.leftFrameCombo, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(60297)));
            this.sizeHighlighter.SetHighlightOnFocus(this.leftFrameCombo, (bool)resources.GetObject(StringTable.ReadString(60352)));
            this.leftFrameCombo.Items.AddRange(new object[] {
            this.optionItem3,
            this.optionItem4});
            this.leftFrameCombo.Name = StringTable.ReadString(60272);
            this.leftFrameCombo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // optionItem3
            // 
            this.optionItem3.Image = null;
            resources.ApplyResources(this.optionItem3, StringTable.ReadString(60411));
            // 
            // optionItem4
            // 
            this.optionItem4.Image = null;
            resources.ApplyResources(this.optionItem4, StringTable.ReadString(60432));
            // 
            // leftFrameSize
            // 
            this.leftFrameSize.AccessibleDescription = null;
            this.leftFrameSize.AccessibleName = null;
            resources.ApplyResources(this.leftFrameSize, StringTable.ReadString(60455));
            this.leftFrameSize.BackgroundImage = null;
            // 
            // 
            // 
            this.leftFrameSize.BackgroundStyle.Class = StringTable.ReadString(13598);
            this.leftFrameSize.ButtonClear.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(60470));
            this.leftFrameSize.ButtonClear.Image = null;
            this.leftFrameSize.ButtonClear.Text = resources.GetString(StringTable.ReadString(60541));
            this.leftFrameSize.ButtonClear.Visible = true;
            this.leftFrameSize.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(60590));
            this.leftFrameSize.ButtonCustom.Image = null;
            this.leftFrameSize.ButtonCustom.Text = resources.GetString(StringTable.ReadString(60663));
            this.leftFrameSize.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(60714));
            this.leftFrameSize.ButtonCustom2.Image = null;
            this.leftFrameSize.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(60789));
            this.leftFrameSize.ButtonDropDown.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(60842));
            this.leftFrameSize.ButtonDropDown.Image = null;
            this.leftFrameSize.ButtonDropDown.Text = resources.GetString(StringTable.ReadString(60919));
            this.leftFrameSize.ButtonFreeText.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(60974));
            this.leftFrameSize.ButtonFreeText.Image = null;
            this.leftFrameSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.leftFrameSize.ButtonFreeText.Text = resources.GetString(StringTable.ReadString(61051));
            this.leftFrameSize.CommandParameter = null;
            this.leftFrameSize.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.leftFrameSize, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61106)));
            this.sizeHighlighter.SetHighlightOnFocus(this.leftFrameSize, (bool)resources.GetObject(StringTable.ReadString(61151)));
            this.leftFrameSize.MinValue = 1;
            this.leftFrameSize.Name = StringTable.ReadString(60455);
            this.leftFrameSize.ShowUpDown = true;
            this.leftFrameSize.Value = 1;
            this.leftFrameSize.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.ClearLeftFrameChoice);
            this.leftFrameSize.ValueChanged += new System.EventHandler(this.DefaultLeftFrameChoice);
            // 
            // lowerCaseLabel
            // 
            this.lowerCaseLabel.AccessibleDescription = null;
            this.lowerCaseLabel.AccessibleName = null;
            resources.ApplyResources(this.lowerCaseLabel, StringTable.ReadString(61200));
            this.lowerCaseLabel.BackColor = System.Drawing.Color.Transparent;
            this.lowerCaseLabel.BackgroundImage = null;
            this.lowerCaseLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.lowerCaseLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.lowerCaseLabel.BackgroundStyle.Class = "";
            this.lowerCaseLabel.CommandParameter = null;
            this.lowerCaseLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.lowerCaseLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61217)));
            this.sizeHighlighter.SetHighlightOnFocus(this.lowerCaseLabel, (bool)resources.GetObject(StringTable.ReadString(61264)));
            this.lowerCaseLabel.Name = StringTable.ReadString(61200);
            // 
            // absoluteLinksCheckBox
            // 
            this.absoluteLinksCheckBox.AccessibleDescription = null;
            this.absoluteLinksCheckBox.AccessibleName = null;
            resources.ApplyResources(this.absoluteLinksCheckBox, StringTable.ReadString(61315));
            this.absoluteLinksCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.absoluteLinksCheckBox.BackgroundImage = null;
            this.absoluteLinksCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.absoluteLinksCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.absoluteLinksCheckBox.BackgroundStyle.Class = "";
            this.absoluteLinksCheckBox.CommandParameter = null;
            this.absoluteLinksCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.absoluteLinksCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61334)));
            this.sizeHighlighter.SetHighlightOnFocus(this.absoluteLinksCheckBox, (bool)resources.GetObject(StringTable.ReadString(61383)));
            this.absoluteLinksCheckBox.Name = StringTable.ReadString(61315);
            this.absoluteLinksCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lowerCaseCheckBox
            // 
            this.lowerCaseCheckBox.AccessibleDescription = null;
            this.lowerCaseCheckBox.AccessibleName = null;
            resources.ApplyResources(this.lowerCaseCheckBox, StringTable.ReadString(61436));
            this.lowerCaseCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.lowerCaseCheckBox.BackgroundImage = null;
            this.lowerCaseCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.lowerCaseCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.lowerCaseCheckBox.BackgroundStyle.Class = "";
            this.lowerCaseCheckBox.Checked = true;
            this.lowerCaseCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.lowerCaseCheckBox.CheckValue = null;
            this.lowerCaseCheckBox.CommandParameter = null;
            this.lowerCaseCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.lowerCaseCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61463)));
            this.sizeHighlighter.SetHighlightOnFocus(this.lowerCaseCheckBox, (bool)resources.GetObject(StringTable.ReadString(61520)));
            this.lowerCaseCheckBox.Name = StringTable.ReadString(61436);
            this.lowerCaseCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lowerCaseCheckBox.ThreeState = true;
            // 
            // linkPrefixTextBox
            // 
            this.linkPrefixTextBox.AccessibleDescription = null;
            this.linkPrefixTextBox.AccessibleName = null;
            resources.ApplyResources(this.linkPrefixTextBox, StringTable.ReadString(61581));
            this.linkPrefixTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.linkPrefixTextBox.Border.Class = StringTable.ReadString(13930);
            this.linkPrefixTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(61600));
            this.linkPrefixTextBox.ButtonCustom.Image = null;
            this.linkPrefixTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(61677));
            this.linkPrefixTextBox.ButtonCustom.Visible = true;
            this.linkPrefixTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(61732));
            this.linkPrefixTextBox.ButtonCustom2.Image = null;
            this.linkPrefixTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(61811));
            this.linkPrefixTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.linkPrefixTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61868)));
            this.sizeHighlighter.SetHighlightOnFocus(this.linkPrefixTextBox, (bool)resources.GetObject(StringTable.ReadString(61917)));
            this.linkPrefixTextBox.Name = StringTable.ReadString(61581);
            this.linkPrefixTextBox.ButtonCustomClick += new System.EventHandler(this.BrowseForFile);
            // 
            // lineWidthLabel
            // 
            this.lineWidthLabel.AccessibleDescription = null;
            this.lineWidthLabel.AccessibleName = null;
            resources.ApplyResources(this.lineWidthLabel, StringTable.ReadString(61970));
            this.lineWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.lineWidthLabel.BackgroundImage = null;
            this.lineWidthLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.lineWidthLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.lineWidthLabel.BackgroundStyle.Class = "";
            this.lineWidthLabel.CommandParameter = null;
            this.lineWidthLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.lineWidthLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(61991)));
            this.sizeHighlighter.SetHighlightOnFocus(this.lineWidthLabel, (bool)resources.GetObject(StringTable.ReadString(62042)));
            this.lineWidthLabel.Name = StringTable.ReadString(61970);
            // 
            // frameGroup
            // 
            this.frameGroup.AccessibleDescription = null;
            this.frameGroup.AccessibleName = null;
            resources.ApplyResources(this.frameGroup, StringTable.ReadString(62097));
            this.frameGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.frameGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.frameGroup.Controls.Add(this.frameSourceTextBox);
            this.frameGroup.Controls.Add(this.frameSourceLabel);
            this.frameGroup.Controls.Add(this.frameTargetComboBox);
            this.frameGroup.Controls.Add(this.frameBorderInput);
            this.frameGroup.Controls.Add(this.frameBorderLabel);
            this.frameGroup.Controls.Add(this.closeTagsCheckBox);
            this.frameGroup.Controls.Add(this.frameNoResizeCheckBox);
            this.frameGroup.Controls.Add(this.frameNameTextBox);
            this.frameGroup.Controls.Add(this.frameNameLabel);
            this.frameGroup.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameGroup, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(62114)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameGroup, (bool)resources.GetObject(StringTable.ReadString(62161)));
            this.frameGroup.Name = StringTable.ReadString(62097);
            // 
            // 
            // 
            this.frameGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.frameGroup.Style.BackColorGradientAngle = 90;
            this.frameGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.frameGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameGroup.Style.BorderBottomWidth = 1;
            this.frameGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.frameGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameGroup.Style.BorderLeftWidth = 1;
            this.frameGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameGroup.Style.BorderRightWidth = 1;
            this.frameGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.frameGroup.Style.BorderTopWidth = 1;
            this.frameGroup.Style.Class = "";
            this.frameGroup.Style.CornerDiameter = 4;
            this.frameGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.frameGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.frameGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.frameGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.frameGroup.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.frameGroup.StyleMouseOver.Class = "";
            // 
            // frameSourceTextBox
            // 
            this.frameSourceTextBox.AccessibleDescription = null;
            this.frameSourceTextBox.AccessibleName = null;
            resources.ApplyResources(this.frameSourceTextBox, StringTable.ReadString(62212));
            this.frameSourceTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.frameSourceTextBox.Border.Class = StringTable.ReadString(13930);
            this.frameSourceTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(62227));
            this.frameSourceTextBox.ButtonCustom.Image = null;
            this.frameSourceTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(62300));
            this.frameSourceTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(62351));
            this.frameSourceTextBox.ButtonCustom2.Image = null;
            this.frameSourceTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(62426));
            this.frameSourceTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameSourceTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(62479)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameSourceTextBox, (bool)resources.GetObject(StringTable.ReadString(62524)));
            this.frameSourceTextBox.Name = StringTable.ReadString(62212);
            // 
            // frameSourceLabel
            // 
            this.frameSourceLabel.AccessibleDescription = null;
            this.frameSourceLabel.AccessibleName = null;
            resources.ApplyResources(this.frameSourceLabel, StringTable.ReadString(62573));
            this.frameSourceLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameSourceLabel.BackgroundImage = null;
            this.frameSourceLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.frameSourceLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.frameSourceLabel.BackgroundStyle.Class = "";
            this.frameSourceLabel.CommandParameter = null;
            this.frameSourceLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameSourceLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(62590)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameSourceLabel, (bool)resources.GetObject(StringTable.ReadString(62637)));
            this.frameSourceLabel.Name = StringTable.ReadString(62573);
            // 
            // frameTargetComboBox
            // 
            this.frameTargetComboBox.AccessibleDescription = null;
            this.frameTargetComboBox.AccessibleName = null;
            resources.ApplyResources(this.frameTargetComboBox, StringTable.ReadString(62688));
            this.frameTargetComboBox.BackgroundImage = null;
            this.frameTargetComboBox.CommandParameter = null;
            this.frameTargetComboBox.DisplayMember = StringTable.ReadString(17070);
            this.frameTargetComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.frameTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frameTargetComboBox.Font = null;
            this.frameTargetComboBox.FormattingEnabled = true;
            this.sizeHighlighter.SetHighlightColor(this.frameTargetComboBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(62713)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameTargetComboBox, (bool)resources.GetObject(StringTable.ReadString(62768)));
            this.frameTargetComboBox.Items.AddRange(new object[] {
            this.optionItem5,
            this.optionItem6});
            this.frameTargetComboBox.Name = StringTable.ReadString(62688);
            this.frameTargetComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // optionItem5
            // 
            this.optionItem5.Image = null;
            resources.ApplyResources(this.optionItem5, StringTable.ReadString(62827));
            // 
            // optionItem6
            // 
            this.optionItem6.Image = null;
            resources.ApplyResources(this.optionItem6, StringTable.ReadString(62848));
            // 
            // frameBorderInput
            // 
            this.frameBorderInput.AccessibleDescription = null;
            this.frameBorderInput.AccessibleName = null;
            resources.ApplyResources(this.frameBorderInput, StringTable.ReadString(62871));
            this.frameBorderInput.BackgroundImage = null;
            // 
            // 
            // 
            this.frameBorderInput.BackgroundStyle.Class = StringTable.ReadString(13598);
            this.frameBorderInput.ButtonClear.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(62886));
            this.frameBorderInput.ButtonClear.Image = null;
            this.frameBorderInput.ButtonClear.Text = resources.GetString(StringTable.ReadString(62957));
            this.frameBorderInput.ButtonClear.Visible = true;
            this.frameBorderInput.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(63006));
            this.frameBorderInput.ButtonCustom.Image = null;
            this.frameBorderInput.ButtonCustom.Text = resources.GetString(StringTable.ReadString(63079));
            this.frameBorderInput.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(63130));
            this.frameBorderInput.ButtonCustom2.Image = null;
            this.frameBorderInput.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(63205));
            this.frameBorderInput.ButtonDropDown.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(63258));
            this.frameBorderInput.ButtonDropDown.Image = null;
            this.frameBorderInput.ButtonDropDown.Text = resources.GetString(StringTable.ReadString(63335));
            this.frameBorderInput.ButtonFreeText.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(63390));
            this.frameBorderInput.ButtonFreeText.Image = null;
            this.frameBorderInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.frameBorderInput.ButtonFreeText.Text = resources.GetString(StringTable.ReadString(63467));
            this.frameBorderInput.CommandParameter = null;
            this.frameBorderInput.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameBorderInput, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(63522)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameBorderInput, (bool)resources.GetObject(StringTable.ReadString(63567)));
            this.frameBorderInput.MinValue = 1;
            this.frameBorderInput.Name = StringTable.ReadString(62871);
            this.frameBorderInput.ShowUpDown = true;
            this.frameBorderInput.Value = 1;
            this.frameBorderInput.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.ClearMiddleFrameChoice);
            this.frameBorderInput.ValueChanged += new System.EventHandler(this.DefaultMiddleFrameChoice);
            // 
            // frameBorderLabel
            // 
            this.frameBorderLabel.AccessibleDescription = null;
            this.frameBorderLabel.AccessibleName = null;
            resources.ApplyResources(this.frameBorderLabel, StringTable.ReadString(63616));
            this.frameBorderLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameBorderLabel.BackgroundImage = null;
            this.frameBorderLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.frameBorderLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.frameBorderLabel.BackgroundStyle.Class = "";
            this.frameBorderLabel.CommandParameter = null;
            this.frameBorderLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameBorderLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(63633)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameBorderLabel, (bool)resources.GetObject(StringTable.ReadString(63680)));
            this.frameBorderLabel.Name = StringTable.ReadString(63616);
            // 
            // closeTagsCheckBox
            // 
            this.closeTagsCheckBox.AccessibleDescription = null;
            this.closeTagsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.closeTagsCheckBox, StringTable.ReadString(63731));
            this.closeTagsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.closeTagsCheckBox.BackgroundImage = null;
            this.closeTagsCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.closeTagsCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.closeTagsCheckBox.BackgroundStyle.Class = "";
            this.closeTagsCheckBox.CommandParameter = null;
            this.closeTagsCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.closeTagsCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(63750)));
            this.sizeHighlighter.SetHighlightOnFocus(this.closeTagsCheckBox, (bool)resources.GetObject(StringTable.ReadString(63799)));
            this.closeTagsCheckBox.Name = StringTable.ReadString(63731);
            this.closeTagsCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // frameNoResizeCheckBox
            // 
            this.frameNoResizeCheckBox.AccessibleDescription = null;
            this.frameNoResizeCheckBox.AccessibleName = null;
            resources.ApplyResources(this.frameNoResizeCheckBox, StringTable.ReadString(63852));
            this.frameNoResizeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.frameNoResizeCheckBox.BackgroundImage = null;
            this.frameNoResizeCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.frameNoResizeCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.frameNoResizeCheckBox.BackgroundStyle.Class = "";
            this.frameNoResizeCheckBox.Checked = true;
            this.frameNoResizeCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.frameNoResizeCheckBox.CheckValue = null;
            this.frameNoResizeCheckBox.CommandParameter = null;
            this.frameNoResizeCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameNoResizeCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(63879)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameNoResizeCheckBox, (bool)resources.GetObject(StringTable.ReadString(63936)));
            this.frameNoResizeCheckBox.Name = StringTable.ReadString(63852);
            this.frameNoResizeCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.frameNoResizeCheckBox.ThreeState = true;
            // 
            // frameNameTextBox
            // 
            this.frameNameTextBox.AccessibleDescription = null;
            this.frameNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.frameNameTextBox, StringTable.ReadString(63997));
            this.frameNameTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.frameNameTextBox.Border.Class = StringTable.ReadString(13930);
            this.frameNameTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(64016));
            this.frameNameTextBox.ButtonCustom.Image = null;
            this.frameNameTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(64093));
            this.frameNameTextBox.ButtonCustom.Visible = true;
            this.frameNameTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(64148));
            this.frameNameTextBox.ButtonCustom2.Image = null;
            this.frameNameTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(64227));
            this.frameNameTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameNameTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(64284)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameNameTextBox, (bool)resources.GetObject(StringTable.ReadString(64333)));
            this.frameNameTextBox.Name = StringTable.ReadString(63997);
            this.frameNameTextBox.ButtonCustomClick += new System.EventHandler(this.BrowseForFile);
            // 
            // frameNameLabel
            // 
            this.frameNameLabel.AccessibleDescription = null;
            this.frameNameLabel.AccessibleName = null;
            resources.ApplyResources(this.frameNameLabel, StringTable.ReadString(64386));
            this.frameNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameNameLabel.BackgroundImage = null;
            this.frameNameLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.frameNameLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.frameNameLabel.BackgroundStyle.Class = "";
            this.frameNameLabel.CommandParameter = null;
            this.frameNameLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.frameNameLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(64407)));
            this.sizeHighlighter.SetHighlightOnFocus(this.frameNameLabel, (bool)resources.GetObject(StringTable.ReadString(64458)));
            this.frameNameLabel.Name = StringTable.ReadString(64386);
            // 
            // noFramesGroup
            // 
            this.noFramesGroup.AccessibleDescription = null;
            this.noFramesGroup.AccessibleName = null;
            resources.ApplyResources(this.noFramesGroup, StringTable.ReadString(64513));
            this.noFramesGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.noFramesGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.noFramesGroup.Controls.Add(this.noFramesTextBox);
            this.noFramesGroup.Controls.Add(this.noFramesLabel);
            this.noFramesGroup.Controls.Add(this.noFramesStyleComboBox);
            this.noFramesGroup.Controls.Add(this.noFramesWidthInput);
            this.noFramesGroup.Controls.Add(this.noFramesWidthLabel);
            this.noFramesGroup.Controls.Add(this.noFramesScrollCheckBox);
            this.noFramesGroup.Controls.Add(this.noFramesBorderCheckBox);
            this.noFramesGroup.Controls.Add(this.noFramesBodyTextBox);
            this.noFramesGroup.Controls.Add(this.noFramesBodyLabel);
            this.noFramesGroup.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesGroup, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(64530)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesGroup, (bool)resources.GetObject(StringTable.ReadString(64577)));
            this.noFramesGroup.Name = StringTable.ReadString(64513);
            // 
            // 
            // 
            this.noFramesGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.noFramesGroup.Style.BackColorGradientAngle = 90;
            this.noFramesGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.noFramesGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.noFramesGroup.Style.BorderBottomWidth = 1;
            this.noFramesGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.noFramesGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.noFramesGroup.Style.BorderLeftWidth = 1;
            this.noFramesGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.noFramesGroup.Style.BorderRightWidth = 1;
            this.noFramesGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.noFramesGroup.Style.BorderTopWidth = 1;
            this.noFramesGroup.Style.Class = "";
            this.noFramesGroup.Style.CornerDiameter = 4;
            this.noFramesGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.noFramesGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.noFramesGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.noFramesGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.noFramesGroup.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.noFramesGroup.StyleMouseOver.Class = "";
            // 
            // noFramesTextBox
            // 
            this.noFramesTextBox.AccessibleDescription = null;
            this.noFramesTextBox.AccessibleName = null;
            resources.ApplyResources(this.noFramesTextBox, StringTable.ReadString(64628));
            this.noFramesTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.noFramesTextBox.Border.Class = StringTable.ReadString(13930);
            this.noFramesTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(64643));
            this.noFramesTextBox.ButtonCustom.Image = null;
            this.noFramesTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(64716));
            this.noFramesTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(64767));
            this.noFramesTextBox.ButtonCustom2.Image = null;
            this.noFramesTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(64842));
            this.noFramesTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(64895)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesTextBox, (bool)resources.GetObject(StringTable.ReadString(64940)));
            this.noFramesTextBox.Name = StringTable.ReadString(64628);
            // 
            // noFramesLabel
            // 
            this.noFramesLabel.AccessibleDescription = null;
            this.noFramesLabel.AccessibleName = null;
            resources.ApplyResources(this.noFramesLabel, StringTable.ReadString(64989));
            this.noFramesLabel.BackColor = System.Drawing.Color.Transparent;
            this.noFramesLabel.BackgroundImage = null;
            this.noFramesLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.noFramesLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.noFramesLabel.BackgroundStyle.Class = "";
            this.noFramesLabel.CommandParameter = null;
            this.noFramesLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(65006)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesLabel, (bool)resources.GetObject(StringTable.ReadString(65053)));
            this.noFramesLabel.Name = StringTable.ReadString(64989);
            // 
            // noFramesStyleComboBox
            // 
            this.noFramesStyleComboBox.AccessibleDescription = null;
            this.noFramesStyleComboBox.AccessibleName = null;
            resources.ApplyResources(this.noFramesStyleComboBox, StringTable.ReadString(65104));
            this.noFramesStyleComboBox.BackgroundImage = null;
            this.noFramesStyleComboBox.CommandParameter = null;
            this.noFramesStyleComboBox.DisplayMember = StringTable.ReadString(17070);
            this.noFramesStyleComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.noFramesStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.noFramesStyleComboBox.Font = null;
            this.noFramesStyleComboBox.FormattingEnabled = true;
            this.sizeHighlighter.SetHighlightColor(this.noFramesStyleComboBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(65129)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesStyleComboBox, (bool)resources.GetObject(StringTable.ReadString(65184)));
            this.noFramesStyleComboBox.Items.AddRange(new object[] {
            this.optionItem7,
            this.optionItem8});
            this.noFramesStyleComboBox.Name = StringTable.ReadString(65104);
            this.noFramesStyleComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // optionItem7
            // 
            this.optionItem7.Image = null;
            resources.ApplyResources(this.optionItem7, StringTable.ReadString(65243));
            // 
            // optionItem8
            // 
            this.optionItem8.Image = null;
            resources.ApplyResources(this.optionItem8, StringTable.ReadString(65264));
            // 
            // noFramesWidthInput
            // 
            this.noFramesWidthInput.AccessibleDescription = null;
            this.noFramesWidthInput.AccessibleName = null;
            resources.ApplyResources(this.noFramesWidthInput, StringTable.ReadString(65287));
            this.noFramesWidthInput.BackgroundImage = null;
            // 
            // 
            // 
            this.noFramesWidthInput.BackgroundStyle.Class = StringTable.ReadString(13598);
            this.noFramesWidthInput.ButtonClear.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(65302));
            this.noFramesWidthInput.ButtonClear.Image = null;
            this.noFramesWidthInput.ButtonClear.Text = resources.GetString(StringTable.ReadString(65373));
            this.noFramesWidthInput.ButtonClear.Visible = true;
            this.noFramesWidthInput.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(65422));
            this.noFramesWidthInput.ButtonCustom.Image = null;
            this.noFramesWidthInput.ButtonCustom.Text = resources.GetString(StringTable.ReadString(65495));
            this.noFramesWidthInput.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(65546));
            this.noFramesWidthInput.ButtonCustom2.Image = null;
            this.noFramesWidthInput.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(65621));
            this.noFramesWidthInput.ButtonDropDown.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(65674));
            this.noFramesWidthInput.ButtonDropDown.Image = null;
            this.noFramesWidthInput.ButtonDropDown.Text = resources.GetString(StringTable.ReadString(65751));
            this.noFramesWidthInput.ButtonFreeText.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(65806));
            this.noFramesWidthInput.ButtonFreeText.Image = null;
            this.noFramesWidthInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.noFramesWidthInput.ButtonFreeText.Text = resources.GetString(StringTable.ReadString(65883));
            this.noFramesWidthInput.CommandParameter = null;
            this.noFramesWidthInput.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesWidthInput, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(65938)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesWidthInput, (bool)resources.GetObject(StringTable.ReadString(65983)));
            this.noFramesWidthInput.MinValue = 1;
            this.noFramesWidthInput.Name = StringTable.ReadString(65287);
            this.noFramesWidthInput.ShowUpDown = true;
            this.noFramesWidthInput.Value = 1;
            this.noFramesWidthInput.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.ClearRightFrameChoice);
            this.noFramesWidthInput.TextChanged += new System.EventHandler(this.DefaultRightFrameChoice);
            // 
            // noFramesWidthLabel
            // 
            this.noFramesWidthLabel.AccessibleDescription = null;
            this.noFramesWidthLabel.AccessibleName = null;
            resources.ApplyResources(this.noFramesWidthLabel, StringTable.ReadString(66032));
            this.noFramesWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.noFramesWidthLabel.BackgroundImage = null;
            this.noFramesWidthLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.noFramesWidthLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.noFramesWidthLabel.BackgroundStyle.Class = "";
            this.noFramesWidthLabel.CommandParameter = null;
            this.noFramesWidthLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesWidthLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66049)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesWidthLabel, (bool)resources.GetObject(StringTable.ReadString(66096)));
            this.noFramesWidthLabel.Name = StringTable.ReadString(66032);
            // 
            // noFramesScrollCheckBox
            // 
            this.noFramesScrollCheckBox.AccessibleDescription = null;
            this.noFramesScrollCheckBox.AccessibleName = null;
            resources.ApplyResources(this.noFramesScrollCheckBox, StringTable.ReadString(66147));
            this.noFramesScrollCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.noFramesScrollCheckBox.BackgroundImage = null;
            this.noFramesScrollCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.noFramesScrollCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.noFramesScrollCheckBox.BackgroundStyle.Class = "";
            this.noFramesScrollCheckBox.CommandParameter = null;
            this.noFramesScrollCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesScrollCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66166)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesScrollCheckBox, (bool)resources.GetObject(StringTable.ReadString(66215)));
            this.noFramesScrollCheckBox.Name = StringTable.ReadString(66147);
            this.noFramesScrollCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // noFramesBorderCheckBox
            // 
            this.noFramesBorderCheckBox.AccessibleDescription = null;
            this.noFramesBorderCheckBox.AccessibleName = null;
            resources.ApplyResources(this.noFramesBorderCheckBox, StringTable.ReadString(66268));
            this.noFramesBorderCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.noFramesBorderCheckBox.BackgroundImage = null;
            this.noFramesBorderCheckBox.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.noFramesBorderCheckBox.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.noFramesBorderCheckBox.BackgroundStyle.Class = "";
            this.noFramesBorderCheckBox.Checked = true;
            this.noFramesBorderCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.noFramesBorderCheckBox.CheckValue = null;
            this.noFramesBorderCheckBox.CommandParameter = null;
            this.noFramesBorderCheckBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesBorderCheckBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66295)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesBorderCheckBox, (bool)resources.GetObject(StringTable.ReadString(66352)));
            this.noFramesBorderCheckBox.Name = StringTable.ReadString(66268);
            this.noFramesBorderCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.noFramesBorderCheckBox.ThreeState = true;
            // 
            // noFramesBodyTextBox
            // 
            this.noFramesBodyTextBox.AccessibleDescription = null;
            this.noFramesBodyTextBox.AccessibleName = null;
            resources.ApplyResources(this.noFramesBodyTextBox, StringTable.ReadString(66413));
            this.noFramesBodyTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.noFramesBodyTextBox.Border.Class = StringTable.ReadString(13930);
            this.noFramesBodyTextBox.ButtonCustom.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(66432));
            this.noFramesBodyTextBox.ButtonCustom.Image = null;
            this.noFramesBodyTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(66509));
            this.noFramesBodyTextBox.ButtonCustom.Visible = true;
            this.noFramesBodyTextBox.ButtonCustom2.DisplayPosition = (int)resources.GetObject(StringTable.ReadString(66564));
            this.noFramesBodyTextBox.ButtonCustom2.Image = null;
            this.noFramesBodyTextBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(66643));
            this.noFramesBodyTextBox.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesBodyTextBox, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66700)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesBodyTextBox, (bool)resources.GetObject(StringTable.ReadString(66749)));
            this.noFramesBodyTextBox.Name = StringTable.ReadString(66413);
            this.noFramesBodyTextBox.ButtonCustomClick += new System.EventHandler(this.BrowseForFile);
            // 
            // noFramesBodyLabel
            // 
            this.noFramesBodyLabel.AccessibleDescription = null;
            this.noFramesBodyLabel.AccessibleName = null;
            resources.ApplyResources(this.noFramesBodyLabel, StringTable.ReadString(66802));
            this.noFramesBodyLabel.BackColor = System.Drawing.Color.Transparent;
            this.noFramesBodyLabel.BackgroundImage = null;
            this.noFramesBodyLabel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.noFramesBodyLabel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.noFramesBodyLabel.BackgroundStyle.Class = "";
            this.noFramesBodyLabel.CommandParameter = null;
            this.noFramesBodyLabel.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.noFramesBodyLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66823)));
            this.sizeHighlighter.SetHighlightOnFocus(this.noFramesBodyLabel, (bool)resources.GetObject(StringTable.ReadString(66874)));
            this.noFramesBodyLabel.Name = StringTable.ReadString(66802);
            // 
            // logoImage
            // 
            this.logoImage.AccessibleDescription = null;
            this.logoImage.AccessibleName = null;
            resources.ApplyResources(this.logoImage, StringTable.ReadString(36577));
            this.logoImage.BackgroundImage = null;
            this.logoImage.BackgroundStyle.Class = "";
            this.logoImage.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.logoImage.Font = null;
            this.sizeHighlighter.SetHighlightColor(this.logoImage, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(66929)));
            this.sizeHighlighter.SetHighlightOnFocus(this.logoImage, (bool)resources.GetObject(StringTable.ReadString(66982)));
            this.logoImage.Image = ImageResources.group_frames;
            this.logoImage.Name = StringTable.ReadString(36577);
            // 
            // footerLabel
            // 
            this.footerLabel.AccessibleDescription = null;
            this.footerLabel.AccessibleName = null;
            resources.ApplyResources(this.footerLabel, StringTable.ReadString(35701));
            this.footerLabel.BackgroundImage = null;
            this.footerLabel.BackgroundStyle.Class = "";
            this.footerLabel.CommandParameter = null;
            this.sizeHighlighter.SetHighlightColor(this.footerLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(67039)));
            this.sizeHighlighter.SetHighlightOnFocus(this.footerLabel, (bool)resources.GetObject(StringTable.ReadString(67098)));
            this.footerLabel.Name = StringTable.ReadString(35701);
            this.footerLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.footerLabel.WordWrap = true;
            // 
            // versionLabel
            // 
            this.versionLabel.AccessibleDescription = null;
            this.versionLabel.AccessibleName = null;
            resources.ApplyResources(this.versionLabel, StringTable.ReadString(35730));
            this.versionLabel.BackgroundImage = null;
            this.versionLabel.BackgroundStyle.Class = "";
            this.versionLabel.CommandParameter = null;
            this.versionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sizeHighlighter.SetHighlightColor(this.versionLabel, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(67161)));
            this.sizeHighlighter.SetHighlightOnFocus(this.versionLabel, (bool)resources.GetObject(StringTable.ReadString(67228)));
            this.versionLabel.Name = StringTable.ReadString(35730);
            // 
            // sizeHighlighter
            // 
            this.sizeHighlighter.ContainerControl = this;
            resources.ApplyResources(this.sizeHighlighter, StringTable.ReadString(67299));
            this.sizeHighlighter.LicenseKey = StringTable.ReadString(17642);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringTable.ReadString(67322);
            resources.ApplyResources(this.openFileDialog, StringTable.ReadString(67322));
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, StringTable.ReadString(12588));
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.logoImage);
            this.Controls.Add(this.footerLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.noFramesGroup);
            this.Controls.Add(this.frameGroup);
            this.Controls.Add(this.leftFramePanel);
            this.Controls.Add(this.xmlNsCheckBox);
            this.Controls.Add(this.optionsGroup);
            this.Controls.Add(this.itemPanel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.sizeHighlighter.SetHighlightColor(this, (DevComponents.DotNetBar.Validator.eHighlightColor)resources.GetObject(StringTable.ReadString(67351)));
            this.sizeHighlighter.SetHighlightOnFocus(this, (bool)resources.GetObject(StringTable.ReadString(67392)));
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ReadString(67437);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.RaiseItemClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateOnClose);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.optionsGroup.ResumeLayout(false);
            this.optionsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indentInput)).EndInit();
            this.leftFramePanel.ResumeLayout(false);
            this.leftFramePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftFrameSize)).EndInit();
            this.frameGroup.ResumeLayout(false);
            this.frameGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameBorderInput)).EndInit();
            this.noFramesGroup.ResumeLayout(false);
            this.noFramesGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noFramesWidthInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
