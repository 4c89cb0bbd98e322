/*
 * Lets the user choose whether to check an XML text against a schema file, then parses that text
 * and lists every problem found in the source editor. ShowXmlValidation opens this form as a modal
 * dialog and, on OK, reads the whole source with an XmlReader. Reader exceptions and schema
 * validation events both append lines to one static string, which is reset at the start of each
 * run. Each line becomes an issue row with a parsed row and column where possible; if there are no
 * lines, a "document is valid" notice is shown instead. The checkbox and path box are bound to
 * application settings.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Text;

namespace App.Resources
{
	/// <summary>
	/// Form to Validate an XHTML-document with a W3C-XMLSchema or default parser verification.
	/// </summary>
	public class SchemaSettingsForm : DevComponents.DotNetBar.OfficeForm
	{
		#region members
		/// <summary>
		/// Shared by ShowXmlValidation and ValidationEventHandler; every message appended to it
		/// ends with "\r\n".
		/// </summary>
		private static string validatorreturnstring;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkUseXmlSchema;
		private DevComponents.DotNetBar.Controls.TextBoxX txtSchema;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private System.Windows.Forms.OpenFileDialog OpenXmlSchema;
		#endregion

		/// <summary>
		/// Initialize a new instance of <b>SchemaSettingsForm</b>.
		/// </summary>
		public SchemaSettingsForm()
		{
			InitializeComponent();
			branolix.Common.Gui.FormFont.SetGuiFont(this);
		}


		#region	public static methods
		/// <summary>
		/// Validate the specified XML <b>Source</b> Code.
		/// </summary>
		/// <param name="Source">XML source Code.</param>
		/// <param name="Title">Tile of the editor.</param>
		/// <param name="Editor">Instance of the source editor.</param>
		/// <param name="Owner">The owner <b>Form</b>.</param>
		public static void ShowXmlValidation(string Source, string Title,
		                            SourceEditorForm Editor,
		                            MainForm Owner)
		{
			SchemaSettingsForm Validator = null;
			try
			{
				Validator = new SchemaSettingsForm();
				
				// BtnOkClick can reset DialogResult to None when the schema file is missing, so
				// validation only runs once OK is accepted with a usable setting.
				if (Validator.ShowDialog(Owner) == DialogResult.OK)
				{
					validatorreturnstring = String.Empty;
					
					System.Xml.XmlReaderSettings Options = new XmlReaderSettings();
					
					//check options
					if (Validator.chkUseXmlSchema.Checked == true) 
					{
						Options.ValidationType = System.Xml.ValidationType.Schema;
					}
					else 
					{
						Options.ValidationType = System.Xml.ValidationType.None;
					}
				
					// XmlReaderSettings prohibits DTDs by default, which would throw on an XHTML
					// DOCTYPE; Ignore lets such documents be read.
					Options.DtdProcessing = DtdProcessing.Ignore;
					
					if (Validator.chkUseXmlSchema.Checked) 
					{
						System.Xml.Schema.XmlSchemaSet MySchemaSet = new System.Xml.Schema.XmlSchemaSet();
						Options.Schemas = MySchemaSet;
						// A null namespace makes the set use the schema's own targetNamespace; a
						// load failure here goes to the outer catch and is rethrown.
						System.Xml.Schema.XmlSchema MySchema = MySchemaSet.Add(null, Validator.txtSchema.Text);
					}
					
					// With a handler attached, schema errors and warnings are collected through it
					// instead of being thrown.
					Options.ValidationEventHandler += 
						new ValidationEventHandler(ValidationEventHandler);
					
					StringReader r = new StringReader(Source);
					XmlReader Reader = XmlReader.Create(r, Options);
					try
					{
						// Reads to the end only to trigger checks; the first well-formedness error
						// throws and stops reading, so at most one such message follows any
						// collected validation messages.
						while (Reader.Read()) {}
					} 
					catch (XmlException ex) 
					{
						validatorreturnstring = validatorreturnstring + ex.Message + "\r\n";
					}
					finally
					{
						Reader.Close();
						r.Close();
					}
					
					validatorreturnstring = validatorreturnstring.TrimEnd();
					Editor.ListItems.Clear();
					
					// Splits on either '\r' or '\n' and drops empty entries, so a message spanning
					// several lines yields several issue rows.
					string[] validatoutput = validatorreturnstring.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					
					if (validatoutput.Length > 0) 
					{
						foreach (string s in validatoutput) 
						{
							string currentrow = s;
							string xmlitem = string.Empty;
							string rowstring = "";
							string colstring = "";
							
							try 
							{
								// Trace: "Bad (x). Row: 3, Col: 7)" loses its final ")", still
								// contains one, keeps "Row: 3, Col: 7" after the last '.', and
								// gives row " 3" and column " 7". The +1 keeps the space after the
								// colon, and a missing ": " (-1+1 = 0) keeps the whole part.
								if (currentrow.EndsWith(")"))
								{
									xmlitem = currentrow.Remove((currentrow.Length -1));
									
									if (xmlitem.Contains(")"))
									{
										xmlitem = xmlitem.Substring(xmlitem.LastIndexOf('.') +1);	
										xmlitem = xmlitem.Trim();
										
										if (xmlitem.Contains(", "))
										{
											string[] xmldata = xmlitem.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
											rowstring = (xmldata[0].Trim().Substring(xmldata[0].Trim().IndexOf(": ") +1));
											colstring = (xmldata[1].Trim().Substring(xmldata[1].Trim().IndexOf(": ") +1));
										}
									}
								}	
							}
							catch 
							{						
							}
							finally
							{							
								// Runs even if parsing threw, so every line is listed; any row or
								// column that could not be parsed stays empty.
								ListViewItem CurrentItem = new ListViewItem();
								CurrentItem.ImageIndex = 0;
								CurrentItem.Text = ImageResources.strError;
								
								ListViewItem.ListViewSubItem ItemError = CurrentItem.SubItems.Add(rowstring);
								ListViewItem.ListViewSubItem ItemWarning = CurrentItem.SubItems.Add(colstring);
								ListViewItem.ListViewSubItem Text = CurrentItem.SubItems.Add(s);
								
								ListViewItem Item = Editor.ListItems.Add(CurrentItem);
							}
						}
			
						// The side panel is opened only when there are issues to show.
						Editor.RefreshIssueList();
						Editor.ShowSidePanel();
					}
					else 
					{
						Owner.ShowWarning(ImageResources.strDocumentIsValid, false, 10, string.Empty, null);
						Editor.RefreshIssueList();
					}
				}
			}
			catch (Exception ex)
			{
				// Disposal still happens in finally after the rethrow.
				ErrorReporter.ReportError(ex, new object[] { Source, Title, Editor, Owner, Validator });
				throw;
			}
			finally
			{
				if (Validator != null)
					Validator.Dispose();
			}
		}
		
		/// <summary>
		/// Gives errors and warnings the same error prefix.
		/// </summary>
		private static void ValidationEventHandler(object sender, ValidationEventArgs e) 
		{
			try
			{
				validatorreturnstring = validatorreturnstring 
										+ ImageResources.strValidationError
										+ ": " 
										+ e.Message + "\r\n";
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, sender, e);
				throw;
			}
		}
		
		/// <summary>
		/// Raised by the path box's custom button; choosing a file also turns on schema use.
		/// </summary>
		void BtnBrowseClick(object sender, EventArgs e)
		{
			try
			{
				if (OpenXmlSchema.ShowDialog(this) == DialogResult.OK)
				{
					txtSchema.Text = OpenXmlSchema.FileName;
					chkUseXmlSchema.Checked = true;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		#endregion
		
		#region	private methods
		void BtnOkClick(object sender, EventArgs e)
		{
			try
			{
				if (chkUseXmlSchema.Checked == true)
				{
					if (System.IO.File.Exists(txtSchema.Text) == false)
					{
						DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this, 
						                                                Application.ProductName, 
						                                                ImageResources.strNoXMLSchemaDefiniton, 
						                                                ImageResources.strNoXMLSchemaDefinitonDescription, 
						                                                branolix.Common.Gui.eTaskDialogButtons.Ok, 
						                                                branolix.Common.Gui.eSysIcons.Warning);
						// Overrides the OK result set by the button so the dialog stays open.
						DialogResult = DialogResult.None;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		
		#region SchemaSettingsForm
		#region Form design
		/// <summary>
		/// Free resources.
		/// </summary>
		/// <param name="disposing">TRUE to free resources.</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
						components.Dispose();
				}
				
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		/// <summary>
		/// Both bindings use OnPropertyChanged, so edits reach the settings object at once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			try
			{
				resources = new System.ComponentModel.ComponentResourceManager(typeof(SchemaSettingsForm));
				btnOK = new DevComponents.DotNetBar.ButtonX();
				btnCancel = new DevComponents.DotNetBar.ButtonX();
				OpenXmlSchema = new System.Windows.Forms.OpenFileDialog();
				txtSchema = new DevComponents.DotNetBar.Controls.TextBoxX();
				chkUseXmlSchema = new DevComponents.DotNetBar.Controls.CheckBoxX();
				SuspendLayout();
				// 
				// btnOK
				// 
				btnOK.AccessibleDescription = null;
				btnOK.AccessibleName = null;
				btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				resources.ApplyResources(btnOK, "btnOK");
				btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
				btnOK.CommandParameter = null;
				btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
				btnOK.Font = null;
				btnOK.Name = "btnOK";
				btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
				btnOK.Click += new System.EventHandler(BtnOkClick);
				// 
				// btnCancel
				// 
				btnCancel.AccessibleDescription = null;
				btnCancel.AccessibleName = null;
				btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				resources.ApplyResources(btnCancel, "btnCancel");
				btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
				btnCancel.CommandParameter = null;
				btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				btnCancel.Font = null;
				btnCancel.Name = "btnCancel";
				btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
				// 
				// OpenXmlSchema
				// 
				resources.ApplyResources(OpenXmlSchema, "OpenXmlSchema");
				// 
				// txtSchema
				// 
				txtSchema.AccessibleDescription = null;
				txtSchema.AccessibleName = null;
				resources.ApplyResources(txtSchema, "txtSchema");
				txtSchema.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
				txtSchema.BackgroundImage = null;
				// 
				// 
				// 
				txtSchema.Border.Class = "TextBoxBorder";
				txtSchema.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtSchema.ButtonCustom.DisplayPosition")));
				txtSchema.ButtonCustom.Image = null;
				txtSchema.ButtonCustom.Text = resources.GetString("txtSchema.ButtonCustom.Text");
				txtSchema.ButtonCustom.Visible = true;
				txtSchema.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtSchema.ButtonCustom2.DisplayPosition")));
				txtSchema.ButtonCustom2.Image = null;
				txtSchema.ButtonCustom2.Text = resources.GetString("txtSchema.ButtonCustom2.Text");
				txtSchema.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::branolix.Webarchitect.Properties.Settings.Default, "XmlValidationSchema", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
				txtSchema.Font = null;
				txtSchema.Name = "txtSchema";
				txtSchema.Text = global::branolix.Webarchitect.Properties.Settings.Default.XmlValidationSchema;
				txtSchema.ButtonCustomClick += new System.EventHandler(BtnBrowseClick);
				// 
				// chkUseXmlSchema
				// 
				chkUseXmlSchema.AccessibleDescription = null;
				chkUseXmlSchema.AccessibleName = null;
				resources.ApplyResources(chkUseXmlSchema, "chkUseXmlSchema");
				chkUseXmlSchema.BackgroundImage = null;
				// 
				// 
				// 
				chkUseXmlSchema.BackgroundStyle.Class = "";
				chkUseXmlSchema.Checked = global::branolix.Webarchitect.Properties.Settings.Default.UseXmlSchemaValidation;
				chkUseXmlSchema.CommandParameter = null;
				chkUseXmlSchema.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::branolix.Webarchitect.Properties.Settings.Default, "UseXmlSchemaValidation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
				chkUseXmlSchema.Font = null;
				chkUseXmlSchema.Name = "chkUseXmlSchema";
				chkUseXmlSchema.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
				// 
				// SchemaSettingsForm
				// 
				AcceptButton = btnOK;
				AccessibleDescription = null;
				AccessibleName = null;
				resources.ApplyResources(this, "$this");
				BackgroundImage = null;
				CancelButton = btnCancel;
				Controls.Add(btnCancel);
				Controls.Add(btnOK);
				Controls.Add(txtSchema);
				Controls.Add(chkUseXmlSchema);
				DoubleBuffered = true;
				Font = null;
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				Icon = null;
				MaximizeBox = false;
				MinimizeBox = false;
				Name = "XmlValidatorForm";
				ShowInTaskbar = false;
				ResumeLayout(false);
				PerformLayout();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, resources);
				throw;
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
