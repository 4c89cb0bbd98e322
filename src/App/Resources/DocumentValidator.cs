using System;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Checks the markup of a source document for well-formedness (unclosed or stray tags, bad
    /// attributes, as the HTML parser reports them) and lists each fault in the document's issue
    /// list, in the same columns as the online validators' results.
    /// </summary>
    internal static class DocumentValidator
    {
        public static void Validate(SourceEditorForm document)
        {
            HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
            html.OptionCheckSyntax = true;
            html.LoadHtml(document.Editor.Document.Text);

            ListView.ListViewItemCollection items = document.ListItems;
            items.Clear();
            foreach (HtmlAgilityPack.HtmlParseError error in html.ParseErrors)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = 0;
                item.Text = error.Code.ToString();
                item.SubItems.Add(error.Line.ToString());
                item.SubItems.Add(error.LinePosition.ToString());
                item.SubItems.Add(error.Reason + " " + error.SourceText);
                items.Add(item);
            }
            document.RefreshIssueList();
            document.ShowSidePanel();
        }
    }
}
