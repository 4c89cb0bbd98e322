using System;
using DevComponents.DotNetBar;

namespace App.Resources
{
    public partial class TidyConfigForm
    {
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
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDisposeError(catchedException, this, disposing);
                throw;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(TidyConfigForm));
                this.components = new System.ComponentModel.Container();
                this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
                this.labelXHTMLTidyInfo = new DevComponents.DotNetBar.LabelX();
                this.labelXHTMLCSSTidy = new DevComponents.DotNetBar.LabelX();
                this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
                this.btnTidy = new DevComponents.DotNetBar.ButtonX();
                this.btnReset = new DevComponents.DotNetBar.ButtonX();
                this.btnCancel = new DevComponents.DotNetBar.ButtonX();
                this.labelXVersion = new DevComponents.DotNetBar.LabelX();
                this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
                this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                this.propertyGridEx1 = new branolix.Common.Gui.PropertyGridEx();
                this.toolStripButtonFont = new System.Windows.Forms.ToolStripButton();
                this.toolStripButtonLineColor = new System.Windows.Forms.ToolStripButton();
                this.toolStripButtonFillColor = new System.Windows.Forms.ToolStripButton();
                this.checkBoxEncodingFromFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.panelEx1.SuspendLayout();
                this.SuspendLayout();
                // 
                // reflectionImage1
                // 
                this.reflectionImage1.AccessibleDescription = null;
                this.reflectionImage1.AccessibleName = null;
                resources.ApplyResources(this.reflectionImage1, "reflectionImage1");
                this.reflectionImage1.BackgroundImage = null;
                // 
                // 
                // 
                this.reflectionImage1.BackgroundStyle.Class = "";
                this.reflectionImage1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.reflectionImage1.Font = null;
                this.reflectionImage1.Image = ((System.Drawing.Image)(resources.GetObject("reflectionImage1.Image")));
                this.reflectionImage1.Name = "reflectionImage1";
                // 
                // labelXHTMLTidyInfo
                // 
                this.labelXHTMLTidyInfo.AccessibleDescription = null;
                this.labelXHTMLTidyInfo.AccessibleName = null;
                resources.ApplyResources(this.labelXHTMLTidyInfo, "labelXHTMLTidyInfo");
                this.labelXHTMLTidyInfo.BackgroundImage = null;
                // 
                // 
                // 
                this.labelXHTMLTidyInfo.BackgroundStyle.Class = "";
                this.labelXHTMLTidyInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelXHTMLTidyInfo.CommandParameter = null;
                this.labelXHTMLTidyInfo.Name = "labelXHTMLTidyInfo";
                this.labelXHTMLTidyInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                this.labelXHTMLTidyInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.labelXHTMLTidyInfo.WordWrap = true;
                this.labelXHTMLTidyInfo.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXHTMLTidyInfo_MarkupLinkClick);
                // 
                // labelXHTMLCSSTidy
                // 
                this.labelXHTMLCSSTidy.AccessibleDescription = null;
                this.labelXHTMLCSSTidy.AccessibleName = null;
                resources.ApplyResources(this.labelXHTMLCSSTidy, "labelXHTMLCSSTidy");
                this.labelXHTMLCSSTidy.BackgroundImage = null;
                // 
                // 
                // 
                this.labelXHTMLCSSTidy.BackgroundStyle.Class = "";
                this.labelXHTMLCSSTidy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelXHTMLCSSTidy.CommandParameter = null;
                this.labelXHTMLCSSTidy.ForeColor = System.Drawing.SystemColors.ControlText;
                this.labelXHTMLCSSTidy.Name = "labelXHTMLCSSTidy";
                this.labelXHTMLCSSTidy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                // 
                // panelEx1
                // 
                this.panelEx1.AccessibleDescription = null;
                this.panelEx1.AccessibleName = null;
                resources.ApplyResources(this.panelEx1, "panelEx1");
                this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                this.panelEx1.Controls.Add(this.btnTidy);
                this.panelEx1.Controls.Add(this.btnReset);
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
                // btnTidy
                // 
                this.btnTidy.AccessibleDescription = null;
                this.btnTidy.AccessibleName = null;
                this.btnTidy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this.btnTidy, "btnTidy");
                this.btnTidy.BackgroundImage = null;
                this.btnTidy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.btnTidy.CommandParameter = null;
                this.btnTidy.Font = null;
                this.btnTidy.Name = "btnTidy";
                this.btnTidy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                this.btnTidy.Click += new System.EventHandler(this.OkClick);
                // 
                // btnReset
                // 
                this.btnReset.AccessibleDescription = null;
                this.btnReset.AccessibleName = null;
                this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this.btnReset, "btnReset");
                this.btnReset.BackgroundImage = null;
                this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.btnReset.CommandParameter = null;
                this.btnReset.Font = null;
                this.btnReset.Name = "btnReset";
                this.btnReset.Click += new System.EventHandler(this.buttonCheck_Click);
                // 
                // btnCancel
                // 
                this.btnCancel.AccessibleDescription = null;
                this.btnCancel.AccessibleName = null;
                this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this.btnCancel, "btnCancel");
                this.btnCancel.BackgroundImage = null;
                this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this.btnCancel.CommandParameter = null;
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Font = null;
                this.btnCancel.Name = "btnCancel";
                // 
                // labelXVersion
                // 
                this.labelXVersion.AccessibleDescription = null;
                this.labelXVersion.AccessibleName = null;
                resources.ApplyResources(this.labelXVersion, "labelXVersion");
                this.labelXVersion.BackgroundImage = null;
                // 
                // 
                // 
                this.labelXVersion.BackgroundStyle.Class = "";
                this.labelXVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelXVersion.CommandParameter = null;
                this.labelXVersion.Font = null;
                this.labelXVersion.ForeColor = System.Drawing.SystemColors.GrayText;
                this.labelXVersion.Name = "labelXVersion";
                // 
                // panelEx2
                // 
                this.panelEx2.AccessibleDescription = null;
                this.panelEx2.AccessibleName = null;
                resources.ApplyResources(this.panelEx2, "panelEx2");
                this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                this.panelEx2.Font = null;
                this.panelEx2.Name = "panelEx2";
                this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Info;
                this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Info;
                this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomLeft;
                this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx2.Style.GradientAngle = 90;
                this.panelEx2.Style.LineAlignment = System.Drawing.StringAlignment.Near;
                this.panelEx2.Style.MarginBottom = 3;
                this.panelEx2.Style.MarginLeft = 3;
                this.panelEx2.Style.MarginRight = 3;
                this.panelEx2.Style.MarginTop = 3;
                this.panelEx2.Style.WordWrap = true;
                // 
                // openFileDialog1
                // 
                resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
                // 
                // saveFileDialog1
                // 
                resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
                // 
                // propertyGridEx1
                // 
                this.propertyGridEx1.AccessibleDescription = null;
                this.propertyGridEx1.AccessibleName = null;
                resources.ApplyResources(this.propertyGridEx1, "propertyGridEx1");
                this.propertyGridEx1.BackgroundImage = null;
                this.propertyGridEx1.DocCommentDescription.AccessibleDescription = null;
                this.propertyGridEx1.DocCommentDescription.AccessibleName = resources.GetString("propertyGridEx1.DocCommentDescription.AccessibleName");
                this.propertyGridEx1.DocCommentDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("propertyGridEx1.DocCommentDescription.Anchor")));
                this.propertyGridEx1.DocCommentDescription.AutoEllipsis = true;
                this.propertyGridEx1.DocCommentDescription.AutoSize = ((bool)(resources.GetObject("propertyGridEx1.DocCommentDescription.AutoSize")));
                this.propertyGridEx1.DocCommentDescription.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("propertyGridEx1.DocCommentDescription.BackgroundImageLayout")));
                this.propertyGridEx1.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
                this.propertyGridEx1.DocCommentDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("propertyGridEx1.DocCommentDescription.Dock")));
                this.propertyGridEx1.DocCommentDescription.Font = null;
                this.propertyGridEx1.DocCommentDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertyGridEx1.DocCommentDescription.ImageAlign")));
                this.propertyGridEx1.DocCommentDescription.ImageIndex = ((int)(resources.GetObject("propertyGridEx1.DocCommentDescription.ImageIndex")));
                this.propertyGridEx1.DocCommentDescription.ImageKey = resources.GetString("propertyGridEx1.DocCommentDescription.ImageKey");
                this.propertyGridEx1.DocCommentDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("propertyGridEx1.DocCommentDescription.ImeMode")));
                this.propertyGridEx1.DocCommentDescription.Location = ((System.Drawing.Point)(resources.GetObject("propertyGridEx1.DocCommentDescription.Location")));
                this.propertyGridEx1.DocCommentDescription.Name = "";
                this.propertyGridEx1.DocCommentDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertyGridEx1.DocCommentDescription.RightToLeft")));
                this.propertyGridEx1.DocCommentDescription.Size = ((System.Drawing.Size)(resources.GetObject("propertyGridEx1.DocCommentDescription.Size")));
                this.propertyGridEx1.DocCommentDescription.TabIndex = ((int)(resources.GetObject("propertyGridEx1.DocCommentDescription.TabIndex")));
                this.propertyGridEx1.DocCommentDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertyGridEx1.DocCommentDescription.TextAlign")));
                this.propertyGridEx1.DocCommentImage = null;
                // 
                // 
                // 
                this.propertyGridEx1.DocCommentTitle.AccessibleDescription = null;
                this.propertyGridEx1.DocCommentTitle.AccessibleName = null;
                this.propertyGridEx1.DocCommentTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("propertyGridEx1.DocCommentTitle.Anchor")));
                this.propertyGridEx1.DocCommentTitle.AutoSize = ((bool)(resources.GetObject("propertyGridEx1.DocCommentTitle.AutoSize")));
                this.propertyGridEx1.DocCommentTitle.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("propertyGridEx1.DocCommentTitle.BackgroundImageLayout")));
                this.propertyGridEx1.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
                this.propertyGridEx1.DocCommentTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("propertyGridEx1.DocCommentTitle.Dock")));
                this.propertyGridEx1.DocCommentTitle.Font = ((System.Drawing.Font)(resources.GetObject("propertyGridEx1.DocCommentTitle.Font")));
                this.propertyGridEx1.DocCommentTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertyGridEx1.DocCommentTitle.ImageAlign")));
                this.propertyGridEx1.DocCommentTitle.ImageIndex = ((int)(resources.GetObject("propertyGridEx1.DocCommentTitle.ImageIndex")));
                this.propertyGridEx1.DocCommentTitle.ImageKey = resources.GetString("propertyGridEx1.DocCommentTitle.ImageKey");
                this.propertyGridEx1.DocCommentTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("propertyGridEx1.DocCommentTitle.ImeMode")));
                this.propertyGridEx1.DocCommentTitle.Location = ((System.Drawing.Point)(resources.GetObject("propertyGridEx1.DocCommentTitle.Location")));
                this.propertyGridEx1.DocCommentTitle.Name = "";
                this.propertyGridEx1.DocCommentTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertyGridEx1.DocCommentTitle.RightToLeft")));
                this.propertyGridEx1.DocCommentTitle.Size = ((System.Drawing.Size)(resources.GetObject("propertyGridEx1.DocCommentTitle.Size")));
                this.propertyGridEx1.DocCommentTitle.TabIndex = ((int)(resources.GetObject("propertyGridEx1.DocCommentTitle.TabIndex")));
                this.propertyGridEx1.DocCommentTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertyGridEx1.DocCommentTitle.TextAlign")));
                this.propertyGridEx1.DocCommentTitle.UseMnemonic = false;
                this.propertyGridEx1.DrawFlatToolbar = true;
                this.propertyGridEx1.Font = null;
                this.propertyGridEx1.Name = "propertyGridEx1";
                this.propertyGridEx1.SelectedObject = resources.GetObject("propertyGridEx1.SelectedObject");
                this.propertyGridEx1.ShowCustomProperties = true;
                this.propertyGridEx1.ToolStrip.AccessibleDescription = null;
                this.propertyGridEx1.ToolStrip.AccessibleName = resources.GetString("propertyGridEx1.ToolStrip.AccessibleName");
                this.propertyGridEx1.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
                this.propertyGridEx1.ToolStrip.AllowMerge = false;
                this.propertyGridEx1.ToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("propertyGridEx1.ToolStrip.Anchor")));
                this.propertyGridEx1.ToolStrip.AutoSize = ((bool)(resources.GetObject("propertyGridEx1.ToolStrip.AutoSize")));
                this.propertyGridEx1.ToolStrip.BackgroundImage = null;
                this.propertyGridEx1.ToolStrip.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("propertyGridEx1.ToolStrip.BackgroundImageLayout")));
                this.propertyGridEx1.ToolStrip.CanOverflow = false;
                this.propertyGridEx1.ToolStrip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("propertyGridEx1.ToolStrip.Dock")));
                this.propertyGridEx1.ToolStrip.Font = null;
                this.propertyGridEx1.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                this.propertyGridEx1.ToolStrip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("propertyGridEx1.ToolStrip.ImeMode")));
                this.propertyGridEx1.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFont,
            this.toolStripButtonLineColor,
            this.toolStripButtonFillColor});
                this.propertyGridEx1.ToolStrip.Location = ((System.Drawing.Point)(resources.GetObject("propertyGridEx1.ToolStrip.Location")));
                this.propertyGridEx1.ToolStrip.Name = "";
                this.propertyGridEx1.ToolStrip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("propertyGridEx1.ToolStrip.Padding")));
                this.propertyGridEx1.ToolStrip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertyGridEx1.ToolStrip.RightToLeft")));
                this.propertyGridEx1.ToolStrip.Size = ((System.Drawing.Size)(resources.GetObject("propertyGridEx1.ToolStrip.Size")));
                this.propertyGridEx1.ToolStrip.TabIndex = ((int)(resources.GetObject("propertyGridEx1.ToolStrip.TabIndex")));
                this.propertyGridEx1.ToolStrip.TabStop = true;
                this.propertyGridEx1.ToolStrip.Text = resources.GetString("propertyGridEx1.ToolStrip.Text");
                // 
                // toolStripButtonFont
                // 
                this.toolStripButtonFont.AccessibleDescription = null;
                this.toolStripButtonFont.AccessibleName = null;
                resources.ApplyResources(this.toolStripButtonFont, "toolStripButtonFont");
                this.toolStripButtonFont.BackgroundImage = null;
                this.toolStripButtonFont.Name = "toolStripButtonFont";
                // 
                // toolStripButtonLineColor
                // 
                this.toolStripButtonLineColor.AccessibleDescription = null;
                this.toolStripButtonLineColor.AccessibleName = null;
                resources.ApplyResources(this.toolStripButtonLineColor, "toolStripButtonLineColor");
                this.toolStripButtonLineColor.BackgroundImage = null;
                this.toolStripButtonLineColor.Name = "toolStripButtonLineColor";
                // 
                // toolStripButtonFillColor
                // 
                this.toolStripButtonFillColor.AccessibleDescription = null;
                this.toolStripButtonFillColor.AccessibleName = null;
                resources.ApplyResources(this.toolStripButtonFillColor, "toolStripButtonFillColor");
                this.toolStripButtonFillColor.BackgroundImage = null;
                this.toolStripButtonFillColor.Name = "toolStripButtonFillColor";
                // 
                // checkBoxEncodingFromFile
                // 
                this.checkBoxEncodingFromFile.AccessibleDescription = null;
                this.checkBoxEncodingFromFile.AccessibleName = null;
                resources.ApplyResources(this.checkBoxEncodingFromFile, "checkBoxEncodingFromFile");
                this.checkBoxEncodingFromFile.BackgroundImage = null;
                // 
                // 
                // 
                this.checkBoxEncodingFromFile.BackgroundStyle.Class = "";
                this.checkBoxEncodingFromFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.checkBoxEncodingFromFile.Checked = global::branolix.Webarchitect.Properties.Settings.Default.TidyEncodingFromFile;
                this.checkBoxEncodingFromFile.CheckState = System.Windows.Forms.CheckState.Checked;
                this.checkBoxEncodingFromFile.CheckValue = "Y";
                this.checkBoxEncodingFromFile.CommandParameter = null;
                this.checkBoxEncodingFromFile.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::branolix.Webarchitect.Properties.Settings.Default, "TidyEncodingFromFile", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
                this.checkBoxEncodingFromFile.Font = null;
                this.checkBoxEncodingFromFile.Name = "checkBoxEncodingFromFile";
                this.checkBoxEncodingFromFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                // 
                // TidyConfigForm
                // 
                this.AcceptButton = this.btnTidy;
                this.AccessibleDescription = null;
                this.AccessibleName = null;
                resources.ApplyResources(this, "$this");
                this.BackColor = System.Drawing.SystemColors.Window;
                this.BackgroundImage = null;
                this.CancelButton = this.btnCancel;
                this.Controls.Add(this.checkBoxEncodingFromFile);
                this.Controls.Add(this.propertyGridEx1);
                this.Controls.Add(this.labelXVersion);
                this.Controls.Add(this.reflectionImage1);
                this.Controls.Add(this.labelXHTMLTidyInfo);
                this.Controls.Add(this.labelXHTMLCSSTidy);
                this.Controls.Add(this.panelEx1);
                this.Font = null;
                this.Icon = null;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "DialogFormTidy";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Load += new System.EventHandler(this.Method_DialogFormTidy_Load);
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DialogFormTidy_FormClosed);
                this.panelEx1.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDisposeError(catchedException, this, resources);
                throw;
            }
        }

        #endregion Windows Form Designer generated code
    }
}
