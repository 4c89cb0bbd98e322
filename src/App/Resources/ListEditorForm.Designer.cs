namespace App.Resources {
    
    
    public partial class ListEditorForm : DevComponents.DotNetBar.OfficeForm {
        
        #region DESIGNER CODE DO NOT EDIT
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = null;
            try {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(ListEditorForm));
                this.selectorImage = new DevComponents.DotNetBar.Controls.ReflectionImage();
                this.headerLabel = new DevComponents.DotNetBar.LabelX();
                this.promptLabel = new DevComponents.DotNetBar.LabelX();
                this.bottomPanel = new DevComponents.DotNetBar.PanelEx();
                this.okButton = new DevComponents.DotNetBar.ButtonX();
                this.cancelButton = new DevComponents.DotNetBar.ButtonX();
                this.tabbedPanel = new branolix.Common.Gui.TabbedPanel.TabbedPanel();
                this.elementTab = new branolix.Common.Gui.TabbedPanelTab();
                this.elementPanel = new System.Windows.Forms.Panel();
                this.elementValues = new System.Windows.Forms.ListBox();
                this.idPanel = new System.Windows.Forms.Panel();
                this.elementList = new System.Windows.Forms.ListBox();
                this.addElementButton = new DevComponents.DotNetBar.ButtonX();
                this.removeElementButton = new DevComponents.DotNetBar.ButtonX();
                this.moveUpButton = new DevComponents.DotNetBar.ButtonX();
                this.moveDownButton = new DevComponents.DotNetBar.ButtonX();
                this.idLabel = new DevComponents.DotNetBar.LabelX();
                this.elementLabel = new DevComponents.DotNetBar.LabelX();
                this.elementNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.idTab = new branolix.Common.Gui.TabbedPanelTab();
                this.classLabel = new DevComponents.DotNetBar.LabelX();
                this.classPanel = new System.Windows.Forms.Panel();
                this.idList = new System.Windows.Forms.ListBox();
                this.complexPanel = new System.Windows.Forms.Panel();
                this.idValues = new System.Windows.Forms.ListBox();
                this.addIdButton = new DevComponents.DotNetBar.ButtonX();
                this.removeIdButton = new DevComponents.DotNetBar.ButtonX();
                this.moveUpIdButton = new DevComponents.DotNetBar.ButtonX();
                this.moveDownIdButton = new DevComponents.DotNetBar.ButtonX();
                this.idPrefixLabel = new DevComponents.DotNetBar.LabelX();
                this.idNameLabel = new DevComponents.DotNetBar.LabelX();
                this.idNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.classTab = new branolix.Common.Gui.TabbedPanelTab();
                this.classNameLabel = new DevComponents.DotNetBar.LabelX();
                this.classPanelHost = new System.Windows.Forms.Panel();
                this.classList = new System.Windows.Forms.ListBox();
                this.classOptionsPanel = new System.Windows.Forms.Panel();
                this.classValues = new System.Windows.Forms.ListBox();
                this.addClassButton = new DevComponents.DotNetBar.ButtonX();
                this.removeClassButton = new DevComponents.DotNetBar.ButtonX();
                this.moveUpClassButton = new DevComponents.DotNetBar.ButtonX();
                this.moveDownClassButton = new DevComponents.DotNetBar.ButtonX();
                this.classPrefixLabel = new DevComponents.DotNetBar.LabelX();
                this.classHintLabel = new DevComponents.DotNetBar.LabelX();
                this.classNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.complexTab = new branolix.Common.Gui.TabbedPanelTab();
                this.applyButton = new DevComponents.DotNetBar.ButtonX();
                this.elementMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.editMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.idMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.classMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.elementMenuButton = new DevComponents.DotNetBar.ButtonX();
                this.secondaryMenuButton = new DevComponents.DotNetBar.ButtonX();
                this.clearButton = new DevComponents.DotNetBar.ButtonX();
                this.menuContainerA = new DevComponents.DotNetBar.ItemContainer();
                this.alphaMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.betaMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.gammaMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.deltaMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.epsilonMenuItem = new DevComponents.DotNetBar.ButtonItem();
                this.browseButton = new DevComponents.DotNetBar.ButtonX();
                this.menuContainerB = new DevComponents.DotNetBar.ItemContainer();
                this.menuContainerC = new DevComponents.DotNetBar.ItemContainer();
                this.menuItemF = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemG = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemH = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemI = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemJ = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemK = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemL = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemM = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemN = new DevComponents.DotNetBar.ButtonItem();
                this.menuContainerD = new DevComponents.DotNetBar.ItemContainer();
                this.menuItemO = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemP = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemQ = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemR = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemS = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemT = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemU = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemV = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemW = new DevComponents.DotNetBar.ButtonItem();
                this.menuContainerE = new DevComponents.DotNetBar.ItemContainer();
                this.menuItemX = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemY = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemZ = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAa = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAb = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAc = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAd = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAe = new DevComponents.DotNetBar.ButtonItem();
                this.menuItemAf = new DevComponents.DotNetBar.ButtonItem();
                this.complexHintLabel = new DevComponents.DotNetBar.LabelX();
                this.complexItemsPanel = new System.Windows.Forms.Panel();
                this.complexList = new System.Windows.Forms.ListBox();
                this.complexOptionsPanel = new System.Windows.Forms.Panel();
                this.complexValues = new System.Windows.Forms.ListBox();
                this.addComplexButton = new DevComponents.DotNetBar.ButtonX();
                this.removeComplexButton = new DevComponents.DotNetBar.ButtonX();
                this.moveUpComplexButton = new DevComponents.DotNetBar.ButtonX();
                this.complexPrefixLabel = new DevComponents.DotNetBar.LabelX();
                this.complexNameLabel = new DevComponents.DotNetBar.LabelX();
                this.complexNameBox = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.singleLineCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.optionCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.caseSensitiveCheck = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
                this.complexOptions = new System.Windows.Forms.ListBox();
                this.bottomPanel.SuspendLayout();
                this.tabbedPanel.SuspendLayout();
                this.elementTab.SuspendLayout();
                this.elementPanel.SuspendLayout();
                this.idPanel.SuspendLayout();
                this.idTab.SuspendLayout();
                this.classPanel.SuspendLayout();
                this.complexPanel.SuspendLayout();
                this.classTab.SuspendLayout();
                this.classPanelHost.SuspendLayout();
                this.classOptionsPanel.SuspendLayout();
                this.complexTab.SuspendLayout();
                this.complexItemsPanel.SuspendLayout();
                this.complexOptionsPanel.SuspendLayout();
                this.SuspendLayout();
                // selectorImage
                resources.ApplyResources(this.selectorImage, StringTable.ReadString(36577));
                this.selectorImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.selectorImage.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.selectorImage.Image = ImageResources.selector_complex;
                this.selectorImage.Name = StringTable.ReadString(36577);
                this.superTooltip.SetSuperTooltip(this.selectorImage, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36600)));
                // headerLabel
                resources.ApplyResources(this.headerLabel, StringTable.ReadString(35701));
                this.headerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.headerLabel.Name = StringTable.ReadString(35701);
                this.superTooltip.SetSuperTooltip(this.headerLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36649)));
                this.headerLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.headerLabel.WordWrap = true;
                // promptLabel
                resources.ApplyResources(this.promptLabel, StringTable.ReadString(35730));
                this.promptLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.promptLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                this.promptLabel.Name = StringTable.ReadString(35730);
                this.superTooltip.SetSuperTooltip(this.promptLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36704)));
                // bottomPanel
                resources.ApplyResources(this.bottomPanel, StringTable.ReadString(28244));
                this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
                this.bottomPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.bottomPanel.Controls.Add(this.okButton);
                this.bottomPanel.Controls.Add(this.cancelButton);
                this.bottomPanel.Name = StringTable.ReadString(28244);
                this.bottomPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.bottomPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.bottomPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.bottomPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.bottomPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.bottomPanel.Style.GradientAngle = 90;
                this.superTooltip.SetSuperTooltip(this.bottomPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36767)));
                // okButton
                resources.ApplyResources(this.okButton, StringTable.ReadString(27762));
                this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.okButton.Name = StringTable.ReadString(27762);
                this.superTooltip.SetSuperTooltip(this.okButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36816)));
                // cancelButton
                resources.ApplyResources(this.cancelButton, StringTable.ReadString(27743));
                this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cancelButton.Name = StringTable.ReadString(27743);
                this.superTooltip.SetSuperTooltip(this.cancelButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36853)));
                // tabbedPanel
                resources.ApplyResources(this.tabbedPanel, StringTable.ReadString(36898));
                this.tabbedPanel.Controls.Add(this.elementTab);
                this.tabbedPanel.Controls.Add(this.idTab);
                this.tabbedPanel.Controls.Add(this.classTab);
                this.tabbedPanel.Controls.Add(this.complexTab);
                this.tabbedPanel.Name = StringTable.ReadString(36898);
                this.tabbedPanel.SelectedTab = this.elementTab;
                this.superTooltip.SetSuperTooltip(this.tabbedPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(36927)));
                // elementTab
                resources.ApplyResources(this.elementTab, StringTable.ReadString(36982));
                this.elementTab.Controls.Add(this.elementPanel);
                this.elementTab.Controls.Add(this.idPanel);
                this.elementTab.Controls.Add(this.addElementButton);
                this.elementTab.Controls.Add(this.removeElementButton);
                this.elementTab.Controls.Add(this.moveUpButton);
                this.elementTab.Controls.Add(this.moveDownButton);
                this.elementTab.Controls.Add(this.idLabel);
                this.elementTab.Controls.Add(this.elementLabel);
                this.elementTab.Controls.Add(this.elementNameBox);
                this.elementTab.Name = StringTable.ReadString(36982);
                this.superTooltip.SetSuperTooltip(this.elementTab, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37007)));
                // elementPanel
                resources.ApplyResources(this.elementPanel, StringTable.ReadString(37058));
                this.elementPanel.BackColor = System.Drawing.Color.Black;
                this.elementPanel.Controls.Add(this.elementValues);
                this.elementPanel.Name = StringTable.ReadString(37058);
                this.superTooltip.SetSuperTooltip(this.elementPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37105)));
                // elementValues
                resources.ApplyResources(this.elementValues, StringTable.ReadString(37178));
                this.elementValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.elementValues.FormattingEnabled = true;
                this.elementValues.Name = StringTable.ReadString(37178);
                this.elementValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.superTooltip.SetSuperTooltip(this.elementValues, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37215)));
                // idPanel
                resources.ApplyResources(this.idPanel, StringTable.ReadString(37278));
                this.idPanel.BackColor = System.Drawing.Color.Black;
                this.idPanel.Controls.Add(this.elementList);
                this.idPanel.Name = StringTable.ReadString(37278);
                this.superTooltip.SetSuperTooltip(this.idPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37309)));
                // elementList
                resources.ApplyResources(this.elementList, StringTable.ReadString(37366));
                this.elementList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.elementList.FormattingEnabled = true;
                this.elementList.Name = StringTable.ReadString(37366);
                this.elementList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.elementList.Sorted = true;
                this.superTooltip.SetSuperTooltip(this.elementList, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37387)));
                this.elementList.DoubleClick += new System.EventHandler(this.ClickPopupOnListSelection);
                // addElementButton
                resources.ApplyResources(this.addElementButton, StringTable.ReadString(37434));
                this.addElementButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.addElementButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.addElementButton.Image = ImageResources.delete;
                this.addElementButton.Name = StringTable.ReadString(37434);
                this.superTooltip.SetSuperTooltip(this.addElementButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37467)));
                this.addElementButton.Click += new System.EventHandler(this.RemoveSelectedFromMainList);
                // removeElementButton
                resources.ApplyResources(this.removeElementButton, StringTable.ReadString(37526));
                this.removeElementButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.removeElementButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.removeElementButton.Image = ImageResources.arrow_down_blue;
                this.removeElementButton.Name = StringTable.ReadString(37526);
                this.superTooltip.SetSuperTooltip(this.removeElementButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37555)));
                this.removeElementButton.Click += new System.EventHandler(this.ApplyAltOperationToMainList);
                // moveUpButton
                resources.ApplyResources(this.moveUpButton, StringTable.ReadString(37610));
                this.moveUpButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveUpButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveUpButton.Image = ImageResources.arrow_up_blue;
                this.moveUpButton.Name = StringTable.ReadString(37610);
                this.superTooltip.SetSuperTooltip(this.moveUpButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37635)));
                this.moveUpButton.Click += new System.EventHandler(this.ApplyOperationToMainList);
                // moveDownButton
                resources.ApplyResources(this.moveDownButton, StringTable.ReadString(37686));
                this.moveDownButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveDownButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveDownButton.Image = ImageResources.arrow_right_green1;
                this.moveDownButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.moveDownButton.Name = StringTable.ReadString(37686);
                this.superTooltip.SetSuperTooltip(this.moveDownButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37719)));
                this.moveDownButton.Click += new System.EventHandler(this.AddTokensToList);
                // idLabel
                resources.ApplyResources(this.idLabel, StringTable.ReadString(37778));
                this.idLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.idLabel.Name = StringTable.ReadString(37778);
                this.superTooltip.SetSuperTooltip(this.idLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37817)));
                // elementLabel
                resources.ApplyResources(this.elementLabel, StringTable.ReadString(37882));
                this.elementLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.elementLabel.Name = StringTable.ReadString(37882);
                this.superTooltip.SetSuperTooltip(this.elementLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(37903)));
                // elementNameBox
                resources.ApplyResources(this.elementNameBox, StringTable.ReadString(37950));
                this.elementNameBox.Border.Class = StringTable.ReadString(13930);
                this.elementNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.elementNameBox.ButtonCustom.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(37981))));
                this.elementNameBox.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(38070))));
                this.elementNameBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(38139));
                this.elementNameBox.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(38206))));
                this.elementNameBox.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(38297))));
                this.elementNameBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(38368));
                this.elementNameBox.Name = StringTable.ReadString(37950);
                this.superTooltip.SetSuperTooltip(this.elementNameBox, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38437)));
                // idTab
                resources.ApplyResources(this.idTab, StringTable.ReadString(38494));
                this.idTab.Controls.Add(this.classLabel);
                this.idTab.Controls.Add(this.classPanel);
                this.idTab.Controls.Add(this.complexPanel);
                this.idTab.Controls.Add(this.addIdButton);
                this.idTab.Controls.Add(this.removeIdButton);
                this.idTab.Controls.Add(this.moveUpIdButton);
                this.idTab.Controls.Add(this.moveDownIdButton);
                this.idTab.Controls.Add(this.idPrefixLabel);
                this.idTab.Controls.Add(this.idNameLabel);
                this.idTab.Controls.Add(this.idNameBox);
                this.idTab.Name = StringTable.ReadString(38494);
                this.superTooltip.SetSuperTooltip(this.idTab, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38509)));
                // classLabel
                resources.ApplyResources(this.classLabel, StringTable.ReadString(38550));
                this.classLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.classLabel.Name = StringTable.ReadString(38550);
                this.superTooltip.SetSuperTooltip(this.classLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38579)));
                // classPanel
                resources.ApplyResources(this.classPanel, StringTable.ReadString(38634));
                this.classPanel.BackColor = System.Drawing.Color.Black;
                this.classPanel.Controls.Add(this.idList);
                this.classPanel.Name = StringTable.ReadString(38634);
                this.superTooltip.SetSuperTooltip(this.classPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38671)));
                // idList
                resources.ApplyResources(this.idList, StringTable.ReadString(38734));
                this.idList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.idList.FormattingEnabled = true;
                this.idList.Name = StringTable.ReadString(38734);
                this.idList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.superTooltip.SetSuperTooltip(this.idList, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38761)));
                // complexPanel
                resources.ApplyResources(this.complexPanel, StringTable.ReadString(38814));
                this.complexPanel.BackColor = System.Drawing.Color.Black;
                this.complexPanel.Controls.Add(this.idValues);
                this.complexPanel.Name = StringTable.ReadString(38814);
                this.superTooltip.SetSuperTooltip(this.complexPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38851)));
                // idValues
                resources.ApplyResources(this.idValues, StringTable.ReadString(38914));
                this.idValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.idValues.FormattingEnabled = true;
                this.idValues.Name = StringTable.ReadString(38914);
                this.idValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.idValues.Sorted = true;
                this.superTooltip.SetSuperTooltip(this.idValues, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(38941)));
                this.idValues.DoubleClick += new System.EventHandler(this.ClickSecondPopupOnListSelection);
                // addIdButton
                resources.ApplyResources(this.addIdButton, StringTable.ReadString(38994));
                this.addIdButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.addIdButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.addIdButton.Image = ImageResources.delete;
                this.addIdButton.Name = StringTable.ReadString(38994);
                this.superTooltip.SetSuperTooltip(this.addIdButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39017)));
                this.addIdButton.Click += new System.EventHandler(this.RemoveSelectedFromSecondList);
                // removeIdButton
                resources.ApplyResources(this.removeIdButton, StringTable.ReadString(39066));
                this.removeIdButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.removeIdButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.removeIdButton.Image = ImageResources.arrow_down_blue;
                this.removeIdButton.Name = StringTable.ReadString(39066);
                this.superTooltip.SetSuperTooltip(this.removeIdButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39085)));
                this.removeIdButton.Click += new System.EventHandler(this.ApplyAltOperationToSecondList);
                // moveUpIdButton
                resources.ApplyResources(this.moveUpIdButton, StringTable.ReadString(39130));
                this.moveUpIdButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveUpIdButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveUpIdButton.Image = ImageResources.arrow_up_blue;
                this.moveUpIdButton.Name = StringTable.ReadString(39130);
                this.superTooltip.SetSuperTooltip(this.moveUpIdButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39145)));
                this.moveUpIdButton.Click += new System.EventHandler(this.ApplyOperationToSecondList);
                // moveDownIdButton
                resources.ApplyResources(this.moveDownIdButton, StringTable.ReadString(39186));
                this.moveDownIdButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveDownIdButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveDownIdButton.Image = ImageResources.arrow_right_green1;
                this.moveDownIdButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.moveDownIdButton.Name = StringTable.ReadString(39186);
                this.superTooltip.SetSuperTooltip(this.moveDownIdButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39209)));
                this.moveDownIdButton.Click += new System.EventHandler(this.AddPrefixedTokensToSecondList);
                // idPrefixLabel
                resources.ApplyResources(this.idPrefixLabel, StringTable.ReadString(39258));
                this.idPrefixLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.idPrefixLabel.Name = StringTable.ReadString(39258);
                this.superTooltip.SetSuperTooltip(this.idPrefixLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39287)));
                // idNameLabel
                resources.ApplyResources(this.idNameLabel, StringTable.ReadString(39342));
                this.idNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.idNameLabel.Name = StringTable.ReadString(39342);
                this.superTooltip.SetSuperTooltip(this.idNameLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39353)));
                // idNameBox
                resources.ApplyResources(this.idNameBox, StringTable.ReadString(39390));
                this.idNameBox.Border.Class = StringTable.ReadString(13930);
                this.idNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.idNameBox.ButtonCustom.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(39411))));
                this.idNameBox.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(39490))));
                this.idNameBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(39549));
                this.idNameBox.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(39606))));
                this.idNameBox.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(39687))));
                this.idNameBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(39748));
                this.idNameBox.Name = StringTable.ReadString(39390);
                this.superTooltip.SetSuperTooltip(this.idNameBox, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39807)));
                // classTab
                resources.ApplyResources(this.classTab, StringTable.ReadString(39854));
                this.classTab.Controls.Add(this.classNameLabel);
                this.classTab.Controls.Add(this.classPanelHost);
                this.classTab.Controls.Add(this.classOptionsPanel);
                this.classTab.Controls.Add(this.addClassButton);
                this.classTab.Controls.Add(this.removeClassButton);
                this.classTab.Controls.Add(this.moveUpClassButton);
                this.classTab.Controls.Add(this.moveDownClassButton);
                this.classTab.Controls.Add(this.classPrefixLabel);
                this.classTab.Controls.Add(this.classHintLabel);
                this.classTab.Controls.Add(this.classNameBox);
                this.classTab.Name = StringTable.ReadString(39854);
                this.superTooltip.SetSuperTooltip(this.classTab, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39875)));
                // classNameLabel
                resources.ApplyResources(this.classNameLabel, StringTable.ReadString(39922));
                this.classNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.classNameLabel.Name = StringTable.ReadString(39922);
                this.superTooltip.SetSuperTooltip(this.classNameLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(39959)));
                // classPanelHost
                resources.ApplyResources(this.classPanelHost, StringTable.ReadString(40022));
                this.classPanelHost.BackColor = System.Drawing.Color.Black;
                this.classPanelHost.Controls.Add(this.classList);
                this.classPanelHost.Name = StringTable.ReadString(40022);
                this.superTooltip.SetSuperTooltip(this.classPanelHost, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40067)));
                // classList
                resources.ApplyResources(this.classList, StringTable.ReadString(40138));
                this.classList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.classList.FormattingEnabled = true;
                this.classList.Name = StringTable.ReadString(40138);
                this.classList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.superTooltip.SetSuperTooltip(this.classList, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40173)));
                // classOptionsPanel
                resources.ApplyResources(this.classOptionsPanel, StringTable.ReadString(40234));
                this.classOptionsPanel.BackColor = System.Drawing.Color.Black;
                this.classOptionsPanel.Controls.Add(this.classValues);
                this.classOptionsPanel.Name = StringTable.ReadString(40234);
                this.superTooltip.SetSuperTooltip(this.classOptionsPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40263)));
                // classValues
                resources.ApplyResources(this.classValues, StringTable.ReadString(40318));
                this.classValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.classValues.FormattingEnabled = true;
                this.classValues.Name = StringTable.ReadString(40318);
                this.classValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.classValues.Sorted = true;
                this.superTooltip.SetSuperTooltip(this.classValues, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40353)));
                this.classValues.DoubleClick += new System.EventHandler(this.OnItemSelected);
                // addClassButton
                resources.ApplyResources(this.addClassButton, StringTable.ReadString(40414));
                this.addClassButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.addClassButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.addClassButton.Image = ImageResources.delete;
                this.addClassButton.Name = StringTable.ReadString(40414);
                this.superTooltip.SetSuperTooltip(this.addClassButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40443)));
                this.addClassButton.Click += new System.EventHandler(this.RemoveSelectedFromThirdList);
                // removeClassButton
                resources.ApplyResources(this.removeClassButton, StringTable.ReadString(40498));
                this.removeClassButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.removeClassButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.removeClassButton.Image = ImageResources.arrow_down_blue;
                this.removeClassButton.Name = StringTable.ReadString(40498);
                this.superTooltip.SetSuperTooltip(this.removeClassButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40523)));
                this.removeClassButton.Click += new System.EventHandler(this.ApplyAltOperationToThirdList);
                // moveUpClassButton
                resources.ApplyResources(this.moveUpClassButton, StringTable.ReadString(40574));
                this.moveUpClassButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveUpClassButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveUpClassButton.Image = ImageResources.arrow_up_blue;
                this.moveUpClassButton.Name = StringTable.ReadString(40574);
                this.superTooltip.SetSuperTooltip(this.moveUpClassButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40595)));
                this.moveUpClassButton.Click += new System.EventHandler(this.ApplyOperationToThirdList);
                // moveDownClassButton
                resources.ApplyResources(this.moveDownClassButton, StringTable.ReadString(40642));
                this.moveDownClassButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveDownClassButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveDownClassButton.Image = ImageResources.arrow_right_green1;
                this.moveDownClassButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.moveDownClassButton.Name = StringTable.ReadString(40642);
                this.superTooltip.SetSuperTooltip(this.moveDownClassButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40671)));
                this.moveDownClassButton.Click += new System.EventHandler(this.AddPrefixedTokensToThirdList);
                // classPrefixLabel
                resources.ApplyResources(this.classPrefixLabel, StringTable.ReadString(40726));
                this.classPrefixLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.classPrefixLabel.Name = StringTable.ReadString(40726);
                this.superTooltip.SetSuperTooltip(this.classPrefixLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40763)));
                // classHintLabel
                resources.ApplyResources(this.classHintLabel, StringTable.ReadString(40826));
                this.classHintLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.classHintLabel.Name = StringTable.ReadString(40826);
                this.superTooltip.SetSuperTooltip(this.classHintLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(40843)));
                // classNameBox
                resources.ApplyResources(this.classNameBox, StringTable.ReadString(40886));
                this.classNameBox.Border.Class = StringTable.ReadString(13930);
                this.classNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.classNameBox.ButtonCustom.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(40913))));
                this.classNameBox.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(40998))));
                this.classNameBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(41063));
                this.classNameBox.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(41126))));
                this.classNameBox.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(41213))));
                this.classNameBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(41280));
                this.classNameBox.Name = StringTable.ReadString(40886);
                this.superTooltip.SetSuperTooltip(this.classNameBox, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41345)));
                // complexTab
                resources.ApplyResources(this.complexTab, StringTable.ReadString(41398));
                this.complexTab.Controls.Add(this.applyButton);
                this.complexTab.Controls.Add(this.elementMenuButton);
                this.complexTab.Controls.Add(this.secondaryMenuButton);
                this.complexTab.Controls.Add(this.clearButton);
                this.complexTab.Controls.Add(this.browseButton);
                this.complexTab.Controls.Add(this.complexHintLabel);
                this.complexTab.Controls.Add(this.complexItemsPanel);
                this.complexTab.Controls.Add(this.complexOptionsPanel);
                this.complexTab.Controls.Add(this.addComplexButton);
                this.complexTab.Controls.Add(this.removeComplexButton);
                this.complexTab.Controls.Add(this.moveUpComplexButton);
                this.complexTab.Controls.Add(this.complexPrefixLabel);
                this.complexTab.Controls.Add(this.complexNameLabel);
                this.complexTab.Controls.Add(this.complexNameBox);
                this.complexTab.Name = StringTable.ReadString(41398);
                this.superTooltip.SetSuperTooltip(this.complexTab, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41425)));
                // applyButton
                resources.ApplyResources(this.applyButton, StringTable.ReadString(41478));
                this.applyButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.applyButton.AutoExpandOnClick = true;
                this.applyButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.applyButton.Name = StringTable.ReadString(41478);
                this.applyButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.applyButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.elementMenuItem,
                        this.editMenuItem,
                        this.idMenuItem,
                        this.classMenuItem});
                this.superTooltip.SetSuperTooltip(this.applyButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41509)));
                // elementMenuItem
                resources.ApplyResources(this.elementMenuItem, StringTable.ReadString(41566));
                this.elementMenuItem.GlobalItem = false;
                this.elementMenuItem.Name = StringTable.ReadString(41566);
                this.superTooltip.SetSuperTooltip(this.elementMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41597)));
                this.elementMenuItem.Click += new System.EventHandler(this.AppendSuffixIfMissing);
                // editMenuItem
                resources.ApplyResources(this.editMenuItem, StringTable.ReadString(41654));
                this.editMenuItem.GlobalItem = false;
                this.editMenuItem.Image = ImageResources.group;
                this.editMenuItem.Name = StringTable.ReadString(41654);
                this.superTooltip.SetSuperTooltip(this.editMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41681)));
                this.editMenuItem.Click += new System.EventHandler(this.AppendSecondSuffixIfMissing);
                // idMenuItem
                resources.ApplyResources(this.idMenuItem, StringTable.ReadString(41734));
                this.idMenuItem.GlobalItem = false;
                this.idMenuItem.Image = ImageResources.child;
                this.idMenuItem.Name = StringTable.ReadString(41734);
                this.superTooltip.SetSuperTooltip(this.idMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41755)));
                this.idMenuItem.Click += new System.EventHandler(this.AppendThirdSuffixIfMissing);
                // classMenuItem
                resources.ApplyResources(this.classMenuItem, StringTable.ReadString(41802));
                this.classMenuItem.GlobalItem = false;
                this.classMenuItem.Image = ImageResources.sibling;
                this.classMenuItem.Name = StringTable.ReadString(41802);
                this.superTooltip.SetSuperTooltip(this.classMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41827)));
                this.classMenuItem.Click += new System.EventHandler(this.AppendFourthSuffixIfMissing);
                // elementMenuButton
                resources.ApplyResources(this.elementMenuButton, StringTable.ReadString(41878));
                this.elementMenuButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.elementMenuButton.AutoExpandOnClick = true;
                this.elementMenuButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.elementMenuButton.Name = StringTable.ReadString(41878);
                this.elementMenuButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.superTooltip.SetSuperTooltip(this.elementMenuButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41905)));
                // secondaryMenuButton
                resources.ApplyResources(this.secondaryMenuButton, StringTable.ReadString(41958));
                this.secondaryMenuButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.secondaryMenuButton.AutoExpandOnClick = true;
                this.secondaryMenuButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.secondaryMenuButton.Name = StringTable.ReadString(41958);
                this.secondaryMenuButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.superTooltip.SetSuperTooltip(this.secondaryMenuButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(41977)));
                // clearButton
                resources.ApplyResources(this.clearButton, StringTable.ReadString(42022));
                this.clearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.clearButton.AutoExpandOnClick = true;
                this.clearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.clearButton.Name = StringTable.ReadString(42022);
                this.clearButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.clearButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuContainerA});
                this.superTooltip.SetSuperTooltip(this.clearButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42055)));
                // menuContainerA
                this.menuContainerA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.menuContainerA, StringTable.ReadString(15919));
                this.menuContainerA.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                this.menuContainerA.MinimumSize = new System.Drawing.Size(130, 0);
                this.menuContainerA.Name = StringTable.ReadString(15919);
                this.menuContainerA.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.alphaMenuItem,
                        this.betaMenuItem,
                        this.gammaMenuItem,
                        this.deltaMenuItem,
                        this.epsilonMenuItem});
                this.superTooltip.SetSuperTooltip(this.menuContainerA, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42114)));
                this.menuContainerA.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // alphaMenuItem
                resources.ApplyResources(this.alphaMenuItem, StringTable.ReadString(42169));
                this.alphaMenuItem.GlobalItem = false;
                this.alphaMenuItem.Name = StringTable.ReadString(42169);
                this.superTooltip.SetSuperTooltip(this.alphaMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42204)));
                this.alphaMenuItem.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // betaMenuItem
                resources.ApplyResources(this.betaMenuItem, StringTable.ReadString(42265));
                this.betaMenuItem.GlobalItem = false;
                this.betaMenuItem.Name = StringTable.ReadString(42265);
                this.superTooltip.SetSuperTooltip(this.betaMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42298)));
                this.betaMenuItem.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // gammaMenuItem
                resources.ApplyResources(this.gammaMenuItem, StringTable.ReadString(42357));
                this.gammaMenuItem.GlobalItem = false;
                this.gammaMenuItem.Name = StringTable.ReadString(42357);
                this.superTooltip.SetSuperTooltip(this.gammaMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42390)));
                this.gammaMenuItem.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // deltaMenuItem
                resources.ApplyResources(this.deltaMenuItem, StringTable.ReadString(42449));
                this.deltaMenuItem.GlobalItem = false;
                this.deltaMenuItem.Name = StringTable.ReadString(42449);
                this.superTooltip.SetSuperTooltip(this.deltaMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42480)));
                this.deltaMenuItem.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // epsilonMenuItem
                resources.ApplyResources(this.epsilonMenuItem, StringTable.ReadString(42537));
                this.epsilonMenuItem.GlobalItem = false;
                this.epsilonMenuItem.Name = StringTable.ReadString(42537);
                this.superTooltip.SetSuperTooltip(this.epsilonMenuItem, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42574)));
                this.epsilonMenuItem.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // browseButton
                resources.ApplyResources(this.browseButton, StringTable.ReadString(42637));
                this.browseButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.browseButton.AutoExpandOnClick = true;
                this.browseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.browseButton.Name = StringTable.ReadString(42637);
                this.browseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.browseButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuContainerB});
                this.superTooltip.SetSuperTooltip(this.browseButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42672)));
                // menuContainerB
                this.menuContainerB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.menuContainerB, StringTable.ReadString(42733));
                this.menuContainerB.Name = StringTable.ReadString(42733);
                this.menuContainerB.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuContainerC,
                        this.menuContainerD,
                        this.menuContainerE});
                this.superTooltip.SetSuperTooltip(this.menuContainerB, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42754)));
                this.menuContainerB.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // menuContainerC
                this.menuContainerC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.menuContainerC, StringTable.ReadString(42801));
                this.menuContainerC.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                this.menuContainerC.Name = StringTable.ReadString(42801);
                this.menuContainerC.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuItemF,
                        this.menuItemG,
                        this.menuItemH,
                        this.menuItemI,
                        this.menuItemJ,
                        this.menuItemK,
                        this.menuItemL,
                        this.menuItemM,
                        this.menuItemN});
                this.superTooltip.SetSuperTooltip(this.menuContainerC, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42824)));
                this.menuContainerC.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // menuItemF
                resources.ApplyResources(this.menuItemF, StringTable.ReadString(42873));
                this.menuItemF.Name = StringTable.ReadString(42873);
                this.superTooltip.SetSuperTooltip(this.menuItemF, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42906)));
                this.menuItemF.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemG
                resources.ApplyResources(this.menuItemG, StringTable.ReadString(42965));
                this.menuItemG.Name = StringTable.ReadString(42965);
                this.superTooltip.SetSuperTooltip(this.menuItemG, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(42996)));
                this.menuItemG.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemH
                resources.ApplyResources(this.menuItemH, StringTable.ReadString(43053));
                this.menuItemH.Name = StringTable.ReadString(43053);
                this.superTooltip.SetSuperTooltip(this.menuItemH, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43086)));
                this.menuItemH.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemI
                resources.ApplyResources(this.menuItemI, StringTable.ReadString(43145));
                this.menuItemI.Name = StringTable.ReadString(43145);
                this.superTooltip.SetSuperTooltip(this.menuItemI, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43180)));
                this.menuItemI.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemJ
                resources.ApplyResources(this.menuItemJ, StringTable.ReadString(43241));
                this.menuItemJ.Name = StringTable.ReadString(43241);
                this.superTooltip.SetSuperTooltip(this.menuItemJ, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43278)));
                this.menuItemJ.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemK
                resources.ApplyResources(this.menuItemK, StringTable.ReadString(43341));
                this.menuItemK.Name = StringTable.ReadString(43341);
                this.superTooltip.SetSuperTooltip(this.menuItemK, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43372)));
                this.menuItemK.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemL
                resources.ApplyResources(this.menuItemL, StringTable.ReadString(43429));
                this.menuItemL.Name = StringTable.ReadString(43429);
                this.superTooltip.SetSuperTooltip(this.menuItemL, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43464)));
                this.menuItemL.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemM
                resources.ApplyResources(this.menuItemM, StringTable.ReadString(43525));
                this.menuItemM.Name = StringTable.ReadString(43525);
                this.superTooltip.SetSuperTooltip(this.menuItemM, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43566)));
                this.menuItemM.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemN
                resources.ApplyResources(this.menuItemN, StringTable.ReadString(43633));
                this.menuItemN.Name = StringTable.ReadString(43633);
                this.superTooltip.SetSuperTooltip(this.menuItemN, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43676)));
                this.menuItemN.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuContainerD
                this.menuContainerD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.menuContainerD, StringTable.ReadString(43745));
                this.menuContainerD.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                this.menuContainerD.Name = StringTable.ReadString(43745);
                this.menuContainerD.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuItemO,
                        this.menuItemP,
                        this.menuItemQ,
                        this.menuItemR,
                        this.menuItemS,
                        this.menuItemT,
                        this.menuItemU,
                        this.menuItemV,
                        this.menuItemW});
                this.superTooltip.SetSuperTooltip(this.menuContainerD, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43768)));
                this.menuContainerD.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // menuItemO
                resources.ApplyResources(this.menuItemO, StringTable.ReadString(43817));
                this.menuItemO.Name = StringTable.ReadString(43817);
                this.superTooltip.SetSuperTooltip(this.menuItemO, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43856)));
                this.menuItemO.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemP
                resources.ApplyResources(this.menuItemP, StringTable.ReadString(43921));
                this.menuItemP.Name = StringTable.ReadString(43921);
                this.superTooltip.SetSuperTooltip(this.menuItemP, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(43964)));
                this.menuItemP.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemQ
                resources.ApplyResources(this.menuItemQ, StringTable.ReadString(44033));
                this.menuItemQ.Name = StringTable.ReadString(44033);
                this.superTooltip.SetSuperTooltip(this.menuItemQ, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44064)));
                this.menuItemQ.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemR
                resources.ApplyResources(this.menuItemR, StringTable.ReadString(44121));
                this.menuItemR.Name = StringTable.ReadString(44121);
                this.superTooltip.SetSuperTooltip(this.menuItemR, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44152)));
                this.menuItemR.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemS
                resources.ApplyResources(this.menuItemS, StringTable.ReadString(44209));
                this.menuItemS.Name = StringTable.ReadString(44209);
                this.superTooltip.SetSuperTooltip(this.menuItemS, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44238)));
                this.menuItemS.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemT
                resources.ApplyResources(this.menuItemT, StringTable.ReadString(44293));
                this.menuItemT.Name = StringTable.ReadString(44293);
                this.superTooltip.SetSuperTooltip(this.menuItemT, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44332)));
                this.menuItemT.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemU
                resources.ApplyResources(this.menuItemU, StringTable.ReadString(44397));
                this.menuItemU.Name = StringTable.ReadString(44397);
                this.superTooltip.SetSuperTooltip(this.menuItemU, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44438)));
                this.menuItemU.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemV
                resources.ApplyResources(this.menuItemV, StringTable.ReadString(44505));
                this.menuItemV.Name = StringTable.ReadString(44505);
                this.superTooltip.SetSuperTooltip(this.menuItemV, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44534)));
                this.menuItemV.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemW
                resources.ApplyResources(this.menuItemW, StringTable.ReadString(44589));
                this.menuItemW.Name = StringTable.ReadString(44589);
                this.superTooltip.SetSuperTooltip(this.menuItemW, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44616)));
                this.menuItemW.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuContainerE
                this.menuContainerE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.menuContainerE, StringTable.ReadString(44669));
                this.menuContainerE.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                this.menuContainerE.Name = StringTable.ReadString(44669);
                this.menuContainerE.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.menuItemX,
                        this.menuItemY,
                        this.menuItemZ,
                        this.menuItemAa,
                        this.menuItemAb,
                        this.menuItemAc,
                        this.menuItemAd,
                        this.menuItemAe,
                        this.menuItemAf});
                this.superTooltip.SetSuperTooltip(this.menuContainerE, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44692)));
                this.menuContainerE.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // menuItemX
                resources.ApplyResources(this.menuItemX, StringTable.ReadString(44741));
                this.menuItemX.Name = StringTable.ReadString(44741);
                this.superTooltip.SetSuperTooltip(this.menuItemX, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44778)));
                this.menuItemX.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemY
                resources.ApplyResources(this.menuItemY, StringTable.ReadString(44841));
                this.menuItemY.Name = StringTable.ReadString(44841);
                this.superTooltip.SetSuperTooltip(this.menuItemY, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(44886)));
                this.menuItemY.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemZ
                resources.ApplyResources(this.menuItemZ, StringTable.ReadString(44957));
                this.menuItemZ.Name = StringTable.ReadString(44957);
                this.superTooltip.SetSuperTooltip(this.menuItemZ, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45004)));
                this.menuItemZ.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAa
                resources.ApplyResources(this.menuItemAa, StringTable.ReadString(45077));
                this.menuItemAa.Name = StringTable.ReadString(45077);
                this.superTooltip.SetSuperTooltip(this.menuItemAa, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45116)));
                this.menuItemAa.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAb
                resources.ApplyResources(this.menuItemAb, StringTable.ReadString(45181));
                this.menuItemAb.Name = StringTable.ReadString(45181);
                this.superTooltip.SetSuperTooltip(this.menuItemAb, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45220)));
                this.menuItemAb.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAc
                resources.ApplyResources(this.menuItemAc, StringTable.ReadString(45285));
                this.menuItemAc.Name = StringTable.ReadString(45285);
                this.superTooltip.SetSuperTooltip(this.menuItemAc, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45326)));
                this.menuItemAc.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAd
                resources.ApplyResources(this.menuItemAd, StringTable.ReadString(45393));
                this.menuItemAd.Name = StringTable.ReadString(45393);
                this.superTooltip.SetSuperTooltip(this.menuItemAd, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45422)));
                this.menuItemAd.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAe
                resources.ApplyResources(this.menuItemAe, StringTable.ReadString(45477));
                this.menuItemAe.Name = StringTable.ReadString(45477);
                this.superTooltip.SetSuperTooltip(this.menuItemAe, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45510)));
                this.menuItemAe.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // menuItemAf
                resources.ApplyResources(this.menuItemAf, StringTable.ReadString(45569));
                this.menuItemAf.Name = StringTable.ReadString(45569);
                this.superTooltip.SetSuperTooltip(this.menuItemAf, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45604)));
                this.menuItemAf.Click += new System.EventHandler(this.AppendButtonTextIfMissing);
                // complexHintLabel
                resources.ApplyResources(this.complexHintLabel, StringTable.ReadString(45665));
                this.complexHintLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.complexHintLabel.Name = StringTable.ReadString(45665);
                this.superTooltip.SetSuperTooltip(this.complexHintLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45694)));
                // complexItemsPanel
                resources.ApplyResources(this.complexItemsPanel, StringTable.ReadString(45749));
                this.complexItemsPanel.BackColor = System.Drawing.Color.Black;
                this.complexItemsPanel.Controls.Add(this.complexList);
                this.complexItemsPanel.Name = StringTable.ReadString(45749);
                this.superTooltip.SetSuperTooltip(this.complexItemsPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45786)));
                // complexList
                resources.ApplyResources(this.complexList, StringTable.ReadString(45849));
                this.complexList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.complexList.FormattingEnabled = true;
                this.complexList.Name = StringTable.ReadString(45849);
                this.complexList.Sorted = true;
                this.superTooltip.SetSuperTooltip(this.complexList, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45876)));
                this.complexList.DoubleClick += new System.EventHandler(this.AppendSelectedItemToInput);
                // complexOptionsPanel
                resources.ApplyResources(this.complexOptionsPanel, StringTable.ReadString(45929));
                this.complexOptionsPanel.BackColor = System.Drawing.Color.Black;
                this.complexOptionsPanel.Controls.Add(this.complexValues);
                this.complexOptionsPanel.Name = StringTable.ReadString(45929);
                this.superTooltip.SetSuperTooltip(this.complexOptionsPanel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(45978)));
                // complexValues
                resources.ApplyResources(this.complexValues, StringTable.ReadString(46053));
                this.complexValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.complexValues.FormattingEnabled = true;
                this.complexValues.Name = StringTable.ReadString(46053);
                this.complexValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.superTooltip.SetSuperTooltip(this.complexValues, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46092)));
                // addComplexButton
                resources.ApplyResources(this.addComplexButton, StringTable.ReadString(46157));
                this.addComplexButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.addComplexButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.addComplexButton.Image = ImageResources.delete;
                this.addComplexButton.Name = StringTable.ReadString(46157);
                this.superTooltip.SetSuperTooltip(this.addComplexButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46194)));
                this.addComplexButton.Click += new System.EventHandler(this.RemoveSelectedFromFourthList);
                // removeComplexButton
                resources.ApplyResources(this.removeComplexButton, StringTable.ReadString(46257));
                this.removeComplexButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.removeComplexButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.removeComplexButton.Image = ImageResources.arrow_down_blue;
                this.removeComplexButton.Name = StringTable.ReadString(46257);
                this.superTooltip.SetSuperTooltip(this.removeComplexButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46288)));
                this.removeComplexButton.Click += new System.EventHandler(this.ApplyAltOperationToFourthList);
                // moveUpComplexButton
                resources.ApplyResources(this.moveUpComplexButton, StringTable.ReadString(46345));
                this.moveUpComplexButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.moveUpComplexButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.moveUpComplexButton.Image = ImageResources.arrow_up_blue;
                this.moveUpComplexButton.Name = StringTable.ReadString(46345);
                this.superTooltip.SetSuperTooltip(this.moveUpComplexButton, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46372)));
                this.moveUpComplexButton.Click += new System.EventHandler(this.ApplyOperationToFourthList);
                // complexPrefixLabel
                resources.ApplyResources(this.complexPrefixLabel, StringTable.ReadString(46425));
                this.complexPrefixLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.complexPrefixLabel.Name = StringTable.ReadString(46425);
                this.superTooltip.SetSuperTooltip(this.complexPrefixLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46466)));
                // complexNameLabel
                resources.ApplyResources(this.complexNameLabel, StringTable.ReadString(46533));
                this.complexNameLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.complexNameLabel.Name = StringTable.ReadString(46533);
                this.superTooltip.SetSuperTooltip(this.complexNameLabel, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(46570)));
                // complexNameBox
                resources.ApplyResources(this.complexNameBox, StringTable.ReadString(46633));
                this.complexNameBox.Border.Class = StringTable.ReadString(13930);
                this.complexNameBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.complexNameBox.ButtonCustom.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(46668))));
                this.complexNameBox.ButtonCustom.Image = ImageResources.delete;
                this.complexNameBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(46761));
                this.complexNameBox.ButtonCustom.Visible = true;
                this.complexNameBox.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject(StringTable.ReadString(46832))));
                this.complexNameBox.ButtonCustom2.Image = ImageResources.arrow_down_green1;
                this.complexNameBox.ButtonCustom2.Text = resources.GetString(StringTable.ReadString(46927));
                this.complexNameBox.ButtonCustom2.Visible = true;
                this.complexNameBox.Name = StringTable.ReadString(46633);
                this.superTooltip.SetSuperTooltip(this.complexNameBox, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(47000)));
                this.complexNameBox.ButtonCustomClick += new System.EventHandler(this.ClearInputText);
                this.complexNameBox.ButtonCustom2Click += new System.EventHandler(this.AddInputTextToFourthListIfAbsent);
                this.complexNameBox.TextChanged += new System.EventHandler(this.UpdateButtonsEnabledState);
                // singleLineCheck
                resources.ApplyResources(this.singleLineCheck, StringTable.ReadString(47061));
                this.singleLineCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.singleLineCheck.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.singleLineCheck.Checked = true;
                this.singleLineCheck.CheckState = System.Windows.Forms.CheckState.Checked;
                this.singleLineCheck.CheckValue = StringTable.ReadString(29249);
                this.singleLineCheck.Name = StringTable.ReadString(47061);
                this.superTooltip.SetSuperTooltip(this.singleLineCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(StringTable.ReadString(47108)), resources.GetString(StringTable.ReadString(47181)), resources.GetString(StringTable.ReadString(47256)), ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(47331)))), ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(47406)))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(StringTable.ReadString(47481))))));
                // optionCheck
                resources.ApplyResources(this.optionCheck, StringTable.ReadString(47556));
                this.optionCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.optionCheck.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.optionCheck.Name = StringTable.ReadString(47556);
                this.superTooltip.SetSuperTooltip(this.optionCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(StringTable.ReadString(47593)), resources.GetString(StringTable.ReadString(47656)), resources.GetString(StringTable.ReadString(47721)), ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(47786)))), ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(47851)))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(StringTable.ReadString(47916))))));
                // caseSensitiveCheck
                resources.ApplyResources(this.caseSensitiveCheck, StringTable.ReadString(47981));
                this.caseSensitiveCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.caseSensitiveCheck.Checked = global::branolix.Webarchitect.Properties.Settings.Default.UpperCaseTagsInCssSelectors;
                this.caseSensitiveCheck.CheckState = System.Windows.Forms.CheckState.Checked;
                this.caseSensitiveCheck.CheckValue = StringTable.ReadString(29249);
                this.caseSensitiveCheck.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(29252), global::branolix.Webarchitect.Properties.Settings.Default, StringTable.ReadString(48020), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                this.caseSensitiveCheck.Name = StringTable.ReadString(47981);
                this.superTooltip.SetSuperTooltip(this.caseSensitiveCheck, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(48075)));
                // superTooltip
                this.superTooltip.LicenseKey = StringTable.ReadString(17642);
                // complexOptions
                resources.ApplyResources(this.complexOptions, StringTable.ReadString(48140));
                this.complexOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.complexOptions.FormattingEnabled = true;
                this.complexOptions.Name = StringTable.ReadString(48140);
                this.complexOptions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
                this.complexOptions.Sorted = true;
                this.superTooltip.SetSuperTooltip(this.complexOptions, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(48157)));
                // ListEditorForm
                this.AcceptButton = this.okButton;
                resources.ApplyResources(this, StringTable.ReadString(12588));
                this.BackColor = System.Drawing.SystemColors.Window;
                this.CancelButton = this.cancelButton;
                this.Controls.Add(this.caseSensitiveCheck);
                this.Controls.Add(this.optionCheck);
                this.Controls.Add(this.singleLineCheck);
                this.Controls.Add(this.tabbedPanel);
                this.Controls.Add(this.bottomPanel);
                this.Controls.Add(this.selectorImage);
                this.Controls.Add(this.headerLabel);
                this.Controls.Add(this.promptLabel);
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = StringTable.ReadString(48200);
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.superTooltip.SetSuperTooltip(this, (DevComponents.DotNetBar.SuperTooltipInfo)resources.GetObject(StringTable.ReadString(48243)));
                this.Load += new System.EventHandler(this.ApplyPanelColors);
                this.bottomPanel.ResumeLayout(false);
                this.tabbedPanel.ResumeLayout(false);
                this.elementTab.ResumeLayout(false);
                this.elementTab.PerformLayout();
                this.elementPanel.ResumeLayout(false);
                this.idPanel.ResumeLayout(false);
                this.idTab.ResumeLayout(false);
                this.idTab.PerformLayout();
                this.classPanel.ResumeLayout(false);
                this.complexPanel.ResumeLayout(false);
                this.classTab.ResumeLayout(false);
                this.classTab.PerformLayout();
                this.classPanelHost.ResumeLayout(false);
                this.classOptionsPanel.ResumeLayout(false);
                this.complexTab.ResumeLayout(false);
                this.complexTab.PerformLayout();
                this.complexItemsPanel.ResumeLayout(false);
                this.complexOptionsPanel.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (System.Exception e) {
                ErrorReporter.ReportDisposeError(e, this, resources);
                throw;
            }
        }
        #endregion
    }
}
