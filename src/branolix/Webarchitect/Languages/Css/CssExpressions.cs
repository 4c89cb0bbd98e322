using System.Text.RegularExpressions;

namespace branolix.Webarchitect.Languages.Css
{
    /// <summary>
    /// A regular expression of the CSS tools, kept with the pattern text it was built from
    /// (RawPattern), so that the pattern can also be handed to a find/replace as text.
    /// </summary>
    public class CssExpression
    {
        public CssExpression(string rawPattern)
        {
            RawPattern = rawPattern;
            Regex = new Regex(rawPattern, RegexOptions.Multiline);
        }

        public string RawPattern { get; private set; }
        public Regex Regex { get; private set; }
    }

    /// <summary>
    /// Regular expressions over CSS text.
    /// </summary>
    public static class CssExpressions
    {
        /// <summary>
        /// The separator between a property and its value as it is written back: a colon and one
        /// space (also usable as a replacement text).
        /// </summary>
        public static readonly CssExpression PropertyValueSeperator1 = new CssExpression(": ");

        /// <summary>
        /// The separator between a property and its value as it may stand in a declaration: the
        /// colon after a property name that follows "{" or ";", with any blanks around it. Colons
        /// in selectors (a:hover) are not matched.
        /// </summary>
        public static readonly CssExpression PropertyValueSeperator2 = new CssExpression(@"(?<=[{;]\s*[-\w]+)[ \t]*:[ \t]*");
    }
}
