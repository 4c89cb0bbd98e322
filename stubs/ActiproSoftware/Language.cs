// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): syntax language base classes, highlighting styles, lexical states read from a language XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
    using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

    /// <summary>
    /// A language: a key, highlighting styles and the hooks the editor calls while text is typed and
    /// changed. The base hooks do nothing; derived languages override them.
    /// </summary>
    public class SyntaxLanguage
    {
        internal static readonly SyntaxLanguage PlainText = new SyntaxLanguage("PlainText");
        internal readonly DynamicLexicalState DefaultState;

        public SyntaxLanguage() : this("Default") { }
        public SyntaxLanguage(string key)
        {
            Key = key;
            DefaultState = new DynamicLexicalState(this, "Default", 0);
        }

        public string Key { get; set; }
        public HighlightingStyleCollection HighlightingStyles { get; } = new HighlightingStyleCollection();
        public string LineCommentDelimiter { get; set; }
        public virtual void ResetLineCommentDelimiter() { LineCommentDelimiter = null; }
        public virtual bool ShouldSerializeLineCommentDelimiter() => LineCommentDelimiter != null;
        public override string ToString() => Key;

        /// <summary>The language and every language its lexical states lead into.</summary>
        public static SyntaxLanguageCollection GetLanguageCollection(SyntaxLanguage language)
        {
            var result = new SyntaxLanguageCollection();
            var pending = new Stack<SyntaxLanguage>();
            pending.Push(language);
            while (pending.Count > 0)
            {
                SyntaxLanguage l = pending.Pop();
                if (l == null || result.Contains(l)) continue;
                result.Add(l);
                foreach (SyntaxLanguage child in l.ChildLanguages()) pending.Push(child);
            }
            return result;
        }

        internal virtual IEnumerable<SyntaxLanguage> ChildLanguages() { yield break; }

        /// <summary>The lexical state every token of this language gets.</summary>
        internal virtual ILexicalState TokenState => DefaultState;

        public virtual bool FormattingSupported => false;
        public virtual void FormatTextRange(Document document, TextRange textRange) { }
        public void FormatDocument(Document document) { if (FormattingSupported) FormatTextRange(document, new TextRange(0, document.Length)); }

        public void FormatSelection(SyntaxEditor syntaxEditor)
        {
            if (FormattingSupported) FormatTextRange(syntaxEditor.Document, syntaxEditor.SelectedView.Selection.TextRange);
        }

        public virtual bool IntelliPromptMemberListSupported => false;
        public virtual bool IntelliPromptCompleteWord(SyntaxEditor syntaxEditor) => false;
        public virtual bool ShowIntelliPromptParameterInfo(SyntaxEditor syntaxEditor) => false;
        public virtual void PerformSemanticParse(Document document, TextRange parseTextRange, SemanticParseFlags flags) { }

        /// <summary>Triggers: a trigger fires when one of its characters is typed.</summary>
        internal readonly List<KeyValuePair<Trigger, string>> Triggers = new List<KeyValuePair<Trigger, string>>();

        protected virtual void OnDocumentTextChanged(Document document, DocumentModificationEventArgs e) { }
        protected virtual void OnSyntaxEditorKeyTyping(SyntaxEditor syntaxEditor, KeyTypingEventArgs e) { }
        protected virtual void OnSyntaxEditorKeyTyped(SyntaxEditor syntaxEditor, KeyTypedEventArgs e)
        {
            foreach (var t in Triggers)
                if (t.Value.IndexOf(e.KeyChar) >= 0) OnSyntaxEditorTriggerActivated(syntaxEditor, new TriggerEventArgs(t.Key));
        }
        protected virtual void OnSyntaxEditorTriggerActivated(SyntaxEditor syntaxEditor, TriggerEventArgs e) { }
        protected virtual void OnSyntaxEditorIntelliPromptMemberListClosed(SyntaxEditor syntaxEditor, CancelEventArgs e) { }
        protected virtual void OnSyntaxEditorIntelliPromptMemberListItemDescriptionRequested(SyntaxEditor syntaxEditor, EventArgs e) { }
        protected virtual void OnSyntaxEditorIntelliPromptParameterInfoParameterIndexChanged(SyntaxEditor syntaxEditor, EventArgs e) { }
        protected virtual void OnSyntaxEditorIntelliPromptParameterInfoSelectedIndexChanged(SyntaxEditor syntaxEditor, EventArgs e) { }

        internal void OnDocumentTextChangedCore(Document d, DocumentModificationEventArgs e) => OnDocumentTextChanged(d, e);
        internal void OnKeyTypingCore(SyntaxEditor s, KeyTypingEventArgs e) => OnSyntaxEditorKeyTyping(s, e);
        internal void OnKeyTypedCore(SyntaxEditor s, KeyTypedEventArgs e) => OnSyntaxEditorKeyTyped(s, e);
        internal void OnMemberListClosedCore(SyntaxEditor s, CancelEventArgs e) => OnSyntaxEditorIntelliPromptMemberListClosed(s, e);
        internal void OnMemberListItemDescriptionRequestedCore(SyntaxEditor s) => OnSyntaxEditorIntelliPromptMemberListItemDescriptionRequested(s, EventArgs.Empty);
        internal void OnParameterIndexChangedCore(SyntaxEditor s) => OnSyntaxEditorIntelliPromptParameterInfoParameterIndexChanged(s, EventArgs.Empty);
        internal void OnParameterSelectedIndexChangedCore(SyntaxEditor s) => OnSyntaxEditorIntelliPromptParameterInfoSelectedIndexChanged(s, EventArgs.Empty);
    }

    public class MergableSyntaxLanguage : SyntaxLanguage
    {
        public MergableSyntaxLanguage() { }
        public MergableSyntaxLanguage(string key) : base(key) { }
    }

    public class SyntaxLanguageCollection : IEnumerable
    {
        private readonly List<SyntaxLanguage> items = new List<SyntaxLanguage>();
        public int Count => items.Count;
        public SyntaxLanguage this[int index] => items[index];
        public bool Contains(SyntaxLanguage language) => items.Contains(language);
        public void Add(SyntaxLanguage language) => items.Add(language);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class HighlightingStyle
    {
        public HighlightingStyle(string key, Color foreColor) { Key = key; ForeColor = foreColor; }
        public string Key { get; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }

    /// <summary>Styles by key; ExportStyleSettings/ImportStyleSettings keep their colours as XML.</summary>
    public class HighlightingStyleCollection : IEnumerable
    {
        private readonly List<HighlightingStyle> items = new List<HighlightingStyle>();
        public int Count => items.Count;
        public HighlightingStyle this[string key] => items.FirstOrDefault(s => s.Key == key);
        public HighlightingStyle this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public void Add(HighlightingStyle style) { items.RemoveAll(s => s.Key == style.Key); items.Add(style); }

        public XmlDocument ExportStyleSettings()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("HighlightingStyles");
            doc.AppendChild(root);
            foreach (HighlightingStyle s in items)
            {
                XmlElement e = doc.CreateElement("Style");
                e.SetAttribute("Key", s.Key);
                e.SetAttribute("ForeColor", ColorTranslator.ToHtml(s.ForeColor));
                e.SetAttribute("BackColor", ColorTranslator.ToHtml(s.BackColor));
                e.SetAttribute("Bold", s.Bold.ToString());
                e.SetAttribute("Italic", s.Italic.ToString());
                root.AppendChild(e);
            }
            return doc;
        }

        /// <summary>Reads every Style element with a Key under element into this collection.</summary>
        public void ImportStyleSettings(XmlElement element)
        {
            foreach (XmlElement e in element.SelectNodes("descendant-or-self::*[local-name()='Style'][@Key]"))
            {
                HighlightingStyle s = this[e.GetAttribute("Key")] ?? new HighlightingStyle(e.GetAttribute("Key"), Color.Black);
                Color c;
                if (TryColor(e.GetAttribute("ForeColor"), out c)) s.ForeColor = c;
                if (TryColor(e.GetAttribute("BackColor"), out c)) s.BackColor = c;
                bool b;
                if (bool.TryParse(e.GetAttribute("Bold"), out b)) s.Bold = b;
                if (bool.TryParse(e.GetAttribute("Italic"), out b)) s.Italic = b;
                Add(s);
            }
        }

        private static bool TryColor(string text, out Color color)
        {
            color = Color.Empty;
            if (string.IsNullOrEmpty(text) || text == "Default") return false;
            try { color = ColorTranslator.FromHtml(text); return true; } catch (Exception) { return false; }
        }
    }

    public class LexicalPatternGroup
    {
        public LexicalPatternGroup(LexicalPatternType type, string tokenKey, HighlightingStyle style, string pattern, string lookAheadPattern)
        { Type = type; TokenKey = tokenKey; Style = style; Pattern = pattern; LookAheadPattern = lookAheadPattern; }
        public LexicalPatternType Type { get; }
        public string TokenKey { get; }
        public HighlightingStyle Style { get; }
        public string Pattern { get; }
        public string LookAheadPattern { get; }
    }
}

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
    using ActiproSoftware.SyntaxEditor;

    /// <summary>
    /// A language read from a language definition XML file. Read from the file: the root's Key (or
    /// Name) and Secure attributes, an optional SyntaxLanguageTypeName attribute naming the language
    /// class to create, every State element with a Key (its Scope children become lexical scopes),
    /// every Style element with a Key (highlighting styles) and every Trigger element with a Key
    /// (its Character attributes are the characters that fire it). No lexical rules are built.
    /// </summary>
    public class DynamicSyntaxLanguage : MergableSyntaxLanguage
    {
        public DynamicSyntaxLanguage() { LexicalStates = new DynamicLexicalStateCollection(); }
        public DynamicSyntaxLanguage(string key, bool secure) : base(key) { Secure = secure; LexicalStates = new DynamicLexicalStateCollection(); }

        public bool Secure { get; }
        public Color BackColor { get; set; } = Color.Empty;
        public DynamicLexicalStateCollection LexicalStates { get; }
        public DynamicLexicalState DefaultLexicalState => LexicalStates.Count > 0 ? LexicalStates[0] : DefaultState;
        internal override ILexicalState TokenState => DefaultLexicalState;

        internal override IEnumerable<SyntaxLanguage> ChildLanguages()
        {
            foreach (DynamicLexicalState s in LexicalStates)
            {
                if (s.LexicalStateTransitionLexicalState != null) yield return s.LexicalStateTransitionLexicalState.Language;
                foreach (DynamicLexicalScope scope in s.LexicalScopes)
                    if (scope.LexicalStateTransition?.ChildLexicalState != null) yield return scope.LexicalStateTransition.ChildLexicalState.Language;
            }
        }

        /// <summary>Reads a language definition file; encryptionKey is accepted and not used (files are plain XML).</summary>
        public static DynamicSyntaxLanguage LoadFromXml(string path, int encryptionKey)
        {
            using (Stream s = File.OpenRead(path)) return LoadFromXml(s, encryptionKey);
        }

        public static DynamicSyntaxLanguage LoadFromXml(Stream stream, int encryptionKey)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            string key = root.GetAttribute("Key");
            if (key.Length == 0) key = root.GetAttribute("Name");
            bool secure;
            bool.TryParse(root.GetAttribute("Secure"), out secure);
            DynamicSyntaxLanguage language = Create(root.GetAttribute("SyntaxLanguageTypeName"), key, secure);
            int id = 1;
            foreach (XmlElement e in root.SelectNodes("//*[local-name()='State'][@Key]"))
            {
                var state = new DynamicLexicalState(language, e.GetAttribute("Key"), id++);
                foreach (XmlElement scope in e.SelectNodes("*[local-name()='Scopes']/*[local-name()='Scope'] | *[local-name()='Scope']"))
                    state.LexicalScopes.Add(new DynamicLexicalScope());
                language.LexicalStates.Add(state);
            }
            language.HighlightingStyles.ImportStyleSettings(root);
            foreach (XmlElement e in root.SelectNodes("//*[local-name()='Trigger'][@Key]"))
            {
                string chars = string.Concat(e.SelectNodes("descendant-or-self::*/@Character").Cast<XmlAttribute>().Select(a => a.Value));
                language.Triggers.Add(new KeyValuePair<Trigger, string>(new Trigger(e.GetAttribute("Key")), chars));
            }
            return language;
        }

        private static DynamicSyntaxLanguage Create(string typeName, string key, bool secure)
        {
            Type type = null;
            if (!string.IsNullOrEmpty(typeName))
            {
                type = Type.GetType(typeName);
                string name = typeName.Split(',')[0].Trim();
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    type = type ?? asm.GetType(name);
            }
            if (type == null || !typeof(DynamicSyntaxLanguage).IsAssignableFrom(type)) return new DynamicOutliningSyntaxLanguage(key, secure);
            if (type.GetConstructor(new[] { typeof(string), typeof(bool) }) != null)
                return (DynamicSyntaxLanguage)Activator.CreateInstance(type, key, secure);
            var l = (DynamicSyntaxLanguage)Activator.CreateInstance(type);
            l.Key = key;
            return l;
        }
    }

    /// <summary>A dynamic language that builds outlining nodes from its tokens.</summary>
    public class DynamicOutliningSyntaxLanguage : DynamicSyntaxLanguage
    {
        public DynamicOutliningSyntaxLanguage() { }
        public DynamicOutliningSyntaxLanguage(string key, bool secure) : base(key, secure) { }

        /// <summary>Tells whether the token at the stream's position starts or ends a node; the base does neither.</summary>
        public virtual void GetTokenOutliningAction(TokenStream tokenStream, ref string outliningKey, ref OutliningNodeAction tokenAction) { }
        public virtual void SetOutliningNodeCollapsedText(OutliningNode node) { }
    }

    public class DynamicLexicalState : ILexicalState
    {
        internal DynamicLexicalState(SyntaxLanguage language, string key, int id) { Language = language; Key = key; ID = id; }
        public DynamicLexicalState() : this(null, "", 0) { }
        public string Key { get; set; }
        public int ID { get; }
        public SyntaxLanguage Language { get; internal set; }
        public List<DynamicLexicalScope> LexicalScopes { get; } = new List<DynamicLexicalScope>();
        /// <summary>The state (often of another language) this state leads into.</summary>
        public DynamicLexicalState LexicalStateTransitionLexicalState { get; set; }
        public override string ToString() => Key;
    }

    public class DynamicLexicalStateCollection : IEnumerable
    {
        private readonly List<DynamicLexicalState> items = new List<DynamicLexicalState>();
        public int Count => items.Count;
        public DynamicLexicalState this[int index] => items[index];
        /// <summary>The state with key, or null.</summary>
        public DynamicLexicalState this[string key] => items.FirstOrDefault(s => s.Key == key);
        public void Add(DynamicLexicalState state) => items.Add(state);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class DynamicLexicalScope
    {
        public LexicalPatternGroup StartLexicalPatternGroup { get; set; }
        public LexicalPatternGroup EndLexicalPatternGroup { get; set; }
        public LexicalScopeLexicalStateTransition LexicalStateTransition { get; set; }
    }

    public class LexicalScopeLexicalStateTransition
    {
        public LexicalScopeLexicalStateTransition(DynamicLexicalState childLexicalState, DynamicLexicalScope lexicalScope)
        { ChildLexicalState = childLexicalState; LexicalScope = lexicalScope; }
        public DynamicLexicalState ChildLexicalState { get; }
        public DynamicLexicalScope LexicalScope { get; }
    }
}
