// Stand-in for the ActiproSoftware SyntaxEditor library (no registry serves it): tokens, token collection, text and token streams.
// No lexer is rebuilt: the text is cut into one token per word (letters, digits, '_'), per run of
// spaces/tabs, per line end and per other character, closed by a zero-length document-end token.
// Every token belongs to the document's language and its default lexical state (the first state
// a language definition file names).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.SyntaxEditor
{
    public interface ILexicalState : IKeyedLogicalTreeNode
    {
        int ID { get; }
        SyntaxLanguage Language { get; }
    }

    public interface IToken
    {
        string Key { get; }
        int ID { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        int Length { get; }
        TextRange TextRange { get; }
        ILexicalState LexicalState { get; }
        int LexicalStateID { get; }
        ILexicalState DeclaringLexicalState { get; }
        SyntaxLanguage Language { get; }
        IToken ParentToken { get; }
        TokenContentDividerType ContentDividerType { get; set; }
        bool IsComment { get; }
        bool IsWhitespace { get; }
        bool IsLineTerminator { get; }
        bool IsDocumentEnd { get; }
    }

    public class Token : IToken
    {
        public const int WordID = 1, WhitespaceID = 2, LineTerminatorID = 3, PunctuationID = 4, DocumentEndID = 0;
        private static readonly string[] keys = { "DocumentEnd", "Word", "Whitespace", "LineTerminator", "Punctuation" };

        public Token(int startOffset, int endOffset, int id, SyntaxLanguage language, ILexicalState state)
        { StartOffset = startOffset; EndOffset = endOffset; ID = id; Language = language; LexicalState = state; }

        public string Key => keys[ID];
        public int ID { get; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int Length => EndOffset - StartOffset;
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        public ILexicalState LexicalState { get; }
        public int LexicalStateID => LexicalState?.ID ?? 0;
        public ILexicalState DeclaringLexicalState => LexicalState;
        public SyntaxLanguage Language { get; }
        public IToken ParentToken => null;
        public TokenContentDividerType ContentDividerType { get; set; }
        public bool IsComment => false;
        public bool IsWhitespace => ID == WhitespaceID || ID == LineTerminatorID;
        public bool IsLineTerminator => ID == LineTerminatorID;
        public bool IsDocumentEnd => ID == DocumentEndID;
    }

    public class MergableToken : Token
    {
        public MergableToken(int startOffset, int endOffset, int id, SyntaxLanguage language, ILexicalState state)
            : base(startOffset, endOffset, id, language, state) { }
    }
}

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
    /// <summary>A token that can carry the semantic data a language sets on it.</summary>
    public class DynamicToken : ActiproSoftware.SyntaxEditor.MergableToken
    {
        public DynamicToken(int startOffset, int endOffset, int id, ActiproSoftware.SyntaxEditor.SyntaxLanguage language, ActiproSoftware.SyntaxEditor.ILexicalState state)
            : base(startOffset, endOffset, id, language, state) { }
        public object SemanticParseData { get; set; }
    }
}

namespace ActiproSoftware.SyntaxEditor
{
    using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

    /// <summary>The tokens of one version of a document's text.</summary>
    public class TokenCollection : IEnumerable
    {
        private readonly List<IToken> tokens = new List<IToken>();
        internal readonly int Version;

        internal TokenCollection(Document document, int version)
        {
            Version = version;
            string t = document.Text;
            SyntaxLanguage lang = document.Language;
            ILexicalState state = lang.TokenState;
            int i = 0;
            while (i < t.Length)
            {
                int start = i, id;
                char c = t[i];
                if (TextStream.IsWordChar(c)) { while (i < t.Length && TextStream.IsWordChar(t[i])) i++; id = Token.WordID; }
                else if (c == ' ' || c == '\t') { while (i < t.Length && (t[i] == ' ' || t[i] == '\t')) i++; id = Token.WhitespaceID; }
                else { i++; id = c == '\n' ? Token.LineTerminatorID : Token.PunctuationID; }
                tokens.Add(new DynamicToken(start, i, id, lang, state));
            }
            tokens.Add(new DynamicToken(t.Length, t.Length, Token.DocumentEndID, lang, state));
        }

        public int Count => tokens.Count;
        public IToken this[int index] => tokens[index];
        public IEnumerator GetEnumerator() => tokens.GetEnumerator();
        public int IndexOf(IToken token) => tokens.IndexOf(token);

        /// <summary>The index of the token that holds offset (the document-end token at the end).</summary>
        public int IndexOf(int offset)
        {
            int lo = 0, hi = tokens.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (tokens[mid].StartOffset <= offset) lo = mid; else hi = mid - 1;
            }
            return lo;
        }

        public IToken GetTokenAtOffset(int offset) => tokens[IndexOf(offset)];
    }

    /// <summary>Walks a document by character and by token.</summary>
    public class TextStream : IDisposable
    {
        private static readonly string openers = "([{<", closers = ")]}>";
        private int offset;

        public TextStream(Document document, int offset) { Document = document; Offset = offset; }

        internal static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        public Document Document { get; }
        public int Length => Document.Length;
        public int Offset { get { return offset; } set { offset = Math.Max(0, Math.Min(value, Document.Length)); } }
        private TokenCollection Tokens => Document.Tokens;
        private int Index => Tokens.IndexOf(offset);

        public IToken Token => Tokens[Index];
        public string TokenText => Document.GetTokenText(Token);
        public bool IsAtDocumentEnd => offset >= Document.Length;
        public bool IsAtDocumentStart => offset == 0;
        public bool IsAtTokenStart => Token.StartOffset == offset;
        public char Character => offset < Document.Length ? Document.Text[offset] : '\0';
        public bool IsCharacterLineTerminator => Character == '\n';
        public bool IsCharacterWhitespace => char.IsWhiteSpace(Character);
        public char PeekCharacterReverse() => offset > 0 ? Document.Text[offset - 1] : '\0';
        public void SeekCharacter(int delta) { Offset = offset + delta; }
        public void Dispose() { }

        public void GoToCurrentTokenStart() { offset = Token.StartOffset; }

        public bool GoToNextToken()
        {
            int i = Index;
            if (i + 1 >= Tokens.Count) { offset = Document.Length; return false; }
            offset = Tokens[i + 1].StartOffset;
            return true;
        }

        public bool GoToPreviousToken()
        {
            int i = Index;
            if (i == 0) return false;
            offset = Tokens[i - 1].StartOffset;
            return true;
        }

        /// <summary>Moves to the start of the current token, then back count tokens.</summary>
        public bool GoToPreviousToken(int count)
        {
            GoToCurrentTokenStart();
            for (int n = 0; n < count; n++) if (!GoToPreviousToken()) return false;
            return Tokens.Count > 1;
        }

        /// <summary>Moves to the previous token and returns it, or null at the start.</summary>
        public IToken ReadTokenReverse() => GoToPreviousToken() ? Token : null;

        private bool Seek(bool forward, Func<IToken, bool> match)
        {
            int start = offset;
            while (forward ? GoToNextToken() : GoToPreviousToken())
                if (match(Token)) return true;
            offset = start;
            return false;
        }

        public bool GoToNextTokenWithKey(string key) => Seek(true, t => t.Key == key);
        public bool GoToPreviousTokenWithKey(string key) => Seek(false, t => t.Key == key);
        public bool GoToNextTokenWithID(int id) => Seek(true, t => t.ID == id);
        public bool GoToNextTokenWithID(int[] ids) => Seek(true, t => ids.Contains(t.ID));
        public bool GoToPreviousTokenWithID(int[] ids) => Seek(false, t => ids.Contains(t.ID));
        public bool GoToNextNonWhitespaceToken() => Seek(true, t => !t.IsWhitespace);
        public bool GoToPreviousNonWhitespaceToken() => Seek(false, t => !t.IsWhitespace);
        public bool GoToNextNonWhitespaceOrCommentToken() => Seek(true, t => !t.IsWhitespace && !t.IsComment);
        public bool GoToPreviousNonWhitespaceOrCommentToken() => Seek(false, t => !t.IsWhitespace && !t.IsComment);

        /// <summary>From a bracket token, moves to its partner, skipping nested pairs.</summary>
        public bool GoToNextMatchingToken(IToken token) => GoToMatching(token, true);
        public bool GoToPreviousMatchingToken(IToken token) => GoToMatching(token, false);

        private bool GoToMatching(IToken token, bool forward)
        {
            string text = Document.GetTokenText(token);
            if (text.Length != 1) return false;
            int k = (forward ? openers : closers).IndexOf(text[0]);
            if (k < 0) return false;
            string same = text, other = (forward ? closers : openers)[k].ToString();
            int start = offset, depth = 0;
            offset = token.StartOffset;
            while (forward ? GoToNextToken() : GoToPreviousToken())
            {
                string t = TokenText;
                if (t == same) depth++;
                else if (t == other && depth-- == 0) return true;
            }
            offset = start;
            return false;
        }

        public bool GoToCurrentWordStart()
        {
            int start = offset;
            while (offset > 0 && IsWordChar(Document.Text[offset - 1])) offset--;
            return offset != start;
        }

        public bool GoToCurrentWordEnd()
        {
            int start = offset;
            while (offset < Document.Length && IsWordChar(Document.Text[offset])) offset++;
            return offset != start;
        }

        public bool GoToNextWordStart()
        {
            string t = Document.Text;
            int i = offset;
            while (i < t.Length && IsWordChar(t[i])) i++;
            while (i < t.Length && !IsWordChar(t[i])) i++;
            offset = i;
            if (i >= t.Length) return false;
            return true;
        }

        public bool GoToPreviousWordStart()
        {
            string t = Document.Text;
            int i = offset;
            while (i > 0 && !IsWordChar(t[i - 1])) i--;
            if (i == 0) return false;
            while (i > 0 && IsWordChar(t[i - 1])) i--;
            offset = i;
            return true;
        }
    }

    /// <summary>Walks the tokens of a document by index.</summary>
    public class TokenStream
    {
        public TokenStream(Document document, int position) { Document = document; Position = position; }
        public Document Document { get; }
        public int Position { get; set; }
        private TokenCollection Tokens => Document.Tokens;
        private IToken At(int i) => i >= 0 && i < Tokens.Count ? Tokens[i] : null;

        public IToken Peek() => At(Position);
        public IToken PeekReverse() => At(Position - 1);
        public IToken Read() { IToken t = At(Position); if (t != null) Position++; return t; }
        public IToken ReadReverse() { IToken t = At(Position - 1); if (t != null) Position--; return t; }

        /// <summary>Moves to the nearest non-whitespace token after (forward) or before the current one.</summary>
        public bool FindNonWhitespace(bool forward)
        {
            for (int i = Position + (forward ? 1 : -1); i >= 0 && i < Tokens.Count; i += forward ? 1 : -1)
                if (!Tokens[i].IsWhitespace && !Tokens[i].IsDocumentEnd) { Position = i; return true; }
            return false;
        }
    }
}
