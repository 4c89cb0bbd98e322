/*
 * Dialog that gathers a project name, a base folder and two options, and returns them through
 * public fields that callers read after it closes. The constructor seeds the controls, and
 * SetFolder rebuilds the read-only path box from Default_Folder, adding a subfolder named after
 * the project when that option is checked. Edits to the name and toggles of the subfolder checkbox
 * both run _txtNewProjectDomain_TextChanged, which validates the name and recomputes the path. On
 * an OK close, the name is checked again and an existing project file needs confirmation before
 * the results are copied out.
 */
namespace App.Resources
{
	using branolix.Common.Gui;
	using DevComponents.DotNetBar;

	public partial class NewProjectForm : OfficeForm
	{
        /// <summary>
        /// The constructor sets these fields, and they are overwritten only when the dialog closes
        /// with OK and passes the closing checks.
        /// </summary>
        public string ProjectName;
        public string ProjectPath;
        public bool OpenAfterCreate = false;
		public bool CreateProjectFolder;

		/// <summary>
		/// Base folder without the project subfolder; SetFolder always starts from it, so repeated
		/// calls never stack subfolders.
		/// </summary>
		private string Default_Folder { get; set; }

		#region Windows Form Designer components
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX _btnCreateWebProject;
		private DevComponents.DotNetBar.ButtonX _btnCreateWebProjectCancel;
		private DevComponents.DotNetBar.Controls.CheckBoxX _chkCreateProjectSubfolders;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.Controls.TextBoxX _txtNewProjectDomain;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.Controls.TextBoxX _txtProjectFolder;
		private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ErrorProvider _ErrorProvider;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		private DevComponents.DotNetBar.Controls.CheckBoxX _chkCreateProjectImportWebPages;
		private System.Windows.Forms.LinkLabel _lnkProjectImportHelp;
		#endregion

		
		public NewProjectForm(string _ProjectName, string FolderName, bool _CreateSubfolders, bool Project_Import)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FormFont.SetGuiFont(this);

		    ProjectName = _ProjectName;
		    CreateProjectFolder = _CreateSubfolders;
		    OpenAfterCreate = Project_Import;

		    // An empty folder argument falls back to the user's Personal (Documents) folder.
		    if (FolderName == string.Empty) {
		        Default_Folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		    }
		    else {
		        Default_Folder = FolderName;
		    }

			// Setting Text and Checked fires the handlers wired in InitializeComponent, which call
			// SetFolder, so Default_Folder must already be assigned above.
			_txtNewProjectDomain.Text = ProjectName;
			_chkCreateProjectSubfolders.Checked = CreateProjectFolder;
			_chkCreateProjectImportWebPages.Checked = OpenAfterCreate;

			SetFolder();

			ActiveControl = _btnCreateWebProject;
		}

		/// <summary>
		/// Example: with Default_Folder "C:\Work", the box checked and the name "Site1", the result
		/// is "C:\Work\Site1\"; with an invalid name such as "My Site", it stays "C:\Work\".
		/// </summary>
		private void SetFolder() {
			try {
				_txtProjectFolder.Text = Default_Folder;
				if (!_txtProjectFolder.Text.EndsWith(@"\"))
					_txtProjectFolder.Text += @"\";

				if (_chkCreateProjectSubfolders.Checked) {
					if (_txtNewProjectDomain.Text != string.Empty) {
						//Do not add invalid character to path
						if (ProjectNameIsValid(_txtNewProjectDomain.Text))
							_txtProjectFolder.Text += _txtNewProjectDomain.Text + @"\";
					}
				}
			}
			catch (System.Exception ex) {
			    // The exception is reported and then rethrown, so the caller still sees the
			    // failure; the other methods here follow the same pattern.
			    ErrorReporter.
			        ReportError(ex, this);
                throw;
			}
		}

		
		// Checks for any invalid characters in name of project
		private bool ProjectNameIsValid(string _ProjectName) {
			System.Text.RegularExpressions.Match _InvalidCharacters = default(System.Text.RegularExpressions.Match);

			try {
				// The pattern matches any run of characters other than ASCII letters, digits and
				// apostrophe, so "Site1" passes and "My Site" fails on the space; an empty name is
				// rejected separately below.
				_InvalidCharacters = System.Text.RegularExpressions.Regex.Match(_ProjectName, "[^a-zA-Z0-9']+");

				if (_ProjectName == string.Empty) 
					return false;

				return !_InvalidCharacters.Success;
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDialogError(ex, this, _ProjectName, _InvalidCharacters);
                throw;
			}
		}

		
		/// <summary>
		/// True shows the error text and a coral background, false clears both; Refresh repaints
		/// the box at once.
		/// </summary>
		private void _txtNewProjectDomain_Validation(bool _motherSendError) {
			try {
				if (_motherSendError) {
					this._ErrorProvider.SetError(this._txtNewProjectDomain, ImageResources.strProvideValidProjectFileName + " " + "locate creator hide");
					this._txtNewProjectDomain.BackColor = System.Drawing.Color.LightCoral;
				}
				else {
					this._ErrorProvider.SetError(this._txtNewProjectDomain, string.Empty);
					this._txtNewProjectDomain.BackColor = System.Drawing.SystemColors.Window;
				}

				this._txtNewProjectDomain.Refresh();
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDisposeError(ex, this, _motherSendError);
                throw;
			}
		}

		
		private void btnSelectFolder_Click(object sender, System.EventArgs e) {
			try {
				// The browser opens at the current base folder, and cancelling it leaves the
				// folder and path unchanged.
				this.folderBrowserDialog1.SelectedPath = Default_Folder;
				if (this.folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					Default_Folder = this.folderBrowserDialog1.SelectedPath;
					SetFolder();
				}
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDialogError(ex, this, sender, e);
                throw;
			}
		}

		
		private void _txtNewProjectDomain_TextChanged(object sender, System.EventArgs e) {
			try {
				// Validation is skipped for an empty name, but the path is still rebuilt, dropping
				// any subfolder.
				if (this._txtNewProjectDomain.Text != string.Empty) {
                    _txtNewProjectDomain_Validation(!ProjectNameIsValid(_txtNewProjectDomain.Text));
				}

				SetFolder();
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDialogError(ex, this, sender, e);
                throw;
			}
		}

		
		private void New_Web_Project_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			try {
                // Only an OK close is checked; setting e.Cancel keeps the dialog open so the user
                // can correct the input.
                if (DialogResult == System.Windows.Forms.DialogResult.OK) {
					if (!ProjectNameIsValid(this._txtNewProjectDomain.Text)) {
                        _txtNewProjectDomain_Validation(true);
						e.Cancel = true;
						return;
					}

					// A .wdproj file named after the project in the shown folder triggers a Yes/No
					// prompt, and any answer but Yes keeps the dialog open.
					if (System.IO.File.Exists(this._txtProjectFolder.Text + @"\" + this._txtNewProjectDomain.Text + ".wdproj")) {
						if (branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strProjectAlreadyExists, ImageResources.strOverwriteExistingProjectFile, eTaskDialogButtons.YesNo, eSysIcons.Question) != System.Windows.Forms.DialogResult.Yes) {
							e.Cancel = true;
							return;
						}
                    }

                    // Results are copied out only after both checks pass.
                    ProjectName = this._txtNewProjectDomain.Text;
                    ProjectPath = this._txtProjectFolder.Text;
					CreateProjectFolder = this._chkCreateProjectSubfolders.Checked;
					OpenAfterCreate = this._chkCreateProjectImportWebPages.Checked;
				}
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDialogError(ex, this, sender, e);
                throw;
			}
		}

		private void _lnkProjectImportHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				// Opens the import tutorial topic through MainForm.OpenHelp.
				MainForm.OpenHelp("ImportTutorial");
			}
			catch (System.Exception ex) {
			    ErrorReporter.
			        ReportDialogError(ex, this, sender, e);
                throw;
			}
		}
	}
}
