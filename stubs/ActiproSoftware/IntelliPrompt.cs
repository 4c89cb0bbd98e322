// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): IntelliPrompt (member list, parameter info, quick info as plain data; smart tags; code snippets).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
    public class IntelliPrompt
    {
        internal IntelliPrompt(SyntaxEditor editor)
        {
            MemberList = new IntelliPromptMemberList(editor);
            ParameterInfo = new IntelliPromptParameterInfo(editor);
            QuickInfo = new IntelliPromptQuickInfo();
            SmartTag = new IntelliPromptSmartTag(editor);
            CodeSnippets = new IntelliPromptCodeSnippets(editor);
        }

        public IntelliPromptMemberList MemberList { get; }
        public IntelliPromptParameterInfo ParameterInfo { get; }
        public IntelliPromptQuickInfo QuickInfo { get; }
        public IntelliPromptSmartTag SmartTag { get; }
        public IntelliPromptCodeSnippets CodeSnippets { get; }
        public bool DropShadowEnabled { get; set; }

        /// <summary>Escapes text so that tip markup shows it literally.</summary>
        public static string EscapeMarkupText(string text) => (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

        internal static string StripMarkup(string markup)
            => Regex.Replace(Regex.Replace(markup ?? "", "<br\\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
    }

    public class CharCollection : IEnumerable
    {
        private readonly List<char> items = new List<char>();
        public int Count => items.Count;
        public void Add(char c) { if (!items.Contains(c)) items.Add(c); }
        public bool Contains(char c) => items.Contains(c);
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class IntelliPromptMemberListItem
    {
        public IntelliPromptMemberListItem(string text, int imageIndex) : this(text, imageIndex, null, null, null) { }
        public IntelliPromptMemberListItem(string text, int imageIndex, string description) : this(text, imageIndex, description, null, null) { }
        public IntelliPromptMemberListItem(string text, int imageIndex, string description, string autoCompletePreText, string autoCompletePostText)
        { Text = text; ImageIndex = imageIndex; Description = description; AutoCompletePreText = autoCompletePreText; AutoCompletePostText = autoCompletePostText; }
        public IntelliPromptMemberListItem(string text, int imageIndex, string description, string autoCompletePreText, string autoCompletePostText, bool caseSensitive)
            : this(text, imageIndex, description, autoCompletePreText, autoCompletePostText) { CaseSensitive = caseSensitive; }

        public string Text { get; set; }
        public int ImageIndex { get; set; }
        public string Description { get; set; }
        public string AutoCompletePreText { get; set; }
        public string AutoCompletePostText { get; set; }
        public bool CaseSensitive { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The completion list, held as data: Show marks it visible, Abort closes it.</summary>
    public class IntelliPromptMemberList : IEnumerable
    {
        private readonly SyntaxEditor editor;
        private readonly List<IntelliPromptMemberListItem> items = new List<IntelliPromptMemberListItem>();
        private IntelliPromptMemberListItem selected;
        internal IntelliPromptMemberList(SyntaxEditor editor) { this.editor = editor; }

        public int Count => items.Count;
        public IntelliPromptMemberListItem this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public ImageList ImageList { get; set; }
        public CharCollection AllowedCharacters { get; } = new CharCollection();
        public bool Visible { get; private set; }

        public IntelliPromptMemberListItem SelectedItem
        {
            get { return selected; }
            set { selected = value; editor.Document.Language.OnMemberListItemDescriptionRequestedCore(editor); }
        }

        public void Add(IntelliPromptMemberListItem item) => items.Add(item);
        public void AddRange(IntelliPromptMemberListItem[] range) => items.AddRange(range);
        public void Clear() { items.Clear(); selected = null; }
        public void ResetAllowedCharacters() => AllowedCharacters.Clear();

        public void Show()
        {
            Visible = items.Count > 0;
            if (Visible && selected == null) SelectedItem = items[0];
        }

        public void Abort()
        {
            if (!Visible) return;
            Visible = false;
            editor.Document.Language.OnMemberListClosedCore(editor, new CancelEventArgs(true));
        }
    }

    /// <summary>Parameter tips, held as data.</summary>
    public class IntelliPromptParameterInfo
    {
        private readonly SyntaxEditor editor;
        private int selectedIndex, parameterIndex;
        internal IntelliPromptParameterInfo(SyntaxEditor editor) { this.editor = editor; }

        public System.Collections.Specialized.StringCollection Info { get; } = new System.Collections.Specialized.StringCollection();
        public string Context { get; set; }
        public bool Visible { get; private set; }
        public int ParameterIndex => parameterIndex;
        public Rectangle Bounds { get; private set; }
        public TextRange ValidTextRange { get; set; }
        public char CloseDelimiterCharacter { get; set; } = ')';
        public bool HideOnParentFormDeactivate { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                int v = Math.Max(0, Math.Min(value, Math.Max(0, Info.Count - 1)));
                if (v == selectedIndex) return;
                selectedIndex = v;
                editor.Document.Language.OnParameterSelectedIndexChangedCore(editor);
            }
        }

        public void Show(int offset)
        {
            Visible = Info.Count > 0;
            Bounds = new Rectangle(editor.PointToScreen(Point.Empty), Size.Empty);
            UpdateParameterIndex();
        }

        public void Hide() { Visible = false; }
        public bool MeasureAndResize(Point location) { Bounds = new Rectangle(location, Bounds.Size); return Visible; }

        /// <summary>Counts the commas between the start of ValidTextRange and the caret; true when the index changed.</summary>
        public bool UpdateParameterIndex()
        {
            int caret = editor.Caret.Offset, start = ValidTextRange?.FirstOffset ?? caret;
            if (caret < start) { Hide(); return false; }
            int index = editor.Document.GetSubstring(start, caret - start).Count(c => c == ',');
            if (index == parameterIndex) return false;
            parameterIndex = index;
            editor.Document.Language.OnParameterIndexChangedCore(editor);
            return true;
        }
    }

    public class IntelliPromptQuickInfo
    {
        public bool Visible { get; private set; }
        public string Text { get; private set; }
        public bool HideOnParentFormDeactivate { get; set; }
        public void Show(int offset, string text) { Text = text; Visible = true; }
        public void Hide() { Visible = false; }
    }

    public class SmartTag
    {
        public SmartTag(string key, Image image, string text) { Key = key; Image = image; Text = text; }
        public string Key { get; }
        public Image Image { get; }
        public string Text { get; }
        public object Tag { get; set; }
    }

    /// <summary>Smart tags: Add marks a range with an indicator; Show puts a small clickable tag under the text.</summary>
    public class IntelliPromptSmartTag
    {
        private const string LayerKey = "SmartTags";
        private readonly SyntaxEditor editor;
        private ContextMenuStrip popup;
        internal IntelliPromptSmartTag(SyntaxEditor editor) { this.editor = editor; }

        public SmartTag ActiveSmartTag { get; private set; }
        public int AutoHideTimeout { get; set; }
        /// <summary>The tag's screen bounds while shown.</summary>
        public Rectangle Bounds { get; private set; }

        public void Add(SmartTag smartTag, TextRange range, SmartTagSpanIndicator indicator)
        {
            SpanIndicatorLayer layer = editor.Document.SpanIndicatorLayers[LayerKey];
            if (layer == null) editor.Document.SpanIndicatorLayers.Add(layer = new SpanIndicatorLayer(LayerKey, 0));
            layer.Add(indicator, range);
        }

        public void Clear() { editor.Document.SpanIndicatorLayers[LayerKey]?.Clear(); Hide(); }

        public void Show(int offset, SmartTag smartTag)
        {
            Hide();
            ActiveSmartTag = smartTag;
            TextBox box = editor.Box;
            Point p = box.GetPositionFromCharIndex(Math.Min(editor.ToBox(offset), Math.Max(0, box.TextLength - 1)));
            p = box.PointToScreen(new Point(p.X, p.Y + box.Font.Height));
            popup = new ContextMenuStrip { ShowImageMargin = true };
            popup.Items.Add(smartTag.Text ?? smartTag.Key, smartTag.Image, (s, e) => editor.RaiseSmartTagClicked());
            Bounds = new Rectangle(p, popup.Size);
            if (box.IsHandleCreated && box.Visible) popup.Show(p);
        }

        public void Hide()
        {
            popup?.Close();
            popup?.Dispose();
            popup = null;
        }
    }

    // ---------------- code snippets ----------------

    /// <summary>A code snippet in the Visual Studio .snippet XML format.</summary>
    public class CodeSnippet
    {
        private const string Ns = "http://schemas.microsoft.com/VisualStudio/2005/CodeSnippet";

        public CodeSnippet() { }
        public CodeSnippet(string title, string shortcut, string codeText) { Title = title; Shortcut = shortcut; CodeText = codeText; }

        public string Title { get; set; }
        public string Shortcut { get; set; }
        public string Description { get; set; }
        public string Author { get; set; }
        public string CodeLanguage { get; set; }
        public string CodeText { get; set; }
        public CodeSnippetTypes SnippetTypes { get; set; } = CodeSnippetTypes.Expansion;
        public string SourceFile { get; private set; }
        /// <summary>Literal ids and their default values, used for $id$ in CodeText.</summary>
        public Dictionary<string, string> Literals { get; } = new Dictionary<string, string>();

        /// <summary>The text to insert: literals take their defaults, $selected$ the selected text, $end$ the caret (returned in caret, -1 when absent).</summary>
        internal string Expand(string selected, out int caret)
        {
            string text = CodeText ?? "";
            foreach (var l in Literals) text = text.Replace("$" + l.Key + "$", l.Value);
            text = text.Replace("$selected$", selected ?? "");
            caret = text.IndexOf("$end$", StringComparison.Ordinal);
            return text.Replace("$end$", "");
        }

        public static CodeSnippet[] LoadFromXml(string path, bool throwOnError)
        {
            try
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.Load(path);
                CodeSnippet[] result = LoadFromXml(doc);
                foreach (CodeSnippet s in result) s.SourceFile = path;
                return result;
            }
            catch (Exception) when (!throwOnError) { return new CodeSnippet[0]; }
        }

        public static CodeSnippet[] LoadFromXml(XmlDocument doc)
        {
            var result = new List<CodeSnippet>();
            foreach (XmlElement e in doc.SelectNodes("//*[local-name()='CodeSnippet']"))
            {
                Func<string, string> get = name => e.SelectSingleNode(".//*[local-name()='" + name + "']")?.InnerText;
                var s = new CodeSnippet(get("Title"), get("Shortcut"), get("Code"))
                {
                    Description = get("Description"),
                    Author = get("Author"),
                    CodeLanguage = (e.SelectSingleNode(".//*[local-name()='Code']") as XmlElement)?.GetAttribute("Language"),
                };
                CodeSnippetTypes types = CodeSnippetTypes.None;
                foreach (XmlNode t in e.SelectNodes(".//*[local-name()='SnippetType']"))
                {
                    CodeSnippetTypes one;
                    if (Enum.TryParse(t.InnerText.Trim(), out one)) types |= one;
                }
                if (types != CodeSnippetTypes.None) s.SnippetTypes = types;
                foreach (XmlElement l in e.SelectNodes(".//*[local-name()='Literal']"))
                {
                    string id = l.SelectSingleNode("*[local-name()='ID']")?.InnerText;
                    if (id != null) s.Literals[id] = l.SelectSingleNode("*[local-name()='Default']")?.InnerText ?? id;
                }
                result.Add(s);
            }
            return result.ToArray();
        }

        public static XmlDocument SaveToXml(CodeSnippet snippet) => SaveToXml(new[] { snippet });

        public static XmlDocument SaveToXml(CodeSnippet[] snippets)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("CodeSnippets", Ns);
            doc.AppendChild(root);
            foreach (CodeSnippet s in snippets)
            {
                XmlElement cs = Add(root, "CodeSnippet");
                cs.SetAttribute("Format", "1.0.0");
                XmlElement header = Add(cs, "Header");
                Add(header, "Title").InnerText = s.Title ?? "";
                if (s.Shortcut != null) Add(header, "Shortcut").InnerText = s.Shortcut;
                if (s.Description != null) Add(header, "Description").InnerText = s.Description;
                if (s.Author != null) Add(header, "Author").InnerText = s.Author;
                XmlElement types = Add(header, "SnippetTypes");
                foreach (CodeSnippetTypes t in new[] { CodeSnippetTypes.Expansion, CodeSnippetTypes.SurroundsWith })
                    if ((s.SnippetTypes & t) != 0) Add(types, "SnippetType").InnerText = t.ToString();
                XmlElement snippet = Add(cs, "Snippet");
                if (s.Literals.Count > 0)
                {
                    XmlElement decl = Add(snippet, "Declarations");
                    foreach (var l in s.Literals)
                    {
                        XmlElement lit = Add(decl, "Literal");
                        Add(lit, "ID").InnerText = l.Key;
                        Add(lit, "Default").InnerText = l.Value;
                    }
                }
                XmlElement code = Add(snippet, "Code");
                code.SetAttribute("Language", s.CodeLanguage ?? "");
                code.AppendChild(doc.CreateCDataSection(s.CodeText ?? ""));
            }
            return doc;
        }

        private static XmlElement Add(XmlElement parent, string name)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name, Ns);
            parent.AppendChild(e);
            return e;
        }
    }

    /// <summary>A named folder of snippets; made from a directory, it holds its *.snippet files and subfolders.</summary>
    public class CodeSnippetFolder
    {
        public CodeSnippetFolder(string name) { Name = name; }

        public CodeSnippetFolder(string name, string path) : this(name)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return;
            foreach (string file in Directory.GetFiles(path, "*.snippet").OrderBy(f => f))
                CodeSnippets.AddRange(CodeSnippet.LoadFromXml(file, false));
            foreach (string dir in Directory.GetDirectories(path).OrderBy(d => d))
                ChildFolders.Add(new CodeSnippetFolder(Path.GetFileName(dir), dir));
        }

        public string Name { get; set; }
        public List<CodeSnippet> CodeSnippets { get; } = new List<CodeSnippet>();
        public CodeSnippetFolderCollection ChildFolders { get; } = new CodeSnippetFolderCollection();

        /// <summary>Adds folder's snippets and subfolders to this one; same-named subfolders are merged when mergeChildFolders.</summary>
        public void Merge(CodeSnippetFolder folder, bool mergeChildFolders)
        {
            if (folder == null) return;
            CodeSnippets.AddRange(folder.CodeSnippets);
            foreach (CodeSnippetFolder child in folder.ChildFolders)
            {
                CodeSnippetFolder same = mergeChildFolders ? ChildFolders.Cast<CodeSnippetFolder>().FirstOrDefault(f => f.Name == child.Name) : null;
                if (same != null) same.Merge(child, true); else ChildFolders.Add(child);
            }
        }

        public bool HasCodeSnippetsOfType(CodeSnippetTypes types, bool recursive)
            => CodeSnippets.Any(s => (s.SnippetTypes & types) != 0)
               || (recursive && ChildFolders.Cast<CodeSnippetFolder>().Any(f => f.HasCodeSnippetsOfType(types, true)));

        internal IEnumerable<CodeSnippet> All() => CodeSnippets.Concat(ChildFolders.Cast<CodeSnippetFolder>().SelectMany(f => f.All()));
    }

    public class CodeSnippetFolderCollection : IEnumerable
    {
        private readonly List<CodeSnippetFolder> items = new List<CodeSnippetFolder>();
        public int Count => items.Count;
        public CodeSnippetFolder this[int index] => items[index];
        public int Add(CodeSnippetFolder folder) { items.Add(folder); return items.Count - 1; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Inserts snippets: from a menu of a folder, or by typing a shortcut.</summary>
    public class IntelliPromptCodeSnippets
    {
        private readonly SyntaxEditor editor;
        internal IntelliPromptCodeSnippets(SyntaxEditor editor) { this.editor = editor; }

        /// <summary>Snippet fields are not stepped through, so no snippet stays active after insertion.</summary>
        public bool IsActive => false;
        public void Cancel() { }

        /// <summary>Inserts snippet at the selection; an expansion replaces it, a surround puts the selection into $selected$.</summary>
        public void Insert(CodeSnippet snippet)
        {
            EditorView view = editor.SelectedView;
            int first = view.Selection.FirstOffset, caret;
            string text = snippet.Expand(view.SelectedText, out caret);
            if (view.ReplaceSelectedText(DocumentModificationType.AutoComplete, text) && caret >= 0)
                editor.Caret.Offset = first + Document.Normalize(text.Substring(0, caret)).Length;
        }

        /// <summary>Shows a menu of the folder's snippets of the given types at offset; false when there are none.</summary>
        public bool ShowInsertSnippetPopup(int offset, string title, CodeSnippetFolder folder, CodeSnippetTypes types)
        {
            if (folder == null || !folder.HasCodeSnippetsOfType(types, true)) return false;
            var menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripLabel(title));
            Fill(menu.Items, folder, types);
            TextBox box = editor.Box;
            Point p = box.GetPositionFromCharIndex(Math.Min(editor.ToBox(offset), Math.Max(0, box.TextLength - 1)));
            if (box.IsHandleCreated) menu.Show(box, new Point(p.X, p.Y + box.Font.Height));
            return true;
        }

        private void Fill(ToolStripItemCollection items, CodeSnippetFolder folder, CodeSnippetTypes types)
        {
            foreach (CodeSnippetFolder child in folder.ChildFolders)
            {
                if (!child.HasCodeSnippetsOfType(types, true)) continue;
                var sub = new ToolStripMenuItem(child.Name);
                Fill(sub.DropDownItems, child, types);
                items.Add(sub);
            }
            foreach (CodeSnippet s in folder.CodeSnippets.Where(s => (s.SnippetTypes & types) != 0))
            {
                CodeSnippet snippet = s;
                items.Add(new ToolStripMenuItem(s.Title ?? s.Shortcut, null, (o, e) => Insert(snippet)));
            }
        }

        /// <summary>When the word before the caret is the shortcut of an expansion in folder, replaces it with that snippet.</summary>
        public bool CheckForCodeSnippetShortcut(CodeSnippetFolder folder)
        {
            if (folder == null || !editor.SelectedView.Selection.IsZeroLength) return false;
            int caret = editor.Caret.Offset, start = caret;
            string text = editor.Document.Text;
            while (start > 0 && !char.IsWhiteSpace(text[start - 1])) start--;
            string word = text.Substring(start, caret - start);
            CodeSnippet snippet = word.Length == 0 ? null
                : folder.All().FirstOrDefault(s => s.Shortcut == word && (s.SnippetTypes & CodeSnippetTypes.Expansion) != 0);
            if (snippet == null) return false;
            editor.SelectedView.Selection.Set(start, caret, false);
            Insert(snippet);
            return true;
        }
    }
}
