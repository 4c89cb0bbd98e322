/*
 * Menu handlers on the main form that change the text of the active source editor. Each handler
 * first checks that the active child window is a SourceEditorForm and quietly does nothing
 * otherwise; it then works on `this.Editor`, using the selected view for selection-based edits and
 * the document for whole-text edits. Many handlers act on the selection when there is one and on
 * the whole document when the selection is empty. Any exception is passed to ErrorReporter with
 * the sender, the event arguments and sometimes the handler's working state, and is then rethrown.
 */
using System;
using System.Web;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Webarchitect.Languages.Css;
using branolix.Webarchitect;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Private Methods

        #region [Menu Event Handlers]

        /// <summary>
        /// Gated twice: it returns early when RequireFullEdition() reports true, and again when no
        /// source editor is active. Only after both checks does it hand the editor to
        /// PrefixSuffixDialog.ApplyPrefixSuffix.
        /// </summary>
        private void CheckDocument(object sender, EventArgs e)
        {
            try
            {
                if (RequireFullEdition()) return;

                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                bool result = PrefixSuffixDialog.ApplyPrefixSuffix(this.Editor);
            }
            catch (Exception ex)
            {
                // The error is reported first, and then `throw;` rethrows the same exception with
                // its original stack trace, so callers still see the failure; the other handlers
                // here follow the same pattern.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Passes true to SortEditorLines on the active editor; DisableFeature below differs from
        /// it only in passing false.
        /// </summary>
        private void EnableFeature(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                this.SortEditorLines(true);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void DisableFeature(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                this.SortEditorLines(false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void TabifySelection(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // An empty selection is widened to the whole document, so the command then applies
                // to every line instead of to none. The document stays selected afterwards.
                if (this.Editor.SelectedView.Selection.IsZeroLength)
                    this.Editor.SelectedView.Selection.SelectAll();
                this.Editor.SelectedView.TabifySelectedLines();

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void UntabifySelection(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Same widening as in TabifySelection: with no selection, every line is
                // untabified.
                if (this.Editor.SelectedView.Selection.IsZeroLength)
                    this.Editor.SelectedView.Selection.SelectAll();
                this.Editor.SelectedView.UntabifySelectedLines();


            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void ComputeHashOfSelection(object sender, EventArgs e)
        {
            // Declared outside the try block so the catch can pass it to the error report. It is
            // still null there if the failure happened before the editor check passed.
            string hashFrom = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Set to empty before the dialog because it is passed by ref and becomes the
                // dialog's initial text.
                hashFrom = string.Empty;

                // With no selection the user is asked for the text to hash, and cancelling the
                // dialog ends the handler without any edit. With a selection, the selected text is
                // used directly.
                if (this.Editor.SelectedView.Selection.IsZeroLength)
                {
                    if (!InputDialog.ShowDialog(ImageResources.strStringToHash, ImageResources.strGenerateMD5Hash, ref hashFrom))
                        return;
                }
                else
                    hashFrom = this.Editor.SelectedView.SelectedText;

                // The selection, or the caret position when nothing is selected, is replaced by
                // the string that ComputeMd5Hex returns for the input.
                bool result = this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.HashGeneration, ComputeMd5Hex(hashFrom));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, hashFrom);
                throw;
            }
        }

        private void InsertFileContents(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // The file is inserted into the selected view only when the user confirms the open
                // dialog. Cancelling leaves the document unchanged.
                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Editor.SelectedView.InsertFile(OpenFileDialog.FileName);
                }

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void UrlPathEncodeSelection(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Replaces the selection with its path-encoded form; for example "a b" becomes
                // "a%20b". With an empty selection, an empty string is encoded and inserted.
                bool result = this.Editor.SelectedView.ReplaceSelectedText(
                    DocumentModificationType.Delete,
                    HttpUtility.UrlPathEncode(this.Editor.SelectedView.SelectedText));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void UrlDecodeSelection(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Replaces the selection with its URL-decoded form: %xx escapes become characters
                // and '+' becomes a space, so "a+b%21" becomes "a b!".
                bool result = this.Editor.SelectedView.ReplaceSelectedText(
                    DocumentModificationType.Delete,
                    HttpUtility.UrlDecode(this.Editor.SelectedView.SelectedText));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void ToggleCharacterCasing(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // The selected view works out the new casing; this handler only checks that a
                // source editor is active.
                this.Editor.SelectedView.ToggleCharacterCasing();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;

            }
        }

        private void ConvertToLowerCase(object sender, EventArgs e)
        {
            try
            {

                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Lowercases the text through the selected view's ChangeCharacterCasing.
                // ConvertToUpperCase below differs only in the casing value it passes.
                this.Editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Lower);

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void ConvertToUpperCase(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                this.Editor.SelectedView.ChangeCharacterCasing(CharacterCasing.Upper);

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void TrimTrailingSpaces(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // With no selection, trailing whitespace is trimmed in the whole document.
                // Otherwise only the selected view's selection is trimmed.
                if (this.Editor.SelectedView.Selection.IsZeroLength)
                {
                    bool result = this.Editor.Document.TrimTrailingWhitespace();
                }
                else
                {
                    this.Editor.SelectedView.TrimTrailingWhitespace();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void TrimLeadingWhitespace(object sender, EventArgs e)
        {
            // Declared before the try so the catch can report the line range and the line being
            // processed when a failure happened.
            int firstDocLine = 0, lastDocLine = 0, index = 0;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Opens an undo group so that all the per-line edits below are undone as one step.
                this.Editor.Document.UndoRedo.StartGroup(DocumentModificationType.User);

                if (this.Editor.SelectedView.Selection.IsZeroLength)
                {
                    // The range is half-open, [firstDocLine, lastDocLine). With no selection it
                    // runs from 0 up to Lines.Count, so every line is covered.
                    firstDocLine = 0;
                    lastDocLine = this.Editor.Document.Lines.Count;
                }
                else
                {
                    firstDocLine = this.Editor.SelectedView.Selection.FirstDocumentPosition.Line;
                    lastDocLine = this.Editor.SelectedView.Selection.LastDocumentPosition.Line + 1;
                }

                for (index = firstDocLine; index < lastDocLine; index++)
                {
                    // TrimStart() removes every leading whitespace character, both spaces and
                    // tabs. Each line is rewritten even when it has nothing to trim.
                    this.Editor.Document.Lines[index].Text = this.Editor.Document.Lines[index].Text.TrimStart();
                }

                // Closes the group opened above, once every line in the range has been processed.
                this.Editor.Document.UndoRedo.EndGroup();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithLines(ex, this, sender, e, firstDocLine, lastDocLine, index);
                throw;
            }
        }

        private void ConvertTabsToSpaces(object sender, EventArgs e)
        {
            // Kept outside the try so the catch can include the search settings in the report. It
            // is still null if the failure came before the options were built.
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                options.FindText = Strings.MarkerTab;
                // PadLeft adds spaces on the left until the string is TabSize characters long; a
                // one-character marker with TabSize 4 gives a four-character replacement. PadLeft
                // leaves a marker unchanged if it is already at least that long.
                options.ReplaceText = Strings.MarkerSpace.PadLeft(this.Editor.Document.TabSize, ' ');
                // When a selection exists, the search is limited to it; otherwise the whole
                // document is searched. The same rule holds in each find/replace handler below.
                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                // ReplaceAll performs every replacement in one call. The returned result set is
                // not used further.
                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }
        }

        private void ConvertSpacesToTabs(object sender, EventArgs e)
        {
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                // The find text is built the same way as the replacement in ConvertTabsToSpaces:
                // the marker padded with spaces to TabSize characters. Runs of that exact text are
                // replaced by the tab marker.
                options.FindText = Strings.MarkerSpace.PadLeft(this.Editor.Document.TabSize, ' ');
                options.ReplaceText = Strings.MarkerTab;
                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }
        }

        private void ReplaceSecondaryText(object sender, EventArgs e)
        {
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                // Uses plain-text matching with the default search type: each occurrence of
                // Strings.MdSmallTab becomes Strings.MdNewLine.
                options.FindText = Strings.MdSmallTab;
                options.ReplaceText = Strings.MdNewLine;

                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }
        }

        private void ReplaceTertiaryText(object sender, EventArgs e)
        {
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                // Replaces Strings.MarkerCr with Strings.MdNewLine. ReplaceTextInverse below maps
                // Strings.MdNewLine back to Strings.MarkerCr.
                options.FindText = Strings.MarkerCr;
                options.ReplaceText = Strings.MdNewLine;

                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }
        }

        private void ReplaceTextInverse(object sender, EventArgs e)
        {
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                options.FindText = Strings.MdNewLine;
                options.ReplaceText = Strings.MarkerCr;

                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }
        }

        private void InsertFirstSnippet(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // LipsumForm.LastResult is read only when the dialog returns true. It then
                // replaces the selection, or is inserted at the caret when nothing is selected.
                if (LipsumForm.ShowLipsumDialog())
                {
                    bool result = this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Import, LipsumForm.LastResult);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);

                throw;
            }
        }

        private void ReplaceWithRegexPattern(object sender, EventArgs e)
        {
            FindReplaceOptions options = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                options = new FindReplaceOptions();
                // The find text is the raw pattern of one CssExpressions separator expression, and
                // the replacement is the raw pattern of another.
                options.FindText = CssExpressions.PropertyValueSeperator2.RawPattern;
                options.ReplaceText = CssExpressions.PropertyValueSeperator1.RawPattern;
                // This is the only handler here that sets a regular-expression search, so FindText
                // is read as a pattern rather than as literal text.
                options.SearchType = FindReplaceSearchType.RegularExpression;
                options.SearchInSelection = !this.Editor.SelectedView.Selection.IsZeroLength;

                FindReplaceResultSet results = this.Editor.SelectedView.FindReplace.ReplaceAll(options);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogErrorWithState(ex, this, sender, e, options);

                throw;
            }

        }

        private void InsertSecondSnippet(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // The same pattern as InsertFirstSnippet: DateFormatDialog.LastResult is inserted
                // only after the dialog reports success.
                if (DateFormatDialog.ShowFormatDialog())
                {
                    bool result = this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Import, DateFormatDialog.LastResult);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);

                throw;
            }
        }

        private void ReparseDocument(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Calls Reparse on the active editor's document and changes none of its text.
                this.Editor.Document.Reparse();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);

                throw;
            }
        }

        private void ResetLanguage(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;

                // Applies HTML as the language of the active document. The four language menu
                // items below are then unchecked by a chained assignment, which sets each of them
                // to false.
                this.ApplyPanelLanguage(ActiveDocument, SupportedSyntaxLanguage.HTML);

                LanguageItemFive.Checked = LanguageItemSix.Checked = LanguageItemSeven.Checked = LanguageItemEight.Checked = false;
            }
            catch (Exception ex)
            {

                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #endregion [Menu Event Handlers]

        #endregion Private Methods 
    }
}
