using System.Xml;

namespace App.Resources
{
    /// <summary>
    /// Steps that take a hidden string (StringTable) as a placeholder or an XPath: where the string
    /// table is blank, such a string reads as empty, and the step then does nothing.
    /// </summary>
    internal static class HiddenStrings
    {
        /// <summary>string.Replace, where an empty placeholder replaces nothing.</summary>
        internal static string ReplaceHidden(this string text, string placeholder, string value)
        {
            return placeholder == string.Empty ? text : text.Replace(placeholder, value);
        }

        /// <summary>string.StartsWith, where an empty prefix matches nothing.</summary>
        internal static bool StartsWithHidden(this string text, string prefix)
        {
            return prefix != string.Empty && text.StartsWith(prefix);
        }

        /// <summary>SelectSingleNode, where an empty XPath finds nothing.</summary>
        internal static XmlNode SelectHidden(this XmlNode node, string xpath)
        {
            return xpath == string.Empty ? null : node.SelectSingleNode(xpath);
        }
    }
}
