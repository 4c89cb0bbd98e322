/*
 * Holds matched text with its line, column, length and case-sensitivity flag.
 */
namespace App.Resources
{
    public class MatchResult
    {
        public string Text;
        public int Line;
        public int Column;
        public int Length;
        public bool IsCaseSensitive;
    }
}
