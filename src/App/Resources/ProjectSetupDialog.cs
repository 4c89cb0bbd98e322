/*
 * A modal dialog that edits a project's name, web URL, resource folder, FTP profile name and an
 * option flag through public properties that read and write the controls directly. The caller
 * fills the properties, shows the dialog and reads them back. Closing with OK runs validation in
 * the FormClosing handler, which keeps the dialog open until all checks pass. The FTP profile box
 * is read-only and changes only through its custom button, which hands off to the main form's FTP
 * profile manager. Every member reports exceptions to ErrorReporter and rethrows.
 */
using branolix.Common.Gui;
using System;
using System.Windows.Forms;

namespace App.Resources
{
    public class ProjectSetupDialog : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Supplies the FTP profile list used by the profile button handler; it is never
        /// null-checked, so a null main form makes that handler throw.
        /// </summary>
        private MainForm mainForm;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ProjectSetupDialog(MainForm mainForm)
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls it styles exist only after that
            // call.
            FormFont.SetGuiFont(this);
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Edit field for the Project Name property.
        /// </summary>
        public string ProjectName
        {
            get
            {
			    try {
					return projectNameTextBox.Text;
				}
				catch (Exception ex) {
					// The failure is reported and then rethrown, so callers still get the
					// exception.
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
            set
            {
				try {
					projectNameTextBox.Text = value;
				}
				catch (Exception exception) {
					// Setters report through the same reporter entry as Dispose and include the
					// value that was being assigned.
					ErrorReporter.ReportDisposeError(exception, this, value);
					throw;
				}
			}
        }
        /// <summary>
        /// Edit field for the Web URL property.
        /// </summary>
        public string WebUrl
        {
            get
            {
			    try {
					return webUrlTextBox.Text;
				}
				catch (Exception ex) {
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
            set
            {
				try {
					webUrlTextBox.Text = value;
				}
				catch (Exception exception) {
					ErrorReporter.ReportDisposeError(exception, this, value);
					throw;
				}
			}
        }
        /// <summary>
        /// Edit field for the Resource Folder Name property.
        /// </summary>
        public string ResourceFolderName
        {
            get
            {
			    try {
					return resourceFolderTextBox.Text;
				}
				catch (Exception ex) {
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
            set
            {
				try {
					resourceFolderTextBox.Text = value;
				}
				catch (Exception exception) {
					ErrorReporter.ReportDisposeError(exception, this, value);
					throw;
				}
			}
        }
        /// <summary>
        /// Edit field for the FTP profile name.
        /// </summary>
        public string FtpProfileName
        {
            get
            {
			    try {
					return ftpProfileTextBox.Text;
				}
				catch (Exception ex) {
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
            set
            {
				try {
					ftpProfileTextBox.Text = value;
				}
				catch (Exception exception) {
					ErrorReporter.ReportDisposeError(exception, this, value);
					throw;
				}
			}
        }
        /// <summary>
        /// State of the option check box.
        /// </summary>
        public bool IsChecked
        {
            get
            {
			    try {
					return optionCheckBox.Checked;
				}
				catch (Exception ex) {
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
            set
            {
				try {
					optionCheckBox.Checked = value;
				}
				catch (Exception exception) {
					ErrorReporter.ReportDisposeError(exception, this, value);
					throw;
				}
			}
        }
        /// <summary>
        /// Opens the profile manager with the current profile preselected. If the manager returns
        /// true, the box takes the name of the profile the manager left selected.
        /// </summary>
        private void FtpProfileTextBox_ButtonCustomClick(object sender, EventArgs e) {
            int index = default;
            try {
				// find the current selected profile name in the list
				index = 0;
				// Linear search with case-sensitive string equality; when names repeat, the first
				// match wins. When nothing matches, SelectedProfileIndex keeps its previous value.
				while (index < mainForm.Ftp.Profiles.Count)
				{
					var pf = mainForm.Ftp.Profiles[index];
					if (pf.ProfileName == ftpProfileTextBox.Text)
					{
						mainForm.Ftp.SelectedProfileIndex = index;
						break;
					}
					index++;
				}

				// On a false return the box keeps its old text.
				if (mainForm.Ftp.ManageProfiles(true, true))
					// take over the profile name the user selected
					ftpProfileTextBox.Text = mainForm.Ftp.Profiles[mainForm.Ftp.SelectedProfileIndex].ProfileName;
			}
			catch (Exception ex) {
				// The index shows how far the profile search got when the error occurred.
				ErrorReporter.ReportEventError(ex, this, sender, e, index);
				throw;
			}
		}
        /// <summary>
        /// Runs on every close, including Cancel. Validation and cancelling happen only when
        /// DialogResult is OK.
        /// </summary>
        private void ProjectSetupDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            bool hasError = default;
            try {
				hasError = false;

				if (webUrlTextBox.Text != string.Empty)
				{
					// Appends the suffix only when it is missing. For example, "abc" gains the
					// suffix once, and a later close leaves it alone because it now ends with it.
					// An empty URL is left empty.
					if (!webUrlTextBox.Text.EndsWith(StringTable.ReadString(11031)))
					{
						webUrlTextBox.Text += StringTable.ReadString(11031);
					}
				}

				// check to see if the user intends to set the values..
				if (DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					// Each check either sets or clears its own error message, so messages from an
					// earlier failed attempt disappear once the field is corrected.
					if (projectNameTextBox.Text == string.Empty)
					{
						errorProvider.SetError(projectNameTextBox, ImageResources.strProjectNameCannotBeEmpty);
						hasError = true;
					}

					else
						errorProvider.SetError(projectNameTextBox, string.Empty);


					if (resourceFolderTextBox.Text == string.Empty)
					{
						errorProvider.SetError(resourceFolderTextBox, ImageResources.strResourceFolderNameCannotBeEmpty);
						hasError = true;
					}

					else
						errorProvider.SetError(resourceFolderTextBox, string.Empty);

					// The URL must begin with one of two prefixes taken from the string table; the
					// error message names both.
					if (!webUrlTextBox.Text.StartsWith(StringTable.ReadString(69520)) && !webUrlTextBox.Text.StartsWith(StringTable.ReadString(80865)))
					{
						errorProvider.SetError(webUrlTextBox, string.Format(ImageResources.strWebURLMustStartWith, StringTable.ReadString(69520), StringTable.ReadString(80865)));
						hasError = true;
					}
					else
						errorProvider.SetError(webUrlTextBox, string.Empty);

					// All three checks run before cancelling, so every invalid field is marked at
					// the same time. Cancel keeps the dialog open for correction.
					if (hasError)
						e.Cancel = true;
				}
			}
			catch (Exception ex) {
				// hasError records which stage validation had reached when the error occurred.
				ErrorReporter.ReportEventError(ex, this, sender, e, hasError);
				throw;
			}
		}
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
			try {
				// components owns the ErrorProvider, so disposing it also releases the provider.
				if (disposing)
					if (components != null)
						components.Dispose();
				// The base form is disposed whether or not disposing is true.
				base.Dispose(disposing);
			}
			catch (Exception exception) {
				ErrorReporter.ReportDisposeError(exception, this, disposing);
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
            System.ComponentModel.ComponentResourceManager manager = default;
            try {
            this.components = new System.ComponentModel.Container();
            manager = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSetupDialog));
            this.reflectionImage = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.infoLabel = new DevComponents.DotNetBar.LabelX();
            this.headerLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonPanel = new DevComponents.DotNetBar.PanelEx();
            this.okButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.resourceFolderTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.optionCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.webUrlTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.ftpProfileTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.projectNameTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // reflectionImage
            // 
            this.reflectionImage.AccessibleDescription = null;
            this.reflectionImage.AccessibleName = null;
            manager.ApplyResources(this.reflectionImage, StringTable.ReadString(71192));
            this.reflectionImage.BackgroundImage = null;
            // 
            // 
            // 
            this.reflectionImage.BackgroundStyle.Class = "";
            this.reflectionImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.errorProvider.SetError(this.reflectionImage, manager.GetString(StringTable.ReadString(80882)));
            this.reflectionImage.Font = null;
            this.errorProvider.SetIconAlignment(this.reflectionImage, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(80927)))));
            this.errorProvider.SetIconPadding(this.reflectionImage, ((int)(manager.GetObject(StringTable.ReadString(80988)))));
            this.reflectionImage.Image = global::App.Resources.ImageResources.environment_tool;
            this.reflectionImage.Name = StringTable.ReadString(71192);
            // 
            // infoLabel
            // 
            this.infoLabel.AccessibleDescription = null;
            this.infoLabel.AccessibleName = null;
            manager.ApplyResources(this.infoLabel, StringTable.ReadString(35701));
            this.infoLabel.BackgroundImage = null;
            // 
            // 
            // 
            this.infoLabel.BackgroundStyle.Class = "";
            this.infoLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.infoLabel.CommandParameter = null;
            this.errorProvider.SetError(this.infoLabel, manager.GetString(StringTable.ReadString(81045)));
            this.errorProvider.SetIconAlignment(this.infoLabel, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81086)))));
            this.errorProvider.SetIconPadding(this.infoLabel, ((int)(manager.GetObject(StringTable.ReadString(81143)))));
            this.infoLabel.Name = StringTable.ReadString(35701);
            this.infoLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.infoLabel.WordWrap = true;
            // 
            // headerLabel
            // 
            this.headerLabel.AccessibleDescription = null;
            this.headerLabel.AccessibleName = null;
            manager.ApplyResources(this.headerLabel, StringTable.ReadString(35730));
            this.headerLabel.BackgroundImage = null;
            // 
            // 
            // 
            this.headerLabel.BackgroundStyle.Class = "";
            this.headerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.headerLabel.CommandParameter = null;
            this.errorProvider.SetError(this.headerLabel, manager.GetString(StringTable.ReadString(81196)));
            this.headerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider.SetIconAlignment(this.headerLabel, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81245)))));
            this.errorProvider.SetIconPadding(this.headerLabel, ((int)(manager.GetObject(StringTable.ReadString(81310)))));
            this.headerLabel.Name = StringTable.ReadString(35730);
            // 
            // buttonPanel
            // 
            this.buttonPanel.AccessibleDescription = null;
            this.buttonPanel.AccessibleName = null;
            manager.ApplyResources(this.buttonPanel, StringTable.ReadString(28244));
            this.buttonPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.buttonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.errorProvider.SetError(this.buttonPanel, manager.GetString(StringTable.ReadString(81371)));
            this.buttonPanel.Font = null;
            this.errorProvider.SetIconAlignment(this.buttonPanel, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81406)))));
            this.errorProvider.SetIconPadding(this.buttonPanel, ((int)(manager.GetObject(StringTable.ReadString(81457)))));
            this.buttonPanel.Name = StringTable.ReadString(28244);
            this.buttonPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.buttonPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.buttonPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.buttonPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.buttonPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.buttonPanel.Style.GradientAngle = 90;
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            manager.ApplyResources(this.okButton, StringTable.ReadString(27762));
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.okButton.CommandParameter = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.okButton, manager.GetString(StringTable.ReadString(81504)));
            this.okButton.Font = null;
            this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81527)))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(manager.GetObject(StringTable.ReadString(81566)))));
            this.okButton.Name = StringTable.ReadString(27762);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            manager.ApplyResources(this.cancelButton, StringTable.ReadString(27743));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.cancelButton.CommandParameter = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.cancelButton, manager.GetString(StringTable.ReadString(81601)));
            this.cancelButton.Font = null;
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81632)))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(manager.GetObject(StringTable.ReadString(81679)))));
            this.cancelButton.Name = StringTable.ReadString(27743);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, StringTable.ReadString(81722));
            this.label1.BackgroundImage = null;
            // 
            // 
            // 
            this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.CommandParameter = null;
            this.errorProvider.SetError(this.label1, manager.GetString(StringTable.ReadString(81757)));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(81804)))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(manager.GetObject(StringTable.ReadString(81867)))));
            this.label1.Name = StringTable.ReadString(81722);
            // 
            // resourceFolderTextBox
            // 
            this.resourceFolderTextBox.AccessibleDescription = null;
            this.resourceFolderTextBox.AccessibleName = null;
            manager.ApplyResources(this.resourceFolderTextBox, StringTable.ReadString(81926));
            this.resourceFolderTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.resourceFolderTextBox.Border.Class = StringTable.ReadString(13930);
            this.resourceFolderTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.resourceFolderTextBox.ButtonCustom.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(81967))));
            this.resourceFolderTextBox.ButtonCustom.Image = null;
            this.resourceFolderTextBox.ButtonCustom.Text = manager.GetString(StringTable.ReadString(82066));
            this.resourceFolderTextBox.ButtonCustom2.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(82143))));
            this.resourceFolderTextBox.ButtonCustom2.Image = null;
            this.resourceFolderTextBox.ButtonCustom2.Text = manager.GetString(StringTable.ReadString(82244));
            this.errorProvider.SetError(this.resourceFolderTextBox, manager.GetString(StringTable.ReadString(82323)));
            this.resourceFolderTextBox.Font = null;
            this.errorProvider.SetIconAlignment(this.resourceFolderTextBox, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(82376)))));
            this.errorProvider.SetIconPadding(this.resourceFolderTextBox, ((int)(manager.GetObject(StringTable.ReadString(82445)))));
            this.resourceFolderTextBox.Name = StringTable.ReadString(81926);
            // 
            // optionCheckBox
            // 
            this.optionCheckBox.AccessibleDescription = null;
            this.optionCheckBox.AccessibleName = null;
            manager.ApplyResources(this.optionCheckBox, StringTable.ReadString(82510));
            this.optionCheckBox.BackgroundImage = null;
            // 
            // 
            // 
            this.optionCheckBox.BackgroundStyle.Class = "";
            this.optionCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.optionCheckBox.CommandParameter = null;
            this.errorProvider.SetError(this.optionCheckBox, manager.GetString(StringTable.ReadString(82547)));
            this.optionCheckBox.Font = null;
            this.errorProvider.SetIconAlignment(this.optionCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(82596)))));
            this.errorProvider.SetIconPadding(this.optionCheckBox, ((int)(manager.GetObject(StringTable.ReadString(82661)))));
            this.optionCheckBox.Name = StringTable.ReadString(82510);
            // 
            // webUrlTextBox
            // 
            this.webUrlTextBox.AccessibleDescription = null;
            this.webUrlTextBox.AccessibleName = null;
            manager.ApplyResources(this.webUrlTextBox, StringTable.ReadString(82722));
            this.webUrlTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.webUrlTextBox.Border.Class = StringTable.ReadString(13930);
            this.webUrlTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.webUrlTextBox.ButtonCustom.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(82739))));
            this.webUrlTextBox.ButtonCustom.Image = null;
            this.webUrlTextBox.ButtonCustom.Text = manager.GetString(StringTable.ReadString(82814));
            this.webUrlTextBox.ButtonCustom2.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(82867))));
            this.webUrlTextBox.ButtonCustom2.Image = null;
            this.webUrlTextBox.ButtonCustom2.Text = manager.GetString(StringTable.ReadString(82944));
            this.errorProvider.SetError(this.webUrlTextBox, manager.GetString(StringTable.ReadString(82999)));
            this.webUrlTextBox.Font = null;
            this.errorProvider.SetIconAlignment(this.webUrlTextBox, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(83028)))));
            this.errorProvider.SetIconPadding(this.webUrlTextBox, ((int)(manager.GetObject(StringTable.ReadString(83073)))));
            this.webUrlTextBox.Name = StringTable.ReadString(82722);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, StringTable.ReadString(83114));
            this.label2.BackgroundImage = null;
            // 
            // 
            // 
            this.label2.BackgroundStyle.Class = "";
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.CommandParameter = null;
            this.errorProvider.SetError(this.label2, manager.GetString(StringTable.ReadString(83133)));
            this.label2.Font = null;
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(83164)))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(manager.GetObject(StringTable.ReadString(83211)))));
            this.label2.Name = StringTable.ReadString(83114);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            manager.ApplyResources(this.label3, StringTable.ReadString(83254));
            this.label3.BackgroundImage = null;
            // 
            // 
            // 
            this.label3.BackgroundStyle.Class = "";
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.CommandParameter = null;
            this.errorProvider.SetError(this.label3, manager.GetString(StringTable.ReadString(83281)));
            this.label3.Font = null;
            this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(83320)))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(manager.GetObject(StringTable.ReadString(83375)))));
            this.label3.Name = StringTable.ReadString(83254);
            // 
            // ftpProfileTextBox
            // 
            this.ftpProfileTextBox.AccessibleDescription = null;
            this.ftpProfileTextBox.AccessibleName = null;
            manager.ApplyResources(this.ftpProfileTextBox, StringTable.ReadString(83426));
            this.ftpProfileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ftpProfileTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.ftpProfileTextBox.Border.Class = StringTable.ReadString(13930);
            this.ftpProfileTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ftpProfileTextBox.ButtonCustom.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(83465))));
            this.ftpProfileTextBox.ButtonCustom.Image = null;
            this.ftpProfileTextBox.ButtonCustom.Text = manager.GetString(StringTable.ReadString(83562));
            this.ftpProfileTextBox.ButtonCustom.Visible = true;
            this.ftpProfileTextBox.ButtonCustom2.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(83637))));
            this.ftpProfileTextBox.ButtonCustom2.Image = null;
            this.ftpProfileTextBox.ButtonCustom2.Text = manager.GetString(StringTable.ReadString(83736));
            this.errorProvider.SetError(this.ftpProfileTextBox, manager.GetString(StringTable.ReadString(83813)));
            this.ftpProfileTextBox.Font = null;
            this.errorProvider.SetIconAlignment(this.ftpProfileTextBox, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(83864)))));
            this.errorProvider.SetIconPadding(this.ftpProfileTextBox, ((int)(manager.GetObject(StringTable.ReadString(83931)))));
            this.ftpProfileTextBox.Name = StringTable.ReadString(83426);
            this.ftpProfileTextBox.ReadOnly = true;
            this.ftpProfileTextBox.ButtonCustomClick += new System.EventHandler(this.FtpProfileTextBox_ButtonCustomClick);
            // 
            // projectNameTextBox
            // 
            this.projectNameTextBox.AccessibleDescription = null;
            this.projectNameTextBox.AccessibleName = null;
            manager.ApplyResources(this.projectNameTextBox, StringTable.ReadString(83994));
            this.projectNameTextBox.BackgroundImage = null;
            // 
            // 
            // 
            this.projectNameTextBox.Border.Class = StringTable.ReadString(13930);
            this.projectNameTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.projectNameTextBox.ButtonCustom.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(84021))));
            this.projectNameTextBox.ButtonCustom.Image = null;
            this.projectNameTextBox.ButtonCustom.Text = manager.GetString(StringTable.ReadString(84106));
            this.projectNameTextBox.ButtonCustom2.DisplayPosition = ((int)(manager.GetObject(StringTable.ReadString(84169))));
            this.projectNameTextBox.ButtonCustom2.Image = null;
            this.projectNameTextBox.ButtonCustom2.Text = manager.GetString(StringTable.ReadString(84256));
            this.errorProvider.SetError(this.projectNameTextBox, manager.GetString(StringTable.ReadString(84321)));
            this.projectNameTextBox.Font = null;
            this.errorProvider.SetIconAlignment(this.projectNameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(84360)))));
            this.errorProvider.SetIconPadding(this.projectNameTextBox, ((int)(manager.GetObject(StringTable.ReadString(84415)))));
            this.projectNameTextBox.Name = StringTable.ReadString(83994);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            manager.ApplyResources(this.label4, StringTable.ReadString(84466));
            this.label4.BackgroundImage = null;
            // 
            // 
            // 
            this.label4.BackgroundStyle.Class = "";
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.CommandParameter = null;
            this.errorProvider.SetError(this.label4, manager.GetString(StringTable.ReadString(84495)));
            this.label4.Font = null;
            this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(manager.GetObject(StringTable.ReadString(84536)))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(manager.GetObject(StringTable.ReadString(84593)))));
            this.label4.Name = StringTable.ReadString(84466);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            manager.ApplyResources(this.errorProvider, StringTable.ReadString(84646));
            // 
            // ProjectSetupDialog
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, StringTable.ReadString(12588));
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = null;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.projectNameTextBox);
            this.Controls.Add(this.ftpProfileTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.webUrlTextBox);
            this.Controls.Add(this.optionCheckBox);
            this.Controls.Add(this.resourceFolderTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.reflectionImage);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.buttonPanel);
            this.DoubleBuffered = true;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ReadString(84673);
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectSetupDialog_FormClosing);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
			catch (Exception exception) {
				ErrorReporter.ReportDisposeError(exception, this, manager);
				throw;
			}
		}

        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage;
        private DevComponents.DotNetBar.LabelX infoLabel;
        private DevComponents.DotNetBar.LabelX headerLabel;
        private DevComponents.DotNetBar.PanelEx buttonPanel;
        private DevComponents.DotNetBar.ButtonX okButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.Controls.TextBoxX resourceFolderTextBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX optionCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX webUrlTextBox;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label3;
        /// <summary>
        /// Read-only in the UI; its text changes only through the custom button handler or the
        /// FtpProfileName setter.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX ftpProfileTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX projectNameTextBox;
        private DevComponents.DotNetBar.LabelX label4;
        /// <summary>
        /// Shows the validation messages set in FormClosing. Because it is created inside
        /// components, Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
		#endregion
	}
}
