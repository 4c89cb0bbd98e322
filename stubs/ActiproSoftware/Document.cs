// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): the document (text, lines, undo/redo, files, indicators, outlining).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>Semantic data a language attaches to a document.</summary>
    public interface ISemanticParseData { }

    /// <summary>
    /// The text of one editor. Lines are held with "\n" terminators; "\r\n" and "\r" are turned into
    /// "\n" when text comes in and the chosen terminator is written out again by GetText and SaveFile.
    /// </summary>
    public class Document
    {
        private string text = "";
        private bool modified;
        private SyntaxLanguage language;
        private ISemanticParseData semanticParseData;
        private TokenCollection tokens;
        internal int Version;

        public Document()
        {
            Lines = new DocumentLineCollection(this);
            UndoRedo = new UndoRedoManager(this);
            LineIndicators = new LineIndicatorCollection(this, null);
            SpanIndicatorLayers = new SpanIndicatorLayerCollection();
            Outlining = new OutliningManager(this);
            language = SyntaxLanguage.PlainText;
            Lines.Rebuild(0, 0, 0);
        }

        public event DocumentModificationEventHandler TextChanged;
        public event EventHandler ModifiedChanged;
        public event UndoRedoStateChangedEventHandler UndoRedoStateChanged;
        public event EventHandler SemanticParseDataChanged;
        public event SyntaxLanguageEventHandler SyntaxLanguageLoaded;

        /// <summary>The whole text. Setting it replaces everything and clears the undo history.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                ReplaceText(DocumentModificationType.Replace, new TextRange(0, text.Length), value);
                UndoRedo.Clear();
            }
        }

        public int Length => text.Length;
        public DocumentLineCollection Lines { get; }
        public UndoRedoManager UndoRedo { get; }
        public LineIndicatorCollection LineIndicators { get; }
        public SpanIndicatorLayerCollection SpanIndicatorLayers { get; }
        public OutliningManager Outlining { get; }
        public string Filename { get; set; }
        public bool ReadOnly { get; set; }
        public int TabSize { get; set; } = 4;
        public bool AutoConvertTabsToSpaces { get; set; }
        public bool LineModificationMarkingEnabled { get; set; }

        public bool Modified
        {
            get { return modified; }
            set { if (modified != value) { modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); } }
        }

        public SyntaxLanguage Language
        {
            get { return language; }
            set
            {
                language = value ?? SyntaxLanguage.PlainText;
                Version++;
                SyntaxLanguageLoaded?.Invoke(this, new SyntaxLanguageEventArgs(language));
                Reparse();
            }
        }

        public ISemanticParseData SemanticParseData
        {
            get { return semanticParseData; }
            set { semanticParseData = value; SemanticParseDataChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>The tokens of the text (one per word, whitespace run, line end or other character).</summary>
        public TokenCollection Tokens
        {
            get
            {
                if (tokens == null || tokens.Version != Version) tokens = new TokenCollection(this, Version);
                return tokens;
            }
        }

        public void ResetLanguage() { Language = SyntaxLanguage.PlainText; }

        /// <summary>Runs the language's semantic parse over the whole text.</summary>
        public void Reparse() { language.PerformSemanticParse(this, new TextRange(0, text.Length), SemanticParseFlags.None); }

        public TextStream GetTextStream(int offset) => new TextStream(this, offset);
        public string GetSubstring(TextRange range) => GetSubstring(range.FirstOffset, range.AbsoluteLength);

        public string GetSubstring(int offset, int length)
        {
            offset = Math.Max(0, Math.Min(offset, text.Length));
            return text.Substring(offset, Math.Max(0, Math.Min(length, text.Length - offset)));
        }

        public string GetTokenText(IToken token) => token == null ? "" : GetSubstring(token.TextRange);

        public string GetText(LineTerminator terminator)
        {
            string nl = TerminatorText(terminator);
            return nl == "\n" ? text : text.Replace("\n", nl);
        }

        internal static string TerminatorText(LineTerminator terminator)
        {
            switch (terminator)
            {
                case LineTerminator.CarriageReturn: return "\r";
                case LineTerminator.CarriageReturnLineFeed:
                case LineTerminator.CarriageReturnNewline: return "\r\n";
                case LineTerminator.AsIs: return Environment.NewLine;
                default: return "\n";
            }
        }

        internal static string Normalize(string s) => (s ?? "").Replace("\r\n", "\n").Replace('\r', '\n');

        /// <summary>Replaces the text in range; the change is recorded for undo and raises TextChanged.</summary>
        public bool ReplaceText(DocumentModificationType type, TextRange range, string newText)
            => ReplaceText(type, range.FirstOffset, range.AbsoluteLength, newText);

        public bool ReplaceText(DocumentModificationType type, int offset, int length, string newText)
        {
            offset = Math.Max(0, Math.Min(offset, text.Length));
            length = Math.Max(0, Math.Min(length, text.Length - offset));
            newText = Normalize(newText);
            string old = text.Substring(offset, length);
            if (old == newText) return false;
            Apply(new DocumentModification(type, offset, old, newText), true);
            return true;
        }

        public bool InsertText(DocumentModificationType type, int offset, string newText) => ReplaceText(type, offset, 0, newText);
        public bool DeleteText(DocumentModificationType type, TextRange range) => ReplaceText(type, range, "");
        public bool DeleteText(DocumentModificationType type, int offset, int length, DocumentModificationOptions options) => ReplaceText(type, offset, length, "");
        public bool DeleteText(DocumentModificationType type, int offset, int length) => ReplaceText(type, offset, length, "");

        internal void Apply(DocumentModification m, bool record)
        {
            int startLine = Lines.IndexOf(m.Offset), endLine = Lines.IndexOf(m.Offset + m.DeletionLength);
            text = text.Substring(0, m.Offset) + m.InsertedText + text.Substring(m.Offset + m.DeletionLength);
            Version++;
            Lines.Rebuild(startLine, endLine, m.InsertedText.Count(c => c == '\n'));
            foreach (SpanIndicatorLayer layer in SpanIndicatorLayers) layer.Shift(m);
            Modified = true;
            var e = new DocumentModificationEventArgs(m);
            language.OnDocumentTextChangedCore(this, e);
            TextChanged?.Invoke(this, e);
            // Recorded once the editors' carets and selections follow the new text, as undo-state handlers read them.
            if (record) UndoRedo.Record(m);
        }

        internal void RaiseUndoRedoStateChanged(bool undo) => UndoRedoStateChanged?.Invoke(this, new UndoRedoStateChangedEventArgs(undo));

        public DocumentPosition OffsetToPosition(int offset)
        {
            int line = Lines.IndexOf(offset);
            return new DocumentPosition(line, Math.Max(0, offset - Lines[line].StartOffset));
        }

        public int PositionToOffset(DocumentPosition position)
        {
            if (position.Line >= Lines.Count) return text.Length;
            DocumentLine line = Lines[Math.Max(0, position.Line)];
            return Math.Min(line.StartOffset + Math.Max(0, position.Character), line.EndOffset);
        }

        /// <summary>The range of the word (letters, digits, '_') at offset, or an empty range there.</summary>
        public TextRange GetWordTextRange(int offset)
        {
            int s = Math.Max(0, Math.Min(offset, text.Length)), e = s;
            while (s > 0 && TextStream.IsWordChar(text[s - 1])) s--;
            while (e < text.Length && TextStream.IsWordChar(text[e])) e++;
            return new TextRange(s, e);
        }

        public LineTerminator LoadFile(string path) => LoadFile(path, null);

        public LineTerminator LoadFile(string path, Encoding encoding)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                LineTerminator t = LoadFile(fs, encoding);
                Filename = path;
                return t;
            }
        }

        /// <summary>Reads the text (BOM first, else encoding, else UTF-8) and returns the first line terminator found.</summary>
        public LineTerminator LoadFile(Stream stream, Encoding encoding)
        {
            string raw;
            using (var reader = new StreamReader(stream, encoding ?? Encoding.UTF8, true)) raw = reader.ReadToEnd();
            int i = raw.IndexOfAny(new[] { '\r', '\n' });
            LineTerminator found = i < 0 || raw[i] == '\n' ? LineTerminator.Newline
                : (i + 1 < raw.Length && raw[i + 1] == '\n' ? LineTerminator.CarriageReturnNewline : LineTerminator.CarriageReturn);
            Text = raw;
            Modified = false;
            return found;
        }

        public void SaveFile(string path, LineTerminator terminator) => SaveFile(path, Encoding.UTF8, terminator);

        public void SaveFile(string path, Encoding encoding, LineTerminator terminator)
        {
            File.WriteAllText(path, GetText(terminator), encoding ?? Encoding.UTF8);
            Filename = path;
            Modified = false;
        }

        /// <summary>Removes spaces and tabs before each line end; true when something was removed.</summary>
        public bool TrimTrailingWhitespace() => TrimTrailingWhitespace(0, Lines.Count - 1);

        internal bool TrimTrailingWhitespace(int firstLine, int lastLine)
        {
            bool changed = false;
            UndoRedo.StartGroup(DocumentModificationType.TrimWhitespace);
            for (int i = lastLine; i >= firstLine; i--)
            {
                DocumentLine line = Lines[i];
                string t = line.Text, trimmed = t.TrimEnd(' ', '\t');
                if (trimmed.Length != t.Length)
                    changed |= ReplaceText(DocumentModificationType.TrimWhitespace, line.StartOffset + trimmed.Length, t.Length - trimmed.Length, "");
            }
            UndoRedo.EndGroup();
            return changed;
        }

        public TextStatistics GetTextStatistics() => new TextStatistics(text);
    }

    /// <summary>Counts of a text, shown in a plain list dialog.</summary>
    public class TextStatistics
    {
        public TextStatistics(string text)
        {
            text = text ?? "";
            Characters = text.Length;
            NonWhitespaceCharacters = text.Count(c => !char.IsWhiteSpace(c));
            Lines = text.Length == 0 ? 0 : text.Count(c => c == '\n') + 1;
            Words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
            Letters = text.Count(char.IsLetter);
        }
        public int Characters { get; }
        public int NonWhitespaceCharacters { get; }
        public int Lines { get; }
        public int Words { get; }
        public int Letters { get; }

        public void Show(IWin32Window owner, string title)
        {
            string body = "Lines: " + Lines + "\nWords: " + Words + "\nCharacters: " + Characters
                + "\nNon-whitespace characters: " + NonWhitespaceCharacters + "\nLetters: " + Letters;
            MessageBox.Show(owner, body, title);
        }
    }

    /// <summary>A line of a document; the object stays with its line while text around it changes.</summary>
    public class DocumentLine
    {
        internal DocumentLine(Document document) { Document = document; LineIndicators = new LineIndicatorCollection(document, this); }
        public Document Document { get; }
        public int StartOffset { get; internal set; }
        /// <summary>The offset of the line end, before its terminator.</summary>
        public int EndOffset { get; internal set; }
        public int Length => EndOffset - StartOffset;
        public int Index => Document.Lines.IndexOf(this);
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        /// <summary>The line's text without its terminator; setting it replaces the line's text in the document.</summary>
        public string Text
        {
            get { return Document.GetSubstring(StartOffset, Length); }
            set { Document.ReplaceText(DocumentModificationType.Replace, StartOffset, Length, value); }
        }
        public Color BackColor { get; set; } = Color.Empty;
        public LineIndicatorCollection LineIndicators { get; }

        /// <summary>The width in columns of the leading whitespace, tabs expanded.</summary>
        public int IndentAmount
        {
            get
            {
                int col = 0;
                foreach (char c in Text)
                {
                    if (c == ' ') col++;
                    else if (c == '\t') col += Document.TabSize - col % Document.TabSize;
                    else break;
                }
                return col;
            }
        }

        public int TabStopLevel => IndentAmount / Math.Max(1, Document.TabSize);

        public DocumentLineSpanIndicatorCollection SpanIndicators
        {
            get
            {
                var list = new DocumentLineSpanIndicatorCollection();
                foreach (SpanIndicatorLayer layer in Document.SpanIndicatorLayers)
                    foreach (SpanIndicator s in layer)
                        if (s.TextRange.FirstOffset <= EndOffset && s.TextRange.LastOffset >= StartOffset) list.Add(s);
                return list;
            }
        }
    }

    public class DocumentLineCollection : IEnumerable
    {
        private readonly Document document;
        private readonly List<DocumentLine> lines = new List<DocumentLine>();
        internal DocumentLineCollection(Document document) { this.document = document; }

        public int Count => lines.Count;
        public DocumentLine this[int index] => lines[index];
        public IEnumerator GetEnumerator() => lines.GetEnumerator();
        public int IndexOf(DocumentLine line) => lines.IndexOf(line);

        /// <summary>The index of the line that holds offset.</summary>
        public int IndexOf(int offset)
        {
            int lo = 0, hi = lines.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (lines[mid].StartOffset <= offset) lo = mid; else hi = mid - 1;
            }
            return lo;
        }

        /// <summary>Removes a whole line and its terminator from the text.</summary>
        public void RemoveAt(int index)
        {
            DocumentLine line = lines[index];
            int start = line.StartOffset, end = index + 1 < lines.Count ? lines[index + 1].StartOffset : line.EndOffset;
            if (index + 1 >= lines.Count && index > 0) start = lines[index - 1].EndOffset;
            document.DeleteText(DocumentModificationType.Delete, new TextRange(start, end));
        }

        /// <summary>Keeps the line objects outside the changed lines, then recomputes every line's offsets.</summary>
        internal void Rebuild(int startLine, int oldEndLine, int newBreaks)
        {
            if (lines.Count == 0) lines.Add(new DocumentLine(document));
            int oldBreaks = oldEndLine - startLine;
            if (oldBreaks > 0) lines.RemoveRange(startLine + 1, oldBreaks);
            for (int i = 0; i < newBreaks; i++) lines.Insert(startLine + 1, new DocumentLine(document));
            string t = document.Text;
            int offset = 0;
            foreach (DocumentLine line in lines)
            {
                int nl = t.IndexOf('\n', offset);
                line.StartOffset = offset;
                line.EndOffset = nl < 0 ? t.Length : nl;
                offset = nl < 0 ? t.Length : nl + 1;
            }
        }
    }

    /// <summary>One step of undo history: a group of modifications undone together.</summary>
    public class UndoableAction
    {
        internal readonly List<DocumentModification> Modifications = new List<DocumentModification>();
        internal UndoableAction(DocumentModificationType type) { Type = type; }
        public DocumentModificationType Type { get; }
        public string Name => Type.ToString();
    }

    public class UndoRedoStack
    {
        internal readonly List<UndoableAction> Items = new List<UndoableAction>();
        public int Count => Items.Count;
        /// <summary>The name of the action at index, 0 being the one undone or redone next.</summary>
        public string GetName(int index) => Items[Items.Count - 1 - index].Name;
        internal void Push(UndoableAction a) => Items.Add(a);
        internal UndoableAction Pop() { var a = Items[Items.Count - 1]; Items.RemoveAt(Items.Count - 1); return a; }
    }

    /// <summary>Undo and redo of document modifications; StartGroup/EndGroup make one step of many.</summary>
    public class UndoRedoManager
    {
        private readonly Document document;
        private UndoableAction group;
        private int groupDepth;
        private bool applying;
        internal UndoRedoManager(Document document) { this.document = document; }

        public UndoRedoStack UndoStack { get; } = new UndoRedoStack();
        public UndoRedoStack RedoStack { get; } = new UndoRedoStack();
        public bool CanUndo => UndoStack.Count > 0;
        public bool CanRedo => RedoStack.Count > 0;

        public void StartGroup(DocumentModificationType type)
        {
            if (groupDepth++ == 0) group = new UndoableAction(type);
        }

        public void EndGroup()
        {
            if (groupDepth == 0 || --groupDepth > 0) return;
            UndoableAction g = group;
            group = null;
            if (g.Modifications.Count > 0) { UndoStack.Push(g); document.RaiseUndoRedoStateChanged(false); }
        }

        internal void Record(DocumentModification m)
        {
            if (applying) return;
            RedoStack.Items.Clear();
            if (group != null) { group.Modifications.Add(m); return; }
            // Characters typed one after another are undone as one step.
            UndoableAction last = UndoStack.Count > 0 ? UndoStack.Items[UndoStack.Count - 1] : null;
            DocumentModification prev = last?.Type == DocumentModificationType.Typing && last.Modifications.Count == 1 ? last.Modifications[0] : null;
            if (prev != null && m.Type == DocumentModificationType.Typing && m.DeletionLength == 0 && m.Offset == prev.Offset + prev.InsertionLength
                && !m.InsertedText.Contains("\n"))
            {
                last.Modifications[0] = new DocumentModification(m.Type, prev.Offset, prev.DeletedText, prev.InsertedText + m.InsertedText);
                return;
            }
            var a = new UndoableAction(m.Type);
            a.Modifications.Add(m);
            UndoStack.Push(a);
            document.RaiseUndoRedoStateChanged(false);
        }

        internal void Clear() { UndoStack.Items.Clear(); RedoStack.Items.Clear(); document.RaiseUndoRedoStateChanged(false); }

        /// <summary>Undoes the last step; returns the offset where the caret belongs, or -1.</summary>
        public int Undo()
        {
            if (!CanUndo) return -1;
            UndoableAction a = UndoStack.Pop();
            int caret = -1;
            applying = true;
            try
            {
                for (int i = a.Modifications.Count - 1; i >= 0; i--)
                {
                    DocumentModification m = a.Modifications[i];
                    document.Apply(new DocumentModification(DocumentModificationType.Undo, m.Offset, m.InsertedText, m.DeletedText), false);
                    caret = m.Offset + m.DeletionLength;
                }
            }
            finally { applying = false; }
            RedoStack.Push(a);
            document.RaiseUndoRedoStateChanged(true);
            return caret;
        }

        /// <summary>Redoes the last undone step; returns the offset where the caret belongs, or -1.</summary>
        public int Redo()
        {
            if (!CanRedo) return -1;
            UndoableAction a = RedoStack.Pop();
            int caret = -1;
            applying = true;
            try
            {
                foreach (DocumentModification m in a.Modifications)
                {
                    document.Apply(new DocumentModification(DocumentModificationType.Redo, m.Offset, m.DeletedText, m.InsertedText), false);
                    caret = m.Offset + m.InsertionLength;
                }
            }
            finally { applying = false; }
            UndoStack.Push(a);
            document.RaiseUndoRedoStateChanged(false);
            return caret;
        }
    }

    /// <summary>A mark on a whole line, such as a bookmark.</summary>
    public class LineIndicator
    {
        protected LineIndicator(string name) { Name = name; }
        public string Name { get; }
        internal DocumentLine Line;
        public int DocumentLineIndex => Line == null ? -1 : Line.Index;
    }

    public class BookmarkLineIndicator : LineIndicator
    {
        public const string DefaultName = "Bookmark";
        public BookmarkLineIndicator() : base(DefaultName) { }
    }

    /// <summary>The line indicators of a document (line null) or of one line.</summary>
    public class LineIndicatorCollection : IEnumerable
    {
        private readonly Document document;
        private readonly DocumentLine line;
        internal LineIndicatorCollection(Document document, DocumentLine line) { this.document = document; this.line = line; }

        private IEnumerable<LineIndicator> All =>
            line != null ? line.LineIndicators.own : document.Lines.Cast<DocumentLine>().SelectMany(l => l.LineIndicators.own);
        private readonly List<LineIndicator> own = new List<LineIndicator>();

        public int Count => All.Count();
        public IEnumerator GetEnumerator() => All.ToList().GetEnumerator();

        public LineIndicator Add(LineIndicator indicator, int lineIndex)
        {
            DocumentLine target = document.Lines[Math.Max(0, Math.Min(lineIndex, document.Lines.Count - 1))];
            indicator.Line = target;
            target.LineIndicators.own.Add(indicator);
            return indicator;
        }

        public bool Contains(string name) => All.Any(i => i.Name == name);
        public bool Contains(LineIndicator indicator) => All.Contains(indicator);

        public void Clear(string name)
        {
            foreach (DocumentLine l in line != null ? new[] { line } : document.Lines.Cast<DocumentLine>())
                l.LineIndicators.own.RemoveAll(i => i.Name == name);
        }

        public void Clear()
        {
            foreach (DocumentLine l in line != null ? new[] { line } : document.Lines.Cast<DocumentLine>())
                l.LineIndicators.own.Clear();
        }
    }

    /// <summary>A mark over a text range; the range moves with edits around it.</summary>
    public class SpanIndicator
    {
        public SpanIndicator(string name) { Name = name; }
        public string Name { get; }
        public TextRange TextRange { get; internal set; }
        public SpanIndicatorLayer Layer { get; internal set; }
        public virtual bool HasFontChange => false;
        public virtual bool HasGlyph => false;
        protected virtual void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver) { }
        protected virtual void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange) { }

        /// <summary>Collects the style this indicator adds to the text it covers.</summary>
        public HighlightingStyleResolver ResolveStyle()
        {
            var resolver = new HighlightingStyleResolver();
            ApplyHighlightingStyleAdornments(resolver);
            return resolver;
        }

        /// <summary>Lets the indicator draw over its text, given the bounds the host measured.</summary>
        public void Draw(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex) => DrawMarks(e, view, bounds, displayLineIndex, TextRange);
    }

    /// <summary>Marks its range as read-only for editing through a view.</summary>
    public class ReadOnlySpanIndicator : SpanIndicator
    {
        public ReadOnlySpanIndicator() : base("ReadOnly") { }
    }

    public class SmartTagSpanIndicator : SpanIndicator
    {
        public SmartTagSpanIndicator(SmartTag smartTag) : base("SmartTag") { SmartTag = smartTag; }
        public SmartTag SmartTag { get; }
    }

    /// <summary>The underline etc. an indicator asks for.</summary>
    public class HighlightingStyleResolver
    {
        public Color UnderlineColor { get; private set; } = Color.Empty;
        public HighlightingStyleLineStyle UnderlineStyle { get; private set; }
        public HighlightingStyleLineWeight UnderlineWeight { get; private set; }
        public void ApplyUnderline(Color color, HighlightingStyleLineStyle style, HighlightingStyleLineWeight weight)
        { UnderlineColor = color; UnderlineStyle = style; UnderlineWeight = weight; }
    }

    public class DocumentLineSpanIndicatorCollection : IEnumerable
    {
        private readonly List<SpanIndicator> items = new List<SpanIndicator>();
        internal void Add(SpanIndicator s) => items.Add(s);
        public int Count => items.Count;
        public SpanIndicator this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class SpanIndicatorLayer : IEnumerable
    {
        private readonly List<SpanIndicator> items = new List<SpanIndicator>();
        public SpanIndicatorLayer(string key, int displayPriority) { Key = key; DisplayPriority = displayPriority; }
        public string Key { get; }
        public int DisplayPriority { get; }
        public int Count => items.Count;
        public SpanIndicator this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        public SpanIndicator Add(SpanIndicator indicator, TextRange range)
        {
            indicator.TextRange = new TextRange(range.FirstOffset, range.LastOffset);
            indicator.Layer = this;
            items.Add(indicator);
            return indicator;
        }

        public void Remove(SpanIndicator indicator) { items.Remove(indicator); indicator.Layer = null; }
        public void Clear() => items.Clear();
        public bool OverlapsWith(TextRange range) => items.Any(s => s.TextRange.OverlapsWith(range) || (range.IsZeroLength && s.TextRange.Contains(range.StartOffset)));
        public SpanIndicator[] GetIndicatorsForTextRange(TextRange range)
            => items.Where(s => s.TextRange.OverlapsWith(range) || (range.IsZeroLength && s.TextRange.Contains(range.StartOffset))).ToArray();

        /// <summary>Moves the ranges after an edit; a range wholly deleted is dropped.</summary>
        internal void Shift(DocumentModification m)
        {
            int delta = m.InsertionLength - m.DeletionLength, delEnd = m.Offset + m.DeletionLength;
            Func<int, int> map = o => o <= m.Offset ? o : (o >= delEnd ? o + delta : m.Offset);
            foreach (SpanIndicator s in items.ToList())
            {
                var r = new TextRange(map(s.TextRange.StartOffset), map(s.TextRange.EndOffset));
                if (r.IsZeroLength && !s.TextRange.IsZeroLength) items.Remove(s);
                else s.TextRange = r;
            }
        }
    }

    public class SpanIndicatorLayerCollection : IEnumerable
    {
        private readonly List<SpanIndicatorLayer> layers = new List<SpanIndicatorLayer>();
        public int Count => layers.Count;
        public SpanIndicatorLayer this[string key] => layers.FirstOrDefault(l => l.Key == key);
        public SpanIndicatorLayer this[int index] => layers[index];
        public int Add(SpanIndicatorLayer layer) { layers.Add(layer); return layers.Count - 1; }
        public void Remove(SpanIndicatorLayer layer) => layers.Remove(layer);
        public IEnumerator GetEnumerator() => layers.ToList().GetEnumerator();
    }

    public interface IOutliningNodeParseData { string Key { get; } }

    /// <summary>A foldable region found from the language's outlining actions.</summary>
    public class OutliningNode
    {
        private class ParseDataKey : IOutliningNodeParseData { public string Key { get; set; } }
        internal OutliningNode(Document document, string key, int start, int end)
        { Document = document; ParseData = new ParseDataKey { Key = key }; StartOffset = start; EndOffset = end; }
        public Document Document { get; }
        public IOutliningNodeParseData ParseData { get; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public string Text => Document.GetSubstring(new TextRange(StartOffset, EndOffset));
        public string CollapsedText { get; set; } = "...";
        public bool Expanded { get; set; } = true;
    }

    /// <summary>Outlining nodes, rebuilt from the tokens with the language's GetTokenOutliningAction.</summary>
    public class OutliningManager : IEnumerable
    {
        private readonly Document document;
        private readonly List<OutliningNode> nodes = new List<OutliningNode>();
        internal OutliningManager(Document document) { this.document = document; }
        public OutliningMode Mode { get; set; } = OutliningMode.None;
        public int Count => nodes.Count;
        public OutliningNode this[int index] => nodes[index];
        public IEnumerator GetEnumerator() => nodes.GetEnumerator();
        public void Clear() => nodes.Clear();

        public void Refresh()
        {
            nodes.Clear();
            if (Mode != OutliningMode.Automatic || !(document.Language is DynamicOutliningSyntaxLanguage lang)) return;
            var open = new List<KeyValuePair<string, int>>();
            var stream = new TokenStream(document, 0);
            while (stream.Position < document.Tokens.Count)
            {
                IToken token = stream.Peek();
                string key = null;
                OutliningNodeAction action = OutliningNodeAction.None;
                int position = stream.Position;
                lang.GetTokenOutliningAction(stream, ref key, ref action);
                stream.Position = position;
                if (action == OutliningNodeAction.Start) open.Add(new KeyValuePair<string, int>(key, token.StartOffset));
                else if (action == OutliningNodeAction.End)
                {
                    int i = open.FindLastIndex(p => p.Key == key);
                    if (i >= 0)
                    {
                        var node = new OutliningNode(document, key, open[i].Value, token.EndOffset);
                        lang.SetOutliningNodeCollapsedText(node);
                        nodes.Add(node);
                        open.RemoveRange(i, open.Count - i);
                    }
                }
                stream.Position = position + 1;
            }
        }
    }
}
