/*
 * Editing helpers for a syntax-editor form: indentation strings, tag wrapping, color insertion,
 * read-only span marking, result-line coloring, bookmark persistence and an HTML outline tree. The
 * indent methods build on GetIndentUnit. The three wrap methods all get their before and after
 * text from MainForm.FormatTagMarkup, and two of them also move the caret to a marker.
 * UpdateReadOnlyIndicators keeps its span layer in the indicatorLayer field. SaveBookmarks and
 * RestoreBookmarks share one per-file key in the MDI parent's Options.Pages list. Every method
 * reports an exception with its local state through ErrorReporter and then rethrows it, so callers
 * still see the failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
	public partial class SourceEditorForm : EditorFormBase
	{

		#region Accessors

		/// <summary>
		/// Gets the whitespace used for one indentation level.
		/// </summary>
		public string GetIndentUnit()
		{
			// When the document converts tabs to spaces, the unit is TabSize spaces; for example,
			// TabSize 4 gives four spaces. Otherwise it is string-table entry 9784, which the
			// indentation methods also expand back to TabSize spaces when measuring width.
			try
			{
				if (Editor.Document.AutoConvertTabsToSpaces)
				{
					return string.Empty.PadRight(Editor.Document.TabSize, ' ');
				}
				else
				{
					return StringTable.ReadString(9784);
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		/// <summary>
		/// Gets the indent whitespace for the current line.
		/// </summary>
		public string GetLineIndentation()
		{
			// Builds the result in two passes: one indent unit per tab-stop level of the current
			// line, then padding until the measured width reaches the line's IndentAmount.
			string indent = null, orgIndent = null;
			int k = default(int), j = default(int);
			try
			{
				indent = string.Empty;
				k = 0;
				while ((k < Editor.SelectedView.CurrentDocumentLine.TabStopLevel))
				{
					indent += GetIndentUnit();
					k += 1;
				}
				orgIndent = indent;
				// Only the measuring copy is expanded, so its length counts columns. orgIndent
				// keeps the unexpanded units and is what gets returned.
				indent = indent.ReplaceHidden(StringTable.ReadString(9784), string.Empty.PadRight(Editor.Document.TabSize, ' '));
				j = indent.Length;
				// Example: TabStopLevel 2, TabSize 4 with spaces on, IndentAmount 10 gives an
				// 8-character indent, so j starts at 8 and two copies of entry 8695 are appended.
				// If the width already meets or exceeds IndentAmount, nothing is added.
				while ((j < Editor.SelectedView.CurrentDocumentLine.IndentAmount))
				{
					orgIndent += StringTable.ReadString(8695);
					j += 1;
				}

				return orgIndent;
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError4(ex, this, indent, orgIndent, k, j);
				throw;
			}
		}

		#endregion
		#region Protected Methods

		/// <summary>
		/// Gets the indent to whitespace for a specific line.
		/// </summary>
		public string GetLineIndentation(int documentLineIndex)
		{
			// Same computation as the parameterless overload, but it reads the line at the given
			// document index instead of the caret's line, and passes that index to the error
			// report.
			string indent = null, orgIndent = null;
			int k = default(int), j = default(int);
			try
			{

				indent = string.Empty;
				k = 0;
				while ((k < Editor.Document.Lines[documentLineIndex].TabStopLevel))
				{
					indent += GetIndentUnit();
					k += 1;
				}
				orgIndent = indent;
				indent = indent.ReplaceHidden(StringTable.ReadString(9784), string.Empty.PadRight(Editor.Document.TabSize, ' '));
				j = indent.Length;
				while ((j < Editor.Document.Lines[documentLineIndex].IndentAmount))
				{
					orgIndent += StringTable.ReadString(8695);
					j += 1;
				}

				return orgIndent;
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError5(ex, this, documentLineIndex, indent, orgIndent, k, j);
				throw;
			}
		}


		#endregion
		#region Public Methods

		/// <summary>
		/// Wraps the selection of a document in a start and end tag using its casing settings.
		/// </summary>
		public void ApplyTagCase(string startTag, string endTag, int offset, SourceEditorForm currentApp)
		{
			try
			{
				// Casing is applied only when currentApp.CaseMode is Phase.Two, and upper or lower
				// case comes from the UpperCaseHtmlTags setting. The selection wrapped is that of
				// currentApp's selected view.
				WrapSelectionWithTags(startTag, endTag, offset, currentApp.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, currentApp.Editor.SelectedView);
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError4(ex, this, startTag, endTag, offset, currentApp);
				throw;
			}
		}

		/// <summary>
		/// Changes a start and end tag using either upper or lower case.
		/// </summary>
		/// <param name="startTag">The start tag</param>
		/// <param name="endTag">The end tag</param>
		/// <param name="offset">The offset of the start tag</param>
		public void WrapRangeWithTags(string startTag, string endTag, int offset, SourceEditorForm currentApp, ActiproSoftware.SyntaxEditor.TextRange selection)
		{
			string startTagNameHTML = null, endTagNameHTML = null;
			try
			{

				// FormatTagMarkup is called twice with the same arguments except the last flag:
				// false gives the text placed before the range, true the text placed after. The
				// has-selection flag is true only for a non-empty range.
				startTagNameHTML = MainForm.FormatTagMarkup(startTag, endTag, offset, currentApp.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, !selection.IsZeroLength, false);
				endTagNameHTML = MainForm.FormatTagMarkup(startTag, endTag, offset, currentApp.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, !selection.IsZeroLength, true);

				// A single LogicalReplace puts start text, the range's original text and end text
				// in place of the range, so the wrapped content is kept between the tags. The
				// returned flag is not used.
				bool rc = currentApp.Editor.Document.ReplaceText(ActiproSoftware.SyntaxEditor.DocumentModificationType.LogicalReplace, selection, startTagNameHTML + currentApp.Editor.Document.GetSubstring(selection) + endTagNameHTML);
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError7(ex, this, startTag, endTag, offset, currentApp, selection, startTagNameHTML, endTagNameHTML);
				throw;
			}
		}

		/// <summary>
		/// Surrounds the selection of a view with tags and offsets the caret.
		/// </summary>
		public void WrapSelectionWithTags(string headCode, string tailCode, int caretOffset, bool applyCasing, bool upperCase, ActiproSoftware.SyntaxEditor.EditorView view)
		{
			int cursorPosition = -1;
			string selectedText = null, surroundingCode = null;

			try
			{
				cursorPosition = -1;
				// The before text may contain the marker from entry 9787. Its index is recorded
				// and the marker removed before anything is inserted, so the marker never reaches
				// the document.
				selectedText = MainForm.FormatTagMarkup(headCode, tailCode, caretOffset, applyCasing, upperCase, !view.Selection.IsZeroLength, false);
				surroundingCode = MainForm.FormatTagMarkup(headCode, tailCode, caretOffset, applyCasing, upperCase, !view.Selection.IsZeroLength, true);
				if (selectedText.Contains(StringTable.ReadString(9787)))
				{
					cursorPosition = selectedText.IndexOf(StringTable.ReadString(9787));
					selectedText = selectedText.Replace(StringTable.ReadString(9787), "");
				}

				// Replace the selection with new code
				bool rc = view.InsertSurroundingText(ActiproSoftware.SyntaxEditor.DocumentModificationType.LogicalReplace, selectedText, surroundingCode, true);

				// Should we move the offset the caret, in reverse, from the end of the inserted text?
				if ((cursorPosition > -1))
				{
					// The marker index becomes a distance back from the end of the before text,
					// and the caret is placed that far before the view's selection start as it
					// stands after insertion. Example: before text of 10 characters with the
					// marker at 6 gives 4, so the caret goes to StartOffset minus 4.
					cursorPosition = selectedText.Length - cursorPosition;
					Editor.Caret.Offset = view.Selection.StartOffset - cursorPosition;
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError9(ex, this, headCode, tailCode, caretOffset, applyCasing, upperCase, view, cursorPosition, selectedText, surroundingCode);
				throw;
			}

		}

		/// <summary>
		/// Surrounds a text range with tags and offsets the caret.
		/// </summary>
		public void WrapRangeWithTagText(string headCode, string tailCode, int caretOffset, bool applyCasing, bool upperCase, ActiproSoftware.SyntaxEditor.TextRange selection)
		{
			int cursorPosition = -1;
			string sourceCode = null, surroundingCode = null;

			try
			{
				cursorPosition = -1;
				sourceCode = MainForm.FormatTagMarkup(headCode, tailCode, caretOffset, applyCasing, upperCase, !selection.IsZeroLength, false);
				surroundingCode = MainForm.FormatTagMarkup(headCode, tailCode, caretOffset, applyCasing, upperCase, !selection.IsZeroLength, true);
				// Same marker handling as WrapSelectionWithTags; cursorPosition stays -1 when the
				// marker is absent, which leaves the caret where the replace put it.
				if (sourceCode.Contains(StringTable.ReadString(9787)))
				{
					cursorPosition = sourceCode.IndexOf(StringTable.ReadString(9787));
					sourceCode = sourceCode.Replace(StringTable.ReadString(9787), "");
				}

				// Replace the selection with new code
				bool rc = Editor.Document.ReplaceText(ActiproSoftware.SyntaxEditor.DocumentModificationType.LogicalReplace, selection, sourceCode + Editor.Document.GetSubstring(selection) + surroundingCode);

				// Should we move the offset the caret, in reverse, from the end of the inserted text?
				if ((cursorPosition > -1))
				{
					// The caret is computed from the selected view's selection start, not from the
					// range that was passed in.
					cursorPosition = sourceCode.Length - cursorPosition;
					Editor.Caret.Offset = Editor.SelectedView.Selection.StartOffset - cursorPosition;
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError9(ex, this, headCode, tailCode, caretOffset, applyCasing, upperCase, selection, cursorPosition, sourceCode, surroundingCode);
				throw;
			}
		}

		/// <summary>
		/// Nothing happens when Editor is null. The color text comes from
		/// ColorPickerForm2.FormatColor, using the format stored as an integer in the
		/// InsertColorValuesAs setting.
		/// </summary>
		public void InsertColorValue(Color color)
		{
			ActiproSoftware.SyntaxEditor.TextStream textStream = null;
			ColorPickerForm2.ColorFormat colorValueType = default(ColorPickerForm2.ColorFormat);
			try
			{

				if ((Editor != null))
				{
					textStream = Editor.Document.GetTextStream(Editor.Caret.Offset);
					colorValueType = (ColorPickerForm2.ColorFormat)Settings.Default.InsertColorValuesAs;
					// If the token under the caret has ID 100, that whole token is replaced by the
					// new value; otherwise the value replaces the current selection as a paste.
					if (textStream.Token.ID == 100)
					{
						bool rc = Editor.Document.ReplaceText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Other, textStream.Token.TextRange, ColorPickerForm2.FormatColor(color, colorValueType));
					}
					else
					{
						bool rc = Editor.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Paste, ColorPickerForm2.FormatColor(color, colorValueType));
					}
				}

			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError3(ex, this, color, textStream, colorValueType);
				throw;
			}

		}

		/// <summary>
		/// Toggles or sets document indicators.
		/// </summary>
		public void UpdateReadOnlyIndicators()
		{
			System.Reflection.Assembly a = null;
			System.IO.Stream s = null;
			ActiproSoftware.SyntaxEditor.SyntaxLanguage language = null, orgLanguage = null;
			ActiproSoftware.SyntaxEditor.TextStream ts = null;
			int startOffset = default(int), endOffset = default(int);
			try
			{
				// Marking runs only when highlightReadOnly is set and entry 9809, the name of the
				// embedded resource holding a dynamic language definition, is not empty. Otherwise
				// the existing layer is removed from the document.
				if (highlightReadOnly && StringTable.ReadString(9809) != string.Empty)
				{
					// Add the indicators to the document (if not already there)
					if ((indicatorLayer == null))
					{

						// The layer is created and added to the document once, then kept in the
						// field; later calls reuse it.
						indicatorLayer = new ActiproSoftware.SyntaxEditor.SpanIndicatorLayer(StringTable.ReadString(9790), 0);
						int position = Editor.Document.SpanIndicatorLayers.Add(indicatorLayer);
					}

					// Clearing first keeps repeated calls from piling duplicate spans onto the
					// same layer.
					indicatorLayer.Clear();

					a = System.Reflection.Assembly.GetExecutingAssembly();
					s = a.GetManifestResourceStream(StringTable.ReadString(9809));
					language = ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicSyntaxLanguage.LoadFromXml(s, 0);
					s.Close();
					orgLanguage = Editor.Document.Language;
					// The document language is swapped so that the token stream below yields the
					// token IDs 1 and 3 defined by the loaded language. The original language is
					// put back after the scan.
					this.Editor.Document.Language = language;


					// Create the individual indicators on the fly by looping through the tokens
					ts = this.Editor.Document.GetTextStream(0);

					startOffset = -1;
					endOffset = -1;
					// Each token with ID 1 or 3 opens a span, and the next token with the matching
					// key closes it: entry 9928 for ID 1, entry 9971 for ID 3. If no closing token
					// is found, scanning stops, and spans already added stay.
					while (ts.GoToNextTokenWithID(new int[] { 1, 3 }))
					{
						if (ts.Token.ID == 1)
						{
							startOffset = ts.Token.StartOffset;
							if (ts.GoToNextTokenWithKey(StringTable.ReadString(9928)))
							{

								endOffset = ts.Token.EndOffset;
								// EndOffset is extended by one when the range is built, so the
								// span reaches one character past where the closing token ends.
								ActiproSoftware.SyntaxEditor.SpanIndicator opentagindicator = indicatorLayer.Add(new ActiproSoftware.SyntaxEditor.ReadOnlySpanIndicator(), new ActiproSoftware.SyntaxEditor.TextRange(startOffset, endOffset + 1));
							}
							else
							{
								break;
							}
						}
						else if (ts.Token.ID == 3)
						{
							startOffset = ts.Token.StartOffset;
							if (ts.GoToNextTokenWithKey(StringTable.ReadString(9971)))
							{
								endOffset = ts.Token.EndOffset;
								ActiproSoftware.SyntaxEditor.SpanIndicator opentagindicator = indicatorLayer.Add(new ActiproSoftware.SyntaxEditor.ReadOnlySpanIndicator(), new ActiproSoftware.SyntaxEditor.TextRange(startOffset, endOffset + 1));
							}
							else
							{
								break;
							}
						}

					}


					// Restores the language saved before the scan, so normal highlighting resumes.
					this.Editor.Document.Language = orgLanguage;
				}
				else
				{
					// Remove the indicators from the document
					if ((indicatorLayer != null))
					{
						Editor.Document.SpanIndicatorLayers.Remove(indicatorLayer);
					}

				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError7(ex, this, a, s, language, orgLanguage, ts, startOffset, endOffset);
				throw;
			}
		}

		/// <summary>
		/// Resets the line background color for the whole document.
		/// </summary>
		private void ClearLineBackColors()
		{
			ActiproSoftware.SyntaxEditor.DocumentLine dli = null;
			try
			{
				foreach (ActiproSoftware.SyntaxEditor.DocumentLine dli_loopVariable in this.Editor.Document.Lines)
				{
					dli = dli_loopVariable;
					// Only lines that already have a color are written, and each one is reset to
					// Color.Empty.
					if (dli.BackColor != Color.Empty)
					{
						dli.BackColor = Color.Empty;
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, dli);
				throw;
			}

		}

		/// <summary>
		/// Highlights the listed lines with a color.
		/// </summary>
		private void ColorLinesByStatus()
		{
			System.Windows.Forms.ListViewItem lvi = null;
			int startLine = default(int);
			System.Drawing.Color color = default(Color);
			try
			{
				foreach (ListViewItem lvi_loopVariable in this.ResultsList.Items)
				{
					lvi = lvi_loopVariable;
					// Items need a second subitem that parses as an integer; it is read as a
					// one-based line number, and all other items are ignored.
					if (lvi.SubItems.Count >= 2)
					{

						if (int.TryParse(lvi.SubItems[1].Text, out startLine))
						{
							// Color follows ImageIndex: 0 red, 1 yellow, 2 blue, and 3 or any
							// other index green.
							color = Color.Green;
							if (lvi.ImageIndex == 0)
							{
								color = Color.Red;
							}
							else if (lvi.ImageIndex == 1)
							{
								color = Color.Yellow;
							}
							else if (lvi.ImageIndex == 2)
							{
								color = Color.Blue;
							}
							else if (lvi.ImageIndex == 3)
							{
								color = Color.Green;
							}

							// Accepts line numbers 1 through Lines.Count; for example, "5" colors
							// Lines[4], while 0 or a number past the end is skipped.
							if (((startLine - 1) >= 0) && (startLine <= this.Editor.Document.Lines.Count))
							{
								this.Editor.Document.Lines[startLine - 1].BackColor = color;
							}
						}

					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError3(ex, this, lvi, startLine, color);
				throw;
			}

		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Saves the bookmarks for a document.
		/// </summary>
		private void SaveBookmarks()
		{
			string fileNameToUse = null;
			PageEntry documentBookMark = null, existingBookMark = null;
			int lineCount = default(int);
			ActiproSoftware.SyntaxEditor.LineIndicator li = null;
			try
			{
				// The storage key is filePath, or for header/footer documents folderPath plus
				// entry 10016 plus remotePath. RestoreBookmarks rebuilds the same key to find the
				// entry.
				if (!this.HasHeaderFooter)
				{

					fileNameToUse = this.filePath;
				}
				else
				{

					fileNameToUse = this.folderPath + StringTable.ReadString(10016) + this.remotePath;
				}

				if (File.Exists(this.FilePath) || this.HasHeaderFooter)
				{
					// With no bookmarks nothing is written, and any entry already stored for this
					// key stays unchanged.
					if (this.CountBookmarks() > 0)
					{
						documentBookMark = new PageEntry();
						// The first stored entry with the same key is removed so that saving
						// replaces it instead of adding a duplicate. The loop breaks right after
						// Remove so enumeration does not go on over the changed list.
						foreach (PageEntry item in (this.MdiParent as MainForm).Options.Pages)
						{
							existingBookMark = item;
							if (existingBookMark.Name == fileNameToUse)
							{
								bool success = (this.MdiParent as MainForm).Options.Pages.Remove(existingBookMark);
								break;
							}

						}
						documentBookMark.Name = fileNameToUse;
						// The array is sized by CountBookmarks and filled by the same type test
						// over LineIndicators in order, so the count and the fill stay in step.
						// The stored values are zero-based document line indexes.
						documentBookMark.PageNumbers = new int[this.CountBookmarks()];

						lineCount = 0;
						foreach (ActiproSoftware.SyntaxEditor.LineIndicator li_loopVariable in this.Editor.Document.LineIndicators)
						{
							li = li_loopVariable;
							if (li is ActiproSoftware.SyntaxEditor.BookmarkLineIndicator)
							{
								documentBookMark.PageNumbers[lineCount] = li.DocumentLineIndex;
								lineCount++;
							}
						}

						(this.MdiParent as MainForm).Options.Pages.Add(documentBookMark);
					}

				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportError5(ex, this, fileNameToUse, documentBookMark, existingBookMark, lineCount, li);
				throw;

			}
		}

		/// <summary>
		/// Displays the bookmarks for a document.
		/// </summary>
		private void RestoreBookmarks()
		{
			PageEntry documentBookMark = null;
			int i = default(int);
			try
			{
				// Existing bookmark indicators are cleared first so restoring does not double
				// them.
				this.Editor.Document.LineIndicators.Clear(ActiproSoftware.SyntaxEditor.BookmarkLineIndicator.DefaultName);
				foreach (PageEntry item in (this.MdiParent as MainForm).Options.Pages)
				{
					documentBookMark = item;
					// An entry matches on FilePath, or for header/footer documents on the
					// composite key built as in SaveBookmarks.
					if (documentBookMark.Name != this.FilePath)
					{
						if (!this.HasHeaderFooter || documentBookMark.Name != (this.folderPath + StringTable.ReadString(10016) + this.remotePath))
						{
							continue;
						}
					}

					for (i = 0; (i <= (documentBookMark.PageNumbers.Length - 1)); i++)
					{

						ActiproSoftware.SyntaxEditor.LineIndicator lineindicator = this.Editor.Document.LineIndicators.Add(new ActiproSoftware.SyntaxEditor.BookmarkLineIndicator(), documentBookMark.PageNumbers[i]);

					}
					// Only the first matching entry is applied.
					break;
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, documentBookMark, i);
				throw;

			}
		}

		/// <summary>
		/// Counts the number of bookmarks in a document.
		/// </summary>
		/// <returns>The number of bookmarks.</returns>
		private int CountBookmarks()
		{
			int bookmarkCount = default(int);
			ActiproSoftware.SyntaxEditor.LineIndicator li = null;
			try
			{
				bookmarkCount = 0;
				// Counts only BookmarkLineIndicator instances among all line indicators;
				// SaveBookmarks relies on this count to size its array.
				foreach (ActiproSoftware.SyntaxEditor.LineIndicator li_loopVariable in this.Editor.Document.LineIndicators)
				{
					li = li_loopVariable;
					if (li is ActiproSoftware.SyntaxEditor.BookmarkLineIndicator)
					{
						bookmarkCount++;
					}
				}
				return bookmarkCount;
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, bookmarkCount, li);
				throw;

			}
		}

		/// <summary>
		/// Looks recursively through all the elements in a collection and 
		/// populates a HTML tree to display the structure of a document.
		/// </summary>
		/// <param name="n">The HTML node to process.</param>
		/// <param name="wn">The tree node that receives the child nodes.</param>
		private void BuildOutlineTree(HtmlAgilityPack.HtmlNode n, DevComponents.AdvTree.Node wn)
		{
			HtmlAgilityPack.HtmlNode nc = null;
			DevComponents.AdvTree.Node wn2 = null;
			HtmlAgilityPack.HtmlNodeCollection htmlNodeColl = null;
			int i = default(int);
			ActiproSoftware.SyntaxEditor.DocumentPosition position = default(ActiproSoftware.SyntaxEditor.DocumentPosition);
			int startOffset = default(int), endOffset = default(int);
			ActiproSoftware.SyntaxEditor.DocumentPosition position2 = default(ActiproSoftware.SyntaxEditor.DocumentPosition);
			int startOffset2 = default(int), endOffset2 = default(int);

			try
			{
				// Each child node gets a tree node with its lowercased name. A child whose name
				// starts with entry 8877 is skipped together with its whole subtree.
				if ((n.HasChildNodes))
				{
					htmlNodeColl = n.ChildNodes;
					i = 0;
					while ((i <= htmlNodeColl.Count - 1))
					{
						nc = n.ChildNodes[i];

						wn2 = new DevComponents.AdvTree.Node();
						wn2.Text = nc.Name.ToLower();
						if (!wn2.Text.StartsWith(StringTable.ReadString(8877)))
						{
							position = new ActiproSoftware.SyntaxEditor.DocumentPosition(nc.Line - 1, nc.LinePosition - 1);

							startOffset = this.Editor.Document.PositionToOffset(position);

							endOffset = 0;
							// The range runs from the node's start to where its next sibling
							// starts, or to the document end for the last child, so any text
							// before the sibling is included.
							if ((nc.NextSibling != null))
							{
								position = new ActiproSoftware.SyntaxEditor.DocumentPosition(nc.NextSibling.Line - 1, nc.NextSibling.LinePosition - 1);
								endOffset = this.Editor.Document.PositionToOffset(position);
							}
							else
							{
								endOffset = this.Editor.Document.Length;

							}
							wn2.Tag = new ActiproSoftware.SyntaxEditor.TextRange(startOffset, endOffset);
							wn2.ImageIndex = 6;
							int a = wn.Nodes.Add(wn2);
							// Depth-first recursion makes the tree mirror the element nesting,
							// with each child's subtree filled before the next sibling.
							BuildOutlineTree(nc, wn2);
						}
						i += 1;
					}
				}
				else
				{
					// For a node without children, the tree node passed in gets its text and range
					// directly; reached through recursion, this recomputes the same values the
					// parent already set.
					wn.Text = n.Name.ToLower();

					position2 = new ActiproSoftware.SyntaxEditor.DocumentPosition(n.Line - 1, n.LinePosition - 1);
					startOffset2 = this.Editor.Document.PositionToOffset(position2);
					endOffset2 = 0;
					if ((n.NextSibling != null))
					{
						position2 = new ActiproSoftware.SyntaxEditor.DocumentPosition(n.NextSibling.Line - 1, n.NextSibling.LinePosition - 1);
						endOffset2 = this.Editor.Document.PositionToOffset(position2);
					}
					else
					{
						endOffset2 = this.Editor.Document.Length;
					}
					wn.Tag = new ActiproSoftware.SyntaxEditor.TextRange(startOffset2, endOffset2);

				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportErrorArray(ex, new object[] { this, n, wn, nc, wn2, htmlNodeColl, i, position, startOffset, endOffset, position2, startOffset2, endOffset2 });
				throw;

			}
		}
		#endregion

	}
}
