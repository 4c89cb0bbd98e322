/*
 * Keeps the editor's smart tags in step with the document, sets the main form's AccessLevel from
 * the token at the caret, widens the last column when a column header is clicked, and frees the
 * form's components. Each method reports any exception to ErrorReporter along with its own context
 * objects, then rethrows it unchanged.
 */
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;

using FlexCell;
using NHunspell;
using System;

using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace App.Resources
{
    public partial class SourceEditorForm : EditorFormBase
    {
        private void HandleSmartTagUpdate(object sender, EventArgs e)
        {
            TextStream textStream = null;
            SmartTag smartTag = null;
            try
            {
                // Tags are rebuilt only when smart tags are switched on in settings and the
                // current semantic parse data reports the Invalid state; otherwise the existing
                // tags stay as they are.
                if (branolix.Webarchitect.Properties.Settings.Default.UseSmartTags && this.Editor.Document.SemanticParseData is SemanticParseData && (this.Editor.Document.SemanticParseData as SemanticParseData).State == SemanticParseData.ParseStatus.Invalid)
                {
                    // Clearing first keeps repeated runs from stacking a second tag on a token
                    // that already has one.
                    this.Editor.IntelliPrompt.SmartTag.Clear();
                    textStream = this.Editor.Document.GetTextStream(0);
                    // This scans forward from offset 0, so every token with ID 100 in the document
                    // gets its own tag.
                    while (textStream.GoToNextTokenWithID(100))
                    {
                        smartTag = new SmartTag(StringTable.ReadString(11052), (Image)ImageResources.color_picker, string.Concat(new string[]
                        {
                        StringTable.ReadString(11202),
                        ColorTranslator.ToHtml(ColorPickerForm2.ParseColor(textStream.TokenText)),
                        StringTable.ReadString(11241),
                        ImageResources.strChangeColorValue
                        }));
                        // The token's range is stored on the tag, and the Add call below reads it
                        // back as the span to underline.
                        smartTag.Tag = textStream.Token.TextRange.Clone();
                        this.Editor.IntelliPrompt.SmartTag.Add(smartTag, (TextRange)smartTag.Tag, new DottedUnderlineIndicator(smartTag));
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportEventError(exception, this, sender, e, textStream, smartTag);
                throw;
            }
        }

        public void UpdateEditorMode()
        {
            IToken token = null;
            try
            {
                token = this.Editor.SelectedView.GetCurrentToken();
                // The result has three levels. It is 2 for the matching language in state 11285,
                // and 1 for that language in any other state. Other languages give 1 in state
                // 11310 and 0 otherwise.
                if (token.Language.Key == StringTable.ReadString(11278))
                {
                    if (((IKeyedLogicalTreeNode)token.LexicalState).Key == StringTable.ReadString(11285))
                    {
                        (this.MdiParent as MainForm).AccessLevel = 2;
                        return;
                    }
                    (this.MdiParent as MainForm).AccessLevel = 1;
                    return;
                }
                if (((IKeyedLogicalTreeNode)token.LexicalState).Key == StringTable.ReadString(11310))
                {
                    (this.MdiParent as MainForm).AccessLevel = 1;
                    return;
                }
                (this.MdiParent as MainForm).AccessLevel = 0;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, token);
                throw;
            }
        }

        private void OnColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                this.ResizeLastColumn();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, sender, e);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Child components are released only on an explicit dispose, but the base form is
                // disposed in every case.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, disposing);
                throw;
            }
        }
    }
}
