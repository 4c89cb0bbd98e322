// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): text ranges, positions, enums, event arguments and delegates.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>A range of document offsets; StartOffset may lie after EndOffset.</summary>
    public class TextRange
    {
        public TextRange() : this(0, 0) { }
        public TextRange(int offset) : this(offset, offset) { }
        public TextRange(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
        public int StartOffset { get; set; }
        public int EndOffset { get; set; }
        public int FirstOffset => Math.Min(StartOffset, EndOffset);
        public int LastOffset => Math.Max(StartOffset, EndOffset);
        public int Length => EndOffset - StartOffset;
        public int AbsoluteLength => Math.Abs(Length);
        public bool IsZeroLength => StartOffset == EndOffset;
        /// <summary>A range that stands for no text: both offsets are -1.</summary>
        public static TextRange Deleted => new TextRange(-1, -1);
        public bool Contains(int offset) => offset >= FirstOffset && offset < LastOffset;
        public bool OverlapsWith(TextRange other) => other != null && FirstOffset < other.LastOffset && other.FirstOffset < LastOffset;
        public TextRange Clone() => new TextRange(StartOffset, EndOffset);
        public override string ToString() => StartOffset + "-" + EndOffset;
    }

    /// <summary>A zero-based line and character.</summary>
    public struct DocumentPosition
    {
        public DocumentPosition(int line, int character) { Line = line; Character = character; }
        public int Line { get; }
        public int Character { get; }
    }

    public enum DocumentModificationType
    {
        None, NotSet, Default, Typing, Input, Insert, Delete, DeleteCharacter, Replace, LogicalReplace, Paste,
        AutoComplete, AutoIndent, CommentLines, UncommentLines, FormatCode, HashGeneration, Import,
        InsertDeleteMacro, Custom, Other, User, UnspecifiedSpecial, UnspecifiedSpecialUndo,
        Undo, Redo, DragAndDrop, Cut, Indent, Outdent, ChangeCase, TrimWhitespace, Tabify, Untabify, Macro
    }

    [Flags] public enum DocumentModificationOptions { None = 0, SelectInsertedText = 1 }

    /// <summary>The line break written on save; Newline and LineFeed are "\n", the CarriageReturn* pairs "\r\n".</summary>
    public enum LineTerminator { AsIs, CarriageReturn, CarriageReturnLineFeed, CarriageReturnNewline, LineFeed, Newline }

    public enum OutliningNodeAction { None, Start, End }
    public enum OutliningMode { None, Automatic, Manual }
    public enum WordWrapType { None, Character, WhitespaceCharacter, WhitespaceOrCharacter, Word, WrapWindow }
    [Flags] public enum CodeSnippetTypes { None = 0, Expansion = 1, SurroundsWith = 2 }
    public enum MacroRecordingState { Stopped, Recording, Paused }
    public enum SyntaxEditorSplitType { None, DualHorizontal, DualVertical, FourWay }
    public enum LexicalPatternType { Explicit, Regex }
    public enum PasteDragDropSource { Paste, DragOver, DragDrop }
    public enum TokenContentDividerType { None, Before, After }
    public enum HighlightingStyleLineStyle { None, Solid, Dot, Dash, Wave }
    public enum HighlightingStyleLineWeight { Single, Double, ThreePixel }
    [Flags] public enum SemanticParseFlags { None = 0 }
    public enum FindReplaceSearchType { Normal, RegularExpression, Wildcard }

    public class DocumentModificationEventArgs : EventArgs
    {
        public DocumentModificationEventArgs(DocumentModification modification) { Modification = modification; }
        public DocumentModification Modification { get; }
    }

    /// <summary>One change to a document: at Offset, DeletedText was replaced by InsertedText.</summary>
    public class DocumentModification
    {
        public DocumentModification(DocumentModificationType type, int offset, string deletedText, string insertedText)
        { Type = type; Offset = offset; DeletedText = deletedText ?? ""; InsertedText = insertedText ?? ""; }
        public DocumentModificationType Type { get; }
        public int Offset { get; }
        public string DeletedText { get; }
        public string InsertedText { get; }
        public int DeletionLength => DeletedText.Length;
        public int InsertionLength => InsertedText.Length;
        public TextRange InsertedTextRange => new TextRange(Offset, Offset + InsertionLength);
    }

    public class KeyTypingEventArgs : CancelEventArgs
    {
        public KeyTypingEventArgs(char keyChar, Keys keyData) { KeyChar = keyChar; KeyData = keyData; }
        public char KeyChar { get; }
        public Keys KeyData { get; }
    }

    public class KeyTypedEventArgs : EventArgs
    {
        public KeyTypedEventArgs(char keyChar, Keys keyData) { KeyChar = keyChar; KeyData = keyData; }
        public char KeyChar { get; }
        public Keys KeyData { get; }
    }

    public class Trigger
    {
        public Trigger(string key) { Key = key; }
        public string Key { get; }
    }

    public class TriggerEventArgs : EventArgs
    {
        public TriggerEventArgs(Trigger trigger) { Trigger = trigger; }
        public Trigger Trigger { get; }
    }

    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(Selection selection) { Selection = selection; }
        public Selection Selection { get; }
    }

    public class UndoRedoStateChangedEventArgs : EventArgs
    {
        public UndoRedoStateChangedEventArgs(bool undo) { IsUndo = undo; }
        public bool IsUndo { get; }
    }

    public class SyntaxLanguageEventArgs : EventArgs
    {
        public SyntaxLanguageEventArgs(SyntaxLanguage language) { Language = language; }
        public SyntaxLanguage Language { get; }
    }

    public class PasteDragDropEventArgs : EventArgs
    {
        public PasteDragDropEventArgs(PasteDragDropSource source, IDataObject dataObject, DragEventArgs dragEventArgs, string text)
        { Source = source; DataObject = dataObject; DragEventArgs = dragEventArgs; Text = text; }
        public PasteDragDropSource Source { get; }
        public IDataObject DataObject { get; }
        public DragEventArgs DragEventArgs { get; }
        /// <summary>The text that will be inserted; null or empty inserts nothing.</summary>
        public string Text { get; set; }
    }

    public class IntelliPromptTipLinkClickEventArgs : EventArgs
    {
        public IntelliPromptTipLinkClickEventArgs(string href) { HRef = href; }
        public string HRef { get; }
    }

    public class HitTestResult
    {
        public HitTestResult(EditorView view, int offset, DocumentLine line, IToken token)
        { View = view; Offset = offset; DocumentLine = line; Token = token; }
        public EditorView View { get; }
        /// <summary>The document offset under the point, or -1.</summary>
        public int Offset { get; }
        public DocumentLine DocumentLine { get; }
        public IToken Token { get; }
    }

    public class EditorViewMouseEventArgs : MouseEventArgs
    {
        public EditorViewMouseEventArgs(MouseEventArgs e, HitTestResult hitTestResult)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { HitTestResult = hitTestResult; }
        public HitTestResult HitTestResult { get; }
        public bool Cancel { get; set; }
        public string ToolTipText { get; set; }
    }

    public class EditorViewLink
    {
        public EditorViewLink(EditorViewButtonCommand command) { Command = command; }
        public EditorViewButtonCommand Command { get; }
    }

    public class EditorViewButtonLinkEventArgs : EventArgs
    {
        public EditorViewButtonLinkEventArgs(EditorViewLink link) { Link = link; }
        public EditorViewLink Link { get; }
    }

    public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);
    public delegate void KeyTypingEventHandler(object sender, KeyTypingEventArgs e);
    public delegate void KeyTypedEventHandler(object sender, KeyTypedEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
    public delegate void UndoRedoStateChangedEventHandler(object sender, UndoRedoStateChangedEventArgs e);
    public delegate void SyntaxLanguageEventHandler(object sender, SyntaxLanguageEventArgs e);
    public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);
    public delegate void IntelliPromptTipLinkClickEventHandler(object sender, IntelliPromptTipLinkClickEventArgs e);
    public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
    public delegate void EditorViewButtonLinkEventHandler(object sender, EditorViewButtonLinkEventArgs e);
}
