// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): the editor control, a multiline WinForms TextBox over a Document.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// A code editor: a multiline TextBox shows the Document. Edits made in the box are turned into
    /// document modifications (so undo, macros and events see them); document changes made in code are
    /// copied back into the box. The document holds "\n" line ends, the box "\r\n".
    /// </summary>
    public class SyntaxEditor : Control
    {
        private static ImageList reflectionImageList;
        internal readonly TextBox Box;
        private readonly ToolStrip buttonStrip;
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer parseTimer = new Timer { Interval = 500 };
        private Document document;
        private bool editingFromBox;
        private int updatingBox;
        private char pendingKey;
        private Keys pendingKeyData;
        private WordWrapType wordWrap = WordWrapType.None;

        public SyntaxEditor()
        {
            Box = new TextBox { Multiline = true, AcceptsTab = true, AcceptsReturn = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, HideSelection = false };
            buttonStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            Controls.Add(Box);
            Controls.Add(buttonStrip);
            Font = new Font(FontFamily.GenericMonospace, 10f);
            SelectedView = new EditorView(this);
            IntelliPrompt = new IntelliPrompt(this);
            MacroRecording = new MacroRecording(this);
            PrintSettings = new PrintSettings(this);
            ScrollBarTopButtons = new EditorViewButtonCollection(this, buttonStrip);
            Box.TextChanged += BoxTextChanged;
            Box.KeyPress += BoxKeyPress;
            Box.KeyDown += BoxKeyDown;
            Box.KeyUp += (s, e) => { pendingKey = '\0'; SelectedView.SyncFromBox(); OnKeyUp(e); };
            Box.MouseUp += (s, e) => SelectedView.SyncFromBox();
            Box.MouseClick += (s, e) => OnMouseClick(e);
            Box.MouseWheel += (s, e) => OnMouseWheel(e);
            Box.MouseDown += BoxMouseDown;
            Box.MouseHover += BoxMouseHover;
            Box.DragOver += (s, e) => BoxDrag(e, PasteDragDropSource.DragOver);
            Box.DragDrop += (s, e) => BoxDrag(e, PasteDragDropSource.DragDrop);
            parseTimer.Tick += (s, e) => { parseTimer.Stop(); document.Reparse(); };
            Document = new Document();
        }

        public event DocumentModificationEventHandler DocumentTextChanged;
        public event EventHandler DocumentModifiedChanged;
        public event UndoRedoStateChangedEventHandler DocumentUndoRedoStateChanged;
        public event EventHandler DocumentSemanticParseDataChanged;
        public event SyntaxLanguageEventHandler DocumentSyntaxLanguageLoaded;
        public event SelectionEventHandler SelectionChanged;
        public event KeyTypingEventHandler KeyTyping;
        public event KeyTypedEventHandler KeyTyped;
        public event PasteDragDropEventHandler PasteDragDrop;
        public event EditorViewMouseEventHandler ViewMouseDown;
        public event EditorViewMouseEventHandler ViewMouseHover;
        public event EditorViewButtonLinkEventHandler ViewButtonLinkClicked;
        public event EventHandler IntelliPromptSmartTagClicked;
        public event IntelliPromptTipLinkClickEventHandler IntelliPromptTipLinkClick;
        public event EventHandler MacroRecordingStateChanged;
        public event EventHandler OverwriteModeChanged;

        /// <summary>The shared (empty) image list that member lists take their icons from.</summary>
        public static ImageList ReflectionImageList => reflectionImageList ?? (reflectionImageList = new ImageList());

        public Document Document
        {
            get { return document; }
            set
            {
                if (value == null || value == document) return;
                if (document != null)
                {
                    document.TextChanged -= DocumentChanged;
                    document.ModifiedChanged -= DocumentModified;
                    document.UndoRedoStateChanged -= DocumentUndoRedo;
                    document.SemanticParseDataChanged -= DocumentSemanticData;
                    document.SyntaxLanguageLoaded -= DocumentLanguage;
                }
                document = value;
                document.TextChanged += DocumentChanged;
                document.ModifiedChanged += DocumentModified;
                document.UndoRedoStateChanged += DocumentUndoRedo;
                document.SemanticParseDataChanged += DocumentSemanticData;
                document.SyntaxLanguageLoaded += DocumentLanguage;
                SelectedView.Selection.Set(0, 0, false);
                RefreshBox();
            }
        }

        public override string Text
        {
            get { return document?.Text ?? ""; }
            set { if (document != null) document.Text = value; }
        }

        public EditorView SelectedView { get; }
        public Caret Caret => SelectedView.Caret;
        public IntelliPrompt IntelliPrompt { get; }
        public MacroRecording MacroRecording { get; }
        public PrintSettings PrintSettings { get; }
        public EditorViewButtonCollection ScrollBarTopButtons { get; }
        public ISyntaxEditorRenderer Renderer { get; set; }
        public ISyntaxEditorRenderer RendererResolved => Renderer ?? (Renderer = new VisualStudio2005SyntaxEditorRenderer());
        public bool OverwriteMode => false;

        public WordWrapType WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; Box.WordWrap = value != WordWrapType.None; Box.ScrollBars = Box.WordWrap ? ScrollBars.Vertical : ScrollBars.Both; }
        }

        // Display settings kept as given.
        public bool IndicatorMarginVisible { get; set; }
        public SyntaxEditorSplitType SplitType { get; set; }
        public bool ContentDividersVisible { get; set; }
        public bool LineNumberMarginVisible { get; set; }
        public Font LineNumberMarginFont { get; set; }
        public int LineNumberMarginWidth { get; set; }
        public bool CurrentLineHighlightingVisible { get; set; }
        public bool WhitespaceLineEndsVisible { get; set; }
        public bool WhitespaceSpacesVisible { get; set; }
        public bool WhitespaceTabsVisible { get; set; }
        public int WordWrapColumnIndex { get; set; }
        public bool WordWrapGlyphVisible { get; set; }
        public bool BracketHighlightingVisible { get; set; }
        public bool BracketHighlightingInclusive { get; set; }
        public bool DefaultContextMenuEnabled { get; set; } = true;
        public bool VerticalScrollBarHintEnabled { get; set; }
        public string VerticalScrollBarHintDefaultText { get; set; }

        public void SuspendPainting() { Box.SuspendLayout(); }
        public void ResumePainting() { Box.ResumeLayout(); }
        public void RefreshOutlining() { document.Outlining.Refresh(); }

        /// <summary>Prints the text; with showDialog the print dialog is asked first.</summary>
        public void Print(bool showDialog, bool showProgress)
        {
            PrintDocument pd = PrintSettings.PrintDocument;
            if (showDialog)
            {
                using (var dlg = new PrintDialog { Document = pd, UseEXDialog = true })
                    if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
            }
            pd.Print();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Box != null) { Box.Font = Font; PerformLayout(); } }

        internal void RaiseButtonLink(EditorViewButtonCommand command) => ViewButtonLinkClicked?.Invoke(this, new EditorViewButtonLinkEventArgs(new EditorViewLink(command)));
        internal void RaiseSmartTagClicked() => IntelliPromptSmartTagClicked?.Invoke(this, EventArgs.Empty);
        internal void RaiseTipLinkClick(string href) => IntelliPromptTipLinkClick?.Invoke(this, new IntelliPromptTipLinkClickEventArgs(href));
        internal void RaiseMacroStateChanged() => MacroRecordingStateChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, new SelectionEventArgs(SelectedView.Selection));
        internal void RaiseOverwriteModeChanged() => OverwriteModeChanged?.Invoke(this, EventArgs.Empty);

        internal PasteDragDropEventArgs RaisePasteDragDrop(PasteDragDropSource source, IDataObject data, DragEventArgs drag)
        {
            string text = data != null && data.GetDataPresent(DataFormats.UnicodeText) ? data.GetData(DataFormats.UnicodeText) as string : null;
            var e = new PasteDragDropEventArgs(source, data, drag, text);
            PasteDragDrop?.Invoke(this, e);
            return e;
        }

        private void DocumentModified(object sender, EventArgs e) => DocumentModifiedChanged?.Invoke(this, e);
        private void DocumentUndoRedo(object sender, UndoRedoStateChangedEventArgs e) => DocumentUndoRedoStateChanged?.Invoke(this, e);
        private void DocumentSemanticData(object sender, EventArgs e) => DocumentSemanticParseDataChanged?.Invoke(this, e);
        private void DocumentLanguage(object sender, SyntaxLanguageEventArgs e) => DocumentSyntaxLanguageLoaded?.Invoke(this, e);

        private void DocumentChanged(object sender, DocumentModificationEventArgs e)
        {
            DocumentModification m = e.Modification;
            MacroRecording.Note(m);
            Selection sel = SelectedView.Selection;
            if (m.Type == DocumentModificationType.Undo || m.Type == DocumentModificationType.Redo)
                sel.Set(m.Offset + m.InsertionLength, m.Offset + m.InsertionLength, false);
            else
                sel.Set(Shift(sel.StartOffset, m), Shift(sel.EndOffset, m), false);
            if (!editingFromBox) RefreshBox();
            parseTimer.Stop();
            parseTimer.Start();
            DocumentTextChanged?.Invoke(this, e);
            OnTextChanged(EventArgs.Empty);
        }

        private static int Shift(int offset, DocumentModification m)
        {
            if (offset <= m.Offset) return offset;
            if (offset >= m.Offset + m.DeletionLength) return offset + m.InsertionLength - m.DeletionLength;
            return m.Offset + m.InsertionLength;
        }

        // ---- the text box mirror ----

        /// <summary>The box offset of a document offset (each "\n" before it counts twice in the box when the box holds "\r\n").</summary>
        internal int ToBox(int offset)
        {
            if (Box.TextLength == document.Length) return offset;
            string t = document.Text;
            int n = 0;
            for (int i = 0; i < offset && i < t.Length; i++) if (t[i] == '\n') n++;
            return offset + n;
        }

        internal int FromBox(int boxOffset)
        {
            string t = Box.Text;
            int n = 0;
            for (int i = 0; i < boxOffset && i < t.Length; i++) if (t[i] == '\r' && i + 1 < t.Length && t[i + 1] == '\n') n++;
            return Math.Min(boxOffset - n, document.Length);
        }

        internal void RefreshBox()
        {
            updatingBox++;
            try
            {
                Box.ReadOnly = document.ReadOnly;
                string shown = document.Text.Replace("\n", "\r\n");
                if (Box.Text != shown) Box.Text = shown;
                PushSelection();
            }
            finally { updatingBox--; }
        }

        internal void PushSelection()
        {
            Selection sel = SelectedView.Selection;
            int a = ToBox(sel.FirstOffset), b = ToBox(sel.LastOffset);
            updatingBox++;
            try
            {
                if (Box.SelectionStart != a || Box.SelectionLength != b - a) Box.Select(a, b - a);
                if (Box.IsHandleCreated) Box.ScrollToCaret();
            }
            finally { updatingBox--; }
        }

        /// <summary>Turns an edit made in the box into one document modification (or undoes it when not allowed).</summary>
        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (updatingBox > 0) return;
            string now = Document.Normalize(Box.Text), before = document.Text;
            int p = 0, max = Math.Min(now.Length, before.Length);
            while (p < max && now[p] == before[p]) p++;
            int s = 0;
            while (s < max - p && now[now.Length - 1 - s] == before[before.Length - 1 - s]) s++;
            var range = new TextRange(p, before.Length - s);
            if (document.ReadOnly || SelectedView.IsReadOnlyRange(range)) { RefreshBox(); return; }
            editingFromBox = true;
            try { document.ReplaceText(pendingKey != '\0' ? DocumentModificationType.Typing : DocumentModificationType.Input, range, now.Substring(p, now.Length - s - p)); }
            finally { editingFromBox = false; }
            SelectedView.SyncFromBox();
            if (pendingKey != '\0')
            {
                char c = pendingKey;
                pendingKey = '\0';
                var typed = new KeyTypedEventArgs(c, pendingKeyData);
                document.Language.OnKeyTypedCore(this, typed);
                KeyTyped?.Invoke(this, typed);
            }
        }

        private void BoxKeyPress(object sender, KeyPressEventArgs e)
        {
            pendingKey = '\0';
            if (e.KeyChar < ' ' && e.KeyChar != '\t' && e.KeyChar != '\r') return;
            char c = e.KeyChar == '\r' ? '\n' : e.KeyChar;
            var typing = new KeyTypingEventArgs(c, pendingKeyData);
            document.Language.OnKeyTypingCore(this, typing);
            if (!typing.Cancel) KeyTyping?.Invoke(this, typing);
            if (typing.Cancel || SelectedView.Selection.IsReadOnly) { e.Handled = true; return; }
            pendingKey = c;
        }

        private void BoxKeyDown(object sender, KeyEventArgs e)
        {
            pendingKeyData = e.KeyData;
            SelectedView.SyncFromBox();
            switch (e.KeyData)
            {
                case Keys.Control | Keys.Z: document.UndoRedo.Undo(); break;
                case Keys.Control | Keys.Y: document.UndoRedo.Redo(); break;
                case Keys.Control | Keys.V: case Keys.Shift | Keys.Insert: SelectedView.PasteFromClipboard(); break;
                case Keys.Control | Keys.X: case Keys.Shift | Keys.Delete: SelectedView.CutToClipboard(); break;
                case Keys.Control | Keys.A: SelectedView.Selection.SelectAll(); break;
                case Keys.Control | Keys.Space: case Keys.Control | Keys.J: document.Language.IntelliPromptCompleteWord(this); break;
                case Keys.Control | Keys.Shift | Keys.Space: document.Language.ShowIntelliPromptParameterInfo(this); break;
                default: OnKeyDown(e); return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        private HitTestResult HitTest(Point p)
        {
            int offset = Box.TextLength == 0 ? 0 : FromBox(Box.GetCharIndexFromPosition(p));
            return new HitTestResult(SelectedView, offset, document.Lines[document.Lines.IndexOf(offset)], document.Tokens.GetTokenAtOffset(offset));
        }

        private void BoxMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            ViewMouseDown?.Invoke(this, new EditorViewMouseEventArgs(e, HitTest(e.Location)));
        }

        private void BoxMouseHover(object sender, EventArgs e)
        {
            Point p = Box.PointToClient(Cursor.Position);
            var args = new EditorViewMouseEventArgs(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0), HitTest(p));
            ViewMouseHover?.Invoke(this, args);
            if (!string.IsNullOrEmpty(args.ToolTipText)) toolTip.Show(IntelliPrompt.StripMarkup(args.ToolTipText), Box, p.X, p.Y + 16, 4000);
        }

        private void BoxDrag(DragEventArgs e, PasteDragDropSource source)
        {
            if (source == PasteDragDropSource.DragOver && e.Data.GetDataPresent(DataFormats.UnicodeText)) e.Effect = DragDropEffects.Copy;
            PasteDragDropEventArgs args = RaisePasteDragDrop(source, e.Data, e);
            if (source != PasteDragDropSource.DragDrop || string.IsNullOrEmpty(args.Text)) return;
            Point p = Box.PointToClient(new Point(e.X, e.Y));
            int offset = Box.TextLength == 0 ? 0 : FromBox(Box.GetCharIndexFromPosition(p));
            SelectedView.Selection.Set(offset, offset, true);
            SelectedView.ReplaceSelectedText(DocumentModificationType.Paste, args.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { toolTip.Dispose(); parseTimer.Dispose(); }
            base.Dispose(disposing);
        }
    }

    /// <summary>The caret: the moving end of the selection.</summary>
    public class Caret
    {
        private readonly EditorView view;
        internal Caret(EditorView view) { this.view = view; }

        public int Offset
        {
            get { return view.Selection.EndOffset; }
            set { view.Selection.Set(value, value, true); }
        }

        public DocumentPosition DocumentPosition => view.SyntaxEditor.Document.OffsetToPosition(Offset);

        /// <summary>The position as shown to the user: one-based line, and one-based column with tabs expanded.</summary>
        public DocumentPosition DisplayDocumentPosition
        {
            get
            {
                Document d = view.SyntaxEditor.Document;
                DocumentPosition p = DocumentPosition;
                string before = d.Lines[p.Line].Text.Substring(0, p.Character);
                int col = 0;
                foreach (char c in before) col += c == '\t' ? d.TabSize - col % d.TabSize : 1;
                return new DocumentPosition(p.Line + 1, col + 1);
            }
        }
    }

    /// <summary>The selection: StartOffset is the anchor, EndOffset the caret.</summary>
    public class Selection
    {
        private readonly EditorView view;
        private int start, end;
        internal Selection(EditorView view) { this.view = view; }

        private Document Document => view.SyntaxEditor.Document;
        public int StartOffset { get { return start; } set { Set(value, end, true); } }
        public int EndOffset { get { return end; } set { Set(start, value, true); } }
        public int FirstOffset => Math.Min(start, end);
        public int LastOffset => Math.Max(start, end);
        public int Length => LastOffset - FirstOffset;
        public bool IsZeroLength => start == end;
        public TextRange TextRange => new TextRange(FirstOffset, LastOffset);
        public DocumentPosition FirstDocumentPosition => Document.OffsetToPosition(FirstOffset);
        public DocumentPosition LastDocumentPosition => Document.OffsetToPosition(LastOffset);
        public bool Contains(int offset) => offset >= FirstOffset && offset < LastOffset;
        /// <summary>True when the document is read-only or a read-only span overlaps the selection.</summary>
        public bool IsReadOnly => Document.ReadOnly || view.IsReadOnlyRange(TextRange);

        public void SelectRange(TextRange range) => Set(range.StartOffset, range.EndOffset, true);
        public void SelectRange(int offset, int length) => Set(offset, offset + length, true);
        public void SelectAll() => Set(0, Document.Length, true);
        public void SelectWord() => SelectRange(Document.GetWordTextRange(end));

        public void MoveToLineStartAfterIndentation()
        {
            DocumentLine line = Document.Lines[Document.Lines.IndexOf(end)];
            string t = line.Text;
            int i = 0;
            while (i < t.Length && (t[i] == ' ' || t[i] == '\t')) i++;
            Set(line.StartOffset + i, line.StartOffset + i, true);
        }

        /// <summary>Sets anchor and caret (clamped to the text); push copies it into the box and raises SelectionChanged.</summary>
        internal void Set(int anchor, int caret, bool push)
        {
            int len = Document.Length;
            anchor = Math.Max(0, Math.Min(anchor, len));
            caret = Math.Max(0, Math.Min(caret, len));
            bool changed = anchor != start || caret != end;
            start = anchor;
            end = caret;
            if (!push) return;
            view.SyntaxEditor.PushSelection();
            if (changed) view.SyntaxEditor.RaiseSelectionChanged();
        }
    }

    public interface ISyntaxEditorRenderer
    {
        Color ContentDividerColor { get; set; }
        Color LineModificationMarkingUnsavedColor { get; set; }
        Color CurrentLineHighlightBorderColor { get; set; }
        Color CurrentLineHighlightBackColor { get; set; }
        bool CurrentLineHighlightExtendsToMargins { get; set; }
    }

    /// <summary>Colours and fills for the editor's parts, kept as given.</summary>
    public class VisualStudio2005SyntaxEditorRenderer : ISyntaxEditorRenderer
    {
        public Color ContentDividerColor { get; set; }
        public Color LineModificationMarkingUnsavedColor { get; set; }
        public Color CurrentLineHighlightBorderColor { get; set; }
        public Color CurrentLineHighlightBackColor { get; set; }
        public bool CurrentLineHighlightExtendsToMargins { get; set; }
        public ActiproSoftware.Drawing.BackgroundFill LineNumberMarginBackgroundFill { get; set; }
        public ActiproSoftware.Drawing.BackgroundFill SelectionMarginBackgroundFill { get; set; }
        public ActiproSoftware.Drawing.BackgroundFill TextAreaBackgroundFill { get; set; }
        public ActiproSoftware.Drawing.SimpleBorder Border { get; set; }
    }

    /// <summary>A button shown above the text; clicking it raises ViewButtonLinkClicked.</summary>
    public class EditorViewButtonCommand
    {
        internal ToolStripButton Button;
        private Image image;
        private string toolTipText, name;
        private bool enabled = true, isChecked;

        public Image Image { get { return image; } set { image = value; Update(); } }
        public string Name { get { return name; } set { name = value; Update(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Update(); } }

        internal void Update()
        {
            if (Button == null) return;
            Button.Image = image;
            Button.Text = image == null ? name : "";
            Button.ToolTipText = toolTipText;
            Button.Enabled = enabled;
            Button.Checked = isChecked;
        }
    }

    public class EditorViewButtonCollection
    {
        private readonly SyntaxEditor editor;
        private readonly ToolStrip strip;
        private readonly System.Collections.Generic.List<EditorViewButtonCommand> items = new System.Collections.Generic.List<EditorViewButtonCommand>();
        internal EditorViewButtonCollection(SyntaxEditor editor, ToolStrip strip) { this.editor = editor; this.strip = strip; }

        public int Count => items.Count;
        public EditorViewButtonCommand this[int index] => items[index];

        public int Add(EditorViewButtonCommand command)
        {
            command.Button = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            command.Button.Click += (s, e) => editor.RaiseButtonLink(command);
            command.Update();
            strip.Items.Add(command.Button);
            strip.Visible = true;
            items.Add(command);
            return items.Count - 1;
        }
    }

    /// <summary>Prints the document text in the editor's font, page by page, with PageTextFormat as footer ("{0}" is the page number).</summary>
    public class PrintSettings
    {
        private readonly SyntaxEditor editor;
        private PrintDocument printDocument;
        internal PrintSettings(SyntaxEditor editor) { this.editor = editor; }

        public string PageTextFormat { get; set; }

        public PrintDocument PrintDocument
        {
            get
            {
                if (printDocument != null) return printDocument;
                printDocument = new PrintDocument();
                int line = 0, page = 0;
                printDocument.BeginPrint += (s, e) => { line = 0; page = 0; };
                printDocument.PrintPage += (s, e) =>
                {
                    Document d = editor.Document;
                    Font font = editor.Font;
                    float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                    page++;
                    while (line < d.Lines.Count && y + h <= e.MarginBounds.Bottom - (PageTextFormat == null ? 0 : h))
                    {
                        string text = d.Lines[line++].Text.Replace("\t", new string(' ', d.TabSize));
                        e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                    if (!string.IsNullOrEmpty(PageTextFormat))
                        e.Graphics.DrawString(PageTextFormat.Replace("{0}", page.ToString()), font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom - h);
                    e.HasMorePages = line < d.Lines.Count;
                };
                return printDocument;
            }
        }
    }
}
