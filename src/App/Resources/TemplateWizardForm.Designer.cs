namespace App.Resources
{
    partial class TemplateWizardForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateWizardForm));
            this.wizardNewLayout = new DevComponents.DotNetBar.Wizard();
            this.wpWelcome = new DevComponents.DotNetBar.WizardPage();
            this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.wpSelectInput = new DevComponents.DotNetBar.WizardPage();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtTemplateName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSourceDir = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkUseExistingTemplate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCreateNewTemplate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wpSelectLayout = new DevComponents.DotNetBar.WizardPage();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tvLayouts = new DevComponents.AdvTree.AdvTree();
            this.LayoutName = new DevComponents.AdvTree.ColumnHeader();
            this.FileName = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.wpSelectBinding = new DevComponents.DotNetBar.WizardPage();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.btnCreateNewLayout = new DevComponents.DotNetBar.ButtonX();
            this.cmbLayout = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lbListLayouts = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnCopyrightYear = new DevComponents.DotNetBar.ButtonX();
            this.wpSelectFiles = new DevComponents.DotNetBar.WizardPage();
            this.lblFiles = new DevComponents.DotNetBar.LabelX();
            this.wpTemplateInfo = new DevComponents.DotNetBar.WizardPage();
            this.lblVersion = new DevComponents.DotNetBar.LabelX();
            this.txtVersion = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAuthor = new DevComponents.DotNetBar.LabelX();
            this.txtAuthor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.cell1 = new DevComponents.AdvTree.Cell();
            this.cell3 = new DevComponents.AdvTree.Cell();
            this.cell4 = new DevComponents.AdvTree.Cell();
            this.cell2 = new DevComponents.AdvTree.Cell();
            this.wizardNewLayout.SuspendLayout();
            this.wpWelcome.SuspendLayout();
            this.wpSelectInput.SuspendLayout();
            this.wpSelectLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvLayouts)).BeginInit();
            this.wpSelectBinding.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wpSelectFiles.SuspendLayout();
            this.wpTemplateInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardNewLayout
            // 
            this.wizardNewLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(229)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.wizardNewLayout, "wizardNewLayout");
            this.wizardNewLayout.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizardNewLayout.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardNewLayout.FinishButtonTabIndex = 3;
            this.wizardNewLayout.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizardNewLayout.FooterStyle.Class = "";
            this.wizardNewLayout.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardNewLayout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(57)))), ((int)(((byte)(129)))));
            this.wizardNewLayout.FormAcceptButton = DevComponents.DotNetBar.eWizardFormAcceptButton.Finish;
            this.wizardNewLayout.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardNewLayout.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardNewLayout.HeaderDescriptionIndent = 16;
            this.wizardNewLayout.HeaderImage = global::App.Resources.ImageResources.war_add;
            this.wizardNewLayout.HeaderImageSize = new System.Drawing.Size(32, 32);
            this.wizardNewLayout.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizardNewLayout.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardNewLayout.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizardNewLayout.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(157)))), ((int)(((byte)(182)))));
            this.wizardNewLayout.HeaderStyle.BorderBottomWidth = 1;
            this.wizardNewLayout.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardNewLayout.HeaderStyle.BorderLeftWidth = 1;
            this.wizardNewLayout.HeaderStyle.BorderRightWidth = 1;
            this.wizardNewLayout.HeaderStyle.BorderTopWidth = 1;
            this.wizardNewLayout.HeaderStyle.Class = "";
            this.wizardNewLayout.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardNewLayout.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardNewLayout.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardNewLayout.HelpButtonVisible = false;
            this.wizardNewLayout.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.wizardNewLayout.Name = "wizardNewLayout";
            this.wizardNewLayout.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wpWelcome,
            this.wpSelectInput,
            this.wpSelectLayout,
            this.wpSelectBinding,
            this.wizardPage1,
            this.wpSelectFiles,
            this.wpTemplateInfo});
            this.wizardNewLayout.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardNewLayout_NextButtonClick);
            this.wizardNewLayout.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardNewLayout_FinishButtonClick);
            // 
            // wpWelcome
            // 
            resources.ApplyResources(this.wpWelcome, "wpWelcome");
            this.wpWelcome.BackColor = System.Drawing.Color.Transparent;
            this.wpWelcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wpWelcome.Controls.Add(this.reflectionImage1);
            this.wpWelcome.Controls.Add(this.label3);
            this.wpWelcome.Controls.Add(this.label2);
            this.wpWelcome.Controls.Add(this.label1);
            this.wpWelcome.InteriorPage = false;
            this.wpWelcome.Name = "wpWelcome";
            this.wpWelcome.Style.Class = "";
            this.wpWelcome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpWelcome.StyleMouseDown.Class = "";
            this.wpWelcome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpWelcome.StyleMouseOver.Class = "";
            this.wpWelcome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // reflectionImage1
            // 
            this.reflectionImage1.BackgroundStyle.Class = "";
            this.reflectionImage1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage1.Image = global::App.Resources.ImageResources.templateWizard;
            resources.ApplyResources(this.reflectionImage1, "reflectionImage1");
            this.reflectionImage1.Name = "reflectionImage1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // wpSelectInput
            // 
            resources.ApplyResources(this.wpSelectInput, "wpSelectInput");
            this.wpSelectInput.AntiAlias = false;
            this.wpSelectInput.BackColor = System.Drawing.Color.Transparent;
            this.wpSelectInput.Controls.Add(this.labelX9);
            this.wpSelectInput.Controls.Add(this.txtTemplateName);
            this.wpSelectInput.Controls.Add(this.txtSourceDir);
            this.wpSelectInput.Controls.Add(this.chkUseExistingTemplate);
            this.wpSelectInput.Controls.Add(this.chkCreateNewTemplate);
            this.wpSelectInput.Name = "wpSelectInput";
            this.wpSelectInput.Style.Class = "";
            this.wpSelectInput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectInput.StyleMouseDown.Class = "";
            this.wpSelectInput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectInput.StyleMouseOver.Class = "";
            this.wpSelectInput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.Class = "";
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            this.labelX9.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX9.WordWrap = true;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Border.Class = "TextBoxBorder";
            this.txtTemplateName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTemplateName.ButtonCustom.Image = global::App.Resources.ImageResources.earth_view1;
            this.txtTemplateName.ButtonCustom.Visible = true;
            resources.ApplyResources(this.txtTemplateName, "txtTemplateName");
            this.txtTemplateName.Name = "txtTemplateName";
            // 
            // txtSourceDir
            // 
            this.txtSourceDir.BackColor = System.Drawing.SystemColors.Window;
            this.txtSourceDir.Border.Class = "TextBoxBorder";
            this.txtSourceDir.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSourceDir.ButtonCustom.Image = global::App.Resources.ImageResources.folder_view;
            this.txtSourceDir.ButtonCustom.Visible = true;
            resources.ApplyResources(this.txtSourceDir, "txtSourceDir");
            this.txtSourceDir.Name = "txtSourceDir";
            this.txtSourceDir.ReadOnly = true;
            this.txtSourceDir.ButtonCustomClick += new System.EventHandler(this.txtSourceDir_ButtonCustomClick);
            // 
            // chkUseExistingTemplate
            // 
            this.chkUseExistingTemplate.BackgroundStyle.Class = "";
            this.chkUseExistingTemplate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseExistingTemplate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            resources.ApplyResources(this.chkUseExistingTemplate, "chkUseExistingTemplate");
            this.chkUseExistingTemplate.Name = "chkUseExistingTemplate";
            // 
            // chkCreateNewTemplate
            // 
            this.chkCreateNewTemplate.BackgroundStyle.Class = "";
            this.chkCreateNewTemplate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkCreateNewTemplate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkCreateNewTemplate.Checked = true;
            this.chkCreateNewTemplate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateNewTemplate.CheckValue = StringTable.ReadString(29249);
            resources.ApplyResources(this.chkCreateNewTemplate, "chkCreateNewTemplate");
            this.chkCreateNewTemplate.Name = "chkCreateNewTemplate";
            // 
            // wpSelectLayout
            // 
            resources.ApplyResources(this.wpSelectLayout, "wpSelectLayout");
            this.wpSelectLayout.AntiAlias = false;
            this.wpSelectLayout.BackColor = System.Drawing.Color.Transparent;
            this.wpSelectLayout.Controls.Add(this.labelX7);
            this.wpSelectLayout.Controls.Add(this.tvLayouts);
            this.wpSelectLayout.Controls.Add(this.labelX5);
            this.wpSelectLayout.Controls.Add(this.labelX6);
            this.wpSelectLayout.Name = "wpSelectLayout";
            this.wpSelectLayout.Style.Class = "";
            this.wpSelectLayout.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectLayout.StyleMouseDown.Class = "";
            this.wpSelectLayout.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectLayout.StyleMouseOver.Class = "";
            this.wpSelectLayout.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            this.labelX7.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX7.WordWrap = true;
            // 
            // tvLayouts
            // 
            this.tvLayouts.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.tvLayouts.AllowDrop = true;
            this.tvLayouts.BackColor = System.Drawing.SystemColors.Window;
            this.tvLayouts.BackgroundStyle.Class = "TreeBorderKey";
            this.tvLayouts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tvLayouts.CellEdit = true;
            this.tvLayouts.Columns.Add(this.LayoutName);
            this.tvLayouts.Columns.Add(this.FileName);
            this.tvLayouts.Columns.Add(this.columnHeader1);
            this.tvLayouts.DragDropEnabled = false;
            this.tvLayouts.DragDropNodeCopyEnabled = false;
            this.tvLayouts.ExpandWidth = 0;
            this.tvLayouts.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tvLayouts.GridRowLines = true;
            this.tvLayouts.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.tvLayouts, "tvLayouts");
            this.tvLayouts.Name = "tvLayouts";
            this.tvLayouts.NodesConnector = this.nodeConnector2;
            this.tvLayouts.NodeStyle = this.elementStyle2;
            this.tvLayouts.PathSeparator = ";";
            this.tvLayouts.Styles.Add(this.elementStyle2);
            this.tvLayouts.BeforeCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.tvLayouts_BeforeCellEdit);
            this.tvLayouts.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.tvLayouts_AfterCheck);
            // 
            // LayoutName
            // 
            this.LayoutName.Name = "LayoutName";
            resources.ApplyResources(this.LayoutName, "LayoutName");
            this.LayoutName.Width.Absolute = 150;
            // 
            // FileName
            // 
            this.FileName.Name = "FileName";
            resources.ApplyResources(this.FileName, "FileName");
            this.FileName.Width.Absolute = 150;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.StretchToFill = true;
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            this.columnHeader1.Width.Absolute = 150;
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Class = "";
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "Standard";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            this.labelX5.WordWrap = true;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            this.labelX6.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX6.WordWrap = true;
            // 
            // wpSelectBinding
            // 
            resources.ApplyResources(this.wpSelectBinding, "wpSelectBinding");
            this.wpSelectBinding.AntiAlias = false;
            this.wpSelectBinding.BackColor = System.Drawing.Color.Transparent;
            this.wpSelectBinding.Controls.Add(this.labelX13);
            this.wpSelectBinding.Controls.Add(this.btnCreateNewLayout);
            this.wpSelectBinding.Controls.Add(this.labelX8);
            this.wpSelectBinding.Controls.Add(this.cmbLayout);
            this.wpSelectBinding.Controls.Add(this.labelX10);
            this.wpSelectBinding.Name = "wpSelectBinding";
            this.wpSelectBinding.Style.Class = "";
            this.wpSelectBinding.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectBinding.StyleMouseDown.Class = "";
            this.wpSelectBinding.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectBinding.StyleMouseOver.Class = "";
            this.wpSelectBinding.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.Class = "";
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            this.labelX13.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX13.WordWrap = true;
            // 
            // btnCreateNewLayout
            // 
            this.btnCreateNewLayout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateNewLayout.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            resources.ApplyResources(this.btnCreateNewLayout, "btnCreateNewLayout");
            this.btnCreateNewLayout.Name = "btnCreateNewLayout";
            this.btnCreateNewLayout.Click += new System.EventHandler(this.btnCreateNewLayout_Click);
            // 
            // cmbLayout
            // 
            this.cmbLayout.DisplayMember = "Text";
            this.cmbLayout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayout.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLayout, "cmbLayout");
            this.cmbLayout.Name = "cmbLayout";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.Class = "";
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            this.labelX10.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX10.WordWrap = true;
            // 
            // wizardPage1
            // 
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.AntiAlias = false;
            this.wizardPage1.BackColor = System.Drawing.Color.Transparent;
            this.wizardPage1.Controls.Add(this.labelX1);
            this.wizardPage1.Controls.Add(this.labelX2);
            this.wizardPage1.Controls.Add(this.btnCopyrightYear);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Style.Class = "";
            this.wizardPage1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage1.StyleMouseDown.Class = "";
            this.wizardPage1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage1.StyleMouseOver.Class = "";
            this.wizardPage1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX1.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.WordWrap = true;
            // 
            // btnCopyrightYear
            // 
            this.btnCopyrightYear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopyrightYear.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            resources.ApplyResources(this.btnCopyrightYear, "btnCopyrightYear");
            this.btnCopyrightYear.Name = "btnCopyrightYear";
            this.btnCopyrightYear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCopyrightYear.Click += new System.EventHandler(this.btnCopyrightYear_Click);
            // 
            // wpSelectFiles
            // 
            resources.ApplyResources(this.wpSelectFiles, StringTable.ReadString(190430));
            this.wpSelectFiles.AntiAlias = false;
            this.wpSelectFiles.BackColor = System.Drawing.Color.Transparent;
            this.wpSelectFiles.Controls.Add(this.lbListLayouts);
            this.wpSelectFiles.Controls.Add(this.lblFiles);
            this.wpSelectFiles.Name = StringTable.ReadString(190430);
            this.wpSelectFiles.Style.Class = "";
            this.wpSelectFiles.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectFiles.StyleMouseDown.Class = "";
            this.wpSelectFiles.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpSelectFiles.StyleMouseOver.Class = "";
            this.wpSelectFiles.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lbListLayouts
            // 
            this.lbListLayouts.Border.Class = StringTable.ReadString(11980);
            this.lbListLayouts.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbListLayouts.CheckBoxes = true;
            this.lbListLayouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader4});
            resources.ApplyResources(this.lbListLayouts, "lbListLayouts");
            this.lbListLayouts.Name = "lbListLayouts";
            this.lbListLayouts.UseCompatibleStateImageBehavior = false;
            this.lbListLayouts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // lblFiles
            // 
            this.lblFiles.BackgroundStyle.Class = "";
            this.lblFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblFiles, StringTable.ReadString(190519));
            this.lblFiles.Name = StringTable.ReadString(190519);
            this.lblFiles.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblFiles.WordWrap = true;
            // 
            // wpTemplateInfo
            // 
            resources.ApplyResources(this.wpTemplateInfo, StringTable.ReadString(190578));
            this.wpTemplateInfo.AntiAlias = false;
            this.wpTemplateInfo.BackColor = System.Drawing.Color.Transparent;
            this.wpTemplateInfo.Controls.Add(this.lblVersion);
            this.wpTemplateInfo.Controls.Add(this.txtVersion);
            this.wpTemplateInfo.Controls.Add(this.lblAuthor);
            this.wpTemplateInfo.Controls.Add(this.txtAuthor);
            this.wpTemplateInfo.Controls.Add(this.textBoxX1);
            this.wpTemplateInfo.Controls.Add(this.labelX3);
            this.wpTemplateInfo.Controls.Add(this.lblName);
            this.wpTemplateInfo.Controls.Add(this.txtName);
            this.wpTemplateInfo.Name = StringTable.ReadString(190578);
            this.wpTemplateInfo.Style.Class = "";
            this.wpTemplateInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpTemplateInfo.StyleMouseDown.Class = "";
            this.wpTemplateInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wpTemplateInfo.StyleMouseOver.Class = "";
            this.wpTemplateInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, StringTable.ReadString(18995));
            this.lblVersion.BackgroundStyle.Class = "";
            this.lblVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVersion.Name = StringTable.ReadString(18995);
            // 
            // txtVersion
            // 
            this.txtVersion.Border.Class = "TextBoxBorder";
            this.txtVersion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtVersion, StringTable.ReadString(18968));
            this.txtVersion.Name = StringTable.ReadString(18968);
            // 
            // lblAuthor
            // 
            resources.ApplyResources(this.lblAuthor, StringTable.ReadString(19480));
            this.lblAuthor.BackgroundStyle.Class = "";
            this.lblAuthor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuthor.Name = StringTable.ReadString(19480);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Border.Class = "TextBoxBorder";
            this.txtAuthor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtAuthor, "txtAuthor");
            this.txtAuthor.Name = "txtAuthor";
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.Name = "textBoxX1";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, StringTable.ReadString(21631));
            this.lblName.BackgroundStyle.Class = "";
            this.lblName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblName.Name = StringTable.ReadString(21631);
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtName, StringTable.ReadString(21661));
            this.txtName.Name = StringTable.ReadString(21661);
            // 
            // cell1
            // 
            this.cell1.Name = "cell1";
            this.cell1.StyleMouseOver = null;
            resources.ApplyResources(this.cell1, "cell1");
            // 
            // cell3
            // 
            this.cell3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cell3.CheckBoxVisible = true;
            this.cell3.Checked = true;
            this.cell3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cell3.Name = "cell3";
            this.cell3.StyleMouseOver = null;
            // 
            // cell4
            // 
            this.cell4.Name = "cell4";
            this.cell4.StyleMouseOver = null;
            resources.ApplyResources(this.cell4, "cell4");
            // 
            // cell2
            // 
            this.cell2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cell2.CheckBoxVisible = true;
            this.cell2.Checked = true;
            this.cell2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cell2.Name = "cell2";
            this.cell2.StyleMouseOver = null;
            // 
            // TemplateWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.wizardNewLayout);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTemplateWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.wizardNewLayout.ResumeLayout(false);
            this.wpWelcome.ResumeLayout(false);
            this.wpWelcome.PerformLayout();
            this.wpSelectInput.ResumeLayout(false);
            this.wpSelectInput.PerformLayout();
            this.wpSelectLayout.ResumeLayout(false);
            this.wpSelectLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvLayouts)).EndInit();
            this.wpSelectBinding.ResumeLayout(false);
            this.wpSelectBinding.PerformLayout();
            this.wizardPage1.ResumeLayout(false);
            this.wpSelectFiles.ResumeLayout(false);
            this.wpTemplateInfo.ResumeLayout(false);
            this.wpTemplateInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Wizard wizardNewLayout;
        private DevComponents.DotNetBar.WizardPage wpWelcome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.WizardPage wpSelectInput;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTemplateName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSourceDir;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseExistingTemplate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkCreateNewTemplate;
        private DevComponents.DotNetBar.WizardPage wpSelectLayout;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.WizardPage wpSelectBinding;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLayout;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.ButtonX btnCreateNewLayout;
        private DevComponents.DotNetBar.ButtonX btnCopyrightYear;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAuthor;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ListViewEx lbListLayouts;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.WizardPage wizardPage1;
        private DevComponents.DotNetBar.WizardPage wpSelectFiles;
        private DevComponents.DotNetBar.LabelX lblFiles;
        private DevComponents.DotNetBar.WizardPage wpTemplateInfo;
        private DevComponents.DotNetBar.LabelX lblVersion;
        private DevComponents.DotNetBar.Controls.TextBoxX txtVersion;
        private DevComponents.DotNetBar.LabelX lblAuthor;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevComponents.AdvTree.AdvTree tvLayouts;
        private DevComponents.AdvTree.ColumnHeader LayoutName;
        private DevComponents.AdvTree.ColumnHeader FileName;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.Cell cell1;
        private DevComponents.AdvTree.Cell cell3;
        private DevComponents.AdvTree.Cell cell4;
        private DevComponents.AdvTree.Cell cell2;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
    }
}
