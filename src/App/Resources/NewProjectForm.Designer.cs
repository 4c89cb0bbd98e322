namespace App.Resources
{
    partial class NewProjectForm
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
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, disposing);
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
            System.ComponentModel.ComponentResourceManager resources = default(System.ComponentModel.ComponentResourceManager);
            try {
                this.components = new System.ComponentModel.Container();
                resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjectForm));
                this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
                this._lnkProjectImportHelp = new System.Windows.Forms.LinkLabel();
                this._chkCreateProjectSubfolders = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this._btnCreateWebProject = new DevComponents.DotNetBar.ButtonX();
                this._btnCreateWebProjectCancel = new DevComponents.DotNetBar.ButtonX();
                this.labelX1 = new DevComponents.DotNetBar.LabelX();
                this.labelX2 = new DevComponents.DotNetBar.LabelX();
                this.labelX3 = new DevComponents.DotNetBar.LabelX();
                this._txtNewProjectDomain = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.labelX4 = new DevComponents.DotNetBar.LabelX();
                this._txtProjectFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
                this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
                this._ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
                this._chkCreateProjectImportWebPages = new DevComponents.DotNetBar.Controls.CheckBoxX();
                this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
                this.panelEx1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).BeginInit();
                this.SuspendLayout();
                // 
                // panelEx1
                // 
                this.panelEx1.AccessibleDescription = null;
                this.panelEx1.AccessibleName = null;
                resources.ApplyResources(this.panelEx1, "panelEx1");
                this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelEx1.Controls.Add(this._lnkProjectImportHelp);
                this.panelEx1.Controls.Add(this._chkCreateProjectSubfolders);
                this.panelEx1.Controls.Add(this._btnCreateWebProject);
                this.panelEx1.Controls.Add(this._btnCreateWebProjectCancel);
                this._ErrorProvider.SetError(this.panelEx1, resources.GetString("panelEx1.Error"));
                this.panelEx1.Font = null;
                this._ErrorProvider.SetIconAlignment(this.panelEx1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx1.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.panelEx1, ((int)(resources.GetObject("panelEx1.IconPadding"))));
                this.panelEx1.Name = "panelEx1";
                this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelEx1.Style.GradientAngle = 90;
                this.superTooltip1.SetSuperTooltip(this.panelEx1, null);
                // 
                // _lnkProjectImportHelp
                // 
                this._lnkProjectImportHelp.AccessibleDescription = null;
                this._lnkProjectImportHelp.AccessibleName = null;
                resources.ApplyResources(this._lnkProjectImportHelp, "_lnkProjectImportHelp");
                this._ErrorProvider.SetError(this._lnkProjectImportHelp, resources.GetString("_lnkProjectImportHelp.Error"));
                this._lnkProjectImportHelp.Font = null;
                this._ErrorProvider.SetIconAlignment(this._lnkProjectImportHelp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lnkProjectImportHelp.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._lnkProjectImportHelp, ((int)(resources.GetObject("_lnkProjectImportHelp.IconPadding"))));
                this._lnkProjectImportHelp.LinkColor = System.Drawing.SystemColors.HotTrack;
                this._lnkProjectImportHelp.Name = "_lnkProjectImportHelp";
                this.superTooltip1.SetSuperTooltip(this._lnkProjectImportHelp, null);
                this._lnkProjectImportHelp.TabStop = true;
                this._lnkProjectImportHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkProjectImportHelp_LinkClicked);
                // 
                // _chkCreateProjectSubfolders
                // 
                this._chkCreateProjectSubfolders.AccessibleDescription = null;
                this._chkCreateProjectSubfolders.AccessibleName = null;
                resources.ApplyResources(this._chkCreateProjectSubfolders, "_chkCreateProjectSubfolders");
                this._chkCreateProjectSubfolders.BackgroundImage = null;
                this._chkCreateProjectSubfolders.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this._chkCreateProjectSubfolders.CommandParameter = null;
                this._ErrorProvider.SetError(this._chkCreateProjectSubfolders, resources.GetString("_chkCreateProjectSubfolders.Error"));
                this._chkCreateProjectSubfolders.Font = null;
                this._ErrorProvider.SetIconAlignment(this._chkCreateProjectSubfolders, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_chkCreateProjectSubfolders.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._chkCreateProjectSubfolders, ((int)(resources.GetObject("_chkCreateProjectSubfolders.IconPadding"))));
                this._chkCreateProjectSubfolders.Name = "_chkCreateProjectSubfolders";
                this.superTooltip1.SetSuperTooltip(this._chkCreateProjectSubfolders, null);
                this._chkCreateProjectSubfolders.CheckedChanged += new System.EventHandler(this._txtNewProjectDomain_TextChanged);
                // 
                // _btnCreateWebProject
                // 
                this._btnCreateWebProject.AccessibleDescription = null;
                this._btnCreateWebProject.AccessibleName = null;
                this._btnCreateWebProject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this._btnCreateWebProject, "_btnCreateWebProject");
                this._btnCreateWebProject.BackgroundImage = null;
                this._btnCreateWebProject.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this._btnCreateWebProject.CommandParameter = null;
                this._btnCreateWebProject.DialogResult = System.Windows.Forms.DialogResult.OK;
                this._ErrorProvider.SetError(this._btnCreateWebProject, resources.GetString("_btnCreateWebProject.Error"));
                this._btnCreateWebProject.Font = null;
                this._ErrorProvider.SetIconAlignment(this._btnCreateWebProject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_btnCreateWebProject.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._btnCreateWebProject, ((int)(resources.GetObject("_btnCreateWebProject.IconPadding"))));
                this._btnCreateWebProject.Name = "_btnCreateWebProject";
                this.superTooltip1.SetSuperTooltip(this._btnCreateWebProject, null);
                // 
                // _btnCreateWebProjectCancel
                // 
                this._btnCreateWebProjectCancel.AccessibleDescription = null;
                this._btnCreateWebProjectCancel.AccessibleName = null;
                this._btnCreateWebProjectCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources(this._btnCreateWebProjectCancel, "_btnCreateWebProjectCancel");
                this._btnCreateWebProjectCancel.BackgroundImage = null;
                this._btnCreateWebProjectCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                this._btnCreateWebProjectCancel.CommandParameter = null;
                this._btnCreateWebProjectCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this._ErrorProvider.SetError(this._btnCreateWebProjectCancel, resources.GetString("_btnCreateWebProjectCancel.Error"));
                this._btnCreateWebProjectCancel.Font = null;
                this._ErrorProvider.SetIconAlignment(this._btnCreateWebProjectCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_btnCreateWebProjectCancel.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._btnCreateWebProjectCancel, ((int)(resources.GetObject("_btnCreateWebProjectCancel.IconPadding"))));
                this._btnCreateWebProjectCancel.Name = "_btnCreateWebProjectCancel";
                this.superTooltip1.SetSuperTooltip(this._btnCreateWebProjectCancel, null);
                // 
                // labelX1
                // 
                this.labelX1.AccessibleDescription = null;
                this.labelX1.AccessibleName = null;
                resources.ApplyResources(this.labelX1, "labelX1");
                this.labelX1.BackgroundImage = null;
                this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX1.CommandParameter = null;
                this._ErrorProvider.SetError(this.labelX1, resources.GetString("labelX1.Error"));
                this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
                this._ErrorProvider.SetIconAlignment(this.labelX1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelX1.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.labelX1, ((int)(resources.GetObject("labelX1.IconPadding"))));
                this.labelX1.Name = "labelX1";
                this.superTooltip1.SetSuperTooltip(this.labelX1, null);
                // 
                // labelX2
                // 
                this.labelX2.AccessibleDescription = null;
                this.labelX2.AccessibleName = null;
                resources.ApplyResources(this.labelX2, "labelX2");
                this.labelX2.BackgroundImage = null;
                this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX2.CommandParameter = null;
                this._ErrorProvider.SetError(this.labelX2, resources.GetString("labelX2.Error"));
                this._ErrorProvider.SetIconAlignment(this.labelX2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelX2.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.labelX2, ((int)(resources.GetObject("labelX2.IconPadding"))));
                this.labelX2.Name = "labelX2";
                this.superTooltip1.SetSuperTooltip(this.labelX2, null);
                this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.labelX2.WordWrap = true;
                // 
                // labelX3
                // 
                this.labelX3.AccessibleDescription = null;
                this.labelX3.AccessibleName = null;
                resources.ApplyResources(this.labelX3, "labelX3");
                this.labelX3.BackgroundImage = null;
                this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX3.CommandParameter = null;
                this._ErrorProvider.SetError(this.labelX3, resources.GetString("labelX3.Error"));
                this.labelX3.Font = null;
                this._ErrorProvider.SetIconAlignment(this.labelX3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelX3.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.labelX3, ((int)(resources.GetObject("labelX3.IconPadding"))));
                this.labelX3.Name = "labelX3";
                this.superTooltip1.SetSuperTooltip(this.labelX3, null);
                // 
                // _txtNewProjectDomain
                // 
                this._txtNewProjectDomain.AccessibleDescription = null;
                this._txtNewProjectDomain.AccessibleName = null;
                resources.ApplyResources(this._txtNewProjectDomain, "_txtNewProjectDomain");
                this._txtNewProjectDomain.BackgroundImage = null;
                // 
                // 
                // 
                this._txtNewProjectDomain.Border.Class = "TextBoxBorder";
                this._txtNewProjectDomain.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this._txtNewProjectDomain.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("_txtNewProjectDomain.ButtonCustom.DisplayPosition")));
                this._txtNewProjectDomain.ButtonCustom.Image = null;
                this._txtNewProjectDomain.ButtonCustom.Text = (resources.GetString("_txtNewProjectDomain.ButtonCustom.Text"));
                this._txtNewProjectDomain.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("_txtNewProjectDomain.ButtonCustom2.DisplayPosition")));
                this._txtNewProjectDomain.ButtonCustom2.Image = null;
                this._txtNewProjectDomain.ButtonCustom2.Text = (resources.GetString("_txtNewProjectDomain.ButtonCustom2.Text"));
                this._ErrorProvider.SetError(this._txtNewProjectDomain, resources.GetString("_txtNewProjectDomain.Error"));
                this._txtNewProjectDomain.Font = null;
                this._ErrorProvider.SetIconAlignment(this._txtNewProjectDomain, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtNewProjectDomain.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._txtNewProjectDomain, ((int)(resources.GetObject("_txtNewProjectDomain.IconPadding"))));
                this._txtNewProjectDomain.Name = "_txtNewProjectDomain";
                this.superTooltip1.SetSuperTooltip(this._txtNewProjectDomain, null);
                this._txtNewProjectDomain.TextChanged += new System.EventHandler(this._txtNewProjectDomain_TextChanged);
                // 
                // labelX4
                // 
                this.labelX4.AccessibleDescription = null;
                this.labelX4.AccessibleName = null;
                resources.ApplyResources(this.labelX4, "labelX4");
                this.labelX4.BackgroundImage = null;
                this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelX4.CommandParameter = null;
                this._ErrorProvider.SetError(this.labelX4, resources.GetString("labelX4.Error"));
                this.labelX4.Font = null;
                this._ErrorProvider.SetIconAlignment(this.labelX4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelX4.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.labelX4, ((int)(resources.GetObject("labelX4.IconPadding"))));
                this.labelX4.Name = "labelX4";
                this.superTooltip1.SetSuperTooltip(this.labelX4, null);
                // 
                // _txtProjectFolder
                // 
                this._txtProjectFolder.AccessibleDescription = null;
                this._txtProjectFolder.AccessibleName = null;
                resources.ApplyResources(this._txtProjectFolder, "_txtProjectFolder");
                this._txtProjectFolder.BackgroundImage = null;
                // 
                // 
                // 
                this._txtProjectFolder.Border.Class = "TextBoxBorder";
                this._txtProjectFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this._txtProjectFolder.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("_txtProjectFolder.ButtonCustom.DisplayPosition")));
                this._txtProjectFolder.ButtonCustom.Image = null;
                this._txtProjectFolder.ButtonCustom.Text = (resources.GetString("_txtProjectFolder.ButtonCustom.Text"));
                this._txtProjectFolder.ButtonCustom.Visible = true;
                this._txtProjectFolder.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("_txtProjectFolder.ButtonCustom2.DisplayPosition")));
                this._txtProjectFolder.ButtonCustom2.Image = null;
                this._txtProjectFolder.ButtonCustom2.Text = (resources.GetString("_txtProjectFolder.ButtonCustom2.Text"));
                this._ErrorProvider.SetError(this._txtProjectFolder, resources.GetString("_txtProjectFolder.Error"));
                this._txtProjectFolder.Font = null;
                this._ErrorProvider.SetIconAlignment(this._txtProjectFolder, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtProjectFolder.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._txtProjectFolder, ((int)(resources.GetObject("_txtProjectFolder.IconPadding"))));
                this._txtProjectFolder.Name = "_txtProjectFolder";
                this._txtProjectFolder.ReadOnly = true;
                this.superTooltip1.SetSuperTooltip(this._txtProjectFolder, null);
                this._txtProjectFolder.ButtonCustomClick += new System.EventHandler(this.btnSelectFolder_Click);
                // 
                // reflectionImage1
                // 
                this.reflectionImage1.AccessibleDescription = null;
                this.reflectionImage1.AccessibleName = null;
                resources.ApplyResources(this.reflectionImage1, "reflectionImage1");
                this.reflectionImage1.BackgroundImage = null;
                this.reflectionImage1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this._ErrorProvider.SetError(this.reflectionImage1, resources.GetString("reflectionImage1.Error"));
                this.reflectionImage1.Font = null;
                this._ErrorProvider.SetIconAlignment(this.reflectionImage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("reflectionImage1.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this.reflectionImage1, ((int)(resources.GetObject("reflectionImage1.IconPadding"))));
                this.reflectionImage1.Image = ImageResources.environment_new;
                this.reflectionImage1.Name = "reflectionImage1";
                this.superTooltip1.SetSuperTooltip(this.reflectionImage1, null);
                // 
                // folderBrowserDialog1
                // 
                resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
                // 
                // _ErrorProvider
                // 
                this._ErrorProvider.ContainerControl = this;
                resources.ApplyResources(this._ErrorProvider, "_ErrorProvider");
                // 
                // _chkCreateProjectImportWebPages
                // 
                this._chkCreateProjectImportWebPages.AccessibleDescription = null;
                this._chkCreateProjectImportWebPages.AccessibleName = null;
                resources.ApplyResources(this._chkCreateProjectImportWebPages, "_chkCreateProjectImportWebPages");
                this._chkCreateProjectImportWebPages.BackgroundImage = null;
                this._chkCreateProjectImportWebPages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this._chkCreateProjectImportWebPages.CommandParameter = null;
                this._ErrorProvider.SetError(this._chkCreateProjectImportWebPages, resources.GetString("_chkCreateProjectImportWebPages.Error"));
                this._chkCreateProjectImportWebPages.Font = null;
                this._ErrorProvider.SetIconAlignment(this._chkCreateProjectImportWebPages, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_chkCreateProjectImportWebPages.IconAlignment"))));
                this._ErrorProvider.SetIconPadding(this._chkCreateProjectImportWebPages, ((int)(resources.GetObject("_chkCreateProjectImportWebPages.IconPadding"))));
                this._chkCreateProjectImportWebPages.Name = "_chkCreateProjectImportWebPages";
                this.superTooltip1.SetSuperTooltip(this._chkCreateProjectImportWebPages, null);
                this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
                // 
                // NewProjectForm
                // 
                this.AcceptButton = this._btnCreateWebProject;
                this.AccessibleDescription = null;
                this.AccessibleName = null;
                resources.ApplyResources(this, "$this");
                this.BackColor = System.Drawing.SystemColors.Window;
                this.BackgroundImage = null;
                this.CancelButton = this._btnCreateWebProjectCancel;
                this.Controls.Add(this._chkCreateProjectImportWebPages);
                this.Controls.Add(this.reflectionImage1);
                this.Controls.Add(this._txtProjectFolder);
                this.Controls.Add(this.labelX4);
                this.Controls.Add(this._txtNewProjectDomain);
                this.Controls.Add(this.labelX3);
                this.Controls.Add(this.labelX2);
                this.Controls.Add(this.labelX1);
                this.Controls.Add(this.panelEx1);
                this.DoubleBuffered = true;
                this.Font = null;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Icon = null;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "New_Web_Project";
                this.ShowInTaskbar = false;
                this.superTooltip1.SetSuperTooltip(this, null);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.New_Web_Project_Closing);
                this.panelEx1.ResumeLayout(false);
                this.panelEx1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (System.Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, resources);
                throw;
            }
        }

        #endregion
    }
}
