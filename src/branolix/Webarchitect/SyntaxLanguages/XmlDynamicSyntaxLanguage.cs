using System;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using ActiproSoftware.SyntaxEditor;
using App.Resources;
using branolix.Webarchitect.Properties;

namespace branolix.Webarchitect.SyntaxLanguages {
	/// <summary>
	/// A custom implementation of DynamicSyntaxLanguage that provides an XML lexer stack using dynamic lexers.
	/// </summary>
	public class XmlDynamicSyntaxLanguage : DynamicOutliningSyntaxLanguage {
		public XmlDynamicSyntaxLanguage() { }
		public XmlDynamicSyntaxLanguage(string key, bool secure) : base(key, secure) { }

		/// <summary>
		/// Creates an end tag based on the name of the current start tag.
		/// </summary>
		/// <param name="syntaxEditor">The current SyntaxEditor window.</param>
		/// <param name="offset">Starting number to check for tags.</param>
		private void CreateEndTag(SyntaxEditor syntaxEditor, int offset) {
			string currentStartTag = null;

			// Gets the current document stream
			TextStream textStream = syntaxEditor.Document.GetTextStream(offset);

			// Checks for a token before the cursor
			if (!textStream.GoToPreviousToken())
				return;

			// Proceed only when the preceding token has the expected key and starts exactly one
			// character before the offset, meaning it ends where the caret is.
			if (textStream.Token.Key != StringTable.ReadString(200068) || offset - textStream.Offset != 1)
				return;

			bool tagFound = false;

			// Walk back to the nearest start name. Either boundary key ends the search with
			// nothing inserted.
			while (textStream.GoToPreviousToken()) {
				string key = textStream.Token.Key;

				if (key == StringTable.ReadString(70890)) {
					currentStartTag = textStream.TokenText.Trim();
					tagFound = true;
				} else if (key == StringTable.ReadString(200101) || key == StringTable.ReadString(200138)) {
					return;
				}

				if (tagFound)
					break;
			}

			// Return if no current start tag exists
			if (currentStartTag == null)
				return;

			// Searches for a matching end tag
			textStream.Offset = offset;
			tagFound = false;

			// Scan forward from the caret and stop at the first end name or boundary token. If
			// that end name equals the start name (case-sensitive), the tag is already closed, so
			// nothing is inserted.
			while (!textStream.IsAtDocumentEnd) {
				string key = textStream.Token.Key;

				if (key == StringTable.ReadString(70925)) {
					if (currentStartTag == textStream.TokenText.Trim())
						return;

					tagFound = true;
				} else if (key == StringTable.ReadString(200101) || key == StringTable.ReadString(200138)) {
					tagFound = true;
				}

				if (tagFound)
					break;

				textStream.GoToNextToken();
			}

			// Finally insert the text
			bool textState;
			// Only trailing text is supplied, so the end tag goes after the caret with nothing
			// placed before it.
			textState = syntaxEditor.SelectedView.InsertSurroundingText(DocumentModificationType.Default, null, "</" + currentStartTag + ">");
		}

		/// <summary>
		/// Gets the name of the tag that precedes the specified offset.
		/// </summary>
		/// <param name="syntaxEditor">The current SyntaxEditor window.</param>
		/// <param name="offset">Starting number to check for tags.</param>
		/// <returns>The lower-case tag name, or an empty string if none was found.</returns>
		public string GetCurrentTag(SyntaxEditor syntaxEditor, int offset) {
			string currentTag = null;

			TextStream textStream = syntaxEditor.Document.GetTextStream(offset);

			if (!textStream.GoToPreviousToken(0))
				return string.Empty;

			bool tagFound = false;

			while (!tagFound) {
				string key = textStream.Token.Key;

				if (key == StringTable.ReadString(70890)) {
					currentTag = textStream.TokenText.Trim();
					tagFound = true;
				} else if (key == StringTable.ReadString(200138) || key == StringTable.ReadString(200167)) {
					return string.Empty;
				} else if (!textStream.GoToPreviousToken()) {
					return string.Empty;
				}
			}

			if (currentTag == null)
				return string.Empty;

			// The name is lower-cased for callers. GetCurrentAttribute returns its name unchanged.
			return currentTag.ToLower();
		}

		/// <summary>
		/// Gets the name of the attribute that precedes the specified offset.
		/// </summary>
		/// <param name="syntaxEditor">The current SyntaxEditor window.</param>
		/// <param name="offset">Starting number to check for attributes.</param>
		/// <returns>The attribute name, or an empty string if none was found.</returns>
		public string GetCurrentAttribute(SyntaxEditor syntaxEditor, int offset) {
			string currentAttribute = null;

			TextStream textStream = syntaxEditor.Document.GetTextStream(offset);

			if (!textStream.GoToPreviousToken(0))
				return string.Empty;

			bool attributeFound = false;

			while (!attributeFound) {
				string key = textStream.Token.Key;

				if (key == StringTable.ReadString(200200)) {
					currentAttribute = textStream.TokenText.Trim();
					attributeFound = true;
				} else if (key == StringTable.ReadString(200138)) {
					return string.Empty;
				} else if (!textStream.GoToPreviousToken()) {
					return string.Empty;
				}
			}

			if (currentAttribute == null)
				return string.Empty;

			return currentAttribute;
		}

		/// <summary>
		/// Gets the action that should be applied to a node with the specified token.
		/// </summary>
		/// <param name="tokenStream">A <see cref="TokenStream" />.</param>
		/// <param name="outliningKey">The key to which to assign the token when outlining.</param>
		/// <param name="tokenAction">The action to perform.</param>
		/// <remarks>
		/// Invoked by the editor when the value of the UseOutlining property is set and the editor must create outlining
		/// nodes based on the token value.
		/// </remarks>
		public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction) {
			// Get the token
			IToken token = tokenStream.Peek();

			// Let the token's own language decide when it belongs to another language
			if (token.Language != this) {
				// Tokens from another outlining language use that language's own rules. Other
				// languages fall through to the key checks below.
				if (token.Language is DynamicOutliningSyntaxLanguage) {
					((DynamicOutliningSyntaxLanguage)token.Language).GetTokenOutliningAction(tokenStream, ref outliningKey, ref tokenAction);
					return;
				}
			}

			if (token.Key == StringTable.ReadString(198718)) {
				outliningKey = StringTable.ReadString(200286);
				tokenAction = OutliningNodeAction.Start;

				// Look at the next non-whitespace token
				int lastPosition = tokenStream.Position;
				IToken cdataToken = null;
				if (tokenStream.FindNonWhitespace(true)) {
					cdataToken = tokenStream.Peek();
				}
				tokenStream.Position = lastPosition;
				if (cdataToken != null) {
					// A following token with this prefix moves the node to the second outlining
					// key.
					if (tokenStream.Document.GetSubstring(cdataToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(198824))) {
						outliningKey = StringTable.ReadString(200311);
						tokenAction = OutliningNodeAction.Start;
						return;
					}
				}

				// A following token with this other prefix creates no node at all.
				if ((cdataToken != null) && (tokenStream.Document.GetSubstring(cdataToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(198868)))) {
					tokenAction = OutliningNodeAction.None;
				}
			}
			else if (token.Key == StringTable.ReadString(198753)) {
				outliningKey = StringTable.ReadString(200286);
				tokenAction = OutliningNodeAction.End;

				// Look at the previous non-whitespace token
				int lastPosition = tokenStream.Position;
				IToken commentToken = null;
				// The end token looks backward, so a node started under the second key is closed
				// under the same key.
				if (tokenStream.FindNonWhitespace(false)) {
					commentToken = tokenStream.Peek();
				}
				tokenStream.Position = lastPosition;
				if (commentToken != null) {
					if (tokenStream.Document.GetSubstring(commentToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(198868))) {
						outliningKey = StringTable.ReadString(200311);
						tokenAction = OutliningNodeAction.End;
					}
				}
			}
		}

		/// <summary>
		/// Called when a syntax editor has an associated document, and a key is typed.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor" /> control that is invoking the method.</param>
		/// <param name="e">A <see cref="KeyTypedEventArgs" /> that contains event data.</param>
		protected override void OnSyntaxEditorKeyTyped(SyntaxEditor syntaxEditor, KeyTypedEventArgs e) {
			if (e.KeyChar == '\"') {
				TextStream textStream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);

				if (textStream.Token != null) {
					if (textStream.TokenText == "\"") {
						// A typed quote after an existing quote pair is checked against the token
						// two places back.
						bool documentState = textStream.GoToPreviousToken();

						if (textStream.Token != null) {
							if (textStream.TokenText == "\"") {
								documentState = textStream.GoToPreviousToken();

								if (textStream.Token != null) {
									if (textStream.TokenText == "<") {
										// After a "<", the character before the caret is deleted
										// and the caret is left where it is.
										bool doc = syntaxEditor.Document.DeleteText(DocumentModificationType.DeleteCharacter, syntaxEditor.Caret.Offset - 1, 1, DocumentModificationOptions.None);
										return;
									}
								}

								documentState = textStream.GoToNextToken();

								if (textStream.Token != null) {
									if (textStream.TokenText == "\"") {
										// Otherwise, the character before the caret is removed and
										// the caret steps one place right, so adjacent quotes are
										// not left doubled.
										bool doc = syntaxEditor.Document.DeleteText(DocumentModificationType.DeleteCharacter, syntaxEditor.Caret.Offset - 1, 1, DocumentModificationOptions.None);
										syntaxEditor.Caret.Offset += 1;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called when a syntax editor's <see cref="Trigger" /> is activated.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor" /> control that is invoking the method.</param>
		/// <param name="e">A <see cref="TriggerEventArgs" /> that contains event data.</param>
		/// <remarks>Use the <see cref="TriggerEventArgs.Trigger" /> property to get a reference to the trigger.</remarks>
		protected override void OnSyntaxEditorTriggerActivated(SyntaxEditor syntaxEditor, TriggerEventArgs e) {
			string triggerKey = e.Trigger.Key;

			if (triggerKey == StringTable.ReadString(200339)) {
				if (syntaxEditor.SelectedView.Selection.IsReadOnly)
					return;

				// End-tag completion is skipped for read-only selections or when the setting is
				// off.
				if (!Settings.Default.AutoCompleteEndTags) return;

				CreateEndTag(syntaxEditor, syntaxEditor.Caret.Offset);
			}
			else if (triggerKey == StringTable.ReadString(200384)) {
				IntelliPromptMemberList memberList = syntaxEditor.IntelliPrompt.MemberList;

				// Setup the member list
				memberList.ResetAllowedCharacters();
				memberList.ImageList = SyntaxEditor.ReflectionImageList;
				memberList.Clear();

				memberList.Add(new IntelliPromptMemberListItem(StringTable.ReadString(200468), 45, null, StringTable.ReadString(200485), StringTable.ReadString(200494)));
				memberList.Add(new IntelliPromptMemberListItem(StringTable.ReadString(200503), 45, null, StringTable.ReadString(200530), StringTable.ReadString(200547)));
				if (memberList.Count > 0) {
					memberList.Show();
				}
			}
			else if (triggerKey == StringTable.ReadString(200413)) {
				if (!syntaxEditor.SelectedView.Selection.IsReadOnly) {
					// Quote surrounding is gated by the same end-tag setting.
					if (Settings.Default.AutoCompleteEndTags) {
						syntaxEditor.SelectedView.InsertSurroundingText("\"", "\"");
					}
				}
			}
		}

		/// <summary>
		/// Sets the <see cref="OutliningNode.CollapsedText" /> property to match the display text elements.
		/// </summary>
		/// <param name="node">An <see cref="OutliningNode" />.</param>
		public override void SetOutliningNodeCollapsedText(OutliningNode node) {
			// Nodes without parse data keep their default collapsed text.
			if (node.ParseData != null) {
				string key = node.ParseData.Key;

				if (key == StringTable.ReadString(200286)) {
					node.CollapsedText = StringTable.ReadString(200554);
				} else if (key == StringTable.ReadString(200311)) {
					try {
						// IndexOf gives -1 when the searched text is absent, so the first 7
						// characters are removed. Any count past the text's length throws, and the
						// catch falls back to the default text.
						string s = node.Text.Remove(0, (node.Text.ToLower().IndexOf(StringTable.ReadString(199567)) + 8));

						// The text is cut just before the first marker only when the second marker
						// appears after it. For example, with the first marker at index 3 and the
						// second at 7, s keeps its first 3 characters. If the second marker is
						// absent (-1) or comes earlier, the default text is used.
						if (s.IndexOf(StringTable.ReadString(200494)) > -1) {
							if (s.IndexOf(StringTable.ReadString(8965)) > s.IndexOf(StringTable.ReadString(200494))) {
								s = s.Remove(s.IndexOf(StringTable.ReadString(200494)));
							} else {
								s = StringTable.ReadString(199591);
							}
						} else {
							s = StringTable.ReadString(199591);
						}

						node.CollapsedText = s;
					} catch {
						node.CollapsedText = StringTable.ReadString(199591);
					}
				}
			}
		}
	}
}
