/*
 * Ribbon and menu command handlers of the main form that edit the document in the active source
 * editor. Each handler that touches the document first checks that the active MDI child is a
 * SourceEditorForm. It then takes its input from the sender item's Description, Tag, Text or
 * selected color and rewrites a range of Editor.Document that ActiveDocument locates, such as the
 * body, header, title, head closing, selection or caret token. InsertTag groups its replacements
 * into one undo step, while the other handlers make single edits or open dialogs. Every handler
 * reports its exception, with the local values it had gathered, through
 * ErrorReporter.ReportDialogError and then rethrows it.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using branolix.Common.Gui;
using ActiproSoftware.SyntaxEditor;
using branolix.Webarchitect.SyntaxLanguages;
using System.Text.RegularExpressions;

namespace App.Resources
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{

		#region
		#region handle doctype insertion
		/// <summary>
		/// Writes the button's Description plus a newline over the body range. A true Tag then
		/// writes the prologue into the header and the attribute text into the title range. A false
		/// Tag clears a non-empty header and writes an empty string into the title range. The Tag
		/// must be a boxed bool, otherwise the cast throws into the catch.
		/// </summary>
		void InsertTag(Object sender, EventArgs e)
		{
			// Locals are declared before the try so the catch can pass whatever values were
			// reached to the error report.
			string strValue = null;
			string strDoctype = null;
			string strXmlNsAttribute = null;
			bool fIsSrcOrHrefTag = false;
			TextRange bodyRange = default(TextRange);
			TextRange headerRange = default(TextRange);
			TextRange validationTagDatingAtWebActivationPoint = default(TextRange);

			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Only documents in Phase.One or Phase.Two are changed; any other mode returns
				// without an edit.
				if (ActiveDocument.CaseMode != Phase.One)
				{
					if (ActiveDocument.CaseMode != Phase.Two)
						return;
				}

				// The placeholder token in the prologue setting is replaced by the WebName of the
				// document's encoding.
				strValue = branolix.Webarchitect.Properties.Settings.Default.XmlPrologue.Replace("mychodd", ActiveDocument.Encoding.WebName);

				strDoctype = ((ButtonItem) (sender as ButtonItem)).Description;
				fIsSrcOrHrefTag = (bool) ((ButtonItem) (sender as ButtonItem)).Tag;

				// The group lets a single undo revert the body, header and title edits together.
				// If a replacement throws, the EndGroup call below is skipped.
				Editor.Document.UndoRedo.StartGroup(DocumentModificationType.Typing);

				// Each range is requested just before it is replaced, so its offsets already
				// reflect the previous replacement.
				bodyRange = ActiveDocument.GetBodyRange(true);
				Editor.Document.ReplaceText(DocumentModificationType.Custom, bodyRange, strDoctype + Environment.NewLine);

				if (fIsSrcOrHrefTag)
					strXmlNsAttribute = StringTable.ReadString(8695) + branolix.Webarchitect.Properties.Settings.Default.XmlNsAttributeInHtmlTag.Replace("mychodd", branolix.Common.Helper.GetLanguage(false).ToLower());
				else
					strXmlNsAttribute = string.Empty;

#region prolog
				headerRange = ActiveDocument.GetHeaderRange(true);
				if (fIsSrcOrHrefTag)
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headerRange, strValue + Environment.NewLine);
				else if (!headerRange.IsZeroLength)
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headerRange, string.Empty);
#endregion

				validationTagDatingAtWebActivationPoint = ActiveDocument.GetTitleRange();
				// A 0..0 range counts as no title range, so nothing is written; a range that
				// starts at 0 but ends later is still replaced.
				if (validationTagDatingAtWebActivationPoint.StartOffset != 0 || validationTagDatingAtWebActivationPoint.EndOffset != 0)
					Editor.Document.ReplaceText(DocumentModificationType.Custom, validationTagDatingAtWebActivationPoint, strXmlNsAttribute);

				Editor.Document.UndoRedo.EndGroup();

				// Warns when the button does not match the document mode, that is a true Tag on a
				// non-Phase.Two document or a false Tag on a Phase.Two one. The edit is already
				// committed, so it stays in place when the warning is shown.
				if (fIsSrcOrHrefTag != (ActiveDocument.CaseMode == Phase.Two))
					ShowWarning(ImageResources.strDtdFileTypeMismatchWarning, true, 20, string.Empty, null);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, strValue, strDoctype, strXmlNsAttribute, fIsSrcOrHrefTag, bodyRange, headerRange, validationTagDatingAtWebActivationPoint);
				throw;
			}
		}
		#endregion
#region handle head element insertion
		/// <summary>
		/// Builds a format string from three string table pieces and writes it, formatted with a
		/// tag-specific argument, over the head closing range.
		/// </summary>
		void InsertElement(Object sender, EventArgs e)
		{
			string strTag = null;
			string strIndent = null;
			string strFormat = null;
			TextRange headClosingRange = default(TextRange);

			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				strTag = ((ButtonItem) (sender as ButtonItem)).Tag.ToString();
				strIndent = string.Empty;
				strFormat = StringTable.ReadString(215370);

				// Outside Phase.Two, the first piece is uppercased when the UpperCaseHtmlTags
				// setting is on; the closing piece also depends on the mode.
				if (ActiveDocument.CaseMode != Phase.Two)
				{
					if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags)
						strFormat = strFormat.ToUpper();
				}

				strFormat += StringTable.ReadString(215383);
				if (ActiveDocument.CaseMode == Phase.Two)
					strFormat += StringTable.ReadString(69865);
				else
					strFormat += StringTable.ReadString(9340);

				headClosingRange = ActiveDocument.GetHeadClosingRange();
				// A negative offset means no head closing position was found, so nothing is
				// inserted.
				if (headClosingRange.StartOffset < 0 || headClosingRange.EndOffset < 0)
					return;

				// The new element starts on its own line with the same indentation as the line
				// holding that position.
				if (headClosingRange.Length == 0)		//nothing to replace, start a new indented line
					strIndent = Environment.NewLine + ActiveDocument.GetLineIndentation(Editor.Document.Lines.IndexOf(headClosingRange.StartOffset));

				// The Tag is compared with string table entries in order and the first match wins;
				// a Tag that matches none leaves the document unchanged.
				if (strTag == StringTable.ReadString(215468))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215475)));
				else if (strTag == StringTable.ReadString(215484))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215491)));
				else if (strTag == StringTable.ReadString(215500))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215513)));
				else if (strTag == StringTable.ReadString(215540))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215547)));
				else if (strTag == StringTable.ReadString(215556))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215569)));
				else if (strTag == StringTable.ReadString(215596))
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, strIndent + string.Format(strFormat, StringTable.ReadString(215605)));
				else if (strTag == StringTable.ReadString(215620))
				{
					// This branch deletes the head closing text instead of inserting. It then
					// looks up the line again by the range's start offset and removes it if only
					// whitespace remains.
					Editor.Document.ReplaceText(DocumentModificationType.Custom, headClosingRange, string.Empty);
					int lineIndex = Editor.Document.Lines.IndexOf(headClosingRange.StartOffset);
					if (Editor.Document.Lines[lineIndex].Text.Trim() == string.Empty)		//remove the line left empty
						Editor.Document.Lines.RemoveAt(Editor.Document.Lines.IndexOf(headClosingRange.StartOffset));
				}
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, strTag, strIndent, strFormat, headClosingRange);
				throw;
			}
		}
#endregion
#region handle color picker
		/// <summary>
		/// With no source editor active, the picker is reset and nothing is inserted; otherwise its
		/// SelectedColor is passed to InsertColorValue.
		/// </summary>
		void OnColorPicked(Object sender, EventArgs e)
		{
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
				{
					ResetColorPicker(sender, null);
					return;
				}

				ActiveDocument.InsertColorValue((sender as ColorPickerDropDown).SelectedColor);

			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e);
				throw;
			}
		}
#endregion
#region handle snippets
		/// <summary>
		/// Inserts the sender's Tag text over the selection after removing "&lt;style&gt;" and
		/// filling in the encoding placeholder. A '|' in the text marks where the caret should end
		/// up.
		/// </summary>
		void InsertSnippet(Object sender, EventArgs e)
		{
			string strValue = null;
			bool translationOfTheSelectionIntoTheNewlyCreatedClassAttribute = false;
			int cursorPosition = -1;
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				translationOfTheSelectionIntoTheNewlyCreatedClassAttribute = false;
				strValue = ((string) (sender as BaseItem).Tag).Replace("<style>", string.Empty);
				cursorPosition = strValue.IndexOf('|');
				strValue = strValue.Replace("mychodd", ActiveDocument.Encoding.WebName);

				// Caret placement is only used when the text has a '|' after its first character.
				if (strValue.IndexOf('|') > 0)
				{
					translationOfTheSelectionIntoTheNewlyCreatedClassAttribute=true;
				}
				strValue = ActiveDocument.IndentLines(strValue);
				if (translationOfTheSelectionIntoTheNewlyCreatedClassAttribute)
				{
					// The position is read again after IndentLines because added indentation can
					// move the marker. Replace removes every '|' from the text.
					cursorPosition = strValue.IndexOf('|');
					strValue = strValue.Replace("|", string.Empty);												//cut cursor placeholder
				}
				Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, strValue);

				if (translationOfTheSelectionIntoTheNewlyCreatedClassAttribute)										//place caret where the placeholder was
					Editor.Caret.Offset = (Editor.Caret.Offset - (strValue.Length - cursorPosition));
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, translationOfTheSelectionIntoTheNewlyCreatedClassAttribute, strValue, cursorPosition);
				throw;
			}
		}
#endregion

#region handle buttons and context menu events
		void SetWebName(Object sender, EventArgs e)
		{
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Applies the document's current encoding again through SetEncoding.
				ActiveDocument.SetEncoding(ActiveDocument.Encoding);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e);
				throw;
			}
		}

		void ExportDocument(Object sender, EventArgs e)
		{
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Only Phase.Two documents reach the XML validation dialog; other modes get an
				// error message box and return.
				if (ActiveDocument.CaseMode != Phase.Two)
				{
					DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(Application.ProductName, ImageResources.strNotXmlDocument, ImageResources.strNotXmlDocumentDescription, branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Error);
					return;
				}

				SchemaSettingsForm.ShowXmlValidation(((Control) Editor).Text, string.Empty, ActiveDocument, this);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e);
				throw;
			}
		}

		void ToggleSidePanel2(Object sender, MouseEventArgs e)
		{
			try
			{
				// Passes the inverse of the side panel's current visibility, so each call flips
				// it; no active editor check is made here.
				SelectItemAndFocus(!SidePanelItem.Visible);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e);
				throw;
			}
		}

		public void InsertCssProperty(Object sender, EventArgs e)
		{
			string strValue = null;
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// The greedy pattern removes everything from the first '<' to the last '>' on a
				// line. For example, "color <b>x</b>" becomes "color " and is trimmed to "color",
				// with a newline appended.
				strValue = Regex.Replace(((ButtonItem) (sender as ButtonItem)).Text, @"<.+>", string.Empty).Trim() + Environment.NewLine;
				Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, strValue);
				
				// After insertion, the CSS language opens its value member list in the editor.
				if (CssLanguage2 != null)
				{
					(CssLanguage2 as CssDynamicSyntaxLanguage).ShowValueMemberList(Editor);
				}
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, strValue);
				throw;
			}
		}

		void RunDefaultCommand(Object sender, EventArgs e)
		{
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Opens the selector dialog in Option0 mode with an empty selector list.
				ListEditorForm.ShowSelectorDialog(ListEditorForm.DialogOption.Option0, ActiveMdiChild as SourceEditorForm, new string[0]);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e);
				throw;
			}
		}

		void RunCategoryZeroCommand(Object sender, EventArgs e)
		{
			string[] selectors = null;
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Collects the kind 1 selectors of the document for the Option1 dialog.
				selectors = GetDocumentSelectors(Editor.Document, 1);
				ListEditorForm.ShowSelectorDialog(ListEditorForm.DialogOption.Option1, ActiveMdiChild as SourceEditorForm, selectors);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, selectors);
				throw;
			}
		}

		void RunCategoryTwoCommand(Object sender, EventArgs e)
		{
			string[] selectors = null;
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Collects the kind 2 selectors of the document for the Option2 dialog.
				selectors = GetDocumentSelectors(Editor.Document, 2);
				ListEditorForm.ShowSelectorDialog(ListEditorForm.DialogOption.Option2, ActiveMdiChild as SourceEditorForm, selectors);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, selectors);
				throw;
			}
		}

		void RunCategoryOneCommand(Object sender, EventArgs e)
		{
			string[] selectors = null;
			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				// Collects the kind 0 selectors of the document for the Option3 dialog.
				selectors = GetDocumentSelectors(Editor.Document, 0);
				ListEditorForm.ShowSelectorDialog(ListEditorForm.DialogOption.Option3, ActiveMdiChild as SourceEditorForm, selectors);
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, selectors);
				throw;
			}
		}
#endregion

		/// <summary>
		/// Deletes a span of tokens around the caret, but only when the caret token belongs to
		/// CssLanguage2. The span ends at the end of the next TagCloseChar token.
		/// </summary>
		void DeleteTagPair(Object sender, EventArgs e)
		{
			TextStream stream = null;
			int iBegin = 0, iEnd = 0;

			try
			{
				if (!IsActiveChildOfType(typeof(SourceEditorForm)))														//make sure ActiveMdiChild is the right one
					return;

				stream = Editor.Document.GetTextStream(Editor.Caret.Offset);
				iBegin = -1;
				iEnd = -1;
				int iCursorPosition = stream.Token.StartOffset;

				if (stream.Token.Language == CssLanguage2)		//declared at top
				{
					if (stream.Token.Key == "StartTag" || stream.Token.Key == "EndTag")
					{
						// Walks back over StartTag tokens. It stops at the first token with
						// another key and steps forward again, so iBegin is the start of the run
						// of StartTag tokens.
						while (stream.GoToPreviousNonWhitespaceToken())
						{
							if (stream.Token.Key != "StartTag")
							{
								stream.GoToNextNonWhitespaceToken();
								iBegin = stream.Token.StartOffset;
								break;
							}
						}
						// If the walk reaches the document start, the span begins at offset 0.
						if (iBegin == -1)
							iBegin = 0;
						if (iBegin > -1)
						{
							while (stream.GoToNextNonWhitespaceToken())
							{
								if (stream.Token.Key == "TagCloseChar")
								{
									iEnd = stream.Token.EndOffset;
									break;
								}
							}
						}
					}
					else if ((((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode) stream.Token.LexicalState).Key == "LexicalStates.QueryStatement")
						|| (((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode) stream.Token.LexicalState).Key == "LexicalStates.SelectStatement")
						|| (((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode) stream.Token.LexicalState).Key == "LexicalStates.Values")
						|| (((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode) stream.Token.LexicalState).Key == "LexicalStates.WhereCriterium.EqualsCriterium")
						|| (stream.Token.Key == "TagCloseChar"))
					{
						// In these lexical states, or on a TagCloseChar, the scan first moves back
						// to the nearest EndTag and then runs the same backward and forward
						// search.
						while (stream.GoToPreviousNonWhitespaceToken())
						{
							if (stream.Token.Key == "EndTag")
								break;
						}
						while (stream.GoToPreviousNonWhitespaceToken())
						{
							if (stream.Token.Key != "StartTag")
							{
								stream.GoToNextNonWhitespaceToken();
								iBegin = stream.Token.StartOffset;
								break;
							}
						}
						// Here a backward walk that runs out of tokens leaves iBegin at -1, so
						// nothing is deleted.
						if (iBegin > -1)
						{
							while (stream.GoToNextNonWhitespaceToken())
							{
								if (stream.Token.Key == "TagCloseChar")
								{
									iEnd = stream.Token.EndOffset;
									break;
								}
							}
						}
					}
					if (iBegin > -1 & iEnd > -1)
					{
						// The span is selected and removed through the view, so the deletion goes
						// through the view's editing path.
						Editor.SelectedView.Selection.SelectRange(new TextRange(iBegin, iEnd));
						Editor.SelectedView.Delete();
					}
				}
			}
			catch (Exception t)
			{
				ErrorReporter.ReportDialogError(t, this, sender, e, stream, iBegin, iEnd);
				throw;
			}
		}
#endregion
	}
}
