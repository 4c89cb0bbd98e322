using System.Text.RegularExpressions;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    /// <summary>
    /// Removes the inline formatting tags (bold, italic, underline, font, span and the like) from
    /// the selected text of a source editor, keeping the text they enclose.
    /// </summary>
    public static class ClearFormattingHelper
    {
        private static readonly Regex FormattingTags = new Regex(
            @"</?(b|i|u|s|em|strong|font|span|big|small|strike|sub|sup|tt)(\s[^>]*)?/?>",
            RegexOptions.IgnoreCase);

        public static void ClearFormatting(SourceEditorForm document)
        {
            if (document == null)
                return;
            EditorView view = document.Editor.SelectedView;
            string text = view.SelectedText;
            if (text == string.Empty)
                return;
            view.ReplaceSelectedText(DocumentModificationType.Replace, FormattingTags.Replace(text, string.Empty));
        }
    }
}
