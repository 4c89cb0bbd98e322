/*
 * Handles tag-palette commands on the active document and gathers stylesheet selector names for
 * the main ribbon form. ExecuteCommand2 compares a command string with string-table entries and
 * then either opens a dialog or rewrites the editor text. When it rewrites several lines, it
 * groups the edits into a single undo step. GetDocumentSelectors reads CSS documents through
 * GetSelectorNames and scans HTML token streams itself, and CssLanguage2 is loaded lazily and
 * shared by both routines. GetLinkedStylesheetPaths and the path overload of GetSelectorNames use
 * the same prefix test to tell downloaded text from files on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Webarchitect.SyntaxLanguages;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Public Methods

        /// <summary>
        /// Brings the home tab and the sidebar dock panel forward, then gives the file tree
        /// keyboard focus with its first entry selected.
        /// </summary>
        public void FocusSidebar()
        {
            // Pending window messages are processed first, so the ribbon and panel changes below
            // run after any queued UI work.
            Application.DoEvents();
            Ribbon.SelectedRibbonTabItem = HomeTab;
            SetDockPanelVisible(dockContainerItem, true);
            // Selecting index 0 before Focus means the tree receives focus with an item already
            // highlighted.
            FileTree.SelectedIndex = 0;
            FileTree.Focus();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Parses styleSettingsXml and imports its root element into the language's highlighting
        /// styles; a null or empty string leaves the existing styles as they are.
        /// </summary>
        private static void LoadStyleSettings(DynamicSyntaxLanguage language, string styleSettingsXml)
        {
            if (styleSettingsXml != null && styleSettingsXml != string.Empty)
            {
                XmlDocument document = new XmlDocument();
                // With no resolver set, loading does not fetch external DTDs or entities
                // referenced by the XML.
                document.XmlResolver = null;
                // LoadXml throws on malformed XML, and nothing in this method catches it, so the
                // exception reaches the caller.
                document.LoadXml(styleSettingsXml);
                language.HighlightingStyles.ImportStyleSettings(document.DocumentElement);
            }
        }

        /// <summary>
        /// Compares the command with string-table entries in order and runs the first match; a
        /// command matching none is passed to ReportMessage. Most branches act on ActiveDocument or
        /// the editor's selected view.
        /// </summary>
        private void ExecuteCommand2(string command)
        {
            if (command == StringTable.ReadString(214082))
            {
                ToggleComment(ActiveDocument);
            }
            else if (command == StringTable.ReadString(214097))
            {
                ImageHtmlDialog.InsertImage(this, ActiveDocument);
            }
            else if (command == StringTable.ReadString(214120))
            {
                LinkDialog.InsertLink(ActiveDocument, this);
            }
            else if (command == StringTable.ReadString(214151))
            {
                MetaTagPickerForm.PromptForTags(ActiveDocument);
            }
            else if (command == StringTable.ReadString(214178))
            {
                InsertDialog.ShowInsertDialog(ActiveDocument);
            }
            else if (command == StringTable.ReadString(88898))
            {
                // SelectedTagCase decides the output: Zero puts the font names in place of the
                // selection as plain text, while One, Two and Three call ApplyTagCase with an
                // attribute built from a table prefix, the font names and the suffix entry 9484.
                FontPickerForm fontPicker = new FontPickerForm(ActiveDocument);
                if (fontPicker.ShowDialog() == DialogResult.OK)
                {
                    switch (fontPicker.SelectedTagCase)
                    {
                        case ScaleMode.Zero:
                            ActiveDocument.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)0, fontPicker.FontNamesText);
                            break;
                        case ScaleMode.One:
                            ActiveDocument.ApplyTagCase(StringTable.ReadString(30477), string.Concat(StringTable.ReadString(214300), fontPicker.FontNamesText, StringTable.ReadString(9484)), 2, ActiveDocument);
                            break;
                        case ScaleMode.Two:
                            ActiveDocument.ApplyTagCase(StringTable.ReadString(30470), string.Concat(StringTable.ReadString(214300), fontPicker.FontNamesText, StringTable.ReadString(9484)), 2, ActiveDocument);
                            break;
                        case ScaleMode.Three:
                            ActiveDocument.ApplyTagCase(StringTable.ReadString(52702), string.Concat(StringTable.ReadString(214339), fontPicker.FontNamesText, StringTable.ReadString(9484)), 2, ActiveDocument);
                            break;
                    }
                }
                // The picker is disposed whether the dialog returned OK or not.
                fontPicker.Dispose();
            }
            else if (command == StringTable.ReadString(214195))
            {
                // The picker opens with the current colorPicker selection; an empty result means
                // no colour was chosen and the document stays unchanged.
                string color = ColorPickerForm2.ShowColorPicker(basePath, string.Concat(basePath, StringTable.ReadString(11063)), this, colorPicker.SelectedColor);
                if (color != string.Empty)
                {
                    // The UseCssForFontSizeColor setting chooses between two tag and prefix pairs,
                    // both closed with the same suffix entry as the font branch.
                    if (branolix.Webarchitect.Properties.Settings.Default.UseCssForFontSizeColor)
                    {
                        ActiveDocument.ApplyTagCase(StringTable.ReadString(30477), string.Concat(StringTable.ReadString(214352), color, StringTable.ReadString(9484)), 2, ActiveMdiChild as SourceEditorForm);
                    }
                    else
                    {
                        ActiveDocument.ApplyTagCase(StringTable.ReadString(52702), string.Concat(StringTable.ReadString(214379), color, StringTable.ReadString(9484)), 2, ActiveMdiChild as SourceEditorForm);
                    }
                }
            }
            else if (command == StringTable.ReadString(214214))
            {
                ClearFormattingHelper.ClearFormatting(ActiveDocument);
            }
            else if (command == StringTable.ReadString(214237))
            {
                // A zero-length or single-line selection is wrapped in one call to
                // WrapSelectionWithTags; only a selection spanning several lines is rewritten line
                // by line below.
                if (Editor.SelectedView.Selection.IsZeroLength)
                {
                    ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(214394), string.Empty, 2, ActiveDocument.CaseMode == Phase.Two, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
                }
                else if (Editor.SelectedView.Selection.FirstDocumentPosition.Line == Editor.SelectedView.Selection.LastDocumentPosition.Line)
                {
                    ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(214394), string.Empty, 1, ActiveDocument.CaseMode == Phase.Two, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
                }
                else
                {
                    int firstLine = Editor.SelectedView.Selection.FirstDocumentPosition.Line;
                    int lastLine = Editor.SelectedView.Selection.LastDocumentPosition.Line;
                    // Starting an undo group makes all per-line rewrites revert as one undo step;
                    // EndGroup after the loop closes the group.
                    Editor.Document.UndoRedo.StartGroup((DocumentModificationType)1);
                    string openTag = StringTable.ReadString(197641);
                    string closeTag = StringTable.ReadString(197657);
                    // Tags are upper-cased only when the UpperCaseHtmlTags setting is on and the
                    // document's CaseMode is not Phase.Two.
                    if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && ActiveDocument.CaseMode != Phase.Two)
                    {
                        openTag = openTag.ToUpper();
                        closeTag = closeTag.ToUpper();
                    }
                    for (int line = firstLine; line < lastLine + 1; line++)
                    {
                        string indent = TrimTrailingWhitespace(Editor.Document.Lines[line].Text);
                        Editor.Document.Lines[line].Text = string.Concat(indent, openTag, Editor.Document.Lines[line].Text.Trim(), closeTag);
                    }
                    Editor.Document.UndoRedo.EndGroup();
                }
            }
            else if (command == StringTable.ReadString(214252))
            {
                // Uses the same line-by-line scheme as the previous command with other table
                // entries for the tags; here both the zero-length and single-line cases pass 2 to
                // WrapSelectionWithTags.
                if (Editor.SelectedView.Selection.IsZeroLength)
                {
                    ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(214399), StringTable.ReadString(214412), 2, ActiveDocument.CaseMode == Phase.Two, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
                }
                else if (Editor.SelectedView.Selection.FirstDocumentPosition.Line == Editor.SelectedView.Selection.LastDocumentPosition.Line)
                {
                    ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(214399), StringTable.ReadString(214412), 2, ActiveDocument.CaseMode == Phase.Two, branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
                }
                else
                {
                    int firstLine = Editor.SelectedView.Selection.FirstDocumentPosition.Line;
                    int lastLine = Editor.SelectedView.Selection.LastDocumentPosition.Line;
                    Editor.Document.UndoRedo.StartGroup((DocumentModificationType)1);
                    string openTag = StringTable.ReadString(214429);
                    string closeTag = StringTable.ReadString(214464);
                    if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && ActiveDocument.CaseMode != Phase.Two)
                    {
                        openTag = openTag.ToUpper();
                        closeTag = closeTag.ToUpper();
                    }
                    for (int line = firstLine; line < lastLine + 1; line++)
                    {
                        string indent = TrimTrailingWhitespace(Editor.Document.Lines[line].Text);
                        Editor.Document.Lines[line].Text = string.Concat(indent, openTag, Editor.Document.Lines[line].Text.Trim(), closeTag);
                    }
                    Editor.Document.UndoRedo.EndGroup();
                }
            }
            else if (command == StringTable.ReadString(214271))
            {
                // An empty string from the dialog means nothing is inserted; otherwise the HTML
                // goes through IndentLines before it replaces the selection.
                string frameHtml = FrameLayoutForm.BuildHtmlFromDialog(ActiveDocument.CaseMode == Phase.Two, false, this);
                if (frameHtml != string.Empty)
                {
                    Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)0, ActiveDocument.IndentLines(frameHtml));
                }
            }
            else
            {
                ReportMessage(ImageResources.strUnknownTagPaletteFunction);
            }
        }

        /// <summary>
        /// Returns unique selector names filtered by selectorType: 0 keeps both prefix kinds, 1
        /// keeps names starting with entry 8877, and 2 keeps those starting with entry 8880. A
        /// document with no language, or with a language other than CssLanguage2 or HtmlLanguage,
        /// yields an empty array.
        /// </summary>
        private string[] GetDocumentSelectors(Document document, int selectorType)
        {
            if (document.Language == null)
            {
                return new string[0];
            }
            if (document.Language == CssLanguage2)
            {
                // A CSS document is read whole, from offset 0 to the end offset of its last line.
                return GetSelectorNames(document, new TextRange(0, document.Lines[document.Lines.Count - 1].EndOffset), selectorType);
            }
            if (document.Language == HtmlLanguage)
            {
                // The HTML is scanned token by token, skipping whitespace and comments; the list
                // keeps first-seen order, and Contains rejects repeats.
                TextStream stream = document.GetTextStream(0);
                List<string> selectors = new List<string>();
                while (stream.GoToNextNonWhitespaceOrCommentToken())
                {
                    if (stream.Token.Key == StringTable.ReadString(200200))
                    {
                        // When a token with key 200200 has lower-cased text equal to entry 214483,
                        // the stream jumps ahead to the next token with key 10892 and stores that
                        // token's text with the prefix prepended. The continue then skips the
                        // second text test for this token.
                        if (stream.TokenText.ToLower() == StringTable.ReadString(214483) && (selectorType == 0 || selectorType == 2))
                        {
                            if (stream.GoToNextTokenWithKey(StringTable.ReadString(10892)) && !selectors.Contains(StringTable.ReadString(8880) + stream.TokenText))
                            {
                                selectors.Add(StringTable.ReadString(8880) + stream.TokenText);
                            }
                            continue;
                        }
                        if (stream.TokenText.ToLower() == StringTable.ReadString(194670) && (selectorType == 0 || selectorType == 1))
                        {
                            if (stream.GoToNextTokenWithKey(StringTable.ReadString(10892)) && !selectors.Contains(StringTable.ReadString(8877) + stream.TokenText))
                            {
                                selectors.Add(StringTable.ReadString(8877) + stream.TokenText);
                            }
                        }
                    }
                    else if (stream.Token.Key == StringTable.ReadString(8815))
                    {
                        // Tokens with key 8815 count when they start with the prefix that
                        // selectorType asks for. A selectorType of 3 passes no test in this
                        // branch, so an HTML document then yields an empty array.
                        bool matches = (stream.TokenText.StartsWith(StringTable.ReadString(8880)) && (selectorType == 0 || selectorType == 2))
                            || (stream.TokenText.StartsWith(StringTable.ReadString(8877)) && (selectorType == 0 || selectorType == 1));
                        if (matches && !selectors.Contains(stream.TokenText.Trim()))
                        {
                            selectors.Add(stream.TokenText.Trim());
                        }
                    }
                }
                return selectors.ToArray();
            }
            return new string[0];
        }

        /// <summary>
        /// Collects the text of tokens whose semantic parse data equals entry 10973 and whose
        /// lower-cased extension equals entry 9113. The paths are kept in document order, and
        /// duplicates are not removed.
        /// </summary>
        private string[] GetLinkedStylesheetPaths(Document document, string folder)
        {
            List<string> paths = new List<string>();
            TextStream stream = document.GetTextStream(0);
            while (stream.GoToNextNonWhitespaceToken())
            {
                object parseData = (stream.Token as DynamicToken).SemanticParseData;
                if (parseData != null && (string)parseData == StringTable.ReadString(10973))
                {
                    if (Path.GetExtension(stream.TokenText).ToLower() == StringTable.ReadString(9113))
                    {
                        // Text starting with entry 69520 is kept as written; any other text has
                        // its slashes corrected and is combined with folder.
                        if (stream.TokenText.StartsWith(StringTable.ReadString(69520)))
                        {
                            paths.Add(stream.TokenText);
                        }
                        else
                        {
                            paths.Add(Path.Combine(folder, branolix.Common.Helper.CorrectSlashes(stream.TokenText, false)));
                        }
                    }
                }
            }
            return paths.ToArray();
        }

        /// <summary>
        /// Copies the text inside range into a separate Document so it can be tokenized with the
        /// CSS language whatever language the source uses. It then returns the unique trimmed texts
        /// of tokens with key 8815.
        /// </summary>
        private string[] GetSelectorNames(Document document, TextRange range, int selectorType)
        {
            List<string> names = new List<string>();
            Document cssDocument = new Document();
            cssDocument.Text = document.GetSubstring(range);
            // CssLanguage2 is loaded on first use from the application directory, together with
            // its property type names; later calls and GetDocumentSelectors reuse the same
            // instance.
            if (CssLanguage2 == null)
            {
                CssLanguage2 = LoadLanguage(ApplicationDirectory + StringTable.ReadString(211213));
                (CssLanguage2 as CssDynamicSyntaxLanguage).LoadPropertyTypeNames();
            }
            cssDocument.Language = CssLanguage2;
            TextStream stream = cssDocument.GetTextStream(0);
            while (stream.GoToNextNonWhitespaceToken())
            {
                if (stream.Token.Key != StringTable.ReadString(8815))
                {
                    continue;
                }
                bool include;
                // Types 1 and 2 keep names with the matching prefix, 3 keeps names with neither
                // prefix, and any other value, including 0, keeps all. For example, with type 3
                // over three names starting with entry 8877, with entry 8880 and with neither,
                // only the last is kept.
                switch (selectorType)
                {
                    case 1:
                        include = stream.TokenText.StartsWith(StringTable.ReadString(8877));
                        break;
                    case 2:
                        include = stream.TokenText.StartsWith(StringTable.ReadString(8880));
                        break;
                    case 3:
                        include = !stream.TokenText.StartsWith(StringTable.ReadString(8877)) && !stream.TokenText.StartsWith(StringTable.ReadString(8880));
                        break;
                    default:
                        include = true;
                        break;
                }
                // Duplicates are detected on trimmed text, so the first occurrence decides where a
                // name appears in the result.
                if (include && !names.Contains(stream.TokenText.Trim()))
                {
                    names.Add(stream.TokenText.Trim());
                }
            }
            return names.ToArray();
        }

        /// <summary>
        /// Loads a stylesheet and returns its selector names; a path starting with entry 69520 is
        /// fetched with DownloadFileFromUrl, and any other path is read from disk with LoadFile.
        /// </summary>
        private string[] GetSelectorNames(string path, int selectorType)
        {
            Document document = new Document();
            if (path.StartsWith(StringTable.ReadString(69520)))
            {
                document.Text = branolix.Common.Helper.DownloadFileFromUrl(path);
            }
            else
            {
                document.LoadFile(path);
            }
            // The whole loaded text is passed on, from offset 0 to the end of the last line.
            return GetSelectorNames(document, new TextRange(0, document.Lines[document.Lines.Count - 1].EndOffset), selectorType);
        }

        #endregion Private Methods
    }
}
