/*
 * Event handlers for a settings control that edit syntax-highlighting styles, merge-language
 * background colours, file-extension assignments and a web server preview test. EditLanguageStyles
 * builds a hidden SyntaxEditor, loads a language into it through MainForm.ApplyEditorLanguage and
 * lets FontColorsForm edit its styles. On OK it exports each language's styles as XML into
 * application settings. Each per-language click handler only forwards a fixed language to it.
 * Every handler passes failures to ErrorReporter and then rethrows them.
 */
#region Using Directives

using ActiproSoftware.SyntaxEditor;
using Common = branolix.Common;


#endregion Using Directives

namespace App.Resources{
	#region DictionarySettingsControl

	public partial class DictionarySettingsControl : System.Windows.Forms.UserControl{
		
		#region Funktionen

		/// <summary>
		/// Style edits persist only through the settings strings written below. The editor and
		/// dialog live only for this call and are disposed in the finally block.
		/// </summary>
		private void EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage language){
			
			// Declared outside the try so that catch and finally can see them; any of them may
			// still be null if an earlier step throws.
			ActiproSoftware.SyntaxEditor.SyntaxEditor editor = null;
			FontColorsForm dialog = null;
			ActiproSoftware.SyntaxEditor.SyntaxLanguage currentLanguage = null;
			
			try{
				
				// Configure syntax editor
				
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				
				// The editor is never shown; it only holds the language and its highlighting
				// styles for the dialog to edit.
				editor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
				
				MainForm.ApplyEditorLanguage(editor, language);
				
				// Show dialog
				
				dialog = new FontColorsForm(editor);
				
				// The wait cursor is reset before the modal dialog opens, so the user does not see
				// it while editing.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				
				// Any result other than OK writes nothing, so a cancelled dialog leaves every
				// saved style unchanged.
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK){
					
					// Versuche die einzelnen Syntax-Sprachen zu ermitteln
					
					foreach (ActiproSoftware.SyntaxEditor.SyntaxLanguage syntaxLanguage in ActiproSoftware.SyntaxEditor.SyntaxLanguage.GetLanguageCollection(editor.Document.Language)){
						
						// Records the language being exported so that a failure inside the loop
						// can be reported with it.
						currentLanguage = syntaxLanguage;
						
						// Keys are compared as exact, case-sensitive strings. A language whose key
						// matches no case is skipped, and a language missing from the collection
						// keeps its earlier setting.
						switch (syntaxLanguage.Key){
							
							case "CSS":
								 // Each case stores the exported style settings as an XML string
								 // in its own setting and overwrites only that one.
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesCss = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "HTML":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesHtml = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "JavaScript":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesJavaScript = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "Perl":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPerl = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "PHP":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPhp = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "Python":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesPython = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "SQL":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesSql = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "VBScript":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesVbScript = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;
							
							case "XML":
								 branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesXml = syntaxLanguage.HighlightingStyles.ExportStyleSettings().OuterXml;
								break;

						}

					}
				
				}
				
				
				dialog.Dispose();
				
				// Full garbage collection
				
				System.GC.Collect();
				
			}
			catch (System.Exception ex){
				// The partly built objects are passed along for diagnosis; rethrowing lets the
				// click handler report the error as well.
				ErrorReporter.ReportMethodError(ex, this, language, editor, dialog, currentLanguage);
				throw;
			}
			finally{
				// Runs on success, cancel and failure, so the dialog and editor are released even
				// when the dialog was never shown.
				if (dialog != null)
					dialog.Dispose();
				if (editor != null)
					editor.Dispose();
			}
		}

		#endregion Funktionen		

		#region Ereignishandler


		/// <summary>
		/// Each click handler passes one fixed language to EditLanguageStyles and adds a
		/// dialog-level error report if it fails.
		/// </summary>
		private void EditHtmlStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.HTML);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditCssStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.CSS);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditJavaScriptStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.JavaScript);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditPhpStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.PHP);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditXmlStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.XML);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditPerlStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.Perl);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditPythonStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.Python);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditSqlStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.SQL);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void EditVbScriptStylesClicked(object sender, System.EventArgs e){
			try{
				
				EditLanguageStyles(branolix.Webarchitect.SupportedSyntaxLanguage.VBScript);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// When isReady is false the change is ignored: no setting is written and no message
		/// appears.
		/// </summary>
		private void CssMergeColorChanged(object sender, System.EventArgs e){
			try{
				
				if (isReady){
					
					// Save and apply settings
					
					this.colorMenuContainer.BackgroundStyle.BackColor = this.cssColorPicker.SelectedColor;
					
					// The colour is saved at once, but the message below tells the user the change
					// only takes effect after a restart.
					branolix.Webarchitect.Properties.Settings.Default.MergeLangBgCss = this.cssColorPicker.SelectedColor;
					
					// Notify user that changes only arrive after restart
					
					System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strRestartForChangedMergeLanguage, string.Empty, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
					
				}				

			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// Uses backgroundColorPicker and backgroundMenuContainer, not names matching the language;
		/// the setting written is MergeLangBgJs.
		/// </summary>
		private void JsMergeColorChanged(object sender, System.EventArgs e){
			try{
				
				if (isReady){
					
					// Save and apply settings
					
					this.backgroundMenuContainer.BackgroundStyle.BackColor = this.backgroundColorPicker.SelectedColor;
					
					branolix.Webarchitect.Properties.Settings.Default.MergeLangBgJs = this.backgroundColorPicker.SelectedColor;
					
					// Notify user that changes only arrive after restart
					
					System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strRestartForChangedMergeLanguage, string.Empty, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
					
				}				

			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// Same pattern as the other merge colour handlers, pairing borderColorPicker and
		/// borderMenuContainer with MergeLangBgPhp.
		/// </summary>
		private void PhpMergeColorChanged(object sender, System.EventArgs e){
			try{
				
				if (isReady){
					
					// Save and apply settings
					
					this.borderMenuContainer.BackgroundStyle.BackColor = this.borderColorPicker.SelectedColor;
					
					branolix.Webarchitect.Properties.Settings.Default.MergeLangBgPhp = this.borderColorPicker.SelectedColor;
					
					// Notify user that changes only arrive after restart
					
					System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strRestartForChangedMergeLanguage, string.Empty, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
					
				}				

			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// Pairs highlightColorPicker and highlightMenuContainer with MergeLangBgVb, again gated by
		/// isReady.
		/// </summary>
		private void VbMergeColorChanged(object sender, System.EventArgs e){
			try{
				
				if (isReady){
					
					// Save and apply settings
					
					this.highlightMenuContainer.BackgroundStyle.BackColor = this.highlightColorPicker.SelectedColor;
					
					branolix.Webarchitect.Properties.Settings.Default.MergeLangBgVb = this.highlightColorPicker.SelectedColor;
					
					// Notify user that changes only arrive after restart
					
					System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strRestartForChangedMergeLanguage, string.Empty, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
					
				}				

			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// A test is attempted only if the preview URL and web folder are both set and the folder
		/// exists. In every other case control falls through to the not-configured message.
		/// </summary>
		private void TestWebServerPreview(object sender, System.EventArgs e){
			
			// Declarations
			
			string testFilePath = null;
			// Kept in outer variables so the outer error report can include the file path, content
			// and any inner failure.
			string testFileContent = null;
			System.Exception testError = null;
			
			try{
				
				// The test writes a file into the web folder and opens it through the preview URL
				
				// Prepare local files
				
				if (!string.IsNullOrEmpty(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl)){

					if (!string.IsNullOrEmpty(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewWebFolder)){

						if (System.IO.Directory.Exists(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewWebFolder)){

							// The test file always has this fixed name, so an existing file of
							// that name in the web folder is overwritten and then deleted.
							testFilePath = System.IO.Path.Combine(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewWebFolder, "alphamicron.txt");

							// Body is built from string-table entries wrapped around the localized
							// test messages, joined with CRLF line breaks.
							testFileContent = StringTable.ReadString(126300) + ImageResources.strWebServerTestTitle + "\r\n" + ImageResources.strWebServerTestOk + "\r\n\r\n" + ImageResources.strWebServerTestPleaseCloseWindow + StringTable.ReadString(126536);

							// Add trailing slash

							if (!branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl.EndsWith("/")){
								branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl += "/";
							}

							// create the file

							try{

								// WriteAllText creates or replaces the file; an IO failure here
								// goes to the inner catch, so nothing is opened and no delete is
								// attempted.
								System.IO.File.WriteAllText(testFilePath, testFileContent);

								// The file exists while this prompt is shown. Cancel skips the
								// browser step but still reaches the delete below.
								if (Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strWebServerTest1, string.Format(ImageResources.strWebServerTest1Description, branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl), Common.Gui.eTaskDialogButtons.OkCancel, Common.Gui.eSysIcons.Information) == System.Windows.Forms.DialogResult.OK){

									// The second message appears only if OpenWebPage reports
									// success. Because it is modal, the file stays on disk until
									// the user dismisses it.
									if (Common.Helper.OpenWebPage(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl + "alphamicron.txt")){
										System.Windows.Forms.DialogResult testResult = Common.Gui.TaskDialog.MessageBox(null, System.Windows.Forms.Application.ProductName, ImageResources.strWebServerTest2, ImageResources.strWebServerTest2Description, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
									}

								}

								// Reached only if nothing above threw; after an exception the test
								// file stays in the web folder.
								System.IO.File.Delete(testFilePath);
								
							}
							catch(System.Exception ex){
								// Inner failures are shown to the user and not rethrown; testError
								// is kept only for the outer report.
								testError = ex;
								System.Windows.Forms.DialogResult errorResult = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, testError.Message, Common.Gui.eTaskDialogButtons.Cancel, Common.Gui.eSysIcons.Error);
							}
							
							// Returns after any test attempt, successful or not, so the
							// not-configured message below is never added.
							return;
						}
					}
				}

				System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strWebServerNotConfigured, ImageResources.strWebServerNotConfiguredDescription, Common.Gui.eTaskDialogButtons.Cancel, Common.Gui.eSysIcons.Error);
				
			}
			catch (System.Exception ex){
				// Reports the local test state along with the event arguments before rethrowing.
				ErrorReporter.ReportHandlerError(ex, this, sender, e, testFilePath, testFileContent, testError);
				throw;
			}
		}
		/// <summary>
		/// Empties the FileExtSyntaxSchemes setting at once, with no confirmation, and then informs
		/// the user.
		/// </summary>
		private void ResetFileAssignments(object sender, System.EventArgs e){
			try{
				
				branolix.Webarchitect.Properties.Settings.Default.FileExtSyntaxSchemes.Clear();
				
				// Notify user
				
				System.Windows.Forms.DialogResult result = Common.Gui.TaskDialog.MessageBox(OwnerControl, System.Windows.Forms.Application.ProductName, ImageResources.strAssignmentsHaveBeenReset, ImageResources.strAssignmentsHaveBeenResetDescription, Common.Gui.eTaskDialogButtons.Ok, Common.Gui.eSysIcons.Information);
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void OpenHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){
			try{

				// The help topic key comes from the string table, not a literal in this file.
				MainForm.OpenHelp(StringTable.ReadString(126565));
				
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		private void DividersColorChanged(object sender, System.EventArgs e){
			try{
				// Unlike the merge colour handlers, this has no isReady check and no restart
				// notice; every change is saved at once.
				branolix.Webarchitect.Properties.Settings.Default.ContentDividersColor = this.dividersColorPicker.SelectedColor;
			}
			catch (System.Exception ex){
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		#endregion Ereignishandler
		
		#region Objekt überschreiben

		/// <summary>
		/// Disposes the designer components only when called with disposing true, then always calls
		/// the base class.
		/// </summary>
		protected override void Dispose(bool disposing){
			try{
				if (disposing){
					if (this.components != null)
						this.components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (System.Exception ex){
				// Errors during disposal are reported with the disposing flag and then rethrown to
				// the caller.
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		#endregion Objekt überschreiben
		
	}
	
	#endregion DictionarySettingsControl
}
