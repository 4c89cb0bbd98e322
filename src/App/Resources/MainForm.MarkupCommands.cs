/*
 * Command handlers that act on the source editor child form that is currently active. They
 * validate the document, insert markup into its head, toggle comments according to the language at
 * the caret, and open helper dialogs. Most handlers return at once unless IsActiveChildOfType
 * confirms a SourceEditorForm is active, and then work through ActiveDocument and the form-level
 * Editor. Validation runs inside WorkerDialog and reads its outcome from contentLibrary after the
 * dialog returns, so the issue list reflects the latest run.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using branolix.Common;
using branolix.Common.Gui;

namespace App.Resources {

	public partial class MainForm:
	DevComponents.DotNetBar.Office2007RibbonForm
	,branolix.Common.Gui.ISingleInstanceForm
	{
		#region ValidateMarkup
		/// <summary>
		/// Runs validation in a worker dialog. If the result is not a success, it rebuilds the
		/// active document's issue list with one row per error followed by one row per warning,
		/// then refreshes the list and shows the side panel.
		/// </summary>
		private void ValidateMarkup(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			// When ShowDialog returns false, nothing else runs, so contentLibrary is not read at
			// all.
			if (!WorkerDialog.ShowDialog(ImageResources.strW3CCSSValidator, ImageResources.strValidatingPleaseWait, false, false, new DoWorkEventHandler(RunCssValidation)))
				return;

			// On success only a message is shown, and the issue list keeps whatever rows it
			// already had.
			if (contentLibrary.Success)
			{
				ShowWarning(StringTable.ReadString(10876) + ImageResources.strW3CCSSValidator + StringTable.ReadString(215301) + ImageResources.strDocumentIsValid, false, 10, string.Empty, null);
				return;
			}

			ListView.ListViewItemCollection items = ActiveDocument.ListItems;
			// Clearing first keeps rows from an earlier run out of this result.
			items.Clear();

			//errors
			foreach (ValidationIssue issue in contentLibrary.Errors)
			{
				ListViewItem item = new ListViewItem();
				// ImageIndex 0 marks error rows and 1 marks warning rows, so errors always come
				// first in the list.
				item.ImageIndex = 0;
				item.Text = issue.Severity.ToString();
				item.SubItems.Add(issue.Line.ToString());
				item.SubItems.Add(StringTable.ReadString(12807));
				// The trimmed message is followed by the issue source, wrapped between two table
				// strings.
				item.SubItems.Add(issue.Message.Trim() + StringTable.ReadString(215739) + issue.Source + StringTable.ReadString(9321));
				items.Add(item);
			}

			//warnings
			foreach (ValidationIssue issue in contentLibrary.Warnings)
			{
				ListViewItem item = new ListViewItem();
				item.ImageIndex = 1;
				item.Text = issue.Severity.ToString();
				item.SubItems.Add(issue.Line.ToString());
				item.SubItems.Add(StringTable.ReadString(12807));
				item.SubItems.Add(issue.Message.Trim() + StringTable.ReadString(215739) + issue.Source + StringTable.ReadString(9321));
				items.Add(item);
			}

			ActiveDocument.RefreshIssueList();
			ActiveDocument.ShowSidePanel();
		}
		#endregion

		#region CheckDocumentValid
		private void CheckDocumentValid(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			// The check is handed to DocumentValidator, which uses the active document.
			DocumentValidator.Validate(ActiveDocument);
		}
		#endregion

		#region InsertStyleTag
		private void InsertStyleTag(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			string tag = StringTable.ReadString(10647);
			// The upper-case setting applies to the tag name only, before it is wrapped in the
			// surrounding table strings.
			if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags)
				tag = tag.ToUpper();

			if (ActiveDocument.InsertIntoHead(StringTable.ReadString(21557) + tag + StringTable.ReadString(215758), true))
			{
				// After a successful head insert, the caret moves to the start of the line below
				// the caret's line and then past that document's current indentation width.
				Editor.Caret.Offset = Editor.Document.Lines[Editor.Caret.DocumentPosition.Line + 1].StartOffset;
				Editor.Caret.Offset += ActiveDocument.GetLineIndentation().Length;
				return;
			}

			// If InsertIntoHead refuses the insert, the user is asked; on Yes, ApplyTagCase
			// inserts the tag through a different path.
			if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strTagCannotBeInsertedHere, ImageResources.strStyleTagNeedsToBeInsertedInsideHeadTag, eTaskDialogButtons.YesNo, eSysIcons.Warning) == DialogResult.Yes)
			{
				ActiveDocument.ApplyTagCase(tag, StringTable.ReadString(10658), 2, ActiveDocument);
			}
		}
		#endregion

		#region ToggleComment
		private void ToggleCommentClick(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			ToggleComment(ActiveDocument);
		}

		/// <summary>
		/// Chooses comment markers from the language key at the caret context. Each branch either
		/// strips markers that already wrap the selection or adds new ones, so repeating the
		/// command flips the state back and forth.
		/// </summary>
		private void ToggleComment(SourceEditorForm editorForm)
		{
			string languageKey = editorForm.Editor.SelectedView.GetCurrentLanguageForContext().Key;
			if (languageKey == null)
				return;

			// The language is read from editorForm, but edits go through this form's Editor view.
			EditorView view = Editor.SelectedView;

			if (languageKey == StringTable.ReadString(125676) || languageKey == StringTable.ReadString(126264))
			{
				if (view.SelectedText.StartsWith(StringTable.ReadString(215813)) && view.SelectedText.EndsWith(StringTable.ReadString(67554)))
				{
					// Substring(4, Length - 7) drops the first 4 and the last 3 characters. For a
					// 20-character selection it keeps the 13 characters at indexes 4 to 16, then
					// trims them. SelectInsertedText leaves the result selected for the next
					// toggle.
					view.ReplaceSelectedText(DocumentModificationType.UncommentLines, view.SelectedText.Substring(4, view.SelectedText.Length - 7).Trim(), DocumentModificationOptions.SelectInsertedText);
					return;
				}
				// Without a surrounding marker, the selection is wrapped in an opening and a
				// closing string.
				view.InsertSurroundingText(DocumentModificationType.CommentLines, StringTable.ReadString(215822), StringTable.ReadString(200494), false);
			}
			else if (languageKey == StringTable.ReadString(11278))
			{
				if (view.SelectedText.StartsWith(StringTable.ReadString(215833)) && view.SelectedText.EndsWith(StringTable.ReadString(215838)))
				{
					// This removes 2 characters from each end: a 10-character selection keeps 6
					// characters before trimming.
					view.ReplaceSelectedText(DocumentModificationType.UncommentLines, view.SelectedText.Substring(2, view.SelectedText.Length - 4).Trim(), DocumentModificationOptions.SelectInsertedText);
					return;
				}
				view.InsertSurroundingText(DocumentModificationType.CommentLines, StringTable.ReadString(215843), StringTable.ReadString(199584), false);
			}
			else if (languageKey == StringTable.ReadString(126196) || languageKey == StringTable.ReadString(126220))
			{
				//single line or Ctrl pressed: line comments
				if (view.Selection.FirstDocumentPosition.Line == view.Selection.LastDocumentPosition.Line || (Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					// Line comments are used when the selection sits on one line or Ctrl is held.
					// Only the start of the whole selection is tested, so the first line decides
					// between comment and uncomment.
					if (view.SelectedText.StartsWith(StringTable.ReadString(22467)))
					{
						view.UncommentLines(StringTable.ReadString(22467));
						return;
					}
					view.CommentLines(StringTable.ReadString(22467));
					return;
				}

				//block comment
				if (view.SelectedText.StartsWith(StringTable.ReadString(215833)) && view.SelectedText.EndsWith(StringTable.ReadString(215838)))
				{
					// Multi-line selections without Ctrl use block markers, stripped 2 characters
					// from each end as in the branch above.
					view.ReplaceSelectedText(DocumentModificationType.UncommentLines, view.SelectedText.Substring(2, view.SelectedText.Length - 4).Trim(), DocumentModificationOptions.SelectInsertedText);
					return;
				}
				view.InsertSurroundingText(DocumentModificationType.CommentLines, StringTable.ReadString(215843), StringTable.ReadString(199584), false);
			}
			else if (languageKey == StringTable.ReadString(126211) || languageKey == StringTable.ReadString(126227))
			{
				// This language has only a line-prefix form, so selection span and Ctrl are
				// ignored.
				if (view.SelectedText.StartsWith(StringTable.ReadString(8877)))
				{
					view.UncommentLines(StringTable.ReadString(8877));
					return;
				}
				view.CommentLines(StringTable.ReadString(8877));
			}
			else if (languageKey == StringTable.ReadString(126240))
			{
				//single line or Ctrl pressed: line comments
				if (view.Selection.FirstDocumentPosition.Line == view.Selection.LastDocumentPosition.Line || (Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					// Same rule as the earlier line/block branch, with a different line prefix.
					if (view.SelectedText.StartsWith(StringTable.ReadString(203315)))
					{
						view.UncommentLines(StringTable.ReadString(203315));
						return;
					}
					view.CommentLines(StringTable.ReadString(203315));
					return;
				}

				//block comment
				if (view.SelectedText.StartsWith(StringTable.ReadString(215833)) && view.SelectedText.EndsWith(StringTable.ReadString(215838)))
				{
					view.ReplaceSelectedText(DocumentModificationType.UncommentLines, view.SelectedText.Substring(2, view.SelectedText.Length - 4).Trim(), DocumentModificationOptions.SelectInsertedText);
					return;
				}
				view.InsertSurroundingText(DocumentModificationType.CommentLines, StringTable.ReadString(215843), StringTable.ReadString(199584), false);
			}
			else if (languageKey == StringTable.ReadString(126247))
			{
				// Line-prefix only, decided by the start of the selection.
				if (view.SelectedText.StartsWith(StringTable.ReadString(195663)))
				{
					view.UncommentLines(StringTable.ReadString(195663));
					return;
				}
				view.CommentLines(StringTable.ReadString(195663));
			}
		}
		#endregion

		#region ShowInsertDialog
		private void ShowInsertDialog(object sender, EventArgs e)
		{
			// The full-edition check runs before the active-child check.
			if (RequireFullEdition())
				return;

			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed
			// explicitly.
			TidyConfigForm dialog = new TidyConfigForm(Sizing.One, ActiveDocument, string.Empty);
			dialog.ShowDialog();
			dialog.Dispose();
		}
		#endregion

		#region InsertTextFromDialog
		private void InsertTextFromDialog(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			FontPickerForm dialog = new FontPickerForm(ActiveDocument);
			dialog.HintVisible = false;
			// Text is inserted only on OK, at the selection's end offset, so any selected text
			// stays and the font names follow it.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				Editor.Document.InsertText(DocumentModificationType.AutoComplete, Editor.SelectedView.Selection.EndOffset, dialog.FontNamesText);
			}
			dialog.Dispose();
		}
		#endregion

		#region InsertCssLink
		private void InsertCssLink(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			string fileName = string.Empty;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = ImageResources.strSelectCSSFile;
			openFileDialog.Filter = ImageResources.strCssFilterString;
			openFileDialog.FilterIndex = 0;
			// Cancelling the file dialog ends the command without changes.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				fileName = openFileDialog.FileName;
			else
				return;

			//make the path relative to the document if it has been saved
			if (File.Exists(ActiveDocument.FilePath))
				fileName = Helper.CorrectSlashes(Helper.EvaluateRelativePath(Path.GetDirectoryName(ActiveDocument.FilePath), fileName), true);
			else
				fileName = Helper.CorrectSlashes(fileName, true);

			// lowerCase holds when the document's CaseMode is Phase.Two. upperCase needs the
			// setting on and lowerCase off, so the document mode wins over the setting.
			bool lowerCase = ActiveDocument.CaseMode == Phase.Two;
			bool upperCase = branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && !lowerCase;

			// The attribute text built from fileName is used both for the head insert and for the
			// fallback after a Yes answer.
			if (!ActiveDocument.InsertIntoHead(FormatTagMarkup(StringTable.ReadString(10559), StringTable.ReadString(10568) + fileName + StringTable.ReadString(9484), 0, lowerCase, upperCase, false, false), true))
			{
				if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strTagCannotBeInsertedHere, ImageResources.strLinkTagNeedsToBeInsertedInsideHeadTag, eTaskDialogButtons.YesNo, eSysIcons.Warning) == DialogResult.Yes)
				{
					ActiveDocument.ApplyTagCase(StringTable.ReadString(10559), StringTable.ReadString(10568) + fileName + StringTable.ReadString(9484), 2, ActiveDocument);
				}
			}
		}
		#endregion

		#region InsertParagraphTag
		private void InsertParagraphTag(object sender, EventArgs e)
		{
			if (!IsActiveChildOfType(typeof(SourceEditorForm)))
				return;

			// The stream starts at the token under the caret.
			TextStream stream = Editor.Document.GetTextStream(Editor.Caret.Offset);
			string prefix = StringTable.ReadString(8695);
			string suffix = string.Empty;

			if (stream.Token.Language.Key == StringTable.ReadString(125676))
			{
				// Inside the language matching that key, the caret jumps to the end of the current
				// or previous token with the given key. If that token's text ends with the default
				// prefix string, the string becomes the suffix instead.
				if (stream.Token.Key == StringTable.ReadString(70890) || stream.GoToPreviousTokenWithKey(StringTable.ReadString(70890)))
				{
					Editor.Caret.Offset = stream.Token.EndOffset;
					if (stream.TokenText.EndsWith(StringTable.ReadString(8695)))
					{
						prefix = string.Empty;
						suffix = StringTable.ReadString(8695);
					}
				}
			}

			// Wraps the selection, or the caret position, with the computed prefix and suffix
			// pair.
			Editor.SelectedView.InsertSurroundingText(prefix + StringTable.ReadString(215850), StringTable.ReadString(9484) + suffix);
		}
		#endregion
    }
}
