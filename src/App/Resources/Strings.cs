namespace App.Resources
{
    /// <summary>
    /// The markers the text commands of MainForm.22.cs replace: a tab and the space that tabs are
    /// widened to, and the line breaks (CR LF and CR turned into LF, LF back into CR).
    /// </summary>
    internal static class Strings
    {
        public const string MarkerTab = "\t";
        public const string MarkerSpace = " ";
        public const string MdSmallTab = "\r\n";
        public const string MdNewLine = "\n";
        public const string MarkerCr = "\r";
    }
}
