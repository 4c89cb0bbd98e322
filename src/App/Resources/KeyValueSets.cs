namespace App.Resources
{
    /// <summary>
    /// Property keys of content elements and the attribute names their code is patched in.
    /// </summary>
    public static class KeyValueSets
    {
        public const string pCode = "code";
        public const string pHead = "head";
        public const string pPatch = "patch";
        /// <summary>The wrap text that the element editor's wrap box stores.</summary>
        public const string pWrapContent = "_contentWarp";
        /// <summary>Stands for the element's content in the wrap text (the editor's default is "&lt;div&gt;|&lt;/div&gt;").</summary>
        public const string sContentPlaceholder = "|";
        public const string sHref = "href";
        public const string sSrc = "src";
        public const string sStyle = "style";
        public const string sName = "name";
        /// <summary>Prefix of a link to a page of the project tree, as the HTML editor writes it.</summary>
        public const string sId = "target://";
    }
}
