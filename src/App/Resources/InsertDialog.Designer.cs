using System;

namespace App.Resources
{
    partial class InsertDialog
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
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, disposing);
                throw;
            }
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDialog));
                this.rbBodyFont = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.rbEtch = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.rbEmboss = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.lblInformations = new DevComponents.DotNetBar.LabelX();
                this.numericSize = new DevComponents.Editors.IntegerInput();
                this.cbUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.item38 = new DevComponents.Editors.ComboItem();
                this.item39 = new DevComponents.Editors.ComboItem();
                this.item40 = new DevComponents.Editors.ComboItem();
                this.item41 = new DevComponents.Editors.ComboItem();
                this.item30 = new DevComponents.Editors.ComboItem();
                this.item31 = new DevComponents.Editors.ComboItem();
                this.item32 = new DevComponents.Editors.ComboItem();
                this.item33 = new DevComponents.Editors.ComboItem();
                this.item42 = new DevComponents.Editors.ComboItem();
                this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
                this.btnOK = new DevComponents.DotNetBar.ButtonX();
                this.btnCancel = new DevComponents.DotNetBar.ButtonX();
                this.lblPlaceHolderFontOrInvisible = new DevComponents.DotNetBar.LabelX();
                this.labelX4 = new DevComponents.DotNetBar.LabelX();
                this.labelX9 = new DevComponents.DotNetBar.LabelX();
                this.fontName = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.rbFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
                this.cbProcUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.item44 = new DevComponents.Editors.ComboItem();
                this.item45 = new DevComponents.Editors.ComboItem();
                this.item46 = new DevComponents.Editors.ComboItem();
                this.item43 = new DevComponents.Editors.ComboItem();
                this.item48 = new DevComponents.Editors.ComboItem();
                this.item49 = new DevComponents.Editors.ComboItem();
                this.item50 = new DevComponents.Editors.ComboItem();
                this.item51 = new DevComponents.Editors.ComboItem();
                this.item52 = new DevComponents.Editors.ComboItem();
                this.item53 = new DevComponents.Editors.ComboItem();
                this.rbProcentual = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.pftSize = new DevComponents.DotNetBar.ExpandablePanel();
                this.webBrowser = new System.Windows.Forms.WebBrowser();
                ((System.ComponentModel.ISupportInitialize)(this.numericSize)).BeginInit();
                this.panelEx1.SuspendLayout();
                this.panelEx5.SuspendLayout();
                this.pftSize.SuspendLayout();
                this.SuspendLayout();
                // 
                // rbBodyFont
                // 
                this.rbBodyFont.AccessibleDescription = null;
                this.rbBodyFont.AccessibleName = null;
                resources.ApplyResources(this.rbBodyFont, "rbBodyFont");
                this.rbBodyFont.BackgroundImage = null;
                this.rbBodyFont.BackgroundStyle.Class = "";
                this.rbBodyFont.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.rbBodyFont.CommandParameter = null;
                this.rbBodyFont.Font = null;
                this.rbBodyFont.Name = "rbBodyFont";
                this.rbBodyFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.rbBodyFont.CheckedChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // rbEtch
                // 
                this.rbEtch.AccessibleDescription = null;
                this.rbEtch.AccessibleName = null;
                resources.ApplyResources(this.rbEtch, "rbEtch");
                this.rbEtch.BackgroundImage = null;
                this.rbEtch.BackgroundStyle.Class = "";
                this.rbEtch.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.rbEtch.Checked = true;
                this.rbEtch.CheckState = System.Windows.Forms.CheckState.Checked;
                this.rbEtch.CheckValue = "Y";
                this.rbEtch.CommandParameter = null;
                this.rbEtch.Font = null;
                this.rbEtch.Name = "rbEtch";
                this.rbEtch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.rbEtch.CheckedChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // rbEmboss
                // 
                this.rbEmboss.AccessibleDescription = null;
                this.rbEmboss.AccessibleName = null;
                resources.ApplyResources(this.rbEmboss, "rbEmboss");
                this.rbEmboss.BackgroundImage = null;
                this.rbEmboss.BackgroundStyle.Class = "";
                this.rbEmboss.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.rbEmboss.CommandParameter = null;
                this.rbEmboss.Font = null;
                this.rbEmboss.Name = "rbEmboss";
                this.rbEmboss.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.rbEmboss.CheckedChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // lblInformations
                // 
                this.lblInformations.AccessibleDescription = null;
                this.lblInformations.AccessibleName = null;
                resources.ApplyResources(this.lblInformations, "lblInformations");
                this.lblInformations.BackgroundImage = null;
                this.lblInformations.BackgroundStyle.Class = "";
                this.lblInformations.CommandParameter = null;
                this.lblInformations.Font = null;
                this.lblInformations.Name = "lblInformations";
                this.lblInformations.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.lblInformations.WordWrap = true;
                // 
                // numericSize
                // 
                this.numericSize.AccessibleDescription = null;
                this.numericSize.AccessibleName = null;
                resources.ApplyResources(this.numericSize, "numericSize");
                this.numericSize.BackgroundImage = null;
                // 
                // 
                // 
                this.numericSize.BackgroundStyle.Class = "TextBoxBorder";
                this.numericSize.ButtonClear.DisplayPosition = ((int)(resources.GetObject("numericSize.ButtonClear.DisplayPosition")));
                this.numericSize.ButtonClear.Image = null;
                this.numericSize.ButtonClear.Text = resources.GetString("numericSize.ButtonClear.Text");
                this.numericSize.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("numericSize.ButtonCustom.DisplayPosition")));
                this.numericSize.ButtonCustom.Image = null;
                this.numericSize.ButtonCustom.Text = resources.GetString("numericSize.ButtonCustom.Text");
                this.numericSize.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("numericSize.ButtonCustom2.DisplayPosition")));
                this.numericSize.ButtonCustom2.Image = null;
                this.numericSize.ButtonCustom2.Text = resources.GetString("numericSize.ButtonCustom2.Text");
                this.numericSize.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("numericSize.ButtonDropDown.DisplayPosition")));
                this.numericSize.ButtonDropDown.Image = null;
                this.numericSize.ButtonDropDown.Text = resources.GetString("numericSize.ButtonDropDown.Text");
                this.numericSize.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("numericSize.ButtonFreeText.DisplayPosition")));
                this.numericSize.ButtonFreeText.Image = null;
                this.numericSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                this.numericSize.ButtonFreeText.Text = resources.GetString("numericSize.ButtonFreeText.Text");
                this.numericSize.CommandParameter = null;
                this.numericSize.Font = null;
                this.numericSize.Name = "numericSize";
                this.numericSize.ShowUpDown = true;
                this.numericSize.Value = 10;
                this.numericSize.ValueChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // cbUnit
                // 
                this.cbUnit.AccessibleDescription = null;
                this.cbUnit.AccessibleName = null;
                resources.ApplyResources(this.cbUnit, "cbUnit");
                this.cbUnit.BackgroundImage = null;
                this.cbUnit.CommandParameter = null;
                this.cbUnit.DisplayMember = "Text";
                this.cbUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbUnit.Font = null;
                this.cbUnit.FormattingEnabled = true;
                this.cbUnit.Items.AddRange(new object[] {
                this.item38,
                this.item39,
                this.item40,
                this.item41,
                this.item30,
                this.item31,
                this.item32,
                this.item33,
                this.item42});
                this.cbUnit.Name = "cbUnit";
                this.cbUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.cbUnit.SelectedIndexChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // item38
                // 
                this.item38.Image = null;
                resources.ApplyResources(this.item38, "item38");
                // 
                // item39
                // 
                this.item39.Image = null;
                resources.ApplyResources(this.item39, "item39");
                // 
                // item40
                // 
                this.item40.Image = null;
                resources.ApplyResources(this.item40, "item40");
                // 
                // item41
                // 
                this.item41.Image = null;
                resources.ApplyResources(this.item41, "item41");
                // 
                // item30
                // 
                this.item30.Image = null;
                resources.ApplyResources(this.item30, "item30");
                // 
                // item31
                // 
                this.item31.Image = null;
                resources.ApplyResources(this.item31, "item31");
                // 
                // item32
                // 
                this.item32.Image = null;
                resources.ApplyResources(this.item32, "item32");
                // 
                // item33
                // 
                this.item33.Image = null;
                resources.ApplyResources(this.item33, "item33");
                // 
                // item42
                // 
                this.item42.Image = null;
                resources.ApplyResources(this.item42, "item42");
                // 
                // panelEx1
                // 
                this.panelEx1.AccessibleDescription = null;
                this.panelEx1.AccessibleName = null;
                resources.ApplyResources(this.panelEx1, "panelEx1");
                this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelEx1.Controls.Add(this.btnOK);
                this.panelEx1.Controls.Add(this.btnCancel);
                this.panelEx1.Font = null;
                this.panelEx1.Name = "panelEx1";
                this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx1.Style.GradientAngle = 90;
                // 
                // btnOK
                // 
                this.btnOK.AccessibleDescription = null;
                this.btnOK.AccessibleName = null;
                this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this.btnOK, "btnOK");
                this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
                this.btnOK.CommandParameter = null;
                this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnOK.Font = null;
                this.btnOK.Name = "btnOK";
                this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                // 
                // btnCancel
                // 
                this.btnCancel.AccessibleDescription = null;
                this.btnCancel.AccessibleName = null;
                this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this.btnCancel, "btnCancel");
                this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
                this.btnCancel.CommandParameter = null;
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Font = null;
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                // 
                // lblPlaceHolderFontOrInvisible
                // 
                this.lblPlaceHolderFontOrInvisible.AccessibleDescription = null;
                this.lblPlaceHolderFontOrInvisible.AccessibleName = null;
                resources.ApplyResources(this.lblPlaceHolderFontOrInvisible, "lblPlaceHolderFontOrInvisible");
                this.lblPlaceHolderFontOrInvisible.BackgroundImage = null;
                this.lblPlaceHolderFontOrInvisible.BackgroundStyle.Class = "";
                this.lblPlaceHolderFontOrInvisible.CommandParameter = null;
                this.lblPlaceHolderFontOrInvisible.Font = null;
                this.lblPlaceHolderFontOrInvisible.Name = "lblPlaceHolderFontOrInvisible";
                // 
                // labelX4
                // 
                this.labelX4.AccessibleDescription = null;
                this.labelX4.AccessibleName = null;
                resources.ApplyResources(this.labelX4, "labelX4");
                this.labelX4.BackgroundImage = null;
                this.labelX4.BackgroundStyle.Class = "";
                this.labelX4.CommandParameter = null;
                this.labelX4.Font = null;
                this.labelX4.Name = "labelX4";
                // 
                // labelX9
                // 
                this.labelX9.AccessibleDescription = null;
                this.labelX9.AccessibleName = null;
                resources.ApplyResources(this.labelX9, "labelX9");
                this.labelX9.BackgroundImage = null;
                this.labelX9.BackgroundStyle.Class = "";
                this.labelX9.CommandParameter = null;
                this.labelX9.Font = null;
                this.labelX9.Name = "labelX9";
                // 
                // fontName
                // 
                this.fontName.AccessibleDescription = null;
                this.fontName.AccessibleName = null;
                resources.ApplyResources(this.fontName, "fontName");
                this.fontName.BackgroundImage = null;
                this.fontName.Border.Class = "TextBoxBorder";
                this.fontName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("fontName.ButtonCustom.DisplayPosition")));
                this.fontName.ButtonCustom.Image = null;
                this.fontName.ButtonCustom.Text = resources.GetString("fontName.ButtonCustom.Text");
                this.fontName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("fontName.ButtonCustom2.DisplayPosition")));
                this.fontName.ButtonCustom2.Image = null;
                this.fontName.ButtonCustom2.Text = resources.GetString("fontName.ButtonCustom2.Text");
                this.fontName.Font = null;
                this.fontName.Name = "fontName";
                this.fontName.TextChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // rbFixed
                // 
                this.rbFixed.AccessibleDescription = null;
                this.rbFixed.AccessibleName = null;
                resources.ApplyResources(this.rbFixed, "rbFixed");
                this.rbFixed.BackgroundImage = null;
                this.rbFixed.BackgroundStyle.Class = "";
                this.rbFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.rbFixed.Checked = true;
                this.rbFixed.CheckState = System.Windows.Forms.CheckState.Checked;
                this.rbFixed.CheckValue = "Y";
                this.rbFixed.CommandParameter = null;
                this.rbFixed.Font = null;
                this.rbFixed.Name = "rbFixed";
                this.rbFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.rbFixed.CheckedChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // panelEx5
                // 
                this.panelEx5.AccessibleDescription = null;
                this.panelEx5.AccessibleName = null;
                resources.ApplyResources(this.panelEx5, "panelEx5");
                this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelEx5.Controls.Add(this.cbProcUnit);
                this.panelEx5.Controls.Add(this.rbProcentual);
                this.panelEx5.Controls.Add(this.rbFixed);
                this.panelEx5.Controls.Add(this.cbUnit);
                this.panelEx5.Controls.Add(this.labelX9);
                this.panelEx5.Controls.Add(this.numericSize);
                this.panelEx5.Controls.Add(this.labelX4);
                this.panelEx5.Font = null;
                this.panelEx5.Name = "panelEx5";
                this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelEx5.Style.BackColor1.Alpha = ((byte)(0));
                this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.Transparent;
                this.panelEx5.Style.BackColor2.Alpha = ((byte)(0));
                this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.Transparent;
                this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx5.Style.GradientAngle = 90;
                // 
                // cbProcUnit
                // 
                this.cbProcUnit.AccessibleDescription = null;
                this.cbProcUnit.AccessibleName = null;
                resources.ApplyResources(this.cbProcUnit, "cbProcUnit");
                this.cbProcUnit.BackgroundImage = null;
                this.cbProcUnit.CommandParameter = null;
                this.cbProcUnit.DisplayMember = "Text";
                this.cbProcUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.cbProcUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbProcUnit.Font = null;
                this.cbProcUnit.FormattingEnabled = true;
                this.cbProcUnit.Items.AddRange(new object[] {
                this.item44,
                this.item45,
                this.item46,
                this.item43,
                this.item48,
                this.item49,
                this.item50,
                this.item51,
                this.item52,
                this.item53});
                this.cbProcUnit.Name = "cbProcUnit";
                this.cbProcUnit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.cbProcUnit.SelectedIndexChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // item44
                // 
                this.item44.Image = null;
                resources.ApplyResources(this.item44, "item44");
                // 
                // item45
                // 
                this.item45.Image = null;
                resources.ApplyResources(this.item45, "item45");
                // 
                // item46
                // 
                this.item46.Image = null;
                resources.ApplyResources(this.item46, "item46");
                // 
                // item43
                // 
                this.item43.Image = null;
                resources.ApplyResources(this.item43, "item43");
                // 
                // item48
                // 
                this.item48.Image = null;
                resources.ApplyResources(this.item48, "item48");
                // 
                // item49
                // 
                this.item49.Image = null;
                resources.ApplyResources(this.item49, "item49");
                // 
                // item50
                // 
                this.item50.Image = null;
                resources.ApplyResources(this.item50, "item50");
                // 
                // item51
                // 
                this.item51.Image = null;
                resources.ApplyResources(this.item51, "item51");
                // 
                // item52
                // 
                this.item52.Image = null;
                resources.ApplyResources(this.item52, "item52");
                // 
                // item53
                // 
                this.item53.Image = null;
                resources.ApplyResources(this.item53, "item53");
                // 
                // rbProcentual
                // 
                this.rbProcentual.AccessibleDescription = null;
                this.rbProcentual.AccessibleName = null;
                resources.ApplyResources(this.rbProcentual, "rbProcentual");
                this.rbProcentual.BackgroundImage = null;
                this.rbProcentual.BackgroundStyle.Class = "";
                this.rbProcentual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                this.rbProcentual.CommandParameter = null;
                this.rbProcentual.Font = null;
                this.rbProcentual.Name = "rbProcentual";
                this.rbProcentual.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.rbProcentual.CheckedChanged += new System.EventHandler(this.FontSelection_change_value);
                // 
                // pftSize
                // 
                this.pftSize.AccessibleDescription = null;
                this.pftSize.AccessibleName = null;
                resources.ApplyResources(this.pftSize, "pftSize");
                this.pftSize.CanvasColor = System.Drawing.SystemColors.Control;
                this.pftSize.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.pftSize.Controls.Add(this.webBrowser);
                this.pftSize.Font = null;
                this.pftSize.Name = "pftSize";
                this.pftSize.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.pftSize.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.pftSize.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.pftSize.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.pftSize.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
                this.pftSize.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
                this.pftSize.Style.GradientAngle = 90;
                this.pftSize.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
                this.pftSize.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.pftSize.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.pftSize.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
                this.pftSize.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.pftSize.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.pftSize.TitleStyle.GradientAngle = 90;
                this.pftSize.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.pftSize_ExpandedChange);
                // 
                // webBrowser
                // 
                this.webBrowser.AccessibleDescription = null;
                this.webBrowser.AccessibleName = null;
                this.webBrowser.AllowNavigation = false;
                this.webBrowser.AllowWebBrowserDrop = false;
                resources.ApplyResources(this.webBrowser, "webBrowser");
                this.webBrowser.IsWebBrowserContextMenuEnabled = false;
                this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
                this.webBrowser.Name = "webBrowser";
                this.webBrowser.ScriptErrorsSuppressed = true;
                this.webBrowser.ScrollBarsEnabled = false;
                this.webBrowser.WebBrowserShortcutsEnabled = false;
                // 
                // FontSelection
                // 
                this.AcceptButton = this.btnOK;
                this.AccessibleDescription = null;
                this.AccessibleName = null;
                resources.ApplyResources(this, "$this");
                this.BackColor = System.Drawing.SystemColors.Window;
                this.BackgroundImage = null;
                this.CancelButton = this.btnCancel;
                this.Controls.Add(this.pftSize);
                this.Controls.Add(this.panelEx5);
                this.Controls.Add(this.fontName);
                this.Controls.Add(this.lblPlaceHolderFontOrInvisible);
                this.Controls.Add(this.panelEx1);
                this.Controls.Add(this.lblInformations);
                this.Controls.Add(this.rbEmboss);
                this.Controls.Add(this.rbEtch);
                this.Controls.Add(this.rbBodyFont);
                this.DoubleBuffered = true;
                this.Font = null;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Icon = null;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FontSelection";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Load += new System.EventHandler(this.FontSelection_Load);
                ((System.ComponentModel.ISupportInitialize)(this.numericSize)).EndInit();
                this.panelEx1.ResumeLayout(false);
                this.panelEx5.ResumeLayout(false);
                this.panelEx5.PerformLayout();
                this.pftSize.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, resources);
                throw;
            }
        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX rbBodyFont;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbProcentual;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbFixed;
        private DevComponents.DotNetBar.LabelX lblInformations;
        private DevComponents.Editors.IntegerInput numericSize;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbUnit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblPlaceHolderFontOrInvisible;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX fontName;
        private DevComponents.Editors.ComboItem item38;
        private DevComponents.Editors.ComboItem item39;
        private DevComponents.Editors.ComboItem item40;
        private DevComponents.Editors.ComboItem item41;
        private DevComponents.Editors.ComboItem item30;
        private DevComponents.Editors.ComboItem item31;
        private DevComponents.Editors.ComboItem item32;
        private DevComponents.Editors.ComboItem item33;
        private DevComponents.Editors.ComboItem item42;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbProcUnit;
        private DevComponents.Editors.ComboItem item48;
        private DevComponents.Editors.ComboItem item49;
        private DevComponents.Editors.ComboItem item50;
        private DevComponents.Editors.ComboItem item51;
        private DevComponents.Editors.ComboItem item52;
        private DevComponents.Editors.ComboItem item53;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbEtch;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbEmboss;
        private DevComponents.Editors.ComboItem item43;
        private DevComponents.Editors.ComboItem item44;
        private DevComponents.Editors.ComboItem item45;
        private DevComponents.Editors.ComboItem item46;
        private DevComponents.DotNetBar.ExpandablePanel pftSize;
        private System.Windows.Forms.WebBrowser webBrowser;
    }
}
