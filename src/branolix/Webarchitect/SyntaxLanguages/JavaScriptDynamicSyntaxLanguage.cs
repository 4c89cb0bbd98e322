namespace branolix.Webarchitect.SyntaxLanguages
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using ActiproSoftware.ComponentModel;
	using ActiproSoftware.SyntaxEditor;
	using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
	using App.Resources;

	/// <summary>Represents a DynamicTagHighlighterSpanIndicator.</summary>
	public class TagHighlighterSpanIndicator : SpanIndicator
	{
		/// <summary>Represents the color.</summary>
		private System.Drawing.Color	color;

		//=================================================
		/// <summary>Initializes a new instance of the <c>TagHighlighterSpanIndicator</c> class.</summary>
		public TagHighlighterSpanIndicator() : this(System.Drawing.Color.Green)
		{
		}

		//=================================================
		/// <summary>Initializes a new instance of the <c>TagHighlighterSpanIndicator</c> class.</summary>
		/// <param name="color">The color.</param>
		public TagHighlighterSpanIndicator(System.Drawing.Color color) : base("TemporaryDynamicTagHighlighter")
		{
			// The underline color. It defaults to green when the parameterless constructor is
			// used.
			this.color = color;
		}

		//=================================================
		/// <summary>Called to allow the span indicator to apply adornments to the highlighting style.</summary>
		/// <param name="resolver">The <see cref="HighlightingStyleResolver"/> to apply to.</param>
		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			try {
				// Underline
				resolver.ApplyUnderline(color, HighlightingStyleLineStyle.Solid, HighlightingStyleLineWeight.ThreePixel);
			} catch (Exception __ex) {
				// Reports the exception with the objects involved, then rethrows with "throw;" so
				// the original stack trace is kept. The same pattern is used throughout this file.
				ErrorReporter.ShowException(__ex, this, resolver);
				throw;
			}
		}

		//=================================================
		/// <summary>Gets a value indicating whether the span indicator has any font changes.</summary>
		/// <value><b>true</b> if the span indicator has any font changes; otherwise, <b>false</b>.</value>
		public override bool HasFontChange
		{
			get
			{
				// Only an underline is applied, so no font change is reported.
				return false;
			}
		}

		//=================================================
		/// <summary>Gets a value indicating whether the span indicator has a glyph.</summary>
		/// <value><b>true</b> if the span indicator has a glyph; otherwise, <b>false</b>.</value>
		public override bool HasGlyph
		{
			get
			{
				// No margin glyph is drawn for this indicator.
				return false;
			}
		}
	}

	/// <summary>
	/// Represents a dynamic syntax language for JavaScript.
	/// </summary>
	public class JavaScriptDynamicSyntaxLanguage : DynamicOutliningSyntaxLanguage
	{
		/// <summary>
		/// Holds the closer most recently auto-inserted. The initial value is not one of the
		/// brackets or quotes handled below, so the first opener typed is auto-closed.
		/// </summary>
		private char lastKeyTyped = 'က';

		private XmlDocument xmlDictKeywords;
		private XmlDocument xmlDictBrowserObjectNames;
		private XmlDocument xmlDictBrowserMembers;
		private List<IntelliPromptMemberListItem> listMembersObjectNames;
		private List<IntelliPromptMemberListItem> listMembersMembers;
		
		/// <summary>Initializes a new instance of the <c>JavaScriptDynamicSyntaxLanguage</c> class.</summary>
		public JavaScriptDynamicSyntaxLanguage() : base()
		{
		}
		
		/// <summary>Initializes a new instance of the <c>JavaScriptDynamicSyntaxLanguage</c> class.</summary>
		/// <param name="key">A unique key used to identify the <see cref="DynamicOutliningSyntaxLanguage"/>.</param>
		public JavaScriptDynamicSyntaxLanguage(string key, bool secure) : base(key, secure)
		{
		}

		/// <summary>
		/// Indicates whether IntelliPrompt MemberList support is implemented.
		/// </summary>
		/// <value><b>true</b> if IntelliPrompt MemberList support is implemented; otherwise, <b>false</b>.</value>
		public override bool IntelliPromptMemberListSupported
		{
			get
			{
				try {
					return true;
				} catch (Exception __ex) {
					ErrorReporter.ShowException(__ex, this);
					throw;
				}
			}
		}

		/// <summary>
		/// Gets a collapsible node action for a nested element so that it interacts with base class outlining generation behavior.
		/// </summary>
		/// <param name="tokenStream">The <see cref="TokenStream"/> pointing to the current element.</param>
		/// <param name="outliningKey">The outlining key so that it can be manually determined, if desired.  This is preset to the token type of the current element.</param>
		/// <param name="tokenAction">The <see cref="OutliningNodeAction"/> taken on the current element.</param>
		public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction)
		{
			IToken currentToken = null;
			int tempPos = 0;
			IToken next = null;
			try {
				currentToken = tokenStream.Peek();
				next = null;
				string tokenKey = currentToken.Key;

				if (tokenKey == StringTable.ReadString(201796)) {
					outliningKey = StringTable.ReadString(201925);
					tokenAction = OutliningNodeAction.Start;
					return;
				} else if (tokenKey == StringTable.ReadString(201835)) {
					outliningKey = StringTable.ReadString(201925);
					tokenAction = OutliningNodeAction.End;
					return;
				} else if (tokenKey == StringTable.ReadString(201285)) {
					outliningKey = StringTable.ReadString(201944);
					tokenAction = OutliningNodeAction.Start;
					tempPos = tokenStream.Position;
					next = null;
					// Looks ahead to the next non-whitespace token and then restores Position. The
					// outlining pass must continue from the current token.
					if(tokenStream.FindNonWhitespace(true)) {
						next = tokenStream.Peek();							
					}
					tokenStream.Position = tempPos;

					// A following token that starts with "{" switches to a different outlining
					// key. That way the opener and the brace block do not fold as two separate
					// regions.
					if (next != null) {
						if(tokenStream.Document.GetSubstring(next.TextRange).Trim().ToLower().StartsWith("{" )) {
							outliningKey = StringTable.ReadString(200311);
							tokenAction = OutliningNodeAction.Start;
							return;
						}
					}

					// A start token followed directly by ";" opens no node.
					if (next != null && tokenStream.Document.GetSubstring(next.TextRange).Trim().ToLower().StartsWith(";")) {
						tokenAction = OutliningNodeAction.None;
					}
					return;
				} else if (tokenKey == StringTable.ReadString(201876)) {
					outliningKey = StringTable.ReadString(201944);
					tokenAction = OutliningNodeAction.End;
					tempPos = tokenStream.Position;
					next = null;
					// The end token searches backwards, not forwards, and switches key when the
					// preceding token starts with ";".
					if(tokenStream.FindNonWhitespace(false)) {
						next = tokenStream.Peek();
					}
					tokenStream.Position = tempPos;

					if (next != null) {
						if(tokenStream.Document.GetSubstring(next.TextRange).Trim().ToLower().StartsWith(";")) {
							outliningKey = StringTable.ReadString(200311);
							tokenAction = OutliningNodeAction.End;
						}
					}
				}
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, tokenStream, outliningKey, tokenAction, currentToken, tempPos, next);
				throw;
			}
		}
		
		/// <summary>Sets the line comment delimiter to its default value, <i>'</i>.</summary>
		public override void ResetLineCommentDelimiter()
		{
			try {
				// Must match the value compared in ShouldSerializeLineCommentDelimiter. If the two
				// differ, the reset default would be persisted as a custom value.
				this.LineCommentDelimiter = "'";
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this);
				throw;
			}
		}
		
		/// <summary>Determines whether the line comment delimiter should be serialized.</summary>
		public override bool ShouldSerializeLineCommentDelimiter()
		{
			try {
				// Returns false at the default, so only a changed delimiter is serialized.
				return this.LineCommentDelimiter != "'";
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this);
				throw;
			}
		}
	
		/// <summary>Allows the <see cref="DynamicSyntaxLanguage"/> to format the collapsed node text.</summary>
		/// <param name="node">The <see cref="OutliningNode"/> whose <see cref="OutliningNode.CollapsedText"/> it to be set.</param>
		public override void SetOutliningNodeCollapsedText(OutliningNode node)
		{
			TokenCollection tokens = null;
			string attributes = null;
			try {
				tokens = node.Document.Tokens;
				int tokenIndex = tokens.IndexOf(node.StartOffset);

				if (node.ParseData!=null) {
					string parseKey = node.ParseData.Key;
					if (parseKey == StringTable.ReadString(201285)) {
						node.CollapsedText = "...";
					} else if (parseKey == StringTable.ReadString(200311)) {
						try {
							// Drops everything up to the found marker plus eight characters past
							// its start. If the marker is absent, IndexOf gives -1 and the first
							// seven characters are removed.
							attributes = node.Text.Remove(0, node.Text.ToLower().IndexOf(StringTable.ReadString(199567)) + 8);
							// The text is cut only when the first marker exists and the second
							// lies after it. Otherwise the default text is shown.
							if (attributes.IndexOf(StringTable.ReadString(199584)) > -1 && attributes.IndexOf(StringTable.ReadString(8965)) > attributes.IndexOf(StringTable.ReadString(199584))) {
								attributes = attributes.Remove(attributes.IndexOf(StringTable.ReadString(199584)));
							} else {
								attributes = StringTable.ReadString(199591);
							}
							node.CollapsedText = attributes;
						} catch {
							node.CollapsedText = StringTable.ReadString(199591);
						}
					}
				}
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, node, tokens, attributes);
				throw;
			}	
		}

		/// <summary>
		/// Invoked when the key has been typed in its entirety (the KeyDown and KeyPress events have occurred for
		/// the keyboard button).
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> where the key was typed.</param>
		/// <param name="e">A <see cref="KeyTypedEventArgs"/> that contains the event data.</param>
		protected override void OnSyntaxEditorKeyTyped(SyntaxEditor syntaxEditor, KeyTypedEventArgs e)
		{
			try {
				// Let the base class fire the event so that this script of type SyntaxEditorScript can be delegated
				// to, if it is one.
				base.OnSyntaxEditorKeyTyped(syntaxEditor, e);

				// Typing the same closer that was just auto-inserted leaves two copies, so the
				// typed one is removed with Backspace. The sentinel is then restored so the next
				// opener auto-closes again. The check comes first, so a quote typed right after an
				// auto-inserted quote is removed rather than paired.
				if (e.KeyChar == lastKeyTyped) {
					syntaxEditor.SelectedView.Backspace();
					lastKeyTyped = 'က';
				} else if (e.KeyChar=='(' && lastKeyTyped != ')') {
					bool result = syntaxEditor.SelectedView.InsertSurroundingText("", ")");
					lastKeyTyped = ')';
				} else if (e.KeyChar=='[' && lastKeyTyped != ']') {
					bool result = syntaxEditor.SelectedView.InsertSurroundingText("", "]");
					lastKeyTyped = ']';
				} else if (e.KeyChar=='{' && lastKeyTyped != '}') {
					bool result = syntaxEditor.SelectedView.InsertSurroundingText("", "}");
					lastKeyTyped = '}';
				} else if (e.KeyChar=='"' && lastKeyTyped != '"') {
					bool result = syntaxEditor.SelectedView.InsertSurroundingText("", @"""");
					lastKeyTyped = '"';
				} else if (e.KeyChar=='\'' && lastKeyTyped != '\'') {
					bool result = syntaxEditor.SelectedView.InsertSurroundingText("", "'");
					lastKeyTyped = '\'';
				}
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, syntaxEditor, e);
                throw;
            }
		}

		/// <summary>
		/// Causes a word completion attempt to occur.  If successful, the word is completed and <b>true</b> is returned; otherwise, this method simply returns <b>false</b>.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> whose word should be completed.</param>
		/// <returns><b>true</b> if a word is completed; otherwise, <b>false</b>.</returns>
		public override bool IntelliPromptCompleteWord(SyntaxEditor syntaxEditor)
		{
			TextStream textStream = null;
			try {
				textStream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);
				// The lexical state key is used as the trigger key. A list appears only when it
				// equals one of the two keys handled in IntelliPromptMemberList.
				IntelliPromptMemberList(syntaxEditor, textStream.Token.LexicalState.Key);
				return true;
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, syntaxEditor, textStream);
                throw;
            }
		}

		/// <summary>
		/// Occurs when the <see cref="SyntaxEditor"/> detects that a trigger has been activated.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> where the event occurred.</param>
		/// <param name="e">A <see cref="TriggerEventArgs"/> that contains the event data.</param>
		protected override void OnSyntaxEditorTriggerActivated(SyntaxEditor syntaxEditor, TriggerEventArgs e)
		{
			try {
				IntelliPromptMemberList(syntaxEditor, e.Trigger.Key);
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, syntaxEditor, e);
				throw;
			}
		}

		private void IntelliPromptMemberList(SyntaxEditor syntaxEditor, string TriggerKey)
		{
			IntelliPromptMemberList l_list = null;
			TextStream l_textStream = null;
			IntelliPromptMemberList list = null;
			TextStream textStream = null;
			string filter = null;
			try {
				// This branch looks up a fixed key and ignores the typed token text. The branch
				// below filters by the token text.
				if (TriggerKey == StringTable.ReadString(11285)) {
					l_list = syntaxEditor.IntelliPrompt.MemberList;
					l_list.ResetAllowedCharacters(); //' (force to reset the allowed characters - this may happen when the last character that a user types is a dot, followed by CTRL+SPACE and this can never happen normally since when you press the dot, the member list pops up and you will not have pressed CTRL+SPACE)
					l_list.ImageList = SyntaxEditor.ReflectionImageList;
					l_list.Clear();
					l_textStream = prepareTextStream(syntaxEditor);							
					string filterString = l_textStream.TokenText;						
					// An empty stream yields no items, and the list is shown only when it has
					// entries.
					if (l_textStream.Length > 0) {
						createObjectListForIntelliPromptMemberList(StringTable.ReadString(30455));							
						l_list.AddRange(listMembersObjectNames.ToArray());
					}
					if (l_list.Count > 0) {
						l_list.Show();
					}
				} else if (TriggerKey == StringTable.ReadString(201977)) {
					list = syntaxEditor.IntelliPrompt.MemberList;
					list.ResetAllowedCharacters(); //' (force to reset the allowed characters - this may happen when the last character that a user types is a dot, followed by CTRL+SPACE and this can never happen normally since when you press the dot, the member list pops up and you will not have pressed CTRL+SPACE)
					list.ImageList = SyntaxEditor.ReflectionImageList;
					list.Clear();
					textStream = prepareTextStream(syntaxEditor);
					filter = textStream.TokenText;
					if (textStream.Length>0) {
						createObjectListForIntelliPromptMemberList(filter);							
						list.AddRange(listMembersObjectNames.ToArray());							
					}
					if (list.Count > 0) {
						list.Show();
					}
				}
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, syntaxEditor, TriggerKey, l_list, l_textStream, list, textStream, filter);
                throw;
            }
		}
	
		private TextStream prepareTextStream(SyntaxEditor syntaxEditor)
		{
			TextStream textStream = null;
			try {
				textStream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);
				if (textStream.IsAtTokenStart) {
					// At offset 0 there is no previous token to step back to.
					if (textStream.Offset > 0) {
						textStream.GoToPreviousToken();
						// Steps back over region and function-declaration tokens so the stream
						// ends on the token being completed. Four tokens are skipped when an ID
						// open/close token sits in between, otherwise two.
						if (textStream.Token.Key == "OpeningRegionTag") {
							textStream.GoToPreviousToken();
						}
						if (textStream.Token.Key == "PossibleFunctionStart") {
							textStream.GoToPreviousToken();
							if (textStream.Token.Key == "PossibleFunctionStartIDOpen" || textStream.Token.Key == "PossibleFunctionStartIDClose") {
								textStream.GoToPreviousToken(4);
							} else {
								textStream.GoToPreviousToken(2);
							}
						}
					    if (textStream.Token.Key == "PossibleObjectDotInMethodDeclaration") {
							textStream.GoToPreviousToken();
							if (textStream.Token.Key == "PossibleFunctionStartIDOpen" || textStream.Token.Key == "PossibleFunctionStartIDClose") {
								textStream.GoToPreviousToken(4);
							} else {
								textStream.GoToPreviousToken(2);
							}
						}
					}
				} else {
					//' we're in the middle of a token, go back to the start
					textStream.GoToCurrentTokenStart();
				}
				return textStream;
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this, syntaxEditor, textStream);
                throw;
            }
		}

		/// <summary>
		/// Prepares keywords dictionary.
		/// </summary>
		private void prepareKeywordsDictionary()
		{
			try {
				// Loaded once per instance and reused afterwards.
				if (xmlDictKeywords == null) {
				xmlDictKeywords = new XmlDocument();
				// With no resolver, XmlDocument does not fetch external DTDs or entities
				// referenced by the file.
				xmlDictKeywords.XmlResolver = null;
				xmlDictKeywords.Load(MainForm.ApplicationDirectory + StringTable.ReadString(202233));
				}
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this);
                throw;
            }
		}

		/// <summary>
		/// Prepares names of browser objects dictionary.
		/// </summary>
		private void prepareCSSNamedPropertysDictionary()
		{
			try {
				if (xmlDictBrowserObjectNames == null) {
				xmlDictBrowserObjectNames = new XmlDocument();
				xmlDictBrowserObjectNames.XmlResolver = null;
				xmlDictBrowserObjectNames.Load(MainForm.ApplicationDirectory + StringTable.ReadString(199622));
				}	
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this);
                throw;
            }
		}
		
		/// <summary>
		/// Prepares members of browser object dictionary.
		/// </summary>
		private void prepareCSSNamedValuesDictionary()
		{
			try {
				if (xmlDictBrowserMembers == null) {
					xmlDictBrowserMembers = new XmlDocument();
					xmlDictBrowserMembers.XmlResolver = null;
					xmlDictBrowserMembers.Load(MainForm.ApplicationDirectory + StringTable.ReadString(201412));
					// Runs only on the first load, so the member list is built once together with
					// its dictionary.
					createListsForIntelliPromptMemberList();
				} 	
			} catch (Exception __ex) {
				ErrorReporter.ShowException(__ex, this);
                throw;
            }		
		}
		
		/// <summary>
		/// Creates list with browser members with extended description.
		/// </summary>
		private void createListsForIntelliPromptMemberList()
		{
			int icon = 0;
			XmlNodeList nlMember = null;
			XmlNode nMember = null;
			string memberName = null;
			string description = string.Empty;
			XmlNode memberNode = null;
			XmlNode descriptionNode = null;
			try {
				// The list is built once. Later calls keep the existing items even if the
				// dictionary changed.
				if (listMembersMembers == null) {
					listMembersMembers = new List<IntelliPromptMemberListItem>();					
					// Index into the image list assigned in IntelliPromptMemberList. The same
					// applies to the other icon numbers here.
					icon = 43;									
					 nlMember = xmlDictBrowserMembers.SelectNodes(StringTable.ReadString(201542));										
					 foreach (XmlNode nMember_loopVariable in nlMember) {
						 nMember = nMember_loopVariable;
						 memberName = description = string.Empty;
						 memberNode = nMember.Attributes.GetNamedItem(StringTable.ReadString(20590));
						 if (memberNode != null) {
							 memberName = memberNode.Value;
						 } 						
						 descriptionNode = nMember.SelectSingleNode(StringTable.ReadString(202308));
						 if (descriptionNode != null) {
							if (descriptionNode.SelectSingleNode(StringTable.ReadString(199900)) != null) {
								description = descriptionNode.SelectSingleNode(StringTable.ReadString(199900)).InnerText;
							}
						}
						description = description + StringTable.ReadString(201605) + memberName + StringTable.ReadString(52806) + ImageResources.strFurtherInfosInHtmlManual + StringTable.ReadString(23224);
						 // Members without a name attribute are skipped. A missing description
						 // still gets the trailing link text.
						 if (memberName != string.Empty) {
							 listMembersMembers.Add(new ActiproSoftware.SyntaxEditor.IntelliPromptMemberListItem(memberName, icon, description));
						 }
					 }
				 }

			} catch {
			}			
		}
		
		/// <summary>
		/// Creates list with browser objects and keyword objects for IntelliPromptMemberList.
		/// </summary>
		/// @param filterString the filter string of the IntelliPromptMemberList
		private void createObjectListForIntelliPromptMemberList(string filterString)
		{
			XmlNodeList nodeList = null;
			XmlNode node = null;
			
			try {
				//prepare dictionaries, if needed
				prepareKeywordsDictionary();
				// Rebuilt on every call, so items never accumulate across popups.
				listMembersObjectNames = new List<IntelliPromptMemberListItem>();
				
				int iconNumber = -1;
				int idxK1 = filterString.IndexOf(StringTable.ReadString(198310));
				int idxK2 = filterString.IndexOf(StringTable.ReadString(125714));
				if (idxK1 != -1) {
					int idxEnd1 = filterString.IndexOf("]");
					if(idxEnd1 != -1) {
						// The count stops before "]", so the bracket itself is kept. For example,
						// with the marker at index 3 and "]" at 7, indices 3 to 6 are removed.
						filterString = filterString.Remove(idxK1, idxEnd1 - idxK1);
						idxK2 = filterString.IndexOf(StringTable.ReadString(125714));
					}
				}
				if (idxK2 != -1) {
					int idxEnd2 = filterString.IndexOf(")");
					if(idxEnd2 != -1) {
						filterString = filterString.Remove(idxK2, idxEnd2 - idxK2);
					}
				}
				// The filter is spliced into an XPath expression below, and a stray double quote
				// there could break its syntax.
				filterString = filterString.Replace(@"""", string.Empty);
				if (filterString == StringTable.ReadString(10647))
				{
					prepareCSSNamedPropertysDictionary();
					nodeList = xmlDictBrowserObjectNames.SelectNodes(StringTable.ReadString(198889) + MainForm.LastError + StringTable.ReadString(198964));
					iconNumber = 44;
					
					foreach (XmlNode node_loopVariable in nodeList) {
						node = node_loopVariable;
						listMembersObjectNames.Add(new IntelliPromptMemberListItem(node.InnerText, iconNumber));
					}
				}
				nodeList = xmlDictKeywords.SelectNodes(StringTable.ReadString(202355) + filterString + StringTable.ReadString(202408));
				foreach (XmlNode node_loopVariable in nodeList) {
					node = node_loopVariable;
					// Elements whose name matches none of the three keep the icon number from the
					// previous item, or -1 if there was none.
					if (node.Name == StringTable.ReadString(202417)) {
						iconNumber = 26;
					} else if (node.Name == StringTable.ReadString(202432)) {
						iconNumber = 15;
					} else if (node.Name == StringTable.ReadString(202449)) {
						iconNumber = 19;
					}
					listMembersObjectNames.Add(new IntelliPromptMemberListItem(node.InnerText, iconNumber));
				}
			} catch {
			}
		}
	}
}
