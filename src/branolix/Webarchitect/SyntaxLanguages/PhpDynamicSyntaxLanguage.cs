/*
 * Supplies PHP editing help for a syntax editor: completion lists, descriptions and parameter tips
 * for functions, and outlining regions with their collapsed text. All function data comes from one
 * XML document that Init_XmlDoc loads from the application directory on first use and caches in
 * _xmlDoc, and every lookup calls Init_XmlDoc before querying it. Typing goes through
 * OnSyntaxEditorKeyTyped, which finds the word at the caret with the two text-stream helpers, may
 * open a parameter tip, and then fills the member list through AppendMemberListProgress and
 * AppendMemberList. Descriptions and tips are markup strings built by the two
 * GetMemberListFurtherInformations overloads: one formats a signature and can highlight a
 * parameter, the other adds a manual link. Most lookup failures are caught, and the method then
 * returns an empty string or false, or does nothing.
 */
namespace branolix.Webarchitect.SyntaxLanguages
{
    using ActiproSoftware.Shared;
    using ActiproSoftware.SyntaxEditor;
    using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
    using App.Resources;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public class PhpDynamicSyntaxLanguage : DynamicOutliningSyntaxLanguage
    {
        /// <summary>
        /// Null until the first Init_XmlDoc call, then shared by every lookup in this instance and
        /// never reloaded.
        /// </summary>
        private XmlDocument _xmlDoc;
        /// <summary>
        /// Completion items from the latest AppendMemberList call, which AppendMemberListProgress
        /// copies into the editor's member list.
        /// </summary>
        private List<IntelliPromptMemberListItem> _memberList = new List<IntelliPromptMemberListItem>();

        public PhpDynamicSyntaxLanguage()
        {
        }

        /// <summary>
        /// Passes the language key and the secure flag straight to the base language.
        /// </summary>
        public PhpDynamicSyntaxLanguage(string key, bool secure)
            : base(key, secure)
        {
        }

        /// <summary>
        /// Returning true lets the editor use member lists for this language.
        /// </summary>
        public override bool IntelliPromptMemberListSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Loads the document only while the field is null, so any caller can call it before a
        /// query. The field is set before Load runs, so if Load throws, later calls skip loading
        /// and query an empty document.
        /// </summary>
        private void Init_XmlDoc()
        {
            if (_xmlDoc == null)
            {
                _xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as DTDs or
                // entities that the file refers to.
                _xmlDoc.XmlResolver = null;
                // The path is the application directory joined directly to a table string, with no
                // separator added here.
                _xmlDoc.Load(MainForm.ApplicationDirectory + StringTable.ReadString(202466));
            }
        }

        /// <summary>
        /// Runs two XPath queries for the typed word and turns each result node's named attribute
        /// into a completion item. Items from the first query get image index 15 and items from the
        /// second get 19, both indexes into the image list that AppendMemberListProgress assigns.
        /// Any exception is swallowed, so _memberList keeps whatever was added before the failure.
        /// </summary>
        private void AppendMemberList(string wordToComplete)
        {
            // Holds the image index for the query in progress and is set again before each loop.
            int TOKEN_KEY_METHOD = 0;

            XmlNodeList nodeList = null;
            string nodeValue = string.Empty;

            XmlNode attribNameRoot;
            XmlNode attribNameRoot2;
            string nodeValue2 = string.Empty;


            try
            {

                // An empty word, or one that contains this table string, adds nothing.
                if ((wordToComplete == string.Empty) || (wordToComplete.Contains(StringTable.ReadString(9484))))
                {
                    return;
                }



                // Setup the member list values and images
                Init_XmlDoc();
                // A new list here drops the items from the previous lookup.
                _memberList = new List<IntelliPromptMemberListItem>();



                TOKEN_KEY_METHOD = 15;
                // The typed word is placed directly between the two table strings to form the
                // XPath expression.
                nodeList = _xmlDoc.SelectNodes(StringTable.ReadString(202523) + wordToComplete + StringTable.ReadString(202584));

                foreach (XmlNode node1 in nodeList)
                {
                    nodeValue = string.Empty;
                    attribNameRoot = node1.Attributes.GetNamedItem(StringTable.ReadString(20590));
                    if (attribNameRoot != null)
                    {
                        nodeValue = attribNameRoot.Value;
                    }
                    // Nodes without the attribute, or with an empty value, add no item.
                    if (nodeValue != string.Empty)
                    {
                        // The fourth argument is the value with every occurrence of the typed word
                        // removed: word "str" and value "strlen" give "len", while "strstr" gives
                        // an empty string.
                        _memberList.Add(new IntelliPromptMemberListItem(nodeValue, TOKEN_KEY_METHOD, string.Empty, nodeValue.Replace(wordToComplete, string.Empty), string.Empty));
                    }
                }


                // Same steps as the first loop, with a different query prefix and image index 19.
                TOKEN_KEY_METHOD = 19;
                nodeList = _xmlDoc.SelectNodes(StringTable.ReadString(202591) + wordToComplete + StringTable.ReadString(202584));

                foreach (XmlNode node2 in nodeList)
                {
                    nodeValue2 = string.Empty;
                    attribNameRoot2 = node2.Attributes.GetNamedItem(StringTable.ReadString(20590));
                    if (attribNameRoot2 != null)
                    {
                        nodeValue2 = attribNameRoot2.Value;
                    }
                    if (nodeValue2 != string.Empty)
                    {
                        _memberList.Add(new IntelliPromptMemberListItem(nodeValue2, TOKEN_KEY_METHOD, string.Empty, nodeValue2.Replace(wordToComplete, string.Empty), string.Empty));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills in the description only when an item is highlighted. It looks the item up by its
        /// text, so items with the same text get the same description.
        /// </summary>
        protected override void OnSyntaxEditorIntelliPromptMemberListItemDescriptionRequested(SyntaxEditor syntaxEditor, EventArgs e)
        {
            string textItem = string.Empty;
            string info = string.Empty;


            if (syntaxEditor.IntelliPrompt.MemberList.SelectedItem != null)
            {
                // get the current highlighted list item
                textItem = syntaxEditor.IntelliPrompt.MemberList.SelectedItem.Text;

                // get more information for this member by it's name
                info = GetMemberListDescription(textItem);

                // set more information on current list item
                syntaxEditor.IntelliPrompt.MemberList.SelectedItem.Description = info;
            }
        }

        protected override void OnSyntaxEditorTriggerActivated(SyntaxEditor syntaxEditor, TriggerEventArgs e)
        {
        }

        /// <summary>
        /// Finds the range of the word the caret is in or has just finished. Inside a token it
        /// returns that token's full range. At a token start it looks at the previous token and
        /// returns its range only when its key matches the table string. At offset 0, or when the
        /// key does not match, it returns TextRange.Deleted.
        /// </summary>
        private TextRange GetTextRange_Improved(ActiproSoftware.SyntaxEditor.SyntaxEditor ed)
        {
            TextRange textRange = TextRange.Deleted;
            TextStream tStream = ed.Document.GetTextStream(ed.Caret.Offset);

            //Check if token is at token start
            if (tStream.IsAtTokenStart)
            {
                switch (tStream.Offset)
                {
                    case 0:
                        break;
                    default:
                        tStream.GoToPreviousToken();
                        // Only a previous token with this key counts as the word being completed.
                        if (tStream.Token.Key == StringTable.ReadString(202644))
                        {
                            textRange = tStream.Token.TextRange;
                        }
                        break;
                }
            }

            // get wordstart for current text (e.g. when writing php function)
            else
            {
                tStream.GoToCurrentTokenStart();
                textRange = tStream.Token.TextRange;
            }
            return textRange;
        }

        /// <summary>
        /// Moves the stream the same way as GetTextRange_Improved but does not check the key, so at
        /// a token start its TokenText is always the previous token's text, even when the range
        /// from that method is Deleted.
        /// </summary>
        private TextStream GetTextStream(ActiproSoftware.SyntaxEditor.SyntaxEditor ed)
        {
            TextStream tStream;

            tStream = ed.Document.GetTextStream(ed.Caret.Offset);

            if (tStream.IsAtTokenStart)
            {
                switch (tStream.Offset)
                {
                    case 0:
                        break;
                    default:
                        tStream.GoToPreviousToken();
                        break;
                }
            }

            // get wordstart for current text (e.g. when writing php function)
            else
            {
                tStream.GoToCurrentTokenStart();
            }
            return tStream;
        }

        /// <summary>
        /// Builds the manual-link part of a description. It takes the language-specific node,
        /// replaces a placeholder in its text with manualName, and wraps the result in table
        /// strings and the localized link label. Returns an empty string when the node is missing
        /// or an exception occurs.
        /// </summary>
        private string GetMemberListFurtherInformations(string wordToComplete)
        {
            string ret;
            string language;
            string manualName;
            XmlNode node;
            string infoFurther;

            try
            {
                ret = string.Empty;
                // The language code chooses which node is read, so each UI language can have its
                // own manual text.
                language = branolix.Common.Helper.GetLanguage(true);
                // The word with one table string replaced by another is what goes into the link,
                // not the word as typed.
                manualName = wordToComplete.Replace(StringTable.ReadString(22963), StringTable.ReadString(12807));

                Init_XmlDoc();

                node = _xmlDoc.SelectSingleNode(StringTable.ReadString(202675) + language + StringTable.ReadString(28037));
                if (node != null)
                {
                    infoFurther = node.InnerText;
                    infoFurther = infoFurther.Replace(StringTable.ReadString(52614), manualName);
                    ret = ret + StringTable.ReadString(202702) + infoFurther + StringTable.ReadString(52806) + ImageResources.strFurtherInfosInPhpManual + StringTable.ReadString(23224);
                }
            }
            catch
            {
                // do nothing
                return string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// Builds the member-list description: one formatted signature for each matching node, with
        /// markIndex -1 so that no parameter is highlighted. The manual link is added only when at
        /// least one signature produced text. Exceptions give an empty string.
        /// </summary>
        private string GetMemberListDescription(string wordToComplete)
        {
            string ret;
            XmlNodeList nodeList;

            try
            {
                ret = string.Empty;

                Init_XmlDoc();

                nodeList = _xmlDoc.SelectNodes(StringTable.ReadString(202731) + wordToComplete + StringTable.ReadString(202768));
                foreach (XmlNode node in nodeList)
                {
                    ret += GetMemberListFurtherInformations(wordToComplete, node.InnerText, -1);
                }
                if (ret != string.Empty)
                {
                    ret += GetMemberListFurtherInformations(wordToComplete);
                }
            }
            catch
            {
                // do nothing
                return string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// Formats one signature as markup. It splits info on a separator and drops empty pieces.
        /// For each piece whose lookup node has the named attribute, it puts that value and a
        /// separator in front of the piece. It then joins the pieces and wraps the piece at
        /// markIndex in highlight strings. For example, three pieces with markIndex 1 give piece0,
        /// separator, open, piece1, close, separator, piece2, and markIndex -1 highlights nothing.
        /// </summary>
        private string GetMemberListFurtherInformations(string wordToComplete, string info, int markIndex)
        {
            string ret;
            string[] arr;
            StringBuilder builder;
            int i;
            XmlNode node;
            XmlNode furtherNode;
            try
            {
                ret = string.Empty;

                arr = info.Split(new string[] { StringTable.ReadString(26057) }, StringSplitOptions.RemoveEmptyEntries);

                Init_XmlDoc();
                builder = new StringBuilder();

                builder.Append(StringTable.ReadString(202797));
                builder.Append(StringTable.ReadString(202904));
                // The word is escaped so that its characters are not read as markup in the
                // tooltip.
                builder.Append(string.Format(StringTable.ReadString(202991), ActiproSoftware.SyntaxEditor.IntelliPrompt.EscapeMarkupText(wordToComplete)));
                builder.Append(StringTable.ReadString(125714));

                for (i = 0; i < arr.Length; i++)
                {
                    // The lookup uses the raw piece, before any prefix is added on the next lines.
                    node = _xmlDoc.SelectSingleNode(StringTable.ReadString(202731) + wordToComplete + StringTable.ReadString(203066) + arr[i] + StringTable.ReadString(28037));
                    if (node != null)
                    {
                        furtherNode = node.Attributes.GetNamedItem(StringTable.ReadString(73527));
                        if (furtherNode != null)
                        {
                            // The piece in the array is changed here, and the prefixed text is
                            // what gets escaped and appended below.
                            arr[i] = furtherNode.Value + StringTable.ReadString(8695) + arr[i];
                        }
                    }
                    // The separator goes before every piece except the first.
                    if (i > 0)
                    {
                        builder.Append(StringTable.ReadString(25090));
                    }
                    // The open and close strings are added only at the piece whose index equals
                    // markIndex, so an index at or past the piece count highlights nothing.
                    if (markIndex == i)
                    {
                        builder.Append(StringTable.ReadString(10876));
                    }
                    builder.Append(ActiproSoftware.SyntaxEditor.IntelliPrompt.EscapeMarkupText(arr[i]));
                    if (markIndex == i)
                    {
                        builder.Append(StringTable.ReadString(10883));
                    }
                }
                builder.Append(StringTable.ReadString(203107));

                ret = builder.ToString();
            }
            catch
            {
                // do nothing
                return string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// A parameter-index change always forces a refresh. When the selected entry changed, the
        /// tip is measured again at its current location so that it fits the new content.
        /// </summary>
        protected override void OnSyntaxEditorIntelliPromptParameterInfoParameterIndexChanged(SyntaxEditor syntaxEditor, EventArgs e)
        {
            if (RefreshParameterInfo(syntaxEditor, true))
            {
                IntelliPromptParameterInfo parameterInfo = syntaxEditor.IntelliPrompt.ParameterInfo;
                Rectangle bounds = syntaxEditor.IntelliPrompt.ParameterInfo.Bounds;
                bool success = parameterInfo.MeasureAndResize(bounds.Location);
            }
        }

        /// <summary>
        /// Acts only while the tip is visible and its Context is a string, which
        /// ShowParameterInfoForFunction sets to the method name. Without force it acts only when
        /// the current entry is null. It sets the selection to the parameter index plus one, capped
        /// at the last entry: parameter index 1 with two entries gives min(2, 1) = 1. Returns true
        /// only when it set the selection.
        /// </summary>
        private bool RefreshParameterInfo(SyntaxEditor editor, bool force)
        {
            if (editor.IntelliPrompt.ParameterInfo.Visible)
            {
                if (editor.IntelliPrompt.ParameterInfo.Context is string)
                {
                    if (force || (editor.IntelliPrompt.ParameterInfo.Info[editor.IntelliPrompt.ParameterInfo.SelectedIndex] == null))
                    {
                        string memberText = (string)editor.IntelliPrompt.ParameterInfo.Context;
                        editor.IntelliPrompt.ParameterInfo.SelectedIndex = Math.Min(editor.IntelliPrompt.ParameterInfo.ParameterIndex + 1, editor.IntelliPrompt.ParameterInfo.Info.Count - 1);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the selected tip entry: it reads the method's signature nodes again, takes the
        /// node at the selected index, and formats it with the current parameter highlighted. Any
        /// exception is swallowed and the entry is left as it was.
        /// </summary>
        protected override void OnSyntaxEditorIntelliPromptParameterInfoSelectedIndexChanged(SyntaxEditor syntaxEditor, EventArgs e)
        {
            string memberText = string.Empty;
            XmlNodeList nodeList = null;
            string info = string.Empty;


            try
            {
                memberText = (string)syntaxEditor.IntelliPrompt.ParameterInfo.Context;
                Init_XmlDoc();

                nodeList = _xmlDoc.SelectNodes(StringTable.ReadString(202731) + memberText + StringTable.ReadString(202768));
                info = string.Empty;
                if (nodeList != null)
                {
                    // The index is capped with Math.Min against the node count before InnerText is
                    // read.
                    info = nodeList[Math.Min(syntaxEditor.IntelliPrompt.ParameterInfo.SelectedIndex, nodeList.Count)].InnerText;
                }

                syntaxEditor.IntelliPrompt.ParameterInfo.Info[syntaxEditor.IntelliPrompt.ParameterInfo.SelectedIndex] = GetMemberListFurtherInformations(memberText, info, syntaxEditor.IntelliPrompt.ParameterInfo.ParameterIndex);
            }
            catch
            {
                //..do nothing
            }
        }

        /// <summary>
        /// Walks backward from the caret to find the opening parenthesis of the call around it. The
        /// search covers at most 500 characters: caret 1200 gives a limit of 700, and caret 300
        /// gives 0. The first opening token found sets startOffset to its end and ends the search.
        /// Returns false when none is found, otherwise whatever ShowParameterInfoForFunction
        /// returns.
        /// </summary>
        public override bool ShowIntelliPromptParameterInfo(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor)
        {
            int minimumOffset;
            int startOffset;
            TextStream textStream;
            bool closingParensEncountered;
            IToken token;


            // Limit how far back we will search
            minimumOffset = Math.Max(0, syntaxEditor.Caret.Offset - 500);

            // Init variables
            startOffset = -1;
            textStream = syntaxEditor.Document.GetTextStream(syntaxEditor.Caret.Offset);
            // Starting at the token start makes the reverse reads begin on a whole token.
            textStream.GoToCurrentTokenStart();
            closingParensEncountered = false;

            // Find each token moving backwards, keeping track of parentheses
            while (textStream.Offset > minimumOffset)
            {
                token = textStream.ReadTokenReverse();

                if ((token.Key == StringTable.ReadString(201835)) || (token.Key == StringTable.ReadString(202190)))
                {
                    // For tokens with either of these keys the stream jumps to the matching token,
                    // so a balanced inner section is skipped rather than searched.
                    bool success = textStream.GoToPreviousMatchingToken(token);
                }
                // Found opening parenthesis
                else if (token.Key == StringTable.ReadString(203120))
                {
                    // Function call found
                    startOffset = token.EndOffset;
                    // Setting the flag makes the loop stop at the first opening token found.
                    closingParensEncountered = true;
                }

                if (closingParensEncountered)
                {
                    break;
                }
            }

            // Show based on startOffset
            if (startOffset != -1)
            {
                return ShowParameterInfoForFunction(syntaxEditor, startOffset);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the parameter tip for the call whose "(" ends just before startOffset. It requires
        /// an OpenParenthesis token preceded by an Identifier, and returns false otherwise. It adds
        /// one entry per method node with that name and shows the tip only when at least one entry
        /// exists. Exceptions return false.
        /// </summary>
        private bool ShowParameterInfoForFunction(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor, int startOffset)
        {
            TextStream textStream;
            string methodName;
            XmlNodeList nodeList;
            XmlNode infoItem;
            TextRange textRange;
            int lineIndex;

            try
            {
                // Always start fresh
                syntaxEditor.IntelliPrompt.ParameterInfo.Hide();

                // Always reset any pre-existing information
                syntaxEditor.IntelliPrompt.ParameterInfo.Info.Clear();
                // Selection is reset to 0 because the entries are rebuilt from scratch below.
                syntaxEditor.IntelliPrompt.ParameterInfo.SelectedIndex = 0;

                textStream = syntaxEditor.Document.GetTextStream(startOffset);
                // Aligning to a token start makes the next step land on the parenthesis token
                // itself.
                if (!textStream.IsAtTokenStart)
                {
                    textStream.GoToCurrentTokenStart();
                }
                bool success = textStream.GoToPreviousToken(); // Skip the opening parens
                if (textStream.Token.Key != "OpenParenthesis")
                {
                    return false;
                }

                // Get the method name
                success = textStream.GoToPreviousToken();
                if (textStream.Token.Key != "Identifier")
                {
                    return false;
                }
                // The identifier's text becomes the name used in the XPath query and the tip's
                // Context.
                methodName = textStream.TokenText;







                if (!string.IsNullOrEmpty(methodName))
                {
                    Init_XmlDoc();

                    // The method name goes directly into the attribute test of the query.
                    nodeList = _xmlDoc.SelectNodes(@"PhpXDoc/functions/method[@name='" + methodName + @"']");
                    foreach (XmlNode node in nodeList)
                    {
                        infoItem = node;


                        // Get information for this parameter list
                        textRange = new TextRange(startOffset);
                        // startOffset - 1 is the "(" position, and the range ends one past its
                        // matching ")": for "foo(a, b)" with "(" at 3, the range is 4 to 9.
                        textStream.Offset = startOffset - 1;
                        if (textStream.GoToNextMatchingToken(textStream.Token))
                        {
                            textRange = new TextRange(startOffset, textStream.Offset + 1);
                        }
                        else
                        {
                            // Can't find a closing parens, just go until the next line break
                            lineIndex = syntaxEditor.Document.Lines.IndexOf(startOffset);
                            // Math.Max keeps the range at least one character long when the line
                            // ends at startOffset.
                            textRange = new TextRange(startOffset, Math.Max(startOffset + 1, syntaxEditor.Document.Lines[lineIndex].EndOffset));
                        }
                        syntaxEditor.IntelliPrompt.ParameterInfo.ValidTextRange = textRange;
                        syntaxEditor.IntelliPrompt.ParameterInfo.CloseDelimiterCharacter = ')';
                        // Recomputes which parameter the caret is in within the new range; the
                        // result is not used.
                        bool success2 = syntaxEditor.IntelliPrompt.ParameterInfo.UpdateParameterIndex();

                        // Each overload adds an entry: its signature with parameter 0 highlighted,
                        // followed by the manual link. The range, close character and Context are
                        // set again on each pass with the same values.
                        int indexAdded = syntaxEditor.IntelliPrompt.ParameterInfo.Info.Add(GetMemberListFurtherInformations(methodName, infoItem.InnerText, 0) + GetMemberListFurtherInformations(methodName));

                        // Set context to managed method name so we don't need to
                        //  re-draw the parameter info tip every time the caret position changes
                        syntaxEditor.IntelliPrompt.ParameterInfo.Context = methodName;
                    }
                }

                // Show
                if (syntaxEditor.IntelliPrompt.ParameterInfo.Info.Count > 0)
                {
                    syntaxEditor.IntelliPrompt.ParameterInfo.Show(startOffset);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Silently fail on Exceptions
                return false;
            }
        }

        /// <summary>
        /// Reacts to typed keys. "(" opens a tip at the caret, ")" searches back for the call
        /// around it, and "," does the same only when no tip is visible and the current token is in
        /// the named lexical state. Every accepted key, Backspace included, then goes on to the
        /// word-completion check.
        /// </summary>
        protected override void OnSyntaxEditorKeyTyped(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor, ActiproSoftware.SyntaxEditor.KeyTypedEventArgs e)
        {
            TextRange textRange;
            TextStream textStream;
            int wordLength;
            string fooStr;


            // Keys other than letters, digits, underscore, Backspace, parentheses and comma return
            // at once, so whitespace and operators never open a list.
            if ((!char.IsLetterOrDigit(e.KeyChar)) && (e.KeyChar != '_')
                && (e.KeyData != Keys.Back) && (e.KeyChar != '(') && (e.KeyChar != ')') && (e.KeyChar != ','))
            {
                return;
            }

            // The word range and the stream are captured before the switch, based on the caret
            // position at the moment the key was typed.
            textRange = GetTextRange_Improved(syntaxEditor);
            textStream = GetTextStream(syntaxEditor);


            switch (e.KeyChar)
            {
                case '(':
                    // A caret at offset 0 or 1 is too close to the start of the document for a
                    // call name plus "(".
                    if (syntaxEditor.Caret.Offset > 1)
                    {
                        bool success2 = ShowParameterInfoForFunction(syntaxEditor, syntaxEditor.Caret.Offset);
                    }
                    break;
                case ')':
                    if (syntaxEditor.Caret.Offset > 1)
                    {
                        bool success = ShowIntelliPromptParameterInfo(syntaxEditor);
                    }
                    break;
                case ',':
                    if (!syntaxEditor.IntelliPrompt.ParameterInfo.Visible)
                    {
                        if (syntaxEditor.Caret.Offset > 1)
                        {
                            if (syntaxEditor.SelectedView.GetCurrentToken().LexicalState == this.LexicalStates[StringTable.ReadString(11285)])
                            {
                                bool success2 = ShowIntelliPromptParameterInfo(syntaxEditor);
                            }
                        }
                    }
                    break;
            }


            // A word must span at least three characters: typing "st" shows no list, "str" does.
            wordLength = 3;
            if (textRange.StartOffset >= 0 && textRange.Length >= wordLength)
            {
                // exclude when foo[] -> [] or {}
                if (textRange.StartOffset > 0 && syntaxEditor.Document.GetSubstring(textRange.StartOffset - 1, 1) == StringTable.ReadString(52655))
                {
                    return;
                }
                // Reads the two characters before the word, or an empty string when the word
                // starts before offset 2, which cannot match either table string.
                fooStr = textRange.StartOffset >= 2 ? syntaxEditor.Document.GetSubstring(textRange.StartOffset - 2, 2) : string.Empty;
                if (fooStr == StringTable.ReadString(203188) || fooStr == StringTable.ReadString(203193))
                {
                    return;
                }
                // The text of the token at the stream is the word being looked up.
                AppendMemberListProgress(syntaxEditor, textRange.StartOffset, textRange.Length, textStream.TokenText);
            }
        }

        /// <summary>
        /// Clears the editor's member list, resets its allowed characters and sets the reflection
        /// image list, which indexes 15 and 19 from AppendMemberList refer to. It then rebuilds the
        /// items for the word and copies them in. A non-empty list is shown with its first item
        /// selected; an empty list is closed only if it is visible.
        /// </summary>
        private void AppendMemberListProgress(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor, int textStartOffset, int textLength, string wordToComplete)
        {
            IntelliPromptMemberList memberList;


            memberList = syntaxEditor.IntelliPrompt.MemberList;
            memberList.ResetAllowedCharacters();
            memberList.ImageList = SyntaxEditor.ReflectionImageList;
            memberList.Clear(); //' clear old entries

            AppendMemberList(wordToComplete);
            // Copies the items into the editor's list, so later changes to _memberList do not
            // affect what is shown.
            memberList.AddRange(_memberList.ToArray());

            if (memberList.Count > 0)
            {
                memberList.Show();
                if (wordToComplete != string.Empty)
                {
                    memberList.SelectedItem = memberList[0];
                }
            }
            else if (memberList.Count == 0)
            {
                if (memberList.Visible)
                {
                    memberList.Abort();
                }
            }
        }

        /// <summary>
        /// Runs the same lookup as typing does, but skips the length and preceding-character
        /// checks, and reports true even when no items were found.
        /// </summary>
        public override bool IntelliPromptCompleteWord(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor)
        {
            TextRange textRange;
            TextStream textStream;

            textRange = GetTextRange_Improved(syntaxEditor);
            textStream = GetTextStream(syntaxEditor);
            AppendMemberListProgress(syntaxEditor, textRange.StartOffset, textRange.Length, textStream.TokenText);
            return true;
        }

        /// <summary>
        /// Decides whether the current token starts or ends an outlining region. The token is
        /// peeked, not consumed. Two keys start and end regions under one outlining key. The other
        /// two keys start and end regions under a second key, but look past whitespace and may
        /// switch to a third key or suppress the region. The stream position is always restored, so
        /// the caller's scan does not move.
        /// </summary>
        public override void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction)
        {
            IToken token;
            int position;
            IToken lookAheadToken;


            token = tokenStream.Peek();

            lookAheadToken = null;

            if (token.Key == StringTable.ReadString(201796))
            {
                outliningKey = StringTable.ReadString(201925);
                tokenAction = OutliningNodeAction.Start;
            }
            else if (token.Key == StringTable.ReadString(201835))
            {
                outliningKey = StringTable.ReadString(201925);
                tokenAction = OutliningNodeAction.End;
            }
            else if (token.Key == StringTable.ReadString(201285))
            {
                outliningKey = StringTable.ReadString(201944);
                tokenAction = OutliningNodeAction.Start;

                // remember where we are
                position = tokenStream.Position;
                lookAheadToken = null;

                // look forward to check for another preceding open block
                if (tokenStream.FindNonWhitespace(true) == true)
                {
                    lookAheadToken = tokenStream.Peek();
                }

                // restore position
                tokenStream.Position = position;

                // if something follows the open block
                if ((lookAheadToken != null)
                    && (tokenStream.Document.GetSubstring(lookAheadToken.TextRange).Trim() == StringTable.ReadString(8877)))
                {
                    // skip to there and check whether another open block preceeds
                    tokenStream.Position = position + 2;
                    if (tokenStream.FindNonWhitespace(true) == true)
                    {
                        lookAheadToken = tokenStream.Peek();
                    }
                    if ((lookAheadToken != null)
                        && (tokenStream.Document.GetSubstring(lookAheadToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(203198))))
                    {
                        // A following token that starts with this string recasts the start under
                        // the third key, which SetOutliningNodeCollapsedText handles separately.
                        outliningKey = StringTable.ReadString(201256);
                        tokenAction = OutliningNodeAction.Start;
                    }
                    else
                    {
                        // None means no region starts here at all.
                        tokenAction = OutliningNodeAction.None;
                    }
                }
                tokenStream.Position = position;
            }
            else if (token.Key == StringTable.ReadString(201876))
            {
                outliningKey = StringTable.ReadString(201944);
                tokenAction = OutliningNodeAction.End;


                // remember where we are
                position = tokenStream.Position;
                lookAheadToken = null;

                // look forward to check for another preceding close block
                if (tokenStream.FindNonWhitespace(false) == true)
                {
                    lookAheadToken = tokenStream.Peek();
                }

                // restore position
                tokenStream.Position = position;

                // if something is above the close block check for end comment start
                if ((lookAheadToken != null) && (tokenStream.Document.GetSubstring(lookAheadToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(203211))))
                {
                    // skip to there and check whether another open block preceeds
                    tokenStream.Position = position - 2;
                    if (tokenStream.FindNonWhitespace(false) == true)
                    {
                        lookAheadToken = tokenStream.Peek();
                    }
                    if (lookAheadToken != null)
                    {
                        // Only when both earlier tokens match does the end become an end under the
                        // third key; otherwise it stays an end under the second key.
                        if (tokenStream.Document.GetSubstring(lookAheadToken.TextRange).Trim().ToLower().StartsWith(StringTable.ReadString(8877)))
                        {
                            outliningKey = StringTable.ReadString(201256);
                            tokenAction = OutliningNodeAction.End;
                        }
                    }
                }
                tokenStream.Position = position;
            }
        }

        /// <summary>
        /// Restores the default line comment delimiter "//".
        /// </summary>
        public override void ResetLineCommentDelimiter()
        {
            this.LineCommentDelimiter = @"//";
        }

        /// <summary>
        /// Serialized only when the delimiter differs from the table string.
        /// </summary>
        public override bool ShouldSerializeLineCommentDelimiter()
        {
            return this.LineCommentDelimiter != StringTable.ReadString(22467);
        }

        /// <summary>
        /// Sets the text shown for a collapsed region based on the node's ParseData key. Regions
        /// under the second key get fixed text. Regions under the third key show the text after a
        /// marker, cut at a terminator. Nodes with no ParseData, or with any other key, keep their
        /// default text.
        /// </summary>
        public override void SetOutliningNodeCollapsedText(OutliningNode node)
        {
            TokenCollection tokens;
            string sayText;

            tokens = node.Document.Tokens;

            if (node.ParseData != null)
            {
                if (node.ParseData.Key == StringTable.ReadString(201285))
                {
                    node.CollapsedText = StringTable.ReadString(201370);
                }
                else if (node.ParseData.Key == StringTable.ReadString(201256))
                {
                    try
                    {
                        // Removes everything up to the marker index plus 11: a marker at 4 removes
                        // the first 15 characters, and a missing marker (index -1) removes the
                        // first 10.
                        sayText = node.Text.Remove(0, node.Text.ToLower().IndexOf(StringTable.ReadString(201347)) + 11);

                        // The text is cut at the first terminator only when the other string
                        // appears after it; otherwise the fixed fallback text is used.
                        if ((sayText.IndexOf(StringTable.ReadString(199584)) > -1)
                            && (sayText.IndexOf(StringTable.ReadString(8965)) > sayText.IndexOf(StringTable.ReadString(199584))))
                        {
                            sayText = sayText.Remove(sayText.IndexOf(StringTable.ReadString(199584)));
                        }
                        else
                        {
                            sayText = StringTable.ReadString(199591);
                        }

                        node.CollapsedText = sayText;
                    }
                    catch
                    {
                        // Any exception, such as text shorter than the count to remove, falls back
                        // to the same fixed text.
                        node.CollapsedText = StringTable.ReadString(199591);
                    }
                }
            }
        }
    }
}
