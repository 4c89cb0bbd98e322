/*
 * Handles ribbon and menu commands that act on the active source editor: deleting blank lines,
 * undo and redo (single step, several steps, and filling the five-item history dropdowns),
 * selection commands, saving the selection to a new file, find, replace and incremental search, an
 * editor dialog, spell checking, and indenting. Every handler except the dock-panel one first
 * checks that the active child is a SourceEditorForm and returns silently otherwise. It then works
 * through the shared Editor member. Any exception is handed to ErrorReporter.ReportDialogError
 * together with the sender, the event args and the handler's relevant locals, and is then
 * rethrown.
 */
using DevComponents.DotNetBar;
using branolix.Common;
using branolix.Common.Gui;
using branolix.LicenseManager;
using System;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect;

namespace App.Resources
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{
		#region View



		/// <summary>
		/// With no selection, the whole document is selected so DeleteBlankLines covers all text.
		/// The selection is then collapsed. With a selection, only that range is cleaned. The work
		/// is wrapped in an undo group so that one Undo reverts it.
		/// </summary>
		private void DeleteBlankLinesClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				// Start an undo group
				Editor.Document.UndoRedo.StartGroup((DocumentModificationType)ColorSchemeStyleCode);


				// Delete Selected Text
				if (Editor.SelectedView.Selection.IsZeroLength)
				{
					// Select All Text
					Editor.SelectedView.Selection.SelectAll();

					// Perform the actual deletion
					Editor.SelectedView.DeleteBlankLines();

					// Clear the Selection
					Editor.SelectedView.Selection.StartOffset = 0;
					// Setting both offsets to 0 leaves an empty selection at the start of the
					// document, so the temporary select-all does not stay visible.
					Editor.SelectedView.Selection.EndOffset = 0;
				}
				else
				{
					// Perform the actual deletion
					Editor.SelectedView.DeleteBlankLines();

				}

				// Closing the group here makes the selection changes and the deletions a single
				// undo entry.
				Editor.Document.UndoRedo.EndGroup();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				// A bare throw rethrows the original exception with its stack trace, so reporting
				// does not swallow the error.
				throw;
			}
		}


		#endregion

		#region Undo Redo



		/// <summary>
		/// Reverts the single most recent edit of the active editor's document.
		/// </summary>
		private void UndoClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.Document.UndoRedo.Undo();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// i is declared outside the try so the catch can report how many undo steps had run before
		/// a failure. The Tag is converted on every loop pass: a Tag of "3" gives three undos, and
		/// a null Tag converts to 0 so nothing is undone.
		/// </summary>
		private void UndoMultipleClick(object sender, EventArgs e)
		{
			int i = 0;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				// Undo as many steps as the clicked button's tag holds
				for (i = 0; i < Convert.ToInt16(((ButtonItem)sender).Tag) ; i++)
					Editor.Document.UndoRedo.Undo();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, i);
				throw;
			}
		}
		/// <summary>
		/// With an empty stack, the first item is shown disabled with a placeholder text and the
		/// other four are hidden. Otherwise item k (1 to 5) shows the stack entry at index Count
		/// minus k, so the newest edit comes first. For example, a Count of 7 lists indices 6 down
		/// to 2, and indices 0 and 1 are not listed.
		/// </summary>
		private void UndoMenuPopupOpen(object sender, PopupOpenEventArgs e)
		{
			int iCount = 0;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				iCount = Editor.Document.UndoRedo.UndoStack.Count;

				// If no undo count at all, simply disable the outer button
				if (iCount == 0)
				{
					undoFirstItem.Visible = true;
					undoFirstItem.Enabled = false;
					undoFirstItem.Text = ImageResources.strUndoRedoStackNoActions;

					undoSecondItem.Visible = false;
					undoThirdItem.Visible = false;
					undoFourthItem.Visible = false;
					undoFifthItem.Visible = false;

					return;
				}


				// In order to have multiple levels of undo, we need to use the syntaxeditor.undo classes AND
				// continuously run the syntaxeditor.undo.undo method.

				// The syntaxEditor.Document.UndoRedo.UndoStack is the stack of all edits, with the most
				// recent edit appearing at the bottom of the stack (designated by "count -1").

				// Normally we have fewer than 5 edits in the edit stack.  We then want to show - in the
				// ribbon control - all of these edits.

				// However - if we go beyond 5 edits in the stack, we want to show the last five edits, but we
				// want to show the last edit as the first item in the group of dropdownbuttons on the ribbon.

				undoFirstItem.Visible = (iCount >= 1);
				// The item is re-enabled on every open because the empty-stack branch may have
				// disabled it on an earlier open.
				undoFirstItem.Enabled = true;
				undoSecondItem.Visible = (iCount >= 2);
				undoThirdItem.Visible = (iCount >= 3);
				undoFourthItem.Visible = (iCount >= 4);
				undoFifthItem.Visible = (iCount >= 5);
					 
				if (iCount >= 1)
				{
					// Entry names have their "Document." prefix removed for display. With Count 3,
					// the first to third items show indices 2, 1 and 0, while the fourth and fifth
					// stay hidden.
					undoFirstItem.Text = Editor.Document.UndoRedo.UndoStack.GetName(iCount - 1).Replace("Document.", string.Empty);
				}
				if (iCount >= 2)
				{
					undoSecondItem.Text = Editor.Document.UndoRedo.UndoStack.GetName(iCount - 2).Replace("Document.", string.Empty);
				}
				if (iCount >= 3)
				{
					undoThirdItem.Text = Editor.Document.UndoRedo.UndoStack.GetName(iCount - 3).Replace("Document.", string.Empty);
				}
				if (iCount >= 4)
				{
					undoFourthItem.Text = Editor.Document.UndoRedo.UndoStack.GetName(iCount - 4).Replace("Document.", string.Empty);
				}
				if (iCount >= 5)
				{
					undoFifthItem.Text = Editor.Document.UndoRedo.UndoStack.GetName(iCount - 5).Replace("Document.", string.Empty);
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, iCount);
				throw;
			}
		}



		/// <summary>
		/// Reapplies the most recently undone edit.
		/// </summary>
		private void RedoClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.Document.UndoRedo.Redo();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// Like the undo version, i lives outside the try so the catch can report the number of
		/// redo steps completed.
		/// </summary>
		private void RedoMultipleClick(object sender, EventArgs e)
		{
			int i = 0;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				// Redo as many steps as the clicked button's tag holds
				for (i = 0; i < Convert.ToInt16(((ButtonItem)sender).Tag) ; i++)
					Editor.Document.UndoRedo.Redo();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, i);
				throw;
			}
		}
		/// <summary>
		/// Mirrors the undo popup over RedoStack: the same empty-stack placeholder, and item k
		/// shows the entry at index Count minus k.
		/// </summary>
		private void RedoMenuPopupOpen(object sender, PopupOpenEventArgs e)
		{
			int iCount = 0;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				iCount = Editor.Document.UndoRedo.RedoStack.Count;

				// If no redo count at all, simply disable the outer button
				if (iCount == 0)
				{
					redoFirstItem.Visible = true;
					redoFirstItem.Enabled = false;
					redoFirstItem.Text = ImageResources.strUndoRedoStackNoActions;

					redoSecondItem.Visible = false;
					redoThirdItem.Visible = false;
					redoFourthItem.Visible = false;
					redoFifthItem.Visible = false;

					return;
				}

				redoFirstItem.Visible = (iCount >= 1);
				// This resets the disabled state the empty-stack branch may have left from a
				// previous open.
				redoFirstItem.Enabled = true;
				redoSecondItem.Visible = (iCount >= 2);
				redoThirdItem.Visible = (iCount >= 3);
				redoFourthItem.Visible = (iCount >= 4);
				redoFifthItem.Visible = (iCount >= 5);
					 
				if (iCount >= 1)
				{
					redoFirstItem.Text = Editor.Document.UndoRedo.RedoStack.GetName(iCount - 1).Replace("Document.", string.Empty);
				}
				if (iCount >= 2)
				{
					redoSecondItem.Text = Editor.Document.UndoRedo.RedoStack.GetName(iCount - 2).Replace("Document.", string.Empty);
				}
				if (iCount >= 3)
				{
					redoThirdItem.Text = Editor.Document.UndoRedo.RedoStack.GetName(iCount - 3).Replace("Document.", string.Empty);
				}
				if (iCount >= 4)
				{
					redoFourthItem.Text = Editor.Document.UndoRedo.RedoStack.GetName(iCount - 4).Replace("Document.", string.Empty);
				}
				if (iCount >= 5)
				{
					redoFifthItem.Text = Editor.Document.UndoRedo.RedoStack.GetName(iCount - 5).Replace("Document.", string.Empty);
				}
				
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, iCount);
				throw;
			}
		}



		/// <summary>
		/// Selects the entire text of the selected view.
		/// </summary>
		private void SelectAllClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.Selection.SelectAll();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// The line index comes from the caret's document position, and the selection spans that
		/// line's StartOffset to EndOffset. iLine and textRange sit outside the try so their values
		/// reach the error report.
		/// </summary>
		private void SelectLineClick(object sender, EventArgs e)
		{
			int iLine = 0;
			TextRange textRange = default(TextRange);

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				iLine = Editor.Caret.DocumentPosition.Line;
				textRange = new TextRange(Editor.Document.Lines[iLine].StartOffset, Editor.Document.Lines[iLine].EndOffset);

				Editor.SelectedView.Selection.SelectRange(textRange);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, iLine, textRange);
				throw;
			}
		}
		/// <summary>
		/// Selects the word at the caret via the editor's own word selection.
		/// </summary>
		private void SelectWordClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.Selection.SelectWord();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// The selected text is copied into a new Document, so saving writes only the selection and
		/// leaves the open document as it is.
		/// </summary>
		private void SaveSelectionClick(object sender, EventArgs e)
		{
			Document newdoc = null;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				newdoc = new Document();
				newdoc.Text = Editor.SelectedView.SelectedText;


				if (ActiveDocument.FileExtension != string.Empty)
				{
					// Dots are removed because DefaultExt takes the extension without one, for
					// example ".html" becomes "html".
					SaveAsDialog.DefaultExt = ActiveDocument.FileExtension.Replace(".", string.Empty);
				}
				else
				{
					// Falls back to the configured default extension when the active document has
					// none.
					SaveAsDialog.DefaultExt = branolix.Webarchitect.Properties.Settings.Default.DefaultFileExtension.Replace(".", string.Empty);
				}

				if (SaveAsDialog.ShowDialog() == DialogResult.OK)
				{
					// Writes with the active document's encoding and CRLF line endings. If the
					// dialog is cancelled, nothing is written.
					newdoc.SaveFile(SaveAsDialog.FileName, ActiveDocument.Encoding, LineTerminator.CarriageReturnNewline);
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, newdoc);
				throw;
			}

		}



		/// <summary>
		/// Runs on mouse down and needs no active editor, so it has no editor check.
		/// </summary>
		private void ShowDockPanelMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				SetDockPanelVisible(dockPanelItem, true);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}



		/// <summary>
		/// EnsureFindDialog must run first so that findDialog exists. Mode true selects replace,
		/// with multi-line support taken from settings. A non-empty selection seeds the search
		/// text. A dialog that is already visible is activated rather than shown again.
		/// </summary>
		private void ShowReplaceDialog(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				EnsureFindDialog();
				findDialog.SetDialogMode(true, branolix.Webarchitect.Properties.Settings.Default.MultiLineSearchReplace);

				if (Editor.SelectedView.Selection.IsZeroLength == false)
				{
					findOptions.FindText = Editor.SelectedView.SelectedText;
				}
				findDialog.bFocusText = findDialog.bFocusText;
				if (findDialog.Visible)
				{
					findDialog.Activate();
				}
				else
				{
					findDialog.Show();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// The argument false runs the incremental search forward from the current position.
		/// </summary>
		private void IncrementalSearchForward(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.FindReplace.IncrementalSearch.PerformSearch(false);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// The argument true runs the same incremental search in reverse.
		/// </summary>
		private void IncrementalSearchReverse(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.FindReplace.IncrementalSearch.PerformSearch(true);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// The dialog is shown modally, owned by this form and kept on top. It is disposed
		/// explicitly because a form shown with ShowDialog is not disposed when it closes.
		/// </summary>
		private void ShowEditorDialog(object sender, EventArgs e)
		{
			EditorDialog spellCheckDlg = null;

			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

	
				spellCheckDlg = new EditorDialog(Editor);
				spellCheckDlg.TopMost = true;

				DialogResult dlgResult = spellCheckDlg.ShowDialog(this);
				spellCheckDlg.Dispose();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e, spellCheckDlg);
				throw;
			}
		}
		/// <summary>
		/// Same flow as the replace dialog, but mode false puts the shared dialog into find-only
		/// mode.
		/// </summary>
		private void ShowFindDialog2(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				EnsureFindDialog();
				findDialog.SetDialogMode(false, branolix.Webarchitect.Properties.Settings.Default.MultiLineSearchReplace);
				if (Editor.SelectedView.Selection.IsZeroLength == false)
				{
					findOptions.FindText = Editor.SelectedView.SelectedText;
				}
				if (findDialog.Visible)
				{
					findDialog.Activate();
				}
				else
				{
					findDialog.Show();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}



		/// <summary>
		/// Builds a spell-check form bound to the current editor and starts checking immediately.
		/// </summary>
		private void RunTextOperationClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				new SpellCheckForm(Editor, this).StartSpellCheck();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}



		/// <summary>
		/// Indents the selected view's current line or selection.
		/// </summary>
		private void IndentClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.Indent();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		/// <summary>
		/// Outdents the selected view's current line or selection.
		/// </summary>
		private void OutdentClick(object sender, EventArgs e)
		{
			try
			{
				if (IsActiveChildOfType(typeof(SourceEditorForm)) == false)
				{
					return;
				}

				Editor.SelectedView.Outdent();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		#endregion
	}
}
