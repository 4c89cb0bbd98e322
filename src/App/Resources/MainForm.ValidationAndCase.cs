/*
 * Event handlers of the main form that act on the active source editor: rebuilding the gallery
 * button captions, running the token transform in both directions, listing W3C validation results,
 * collecting and checking hyperlinks, opening the tidy dialog, changing the case of tags, and
 * stripping tags before deleting blank lines. Every handler except FormatItemText returns at once
 * unless the active child is a SourceEditorForm. The editing handlers work on the whole document
 * when nothing is selected and on the selection otherwise. Validation and link checking run their
 * work inside WorkerDialog, then refill ActiveDocument.ListItems and show the side panel. Link
 * checking fills the shared documents list and documentDirectory before its worker starts. Every
 * method reports exceptions through ErrorReporter and then rethrows them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Web;

using branolix.Common.Gui;
using branolix.Common.Gui.TabbedPanel;
using branolix.Common.Ftp;
using branolix.Common.OnlineFeedback;
using Microsoft.Win32;

using ActiproSoftware.SyntaxEditor;
using HtmlAgilityPack;


namespace App.Resources
{
	/// <summary>
	/// The main form of the app.
	/// </summary>
	public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm,ISingleInstanceForm
	{
        /// <summary>
        /// Rebuilds the caption of every gallery button from the character code stored in its Tag,
        /// so the gallery shows each character HTML-encoded inside a pre block.
        /// </summary>
        private void FormatItemText(object sender, EventArgs e)
        {
            ButtonItem btnElement = null;
            try
            {
                accessKeys = new char[0];
                foreach (ButtonItem btnElement2 in this.gallery.SubItems)
                {
                    // The loop variable is copied to a variable declared outside the try, so the
                    // catch block can report the button that failed.
                    btnElement = btnElement2;
                    // Tag must hold a boxed int: unboxing a null Tag throws
                    // NullReferenceException, and unboxing any other boxed type, even a char,
                    // throws InvalidCastException.
                    btnElement.Text = ((Char)(int)btnElement.Tag).ToString();
                    // U+00A0, the no-break space, would render as an invisible caption, so its
                    // code is shown as the digits instead.
                    if (btnElement.Text[0] == (char)160) btnElement.Text = "160";
                    // Example: a Tag of 32 gives " ", which becomes "\n" here and ends as
                    // "<pre>\n</pre>"; a Tag of 60 gives "<", which ends as "<pre>&lt;</pre>".
                    btnElement.Text = btnElement.Text.Replace(" ", "\n");
                    if (btnElement.Text == "\n" || btnElement.Text == " ")
                    {
                        btnElement.Text = "<pre>" + HttpUtility.HtmlEncode(btnElement.Text) + "</pre>";
                    }
                    else
                    {
                        btnElement.Text = "<pre>" + HttpUtility.HtmlEncode(btnElement.Text) + "</pre>";
                    }
                }
                // The gallery is redrawn once after all captions change, rather than once per
                // button.
                this.gallery.Refresh();
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportItemError(ex, this, sender, e, btnElement);
                // A bare throw rethrows after reporting and keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Passes the whole document, or only the selection, through ExpandFrameworkTokens with
        /// true as its second argument; DecodeSelection differs only in passing false there.
        /// </summary>
        private void EncodeSelection(object sender, EventArgs e)
        {
            try
            {
                if(!IsActiveChildOfType(typeof(SourceEditorForm))) return;
                // With an empty selection the whole document is replaced, and the range from 0 to
                // Document.Length covers all of its text.
                if (Editor.SelectedView.Selection.IsZeroLength)
                {
                    this.Editor.Document.ReplaceText((DocumentModificationType)1, new TextRange(0, this.Editor.Document.Length),
                                    ExpandFrameworkTokens(((Control)this.Editor).Text, true, ButtonItem009.Checked, false));
                }
                else
                {
                    // Only the selected text is passed through the transform and written back, so
                    // the rest of the document is left as it was.
                    this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)1,
                                    ExpandFrameworkTokens(this.Editor.SelectedView.SelectedText, true, ButtonItem009.Checked, false));
                }
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Mirrors EncodeSelection step for step, with false as the second argument of
        /// ExpandFrameworkTokens.
        /// </summary>
        private void DecodeSelection(object sender, EventArgs e)
        {
            try
            {
                if(!IsActiveChildOfType(typeof(SourceEditorForm))) return;
                if (Editor.SelectedView.Selection.IsZeroLength)
                {
                    this.Editor.Document.ReplaceText((DocumentModificationType)1, new TextRange(0, this.Editor.Document.Length),
                                    ExpandFrameworkTokens(((Control)this.Editor).Text, false, ButtonItem009.Checked, false));
                }
                else
                {
                    this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)1,
                                    ExpandFrameworkTokens(this.Editor.SelectedView.SelectedText, false, ButtonItem009.Checked, false));
                }
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Runs RunMarkupValidation inside a modal worker dialog, then either reports a valid
        /// document or fills the issue list with the validator's errors and warnings.
        /// </summary>
        private void RunW3cValidation(object sender, EventArgs e)
        {
            // These locals are declared before the try so the catch can report the list and the
            // last entry being processed.
            ListView.ListViewItemCollection items = null;
            ListViewItem item = null;
            ParseResult error = default(ParseResult);
            ParseResult warning = default(ParseResult);
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                bool Result = WorkerDialog.ShowDialog(ImageResources.strW3CHTMLValidator, ImageResources.strValidatingPleaseWait, false, false, new System.ComponentModel.DoWorkEventHandler(RunMarkupValidation));
                // When the worker dialog returns false, nothing in the issue list is changed.
                if (Result)
                {
                    // On success a message is shown and the issue list is emptied, so results from
                    // an earlier run do not remain on screen.
                    if (markupValidator.Succeeded)
                    {
                        ShowWarning(StringTable.ReadString(10876) + ImageResources.strW3CHTMLValidator + StringTable.ReadString(215301) + ImageResources.strDocumentIsValid,false,10,string.Empty,null);
                        ActiveDocument.ListItems.Clear();
                        ActiveDocument.RefreshIssueList();
                        return;
                    }
                    // The list is cleared before refilling, so all errors come first and all
                    // warnings after them; each row holds severity, line, column and the trimmed
                    // message.
                    items = ActiveDocument.ListItems;
                    items.Clear();
                    foreach (ParseResult res in markupValidator.Errors)
                    {
                        error = res;
                        item = new ListViewItem();
                        // Image 0 marks errors; warnings use image 1.
                        item.ImageIndex = 0;
                        item.Text = res.Severity.ToString();
                        item.SubItems.Add(res.Line.ToString());
                        item.SubItems.Add(res.Column.ToString());
                        item.SubItems.Add(res.Message.Trim());
                        items.Add(item);
                    }
                    foreach (ParseResult res in markupValidator.Warnings)
                    {
                        warning = res;
                        item = new ListViewItem();
                        item.ImageIndex = 1;
                        item.Text = res.Severity.ToString();
                        item.SubItems.Add(res.Line.ToString());
                        item.SubItems.Add(res.Column.ToString());
                        item.SubItems.Add(res.Message.Trim());
                        items.Add(item);
                    }
                    // The issue list is refreshed and the side panel opened only after every row
                    // has been added.
                    ActiveDocument.RefreshIssueList();
                    ActiveDocument.ShowSidePanel();
                }
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportListError(ex, this, sender, e, items, item, error, warning);
                throw;
            }
        }
        /// <summary>
        /// Gathers link targets from img and anchor elements of the editor text into the documents
        /// list, runs OnCheckLinksDoWork in a worker dialog, then lists one row per entry, or a
        /// single info row when the list is empty.
        /// </summary>
        private void CheckHyperlinks(object sender, EventArgs e)
        {
            bool _ExternalLinks = false;
            HtmlAgilityPack.HtmlDocument d = null;
            HtmlNodeCollection _imgnodes = null;
            HtmlNode _imgnode = null;
            HtmlNodeCollection _anodes = null;
            HtmlNode _anode = null;
            MatchResult _LinkCheck = null;
            ListView.ListViewItemCollection items = null;
            ListViewItem item = null;
            MatchResult res = null;
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                // Invoked from linksOnlyItem, only anchors whose href starts with http: or https:
                // are collected.
                _ExternalLinks  = sender == linksOnlyItem;
                // Entries left over from an earlier check are removed before this check collects
                // new ones.
                this.documents.Clear();
                d = new HtmlAgilityPack.HtmlDocument();
                d.LoadHtml(Editor.Document.Text);
                // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
                // nothing matches, which is why both node lists are checked for null.
                _imgnodes = d.DocumentNode.SelectNodes("//img");
                if (_imgnodes != null)
                {
                    foreach (HtmlNode _imgnode2 in _imgnodes)
                    {
                        _imgnode = _imgnode2;
                        // Each of the four attributes is passed to CollectLinkAttribute, which
                        // receives the shared list by reference.
                        CollectLinkAttribute(_imgnode2, "src", ref this.documents);
                        CollectLinkAttribute(_imgnode2, "href", ref this.documents);
                        CollectLinkAttribute(_imgnode2, "usemap", ref this.documents);
                        CollectLinkAttribute(_imgnode2, "lowsrc", ref this.documents);
                    }
                }
                _anodes = d.DocumentNode.SelectNodes("//a");
                if (_anodes != null)
                {
                    foreach (HtmlNode _anode2 in _anodes)
                    {
                        _anode = _anode2;
                        _LinkCheck = new MatchResult();
                        // An anchor without an href keeps the Text that a new MatchResult starts
                        // with.
                        if (_anode2.Attributes["href"] != null)
                        {
                            _LinkCheck.Text = _anode2.Attributes["href"].Value;
                        }
                        _LinkCheck.Line = _anode2.Line;
                        _LinkCheck.Column = _anode2.LinePosition;
                        // Anchors are flagged this way, and later the flag decides whether a row
                        // reads as a link or as a reference.
                        _LinkCheck.IsCaseSensitive = true;
                        if (_ExternalLinks)
                        {
                            if (_LinkCheck.Text.ToLower().StartsWith("http:") || _LinkCheck.Text.ToLower().StartsWith("https:"))
                            {
                                this.documents.Add(_LinkCheck);
                            }
                        }
                        else
                        {
                            this.documents.Add(_LinkCheck);
                        }
                    }
                }
                items = ActiveDocument.ListItems;
                items.Clear();
                try
                {
                    // Path.GetDirectoryName throws on some invalid paths, and any failure falls
                    // back to an empty directory.
                    this.documentDirectory = Path.GetDirectoryName(ActiveDocument.FilePath);
                }
                catch
                {
                    this.documentDirectory = string.Empty;
                }
                // The worker runs after documents and documentDirectory are set, because it works
                // from both.
                bool Result = WorkerDialog.ShowDialog(ImageResources.strCheckingHyperlinks, ImageResources.strPleaseWait, true, true, new System.ComponentModel.DoWorkEventHandler(OnCheckLinksDoWork));
                foreach (MatchResult res2 in this.documents)
                {
                    res = res2;
                    item = new ListViewItem();
                    // Length is checked against 0 and 400: for example, 0 or 500 gets image 0 and
                    // 250 gets image 3.
                    if (res2.Length <= 0 || res2.Length >= 400)
                    {
                        item.ImageIndex = 0;
                    }
                    else if (res2.Length > 0 && res2.Length < 400)
                    {
                        item.ImageIndex = 3;
                    }
                    if (res2.IsCaseSensitive)
                    {
                        item.Text = ImageResources.strLink;
                    }
                    else
                    {
                        item.Text = ImageResources.strReference;
                    }
                    item.SubItems.Add(res2.Line.ToString());
                    item.SubItems.Add(res2.Column.ToString());
                    // The message column shows the link text, a string-table piece, the Length
                    // value and a closing piece.
                    item.SubItems.Add(res2.Text + StringTable.ReadString(9316) + res2.Length.ToString() + StringTable.ReadString(9321));
                    items.Add(item);
                }
                // The count is checked after the worker has run, so the info row appears only when
                // the list ends up empty.
                if (documents.Count == 0)
                {
                    item = new ListViewItem();
                    item.ImageIndex = 2;
                    item.Text = ImageResources.strInfo;
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add(ImageResources.strNoLinksFound);
                    items.Add(item);
                }
                ActiveDocument.RefreshIssueList();
                ActiveDocument.ShowSidePanel();
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportError(ex, new object[] { this, sender, e, _ExternalLinks, d, _imgnodes, _imgnode, _anodes, _anode, _LinkCheck, items, item, res });
                throw;
            }
        }

        /// <summary>
        /// Opens the tidy configuration dialog for the active document, after checking the edition,
        /// checking that a source editor is active and, in some case modes, asking the user first.
        /// </summary>
        private void ShowTidyDialog(object sender, EventArgs e)
        {
                TidyConfigForm dlg = null;
                try
                {
                    // RequireFullEdition returning true stops the handler here.
                    if (RequireFullEdition())
                    {
                        return;
                    }
                    if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                    {
                        return;
                    }
                    // Only CaseMode Phase.One and Phase.Two skip the warning; any other mode goes
                    // on only when the user answers Yes.
                    if (ActiveDocument.CaseMode != Phase.One && ActiveDocument.CaseMode != Phase.Two)
                    {
                        if (branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strHtmlTidyWarning, ImageResources.strHtmlTidyWarningDescription, (branolix.Common.Gui.eTaskDialogButtons)1, (branolix.Common.Gui.eSysIcons)2) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // The dialog is shown modally and disposed straight after it closes, and its
                    // result is not used further.
                    dlg = new TidyConfigForm(Sizing.Zero, this.ActiveDocument, string.Empty);
                    DialogResult res = dlg.ShowDialog();
                    dlg.Dispose();
                }
                catch (Exception ex)
                {
                    // Log the exception.
                    ErrorReporter.ReportItemError(ex, this, sender, e, dlg);
                    throw;
                }
        }

        /// <summary>
        /// Lowercases every tag in the document, or in the selection, and leaves the text between
        /// tags unchanged.
        /// </summary>
        private void LowerCaseSelection(object sender, EventArgs e)
        {
                try
                {
                    if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                    {
                        return;
                    }
                    if (Editor.SelectedView.Selection.IsZeroLength)
                    {
                        // The lazy pattern matches from each "<" to the nearest ">", and because
                        // "." skips newlines a tag spread over several lines is not matched.
                        // Example: <DIV Class="A">Hi</DIV> becomes <div class="a">Hi</div>, with
                        // attribute values lowercased too.
                        this.Editor.Document.ReplaceText((DocumentModificationType)5, GetFullRange(this.Editor.Document), Regex.Replace(this.Editor.Document.Text, @"<.+?>", new MatchEvaluator(LowerCaseMatch)));
                    }
                    else
                    {
                        // With a selection, only tags lying entirely inside the selected text are
                        // matched.
                        this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)5, Regex.Replace(this.Editor.SelectedView.SelectedText, @"<.+?>", new MatchEvaluator(LowerCaseMatch)));
                    }
                }
                catch (Exception ex)
                {
                    // Log the exception.
                    ErrorReporter.ReportDialogError(ex, this, sender, e);
                    throw;
                }
        }
        /// <summary>
        /// Works like LowerCaseSelection, except that each matched tag is uppercased.
        /// </summary>
        private void UpperCaseSelection(object sender, EventArgs e)
        {
                try
                {
                    if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                    {
                        return;
                    }
                    if (Editor.SelectedView.Selection.IsZeroLength)
                    {
                        this.Editor.Document.ReplaceText((DocumentModificationType)5, GetFullRange(this.Editor.Document), Regex.Replace(this.Editor.Document.Text, @"<.+?>", new MatchEvaluator(UpperCaseMatch)));
                    }
                    else
                    {
                        this.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)5, Regex.Replace(this.Editor.SelectedView.SelectedText, @"<.+?>", new MatchEvaluator(UpperCaseMatch)));
                    }
                }
                catch (Exception ex)
                {
                    // Log the exception.
                    ErrorReporter.ReportDialogError(ex, this, sender, e);
                    throw;
                }
        }

        /// <summary>
        /// Serves as the MatchEvaluator for LowerCaseSelection; string.ToLower uses the current
        /// culture's casing rules.
        /// </summary>
        private string LowerCaseMatch(Match m)
        {
            try
            {
                return m.ToString().ToLower();
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportDisposeError(ex, this, m);
                throw;
            }
        }
        /// <summary>
        /// Serves as the MatchEvaluator for UpperCaseSelection; string.ToUpper uses the current
        /// culture.
        /// </summary>
        private string UpperCaseMatch(Match m)
        {
            try
            {
                return m.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportDisposeError(ex, this, m);
                throw;
            }
        }

        /// <summary>
        /// Removes every tag that fits on one line, in the document or in the selection, then
        /// deletes the blank lines this leaves, with both edits in one undo group.
        /// </summary>
        private void DeleteBlankLines(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }
                // Because StartGroup and EndGroup surround both the replacement and
                // DeleteBlankLines, one undo reverses them together.
                this.Editor.Document.UndoRedo.StartGroup((DocumentModificationType)ColorSchemeStyleCode);
                if (Editor.SelectedView.Selection.IsZeroLength)
                {
                    // Example: "<p>\n</p>\ntext" becomes "\n\ntext", and the blank lines are then
                    // deleted.
                    this.Editor.Document.ReplaceText((DocumentModificationType)9, GetFullRange(this.Editor.Document), Regex.Replace(this.Editor.Document.Text, @"<.+?>", string.Empty));
                    // Selecting everything makes the DeleteBlankLines call below apply to the
                    // whole document rather than to an empty selection.
                    this.Editor.SelectedView.Selection.SelectAll();
                }

                else
                {
                    // The selection's range is replaced directly through the document, so the edit
                    // joins the open undo group.
                    this.Editor.Document.ReplaceText((DocumentModificationType)9, this.Editor.SelectedView.Selection.TextRange, Regex.Replace(this.Editor.SelectedView.SelectedText, @"<.+?>", string.Empty));
                }

                // This runs on whatever the selection is now, so it comes after the tags are
                // stripped.
                this.Editor.SelectedView.DeleteBlankLines();
                this.Editor.Document.UndoRedo.EndGroup();
            }
            catch (Exception ex)
            {
                // Log the exception.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
    }
}
