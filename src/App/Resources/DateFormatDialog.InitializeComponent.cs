/*
 * Builds the dialog's controls from resources and wires their change events to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    partial class DateFormatDialog
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateFormatDialog));
            this.buttonXOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.dateTimeInputConverterDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.clabelXCulture = new DevComponents.DotNetBar.LabelX();
            this.clabelXConvertDate = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXFormat = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExCulture = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItemLocalCulture = new DevComponents.Editors.ComboItem();
            this.comboItemInvariantCulture = new DevComponents.Editors.ComboItem();
            this.labelXResult = new DevComponents.DotNetBar.LabelX();
            this.labelXDate = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.linkLabelFormattingLegend = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputConverterDate)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonXOk
            // 
            this.buttonXOk.AccessibleDescription = null;
            this.buttonXOk.AccessibleName = null;
            this.buttonXOk.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXOk, "buttonXOk");
            this.buttonXOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOk.CommandParameter = null;
            this.buttonXOk.DialogResult = DialogResult.OK;
            this.buttonXOk.Font = null;
            this.buttonXOk.Name = "buttonXOk";
            this.buttonXOk.Click += new System.EventHandler(this.ButtonXOkClick);
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.AccessibleDescription = null;
            this.buttonXCancel.AccessibleName = null;
            this.buttonXCancel.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXCancel, "buttonXCancel");
            this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCancel.CommandParameter = null;
            this.buttonXCancel.DialogResult = DialogResult.Cancel;
            this.buttonXCancel.Font = null;
            this.buttonXCancel.Name = "buttonXCancel";
            // 
            // dateTimeInputConverterDate
            // 
            this.dateTimeInputConverterDate.AccessibleDescription = null;
            this.dateTimeInputConverterDate.AccessibleName = null;
            this.dateTimeInputConverterDate.AllowEmptyState = false;
            resources.ApplyResources(this.dateTimeInputConverterDate, "dateTimeInputConverterDate");
            this.dateTimeInputConverterDate.BackgroundImage = null;
            // 
            // 
            // 
            this.dateTimeInputConverterDate.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.dateTimeInputConverterDate.ButtonClear.DisplayPosition = ((int)(resources.GetObject("dateTimeInputConverterDate.ButtonClear.DisplayPosition")));
            this.dateTimeInputConverterDate.ButtonClear.Image = null;
            this.dateTimeInputConverterDate.ButtonClear.Text = resources.GetString("dateTimeInputConverterDate.ButtonClear.Text");
            // 
            // 
            // 
            this.dateTimeInputConverterDate.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("dateTimeInputConverterDate.ButtonCustom.DisplayPosition")));
            this.dateTimeInputConverterDate.ButtonCustom.Image = null;
            this.dateTimeInputConverterDate.ButtonCustom.Text = resources.GetString("dateTimeInputConverterDate.ButtonCustom.Text");
            this.dateTimeInputConverterDate.ButtonCustom.Visible = true;
            // 
            // 
            // 
            this.dateTimeInputConverterDate.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("dateTimeInputConverterDate.ButtonCustom2.DisplayPosition")));
            this.dateTimeInputConverterDate.ButtonCustom2.Image = null;
            this.dateTimeInputConverterDate.ButtonCustom2.Text = resources.GetString("dateTimeInputConverterDate.ButtonCustom2.Text");
            this.dateTimeInputConverterDate.ButtonCustom2.Visible = true;
            // 
            // 
            // 
            this.dateTimeInputConverterDate.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("dateTimeInputConverterDate.ButtonDropDown.DisplayPosition")));
            this.dateTimeInputConverterDate.ButtonDropDown.Image = null;
            this.dateTimeInputConverterDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputConverterDate.ButtonDropDown.Text = resources.GetString("dateTimeInputConverterDate.ButtonDropDown.Text");
            this.dateTimeInputConverterDate.ButtonDropDown.Visible = true;
            // 
            // 
            // 
            this.dateTimeInputConverterDate.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("dateTimeInputConverterDate.ButtonFreeText.DisplayPosition")));
            this.dateTimeInputConverterDate.ButtonFreeText.Image = null;
            this.dateTimeInputConverterDate.ButtonFreeText.Text = resources.GetString("dateTimeInputConverterDate.ButtonFreeText.Text");
            this.dateTimeInputConverterDate.CommandParameter = null;
            this.dateTimeInputConverterDate.Font = null;
            this.dateTimeInputConverterDate.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            // 
            // 
            // 
            this.dateTimeInputConverterDate.MonthCalendar.AnnuallyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeInputConverterDate.MonthCalendar.AnnuallyMarkedDates")));
            // 
            // 
            // 
            this.dateTimeInputConverterDate.MonthCalendar.BackgroundStyle.BackColor = SystemColors.Window;
            this.dateTimeInputConverterDate.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeInputConverterDate.MonthCalendar.Category = resources.GetString("dateTimeInputConverterDate.MonthCalendar.Category");
            this.dateTimeInputConverterDate.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputConverterDate.MonthCalendar.CommandParameter = null;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputConverterDate.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputConverterDate.MonthCalendar.DayNames = null;
            this.dateTimeInputConverterDate.MonthCalendar.Description = resources.GetString("dateTimeInputConverterDate.MonthCalendar.Description");
            this.dateTimeInputConverterDate.MonthCalendar.DisplayMonth = new DateTime(2009, 7, 1, 0, 0, 0, 0);
            this.dateTimeInputConverterDate.MonthCalendar.FirstDayOfWeek = DayOfWeek.Monday;
            this.dateTimeInputConverterDate.MonthCalendar.MarkedDates = ((DateTime[])(resources.GetObject("dateTimeInputConverterDate.MonthCalendar.MarkedDates")));
            this.dateTimeInputConverterDate.MonthCalendar.MonthlyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeInputConverterDate.MonthCalendar.MonthlyMarkedDates")));
            // 
            // 
            // 
            this.dateTimeInputConverterDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputConverterDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputConverterDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputConverterDate.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputConverterDate.MonthCalendar.Tag = resources.GetString("dateTimeInputConverterDate.MonthCalendar.Tag");
            this.dateTimeInputConverterDate.MonthCalendar.Text = resources.GetString("dateTimeInputConverterDate.MonthCalendar.Text");
            this.dateTimeInputConverterDate.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputConverterDate.MonthCalendar.Tooltip = resources.GetString("dateTimeInputConverterDate.MonthCalendar.Tooltip");
            this.dateTimeInputConverterDate.MonthCalendar.WeeklyMarkedDays = ((DayOfWeek[])(resources.GetObject("dateTimeInputConverterDate.MonthCalendar.WeeklyMarkedDays")));
            this.dateTimeInputConverterDate.Name = "dateTimeInputConverterDate";
            this.dateTimeInputConverterDate.ShowUpDown = true;
            this.dateTimeInputConverterDate.ButtonCustom2Click += new System.EventHandler(this.DateTimeInputConverterDateButtonCustomClick);
            this.dateTimeInputConverterDate.ValueChanged += new System.EventHandler(this.DateTimeInputConverterDateValueChanged);
            this.dateTimeInputConverterDate.ButtonCustomClick += new System.EventHandler(this.buttonXNow_Click);
            // 
            // clabelXCulture
            // 
            this.clabelXCulture.AccessibleDescription = null;
            this.clabelXCulture.AccessibleName = null;
            resources.ApplyResources(this.clabelXCulture, "clabelXCulture");
            this.clabelXCulture.BackgroundImage = null;
            // 
            // 
            // 
            this.clabelXCulture.BackgroundStyle.Class = "";
            this.clabelXCulture.CommandParameter = null;
            this.clabelXCulture.Font = null;
            this.clabelXCulture.Name = "clabelXCulture";
            // 
            // clabelXConvertDate
            // 
            this.clabelXConvertDate.AccessibleDescription = null;
            this.clabelXConvertDate.AccessibleName = null;
            resources.ApplyResources(this.clabelXConvertDate, "clabelXConvertDate");
            this.clabelXConvertDate.BackgroundImage = null;
            // 
            // 
            // 
            this.clabelXConvertDate.BackgroundStyle.Class = "";
            this.clabelXConvertDate.CommandParameter = null;
            this.clabelXConvertDate.Font = null;
            this.clabelXConvertDate.Name = "clabelXConvertDate";
            // 
            // comboBoxExFormat
            // 
            this.comboBoxExFormat.AccessibleDescription = null;
            this.comboBoxExFormat.AccessibleName = null;
            resources.ApplyResources(this.comboBoxExFormat, "comboBoxExFormat");
            this.comboBoxExFormat.BackgroundImage = null;
            this.comboBoxExFormat.CommandParameter = null;
            this.comboBoxExFormat.DisplayMember = "Text";
            this.comboBoxExFormat.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExFormat.Font = null;
            this.comboBoxExFormat.FormattingEnabled = true;
            this.comboBoxExFormat.Name = "comboBoxExFormat";
            this.comboBoxExFormat.TextChanged += new System.EventHandler(this.ComboBoxExFormatTextChanged);
            // 
            // labelXFormat
            // 
            this.labelXFormat.AccessibleDescription = null;
            this.labelXFormat.AccessibleName = null;
            resources.ApplyResources(this.labelXFormat, "labelXFormat");
            this.labelXFormat.BackgroundImage = null;
            // 
            // 
            // 
            this.labelXFormat.BackgroundStyle.Class = "";
            this.labelXFormat.CommandParameter = null;
            this.labelXFormat.Font = null;
            this.labelXFormat.Name = "labelXFormat";
            // 
            // comboBoxExCulture
            // 
            this.comboBoxExCulture.AccessibleDescription = null;
            this.comboBoxExCulture.AccessibleName = null;
            resources.ApplyResources(this.comboBoxExCulture, "comboBoxExCulture");
            this.comboBoxExCulture.BackgroundImage = null;
            this.comboBoxExCulture.CommandParameter = null;
            this.comboBoxExCulture.DisplayMember = "Text";
            this.comboBoxExCulture.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxExCulture.Font = null;
            this.comboBoxExCulture.FormattingEnabled = true;
            this.comboBoxExCulture.Items.AddRange(new object[] {
            this.comboItemLocalCulture,
            this.comboItemInvariantCulture});
            this.comboBoxExCulture.Name = "comboBoxExCulture";
            this.comboBoxExCulture.TextChanged += new System.EventHandler(this.ComboBoxExCultureSelectedIndexChanged);
            // 
            // comboItemLocalCulture
            // 
            this.comboItemLocalCulture.Image = null;
            resources.ApplyResources(this.comboItemLocalCulture, "comboItemLocalCulture");
            // 
            // comboItemInvariantCulture
            // 
            this.comboItemInvariantCulture.Image = null;
            resources.ApplyResources(this.comboItemInvariantCulture, "comboItemInvariantCulture");
            // 
            // labelXResult
            // 
            this.labelXResult.AccessibleDescription = null;
            this.labelXResult.AccessibleName = null;
            resources.ApplyResources(this.labelXResult, "labelXResult");
            this.labelXResult.BackgroundImage = null;
            // 
            // 
            // 
            this.labelXResult.BackgroundStyle.Class = "";
            this.labelXResult.CommandParameter = null;
            this.labelXResult.Font = null;
            this.labelXResult.Name = "labelXResult";
            // 
            // labelXDate
            // 
            this.labelXDate.AccessibleDescription = null;
            this.labelXDate.AccessibleName = null;
            // 
            // 
            // 
            this.labelXDate.BackgroundStyle.Class = "";
            resources.ApplyResources(this.labelXDate, "labelXDate");
            this.labelXDate.BackgroundImage = null;
            this.labelXDate.CommandParameter = null;
            this.labelXDate.Name = "labelXDate";
            // 
            // panelEx1
            // 
            this.panelEx1.AccessibleDescription = null;
            this.panelEx1.AccessibleName = null;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.linkLabelFormattingLegend);
            this.panelEx1.Controls.Add(this.buttonXCancel);
            this.panelEx1.Controls.Add(this.buttonXOk);
            this.panelEx1.Font = null;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // linkLabelFormattingLegend
            // 
            this.linkLabelFormattingLegend.AccessibleDescription = null;
            this.linkLabelFormattingLegend.AccessibleName = null;
            resources.ApplyResources(this.linkLabelFormattingLegend, "linkLabelFormattingLegend");
            this.linkLabelFormattingLegend.Font = null;
            this.linkLabelFormattingLegend.Name = "linkLabelFormattingLegend";
            this.linkLabelFormattingLegend.TabStop = true;
            this.linkLabelFormattingLegend.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLinkFormattingLegendLinkClicked);
            // 
            // DateFormatDialog
            // 
            this.AcceptButton = this.buttonXOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = SystemColors.Window;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonXCancel;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.labelXDate);
            this.Controls.Add(this.labelXResult);
            this.Controls.Add(this.comboBoxExCulture);
            this.Controls.Add(this.labelXFormat);
            this.Controls.Add(this.comboBoxExFormat);
            this.Controls.Add(this.clabelXConvertDate);
            this.Controls.Add(this.clabelXCulture);
            this.Controls.Add(this.dateTimeInputConverterDate);
            this.DoubleBuffered = true;
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateConverterForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputConverterDate)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
