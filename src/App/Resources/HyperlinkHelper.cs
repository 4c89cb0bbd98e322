using DevComponents.AdvTree;

namespace App.Resources
{
    /// <summary>
    /// Resolves the links that content elements hold to pages of the project tree
    /// ("target://folder/page") into the nodes and output links they stand for.
    /// </summary>
    public static class HyperlinkHelper
    {
        private const string TargetScheme = "target://";

        private static string ProjectPathOf(string spec)
        {
            if (spec.StartsWith(TargetScheme))
                spec = spec.Substring(TargetScheme.Length);
            return "/" + spec.TrimStart('/');
        }

        /// <summary>The tree node the link points at, or null.</summary>
        public static Node FindTreeElementNodeFromSpec(string spec)
        {
            return ContentSigner.MainForm.CurrentDocument.FindNode(ProjectPathOf(spec));
        }

        /// <summary>The link to the target's output file, relative to the page of the element.</summary>
        public static string FindTreeElementNodeToHrefAttribute(string spec, string elementName)
        {
            return ContentSigner.MainForm.CurrentDocument.GetIncludeContent(ProjectPathOf(spec), elementName);
        }

        /// <summary>The link for a value that names a project path after the id prefix.</summary>
        public static string GetPathFromSqlId(string id, string elementName)
        {
            return FindTreeElementNodeToHrefAttribute(id.Substring(KeyValueSets.sId.Length), elementName);
        }
    }
}
