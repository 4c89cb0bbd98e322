using HtmlAgilityPack;

namespace branolix.Common.Html
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Writes the HTML out again from its parsed form: tag and attribute names in lower case,
        /// and with xhtml empty elements closed ("&lt;br /&gt;") and attribute values in double
        /// quotes.
        /// </summary>
        public static string CleanHtmlCode(string html, bool xhtml)
        {
            HtmlDocument document = new HtmlDocument();
            document.OptionWriteEmptyNodes = xhtml;
            if (xhtml)
                document.GlobalAttributeValueQuote = AttributeValueQuote.DoubleQuote;
            document.LoadHtml(html);
            return document.DocumentNode.WriteContentTo();
        }

        /// <summary>
        /// Where the node stands in the html its document was loaded from: { start, end } of its
        /// content (inner) or of the whole element. An element without its end tag, or a range
        /// outside the html, gives an empty array.
        /// </summary>
        public static int[] GetHtmlElementRange(HtmlNode node, HtmlDocument document, string html, bool inner)
        {
            if (node.EndNode == null || node.EndNode == node || node.OwnerDocument != document)
                return new int[0];
            int start = inner ? node.InnerStartIndex : node.OuterStartIndex;
            int end = inner ? node.EndNode.OuterStartIndex : node.EndNode.OuterStartIndex + node.EndNode.OuterHtml.Length;
            if (start < 0 || end < start || end > html.Length)
                return new int[0];
            return new int[] { start, end };
        }
    }
}
