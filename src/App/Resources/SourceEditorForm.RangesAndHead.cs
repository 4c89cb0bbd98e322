using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Web;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace App.Resources {
    public partial class SourceEditorForm : EditorFormBase {

        #region functions..

        /// <summary>
        /// A match from the dictionary settings wins over the fixed keys below, and those keys win
        /// over contentKind. Keys are compared lowercased. If contentKind matches no case, the
        /// panel language is left as it was.
        /// </summary>
        public void ApplyContentKind(Phase contentKind, string languageKey) {
            SupportedSyntaxLanguage language = SupportedSyntaxLanguage.Text;
            try {
                language = SupportedSyntaxLanguage.Text;
                // language starts as Text so the error report has a defined value even when the
                // lookup fails or throws.
                if (DictionarySettingsControl.TryGetSyntaxLanguage(languageKey, ref language)) {
                    (this.ParentForm as MainForm).ApplyPanelLanguage(this, language);
                    return;
                }
                string lowerKey = languageKey.ToLower();
                if (lowerKey == StringTable.ReadString(9293)) {
                    (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.SQL);
                    return;
                }
                if (lowerKey == StringTable.ReadString(9300)) {
                    (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.Diff);
                    return;
                }
                if (lowerKey == StringTable.ReadString(9307)) {
                    (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.VBScript);
                    return;
                }

                switch (contentKind) {
                    case Phase.Zero:
                        (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.HTML);
                        return;
                    case Phase.One:
                        (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.PHP);
                        return;
                    case Phase.Two:
                        // For Phase.Two, only the listed keys (exact or prefix match) get Php;
                        // every other key falls back to Css.
                        if ((languageKey.ToLower() == StringTable.ReadString(8795)) || (languageKey.ToLower() == StringTable.ReadString(8806)) || (languageKey.ToLower().StartsWith(StringTable.ReadString(9231)))) {
                            (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.PHP);
                        } else {
                            (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.CSS);
                        }
                        return;
                    case Phase.Three:
                        (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.JavaScript);
                        return;
                    case Phase.Four:
                        (this.ParentForm as MainForm).ApplyPanelLanguage(this, SupportedSyntaxLanguage.XML);
                        return;
                }
            } catch (System.Exception ex) {
                // The inputs and the chosen language are logged before rethrowing, so the caller
                // still sees the failure.
                ErrorReporter.ReportStateError(ex, this, contentKind, languageKey, language);
                throw;
            }


        }

        public void ShowSidePanel() {
            try {
                panel.Visible = collapseSplitter.Visible = collapseSplitter.Expanded = true;
                ResizeLastColumn();
            } catch (System.Exception ex) {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        public void RefreshIssueList() {
            // Declared outside the try so the catch can report how far counting got.
            int errorCount = 0, warningCount = 0, messageCount = 0;
            ListViewItem item = null;
            try {
                errorCount = 0;
                warningCount = 0;
                messageCount = 0;
                ResultsList.SuspendLayout();
                ResultsList.Items.Clear();

                // Counts always cover every item in itemList, while ResultsList only gets the
                // kinds whose filter button is checked. The totals on the buttons therefore do not
                // shrink when a filter is off.
                foreach (ListViewItem item_loopVariable in itemList.Items) {
                    item = item_loopVariable;
                    if (item.ImageIndex == 0) {
                        errorCount++;
                    } else if (item.ImageIndex == 1) {
                        warningCount++;
                    } else {
                        // Any index other than 0 or 1 is counted as a message, but only indices 2
                        // and 3 are listed under the message filter.
                        messageCount++;
                    }
                    if (item.ImageIndex == 0) {
                        if (errorsButton.Checked) {
                            // Items are cloned because a ListViewItem can belong to only one
                            // ListView at a time; adding the original would fail.
                            ListViewItem newitem = ResultsList.Items.Add(CloneItem(item));
                        }
                    }
                    if (item.ImageIndex == 1) {
                        if (saveItem.Checked) {
                            ListViewItem newitem = ResultsList.Items.Add(CloneItem(item));
                        }
                    }
                    if (item.ImageIndex == 2 || item.ImageIndex == 3) {
                        if (closeItem.Checked) {
                            ListViewItem newitem = ResultsList.Items.Add(CloneItem(item));
                        }
                    }
                }
                ResultsList.ResumeLayout();

                errorsButton.Text = ImageResources.strErrors + StringTable.ReadString(9316) + errorCount.ToString() + StringTable.ReadString(9321);
                saveItem.Text = ImageResources.strWarnings + StringTable.ReadString(9316) + warningCount.ToString() + StringTable.ReadString(9321);
                closeItem.Text = ImageResources.strMessages + StringTable.ReadString(9316) + messageCount.ToString() + StringTable.ReadString(9321);
                if (copyItem.Checked) {
                    // Painting is suspended so clearing and recoloring the lines show up as one
                    // repaint.
                    Editor.SuspendPainting();
                    ClearLineBackColors();
                    ColorLinesByStatus();
                    Editor.ResumePainting();
                    Editor.Focus();
                }
            } catch (System.Exception ex) {
                ErrorReporter.ReportListError(ex, this, errorCount, warningCount, messageCount, item);
                throw;
            }
        }
        public TextRange GetHeaderRange(bool includeLineBreak) {
            TextRange txtRange = new TextRange();
            string txt = null;
            int iStart = 0, iLength = 0;
            try {
                txtRange = new TextRange();
                // The text is fetched with LineTerminator.Newline, so a line break is a single
                // '\n'. That is why only '\n' is checked after the end marker.
                txt = Editor.Document.GetText(LineTerminator.Newline);
                try {
                    // The start test ignores leading whitespace, but the range still begins at
                    // offset 0 and so includes that whitespace.
                    if (txt.TrimStart().StartsWith(StringTable.ReadString(8890))) {
                        iStart = 0;
                        if (includeLineBreak) {
                            // With includeLineBreak, the range grows by one when '\n' directly
                            // follows the end marker.
                            if ((txt.IndexOf(StringTable.ReadString(9324)) + 2 < txt.Length && txt[txt.IndexOf(StringTable.ReadString(9324)) + 2] == '\n')) {
                                iLength = txt.IndexOf(StringTable.ReadString(9324)) + 2 + 1;
                            } else {
                                iLength = txt.IndexOf(StringTable.ReadString(9324)) + 2;
                            }
                        } else {
                            iLength = txt.IndexOf(StringTable.ReadString(9324)) + 2;
                        }
                        txtRange = new TextRange(iStart, iLength);
                    }
                } catch {

                }
                return txtRange;
            } catch (System.Exception ex) {
                ErrorReporter.ReportRangeError(ex, this, includeLineBreak, txtRange, txt, iStart, iLength);
                throw;
            }


        }


        public TextRange GetTitleRange() {
            TextRange txtRange = new TextRange();
            string txt = null;
            int iStart = 0, iLength = 0;
            try {
                txtRange = new TextRange();
                txt = Editor.Document.GetText(LineTerminator.Newline);
                try {
                    // The search runs on a lowercased copy and the offsets are used on txt.
                    // ToLower maps char by char, so the positions match.
                    iStart = txt.ToLower().IndexOf(StringTable.ReadString(9329));
                    if (iStart >= 0) {
                        // Skips 5 characters so the range starts after the matched text.
                        iStart += 5;
                        iLength = txt.IndexOf(StringTable.ReadString(9340), iStart);
                        // If no end marker follows, IndexOf returns -1, which is below iStart, so
                        // the range stays empty.
                        if (iStart <= iLength) {
                            txtRange = new TextRange(iStart, iLength);
                        }
                    } else {
                        return txtRange;
                    }
                } catch {

                }
                return txtRange;
            } catch (System.Exception ex) {
                ErrorReporter.ReportListError(ex, this, txtRange, txt, iStart, iLength);
                throw;
            }


        }


        public TextRange GetBodyRange(bool includeLineBreak) {
            TextRange txtRange = new TextRange();
            string txt = null;
            int iStart = 0, iLength = 0;
            try {
                txtRange = new TextRange();
                txt = Editor.Document.GetText(LineTerminator.Newline);
                try {
                    iStart = 0;
                    iLength = 0;
                    // iLength holds an end offset, not a length. For example, a start at 10 with
                    // the marker at 40 gives 10..41, or 10..42 when '\n' follows.
                    iStart = txt.ToLower().IndexOf(StringTable.ReadString(9343));
                    if (iStart >= 0) {
                        if (includeLineBreak) {
                            if ((txt.IndexOf(StringTable.ReadString(9340), iStart) + 1 < txt.Length && txt[txt.IndexOf(StringTable.ReadString(9340), iStart) + 1] == '\n')) {
                                iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 2;
                            } else {
                                iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 1;
                            }
                        } else {
                            iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 1;
                        }
                    }
                    // An end of 0 (marker not found: -1 + 1) is not past iStart, so no range is
                    // built.
                    if (iStart >= 0 && iLength > iStart) {
                        txtRange = new TextRange(iStart, iLength);
                    }
                } catch {

                }
                return txtRange;
            } catch (System.Exception ex) {
                ErrorReporter.ReportRangeError(ex, this, includeLineBreak, txtRange, txt, iStart, iLength);
                throw;
            }


        }

        public TextRange GetHeadRange(bool includeLineBreak) {
            TextRange txtRange = new TextRange();
            string txt = null;
            int iStart = 0, iLength = 0;
            try {
                txtRange = new TextRange();
                txt = Editor.Document.GetText(LineTerminator.Newline);
                iStart = txt.ToLower().IndexOf(StringTable.ReadString(9362));
                // The second key is tried only when the document has the read-only prefix.
                if (HasReadOnlyPrefix) {
                    if (iStart == -1) {
                        iStart = txt.ToLower().IndexOf(StringTable.ReadString(9425));
                    }
                }
                iLength = 0;
                // This method has no inner catch, so scanning errors are reported and rethrown.
                if (iStart >= 0) {
                    if (includeLineBreak) {
                        if ((txt.IndexOf(StringTable.ReadString(9340), iStart) + 1 < txt.Length && txt[txt.IndexOf(StringTable.ReadString(9340), iStart) + 1] == '\n')) {
                            iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 2;
                        } else {
                            iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 1;
                        }
                    } else {
                        iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 1;
                    }
                    if (iLength > iStart) {
                        txtRange = new TextRange(iStart, iLength);
                    }
                }
                return txtRange;
            } catch (System.Exception ex) {
                ErrorReporter.ReportRangeError(ex, this, includeLineBreak, txtRange, txt, iStart, iLength);
                throw;
            }


        }

        public void SetEncoding(System.Text.Encoding encoding) {
            TextRange txtRange = new TextRange();
            string strCodePage= string.Empty, strCodePageTag= string.Empty;
            TextRange metaRange = new TextRange();
            string strXMLCodepageTag = string.Empty, newXmlTag=string.Empty;
            int  iStart = -1, iLength = -1;

            try {
                // Must run first: HasReadOnlyPrefix picks both the GetHeadRange fallback and the
                // tag template below.
                UpdateReadOnlyPrefix();

                //find our meta content-type in our document
                metaRange = GetHeadRange(false);

                strCodePage = encoding.WebName;
                // Single-byte encodings use BodyName, others WebName. For example, Windows-1252
                // gives "iso-8859-1" here, while UTF-8 stays "utf-8".
                if (encoding.IsSingleByte) {
                    strCodePage = encoding.BodyName;
                }
                if (HasReadOnlyPrefix) {
                    // Phase.Two forces the first case flag. The upper-case setting applies only
                    // outside Phase.Two, so the two flags never both hold.
                    strCodePageTag = MainForm.FormatTagMarkup(StringTable.ReadString(9456), StringTable.ReadString(9465) + strCodePage + StringTable.ReadString(9484), 0, (CaseMode == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && !(CaseMode == Phase.Two)), false, false);
                } else {
                    strCodePageTag = MainForm.FormatTagMarkup(StringTable.ReadString(9456), StringTable.ReadString(9487) + strCodePage + StringTable.ReadString(9484), 0, (CaseMode == Phase.Two), (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && !(CaseMode == Phase.Two)), false, false);
                }
                //inject our code page tag
                if (!metaRange.IsZeroLength) { //found our meta content? replace it
                    bool b = Editor.Document.ReplaceText(DocumentModificationType.Input, metaRange, strCodePageTag);
                } else { ////inject it into our editor view
                    bool a = InsertIntoHead(strCodePageTag, true);
                }
              
                // now find our XML encoding tag in our code
                txtRange = GetHeaderRange(false);
                if (!txtRange.IsZeroLength) {
                    strXMLCodepageTag = Editor.Document.GetSubstring(txtRange);
                    newXmlTag = string.Empty;
                    iStart = -1;
                    // A match at offset 0 counts as absent. Otherwise the value is taken to start
                    // 10 characters after the match.
                    iLength = strXMLCodepageTag.IndexOf(StringTable.ReadString(9596));
                    if (iLength > 0) {
                        iLength += 10;
                        iStart = strXMLCodepageTag.IndexOf(StringTable.ReadString(9484), iLength);
                        if (iStart > 0) {
                            // The text is rebuilt as prefix + WebName + rest. For example, with a
                            // value start at 30 and the closing text at 40, characters 30..39 are
                            // replaced. The header always gets WebName, even for single-byte
                            // encodings.
                            newXmlTag = strXMLCodepageTag.Substring(0, iLength);
                            newXmlTag += encoding.WebName;
                            newXmlTag += strXMLCodepageTag.Substring(iStart);
                            bool b = Editor.Document.ReplaceText(DocumentModificationType.Input, txtRange, newXmlTag);
                        }
                    }
                }

            } catch (System.Exception ex) {
                ErrorReporter.ReportEditError(ex, this, encoding, metaRange, strCodePage, strCodePageTag, txtRange, strXMLCodepageTag, newXmlTag, iStart, iLength);
                throw;
            }


        }
        public TextRange GetHeadClosingRange() {
            TextRange txtRange = new TextRange();
            string txt = null;
            int iStart = 0, iLength = 0;

            try {


                txt = Editor.Document.GetText(LineTerminator.Newline);

                iStart = txt.ToLower().IndexOf(StringTable.ReadString(9617));
                iLength = 0;
                if (iStart >= 0) {
                    // Found: the range runs to one past the next closing character.
                    iLength = txt.IndexOf(StringTable.ReadString(9340), iStart) + 1;
                } else {
                    // Not found: a zero-length range one character before the second key is
                    // returned.
                    iStart = txt.ToLower().IndexOf(StringTable.ReadString(9686)) - 1;
                    iLength = iStart;
                }
                txtRange = new TextRange(iStart, iLength);
                return txtRange;
            } catch (System.Exception ex) {
                ErrorReporter.ReportListError(ex, this, txtRange, txt, iStart, iLength);
                throw;
            }


        }

        /// <summary>
        /// Returns false when no head bounds are found and nothing is inserted. InsertScriptTag
        /// uses this to ask the user instead.
        /// </summary>
        public bool InsertIntoHead(string tag, bool atCursor) {
            string txt = null;
            int iHeadStart = 0,
              iHeadEnd = 0,
              iCurLoc = 0,
              iCurLine = 0,
              iInsertLoc = 0,
              iInsertLine=0;

            try {
                // The whole text is lowercased so the key lookups ignore case; offsets stay valid
                // for the document.
                txt = Editor.Document.GetText(LineTerminator.Newline).ToLower();

                iHeadStart = txt.IndexOf(StringTable.ReadString(9701));
                if (iHeadStart >= 0) {
                    iHeadStart += 6;
                }
                iHeadEnd = txt.IndexOf(StringTable.ReadString(9686));
                iCurLoc = Editor.SelectedView.Selection.StartOffset;
                iCurLine = Editor.Document.OffsetToPosition(Editor.SelectedView.Selection.StartOffset).Line;
                iInsertLoc = 0;
                iInsertLine = 0;
                if (iHeadStart < 0 || iHeadEnd < 0) {
                    return false;
                };
                // Inside the head, the tag goes at the cursor as is. Otherwise it goes at the end
                // of the line above the one holding the head end, led by the separator that
                // IndentLines expands.
                if (atCursor && iCurLoc >= iHeadStart && iCurLoc <= iHeadEnd) {
                    iInsertLoc = iCurLoc;
                    iInsertLine = iCurLine;

                } else if (iHeadEnd > 0) {
                    iInsertLine = Editor.Document.OffsetToPosition(iHeadEnd).Line - 1;
                    iInsertLoc = iInsertLine >= 0 ? Editor.Document.Lines[iInsertLine].EndOffset : iHeadEnd;
                    iInsertLine = Math.Max(iInsertLine, 0);

                    tag = StringTable.ReadString(8965) + tag;
                } else {
                    return false;
                }

                // Indentation comes from the target line, so inserted lines line up with their
                // neighbours.
                tag = IndentLines(tag, iInsertLine);
                bool b = Editor.Document.InsertText(DocumentModificationType.Input, iInsertLoc, tag);
                // The caret is placed inside the inserted text, then moved past its indentation.
                Editor.SelectedView.Selection.StartOffset = iInsertLoc + 1;
                Editor.SelectedView.Selection.MoveToLineStartAfterIndentation();
                
                return true;

            } catch (System.Exception ex) {
                ErrorReporter.ReportEditError(ex, this, tag, atCursor, txt, iHeadStart, iHeadEnd, iCurLoc, iCurLine, iInsertLoc, iInsertLine);
                throw;
            }

        }

       

        public void InsertScriptTag(string fileName) {
            string tagMarkup=string.Empty;
            try {
                string strStartRegEx = StringTable.ReadString(9714);
                string strStartTag = StringTable.ReadString(9727) + fileName + StringTable.ReadString(9484);
                int intNumberOfLinesReplace = 1;
                bool boolUpperCaseReplace = CaseMode == Phase.Two;
                bool boolUpperCaseHtmlTags = branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && !(CaseMode == Phase.Two);
                // Two pieces are built and concatenated: the first carries the file name, the
                // second has no attributes and sets the last flag.
                tagMarkup = MainForm.FormatTagMarkup(strStartRegEx,
                    strStartTag, intNumberOfLinesReplace, boolUpperCaseReplace, boolUpperCaseHtmlTags, true, false);
                strStartRegEx = StringTable.ReadString(9714);
                strStartTag = string.Empty;
                intNumberOfLinesReplace = 1;
                boolUpperCaseReplace = CaseMode == Phase.Two;
                tagMarkup += MainForm.FormatTagMarkup(strStartRegEx, strStartTag,
                    intNumberOfLinesReplace, boolUpperCaseReplace, boolUpperCaseHtmlTags, true, true);


                //insert the tag
                if (!InsertIntoHead(tagMarkup, false)) {
                    if (branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strTagCannotBeInsertedHere, ImageResources.strScriptTagNeedsToBeInsertedInsideHeadTag, branolix.Common.Gui.eTaskDialogButtons.YesNo, branolix.Common.Gui.eSysIcons.Question) == DialogResult.Yes) {
                        // On Yes, the markup replaces the current selection without indentation.
                        Editor.SelectedView.SelectedText = tagMarkup;
                    }

                }
            } catch (System.Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, fileName, tagMarkup);
                throw;
            }

        }

        /// <summary>
        /// Each separator occurrence is followed by the indentation of the given line. Text without
        /// a separator comes back unchanged.
        /// </summary>
        public string IndentLines(string text, int line) {
            try {
                return text.ReplaceHidden(StringTable.ReadString(8965), StringTable.ReadString(8965) + GetLineIndentation(line));
            } catch (System.Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, text, line);
                throw;
            }


        }
        /// <summary>
        /// Same as above, but the indentation comes from the parameterless GetLineIndentation.
        /// </summary>
        public string IndentLines(string text) {
            try {
                return text.ReplaceHidden(StringTable.ReadString(8965), StringTable.ReadString(8965) + GetLineIndentation());
            } catch (System.Exception ex) {
                ErrorReporter.ReportDisposeError(ex, this, text);
                throw;
            }


        }
        #endregion
    }
}
