using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    partial class ColorPickerForm2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch
            {
                throw;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerForm2));
            this.cboPalettes = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pnlColorTableImage = new DevComponents.DotNetBar.PanelEx();
            this.pbxImage = new System.Windows.Forms.PictureBox();
            this.lblColorHint = new DevComponents.DotNetBar.LabelX();
            this.pnlButtons = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnColorPicker = new DevComponents.DotNetBar.ButtonX();
            this.btnColorPipette = new DevComponents.DotNetBar.ButtonX();
            this.tabMainTabs = new DevComponents.DotNetBar.TabControl();
            this.tpnColorPalettes = new DevComponents.DotNetBar.TabControlPanel();
            this.tbiColorPalettesTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tpnColorWheel = new DevComponents.DotNetBar.TabControlPanel();
            this.cmdSelectColorFromWheelColor = new DevComponents.DotNetBar.ButtonX();
            this.lblcolorWheel_labelSelectColorFromWheel = new DevComponents.DotNetBar.LabelX();
            this.itemPanelColorWheel = new DevComponents.DotNetBar.ItemPanel();
            this.colorWheel_panelItemContainer_original = new DevComponents.DotNetBar.ItemContainer();
            this.colorWheel_panelItemContainer_colorWheel = new DevComponents.DotNetBar.ItemContainer();
            this.cboColorWheelProperties = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblcolorWheel_lableColorWheelProperties = new DevComponents.DotNetBar.LabelX();
            this.lblcolorWheel_labelBaseColor = new DevComponents.DotNetBar.LabelX();
            this.colorPickerForm_ForeColorButton = new ColorSwatchPicker();
            this.tbiColorWheel = new DevComponents.DotNetBar.TabItem(this.components);
            this.tpnOtherTools = new DevComponents.DotNetBar.TabControlPanel();
            this.chkMinApp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbiOtherTools = new DevComponents.DotNetBar.TabItem(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.cboInsertColorValuesAs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbItem_Hex = new DevComponents.Editors.ComboItem();
            this.cmbItem_ColorName = new DevComponents.Editors.ComboItem();
            this.cmbItem_WebColorName = new DevComponents.Editors.ComboItem();
            this.cmbItem_RGB = new DevComponents.Editors.ComboItem();
            this.lblInsertColorValuesAs = new DevComponents.DotNetBar.LabelX();
            this.lblSelectedColorName = new DevComponents.DotNetBar.LabelX();
            this.txtSelectedColorName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSelectedColor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkLowerCaseHexColorValues = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.delayOperationTimer = new System.Windows.Forms.Timer(this.components);
            this.lblInfoInstallOtherColorPalettes = new DevComponents.DotNetBar.LabelX();
            this.pnlColorTableImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMainTabs)).BeginInit();
            this.tabMainTabs.SuspendLayout();
            this.tpnColorPalettes.SuspendLayout();
            this.tpnColorWheel.SuspendLayout();
            this.tpnOtherTools.SuspendLayout();
            this.SuspendLayout();
            ////
            //// cboPalettes
            ////
            this.cboPalettes.DisplayMember = "Text";
            resources.ApplyResources(this.cboPalettes, "cboPalettes");
            this.cboPalettes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPalettes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPalettes.FormattingEnabled = true;
            this.cboPalettes.Name = "cboPalettes";
            this.cboPalettes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboPalettes.SelectedIndexChanged += new System.EventHandler(this.cboPalettes_SelectedIndexChanged);
            ////
            //// pnlColorTableImage
            ////
            resources.ApplyResources(this.pnlColorTableImage, "pnlColorTableImage");
            this.pnlColorTableImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlColorTableImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlColorTableImage.Controls.Add(this.pbxImage);
            this.pnlColorTableImage.Name = "pnlColorTableImage";
            this.pnlColorTableImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlColorTableImage.Style.BackColor1.Color = System.Drawing.Color.Black;
            this.pnlColorTableImage.Style.BackColor2.Color = System.Drawing.Color.Black;
            this.pnlColorTableImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlColorTableImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlColorTableImage.Style.GradientAngle = 90;
            ////
            //// pbxImage
            ////
            resources.ApplyResources(this.pbxImage, "pbxImage");
            this.pbxImage.Name = "pbxImage";
            this.pbxImage.TabStop = false;
            this.pbxImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxImage_MouseUp);
            ////
            //// lblColorHint
            ////
            resources.ApplyResources(this.lblColorHint, StringTable.ReadString(28221));
            this.lblColorHint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblColorHint.Name = StringTable.ReadString(28221);
            ////
            //// pnlButtons
            ////
            this.pnlButtons.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButtons, StringTable.ReadString(28244));
            this.pnlButtons.Name = StringTable.ReadString(28244);
            this.pnlButtons.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButtons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButtons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlButtons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlButtons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButtons.Style.GradientAngle = 90;
            ////
            //// btnCancel
            ////
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            ////
            //// btnOK
            ////
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            ////
            //// btnColorPicker
            ////
            this.btnColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnColorPicker.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(28267))));
            resources.ApplyResources(this.btnColorPicker, StringTable.ReadString(28322));
            this.btnColorPicker.Name = StringTable.ReadString(28322);
            this.btnColorPicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnColorPicker.Click += new System.EventHandler(this.btnColorPicker_Click);
            ////
            //// btnColorPipette
            ////
            this.btnColorPipette.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColorPipette.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnColorPipette.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(28365))));
            resources.ApplyResources(this.btnColorPipette, StringTable.ReadString(28408));
            this.btnColorPipette.Name = StringTable.ReadString(28408);
            this.btnColorPipette.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnColorPipette.Click += new System.EventHandler(this.btnColorPipette_Click);
            ////
            //// tabMainTabs
            ////
            this.tabMainTabs.BackColor = System.Drawing.SystemColors.Window;
            this.tabMainTabs.CanReorderTabs = false;
            this.tabMainTabs.ColorScheme.TabBackground = System.Drawing.Color.Transparent;
            this.tabMainTabs.ColorScheme.TabBackground2 = System.Drawing.Color.Transparent;
            this.tabMainTabs.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(200, 220, 244), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(175, 210, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(150, 191, 243), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(181, 204, 233), 1F)});
            this.tabMainTabs.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(224, 237, 255), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 232, 255), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(176, 210, 255), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(190, 218, 255), 1F)});
            this.tabMainTabs.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(235, 227, 217), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 189, 116), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(249, 180, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 255, 255), 1F)});
            this.tabMainTabs.Controls.Add(this.tpnColorPalettes);
            this.tabMainTabs.Controls.Add(this.tpnColorWheel);
            this.tabMainTabs.Controls.Add(this.tpnOtherTools);
            resources.ApplyResources(this.tabMainTabs, StringTable.ReadString(28439));
            this.tabMainTabs.Name = StringTable.ReadString(28439);
            this.tabMainTabs.SelectedTabFont = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Bold);
            this.tabMainTabs.SelectedTabIndex = 0;
            this.tabMainTabs.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabMainTabs.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabMainTabs.Tabs.Add(this.tbiColorPalettesTab);
            this.tabMainTabs.Tabs.Add(this.tbiColorWheel);
            this.tabMainTabs.Tabs.Add(this.tbiOtherTools);
            ////
            //// tpnColorPalettes
            ////
            this.tpnColorPalettes.Controls.Add(this.pnlColorTableImage);
            this.tpnColorPalettes.Controls.Add(this.cboPalettes);
            resources.ApplyResources(this.tpnColorPalettes, StringTable.ReadString(28472));
            this.tpnColorPalettes.Name = StringTable.ReadString(28472);
            this.tpnColorPalettes.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tpnColorPalettes.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tpnColorPalettes.Style.BorderColor.Color = System.Drawing.Color.FromArgb(132, 157, 189);
            this.tpnColorPalettes.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tpnColorPalettes.Style.GradientAngle = 90;
            this.tpnColorPalettes.TabItem = this.tbiColorPalettesTab;
            ////
            //// tbiColorPalettesTab
            ////
            this.tbiColorPalettesTab.AttachedControl = this.tpnColorPalettes;
            this.tbiColorPalettesTab.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(28505))));
            this.tbiColorPalettesTab.Name = StringTable.ReadString(28548);
            resources.ApplyResources(this.tbiColorPalettesTab, StringTable.ReadString(28548));
            ////
            //// tpnColorWheel
            ////
            this.tpnColorWheel.Controls.Add(this.cmdSelectColorFromWheelColor);
            this.tpnColorWheel.Controls.Add(this.lblcolorWheel_labelSelectColorFromWheel);
            this.tpnColorWheel.Controls.Add(this.itemPanelColorWheel);
            this.tpnColorWheel.Controls.Add(this.cboColorWheelProperties);
            this.tpnColorWheel.Controls.Add(this.lblcolorWheel_lableColorWheelProperties);
            this.tpnColorWheel.Controls.Add(this.lblcolorWheel_labelBaseColor);
            this.tpnColorWheel.Controls.Add(this.colorPickerForm_ForeColorButton);
            resources.ApplyResources(this.tpnColorWheel, StringTable.ReadString(28579));
            this.tpnColorWheel.Name = StringTable.ReadString(28579);
            this.tpnColorWheel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tpnColorWheel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tpnColorWheel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(132, 157, 189);
            this.tpnColorWheel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tpnColorWheel.Style.GradientAngle = 90;
            this.tpnColorWheel.TabItem = this.tbiColorWheel;
            ////
            //// cmdSelectColorFromWheelColor
            ////
            this.cmdSelectColorFromWheelColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmdSelectColorFromWheelColor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.cmdSelectColorFromWheelColor, "cmdSelectColorFromWheelColor");
            this.cmdSelectColorFromWheelColor.Name = "cmdSelectColorFromWheelColor";
            this.cmdSelectColorFromWheelColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmdSelectColorFromWheelColor.Click += new System.EventHandler(this.ColorPickerForm_SelectColorFromWheel_Click);
            ////
            //// lblcolorWheel_labelSelectColorFromWheel
            ////
            resources.ApplyResources(this.lblcolorWheel_labelSelectColorFromWheel, StringTable.ReadString(28655));
            this.lblcolorWheel_labelSelectColorFromWheel.BackColor = System.Drawing.Color.Transparent;
            this.lblcolorWheel_labelSelectColorFromWheel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblcolorWheel_labelSelectColorFromWheel.Name = StringTable.ReadString(28655);
            this.lblcolorWheel_labelSelectColorFromWheel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// itemPanelColorWheel
            ////
            resources.ApplyResources(this.itemPanelColorWheel, "itemPanelColorWheel");
            this.itemPanelColorWheel.BackgroundStyle.BackColor = System.Drawing.Color.Black;
            this.itemPanelColorWheel.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelColorWheel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelColorWheel.BackgroundStyle.PaddingBottom = 5;
            this.itemPanelColorWheel.BackgroundStyle.PaddingLeft = 5;
            this.itemPanelColorWheel.BackgroundStyle.PaddingRight = 5;
            this.itemPanelColorWheel.BackgroundStyle.PaddingTop = 5;
            this.itemPanelColorWheel.ContainerControlProcessDialogKey = true;
            this.itemPanelColorWheel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorWheel_panelItemContainer_original,
            this.colorWheel_panelItemContainer_colorWheel});
            this.itemPanelColorWheel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelColorWheel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelColorWheel.Name = "itemPanelColorWheel";
            this.itemPanelColorWheel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// colorWheel_panelItemContainer_original
            ////
            this.colorWheel_panelItemContainer_original.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colorWheel_panelItemContainer_original.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.colorWheel_panelItemContainer_original.Name = StringTable.ReadString(28746);
            this.colorWheel_panelItemContainer_original.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ////
            //// colorWheel_panelItemContainer_colorWheel
            ////
            this.colorWheel_panelItemContainer_colorWheel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colorWheel_panelItemContainer_colorWheel.BackgroundStyle.MarginTop = 4;
            this.colorWheel_panelItemContainer_colorWheel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.colorWheel_panelItemContainer_colorWheel.Name = StringTable.ReadString(28785);
            this.colorWheel_panelItemContainer_colorWheel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ////
            //// cboColorWheelProperties
            ////
            this.cboColorWheelProperties.DisplayMember = "Text";
            this.cboColorWheelProperties.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboColorWheelProperties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColorWheelProperties.FormattingEnabled = true;
            resources.ApplyResources(this.cboColorWheelProperties, "cboColorWheelProperties");
            this.cboColorWheelProperties.Name = "cboColorWheelProperties";
            this.cboColorWheelProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboColorWheelProperties.SelectedIndexChanged += new System.EventHandler(this.cboColorWheelProperties_SelectedIndexChanged);
            ////
            //// lblcolorWheel_lableColorWheelProperties
            ////
            resources.ApplyResources(this.lblcolorWheel_lableColorWheelProperties, StringTable.ReadString(28863));
            this.lblcolorWheel_lableColorWheelProperties.BackColor = System.Drawing.Color.Transparent;
            this.lblcolorWheel_lableColorWheelProperties.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblcolorWheel_lableColorWheelProperties.Name = StringTable.ReadString(28863);
            this.lblcolorWheel_lableColorWheelProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// lblcolorWheel_labelBaseColor
            ////
            resources.ApplyResources(this.lblcolorWheel_labelBaseColor, StringTable.ReadString(28898));
            this.lblcolorWheel_labelBaseColor.BackColor = System.Drawing.Color.Transparent;
            this.lblcolorWheel_labelBaseColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblcolorWheel_labelBaseColor.Name = StringTable.ReadString(28898);
            this.lblcolorWheel_labelBaseColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// colorPickerForm_ForeColorButton
            ////
            this.colorPickerForm_ForeColorButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerForm_ForeColorButton.ActiveColor = System.Drawing.Color.Empty;
            this.colorPickerForm_ForeColorButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.colorPickerForm_ForeColorButton.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerForm_ForeColorButton.Image")));
            resources.ApplyResources(this.colorPickerForm_ForeColorButton, "colorPickerForm_ForeColorButton");
            this.colorPickerForm_ForeColorButton.Name = "colorPickerForm_ForeColorButton";
            this.colorPickerForm_ForeColorButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.colorPickerForm_ForeColorButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.colorPickerForm_ForeColorButton.SelectedColorChanged += new System.EventHandler(this.colorPickerForm_ForeColorButton_SelectedColorChanged);
            this.colorPickerForm_ForeColorButton.PopupOpen += new System.EventHandler(this.colorPickerForm_ForeColorButton_PopupOpen);
            ////
            //// tbiColorWheel
            ////
            this.tbiColorWheel.AttachedControl = this.tpnColorWheel;
            this.tbiColorWheel.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(29093))));
            this.tbiColorWheel.Name = StringTable.ReadString(29138);
            resources.ApplyResources(this.tbiColorWheel, StringTable.ReadString(29138));
            ////
            //// tpnOtherTools
            ////
            this.tpnOtherTools.Controls.Add(this.chkMinApp);
            this.tpnOtherTools.Controls.Add(this.btnColorPicker);
            this.tpnOtherTools.Controls.Add(this.btnColorPipette);
            resources.ApplyResources(this.tpnOtherTools, StringTable.ReadString(29171));
            this.tpnOtherTools.Name = StringTable.ReadString(29171);
            this.tpnOtherTools.Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tpnOtherTools.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tpnOtherTools.Style.BorderColor.Color = System.Drawing.Color.FromArgb(132, 157, 189);
            this.tpnOtherTools.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tpnOtherTools.Style.GradientAngle = 90;
            this.tpnOtherTools.TabItem = this.tbiOtherTools;
            ////
            //// chkMinApp
            ////
            resources.ApplyResources(this.chkMinApp, StringTable.ReadString(29194));
            this.chkMinApp.BackColor = System.Drawing.Color.Transparent;
            this.chkMinApp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkMinApp.Checked = global::branolix.Webarchitect.Properties.Settings.Default.MinAppForColorPicker;
            this.chkMinApp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMinApp.CheckValue = "Y";
            this.chkMinApp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::branolix.Webarchitect.Properties.Settings.Default, StringTable.ReadString(29267), true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMinApp.Name = StringTable.ReadString(29194);
            this.chkMinApp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// tbiOtherTools
            ////
            this.tbiOtherTools.AttachedControl = this.tpnOtherTools;
            this.tbiOtherTools.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(29308))));
            this.tbiOtherTools.Name = StringTable.ReadString(29341);
            resources.ApplyResources(this.tbiOtherTools, StringTable.ReadString(29341));
            ////
            //// colorDialog1
            ////
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            ////
            //// cboInsertColorValuesAs
            ////
            this.cboInsertColorValuesAs.DisplayMember = "Text";
            this.cboInsertColorValuesAs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboInsertColorValuesAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInsertColorValuesAs.FormattingEnabled = true;
            resources.ApplyResources(this.cboInsertColorValuesAs, "cboInsertColorValuesAs");
            this.cboInsertColorValuesAs.Items.AddRange(new object[] {
            this.cmbItem_Hex,
            this.cmbItem_ColorName,
            this.cmbItem_WebColorName,
            this.cmbItem_RGB});
            this.cboInsertColorValuesAs.Name = "cboInsertColorValuesAs";
            this.cboInsertColorValuesAs.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ////
            //// cmbItem_Hex
            ////
            this.cmbItem_Hex.FontStyle = System.Drawing.FontStyle.Bold;
            resources.ApplyResources(this.cmbItem_Hex, "cmbItem_ColorNameHex");
            ////
            //// cmbItem_ColorName
            ////
            resources.ApplyResources(this.cmbItem_ColorName, "cmbItem_HexColorName");
            ////
            //// cmbItem_WebColorName
            ////
            resources.ApplyResources(this.cmbItem_WebColorName, "cmbItem_ColorName");
            ////
            //// cmbItem_RGB
            ////
            resources.ApplyResources(this.cmbItem_RGB, "comboItem5");
            ////
            //// lblInsertColorValuesAs
            ////
            resources.ApplyResources(this.lblInsertColorValuesAs, StringTable.ReadString(29507));
            this.lblInsertColorValuesAs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInsertColorValuesAs.Name = StringTable.ReadString(29507);
            ////
            //// lblSelectedColorName
            ////
            resources.ApplyResources(this.lblSelectedColorName, StringTable.ReadString(29530));
            this.lblSelectedColorName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectedColorName.Name = StringTable.ReadString(29530);
            ////
            //// txtSelectedColorName
            ////
            this.txtSelectedColorName.Border.Class = "TextBoxBorder";
            this.txtSelectedColorName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtSelectedColorName, StringTable.ReadString(29555));
            this.txtSelectedColorName.Name = StringTable.ReadString(29555);
            this.txtSelectedColorName.ReadOnly = true;
            ////
            //// txtSelectedColor
            ////
            this.txtSelectedColor.Border.Class = "TextBoxBorder";
            this.txtSelectedColor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSelectedColor.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("txtSelectedColor.ButtonCustom.Image")));
            this.txtSelectedColor.ButtonCustom.Visible = true;
            resources.ApplyResources(this.txtSelectedColor, "txtSelectedColor");
            this.txtSelectedColor.Name = "txtSelectedColor";
            this.txtSelectedColor.ButtonCustomClick += new System.EventHandler(this.txtSelectedColor_ButtonCustomClick);
            this.txtSelectedColor.TextChanged += new System.EventHandler(this.txtSelectedColor_TextChanged);
            ////
            //// chkLowerCaseHexColorValues
            ////
            resources.ApplyResources(this.chkLowerCaseHexColorValues, "chkLowerCaseHexColorValues");
            this.chkLowerCaseHexColorValues.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLowerCaseHexColorValues.Checked = global::branolix.Webarchitect.Properties.Settings.Default.LowerCaseHexColorValues;
            this.chkLowerCaseHexColorValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLowerCaseHexColorValues.CheckValue = "Y";
            this.chkLowerCaseHexColorValues.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::branolix.Webarchitect.Properties.Settings.Default, "LowerCaseHexColorValues", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkLowerCaseHexColorValues.Name = "chkLowerCaseHexColorValues";
            this.chkLowerCaseHexColorValues.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLowerCaseHexColorValues.CheckedChanged += new System.EventHandler(this.chkLowerCaseHexColorValues_CheckedChanged);
            ////
            //// delayOperationTimer
            ////
            this.delayOperationTimer.Interval = 300;
            this.delayOperationTimer.Tick += new System.EventHandler(this.delayOperationTimer_Tick);
            ////
            //// lblInfoInstallOtherColorPalettes
            ////
            resources.ApplyResources(this.lblInfoInstallOtherColorPalettes, StringTable.ReadString(29760));
            this.lblInfoInstallOtherColorPalettes.BackColor = System.Drawing.Color.Transparent;
            this.lblInfoInstallOtherColorPalettes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInfoInstallOtherColorPalettes.Name = StringTable.ReadString(29760);
            this.lblInfoInstallOtherColorPalettes.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lblInfoInstallOtherColorPalettes_MarkupLinkClick);
            ////
            //// ColorPickerForm2
            ////
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "this");
            this.Controls.Add(this.lblInfoInstallOtherColorPalettes);
            this.Controls.Add(this.chkLowerCaseHexColorValues);
            this.Controls.Add(this.txtSelectedColor);
            this.Controls.Add(this.txtSelectedColorName);
            this.Controls.Add(this.lblSelectedColorName);
            this.Controls.Add(this.cboInsertColorValuesAs);
            this.Controls.Add(this.lblInsertColorValuesAs);
            this.Controls.Add(this.tabMainTabs);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblColorHint);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPickerForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ColorPickerForm_FormClosed);
            this.pnlColorTableImage.ResumeLayout(false);
            this.pnlColorTableImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMainTabs)).EndInit();
            this.tabMainTabs.ResumeLayout(false);
            this.tpnColorPalettes.ResumeLayout(false);
            this.tpnColorWheel.ResumeLayout(false);
            this.tpnColorWheel.PerformLayout();
            this.tpnOtherTools.ResumeLayout(false);
            this.tpnOtherTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx cboPalettes;
        private DevComponents.DotNetBar.PanelEx pnlColorTableImage;
        private System.Windows.Forms.PictureBox pbxImage;
        private DevComponents.DotNetBar.LabelX lblColorHint;
        private DevComponents.DotNetBar.PanelEx pnlButtons;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnColorPicker;
        private DevComponents.DotNetBar.ButtonX btnColorPipette;
        private DevComponents.DotNetBar.TabControl tabMainTabs;
        private DevComponents.DotNetBar.TabControlPanel tpnColorPalettes;
        private DevComponents.DotNetBar.TabItem tbiColorPalettesTab;
        private DevComponents.DotNetBar.TabControlPanel tpnColorWheel;
        private DevComponents.DotNetBar.TabItem tbiColorWheel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboInsertColorValuesAs;
        private DevComponents.DotNetBar.LabelX lblInsertColorValuesAs;
        private DevComponents.DotNetBar.TabControlPanel tpnOtherTools;
        private DevComponents.DotNetBar.TabItem tbiOtherTools;
        private DevComponents.Editors.ComboItem cmbItem_Hex;
        private DevComponents.Editors.ComboItem cmbItem_ColorName;
        private DevComponents.Editors.ComboItem cmbItem_WebColorName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSelectedColorName;
        private DevComponents.DotNetBar.LabelX lblSelectedColorName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSelectedColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkMinApp;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboColorWheelProperties;
        private DevComponents.DotNetBar.LabelX lblcolorWheel_lableColorWheelProperties;
        private DevComponents.DotNetBar.LabelX lblcolorWheel_labelBaseColor;
        private DevComponents.DotNetBar.LabelX lblcolorWheel_labelSelectColorFromWheel;
        private DevComponents.DotNetBar.ItemPanel itemPanelColorWheel;
        private DevComponents.DotNetBar.ItemContainer colorWheel_panelItemContainer_original;
        private DevComponents.DotNetBar.ItemContainer colorWheel_panelItemContainer_colorWheel;
        private ColorSwatchPicker colorPickerForm_ForeColorButton;
        private DevComponents.DotNetBar.ButtonX cmdSelectColorFromWheelColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLowerCaseHexColorValues;
        private System.Windows.Forms.Timer delayOperationTimer;
        private DevComponents.Editors.ComboItem cmbItem_RGB;
        private DevComponents.DotNetBar.LabelX lblInfoInstallOtherColorPalettes;
    }
}
