/*
 * Event handlers for the main editor form that act on the active source editor: toggling and
 * clearing bookmarks, formatting code, inserting snippets, colors, timestamps and include files,
 * recording, saving and replaying macros, and rewriting selected token kinds throughout a
 * document. Most handlers return at once unless the active MDI child is a SourceEditorForm, then
 * work through the shared Editor and ActiveDocument members. Macro handling relies on call order:
 * recording is started or resumed, may be paused, and is stopped by the save handler before the
 * macro is written to XML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common;
using branolix.Common.Gui;
using ActiproSoftware.SyntaxEditor.Commands;
using System.Xml;

namespace App.Resources
{
	/// <summary>
	/// The editor form
	/// </summary>
	public partial class MainForm : Office2007RibbonForm , branolix.Common.Gui.ISingleInstanceForm
	{
		#region Events

		/// <summary>
		/// Checks for bookmarks before clearing them so that the document's Mode is changed only
		/// when something was actually removed; focus is then returned to the editor in either
		/// case.
		/// </summary>
		private void ClearDocumentBookmarks(object sender, System.EventArgs e)
		{
			bool hadBookmark = false;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			hadBookmark = this.Editor.Document.LineIndicators.Contains(BookmarkLineIndicator.DefaultName);

			this.Editor.Document.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);

			if (hadBookmark) 
			{
				this.ActiveDocument.Mode = Direction.Two;
			}
			
			this.Editor.Focus();
		}
		
		/// <summary>
		/// Removes the bookmark from the caret's line if it has one, otherwise adds one at the
		/// caret line; unlike clearing, the Mode is set on every toggle.
		/// </summary>
		private void ToggleBookmark(object sender, System.EventArgs e)
		{
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			
			if (this.Editor.SelectedView.CurrentDocumentLine.LineIndicators.Contains(BookmarkLineIndicator.DefaultName))
			{
				this.Editor.SelectedView.CurrentDocumentLine.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);
			}
			else
			{
				LineIndicator indic = this.Editor.Document.LineIndicators.Add(new BookmarkLineIndicator(), this.Editor.Caret.DocumentPosition.Line);
			}

			this.ActiveDocument.Mode = Direction.Two;
			
			this.Editor.Focus();
		}

		/// <summary>
		/// An empty selection formats the whole document through its language; otherwise only the
		/// selected range is formatted.
		/// </summary>
		private void FormatCodeOrSelection(object sender, System.EventArgs e)
		{
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			
			if (this.Editor.SelectedView.Selection.IsZeroLength)
			{
				this.Editor.Document.Language.FormatDocument(this.Editor.Document);
			}
			else
			{
				this.Editor.Document.Language.FormatSelection(this.Editor);
			}
		}
		
		/// <summary>
		/// Expansion snippets are always offered, and SurroundsWith is added only when text is
		/// selected, so the popup can wrap the selection; the snippet folder depends on the
		/// editor's language and on whether the document's CaseMode is Phase.Two.
		/// </summary>
		private void InsertCodeSnippet(object sender, System.EventArgs e)
		{
			CodeSnippetTypes snippetTypes = CodeSnippetTypes.Expansion;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			snippetTypes = CodeSnippetTypes.Expansion;
			
			if (!this.Editor.SelectedView.Selection.IsZeroLength) snippetTypes |= CodeSnippetTypes.SurroundsWith;
			
			this.Editor.Focus();
			this.Editor.IntelliPrompt.CodeSnippets.ShowInsertSnippetPopup(this.Editor.Caret.Offset, ImageResources.strInsertSnippet + StringTable.ReadString(10016), this.CreateSnippetFolder(this.GetSupportedLanguage(this.Editor), this.ActiveDocument.CaseMode == Phase.Two), snippetTypes);
		}

		/// <summary>
		/// Opens the snippet editor on a path under the application data directory and disposes it
		/// once the modal dialog closes.
		/// </summary>
		private void ShowAboutDialog(object sender, System.EventArgs e)
		{
			SnippetEditorForm snippetEditorForm = null;

			snippetEditorForm = new SnippetEditorForm(AppDataDirectory + StringTable.ReadString(212127), this);
			DialogResult dr = snippetEditorForm.ShowDialog();
			snippetEditorForm.Dispose();
		}

		/// <summary>
		/// Reads a macro saved as XML and runs it against the current view; the reader is closed in
		/// the finally block even when parsing throws, and the macro runs only after a successful
		/// read.
		/// </summary>
		private void PlayMacroFromFile(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = null;
			XmlReader xr = null;
			MacroCommand macroCommand = null;

			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			
			openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Title = ImageResources.strOpenEditorMacro;
			openFileDialog.Filter = ImageResources.strEditorMacrosFilterString;
			
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				xr = new XmlTextReader(openFileDialog.FileName);
				macroCommand = new MacroCommand();
				try
				{
					macroCommand.ReadFromXml(xr);
				}
				finally
				{
					xr.Close();
				}
				
				bool success = this.Editor.SelectedView.RaiseEditCommand(macroCommand);
			}
		}

		/// <summary>
		/// Starts recording when stopped and resumes when paused; while recording is already
		/// running, the call does nothing, so pausing and stopping are left to the other handlers.
		/// </summary>
		private void ToggleMacroRecording(object sender, System.EventArgs e)
		{
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			if (this.Editor.MacroRecording.State == MacroRecordingState.Stopped)
			{
				this.Editor.MacroRecording.Record();
			}
			else if (this.Editor.MacroRecording.State == MacroRecordingState.Paused)
			{
				this.Editor.MacroRecording.Resume();
			}
		}

		private void PauseMacroRecording(object sender, System.EventArgs e)
		{
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			
			this.Editor.MacroRecording.Pause();
		}

		/// <summary>
		/// Stopping the recording first ends the macro, so the XML written below is the complete
		/// recording; if the save dialog is cancelled, recording is still stopped and nothing is
		/// written.
		/// </summary>
		private void SaveMacroToFile(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = null;
			XmlWriter xw = null;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			MacroCommand currentMacroCommand = this.Editor.MacroRecording.Stop();
			saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.Title = ImageResources.strSaveEditorMacro;
			saveFileDialog.Filter = ImageResources.strEditorMacrosFilterString;

			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{					
				xw = new XmlTextWriter(saveFileDialog.FileName, Encoding.UTF8);
				
				try
				{
					this.Editor.MacroRecording.LastMacroCommand.WriteToXml(xw);
				}
				finally
				{
					xw.Close();
				}
			}
		}

		/// <summary>
		/// An empty string from the color picker leaves the editor and picker untouched; otherwise
		/// the returned text is parsed back into a Color so the toolbar picker and color history
		/// match what is inserted.
		/// </summary>
		private void InsertSelectedColor(object sender, System.EventArgs e)
		{
			string strInsert = string.Empty;

			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			strInsert = ColorPickerForm2.ShowColorPicker(this.basePath, this.basePath + StringTable.ReadString(11063), this, this.colorPicker.SelectedColor);

			if (strInsert != string.Empty)
			{
				this.colorPicker.SelectedColor = ColorPickerForm2.ParseColor(strInsert);
				ColorPickerForm2.AddToColorHistory(this.colorPicker.SelectedColor);

				this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)0, strInsert);
			}
		}
		
		/// <summary>
		/// Requires a source editor, the full edition and no selection indicators in the document
		/// before asking for a file to include.
		/// </summary>
		private void InsertIncludeFile(object sender, System.EventArgs e)
		{
			string itemPath = string.Empty;

			string InsertAfter = string.Empty;
			string InsertBefore = string.Empty;

			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			if (RequireFullEdition()) return;
			if (this.ActiveDocument.HasSelectionIndicators()) return;

			if (this.OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The inserted path is relative to the configured offline includes folder when
				// that folder is set and exists; otherwise only the file name is used.
				if (branolix.Webarchitect.Properties.Settings.Default.OfflineInlcudesFolder != string.Empty)
				{
					if (System.IO.Directory.Exists(branolix.Webarchitect.Properties.Settings.Default.OfflineInlcudesFolder))
					{
						itemPath = branolix.Common.Helper.EvaluateRelativePath(branolix.Webarchitect.Properties.Settings.Default.OfflineInlcudesFolder, this.OpenFileDialog.FileName);
					}
					else
					{
						itemPath = Path.GetFileName(this.OpenFileDialog.FileName);
					}
				}
				else
				{
					itemPath = Path.GetFileName(this.OpenFileDialog.FileName);
				}

				DateTime timeStamp = System.DateTime.Now;

				string time = timeStamp.ToString();

				// The opening text carries the path and the current local time, and the closing
				// text carries the path again.
				InsertAfter = StringTable.ReadString(67502) + itemPath + StringTable.ReadString(67521) + time + StringTable.ReadString(214934);
				InsertBefore = StringTable.ReadString(214945) + itemPath + StringTable.ReadString(67528);

				// Grouping the replacement, caret move and file insert makes one undo step remove
				// the whole include block.
				this.Editor.Document.UndoRedo.StartGroup((DocumentModificationType)17);
				this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)0, InsertAfter + InsertBefore);
				// Moving the caret back by the closing text's length places the file contents
				// between the two texts; for example, if the caret ends at offset 110 and the
				// closing text is 10 characters long, the file is inserted at 100.
				this.Editor.Caret.Offset = this.Editor.Caret.Offset - InsertBefore.Length;
				this.Editor.SelectedView.InsertFile(this.OpenFileDialog.FileName);
				this.Editor.Document.UndoRedo.EndGroup();

				// Read-only indicators are recalculated only for documents with ApplyOutlineOnLoad
				// set, since the insert shifts the text they cover.
				if (this.ActiveDocument.ApplyOutlineOnLoad)
				{
					this.ActiveDocument.UpdateReadOnlyIndicators();
				}
			}
		}

		/// <summary>
		/// Passes any selected text to a new snippet in the snippet editor, which is told to create
		/// that snippet on start; with no selection the pending text is empty.
		/// </summary>
		private void ShowFindDialog(object sender, System.EventArgs e)
		{
			string selectedText = string.Empty;

			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			selectedText = string.Empty;

			if(!this.Editor.SelectedView.Selection.IsZeroLength)
			{
				selectedText = this.Editor.SelectedView.SelectedText;
			}

			SnippetEditorForm insertHtmlBlueprintDialog = new SnippetEditorForm(AppDataDirectory + StringTable.ReadString(212127), this);
			insertHtmlBlueprintDialog.PendingCodeText = selectedText;
			insertHtmlBlueprintDialog.CreateNewOnStart = true;

			DialogResult dr = insertHtmlBlueprintDialog.ShowDialog();

			insertHtmlBlueprintDialog.Dispose();
		}

		/// <summary>
		/// Asks for confirmation, then removes bookmarks from every open SourceEditorForm, not just
		/// the active one.
		/// </summary>
		private void DeleteAllBookmarks(object sender, System.EventArgs e)
		{
			if (branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDeleteAllBookmarks, ImageResources.strDeleteAllBookmarksDescription, branolix.Common.Gui.eTaskDialogButtons.YesNo, branolix.Common.Gui.eSysIcons.Question) == DialogResult.Yes)
			{
				this.Options.Pages.Clear();

				foreach (EditorFormBase documentForm in this.MdiChildren)
				{
					if (documentForm is SourceEditorForm)
					{
						((SourceEditorForm)documentForm).Editor.Document.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);
					}
				}
			}
		}

		/// <summary>
		/// The edition check runs before the active-child check, so it applies even when no source
		/// editor is active.
		/// </summary>
		private void InsertTimestamp(object sender, System.EventArgs e)
		{
			if (RequireFullEdition()) return;
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;
			if (this.ActiveDocument.HasSelectionIndicators()) return;

			// Wraps the current local date and time in fixed opening and closing text and replaces
			// the selection with it.
			this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)1, StringTable.ReadString(214968) + System.DateTime.Now.ToString() + StringTable.ReadString(214991));

			if (this.ActiveDocument.ApplyOutlineOnLoad)
			{
				this.ActiveDocument.UpdateReadOnlyIndicators();
			}
		}

		/// <summary>
		/// Walks every token with a given key from the start of the document and, when its semantic
		/// data is the expected string, rewrites backslashes as forward slashes, so a token reading
		/// a\b\c becomes a/b/c.
		/// </summary>
		void ReplaceBackslashesInTokens(object sender, EventArgs e)
		{
			ActiproSoftware.SyntaxEditor.TextStream textStream = null;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			textStream = this.Editor.Document.GetTextStream(0);

			while (textStream.GoToNextTokenWithKey(StringTable.ReadString(10892)))
			{
				// The null and type checks come first because only string semantic data can be
				// compared to the expected value.
				if (((ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken)textStream.Token).SemanticParseData != null)
				{
					if (((ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken)textStream.Token).SemanticParseData is string)
					{
						if ((string)((ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken)textStream.Token).SemanticParseData == StringTable.ReadString(10973))
						{
							this.Editor.Document.ReplaceText((DocumentModificationType)3, textStream.Token.TextRange, textStream.TokenText.Replace('\\', '/'));
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites each keyed color token in its named-color form; a token that fails to parse or
		/// format is skipped by the empty catch, and scanning goes on with the next token.
		/// </summary>
		void ColorizeColorTokens(object sender, EventArgs e)
		{
			ActiproSoftware.SyntaxEditor.TextStream textStream = null;
			Color tmpColor = Color.Empty;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			textStream = this.Editor.Document.GetTextStream(0);

			while (textStream.GoToNextTokenWithKey(StringTable.ReadString(215016)))
			{
				try
				{
					tmpColor = ColorPickerForm2.ParseColor(textStream.TokenText);
					this.Editor.Document.ReplaceText((DocumentModificationType)3, textStream.Token.TextRange, ColorPickerForm2.FormatColor(tmpColor, ColorPickerForm2.ColorFormat.NamedColor));
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Works like ColorizeColorTokens but selects tokens by the numeric ID 100 and writes each
		/// color in hex form, skipping tokens that cannot be parsed.
		/// </summary>
		void ColorizeColorTokensById(object sender, EventArgs e)
		{
			ActiproSoftware.SyntaxEditor.TextStream textStream = null;
			Color tmpColor = Color.Empty;
			
			if (!this.IsActiveChildOfType(typeof(SourceEditorForm))) return;

			textStream = this.Editor.Document.GetTextStream(0);

			while (textStream.GoToNextTokenWithID(100))
			{
				try
				{
					tmpColor = ColorPickerForm2.ParseColor(textStream.TokenText);
					this.Editor.Document.ReplaceText((DocumentModificationType)3, textStream.Token.TextRange, ColorPickerForm2.FormatColor(tmpColor, ColorPickerForm2.ColorFormat.Hex));
				}
				catch
				{
				}
			}
		}

		#endregion

	}
}
