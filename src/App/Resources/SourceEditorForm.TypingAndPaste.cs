/*
 * Intercepts keys typed in the SyntaxEditor and single-file drops on it, and adds two small
 * handlers for the results list and one that reacts to language changes. OnKeyTyping checks each
 * key before the editor applies it. Depending on the key, it runs a snippet shortcut, deletes a
 * whole token, inserts or wraps tag markup, or swaps a typed character for gallery text, and it
 * sets e.Cancel whenever it has done the edit itself. OnPasteDragDrop turns one dropped file into
 * markup. The markup is either returned through e.Text to land at the drop point, or put in the
 * head through InsertIntoHead with e.Text cleared. Both handlers read the contentKind field to
 * choose markup casing and style, and both cast MdiParent to MainForm, so the form must be an MDI
 * child of a MainForm.
 */
using ActiproSoftware.SyntaxEditor;

namespace App.Resources {
    using System;
    using System.Windows.Forms;
    
    
    public partial class SourceEditorForm : EditorFormBase {

        /// <summary>
        /// Makes the last column fill whatever width the other columns leave. For example, a list
        /// 500 wide with columns of 100 and 150 gets a last column of 250. With one column the loop
        /// never runs and that column takes the full width. With no columns the last index is -1,
        /// so at least one column must exist.
        /// </summary>
        private void ResizeLastColumn() {

            int n = 0;
            for (int i = 0; (i <= (this.ResultsList.Columns.Count - 2)); i+=1)
            {
                n = (n + this.ResultsList.Columns[i].Width);
            } //for

            // The result can be zero or negative when the other columns are already wider than the
            // list.
            this.ResultsList.Columns[(this.ResultsList.Columns.Count - 1)].Width = (this.ResultsList.Width - n);
        }//method

        /// <summary>
        /// The branches are checked in a fixed order: indicator test, Tab, Backspace, Delete,
        /// Ctrl+Enter, Shift+Enter, Ctrl+Shift+Space, then plain characters. Only the first
        /// matching key branch runs.
        /// </summary>
        private void OnKeyTyping(object sender, KeyTypingEventArgs e) {

            // If the word at the caret is covered by any indicator in indicatorLayer, no special
            // handling runs and the key goes through unchanged. Any exception from this lookup is
            // ignored, and handling carries on as if no indicator were found.
            try {
                if ((this.indicatorLayer.GetIndicatorsForTextRange(this.Editor.SelectedView.GetCurrentWordTextRange()).Length > 0)) {
                    return;
                } //end if
            } catch {
            }

            // Tab is handled only when the license configuration is not 1. Otherwise it falls
            // through to the editor's normal Tab behaviour.
            if ((e.KeyData == Keys.Tab)) {
                if ((branolix.LicenseManager.LicenseManager.Instance.Configuration != 1)) {
                    // e.Cancel takes the value returned by the snippet shortcut check, so the Tab
                    // keystroke is suppressed only when that check returns true. The snippet
                    // folder depends on the editor's language and on whether CaseMode is
                    // Phase.Two.
                    e.Cancel = this.Editor.IntelliPrompt.CodeSnippets.CheckForCodeSnippetShortcut(((MainForm)(MdiParent)).CreateSnippetFolder(((MainForm)(MdiParent)).GetSupportedLanguage(this.Editor), (this.CaseMode == Phase.Two)));
                } //end if
            } else {
                // The Backspace and Delete branches act only when the DeleteHtmlEntities setting
                // is on and contentKind is Phase.One or Phase.Two.
                if ((e.KeyData == Keys.Back)) {
                    if (branolix.Webarchitect.Properties.Settings.Default.DeleteHtmlEntities) {
                        TextStream textStream = this.Editor.Document.GetTextStream(this.Editor.Caret.Offset);
                        // Because && short-circuits, the stream moves back to the previous word
                        // start only after the character before the caret is found to be ';'.
                        // TokenText is then read from the token reached by that move, and it must
                        // start and end with the two table strings.
                        if (((textStream.PeekCharacterReverse() == ';') 
                                    && (textStream.GoToPreviousWordStart() 
                                    && (((this.contentKind == Phase.Two) 
                                    || (this.contentKind == Phase.One)) 
                                    && (textStream.TokenText.StartsWith(StringTable.ReadString(10474)) 
                                    && textStream.TokenText.EndsWith(StringTable.ReadString(10477))))))) {
                            e.Cancel = true;
                            // Removes the whole token range as a single Typing change, replacing
                            // the single-character delete that was cancelled just above.
                            this.Editor.Document.DeleteText(DocumentModificationType.Typing, textStream.Token.TextRange);
                        } //end if
                    } //end if
                } else {
                    // Unlike Backspace, this branch has no ';' check and does not move the stream.
                    // It tests the token at the caret offset directly.
                    if ((e.KeyData == Keys.Delete)) {
                        if (branolix.Webarchitect.Properties.Settings.Default.DeleteHtmlEntities) {
                            TextStream textStream = this.Editor.Document.GetTextStream(this.Editor.Caret.Offset);
                            // Same token test as Backspace: contentKind must be One or Two, and
                            // the token text must start with the first table string and end with
                            // the second.
                            if ((((this.contentKind == Phase.Two) 
                                        || (this.contentKind == Phase.One)) && textStream.TokenText.StartsWith(StringTable.ReadString(10474)) 
                                        && textStream.TokenText.EndsWith(StringTable.ReadString(10477)))) {
                                e.Cancel = true;
                                this.Editor.Document.DeleteText(DocumentModificationType.Typing, textStream.Token.TextRange);
                            } //end if
                        } //end if
                    } else {
                        // LButton (1), MButton (4) and Back (8) combine to 13, the value of
                        // Keys.Enter, so this branch matches Ctrl+Enter.
                        if ((e.KeyData == (Keys.LButton | (Keys.MButton | (Keys.Back | Keys.Control))))) {
                            // Both markup strings come from the same tag name; only the last
                            // argument differs, false for the opening form and true for the
                            // closing form. Upper case is used only when the setting is on and
                            // contentKind is not Phase.Two.
                            string entity = MainForm.FormatTagMarkup(StringTable.ReadString(10480), string.Empty, 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), !this.Editor.SelectedView.Selection.IsZeroLength, false);
                            string entityEnd = MainForm.FormatTagMarkup(StringTable.ReadString(10480), string.Empty, 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), !this.Editor.SelectedView.Selection.IsZeroLength, true);
                            e.Cancel = true;
                            // With no selection, the opening markup plus a table string is
                            // inserted at the selection end. With a selection, the selected text
                            // is wrapped between the opening and closing markup.
                            if (this.Editor.SelectedView.Selection.IsZeroLength) {
                                this.Editor.Document.InsertText(DocumentModificationType.Custom, this.Editor.SelectedView.Selection.EndOffset, (entity + StringTable.ReadString(8965)));
                            } else {
                                this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, (entity + (this.Editor.SelectedView.SelectedText + entityEnd)));
                            } //end if
                        } else {
                            // The same 13 combined with Shift matches Shift+Enter.
                            if ((e.KeyData == (Keys.LButton | (Keys.MButton | (Keys.Back | Keys.Shift))))) {
                                string entity1;
                                // With no selection, the markup is inserted but e.Cancel stays
                                // false, so the key's own input is still applied after the insert.
                                if (this.Editor.SelectedView.Selection.IsZeroLength) {
                                    entity1 = MainForm.FormatTagMarkup(StringTable.ReadString(10483), string.Empty, 0, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), false, false);
                                    this.Editor.Document.InsertText(DocumentModificationType.Custom, this.Editor.SelectedView.Selection.EndOffset, entity1);
                                } else {
                                    e.Cancel = true;
                                    // The second argument to ExpandFrameworkTokens is true only
                                    // when exactly one character is selected. In both cases the
                                    // replacement is left selected, and the ButtonItem009 check
                                    // state is passed through.
                                    if ((this.Editor.SelectedView.Selection.Length == 1)) {
                                        this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Replace, ((MainForm)(MdiParent)).ExpandFrameworkTokens(this.Editor.SelectedView.SelectedText, true, ((MainForm)(MdiParent)).ButtonItem009.Checked, true), DocumentModificationOptions.SelectInsertedText);
                                    } else {
                                        this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Replace, ((MainForm)(MdiParent)).ExpandFrameworkTokens(this.Editor.SelectedView.SelectedText, false, ((MainForm)(MdiParent)).ButtonItem009.Checked, true), DocumentModificationOptions.SelectInsertedText);
                                    } //end if
                                } //end if
                            } else {
                                // Ctrl+Shift+Space inserts a fixed table string at the selection
                                // end and suppresses the key.
                                if ((e.KeyData == (Keys.Space | (Keys.Shift | Keys.Control)))) {
                                    this.Editor.Document.InsertText(DocumentModificationType.Custom, this.Editor.SelectedView.Selection.EndOffset, StringTable.ReadString(10488));
                                    e.Cancel = true;
                                } else {
                                    // Keys with no character (KeyChar 0), and every document whose
                                    // contentKind is neither Phase.One nor Phase.Two, get no
                                    // further handling.
                                    if (((e.KeyChar == 0) 
                                                || ((this.contentKind != Phase.Two) 
                                                && (this.contentKind != Phase.One)))) {
                                        return;
                                    } //end if
                                    IToken token = this.Editor.SelectedView.GetCurrentToken();
                                    // Gallery substitution is skipped when the token at the caret
                                    // has lexical state 9999.
                                    if ((token.LexicalStateID != 9999)) {
                                        string entity2 = ((MainForm)(MdiParent)).GetGalleryItemText(e.KeyChar);
                                        // An empty result from GetGalleryItemText means the
                                        // character has no substitute, and it is typed normally.
                                        // Otherwise the gallery text replaces the selection in
                                        // place of the character.
                                        if ((entity2 != string.Empty)) {
                                            e.Cancel = true;
                                            this.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Typing, entity2);
                                        } //end if
                                    } //end if
                                } //end if
                            } //end if
                        } //end if
                    } //end if
                } //end if
            } //end if
        } //method

        /// <summary>
        /// Asks the parent MainForm to refresh its command states for this form whenever the
        /// editor's language changes.
        /// </summary>
        private void OnLanguageChanged(object sender, ActiproSoftware.SyntaxEditor.SyntaxLanguageEventArgs e){

            ((MainForm)(MdiParent)).UpdateCommandStates(this);
        }

        /// <summary>
        /// Shows the selected result's tooltip text in a message dialog. The dialog title joins a
        /// viewer caption, a table-string separator and the item text.
        /// </summary>
        private void ShowSelectedTooltip(object sender, EventArgs e){

            // Acts only when exactly one item is selected and its tooltip text is not empty.
            // Multi-selection and empty tooltips do nothing.
            if ((this.ResultsList.SelectedIndices.Count == 1)) {
                if ((this.ResultsList.SelectedItems[0].ToolTipText != string.Empty)) {
                    TextDialog.ShowMessage(((ImageResources.strMessageViewer + StringTable.ReadString(8698)) + this.ResultsList.SelectedItems[0].Text), this.ResultsList.SelectedItems[0].ToolTipText);
                } //end if
            } //end if
        } //method

        /// <summary>
        /// Only file drops are handled; any other data keeps the editor's default paste and drop
        /// behaviour. A drop is accepted only when it holds exactly one file.
        /// </summary>
        private void OnPasteDragDrop(object sender, PasteDragDropEventArgs e) {

            if (e.DataObject.GetDataPresent(DataFormats.FileDrop)) {
                object data = e.DataObject.GetData(DataFormats.FileDrop);
                // Data that is not a string array, or is an empty array, falls through untouched.
                if (((data is string[]) 
                            && (((string[])(data)).Length > 0))) {
                    if ((((string[])(data)).Length > 1)) {
                        // Dropping several files at once is refused by showing no drop effect.
                        e.DragEventArgs.Effect = DragDropEffects.None;
                    } else {
                        string text = ((string[])(data))[0];
                        // DragOver only sets up the feedback, and DragDrop builds the inserted
                        // text. Other sources, such as clipboard paste, are left alone.
                        switch (e.Source) {
                            case PasteDragDropSource.DragOver:
                                if (System.IO.File.Exists(text)) {
                                    e.Text = StringTable.ReadString(10501);
                                } //end if
                                
                                // The Link effect is set for every single-file drag over. e.Text
                                // is set only when the path exists as a file.
                                e.DragEventArgs.Effect = DragDropEffects.Link;
                                break;
                            case PasteDragDropSource.DragDrop:
                                // The extension is lower-cased before it is compared, so matching
                                // ignores case as long as the table strings are lower case.
                                string extension = System.IO.Path.GetExtension(text).ToLower();
                                string htmlCode;
                                // Any of these four extensions produces HTML from
                                // ImageHtmlDialog.BuildImageHtml, which is inserted at the drop
                                // point.
                                if (((extension == StringTable.ReadString(10514)) 
                                            || ((extension == StringTable.ReadString(10523)) 
                                            || ((extension == StringTable.ReadString(10532)) 
                                            || (extension == StringTable.ReadString(10541)))))) {
                                    htmlCode = ImageHtmlDialog.BuildImageHtml((MdiParent as MainForm), this, text, false); 
                                    e.Text = htmlCode;
                                } else if ((extension == StringTable.ReadString(9113))) {
                                    // The returned index picks the action. 0 inserts a reference
                                    // into the head, 1 inserts the file's content into the head,
                                    // and any other value leaves e.Text as the editor supplied it.
                                    int css = branolix.Common.Gui.TaskDialog.ShowCommandBox(MdiParent, Application.ProductName, ImageResources.strHowToInsertCss, ImageResources.strHowToInsertCssDescription, ImageResources.strHowToInsertCssCommands, true);
                                    // When the current document exists on disk, the dropped path
                                    // is made relative to that document's folder. Otherwise the
                                    // absolute path is kept. In both cases the path then goes
                                    // through CorrectSlashes.
                                    if ((css == 0)) {
                                        if (System.IO.File.Exists(this.filePath)) {
                                            text = branolix.Common.Helper.CorrectSlashes(branolix.Common.Helper.EvaluateRelativePath(System.IO.Path.GetDirectoryName(this.filePath), text), true);
                                        } else {
                                            text = branolix.Common.Helper.CorrectSlashes(text, true);
                                        } //end if
                                        
                                        // The markup goes into the head rather than at the drop
                                        // point.
                                        this.InsertIntoHead(MainForm.FormatTagMarkup(StringTable.ReadString(10559), ((StringTable.ReadString(10568) + text) + StringTable.ReadString(9484)), 0, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), false, false), false);
                                        // Clearing e.Text stops anything else from being inserted
                                        // at the drop point.
                                        e.Text = string.Empty;
                                    } else {
                                        // Reads the dropped file's whole text, trims it, and
                                        // places it between table-string line breaks inside an
                                        // opening and closing tag pair. The result goes into the
                                        // head.
                                        if ((css == 1)) {
                                            string css1 = MainForm.FormatTagMarkup(StringTable.ReadString(10647), StringTable.ReadString(10658), 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, false);
                                            css1 = (css1 + (StringTable.ReadString(8965) 
                                                        + (System.IO.File.ReadAllText(text).Trim() + (StringTable.ReadString(8965) + MainForm.FormatTagMarkup(StringTable.ReadString(10647), string.Empty, 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, true)))));
                                            this.InsertIntoHead(css1, false);
                                            e.Text = string.Empty;
                                        } //end if
                                    } //end if
                                } else if ((extension == StringTable.ReadString(9131))) {
                                    // Follows the same choice scheme as the stylesheet case.
                                    // Unlike that case, both outcomes are returned through e.Text,
                                    // so they land at the drop point instead of in the head.
                                    int js = branolix.Common.Gui.TaskDialog.ShowCommandBox(MdiParent, Application.ProductName, ImageResources.strHowToInsertJs, ImageResources.strHowToInsertJsDescription, ImageResources.strHowToInsertJsCommands, true);
                                    if ((js == 0)) {
                                        if (System.IO.File.Exists(this.filePath)) {
                                            text = branolix.Common.Helper.CorrectSlashes(branolix.Common.Helper.EvaluateRelativePath(System.IO.Path.GetDirectoryName(this.filePath), text), true);
                                        } else {
                                            text = branolix.Common.Helper.CorrectSlashes(text, true);
                                        } //end if
                                        
                                        // The opening tag carries the path attribute, and the
                                        // closing tag is appended right after it with nothing
                                        // between them.
                                        e.Text = (MainForm.FormatTagMarkup(StringTable.ReadString(9714), ((StringTable.ReadString(9727) + text) + StringTable.ReadString(9484)), 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, false) + MainForm.FormatTagMarkup(StringTable.ReadString(9714), string.Empty, 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, true));
                                    } else {
                                        if ((js == 1)) {
                                            // The file's trimmed text is placed between
                                            // table-string line breaks inside the tag pair.
                                            string jsBox = MainForm.FormatTagMarkup(StringTable.ReadString(9714), StringTable.ReadString(10689), 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, false);
                                            jsBox = (jsBox + (StringTable.ReadString(8965) 
                                                        + (System.IO.File.ReadAllText(text).Trim() + (StringTable.ReadString(8965) + MainForm.FormatTagMarkup(StringTable.ReadString(9714), string.Empty, 1, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), true, true)))));
                                            e.Text = jsBox;
                                        } //end if
                                    } //end if
                                } else if (((extension == StringTable.ReadString(9165)) 
                                            || (extension == StringTable.ReadString(10550)))) {
                                    // For these two extensions no dialog is shown. A reference
                                    // built from the path is inserted into the head, and nothing
                                    // is dropped at the drop point.
                                    if (System.IO.File.Exists(this.filePath)) {
                                        text = branolix.Common.Helper.CorrectSlashes(branolix.Common.Helper.EvaluateRelativePath(System.IO.Path.GetDirectoryName(this.filePath), text), true);
                                    } else {
                                        text = branolix.Common.Helper.CorrectSlashes(text, true);
                                    } //end if
                                    
                                    this.InsertIntoHead(MainForm.FormatTagMarkup(StringTable.ReadString(10559), ((StringTable.ReadString(10736) + text) + StringTable.ReadString(9484)), 0, (this.contentKind == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && (this.contentKind != Phase.Two)), false, false), false);
                                    e.Text = string.Empty;
                                } else {
                                    // Any other extension becomes link HTML from
                                    // LinkDialog.BuildLinkHtml, using the same path rule: relative
                                    // when the current document exists on disk, absolute
                                    // otherwise.
                                    if (System.IO.File.Exists(this.filePath)) {
                                        text = branolix.Common.Helper.CorrectSlashes(branolix.Common.Helper.EvaluateRelativePath(System.IO.Path.GetDirectoryName(this.filePath), text), true);
                                    } else {
                                        text = branolix.Common.Helper.CorrectSlashes(text, true);
                                    } //end if
                                    
                                    e.Text = LinkDialog.BuildLinkHtml(this, (MdiParent as MainForm), text, false);
                                } //end if
                                break;
                            default:
                                break;
                        } //end switch
                    } //end if
                } //end if
            } //end if
        }

    }

}
