namespace App.Resources
{
    /// <summary>
    /// Text pieces for turning plain text into tooltip markup.
    /// </summary>
    public static class cConstants
    {
        public const string kEllipsis = "...";
        public const string kParagraphOpenTag = "<p>";
        public const string kParagraphCloseTag = "</p>";
        public const string kCarriageReturn = "\n";
        public const string kBreakNewLine = "<br/>";
        public const string kDoubleQuote = "\"";
        public const string kEscDoubleQuote = "&quot;";
        public const string kGreaterThan = ">";
        public const string kEscGreaterThan = "&gt;";
        public const string kLessThan = "<";
        public const string kEscLessThan = "&lt;";
    }
}
