// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): the editor view (selection edits, line commands, clipboard), find/replace and macros.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor.Commands;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>The view of a document in an editor: selection, caret and the edit commands on them.</summary>
    public class EditorView
    {
        internal EditorView(SyntaxEditor editor)
        {
            SyntaxEditor = editor;
            Selection = new Selection(this);
            Caret = new Caret(this);
            FindReplace = new FindReplace(this);
        }

        public SyntaxEditor SyntaxEditor { get; }
        public Selection Selection { get; }
        internal Caret Caret { get; }
        public FindReplace FindReplace { get; }
        private Document Document => SyntaxEditor.Document;

        public string SelectedText
        {
            get { return Document.GetSubstring(Selection.TextRange); }
            set { ReplaceSelectedText(DocumentModificationType.Replace, value); }
        }

        public DocumentLine CurrentDocumentLine => Document.Lines[Document.Lines.IndexOf(Caret.Offset)];

        internal bool IsReadOnlyRange(TextRange r)
        {
            foreach (SpanIndicatorLayer layer in Document.SpanIndicatorLayers)
                foreach (SpanIndicator s in layer)
                    if (s is ReadOnlySpanIndicator && (r.IsZeroLength
                            ? s.TextRange.FirstOffset < r.StartOffset && r.StartOffset < s.TextRange.LastOffset
                            : s.TextRange.OverlapsWith(r)))
                        return true;
            return false;
        }

        /// <summary>Reads the selection the user made in the box.</summary>
        internal void SyncFromBox()
        {
            TextBox box = SyntaxEditor.Box;
            int a = SyntaxEditor.FromBox(box.SelectionStart), b = SyntaxEditor.FromBox(box.SelectionStart + box.SelectionLength);
            if (a == Selection.FirstOffset && b == Selection.LastOffset) return;
            if (a == b) Selection.Set(a, a, true);
            else if (a == Selection.StartOffset) Selection.Set(a, b, true);
            else if (b == Selection.StartOffset) Selection.Set(b, a, true);
            else Selection.Set(a, b, true);
        }

        /// <summary>Replaces offset..offset+length and then selects selStart..selEnd.</summary>
        private bool Edit(DocumentModificationType type, int offset, int length, string text, int selStart, int selEnd)
        {
            bool done = Document.ReplaceText(type, offset, length, text);
            Selection.Set(selStart, selEnd, true);
            return done;
        }

        public bool ReplaceSelectedText(DocumentModificationType type, string text) => ReplaceSelectedText(type, text, DocumentModificationOptions.None);

        public bool ReplaceSelectedText(DocumentModificationType type, string text, DocumentModificationOptions options)
        {
            if (Selection.IsReadOnly) return false;
            text = Document.Normalize(text);
            int first = Selection.FirstOffset, end = first + text.Length;
            return Edit(type, first, Selection.Length, text, (options & DocumentModificationOptions.SelectInsertedText) != 0 ? first : end, end);
        }

        public bool DeleteSelectedText(DocumentModificationType type) => ReplaceSelectedText(type, "");

        public bool InsertSurroundingText(string before, string after) => InsertSurroundingText(DocumentModificationType.Insert, before, after, false);
        public bool InsertSurroundingText(DocumentModificationType type, string before, string after) => InsertSurroundingText(type, before, after, false);

        /// <summary>
        /// Puts before/after around the selection. With an empty selection the caret ends between
        /// them; otherwise the surrounded text stays selected, or with selectInsertedText the whole result.
        /// </summary>
        public bool InsertSurroundingText(DocumentModificationType type, string before, string after, bool selectInsertedText)
        {
            if (Selection.IsReadOnly) return false;
            before = Document.Normalize(before);
            after = Document.Normalize(after);
            int first = Selection.FirstOffset, len = Selection.Length;
            string inner = SelectedText;
            int innerStart = first + before.Length, innerEnd = innerStart + len;
            return selectInsertedText
                ? Edit(type, first, len, before + inner + after, first, innerEnd + after.Length)
                : Edit(type, first, len, before + inner + after, innerStart, innerEnd);
        }

        public void InsertFile(string path) => ReplaceSelectedText(DocumentModificationType.Import, File.ReadAllText(path));

        // ---- lines ----

        private void SelectedLines(out int firstLine, out int lastLine)
        {
            firstLine = Document.Lines.IndexOf(Selection.FirstOffset);
            lastLine = Document.Lines.IndexOf(Selection.LastOffset);
            if (lastLine > firstLine && Document.Lines[lastLine].StartOffset == Selection.LastOffset) lastLine--;
        }

        /// <summary>Rewrites each selected line with change, as one undo step, and selects the lines.</summary>
        private void ChangeLines(DocumentModificationType type, Func<string, string> change)
        {
            if (Selection.IsReadOnly) return;
            SelectedLines(out int firstLine, out int lastLine);
            bool wasEmpty = Selection.IsZeroLength;
            int caretColumn = Caret.Offset - CurrentDocumentLine.StartOffset, caretLine = Document.Lines.IndexOf(Caret.Offset);
            Document.UndoRedo.StartGroup(type);
            for (int i = lastLine; i >= firstLine; i--)
            {
                DocumentLine line = Document.Lines[i];
                Document.ReplaceText(type, line.StartOffset, line.Length, change(line.Text));
            }
            Document.UndoRedo.EndGroup();
            if (wasEmpty)
            {
                DocumentLine line = Document.Lines[caretLine];
                int o = line.StartOffset + Math.Min(caretColumn, line.Length);
                Selection.Set(o, o, true);
            }
            else Selection.Set(Document.Lines[firstLine].StartOffset, Document.Lines[lastLine].EndOffset, true);
        }

        private static int IndentLength(string s)
        {
            int i = 0;
            while (i < s.Length && (s[i] == ' ' || s[i] == '\t')) i++;
            return i;
        }

        public void CommentLines(string delimiter) => ChangeLines(DocumentModificationType.CommentLines, t => t.Insert(IndentLength(t), delimiter));

        public void UncommentLines(string delimiter) => ChangeLines(DocumentModificationType.UncommentLines, t =>
        {
            int i = IndentLength(t);
            return string.CompareOrdinal(t, i, delimiter, 0, delimiter.Length) == 0 ? t.Remove(i, delimiter.Length) : t;
        });

        private string IndentUnit => Document.AutoConvertTabsToSpaces ? new string(' ', Document.TabSize) : "\t";

        public void Indent()
        {
            if (Selection.IsZeroLength) ReplaceSelectedText(DocumentModificationType.Indent, IndentUnit);
            else ChangeLines(DocumentModificationType.Indent, t => t.Length == 0 ? t : IndentUnit + t);
        }

        public void Outdent() => ChangeLines(DocumentModificationType.Outdent, t =>
        {
            if (t.StartsWith("\t")) return t.Substring(1);
            int n = 0;
            while (n < t.Length && n < Document.TabSize && t[n] == ' ') n++;
            return t.Substring(n);
        });

        private string Retab(string t, bool tabs)
        {
            int i = IndentLength(t), col = 0;
            foreach (char c in t.Substring(0, i)) col += c == '\t' ? Document.TabSize - col % Document.TabSize : 1;
            string indent = tabs ? new string('\t', col / Document.TabSize) + new string(' ', col % Document.TabSize) : new string(' ', col);
            return indent + t.Substring(i);
        }

        public void TabifySelectedLines() => ChangeLines(DocumentModificationType.Tabify, t => Retab(t, true));
        public void UntabifySelectedLines() => ChangeLines(DocumentModificationType.Untabify, t => Retab(t, false));

        public void TrimTrailingWhitespace()
        {
            SelectedLines(out int firstLine, out int lastLine);
            if (!Selection.IsReadOnly) Document.TrimTrailingWhitespace(firstLine, lastLine);
        }

        /// <summary>Removes the selected lines that hold only whitespace.</summary>
        public void DeleteBlankLines()
        {
            if (Selection.IsReadOnly) return;
            SelectedLines(out int firstLine, out int lastLine);
            Document.UndoRedo.StartGroup(DocumentModificationType.Delete);
            for (int i = lastLine; i >= firstLine; i--)
                if (Document.Lines[i].Text.Trim().Length == 0 && Document.Lines.Count > 1) Document.Lines.RemoveAt(i);
            Document.UndoRedo.EndGroup();
        }

        public void DeleteLine()
        {
            if (!Selection.IsReadOnly) Document.Lines.RemoveAt(Document.Lines.IndexOf(Caret.Offset));
        }

        /// <summary>Deletes first..last (when editable), leaving the caret there.</summary>
        private void DeleteRange(DocumentModificationType type, int first, int last)
        {
            var range = new TextRange(Math.Max(0, first), Math.Min(last, Document.Length));
            if (range.Length > 0 && !Document.ReadOnly && !IsReadOnlyRange(range))
                Edit(type, range.StartOffset, range.Length, "", range.StartOffset, range.StartOffset);
        }

        public void DeleteToLineStart() => DeleteRange(DocumentModificationType.Delete, CurrentDocumentLine.StartOffset, Caret.Offset);
        public void DeleteToLineEnd() => DeleteRange(DocumentModificationType.Delete, Caret.Offset, CurrentDocumentLine.EndOffset);

        public void Backspace()
        {
            if (Selection.IsZeroLength) DeleteRange(DocumentModificationType.DeleteCharacter, Caret.Offset - 1, Caret.Offset);
            else DeleteSelectedText(DocumentModificationType.DeleteCharacter);
        }

        public void Delete()
        {
            if (Selection.IsZeroLength) DeleteRange(DocumentModificationType.DeleteCharacter, Caret.Offset, Caret.Offset + 1);
            else DeleteSelectedText(DocumentModificationType.DeleteCharacter);
        }

        /// <summary>Changes the casing of the selection, or of the word at the caret.</summary>
        public void ChangeCharacterCasing(CharacterCasing casing)
        {
            if (Selection.IsZeroLength) Selection.SelectWord();
            string t = SelectedText;
            ReplaceSelectedText(DocumentModificationType.ChangeCase, casing == CharacterCasing.Upper ? t.ToUpper() : casing == CharacterCasing.Lower ? t.ToLower() : t,
                DocumentModificationOptions.SelectInsertedText);
        }

        public void ToggleCharacterCasing()
        {
            if (Selection.IsZeroLength) Selection.SelectWord();
            string t = new string(SelectedText.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)).ToArray());
            ReplaceSelectedText(DocumentModificationType.ChangeCase, t, DocumentModificationOptions.SelectInsertedText);
        }

        public void GoToLine(int lineIndex)
        {
            int o = Document.Lines[Math.Max(0, Math.Min(lineIndex, Document.Lines.Count - 1))].StartOffset;
            Selection.Set(o, o, true);
        }

        public void ScrollToDocumentStart()
        {
            TextBox box = SyntaxEditor.Box;
            int s = box.SelectionStart, l = box.SelectionLength;
            box.Select(0, 0);
            if (box.IsHandleCreated) box.ScrollToCaret();
            box.Select(s, l);
        }

        /// <summary>Moves the caret to the next (or previous) line holding an indicator of that name, wrapping round.</summary>
        public bool GotoNextLineIndicator(string name) => GotoLineIndicator(name, 1);
        public bool GotoPreviousLineIndicator(string name) => GotoLineIndicator(name, -1);

        private bool GotoLineIndicator(string name, int step)
        {
            int count = Document.Lines.Count, current = Document.Lines.IndexOf(Caret.Offset);
            for (int n = 1; n <= count; n++)
            {
                int i = ((current + n * step) % count + count) % count;
                if (Document.Lines[i].LineIndicators.Contains(name)) { GoToLine(i); return true; }
            }
            return false;
        }

        public IToken GetCurrentToken() => Document.Tokens.GetTokenAtOffset(Caret.Offset);
        public SyntaxLanguage GetCurrentLanguageForContext() => GetCurrentToken().Language;
        public TextRange GetCurrentWordTextRange() => Document.GetWordTextRange(Caret.Offset);
        public string GetCurrentWordText() => Document.GetSubstring(GetCurrentWordTextRange());
        public TextStatistics GetTextStatisticsForSelectedText() => new TextStatistics(SelectedText);

        // ---- clipboard ----

        public void CopyToClipboard()
        {
            if (!Selection.IsZeroLength) Clipboard.SetText(SelectedText.Replace("\n", Environment.NewLine));
        }

        public void CutToClipboard()
        {
            if (Selection.IsZeroLength || Selection.IsReadOnly) return;
            CopyToClipboard();
            DeleteSelectedText(DocumentModificationType.Cut);
        }

        /// <summary>Raises PasteDragDrop with the clipboard text and inserts the text the handlers leave.</summary>
        public void PasteFromClipboard()
        {
            PasteDragDropEventArgs e = SyntaxEditor.RaisePasteDragDrop(PasteDragDropSource.Paste, Clipboard.GetDataObject(), null);
            if (!string.IsNullOrEmpty(e.Text)) ReplaceSelectedText(DocumentModificationType.Paste, e.Text);
        }

        /// <summary>Plays a recorded macro on this view.</summary>
        public bool RaiseEditCommand(MacroCommand command)
        {
            if (command == null) return false;
            Document.UndoRedo.StartGroup(DocumentModificationType.Macro);
            try { foreach (MacroStep step in command.Steps) step.Play(this); }
            finally { Document.UndoRedo.EndGroup(); }
            return true;
        }
    }

    // ---------------- find / replace ----------------

    public class FindReplaceOptions
    {
        public string FindText { get; set; } = "";
        public string ReplaceText { get; set; } = "";
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool SearchUp { get; set; }
        public bool SearchInSelection { get; set; }
        public bool SearchHiddenText { get; set; } = true;
        public FindReplaceSearchType SearchType { get; set; }

        internal Regex ToRegex()
        {
            string pattern = FindText ?? "";
            if (SearchType == FindReplaceSearchType.Normal) pattern = Regex.Escape(pattern);
            else if (SearchType == FindReplaceSearchType.Wildcard)
                pattern = Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".").Replace(@"\#", @"\d");
            if (MatchWholeWord) pattern = @"\b" + pattern + @"\b";
            return new Regex(pattern, RegexOptions.Multiline | (MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
        }
    }

    public class FindReplaceResult
    {
        internal FindReplaceResult(TextRange range) { TextRange = range; }
        public TextRange TextRange { get; }
    }

    public class FindReplaceResultSet : IEnumerable
    {
        internal readonly List<FindReplaceResult> Items = new List<FindReplaceResult>();
        public int Count => Items.Count;
        public FindReplaceResult this[int index] => Items[index];
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
        /// <summary>The search wrapped round the end (or, searching up, the start) of the text.</summary>
        public bool PastDocumentEnd { get; internal set; }
        /// <summary>The search wrapped and came back past where this run of searches began.</summary>
        public bool PastSearchStartOffset { get; internal set; }
        public int ReplaceCount { get; internal set; }
    }

    /// <summary>Find, replace and mark on a view's document (plain text, wildcards or regular expressions).</summary>
    public class FindReplace
    {
        private readonly EditorView view;
        private string lastFind;
        private int searchStart;
        private bool wrapped;
        private TextRange lastFound = new TextRange(-1, -1);
        internal FindReplace(EditorView view) { this.view = view; IncrementalSearch = new IncrementalSearch(view); }

        public IncrementalSearch IncrementalSearch { get; }
        private Document Document => view.SyntaxEditor.Document;

        private TextRange Scope(FindReplaceOptions o) => o.SearchInSelection && !view.Selection.IsZeroLength ? view.Selection.TextRange : new TextRange(0, Document.Length);

        private List<Match> Matches(FindReplaceOptions o, TextRange scope)
        {
            if (string.IsNullOrEmpty(o.FindText)) return new List<Match>();
            string text = Document.Text.Substring(0, scope.LastOffset);
            return o.ToRegex().Matches(text, scope.FirstOffset).Cast<Match>().Where(m => m.Length > 0).ToList();
        }

        /// <summary>Selects the next (or previous) match after the selection, wrapping round.</summary>
        public FindReplaceResultSet Find(FindReplaceOptions options)
        {
            var result = new FindReplaceResultSet();
            Selection sel = view.Selection;
            if (options.FindText != lastFind || sel.FirstOffset != lastFound.FirstOffset || sel.LastOffset != lastFound.LastOffset)
            {
                lastFind = options.FindText;
                searchStart = sel.FirstOffset;
                wrapped = false;
            }
            List<Match> all = Matches(options, new TextRange(0, Document.Length));
            Match found = options.SearchUp
                ? all.LastOrDefault(m => m.Index + m.Length <= sel.FirstOffset)
                : all.FirstOrDefault(m => m.Index >= sel.LastOffset);
            if (found == null && all.Count > 0)
            {
                result.PastDocumentEnd = wrapped = true;
                found = options.SearchUp ? all[all.Count - 1] : all[0];
            }
            if (found == null) return result;
            if (wrapped && (options.SearchUp ? found.Index < searchStart : found.Index >= searchStart))
            {
                result.PastSearchStartOffset = true;
                wrapped = false;
                searchStart = found.Index;
            }
            lastFound = new TextRange(found.Index, found.Index + found.Length);
            result.Items.Add(new FindReplaceResult(lastFound));
            sel.Set(found.Index, found.Index + found.Length, true);
            return result;
        }

        /// <summary>Replaces the selection when it is a match, then finds the next one.</summary>
        public FindReplaceResultSet Replace(FindReplaceOptions options)
        {
            Selection sel = view.Selection;
            Match m = sel.IsZeroLength ? null : options.ToRegex().Match(view.SelectedText);
            int replaced = 0;
            if (m != null && m.Success && m.Index == 0 && m.Length == sel.Length)
            {
                view.ReplaceSelectedText(DocumentModificationType.Replace, Substitute(options, m));
                replaced = 1;
            }
            FindReplaceResultSet result = Find(options);
            result.ReplaceCount = replaced;
            return result;
        }

        private static string Substitute(FindReplaceOptions o, Match m)
            => o.SearchType == FindReplaceSearchType.RegularExpression ? m.Result(o.ReplaceText ?? "") : o.ReplaceText ?? "";

        /// <summary>Replaces every match in the text (or the selection) as one undo step.</summary>
        public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
        {
            var result = new FindReplaceResultSet();
            TextRange scope = Scope(options);
            List<Match> matches = Matches(options, scope);
            if (matches.Count == 0) return result;
            Document.UndoRedo.StartGroup(DocumentModificationType.Replace);
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                Match m = matches[i];
                Document.ReplaceText(DocumentModificationType.Replace, m.Index, m.Length, Substitute(options, m));
                result.Items.Insert(0, new FindReplaceResult(new TextRange(m.Index, m.Index + m.Length)));
            }
            Document.UndoRedo.EndGroup();
            result.ReplaceCount = matches.Count;
            return result;
        }

        /// <summary>Puts a bookmark on every line that holds a match.</summary>
        public FindReplaceResultSet MarkAll(FindReplaceOptions options)
        {
            var result = new FindReplaceResultSet();
            foreach (Match m in Matches(options, Scope(options)))
            {
                result.Items.Add(new FindReplaceResult(new TextRange(m.Index, m.Index + m.Length)));
                DocumentLine line = Document.Lines[Document.Lines.IndexOf(m.Index)];
                if (!line.LineIndicators.Contains(BookmarkLineIndicator.DefaultName))
                    Document.LineIndicators.Add(new BookmarkLineIndicator(), line.Index);
            }
            return result;
        }
    }

    /// <summary>Searches for the selected text (or the word at the caret) from the caret.</summary>
    public class IncrementalSearch
    {
        private readonly EditorView view;
        internal IncrementalSearch(EditorView view) { this.view = view; }
        public string FindText { get; private set; }

        public FindReplaceResultSet PerformSearch(bool searchUp)
        {
            string text = view.Selection.IsZeroLength ? view.GetCurrentWordText() : view.SelectedText;
            if (!string.IsNullOrEmpty(text)) FindText = text;
            if (string.IsNullOrEmpty(FindText)) return new FindReplaceResultSet();
            if (view.Selection.IsZeroLength) view.Selection.SelectRange(view.GetCurrentWordTextRange());
            return view.FindReplace.Find(new FindReplaceOptions { FindText = FindText, SearchUp = searchUp });
        }
    }

    // ---------------- macros ----------------

    /// <summary>
    /// One recorded edit, relative to the selection it was made on: Before characters before the
    /// selection and After characters after it were replaced, with the selection, by Text.
    /// </summary>
    public class MacroStep
    {
        public int Before { get; set; }
        public int After { get; set; }
        public string Text { get; set; } = "";

        internal void Play(EditorView view)
        {
            Selection sel = view.Selection;
            int start = Math.Max(0, sel.FirstOffset - Before), end = Math.Max(start, sel.LastOffset + After);
            sel.Set(start, end, false);
            view.ReplaceSelectedText(DocumentModificationType.InsertDeleteMacro, Text);
        }
    }

    /// <summary>Records the edits made in an editor while State is Recording.</summary>
    public class MacroRecording
    {
        private readonly SyntaxEditor editor;
        private MacroCommand current;
        internal MacroRecording(SyntaxEditor editor) { this.editor = editor; }

        public MacroRecordingState State { get; private set; }
        public MacroCommand LastMacroCommand { get; private set; }

        private void SetState(MacroRecordingState state) { State = state; editor.RaiseMacroStateChanged(); }
        public void Record() { current = new MacroCommand(); SetState(MacroRecordingState.Recording); }
        public void Pause() { if (State == MacroRecordingState.Recording) SetState(MacroRecordingState.Paused); }
        public void Resume() { if (State == MacroRecordingState.Paused) SetState(MacroRecordingState.Recording); }

        public MacroCommand Stop()
        {
            if (State == MacroRecordingState.Stopped) return LastMacroCommand;
            LastMacroCommand = current;
            current = null;
            SetState(MacroRecordingState.Stopped);
            return LastMacroCommand;
        }

        /// <summary>Called for each document change, before the selection moves.</summary>
        internal void Note(DocumentModification m)
        {
            if (State != MacroRecordingState.Recording || m.Type == DocumentModificationType.InsertDeleteMacro) return;
            Selection sel = editor.SelectedView.Selection;
            current.Steps.Add(new MacroStep { Before = sel.FirstOffset - m.Offset, After = m.Offset + m.DeletionLength - sel.LastOffset, Text = m.InsertedText });
        }
    }
}

namespace ActiproSoftware.SyntaxEditor.Commands
{
    /// <summary>A recorded macro: its steps, written to and read from XML.</summary>
    public class MacroCommand
    {
        public List<MacroStep> Steps { get; } = new List<MacroStep>();

        public void WriteToXml(XmlWriter writer)
        {
            writer.WriteStartElement("MacroCommand");
            foreach (MacroStep s in Steps)
            {
                writer.WriteStartElement("Step");
                writer.WriteAttributeString("Before", s.Before.ToString());
                writer.WriteAttributeString("After", s.After.ToString());
                writer.WriteString(s.Text);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Flush();
        }

        public void ReadFromXml(XmlReader reader)
        {
            Steps.Clear();
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(reader);
            foreach (XmlElement e in doc.SelectNodes("//Step"))
                Steps.Add(new MacroStep { Before = int.Parse(e.GetAttribute("Before")), After = int.Parse(e.GetAttribute("After")), Text = e.InnerText });
        }
    }
}
