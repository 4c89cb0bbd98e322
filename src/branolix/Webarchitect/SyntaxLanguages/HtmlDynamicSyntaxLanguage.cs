/*
 * Supplies the HTML language for a SyntaxEditor control, built on a dynamic XML language. It tags
 * image source values during semantic parsing, decides where outlining starts and ends for block
 * tags and comments (including conditional comment blocks), and sets the text shown when a node is
 * collapsed. It also drives IntelliPrompt member lists for elements, attributes, attribute values
 * and character entities. Trigger, key-typed, list-closed and completion-gesture callbacks all
 * funnel into ShowMemberList, where a trigger or token key picks the branch. Element items come
 * from an XML actions file that is loaded once; the cached list is rebuilt only after HtmlVersion
 * or CurrentJsFramework marks it dirty. Entity items are read once from a separate file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using branolix.Common;
using System.IO;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using System.ComponentModel;
using System.Windows.Forms;
using HtmlAgilityPack;
using App.Resources;

namespace branolix.Webarchitect.SyntaxLanguages
{
    /// <summary>
    /// Extends the XML dynamic language with HTML outlining, member lists and formatting; all
    /// caches below are per instance.
    /// </summary>
    public class HtmlDynamicSyntaxLanguage : XmlDynamicSyntaxLanguage
    {
        /// <summary>
        /// Token ID that marks a token from an embedded language; PerformSemanticParse watches for
        /// it.
        /// </summary>
        private const int EmbeddedTokenId = 100;

        /// <summary>
        /// Parsed once by LoadHTMLActions and then reused; later lookups query it by XPath for
        /// tags, attributes and entity characters.
        /// </summary>
        XmlDocument xmlHTMLActions;
        /// <summary>
        /// Filled only by LoadStyling, which loads it once from a file under the application
        /// directory.
        /// </summary>
        XmlDocument xmlHTMLTags;

        /// <summary>
        /// Cached element completion items; stays null until the first SetEntitiesList call, which
        /// rebuilds it whenever MemberListHTMLdirty is set. AutoCompleteEndTag also searches it.
        /// </summary>
        List<IntelliPromptMemberListItem> MemberListHTML;
        /// <summary>
        /// Cached entity items; LoadEntities builds it on first use and never rebuilds it.
        /// </summary>
        List<IntelliPromptMemberListItem> MemberListEntities;

        /// <summary>
        /// Set by the HtmlVersion and CurrentJsFramework setters and cleared by SetEntitiesList
        /// when it rebuilds; because it is public, outside code can also set it to force a rebuild.
        /// </summary>
        public bool MemberListHTMLdirty = false;
        /// <summary>
        /// Set on every document text change, cleared when the element list is built, and consumed
        /// by the member-list-closed handler to decide whether to chain into the attribute-value
        /// list.
        /// </summary>
        bool tagJustChanged = false;

        /// <summary>
        /// Default version; the DTD filters compare only against Five and Four, so with this
        /// default no DTD entry is hidden.
        /// </summary>
        StatusCode _htmlVersion = StatusCode.FortyFive;
        /// <summary>
        /// Holds the StringTable 200579 string in place of an empty framework name; ShowMemberList
        /// splices this raw field into an XPath query.
        /// </summary>
        string _currentJsFrameworkImages = string.Empty;

        public HtmlDynamicSyntaxLanguage()
            : base()
        {
        }

        public HtmlDynamicSyntaxLanguage(string key, bool secure)
            : base(key, secure)
        {
        }

        /// <summary>
        /// Gets or sets the HTML version.
        /// </summary>
        /// <value>The HTML version.</value>
        public StatusCode HtmlVersion
        {
            // Returns the stored value; no validation is done on set.
            get { return _htmlVersion; }

            set
            {
                // A dirty mark is set only on a real change, so assigning the same version again
                // keeps the cached element list.
                if (value != _htmlVersion)
                {
                    _htmlVersion = value;
                    MemberListHTMLdirty = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current JavaScript framework.
        /// </summary>
        /// <value>The current JavaScript framework.</value>
        public string CurrentJsFramework
        {
            get
            {
                // Maps the stored placeholder back to empty, so assigning empty reads back as
                // empty even though the field holds the table string.
                if (_currentJsFrameworkImages == StringTable.ReadString(200579))
                {
                    return string.Empty;
                }

                return _currentJsFrameworkImages;
            }

            set
            {
                // The value is copied into a local so that it can be normalised before it is
                // compared.
                string currentJsFramework = string.Empty;
                currentJsFramework = value;

                // Empty is replaced with the placeholder before the comparison, so empty and the
                // placeholder count as the same framework and do not dirty the list; null is not
                // replaced and is stored as it is.
                if (currentJsFramework == string.Empty)
                {
                    currentJsFramework = StringTable.ReadString(200579);
                }

                // Only a real change marks the element list for rebuild.
                if (currentJsFramework != _currentJsFrameworkImages)
                {
                    _currentJsFrameworkImages = currentJsFramework;
                    MemberListHTMLdirty = true;
                }
            }
        }

        /// <summary>
        /// Performs the semantic parse.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="parseTextRange"></param>
        /// <param name="flags"></param>
        public override void PerformSemanticParse(Document document, TextRange parseTextRange, SemanticParseFlags flags)
        {
            // Scanning starts at the range start and stops once a token begins after the range end
            // offset.
            TextStream stream = document.GetTextStream(parseTextRange.StartOffset);

            Boolean skipNext = false;
            IToken token;

            // Check for tag tokens
            while (stream.GoToNextNonWhitespaceOrCommentToken() && (stream.Offset <= parseTextRange.EndOffset))
            {
                token = stream.Token;

                // Any embedded-language token found anywhere in the range sets the flag, and
                // scanning still goes on to tag the other tokens.
                if (token.ID == EmbeddedTokenId)
                {
                    skipNext = true;
                }
                else if (((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode)token.LexicalState).Key == StringTable.ReadString(200588))
                {
                    // The look-back below moves the stream, so the offset is saved here and
                    // restored at the end; without the restore the forward loop would step onto
                    // the same earlier tokens again.
                    int iStreamOffset = stream.Offset;

                    if (stream.GoToPreviousNonWhitespaceOrCommentToken())
                    {
                        // The pattern needs the value token to be preceded by a token whose text
                        // equals StringTable 200334, and that token to be preceded by "img" or
                        // "source"; only then is the value tagged with "src".
                        if (stream.TokenText == StringTable.ReadString(200334))
                        {
                            if (stream.GoToPreviousNonWhitespaceOrCommentToken())
                            {
                                // The token in front is either 'img' or 'source'...
                                if (stream.TokenText.ToLower().Trim() == "img" || stream.TokenText.ToLower().Trim() == "source")
                                {
                                    // Save the member for retrieval later
                                    ((DynamicToken)token).SemanticParseData = "src";
                                }
                            }
                        }
                    }

                    // The restore happens whether or not the look-back matched, so the next
                    // forward step continues after the value token.
                    stream.Offset = iStreamOffset;
                }
            }

            // Runs once after the whole range has been scanned, so one embedded token is enough to
            // replace the document's parse data.
            if (skipNext)
            {
                // Note that this is kind of a hack, but we are reporting the fact that we know about
                //  a semantic token, so that the embedded languages get semantic parsed.
                document.SemanticParseData = new App.Resources.SemanticParseData(App.Resources.SemanticParseData.ParseStatus.Invalid);
            }
        }

        /// <summary>
        /// Provides outlining for HTML/XHTML comments and block tags.
        /// </summary>
        /// <param name="tokenStream">The token stream from which to start reading tokens.</param>
        /// <param name="outliningKey">The outlining key for the starting token.</param>
        /// <param name="tokenAction">The outlining node action for the starting token.</param>
        public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction)
        {
            // If it is an embedded token, pass the lookup on to the embedded language
            IToken token = tokenStream.Peek();

            // A token from another language is passed on only when that language is a
            // DynamicOutliningSyntaxLanguage; any other language falls through to the HTML checks
            // below.
            if (token.Language != this)
            {
                if (token.Language is DynamicOutliningSyntaxLanguage)
                {
                    ((DynamicOutliningSyntaxLanguage)token.Language).GetTokenOutliningAction(tokenStream, ref outliningKey, ref tokenAction);
                    // The embedded language has set the key and action, so the HTML rules must not
                    // overwrite them.
                    return;
                }
            }

            // The start token and the tag-name token are read; the name is lowercased and trimmed
            // before it is compared with "pre" and six table strings.
            if (token.Key == "TagStart")
            {
                tokenStream.Read();
                IToken nextToken = tokenStream.Read();
                if (nextToken.Key == "Text")
                {
                    // Get the text of the tag
                    string tag = tokenStream.Document.GetSubstring(nextToken.TextRange).ToLower().Trim();
                    // A match starts a node under the shared key "HTML-ScriptStart"; the TagEnd
                    // branch checks the same list and uses the same key, so the two ends pair up.
                    if ((tag == "pre") || (tag == StringTable.ReadString(30486)) || (tag == StringTable.ReadString(30470)) || (tag == StringTable.ReadString(10480)) || (tag == StringTable.ReadString(55756)) || (tag == StringTable.ReadString(124644)) || (tag == StringTable.ReadString(30477)))
                    {
                        // Ensure that we return a key identifying the start tag as the beginning of outlining
                        outliningKey = "HTML-ScriptStart";
                        tokenAction = OutliningNodeAction.Start;
                    }
                    // "pre" and the 30486 tag also get a content divider after the name token.
                    if ((tag == StringTable.ReadString(30486)) || (tag == "pre"))
                    {
                        nextToken.ContentDividerType = TokenContentDividerType.After;
                    }
                }
                IToken token3 = tokenStream.ReadReverse();
            }
            else if (token.Key == "TagEnd")
            {
                // The preceding token is peeked without moving the stream; its key must equal
                // StringTable 70925 before the tag text is checked.
                IToken previousToken = tokenStream.PeekReverse();
                if (previousToken.Key == StringTable.ReadString(70925))
                {
                    // Get the text of the tag
                    string text = tokenStream.Document.GetSubstring(previousToken.TextRange).ToLower().Trim();
                    // The same tag list as in the TagStart branch, so every start has a matching
                    // end.
                    if ((text == "pre") || (text == StringTable.ReadString(30486)) || (text == StringTable.ReadString(30470)) || (text == StringTable.ReadString(10480)) || (text == StringTable.ReadString(55756)) || (text == StringTable.ReadString(124644)) || (text == StringTable.ReadString(30477)))
                    {
                        // Ensure that we return a key identifying the end tag as the ending of outlining
                        outliningKey = "HTML-ScriptStart";
                        tokenAction = OutliningNodeAction.End;
                    }
                    if ((text == StringTable.ReadString(30486)) || (text == "pre"))
                    {
                        // The divider goes before the name here, which mirrors the "after" divider
                        // on the start tag.
                        previousToken.ContentDividerType = TokenContentDividerType.Before;
                    }
                }
            }
            else if (token.Key == "CommentStart")
            {
                // Default for a plain comment; the checks below may change it to a conditional
                // block start or to no action.
                outliningKey = "HTML-CommentStart";
                tokenAction = OutliningNodeAction.Start;

                int iStreamPosition;
                IToken nextToken;

                // Since we encountered an opening comment token, we need to check and see if the characters immediately after it are 'endif'
                //  and if so, we want to reverse this outlining operation since the comment is used to demarcate an IF block
                //  rather than actually containing any comments
                iStreamPosition = tokenStream.Position;
                // Stays null if no non-whitespace token follows, and then both checks below are
                // skipped.
                nextToken = null;

                // Searches forward for the next non-whitespace token; the position is restored
                // after the peek, so the caller's stream is left where it was.
                if (tokenStream.FindNonWhitespace(true))
                    nextToken = tokenStream.Peek();

                // Restore to original position
                tokenStream.Position = iStreamPosition;

                // A comment whose first text begins with "[if", as in "<!--[if IE]>", opens a
                // conditional block under its own key instead of a plain comment node.
                if (nextToken != null)
                    if (tokenStream.Document.GetSubstring(nextToken.TextRange).Trim().ToLower().StartsWith("[if"))
                    {
                        outliningKey = "HTML-Comment-IF-Start";
                        tokenAction = OutliningNodeAction.Start;
                        return;
                    }

                // A comment that begins with "[endif]", as in "<!--[endif]-->", takes no outlining
                // action at its start; its closing "-->" is then handled by the CommentEnd branch
                // as the end of the conditional block.
                if (nextToken != null && tokenStream.Document.GetSubstring(nextToken.TextRange).Trim().ToLower().StartsWith("[endif]"))
                {
                    tokenAction = OutliningNodeAction.None;
                    return;
                }
            }
            else if (token.Key == "CommentEnd")
            {
                // Default is the end of a plain comment, matching the "HTML-CommentStart" key set
                // at comment starts.
                outliningKey = "HTML-CommentStart";
                tokenAction = OutliningNodeAction.End;

                int iStreamPosition;
                IToken nextToken;

                // Since we encountered a closing comment token, we need to check and see if the characters immediately before it are 'endif'
                //  and if so, this comment closes an IF block
                iStreamPosition = tokenStream.Position;
                // Stays null if no non-whitespace token is found before this one.
                nextToken = null;

                // Searches backward this time, because the "[endif]" marker comes before the
                // closing comment token.
                if (tokenStream.FindNonWhitespace(false))
                    nextToken = tokenStream.Peek();

                // Restore to original position
                tokenStream.Position = iStreamPosition;

                // When the text just before "-->" begins with "[endif]", this token ends the
                // conditional block opened under "HTML-Comment-IF-Start" instead of a plain
                // comment.
                if (nextToken != null)
                    if (tokenStream.Document.GetSubstring(nextToken.TextRange).Trim().ToLower().StartsWith("[endif]"))
                    {
                        outliningKey = "HTML-Comment-IF-Start";
                        tokenAction = OutliningNodeAction.End;
                    }
            }
        }

        /// <summary>
        /// Inserts the end tag for the tag name in front of the specified offset.
        /// </summary>
        /// <param name="syntaxEditor">The SyntaxEditor instance.</param>
        /// <param name="offset">The offset behind the tag.</param>
        private void AutoCompleteEndTag(SyntaxEditor syntaxEditor, int offset)
        {
            string tagName = null;
            // Stream positioned at the offset just after the character the user typed.
            TextStream stream = syntaxEditor.Document.GetTextStream(offset);

            // Move back to the beginning of the tag text to get the tag name
            if (!stream.GoToPreviousToken())
                return;

            // The token just before the offset must have the StringTable 200068 key; otherwise
            // nothing is inserted.
            if (stream.Token.Key != StringTable.ReadString(200068))
                return;

            // That token must start exactly one character before the offset, so completion fires
            // only directly after the single character that was typed.
            if (offset - stream.Offset != 1)
                return;

            bool found = false;

            // Walks backward: the first Text token gives the tag name, while reaching TagStart or
            // TagEnd first means there is no name and nothing is inserted. For example, typing ">"
            // after "<div" yields the name "div".
            while (stream.GoToPreviousToken())
            {
                switch (stream.Token.Key)
                {
                    case "Text":
                        // Surrounding whitespace is trimmed from the name before it is used in the
                        // inserted end tag.
                        tagName = stream.TokenText.Trim();
                        found = true;
                        break;

                    case "TagStart":
                    case "TagEnd":
                        return;

                    // Do nothing for whitespace
                    default:
                        break;
                }

                // tag name found
                if (found)
                    break;
            }

            // Null means the walk ran out of tokens without finding a Text token.
            if (tagName == null)
                return;

            // Makes sure MemberListHTML exists before it is searched below.
            LoadHTMLActions();
            bool enabled = true;
            bool unaryTag = true;

            // Only when the editor carries a Tag does the matching item's Tag decide; if no item
            // text matches the name, unaryTag stays true and the end tag is still inserted.
            if (syntaxEditor.Tag != null)
            {
                foreach (IntelliPromptMemberListItem item in MemberListHTML)
                {
                    if (item.Text == tagName)
                    {
                        unaryTag = (bool)item.Tag;
                        break;
                    }
                }

                enabled = unaryTag;
            }

            if (enabled)
            {
                // The closing tag is passed as the text after the caret with nothing before it, so
                // "<div>" becomes "<div></div>".
                syntaxEditor.SelectedView.InsertSurroundingText(DocumentModificationType.AutoComplete, null, "</" + tagName + ">");
                return;
            }

            // Reached only when the lookup disabled insertion; in the Phase.Two state the typed
            // character is replaced instead.
            if ((Phase)syntaxEditor.Tag == Phase.Two)
            {
                // The range covers the single character just before the caret, which is the
                // character that was typed.
                TextRange range = new TextRange(syntaxEditor.Caret.Offset - 1, syntaxEditor.Caret.Offset);
                // Grouping makes the deletion and the replacement a single undo step.
                syntaxEditor.Document.UndoRedo.StartGroup(DocumentModificationType.AutoComplete);
                syntaxEditor.Document.DeleteText(DocumentModificationType.AutoComplete, range);
                syntaxEditor.SelectedView.ReplaceSelectedText(DocumentModificationType.AutoComplete, StringTable.ReadString(69865));
                syntaxEditor.Document.UndoRedo.EndGroup();
            }
        }

        /// <summary>
        /// Returns the identifier after a semantic parse.
        /// </summary>
        /// <param name="SyntaxEditor">The SyntaxEditor instance.</param>
        /// <returns>The identifier.</returns>
        private string GetSemanticIdentifier(SyntaxEditor SyntaxEditor)
        {
            // Looks only at the token at the caret; the result is the StringTable 200384 string
            // when that token's declaring lexical state key matches StringTable 11285, and empty
            // otherwise.
            TextStream stream = SyntaxEditor.Document.GetTextStream(SyntaxEditor.Caret.Offset);
            string identifier = string.Empty;

            if (((ActiproSoftware.ComponentModel.IKeyedLogicalTreeNode)stream.Token.DeclaringLexicalState).Key == StringTable.ReadString(11285))
            {
                // This string is also one of the keys that opens the element list in
                // ShowMemberList.
                identifier = StringTable.ReadString(200384);
            }

            return identifier;
        }

        /// <summary>
        /// Occurs when the OnKeyChar event is fired only on a valid trigger action.
        /// </summary>
        /// <param name="syntaxEditor">The originator of the event.</param>
        /// <param name="e">A <see cref="TriggerEventArgs"/> object that contains the event data.</param>
        protected override void OnSyntaxEditorTriggerActivated(SyntaxEditor syntaxEditor, TriggerEventArgs e)
        {
            // The trigger's key selects the branch in ShowMemberList.
            ShowMemberList(syntaxEditor, e.Trigger.Key);
        }

        /// <summary>
        /// Displays the member list based on the specified key.
        /// </summary>
        /// <param name="syntaxEditor">The originator of the list display.</param>
        /// <param name="Key">The display key.</param>
        private void ShowMemberList(SyntaxEditor syntaxEditor, string Key)
        {
            IntelliPromptMemberList memberList;
            int numEntities;
            string tag, attribute;
            XmlNode attributeNode;
            IntelliPromptMemberList memberList2;
            int imageIndex = -1;
            XmlNodeList xmlNodeList;
            XmlNode setNode;
            string tagValue, usageValue, dtdValue;
            XmlNode usageNode, dtdNode;
            XmlNode setNode2;
            IntelliPromptMemberList memberList3;
            // The whole dispatch sits in a try with an empty catch, so any exception, such as a
            // missing XML file or a failed XPath query, ends the call without a list and without
            // an error.
            try
            {
                // This key handles end-tag auto-completion; it does so only when the selection is
                // editable and the AutoCompleteEndTags setting is on.
                if (Key == StringTable.ReadString(200339))
                {
                    // auto complete end tag
                    if (!syntaxEditor.SelectedView.Selection.IsReadOnly)
                        if (branolix.Webarchitect.Properties.Settings.Default.AutoCompleteEndTags)
                            AutoCompleteEndTag(syntaxEditor, syntaxEditor.Caret.Offset);
                }
                else if (Key == StringTable.ReadString(200245) || Key == StringTable.ReadString(200384))
                {
                    // Each list branch resets the shared editor list, sets its image list and
                    // clears it before adding items.
                    memberList = syntaxEditor.IntelliPrompt.MemberList;
                    memberList.ResetAllowedCharacters();
                    memberList.ImageList = SyntaxEditor.ReflectionImageList;

                    memberList.Clear();

                    memberList.ResetAllowedCharacters();
                    // Extra characters the list accepts while the user types, beyond the reset
                    // defaults.
                    memberList.AllowedCharacters.Add('!');
                    memberList.AllowedCharacters.Add('?');
                    memberList.AllowedCharacters.Add('%');
                    memberList.AllowedCharacters.Add('-');

                    // Ensures the actions file is loaded and the element items are current for the
                    // version and framework.
                    LoadHTMLActions();

                    memberList.AddRange(this.MemberListHTML.ToArray());

                    // Shown only when there are items; unlike the other branches, an empty list is
                    // not aborted here.
                    numEntities = memberList.Count;
                    if (numEntities > 0)
                    {
                        memberList.Show();
                    }
                }
                else if (Key == StringTable.ReadString(199778) || Key == StringTable.ReadString(10892) || Key == StringTable.ReadString(200699))
                {
                    memberList2 = syntaxEditor.IntelliPrompt.MemberList;
                    memberList2.ResetAllowedCharacters();
                    memberList2.ImageList = SyntaxEditor.ReflectionImageList;
                    // Image index passed to PopulateAttributeList for each value item.
                    imageIndex = 50;

                    memberList2.Clear();

                    memberList2.ResetAllowedCharacters();
                    memberList2.AllowedCharacters.Add('-');
                    LoadHTMLActions();
                    // Tag and attribute names are read at the caret and then used to build the
                    // XPath query below.
                    tag = GetCurrentTag(syntaxEditor, syntaxEditor.Caret.Offset);
                    attribute = GetCurrentAttribute(syntaxEditor, syntaxEditor.Caret.Offset);

                    // The tag-specific attribute is tried first, then the same attribute on the
                    // tag with DTD "Common"; for example, tag "a" and attribute "href" first query
                    // "//Tag[@Key='a']/Attribute[@Key='href']".
                    attributeNode = xmlHTMLActions.SelectSingleNode("//Tag[@Key='" + tag + "']/Attribute[@Key='" + attribute + "']");
                    if (attributeNode == null)
                    {
                        attributeNode = xmlHTMLActions.SelectSingleNode("//Tag[@DTD='Common']/Attribute[@Key='" + attribute + "']");
                    }

                    if (attributeNode != null)
                    {
                        PopulateAttributeList(syntaxEditor, memberList2, attributeNode, imageIndex);
                    }

                    // Aborting an empty list keeps a stale or blank popup from staying open.
                    if (memberList2.Count > 0)
                    {
                        memberList2.Show();
                    }
                    else
                    {
                        memberList2.Abort();
                    }
                }
                else if (Key == StringTable.ReadString(70925) || Key == StringTable.ReadString(200200) || Key == "Text" || Key == StringTable.ReadString(200068) || Key == StringTable.ReadString(200756))
                {
                    memberList3 = syntaxEditor.IntelliPrompt.MemberList;
                    memberList3.ResetAllowedCharacters();
                    memberList3.ImageList = SyntaxEditor.ReflectionImageList;
                    imageIndex = -1;

                    memberList3.Clear();

                    memberList3.ResetAllowedCharacters();
                    memberList3.AllowedCharacters.Add('-');
                    memberList3.AllowedCharacters.Add('=');
                    memberList3.AllowedCharacters.Add('"');

                    LoadHTMLActions();
                    // The XPath query is built by putting the stored framework value, placeholder
                    // included, between two table strings.
                    xmlNodeList = this.xmlHTMLActions.SelectNodes(StringTable.ReadString(200966) + _currentJsFrameworkImages + StringTable.ReadString(201003));

                    foreach (XmlNode xmlNode20 in xmlNodeList)
                    {
                        if ((dtdNode = xmlNode20.Attributes.GetNamedItem("DTD")) != null)
                        {
                            dtdValue = dtdNode.Value;

                            // Transitional entries are hidden for version Five and XHTML1 entries
                            // for version Four; SetEntitiesList applies the same filter to its
                            // items.
                            if ((dtdValue == "Transitional" && this.HtmlVersion == StatusCode.Five) || (dtdValue == "XHTML1" && this.HtmlVersion == StatusCode.Four))
                            {
                                continue;
                            }
                        }

                        // A node without a Key attribute leaves this empty and is skipped when
                        // items are added.
                        tagValue = string.Empty;

                        if ((setNode = xmlNode20.Attributes.GetNamedItem("Key")) != null)
                            tagValue = setNode.Value;

                        if ((usageNode = xmlNode20.Attributes.GetNamedItem(StringTable.ReadString(73527))) != null)
                            usageValue = usageNode.Value;
                        else
                            usageValue = string.Empty;

                        // The usage value picks the image: "Full" gives 7, two table values give
                        // 38 and 26, "Empty" gives 3, and any other or missing value gives 44.
                        if (usageValue == "Full")
                            imageIndex = 7;
                        else if (usageValue == StringTable.ReadString(9049))
                            imageIndex = 38;
                        else if (usageValue == StringTable.ReadString(201074))
                            imageIndex = 26;
                        else if (usageValue == "Empty")
                            imageIndex = 3;
                        else
                            imageIndex = 44;

                        // A parent with an Abstract attribute whose value is not "True" overrides
                        // the usage image with 54; a parent with no Abstract attribute keeps it.
                        if (xmlNode20.ParentNode.Attributes["Abstract"] != null)
                        {
                            if (xmlNode20.ParentNode.Attributes["Abstract"].Value != "True")
                            {
                                imageIndex = 54;
                            }
                        }

                        if (tagValue != string.Empty)
                        {
                            // The fourth and fifth arguments are the completion pre-text and
                            // post-text: the tag name followed by the StringTable 200334 string,
                            // and then the StringTable 9484 string.
                            memberList3.Add(new IntelliPromptMemberListItem(tagValue, imageIndex, "", tagValue + StringTable.ReadString(200334), StringTable.ReadString(9484)));
                        }
                    }

                    // The child-tag items that follow all use image 44.
                    imageIndex = 44;
                    // find child nodes of the current tag
                    xmlNodeList = this.xmlHTMLActions.SelectNodes("//Tag[@Key='" + GetCurrentTag(syntaxEditor, syntaxEditor.Caret.Offset) + StringTable.ReadString(201111));
                    foreach (XmlNode xmlNode21 in xmlNodeList)
                    {
                        tagValue = string.Empty;

                        if ((setNode2 = xmlNode21.Attributes.GetNamedItem("Key")) != null)
                            tagValue = setNode2.Value;

                        if (tagValue != string.Empty)
                            memberList3.Add(new IntelliPromptMemberListItem(tagValue, imageIndex, string.Empty, tagValue + StringTable.ReadString(200334), StringTable.ReadString(9484)));
                    }

                    // Cleared once the list is built, so only later text changes make the closed
                    // handler chain into the value list.
                    this.tagJustChanged = false;

                    if (memberList3.Count > 0)
                    {
                        memberList3.Show();
                    }
                    else
                    {
                        memberList3.Abort();
                    }
                }
                else if (Key == StringTable.ReadString(200803))
                {
                    // Entity branch: ';' is accepted so a complete reference can be typed into the
                    // list.
                    memberList3 = syntaxEditor.IntelliPrompt.MemberList;
                    memberList3.ResetAllowedCharacters();
                    memberList3.AllowedCharacters.Add(';');
                    memberList3.ImageList = SyntaxEditor.ReflectionImageList;

                    memberList3.Clear();

                    // Reads the entity file only on first use; later calls reuse the cached items.
                    this.LoadEntities();
                    // add entities
                    memberList3.AddRange(this.MemberListEntities.ToArray());

                    if (memberList3.Count > 0)
                    {
                        memberList3.Show();
                    }
                }
                else if (Key == StringTable.ReadString(200413))
                {
                    // Wraps the selection in two copies of the StringTable 9484 string, only when
                    // the selection is editable and the setting is on.
                    if (!syntaxEditor.SelectedView.Selection.IsReadOnly)
                        if (branolix.Webarchitect.Properties.Settings.Default.AutoCompleteEndTags)
                            syntaxEditor.SelectedView.InsertSurroundingText(StringTable.ReadString(9484), StringTable.ReadString(9484));
                }
            }
            catch
            {
            }
        }

        #region populate attributes

        private void PopulateAttributeList(SyntaxEditor syntaxEditor, IntelliPromptMemberList memberList3, XmlNode attributeNode, int imageIndex)
        {
            XmlNode setNode;
            string[] values;
            string valueValue;
            XmlNode valueNode;
            CssDynamicSyntaxLanguage cssLanguage;

            // The usage attribute, named by StringTable 73527, picks among the three kinds of
            // value handling; an attribute without it adds nothing.
            if ((setNode = attributeNode.Attributes.GetNamedItem(StringTable.ReadString(73527))) != null)
            {
                // A "Legacy" attribute lists fixed values: its Value is split on a table
                // separator, empty pieces are dropped, and each piece becomes an item with the
                // caller's image.
                if (setNode.Value == "Legacy")
                {
                    if ((valueNode = attributeNode.Attributes.GetNamedItem("Value")) != null)
                    {
                        valueValue = valueNode.Value;
                        values = valueValue.Split(new string[] { StringTable.ReadString(26057) }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string value in values)
                        {
                            memberList3.Add(new IntelliPromptMemberListItem(value, imageIndex));
                        }

                        // A Legacy attribute without a Value attribute skips this return and adds
                        // no items.
                        return;
                    }
                }
                else if (setNode.Value == StringTable.ReadString(9049))
                {
                    // The CSS language is reached through the first scope of the "InlineStyle"
                    // lexical state and shows its own property list; the "width" word is the one
                    // case where that list is not shown.
                    cssLanguage = base.LexicalStates["InlineStyle"].LexicalScopes[0].LexicalStateTransition.ChildLexicalState.Language as CssDynamicSyntaxLanguage;
                    if (syntaxEditor.SelectedView.GetCurrentWordText() != "width")
                        cssLanguage.ShowPropertyMemberList(syntaxEditor);
                    return;
                }
                else if (setNode.Value == StringTable.ReadString(201074))
                {
                    // This kind clears the list, so the caller sees a count of zero and aborts it.
                    memberList3.Clear();
                }
            }
        }

        #endregion

        private TextRange GetCurrentAttributeName(SyntaxEditor SyntaxEditor)
        {
            TextRange nameRange;

            // Placeholder only; it is always replaced by the token range below.
            nameRange = TextRange.Deleted;
            TextStream stream = SyntaxEditor.Document.GetTextStream(SyntaxEditor.Caret.Offset);

            // Moves to the start of the token that holds the caret, so the whole token range is
            // returned.
            if (!stream.IsAtTokenStart)
            {
                stream.GoToCurrentTokenStart();
            }

            nameRange = stream.Token.TextRange;
            return nameRange;
        }

        /// <summary>
        /// Occurs when the <see cref="SyntaxEditor.KeyTyping"/> event is fired only for a printable
        /// character.
        /// </summary>
        /// <param name="syntaxEditor">The SyntaxEditor firing the event.</param>
        /// <param name="e">A <see cref="KeyTypingEventArgs"/> that contains the event data.</param>
        protected override void OnSyntaxEditorKeyTyping(SyntaxEditor syntaxEditor, KeyTypingEventArgs e)
        {
            // Passes straight through to the base behaviour.
            base.OnSyntaxEditorKeyTyping(syntaxEditor, e);
        }

        /// <summary>
        /// Occurs when the SyntaxEditor's OnKeyChar occurs for a printable character.
        /// </summary>
        /// <param name="syntaxEditor">The SyntaxEditor instance.</param>
        /// <param name="e">The KeyEventArgs instance.</param>
        protected override void OnSyntaxEditorKeyTyped(SyntaxEditor syntaxEditor, KeyTypedEventArgs e)
        {
            TextStream stream = null;
            char kar;
            string key;
            bool show;

            try
            {
                // The base handler runs first, and its processing is not affected by the checks
                // that follow.
                base.OnSyntaxEditorKeyTyped(syntaxEditor, e);

                // After a space, the code checks whether an entity reference ending in ';' was
                // just finished inside the token whose parent key equals StringTable 199333.
                if (e.KeyChar == ' ')
                {
                    stream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);

                    if (stream.Token != null)
                        if (stream.Token.ParentToken != null)
                            if (stream.Token.ParentToken.Key == StringTable.ReadString(199333))
                            {
                                // Offset minus 2 skips the space just typed and reads the
                                // character before it; this stream is disposed right away, apart
                                // from the main stream that the finally block disposes.
                                TextStream SemicolonStream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset - 2);

                                kar = SemicolonStream.Character;

                                SemicolonStream.Dispose();

                                if (kar == ';')
                                {
                                    key = stream.Token.Key;
                                    show = true;

                                    // Depending on the token key, the stream steps back two or
                                    // three tokens to reach the '&' that starts the reference; any
                                    // other key still steps nowhere and suppresses the list.
                                    if (key == StringTable.ReadString(10892))
                                        stream.GoToPreviousToken(2);
                                    else if (key == StringTable.ReadString(199778))
                                        stream.GoToPreviousToken(3);
                                    else
                                        show = false;

                                    // Only when that token is '&' is the attribute-value list
                                    // reopened, using one of the keys of the value branch in
                                    // ShowMemberList.
                                    if (stream.TokenText == "&")
                                    {
                                        if (show)
                                            ShowMemberList(syntaxEditor, StringTable.ReadString(200699));
                                    }
                                }
                            }
                }
                else if (e.KeyChar == ';')
                {
                    // Typing ';' ends an entity reference, so any open list is closed.
                    if (syntaxEditor.IntelliPrompt.MemberList.Visible)
                        syntaxEditor.IntelliPrompt.MemberList.Abort();
                }
            }
            finally
            {
                // Disposes only the stream opened in the space branch; it stays null for every
                // other key.
                if (stream != null)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// Occurs just after the member list is closed.
        /// </summary>
        /// <param name="syntaxEditor">The syntax editor associated with the event.</param>
        /// <param name="e">The data for the event.</param>
        protected override void OnSyntaxEditorIntelliPromptMemberListClosed(SyntaxEditor syntaxEditor, CancelEventArgs e)
        {
            TextStream stream = null;
            try
            {
                // Acts only if the text changed since the element list was last built, and resets
                // the flag so one change chains at most once.
                if (tagJustChanged)
                {
                    tagJustChanged = false;

                    stream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);

                    // If the caret sits on one of these two token kinds, the stream steps back one
                    // token to examine the token before it.
                    if (stream.Token.Key == StringTable.ReadString(199778) || stream.Token.Key == StringTable.ReadString(201173))
                        stream.GoToPreviousToken();

                    if (stream.Token.Key == StringTable.ReadString(199333))
                    {
                        if (stream.TokenText == StringTable.ReadString(200334))
                        {
                            ShowMemberList(syntaxEditor, StringTable.ReadString(200699));
                            return;
                        }
                    }
                    // A second token key gets the same check; unlike the first, it does not return
                    // early, although nothing else follows.
                    if (stream.Token.Key == StringTable.ReadString(199246))
                    {
                        if (stream.TokenText == StringTable.ReadString(200334))
                            ShowMemberList(syntaxEditor, StringTable.ReadString(200699));
                    }
                }
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// Occurs just after that text in the document has changed.
        /// </summary>
        /// <param name="document">The document associated with the event.</param>
        /// <param name="e">The event data.</param>
        protected override void OnDocumentTextChanged(Document document, DocumentModificationEventArgs e)
        {
            // The flag is set before the base handler runs, on every change, whatever its source.
            tagJustChanged = true;
            base.OnDocumentTextChanged(document, e);
        }

        /// <summary>
        /// Handles an explicit completion gesture by the user (Ctrl+J or Ctrl+Space).
        /// </summary>
        /// <param name="syntaxEditor">The SyntaxEditor firing the event.</param>
        public override bool IntelliPromptCompleteWord(SyntaxEditor syntaxEditor)
        {
            // The key of the token at the caret selects the branch; for example, a caret on a
            // "Text" token opens the element list.
            TextStream stream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);
            this.ShowMemberList(syntaxEditor, stream.Token.Key);

            // Returns true even when no list was shown.
            return true;
        }

        /// <summary>
        /// Returns whether the current syntax language supports the IntelliPrompt.MemberList through user interaction.
        /// </summary>
        public override bool IntelliPromptMemberListSupported
        {
            get
            {
                // Always reports member-list support, so completion gestures reach
                // IntelliPromptCompleteWord.
                return true;
            }
        }

        /// <summary>
        /// Sets the <see cref="OutliningNode.CollapsedText"/> on the specified node that is about to be collapsed.
        /// </summary>
        /// <param name="node">The node to be collapsed.</param>
        public override void SetOutliningNodeCollapsedText(OutliningNode node)
        {
            string text, text2, text3, text4;
            string key;

            // This function sets the 'collapsed text' on HTML nodes so that instead of
            //  showing '...' when the node is collapsed, we'll show tag information
            if (node.ParseData != null)
            {
                // The key was set by GetTokenOutliningAction and picks which collapsed text is
                // used.
                key = node.ParseData.Key;

                if (key == "HTML-ScriptStart")
                {
                    // Remove any attributes, etc. but keep the tag name
                    // node.Text could be empty !
                    try
                    {
                        // Keeps the text up to the first '>' and then up to the first space, so
                        // "<div class=\"x\">" gives "<div" before the suffix is added; text
                        // without '>' makes Remove throw, the catch swallows it, and CollapsedText
                        // is left unchanged.
                        text = node.Text.Remove(node.Text.IndexOf('>'));

                        if (text.IndexOf(' ') > -1)
                            text = text.Remove(text.IndexOf(' '));

                        node.CollapsedText = text + StringTable.ReadString(201338);
                    }
                    catch { }
                }
                else if (key == "HTML-CommentStart")
                {
                    // Plain comments collapse to a fixed table string.
                    node.CollapsedText = StringTable.ReadString(200554);
                }
                else if (key == "HTML-Comment-IF-Start")
                {
                    // try to locate text after "<!--" string
                    try
                    {
                        // Removes eight characters from where "<!--" starts, such as "<!--[if " in
                        // "<!--[if IE]>"; the text before "-->" is kept only when "-->" comes
                        // before the first carriage return, otherwise, or with no carriage return
                        // at all, the fallback string is used.
                        text2 = node.Text.Remove(0, node.Text.ToLower().IndexOf(@"<!--") + 8);

                        if (text2.IndexOf("-->") > -1)
                        {
                            if (text2.IndexOf("\r") > text2.IndexOf("-->"))
                            {
                                text2 = text2.Remove(text2.IndexOf("-->"));
                            }
                            else
                                text2 = StringTable.ReadString(199591);
                        }
                        else
                            text2 = StringTable.ReadString(199591);

                        node.CollapsedText = text2;
                    }
                    catch
                    {
                        node.CollapsedText = StringTable.ReadString(199591);
                    }
                }
                else if (key == StringTable.ReadString(201256))
                {
                    // try to locate text after "<![if " string
                    try
                    {
                        // Removes eleven characters from where "<![if " starts and applies the
                        // same first-carriage-return rule as above, this time ending at "]>".
                        text3 = node.Text.Remove(0, node.Text.ToLower().IndexOf(@"<![if ") + 11);

                        if (text3.IndexOf("]>") > -1)
                        {
                            if (text3.IndexOf("\r") > text3.IndexOf("]>"))
                            {
                                text3 = text3.Remove(text3.IndexOf("]>"));
                            }
                            else
                                text3 = StringTable.ReadString(199591);
                        }
                        else
                            text3 = StringTable.ReadString(199591);

                        node.CollapsedText = text3;
                    }
                    catch
                    {
                        node.CollapsedText = StringTable.ReadString(199591);
                    }
                }
                else if (key == StringTable.ReadString(201285))
                {
                    // This key collapses to a fixed table string.
                    node.CollapsedText = StringTable.ReadString(201370);
                }
                else if (key == StringTable.ReadString(198839))
                {
                    // try to locate text after "<!--" string
                    try
                    {
                        // Uses the same eight-character skip past "<!--" as above but cuts at
                        // "]>"; the same carriage-return rule picks between that text and the
                        // fallback.
                        text4 = node.Text.Remove(0, node.Text.ToLower().IndexOf(@"<!--") + 8);

                        if (text4.IndexOf("]>") > -1)
                        {
                            if (text4.IndexOf("\r") > text4.IndexOf("]>"))
                            {
                                text4 = text4.Remove(text4.IndexOf("]>"));
                            }
                            else
                                text4 = StringTable.ReadString(199591);
                        }
                        else
                            text4 = StringTable.ReadString(199591);

                        node.CollapsedText = text4;
                    }
                    catch
                    {
                        node.CollapsedText = StringTable.ReadString(199591);
                    }
                }
                else if (key == StringTable.ReadString(198809))
                {
                    // Both remaining keys map to fixed table strings.
                    node.CollapsedText = StringTable.ReadString(199537);
                }
                else if (key == StringTable.ReadString(198784))
                {
                    node.CollapsedText = StringTable.ReadString(199556);
                }
            }
        }

        /// <summary>
        /// Gets whether the syntax language has the ability to format HTML, XHTML, and ASP.NET code.
        /// </summary>
        public override bool FormattingSupported
        {
            get
            {
                // Always reports formatting support, so the editor calls FormatTextRange.
                return true;
            }
        }

        /// <summary>
        /// Formats the specified text range.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="textRange">The text range.</param>
        public override void FormatTextRange(Document document, TextRange textRange)
        {
            // The selected range is parsed by HtmlAgilityPack on its own, not in the context of
            // the whole document.
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(document.GetSubstring(textRange));

            // The replacement is a single AutoIndent modification covering the whole range, with
            // WriteTag's result as the new text.
            document.ReplaceText(DocumentModificationType.AutoIndent, textRange, WriteTag(doc.DocumentNode));
        }

        private String WriteTag(HtmlNode node)
        {
            return StringTable.ReadString(201379);
        }

        /// <summary>
        /// Loads the tag definitions.
        /// </summary>
        private void LoadStyling()
        {
            // Loads once; a failed load throws to the caller, and the field stays null so the load
            // is tried again on the next call.
            if (xmlHTMLTags == null)
            {
                this.xmlHTMLTags = new XmlDocument();
                this.xmlHTMLTags.Load(MainForm.ApplicationDirectory + StringTable.ReadString(199622));
            }
        }

        /// <summary>
        /// Loads the HTML actions and refreshes the HTML member list.
        /// </summary>
        private void LoadHTMLActions()
        {
            // The XML file is loaded only once, but SetEntitiesList is called on every use; it
            // returns early unless the list is missing or dirty.
            if (xmlHTMLActions == null)
            {
                this.xmlHTMLActions = new XmlDocument();
                this.xmlHTMLActions.Load(MainForm.ApplicationDirectory + @"\Autocompletion\HTMLActions.xml");
            }

            // Runs even when the document was already loaded, so a version or framework change
            // takes effect on the next list request.
            SetEntitiesList();
        }

        // MemberListHTML is for elements until we have something else more generic
        private void SetEntitiesList()
        {
            int imageIndex;
            XmlNodeList xmlNodeList;
            XmlNode typeNode, usage, dtdNode, keyNode;
            string tagValue, usageValue, dtdValue;
            bool cs;

            try
            {
                // Check if a custom language is selected
                if (this.MemberListHTML != null)
                {
                    if (!this.MemberListHTMLdirty)
                        return;
                }

                // Dirty is cleared before the rebuild, so if an exception stops the loop, the
                // partial list stays cached until the next version or framework change.
                this.MemberListHTMLdirty = false;

                this.MemberListHTML = new List<IntelliPromptMemberListItem>();

                // Four fixed entries with image 45 come first, ahead of the items taken from the
                // XML file.
                MemberListHTML.Add(new IntelliPromptMemberListItem(StringTable.ReadString(200468), 45, null, StringTable.ReadString(200485), "-->"));
                MemberListHTML.Add(new IntelliPromptMemberListItem(StringTable.ReadString(201475), 45, null, StringTable.ReadString(201486), StringTable.ReadString(27265)));
                MemberListHTML.Add(new IntelliPromptMemberListItem(StringTable.ReadString(201491), 45, null, StringTable.ReadString(201502), StringTable.ReadString(201507)));
                MemberListHTML.Add(new IntelliPromptMemberListItem(StringTable.ReadString(201514), 45, null, StringTable.ReadString(201531), StringTable.ReadString(27265)));

                // Every item from the XML file below uses image 43.
                imageIndex = 43;

                // The items come from the Character nodes under HTML_EntitiesTypes/Type in the
                // actions file.
                xmlNodeList = this.xmlHTMLActions.SelectNodes("//HTML_EntitiesTypes/Type/Character");
                foreach (XmlNode xmlNode3 in xmlNodeList)
                {
                    cs = true;

                    if ((dtdNode = xmlNode3.Attributes.GetNamedItem("DTD")) != null)
                    {
                        dtdValue = dtdNode.Value;

                        // The same DTD filter as in the element branch of ShowMemberList.
                        if ((dtdValue == "Transitional" && this.HtmlVersion == StatusCode.Five) || (dtdValue == "XHTML1" && this.HtmlVersion == StatusCode.Four))
                        {
                            continue;
                        }
                    }

                    tagValue = usageValue = string.Empty;

                    if ((keyNode = xmlNode3.Attributes.GetNamedItem("Key")) != null)
                    {
                        tagValue = keyNode.Value;

                        // The key is uppercased only while the UpperCaseHtmlTags setting is on and
                        // no reload is pending.
                        if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags && !MainForm.ReloadPending)
                        {
                            tagValue = tagValue.ToUpper();
                        }
                    }

                    // Case sensitivity defaults to true; a value that Convert.ToBoolean cannot
                    // read throws, and the outer catch ends the rebuild.
                    if ((typeNode = xmlNode3.Attributes.GetNamedItem("CaseSensitive")) != null)
                    {
                        cs = Convert.ToBoolean(typeNode.Value);
                    }

                    // character preview
                    if ((usage = xmlNode3.SelectSingleNode(StringTable.ReadString(201566) + branolix.Common.Helper.GetLanguage(true).ToLower() + "']")) == null)
                        usage = xmlNode3.SelectSingleNode("Usage/*");

                    // The Usage child for the current UI language, lowercased, is tried first,
                    // with the first Usage child as fallback; its Symbol text starts the
                    // description.
                    if (usage != null)
                    {
                        if (usage.SelectSingleNode("Symbol") != null)
                        {
                            usageValue = usage.SelectSingleNode("Symbol").InnerText;
                        }
                    }

                    // The description joins the symbol, the key and the manual hint with table
                    // strings between them, and it is built even when no symbol was found.
                    usageValue = usageValue + StringTable.ReadString(201605) + tagValue + StringTable.ReadString(52806) + ImageResources.strFurtherInfosInHtmlManual + StringTable.ReadString(23224);

                    if (tagValue != string.Empty)
                    {
                        // Entries without a Key are dropped; each added item carries its own
                        // case-sensitivity flag.
                        MemberListHTML.Add(new IntelliPromptMemberListItem(tagValue, imageIndex, usageValue, tagValue, string.Empty, cs));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the character entities.
        /// </summary>
        private void LoadEntities()
        {
            StreamReader reader;
            string name;
            int code;
            string tooltip, preview, current, entity;
            bool lastWasSpace;
            int imageIndex;
            int character;

            // Built only on the first call; later calls reuse the list even if the file has
            // changed.
            if (this.MemberListEntities == null)
            {
                this.MemberListEntities = new List<IntelliPromptMemberListItem>();

                // The file is read one character at a time; each '<' starts a new chunk, and each
                // '>' ends one and hands it to the checks below.
                reader = new StreamReader(MainForm.ApplicationDirectory + StringTable.ReadString(201652));
                current = string.Empty;
                entity = string.Empty;
                lastWasSpace = false;
                imageIndex = 44;

                while (!reader.EndOfStream)
                {
                    character = reader.Read();

                    // Resets the chunk, so text between elements never carries into the next
                    // chunk.
                    if (character == '<')
                    {
                        current = string.Empty;
                    }
                    else if (character != '>' && character != '\r' && character != '\n')
                    {
                        // collapse runs of spaces
                        if (character != ' ' || !lastWasSpace)
                        {
                            // Carriage returns and line feeds are dropped, and runs of spaces are
                            // reduced to one.
                            current += (char)character;
                        }
                    }

                    if (character == '>')
                    {
                        // Only chunks starting with the StringTable 201719 prefix are parsed; any
                        // other chunk is discarded at its '>'.
                        if (current.StartsWith(StringTable.ReadString(201719)))
                        {
                            // Drops the seven-character prefix. The name runs up to the first
                            // space, and the code is the number between '#' and ';'. For example,
                            // "nbsp ... &#160; ..." gives name "nbsp" and code 160.
                            entity = current.Remove(0, 7);
                            // Trimming after the removal puts the entity name first, so the name
                            // can be read up to the first space.
                            entity = entity.Trim();

                            // Chunks whose remainder starts with StringTable 201734 are skipped.
                            if (!entity.StartsWith(StringTable.ReadString(201734)))
                            {
                                name = entity.Substring(0, entity.IndexOf(' '));
                                entity = entity.Remove(0, entity.IndexOf('#') + 1);
                                // A chunk without ' ', '#' or ';' makes Substring or Convert
                                // throw, and no catch is present here.
                                code = Convert.ToInt32(entity.Substring(0, entity.IndexOf(';')));
                                preview = ((char)code).ToString();

                                // A non-breaking space preview is replaced with a table string
                                // rather than shown as a blank character.
                                if (preview[0] == '\u00A0')
                                {
                                    preview = StringTable.ReadString(201737);
                                }
                                else if (preview == StringTable.ReadString(10474))
                                {
                                    preview = StringTable.ReadString(10984);
                                }

                                // The tooltip frames the preview, then adds the rest of the entry
                                // from three characters past the StringTable 201776 marker, with
                                // trailing spaces and hyphens trimmed.
                                tooltip = ImageResources.strCharTooltipPreview + StringTable.ReadString(201744) + preview + StringTable.ReadString(201755);
                                tooltip += entity.Remove(0, entity.IndexOf(StringTable.ReadString(201776)) + 3);
                                tooltip = tooltip.TrimEnd(' ', '-');
                                tooltip = tooltip.Replace(StringTable.ReadString(25090), StringTable.ReadString(201783));

                                // The item shows the name between the 10474 and 10477 strings, but
                                // completion inserts only the name and the 10477 suffix.
                                MemberListEntities.Add(new IntelliPromptMemberListItem(StringTable.ReadString(10474) + name + StringTable.ReadString(10477), imageIndex, tooltip, name + StringTable.ReadString(10477), string.Empty));
                            }
                        }
                        else
                        {
                            // A chunk without the prefix is discarded at its closing '>'.
                            current = string.Empty;
                        }
                    }

                    // Updated after every character, so a space directly following a kept space is
                    // dropped.
                    lastWasSpace = character == ' ';
                }

                // Closed only after the whole file has been read.
                reader.Close();
            }
        }
    }
}
