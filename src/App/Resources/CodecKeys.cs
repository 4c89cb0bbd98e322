namespace App.Resources
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// CSS length units and the split of a style value such as "12px" into its number and unit.
    /// </summary>
    public static class CodecKeys
    {
        public static readonly string[] Units = { "px", "pt", "em", "ex", "%", "cm", "mm", "in", "pc" };

        private static readonly Regex LengthPattern = new Regex(@"^\s*([-+]?(?:\d+\.?\d*|\.\d+))\s*([a-zA-Z%]*)\s*$");

        /// <summary>
        /// Returns the number part (numberPart true) or the unit part of a CSS length; a value that
        /// is no length gives itself as the number and no unit.
        /// </summary>
        public static string GetValueFromStyleProperty(string value, bool numberPart)
        {
            Match match = LengthPattern.Match(value ?? string.Empty);
            if (!match.Success)
                return numberPart ? (value ?? string.Empty).Trim() : string.Empty;
            return numberPart ? match.Groups[1].Value : match.Groups[2].Value.ToLowerInvariant();
        }
    }
}
