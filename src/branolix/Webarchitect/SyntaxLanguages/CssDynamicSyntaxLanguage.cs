using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using branolix.Webarchitect.Resources;

namespace branolix.Webarchitect.SyntaxLanguages
{
    /// <summary>
    /// The CSS language: besides the dynamic language read from its definition file, it knows the
    /// CSS properties and their values (the Property elements of that file) and lists them in the
    /// editor's member list.
    /// </summary>
    public class CssDynamicSyntaxLanguage : DynamicOutliningSyntaxLanguage
    {
        /// <summary>property name -> the values it takes</summary>
        private readonly SortedDictionary<string, string[]> properties = new SortedDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public CssDynamicSyntaxLanguage() { }
        public CssDynamicSyntaxLanguage(string key, bool secure) : base(key, secure) { }

        /// <summary>The property names read by LoadPropertyTypeNames.</summary>
        public ICollection<string> PropertyNames
        {
            get { return properties.Keys; }
        }

        /// <summary>
        /// Reads the properties and their values from the CSS language definition file beside the
        /// program (Property elements: Key, and Values separated by blanks).
        /// </summary>
        public void LoadPropertyTypeNames()
        {
            LoadPropertyTypeNames(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + strings_languages.css_language_css);
        }

        public void LoadPropertyTypeNames(string fileName)
        {
            properties.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement element in doc.SelectNodes("//Property[@Key]"))
            {
                properties[element.GetAttribute("Key")] = element.GetAttribute("Values").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>Shows the property names in the member list.</summary>
        public void ShowPropertyMemberList(SyntaxEditor syntaxEditor)
        {
            IntelliPromptMemberList memberList = syntaxEditor.IntelliPrompt.MemberList;
            memberList.Clear();
            foreach (string name in properties.Keys)
            {
                memberList.Add(new IntelliPromptMemberListItem(name, 0, null, name + ": ", ";"));
            }
            memberList.Show();
        }

        /// <summary>
        /// Shows the values of the property before the caret (the last name followed by a colon,
        /// or the name alone, on the caret's line) in the member list.
        /// </summary>
        public void ShowValueMemberList(SyntaxEditor syntaxEditor)
        {
            IntelliPromptMemberList memberList = syntaxEditor.IntelliPrompt.MemberList;
            memberList.Clear();
            int offset = syntaxEditor.Caret.Offset;
            // Up to the caret, over this line and the one before (the property may end its line).
            int lineIndex = syntaxEditor.Document.Lines.IndexOf(offset);
            int start = syntaxEditor.Document.Lines[Math.Max(0, lineIndex - 1)].StartOffset;
            string before = syntaxEditor.Document.GetSubstring(start, offset - start);
            MatchCollection names = Regex.Matches(before, @"([-\w]+)\s*(:|$)");
            string[] values;
            if (names.Count > 0 && properties.TryGetValue(names[names.Count - 1].Groups[1].Value, out values))
            {
                foreach (string value in values)
                {
                    memberList.Add(new IntelliPromptMemberListItem(value, 0, null, value, ";"));
                }
            }
            memberList.Show();
        }
    }
}
