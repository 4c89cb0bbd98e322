// Stand-in for GeckoFX (no registry serves it; the Gecko engine is not rebuilt): the loaded page's title and elements, read from its text, holding the attributes the code sets.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Gecko
{
    public class GeckoDocument
    {
        private static readonly Regex TagPattern = new Regex(@"<([a-zA-Z][\w:-]*)([^>]*)>", RegexOptions.Compiled);
        private static readonly Regex TitlePattern = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly List<GeckoElement> elements;

        public GeckoDocument(string text)
        {
            Match title = TitlePattern.Match(text);
            Title = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : string.Empty;
            elements = TagPattern.Matches(text).Cast<Match>()
                .Select(m => new GeckoElement(m.Groups[1].Value, m.Groups[2].Value)).ToList();
            Body = elements.FirstOrDefault(e => e.TagName == "BODY") ?? new GeckoElement("BODY", string.Empty);
        }

        public string Title { get; }
        public GeckoElement Body { get; }

        public GeckoElementCollection GetElementsByTagName(string tagName) =>
            new GeckoElementCollection(elements.Where(e => e.TagName == tagName.ToUpperInvariant()).ToList());
    }

    public class GeckoElement
    {
        private static readonly Regex AttributePattern = new Regex(@"([^\s=/""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+)))?", RegexOptions.Compiled);
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        internal GeckoElement(string tagName, string attributeText)
        {
            TagName = tagName.ToUpperInvariant();
            foreach (Match m in AttributePattern.Matches(attributeText))
                attributes[m.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(m.Groups[2].Value + m.Groups[3].Value + m.Groups[4].Value);
        }

        public string TagName { get; }
        public int ScrollLeft { get; set; }
        public int ScrollTop { get; set; }

        /// <summary>The attribute's value, or null when the element has none.</summary>
        public string GetAttribute(string name) => attributes.TryGetValue(name.ToLowerInvariant(), out string value) ? value : null;

        public void SetAttribute(string name, string value) => attributes[name.ToLowerInvariant()] = value;
    }

    public class GeckoElementCollection : IEnumerable<GeckoElement>
    {
        private readonly List<GeckoElement> items;

        internal GeckoElementCollection(List<GeckoElement> items) { this.items = items; }

        public int Length => items.Count;
        public GeckoElement this[int index] => items[index];

        public IEnumerator<GeckoElement> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
