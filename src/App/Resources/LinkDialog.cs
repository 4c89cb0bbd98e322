/*
 * Shows a modal tabbed dialog for creating or editing a hyperlink, and is used in two ways.
 * ShowLinkDialog edits an ItemRecord in place: it copies the record's fields into the controls
 * and, on OK, copies them back from the tab that applies. BuildLinkHtml reads the HTML around the
 * caret of a SourceEditorForm, prefills the dialog from an enclosing link when the selection lies
 * inside one, and on OK assembles anchor markup from the active tab, optionally writing it over
 * the selection. EditLink and InsertLink are thin wrappers that report any exception and rethrow
 * it. Each static entry point creates its own dialog instance and disposes it in finally, so
 * instance fields never outlive one call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using branolix.Common;
using branolix.Common.Gui;
using HtmlAgilityPack;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
	public class LinkDialog : OfficeForm
	{
        /// <summary>
        /// Set only by BuildLinkHtml, so it stays null when the dialog is opened through
        /// ShowLinkDialog; txtLink_TextChanged checks for that null before using it.
        /// </summary>
        private SourceEditorForm sourceEditor;
        /// <summary>
        /// Assigned only by ShowLinkDialog; txtPage_ButtonCustomClick needs it to open the
        /// folder/page picker and to turn the picked node into a path.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Non-null only on the ShowLinkDialog path, which is how LinkDialog_FormClosing tells that
        /// it should run its required-field checks.
        /// </summary>
        private ItemRecord itemRecord;
        /// <summary>
        /// Holds the full page path written back to ItemRecord.Description, while txtPage may show
        /// a shortened form without the extension; the two must be kept apart so that saving does
        /// not lose the extension.
        /// </summary>
        private string strPagePath;
        /// <summary>
        /// When true, ShowLinkDialog leaves every tab available and decides what to save from the
        /// tab that is selected on OK; when false, the kind of link is fixed by
        /// ItemRecord.IsEnabled.
        /// </summary>
        private bool bReadOnly;
        private IContainer components;
        private ReflectionImage reflectionImage1;
        private LabelX lblDescription;
        private LabelX lblTitle;
        private PanelEx panelButtons;
        private ButtonX btnOk;
        private ButtonX btnCancel;
        private DevComponents.DotNetBar.TabControl tabStrip;
        private TabControlPanel tabLocal;
        private TabItem tabItemLocal;
        private TabControlPanel tabPage;
        private TabItem tabItemPage;
        private LabelX lblTarget;
        private ComboBoxEx cboTarget;
        private LabelX lblLink;
        private TextBoxX txtLink;
        private TabControlPanel tabMailTo;
        private TabItem tabItemMailTo;
        private TabControlPanel tabTopLink;
        private TabItem tabItemTopLink;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboBoxEx cboTOC;
        private LabelX lblAnchor;
        private LabelX lblAnchorInfo;
        private TextBoxX txtEmail;
        private LabelX lblBody;
        private TextBoxX txtBody;
        private LabelX lblSubject;
        private TextBoxX txtSubject;
        private LabelX lblEmail;
        private LabelX lblText;
        private TextBoxX txtText;
        private LabelX lblScreenTip;
        private LabelX lblClassName;
        private TextBoxX txtScreenTip;
        private LabelX lblPage;
        private ComboBoxEx cboLib;
        private LabelX lblPageTarget;
        private TextBoxX txtClassName;
        private ButtonX btnRemoveLink;
        private OpenFileDialog ofdDownload;
        private CheckBoxX chkRelativeURLs;
        private TextBoxX txtPage;
        private CheckBoxX chkRel;
        private ComboBoxEx cboRel;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;

        /// <summary>
        /// Starts empty and becomes a StringTable prefix plus the file chosen in ofdDownload;
        /// chkRelativeURLs and txtLink_TextChanged both test it for that prefix before treating
        /// txtLink as a local file reference.
        /// </summary>
        String strImportedFilePath = string.Empty;

        /// <summary>
        /// Builds the controls first, because every later step touches controls that
        /// InitializeComponent creates.
        /// </summary>
        public LinkDialog()
		{
            InitializeComponent();

            FormFont.SetGuiFont(this);

            // With the setting off, suggestions are disabled by setting the mode to None; the
            // source is still switched to AllSystemSources in both cases.
            if (Settings.Default.UseAutoCompleteSource == false)
            {
                this.txtLink.AutoCompleteMode = AutoCompleteMode.None;
            }
            this.txtLink.AutoCompleteSource = AutoCompleteSource.AllSystemSources;

            // Copies the text of each cboTarget entry into cboLib, so the page tab offers the same
            // target choices as the local tab without sharing the ComboItem objects.
            foreach (ComboItem item in cboTarget.Items)
            {
                this.cboLib.Items.Add(new ComboItem(item.Text));
            }
          
		}

        /// <summary>
        /// Edits an existing record with all tabs except the one matching item.IsEnabled hidden;
        /// any exception is reported with the record and then rethrown to the caller.
        /// </summary>
        public static bool EditLink(ref ItemRecord item, MainForm mainForm)
        {
            try
            {
                return ShowLinkDialog(ref item, mainForm, false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, item, mainForm);
                
                throw;
            }
        }


        /// <summary>
        /// Returns true and updates item in place when the user confirms with OK; returns false and
        /// leaves item untouched when the dialog is cancelled. The ref parameter is only read and
        /// mutated, never reassigned.
        /// </summary>
        public static bool ShowLinkDialog(ref ItemRecord item, MainForm mainForm, bool bReadOnly)
        {
            LinkDialog dlg = null;

            try
            {
                dlg = new LinkDialog();

                dlg.bReadOnly = bReadOnly;  

                // The file-browse button and the remove button rely on state only BuildLinkHtml
                // supplies (an editor and its selection), so both are hidden here.
                dlg.txtLink.ButtonCustom.Visible = false;
                dlg.btnRemoveLink.Visible = false;

                dlg.mainForm = mainForm;
                dlg.itemRecord = item;
                
                if (!bReadOnly)
                {
                    // IsEnabled selects the page-link layout; otherwise the record is treated as a
                    // local/URL link. Only the matching tab stays visible, which fixes the kind of
                    // link for the whole session.
                    if (item.IsEnabled)
                    {
                        dlg.tabItemLocal.Visible = dlg.tabItemTopLink.Visible = dlg.tabItemMailTo.Visible = false;
                        dlg.tabStrip.SelectedPanel = dlg.tabPage;

                        dlg.cboLib.Text = item.Author;
                        dlg.strPagePath = item.Description;
                        // The text box shows the description without its extension, while
                        // strPagePath keeps the full value so that OK writes back the unshortened
                        // path.
                        dlg.txtPage.Text = WebsiteProject.StripExtension(item.Description);
                    }
                    else
                    {
                        dlg.tabItemPage.Visible = dlg.tabItemTopLink.Visible = dlg.tabItemMailTo.Visible = false;
                        dlg.chkRelativeURLs.Visible = false;
                        dlg.txtLink.ButtonCustom.Visible = false;
                        dlg.tabStrip.SelectedPanel = dlg.tabLocal;

                        dlg.cboTarget.Text = item.Author;
                        dlg.txtLink.Text = item.Description;
                    }
                }

                // These three fields are shared by every tab and are prefilled regardless of mode.
                dlg.txtText.Text = item.Title;
                dlg.txtClassName.Text = item.Version;
                dlg.txtScreenTip.Text = item.Url;

                if (dlg.ShowDialog(mainForm) == DialogResult.OK)
                {
                    // In edit mode the target fields come from the same tab that was prefilled;
                    // strPagePath is used rather than txtPage.Text so that the extension stripped
                    // for display is kept.
                    if (!bReadOnly)
                    {
                        if (item.IsEnabled)
                        {
                            item.Author = dlg.cboLib.Text;
                            item.Description = dlg.strPagePath;
                        }
                        else
                        {
                            item.Author = dlg.cboTarget.Text;
                            item.Description = dlg.txtLink.Text;
                        }
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabLocal)
                    {
                        item.Description = dlg.txtLink.Text.Trim();
                        item.Author = dlg.cboTarget.Text;
                        item.IsEnabled = false;
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabPage)
                    {
                        item.Description = dlg.txtPage.Text;
                        item.Author = dlg.cboLib.Text;
                        item.IsEnabled = true;
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabTopLink)
                    {
                        // Leading and trailing '#' and space characters are trimmed from the
                        // chosen anchor before the StringTable prefix is added, so picking
                        // "#intro" or " intro" both give the same value after the prefix.
                        item.Description = StringTable.ReadString(8877) + dlg.cboTOC.Text.Trim(new char[] { '#', ' ' });
                        item.Author = string.Empty;
                        item.IsEnabled = false;
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabMailTo)
                    {
                        item.Description = StringTable.ReadString(70843) + dlg.txtEmail.Text;
                        item.Author = string.Empty;
                        // The subject is appended only when present, and the body only when a
                        // subject is also present, so a body entered without a subject is dropped.
                        if (dlg.txtSubject.Text != string.Empty)
                        {
                            // UrlEncode turns spaces into '+', and the Replace turns those into
                            // "%20"; for example "Hello World" becomes "Hello+World" and then
                            // "Hello%20World". A literal '+' typed by the user is encoded as "%2B"
                            // first, so this replacement does not affect it.
                            item.Description += StringTable.ReadString(70858) + HttpUtility.UrlEncode(dlg.txtSubject.Text).Replace("+", "%20");
                            if (dlg.txtBody.Text != string.Empty)
                            {
                                item.Description += StringTable.ReadString(70877) + HttpUtility.UrlEncode(dlg.txtBody.Text).Replace("+", "%20");
                            }
                        }

                        item.IsEnabled = false;
                    }

                    item.Title = dlg.txtText.Text;
                    item.Version = dlg.txtClassName.Text;
                    item.Url = dlg.txtScreenTip.Text;
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // The dialog instance is passed along even if it is still null (when construction
                // failed), and the exception is rethrown after reporting.
                ErrorReporter.ReportError(ex, item, mainForm, bReadOnly, dlg);
                throw;
            }
            finally
            {
                // Runs on OK, cancel and exception paths alike, so the form and its components are
                // disposed exactly once per call.
                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }

        }

        /// <summary>
        /// Reports success as a non-empty result from BuildLinkHtml, which returns an empty string
        /// whenever the dialog is not closed with OK.
        /// </summary>
        public static bool InsertLink(SourceEditorForm editorForm, MainForm mainForm)
        {
            try
            {
                return BuildLinkHtml(editorForm, mainForm, string.Empty, true) != string.Empty;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, editorForm, mainForm);
                throw;
            }
        }

        /// <summary>
        /// Opens the dialog for the caret position in editorForm and returns the finished link
        /// markup, or an empty string unless OK is pressed. strUrl seeds the href when no enclosing
        /// link is found; bReplaceSelection decides whether the markup is also written into the
        /// editor. As a side effect, when the caret sits inside an existing link the editor
        /// selection is widened to cover that whole link.
        /// </summary>
        public static string BuildLinkHtml(SourceEditorForm editorForm, MainForm mainForm, string strUrl, bool bReplaceSelection)
        {
            LinkDialog dlg = null;
            string strHref = null;
            string strTarget = null;
            bool bExistingLink = false;
            HtmlAgilityPack.HtmlDocument htmlDoc = null;
            HtmlNodeCollection nodes = null;
            HtmlNode node = null;
            ComboItem anchorItem = null;
            int nLinkStart = 0;
            int nLinkEnd = 0;
            int nSelectionStart = 0;
            int nSelectionEnd = 0;
            TextStream stream = null;
            HtmlAgilityPack.HtmlDocument linkDoc = null;
            HtmlNode linkNode = null;
            string strOpenTag = null;
            string strCloseTag = null;

            try
            {
                dlg = new LinkDialog();
                strHref = strUrl;
                strTarget = string.Empty;
                bExistingLink = false;

                // Fills cboTOC with the attribute values of the nodes matched by a query run on
                // the whole editor text. Any failure here is swallowed so that the dialog still
                // opens with a partial or empty list; if the query matches nothing,
                // HtmlAgilityPack returns null, the foreach throws, and the empty catch absorbs
                // it.
                try
                {
                    htmlDoc = new HtmlAgilityPack.HtmlDocument();
                    htmlDoc.LoadHtml(editorForm.Editor.Text);
                    nodes = htmlDoc.DocumentNode.SelectNodes(StringTable.ReadString(27464));

                    foreach (HtmlNode anchorNode in nodes)
                    {
                        node = anchorNode;
                        if (node.Attributes[StringTable.ReadString(20590)] != null)
                        {
                            anchorItem = new ComboItem();
                            anchorItem.Text = node.Attributes[StringTable.ReadString(20590)].Value;
                            dlg.cboTOC.Items.Add(anchorItem);
                        }
                    }
                }
                catch
                {
                }

                // -1 marks "not found"; both bounds must be found before the selection can count
                // as being inside a link.
                nLinkStart = -1;
                nLinkEnd = -1;
                nSelectionStart = editorForm.Editor.SelectedView.Selection.StartOffset;
                nSelectionEnd = editorForm.Editor.SelectedView.Selection.EndOffset;

                // The scan starts at the caret and first looks backward for the nearest token with
                // one key whose trimmed, lower-cased text equals a fixed StringTable value; the
                // start offset is taken one character before that token.
                stream = editorForm.Editor.Document.GetTextStream(editorForm.Editor.Caret.Offset);

                if (stream.GoToPreviousTokenWithKey(StringTable.ReadString(70890)))
                {
                    if (stream.TokenText.ToLower().Trim() == StringTable.ReadString(36574))
                    {
                        nLinkStart = stream.Token.StartOffset - 1;
                    }
                }

                // Only when a start was found does the scan continue forward, stopping at the
                // first token with the second key and matching text; the end offset is taken one
                // character past that token's end.
                if (nLinkStart > -1)
                {
                    while (stream.GoToNextTokenWithKey(StringTable.ReadString(70925)))
                    {
                        if (stream.TokenText.ToLower().Trim() == StringTable.ReadString(36574))
                        {
                            nLinkEnd = stream.Token.EndOffset + 1;
                            break;
                        }
                    }
                }

                // The found range must enclose the whole selection. For example, a link spanning
                // 10–40 with a selection of 15–20 qualifies, but a selection of 5–20 does not and
                // is treated as a new link.
                if (nLinkStart > -1 && nLinkEnd > -1 && nLinkStart <= nSelectionStart && nLinkEnd >= nSelectionEnd)
                {
                    editorForm.Editor.SelectedView.Selection.SelectRange(new TextRange(nLinkStart, nLinkEnd));
                    bExistingLink = true;
                }

                if (bExistingLink)
                {
                    // Reparses only the link's own text so that its attributes and inner text can
                    // be read; missing href and target fall back to the incoming strUrl and an
                    // empty string.
                    linkDoc = new HtmlAgilityPack.HtmlDocument();
                    linkDoc.LoadHtml(editorForm.Editor.Document.GetSubstring(new TextRange(nLinkStart, nLinkEnd)));
                    linkNode = linkDoc.DocumentNode.SelectSingleNode(StringTable.ReadString(70962));

                    strHref = linkNode.GetAttributeValue(StringTable.ReadString(26927), strHref);
                    strTarget = linkNode.GetAttributeValue(StringTable.ReadString(70967), strTarget);
                    dlg.txtClassName.Text = linkNode.GetAttributeValue(StringTable.ReadString(70980), string.Empty);
                    dlg.txtScreenTip.Text = linkNode.GetAttributeValue(StringTable.ReadString(70987), string.Empty);
                    dlg.txtText.Text = linkNode.InnerText;
                    dlg.cboRel.Text = linkNode.GetAttributeValue(StringTable.ReadString(70998), string.Empty);

                    // A stored rel value ticks chkRel, which also fires chkRel_CheckedChanged and
                    // enables cboRel.
                    if (dlg.cboRel.Text != string.Empty)
                    {
                        dlg.chkRel.Checked = true;
                    }
                }

                // The initial tab is chosen from the href prefix. This substring skips the first
                // seven characters, and the anchor branch uses TrimStart with the prefix's
                // characters as a set, which removes every leading character found in that set,
                // not just one copy of the prefix.
                if (strHref.StartsWith(StringTable.ReadString(70843)))
                {
                    dlg.tabStrip.SelectedPanel = dlg.tabMailTo;
                    dlg.txtEmail.Text = strHref.Substring(7);
                }
                else if (strHref.StartsWith(StringTable.ReadString(8877)))
                {
                    dlg.tabStrip.SelectedPanel = dlg.tabTopLink;
                    strHref = strHref.TrimStart(StringTable.ReadString(8877).ToCharArray());
                    dlg.cboTOC.Text = strHref;
                }
                else
                {
                    dlg.tabStrip.SelectedPanel = dlg.tabLocal;
                    dlg.txtLink.Text = strHref;
                    dlg.cboTarget.Text = strTarget;
                }

                // For a new link the selected text becomes the link text; if it matches the first
                // pattern it is also copied into the address, and otherwise if it matches the
                // second it switches to the mail tab as the address.
                if (!bExistingLink)
                {
                    dlg.txtText.Text = editorForm.Editor.SelectedView.SelectedText;

                    if (dlg.txtText.Text != string.Empty)
                    {
                        if (Regex.IsMatch(dlg.txtText.Text, StringTable.ReadString(71005)))
                        {
                            dlg.txtLink.Text = dlg.txtText.Text;
                        }
                        else if (Regex.IsMatch(dlg.txtText.Text, StringTable.ReadString(71030)))
                        {
                            dlg.tabStrip.SelectedPanel = dlg.tabMailTo;
                            dlg.txtEmail.Text = dlg.txtText.Text;
                        }
                    }
                }

                // Removal only makes sense when the selection was widened to an existing link. The
                // page tab is hidden because this path has no project page picker context.
                dlg.btnRemoveLink.Enabled = bExistingLink;
                dlg.sourceEditor = editorForm;
                dlg.tabItemPage.Visible = false;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The selected tab on OK decides href and target. On the anchor and mail tabs
                    // the target is not taken from a target box: the mail branch clears it to
                    // empty, while the anchor branch leaves strTarget at the value read earlier.
                    if (dlg.tabStrip.SelectedPanel == dlg.tabLocal)
                    {
                        strHref = dlg.txtLink.Text.Trim();
                        strTarget = dlg.cboTarget.Text;
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabPage)
                    {
                        strHref = StringTable.ReadString(71117);
                        strTarget = dlg.cboLib.Text;
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabTopLink)
                    {
                        strHref = StringTable.ReadString(8877) + dlg.cboTOC.Text.Trim(new char[] { '#', ' ' });
                    }
                    else if (dlg.tabStrip.SelectedPanel == dlg.tabMailTo)
                    {
                        strHref = StringTable.ReadString(70843) + dlg.txtEmail.Text;
                        strTarget = string.Empty;
                        if (dlg.txtSubject.Text != string.Empty)
                        {
                            strHref += StringTable.ReadString(70858) + HttpUtility.UrlEncode(dlg.txtSubject.Text).Replace("+", "%20");
                            if (dlg.txtBody.Text != string.Empty)
                            {
                                strHref += StringTable.ReadString(70877) + HttpUtility.UrlEncode(dlg.txtBody.Text).Replace("+", "%20");
                            }
                        }
                    }

                    // Only the opening fragment from the string table is upper-cased, and only
                    // when the setting is on and the editor's CaseMode is not Phase.Two; the
                    // attribute fragments added afterward keep their case.
                    strOpenTag = StringTable.ReadString(71136);
                    if (Settings.Default.UpperCaseHtmlTags)
                    {
                        if (editorForm.CaseMode != Phase.Two)
                        {
                            strOpenTag = strOpenTag.ToUpper();
                        }
                    }

                    // Each attribute is appended as a StringTable prefix, the raw value, then the
                    // same closing fragment; target, title, rel and class are added only when
                    // non-empty, and rel additionally requires chkRel to be ticked.
                    strOpenTag += StringTable.ReadString(68962) + strHref + StringTable.ReadString(9484);

                    if (strTarget != string.Empty)
                    {
                        strOpenTag += StringTable.ReadString(71143) + strTarget + StringTable.ReadString(9484);
                    }

                    if (dlg.txtScreenTip.Text != string.Empty)
                    {
                        strOpenTag += StringTable.ReadString(23013) + dlg.txtScreenTip.Text + StringTable.ReadString(9484);
                    }

                    if (dlg.cboRel.Text != string.Empty)
                    {
                        if (dlg.chkRel.Checked)
                        {
                            strOpenTag += StringTable.ReadString(71162) + dlg.cboRel.Text + StringTable.ReadString(9484);
                        }
                    }

                    if (dlg.txtClassName.Text != string.Empty)
                    {
                        strOpenTag += StringTable.ReadString(23000) + dlg.txtClassName.Text + StringTable.ReadString(9484);
                    }

                    strOpenTag += StringTable.ReadString(9340);
                    strCloseTag = StringTable.ReadString(23224);

                    // The selection here is either the user's own or the whole existing link
                    // chosen earlier, so an edited link replaces the old markup instead of nesting
                    // inside it.
                    if (bReplaceSelection)
                    {
                        editorForm.Editor.SelectedView.ReplaceSelectedText((DocumentModificationType)0, strOpenTag + dlg.txtText.Text + strCloseTag);
                    }

                    return strOpenTag + dlg.txtText.Text + strCloseTag;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                // Every local is gathered into a fixed 21-slot array in declaration order for the
                // error report; adding a local means extending this array and its indices.
                object[] values = new object[21];

                values[0] = editorForm;
                values[1] = mainForm;
                values[2] = strUrl;
                values[3] = bReplaceSelection;
                values[4] = dlg;
                values[5] = strHref;
                values[6] = strTarget;
                values[7] = bExistingLink;
                values[8] = htmlDoc;
                values[9] = nodes;
                values[10] = node;
                values[11] = anchorItem;
                values[12] = nLinkStart;
                values[13] = nLinkEnd;
                values[14] = nSelectionStart;
                values[15] = nSelectionEnd;
                values[16] = stream;
                values[17] = linkDoc;
                values[18] = linkNode;
                values[19] = strOpenTag;
                values[20] = strCloseTag;

                ErrorReporter.ReportLocals(ex, values);
                throw;
            }
            finally
            {
                // Disposal happens after the return value is built, so no control is read after
                // the form is gone.
                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites the selected text, which BuildLinkHtml widened to the whole link, with the
        /// regex matches removed. The button's DialogResult is Cancel, so the dialog then closes
        /// and BuildLinkHtml returns an empty string rather than inserting new markup.
        /// </summary>
        private void btnRemoveLink_Click(object sender, EventArgs e)
        {
            try
            {
                sourceEditor.Editor.Document.ReplaceText((DocumentModificationType)9, sourceEditor.Editor.SelectedView.Selection.TextRange,
                    Regex.Replace(sourceEditor.Editor.SelectedView.SelectedText, StringTable.ReadString(23030), string.Empty));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The browse result is stored with a StringTable prefix in strImportedFilePath so the
        /// relative-path checkbox can later recognise it; txtLink shows the slash-corrected form.
        /// Because the dialog does not check that the file exists, a typed name that does not exist
        /// is also accepted.
        /// </summary>
        private void txtLink_ButtonCustomClick(object sender, EventArgs e)
        {
            try
            {
                if (ofdDownload.ShowDialog() == DialogResult.OK)
                {
                    strImportedFilePath = StringTable.ReadString(71175) + ofdDownload.FileName;
                    txtLink.Text = Helper.CorrectSlashes(strImportedFilePath, true);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// When the imported path carries the prefix, the box is ticked, and the edited file exists
        /// on disk, the first eight characters are dropped and the rest is made relative to that
        /// file's folder. In every other case, including unticking, txtLink is reset to the
        /// slash-corrected imported path, replacing any text typed there.
        /// </summary>
        private void chkRelativeURLs_CheckedChanged(object sender, EventArgs e)
        {
            string strRelativePath = null;

            try
            {
                if (strImportedFilePath.StartsWith(StringTable.ReadString(71175)))
                {
                    if (chkRelativeURLs.Checked)
                    {
                        if (File.Exists(sourceEditor.FilePath))
                        {
                            strRelativePath = strImportedFilePath.Substring(8);
                            txtLink.Text = Helper.CorrectSlashes(Helper.EvaluateRelativePath(Path.GetDirectoryName(sourceEditor.FilePath), strRelativePath), true);
                            return;
                        }
                    }
                }

                txtLink.Text = Helper.CorrectSlashes(strImportedFilePath, true);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, e, strRelativePath);
                throw;
            }
        }

        /// <summary>
        /// The null check matters because ShowLinkDialog sets txtLink.Text, which raises this
        /// event, without ever assigning sourceEditor. The checkbox is enabled only when a relative
        /// path could actually be computed.
        /// </summary>
        private void txtLink_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sourceEditor != null)
                {
                    chkRelativeURLs.Enabled = strImportedFilePath.StartsWith(StringTable.ReadString(71175)) && File.Exists(sourceEditor.FilePath);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The stored page path is a StringTable prefix plus the slash-corrected project path of
        /// the picked node. Edit mode displays it without the extension and read-only mode displays
        /// it in full; in both cases strPagePath keeps the full value for saving.
        /// </summary>
        private void txtPage_ButtonCustomClick(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node node = null;

            try
            {
                node = null;

                if (FolderPickerForm.PickFolderOrPage(this, ref node, mainForm, true))
                {
                    if (node != null)
                    {
                        strPagePath = StringTable.ReadString(11031) + Helper.CorrectSlashes(mainForm.CurrentDocument.GetNodePath(node), true);

                        if (!bReadOnly)
                        {
                            txtPage.Text = WebsiteProject.StripExtension(strPagePath);
                        }
                        else
                        {
                            txtPage.Text = strPagePath;
                        }

                        // The link text is filled only if the user left it blank: a WebPage or
                        // TextNode supplies its Title, and any other node supplies its label
                        // without the file extension.
                        if (txtText.Text == string.Empty)
                        {
                            if (node.DataKey is WebPage)
                            {
                                txtText.Text = (node.DataKey as WebPage).Title;
                                return;
                            }

                            if (node.DataKey is TextNode)
                            {
                                txtText.Text = (node.DataKey as TextNode).Title;
                                return;
                            }

                            txtText.Text = Path.GetFileNameWithoutExtension((node.DataKey as TreeNodeBase).Label);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, e, node);
                throw;
            }
        }

        /// <summary>
        /// Runs only for OK on the ShowLinkDialog edit path. Setting e.Cancel keeps the dialog open
        /// so the user can fill in the missing link text and either the address (local link) or the
        /// page (page link).
        /// </summary>
        private void LinkDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult == DialogResult.OK)
                {
                    if (itemRecord != null && !bReadOnly)
                    {
                        if (!itemRecord.IsEnabled)
                        {
                            if (txtText.Text == string.Empty || txtLink.Text == string.Empty)
                            {
                                branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strPleaseEnterUrlAndAnchor, string.Empty,
                                    (branolix.Common.Gui.eTaskDialogButtons)5, (branolix.Common.Gui.eSysIcons)2);
                                e.Cancel = true;
                                return;
                            }
                        }
                        else if (txtText.Text == string.Empty || txtPage.Text == string.Empty)
                        {
                            branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strPleaseEnterPageAndAnchor, string.Empty,
                                (branolix.Common.Gui.eTaskDialogButtons)5, (branolix.Common.Gui.eSysIcons)2);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }

        }

        /// <summary>
        /// Ticking the box with no rel chosen preselects index 1, the second of the two entries
        /// added to cboRel in InitializeComponent.
        /// </summary>
        private void chkRel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cboRel.Enabled = chkRel.Checked;

                if (chkRel.Checked)
                {
                    if (cboRel.Text == string.Empty)
                    {
                        cboRel.SelectedIndex = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Disposes the container holding the tab items before the base form releases its controls;
        /// errors are reported and rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, disposing);
                throw;
            }
        }

        /// <summary>
        /// Creates and configures every control, takes names and resource keys from StringTable,
        /// and wires all the event handlers above. Layout is suspended during setup and resumed at
        /// the end. Tabs are added in the order local, page, anchor, mail, with index 0 selected at
        /// start. The remove and cancel buttons both close the form with Cancel, and OK is the
        /// accept button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;

            try
            {
                this.components = new System.ComponentModel.Container();
                resources = new ComponentResourceManager(typeof(LinkDialog));
                this.reflectionImage1 = new ReflectionImage();
                this.lblDescription = new LabelX();
                this.lblTitle = new LabelX();
                this.panelButtons = new PanelEx();
                this.btnRemoveLink = new ButtonX();
                this.btnOk = new ButtonX();
                this.btnCancel = new ButtonX();
                this.tabStrip = new DevComponents.DotNetBar.TabControl();
                this.tabLocal = new TabControlPanel();
                this.chkRelativeURLs = new CheckBoxX();
                this.lblTarget = new LabelX();
                this.cboTarget = new ComboBoxEx();
                this.comboItem1 = new ComboItem();
                this.comboItem2 = new ComboItem();
                this.comboItem3 = new ComboItem();
                this.comboItem4 = new ComboItem();
                this.comboItem5 = new ComboItem();
                this.lblLink = new LabelX();
                this.txtLink = new TextBoxX();
                this.tabItemLocal = new TabItem(this.components);
                this.tabMailTo = new TabControlPanel();
                this.lblBody = new LabelX();
                this.txtBody = new TextBoxX();
                this.lblSubject = new LabelX();
                this.txtSubject = new TextBoxX();
                this.lblEmail = new LabelX();
                this.txtEmail = new TextBoxX();
                this.tabItemMailTo = new TabItem(this.components);
                this.tabTopLink = new TabControlPanel();
                this.cboTOC = new ComboBoxEx();
                this.lblAnchor = new LabelX();
                this.lblAnchorInfo = new LabelX();
                this.tabItemTopLink = new TabItem(this.components);
                this.tabPage = new TabControlPanel();
                this.txtPage = new TextBoxX();
                this.lblPage = new LabelX();
                this.cboLib = new ComboBoxEx();
                this.lblPageTarget = new LabelX();
                this.tabItemPage = new TabItem(this.components);
                this.lblText = new LabelX();
                this.txtText = new TextBoxX();
                this.lblScreenTip = new LabelX();
                this.lblClassName = new LabelX();
                this.txtScreenTip = new TextBoxX();
                this.txtClassName = new TextBoxX();
                this.ofdDownload = new OpenFileDialog();
                this.chkRel = new CheckBoxX();
                this.cboRel = new ComboBoxEx();
                this.comboItem6 = new ComboItem();
                this.comboItem7 = new ComboItem();
                this.comboItem8 = new ComboItem();
                this.panelButtons.SuspendLayout();
                ((ISupportInitialize)this.tabStrip).BeginInit();
                this.tabStrip.SuspendLayout();
                this.tabLocal.SuspendLayout();
                this.tabMailTo.SuspendLayout();
                this.tabTopLink.SuspendLayout();
                this.tabPage.SuspendLayout();
                this.SuspendLayout();

                this.reflectionImage1.BackgroundStyle.Class = "";
                this.reflectionImage1.BackgroundStyle.CornerType = eCornerType.Square;
                this.reflectionImage1.BackgroundStyle.TextAlignment = eStyleTextAlignment.Center;
                this.reflectionImage1.Image = ImageResources.link;
                resources.ApplyResources(this.reflectionImage1, StringTable.ReadString(71192));
                this.reflectionImage1.Name = StringTable.ReadString(71192);

                this.lblDescription.BackgroundStyle.Class = "";
                this.lblDescription.BackgroundStyle.CornerType = eCornerType.Square;
                resources.ApplyResources(this.lblDescription, StringTable.ReadString(35701));
                this.lblDescription.Name = StringTable.ReadString(35701);
                this.lblDescription.TextLineAlignment = StringAlignment.Near;
                this.lblDescription.WordWrap = true;

                resources.ApplyResources(this.lblTitle, StringTable.ReadString(35730));
                this.lblTitle.BackgroundStyle.Class = "";
                this.lblTitle.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblTitle.ForeColor = SystemColors.ControlText;
                this.lblTitle.Name = StringTable.ReadString(35730);

                this.panelButtons.CanvasColor = SystemColors.Control;
                this.panelButtons.ColorSchemeStyle = eDotNetBarStyle.Office2007;
                this.panelButtons.Controls.Add(this.btnRemoveLink);
                this.panelButtons.Controls.Add(this.btnOk);
                this.panelButtons.Controls.Add(this.btnCancel);
                resources.ApplyResources(this.panelButtons, StringTable.ReadString(28244));
                this.panelButtons.Name = StringTable.ReadString(28244);
                this.panelButtons.Style.Alignment = StringAlignment.Center;
                this.panelButtons.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
                this.panelButtons.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
                this.panelButtons.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
                this.panelButtons.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
                this.panelButtons.Style.GradientAngle = 90;

                this.btnRemoveLink.AccessibleRole = AccessibleRole.PushButton;
                this.btnRemoveLink.ColorTable = (eButtonColor)3;
                this.btnRemoveLink.DialogResult = DialogResult.Cancel;
                resources.ApplyResources(this.btnRemoveLink, StringTable.ReadString(71225));
                this.btnRemoveLink.Name = StringTable.ReadString(71225);
                this.btnRemoveLink.Click += new EventHandler(this.btnRemoveLink_Click);

                this.btnOk.AccessibleRole = AccessibleRole.PushButton;
                this.btnOk.ColorTable = (eButtonColor)3;
                this.btnOk.DialogResult = DialogResult.OK;
                resources.ApplyResources(this.btnOk, StringTable.ReadString(27762));
                this.btnOk.Name = StringTable.ReadString(27762);

                this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
                this.btnCancel.ColorTable = (eButtonColor)3;
                this.btnCancel.DialogResult = DialogResult.Cancel;
                resources.ApplyResources(this.btnCancel, StringTable.ReadString(27743));
                this.btnCancel.Name = StringTable.ReadString(27743);

                this.tabStrip.BackColor = SystemColors.Window;
                this.tabStrip.CanReorderTabs = true;
                this.tabStrip.ColorScheme.TabBackground = SystemColors.Window;
                this.tabStrip.ColorScheme.TabBackground2 = SystemColors.Window;
                this.tabStrip.ColorScheme.TabItemBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                    new BackgroundColorBlend(Color.FromArgb(215, 230, 249), 0f),
                    new BackgroundColorBlend(Color.FromArgb(199, 220, 248), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(179, 208, 245), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(215, 229, 247), 1f)});
                this.tabStrip.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                    new BackgroundColorBlend(Color.FromArgb(255, 253, 235), 0f),
                    new BackgroundColorBlend(Color.FromArgb(255, 236, 168), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(255, 218, 89), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(255, 230, 141), 1f)});
                this.tabStrip.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                    new BackgroundColorBlend(Color.White, 0f),
                    new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 0.45f),
                    new BackgroundColorBlend(Color.FromArgb(253, 253, 254), 1f)});
                this.tabStrip.Controls.Add(this.tabLocal);
                this.tabStrip.Controls.Add(this.tabMailTo);
                this.tabStrip.Controls.Add(this.tabTopLink);
                this.tabStrip.Controls.Add(this.tabPage);
                resources.ApplyResources(this.tabStrip, StringTable.ReadString(71262));
                this.tabStrip.Name = StringTable.ReadString(71262);
                this.tabStrip.SelectedTabFont = new Font(StringTable.ReadString(11372), 8.25f, FontStyle.Bold);
                this.tabStrip.SelectedTabIndex = 0;
                this.tabStrip.Style = (eTabStripStyle)10;
                this.tabStrip.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
                this.tabStrip.Tabs.Add(this.tabItemLocal);
                this.tabStrip.Tabs.Add(this.tabItemPage);
                this.tabStrip.Tabs.Add(this.tabItemTopLink);
                this.tabStrip.Tabs.Add(this.tabItemMailTo);

                this.tabLocal.Controls.Add(this.chkRelativeURLs);
                this.tabLocal.Controls.Add(this.lblTarget);
                this.tabLocal.Controls.Add(this.cboTarget);
                this.tabLocal.Controls.Add(this.lblLink);
                this.tabLocal.Controls.Add(this.txtLink);
                resources.ApplyResources(this.tabLocal, StringTable.ReadString(71283));
                this.tabLocal.Name = StringTable.ReadString(71283);
                this.tabLocal.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
                this.tabLocal.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
                this.tabLocal.Style.Border = eBorderType.SingleLine;
                this.tabLocal.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
                this.tabLocal.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
                this.tabLocal.Style.GradientAngle = 90;
                this.tabLocal.TabItem = this.tabItemLocal;

                resources.ApplyResources(this.chkRelativeURLs, StringTable.ReadString(71304));
                this.chkRelativeURLs.BackColor = Color.Transparent;
                this.chkRelativeURLs.BackgroundStyle.Class = "";
                this.chkRelativeURLs.BackgroundStyle.CornerType = eCornerType.Square;
                this.chkRelativeURLs.Name = StringTable.ReadString(71304);
                this.chkRelativeURLs.CheckedChanged += new EventHandler(this.chkRelativeURLs_CheckedChanged);

                resources.ApplyResources(this.lblTarget, StringTable.ReadString(71333));
                this.lblTarget.BackColor = Color.Transparent;
                this.lblTarget.BackgroundStyle.Class = "";
                this.lblTarget.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblTarget.Name = StringTable.ReadString(71333);

                this.cboTarget.DisplayMember = StringTable.ReadString(17070);
                this.cboTarget.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboTarget.FormattingEnabled = true;
                resources.ApplyResources(this.cboTarget, StringTable.ReadString(71366));
                this.cboTarget.Items.AddRange(new object[] {
                    this.comboItem1,
                    this.comboItem2,
                    this.comboItem3,
                    this.comboItem4,
                    this.comboItem5,
                    this.comboItem8});
                this.cboTarget.Name = StringTable.ReadString(71366);

                resources.ApplyResources(this.comboItem2, StringTable.ReadString(71399));
                resources.ApplyResources(this.comboItem3, StringTable.ReadString(71428));
                resources.ApplyResources(this.comboItem4, StringTable.ReadString(71453));
                resources.ApplyResources(this.comboItem5, StringTable.ReadString(71484));

                resources.ApplyResources(this.lblLink, StringTable.ReadString(20520));
                this.lblLink.BackColor = Color.Transparent;
                this.lblLink.BackgroundStyle.Class = "";
                this.lblLink.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblLink.Name = StringTable.ReadString(20520);

                this.txtLink.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.txtLink.AutoCompleteSource = AutoCompleteSource.AllUrl;
                this.txtLink.Border.Class = StringTable.ReadString(13930);
                this.txtLink.Border.CornerType = eCornerType.Square;
                this.txtLink.ButtonCustom.Image = ImageResources.folder_view;
                this.txtLink.ButtonCustom.Visible = true;
                this.txtLink.ButtonCustom2.Image = ImageResources.star_yellow;
                resources.ApplyResources(this.txtLink, StringTable.ReadString(20533));
                this.txtLink.Name = StringTable.ReadString(20533);
                this.txtLink.ButtonCustomClick += new EventHandler(this.txtLink_ButtonCustomClick);
                this.txtLink.TextChanged += new EventHandler(this.txtLink_TextChanged);

                this.tabItemLocal.AttachedControl = this.tabLocal;
                this.tabItemLocal.Image = ImageResources.earth;
                this.tabItemLocal.Name = StringTable.ReadString(71509);
                resources.ApplyResources(this.tabItemLocal, StringTable.ReadString(71509));

                this.tabMailTo.Controls.Add(this.lblBody);
                this.tabMailTo.Controls.Add(this.txtBody);
                this.tabMailTo.Controls.Add(this.lblSubject);
                this.tabMailTo.Controls.Add(this.txtSubject);
                this.tabMailTo.Controls.Add(this.lblEmail);
                this.tabMailTo.Controls.Add(this.txtEmail);
                resources.ApplyResources(this.tabMailTo, StringTable.ReadString(71528));
                this.tabMailTo.Name = StringTable.ReadString(71528);
                this.tabMailTo.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
                this.tabMailTo.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
                this.tabMailTo.Style.Border = eBorderType.SingleLine;
                this.tabMailTo.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
                this.tabMailTo.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
                this.tabMailTo.Style.GradientAngle = 90;
                this.tabMailTo.TabItem = this.tabItemMailTo;

                resources.ApplyResources(this.lblBody, StringTable.ReadString(71553));
                this.lblBody.BackColor = Color.Transparent;
                this.lblBody.BackgroundStyle.Class = "";
                this.lblBody.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblBody.Name = StringTable.ReadString(71553);

                this.txtBody.Border.Class = StringTable.ReadString(13930);
                this.txtBody.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtBody, StringTable.ReadString(71576));
                this.txtBody.Name = StringTable.ReadString(71576);

                resources.ApplyResources(this.lblSubject, StringTable.ReadString(71597));
                this.lblSubject.BackColor = Color.Transparent;
                this.lblSubject.BackgroundStyle.Class = "";
                this.lblSubject.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblSubject.Name = StringTable.ReadString(71597);

                this.txtSubject.Border.Class = StringTable.ReadString(13930);
                this.txtSubject.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtSubject, StringTable.ReadString(71628));
                this.txtSubject.Name = StringTable.ReadString(71628);

                resources.ApplyResources(this.lblEmail, StringTable.ReadString(71657));
                this.lblEmail.BackColor = Color.Transparent;
                this.lblEmail.BackgroundStyle.Class = "";
                this.lblEmail.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblEmail.Name = StringTable.ReadString(71657);

                this.txtEmail.Border.Class = StringTable.ReadString(13930);
                this.txtEmail.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtEmail, StringTable.ReadString(71686));
                this.txtEmail.Name = StringTable.ReadString(71686);

                this.tabItemMailTo.AttachedControl = this.tabMailTo;
                this.tabItemMailTo.Image = ImageResources.mail_earth;
                this.tabItemMailTo.Name = StringTable.ReadString(71715);
                resources.ApplyResources(this.tabItemMailTo, StringTable.ReadString(71715));

                this.tabTopLink.Controls.Add(this.cboTOC);
                this.tabTopLink.Controls.Add(this.lblAnchor);
                this.tabTopLink.Controls.Add(this.lblAnchorInfo);
                resources.ApplyResources(this.tabTopLink, StringTable.ReadString(71738));
                this.tabTopLink.Name = StringTable.ReadString(71738);
                this.tabTopLink.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
                this.tabTopLink.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
                this.tabTopLink.Style.Border = eBorderType.SingleLine;
                this.tabTopLink.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
                this.tabTopLink.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
                this.tabTopLink.Style.GradientAngle = 90;
                this.tabTopLink.TabItem = this.tabItemTopLink;

                this.cboTOC.DisplayMember = StringTable.ReadString(17070);
                this.cboTOC.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboTOC.FormattingEnabled = true;
                resources.ApplyResources(this.cboTOC, StringTable.ReadString(71769));
                this.cboTOC.Name = StringTable.ReadString(71769);

                resources.ApplyResources(this.lblAnchor, StringTable.ReadString(71796));
                this.lblAnchor.BackColor = Color.Transparent;
                this.lblAnchor.BackgroundStyle.Class = "";
                this.lblAnchor.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblAnchor.Name = StringTable.ReadString(71796);

                resources.ApplyResources(this.lblAnchorInfo, StringTable.ReadString(71813));
                this.lblAnchorInfo.BackColor = Color.Transparent;
                this.lblAnchorInfo.BackgroundStyle.Class = "";
                this.lblAnchorInfo.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblAnchorInfo.Name = StringTable.ReadString(71813);

                this.tabItemTopLink.AttachedControl = this.tabTopLink;
                this.tabItemTopLink.Image = ImageResources.decimal_entity;
                this.tabItemTopLink.Name = StringTable.ReadString(71840);
                resources.ApplyResources(this.tabItemTopLink, StringTable.ReadString(71840));

                this.tabPage.Controls.Add(this.txtPage);
                this.tabPage.Controls.Add(this.lblPage);
                this.tabPage.Controls.Add(this.cboLib);
                this.tabPage.Controls.Add(this.lblPageTarget);
                resources.ApplyResources(this.tabPage, StringTable.ReadString(71869));
                this.tabPage.Name = StringTable.ReadString(71869);
                this.tabPage.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
                this.tabPage.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
                this.tabPage.Style.Border = eBorderType.SingleLine;
                this.tabPage.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
                this.tabPage.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
                this.tabPage.Style.GradientAngle = 90;
                this.tabPage.TabItem = this.tabItemPage;

                this.txtPage.BackColor = SystemColors.Window;
                this.txtPage.Border.Class = StringTable.ReadString(13930);
                this.txtPage.Border.CornerType = eCornerType.Square;
                this.txtPage.ButtonCustom.Visible = true;
                resources.ApplyResources(this.txtPage, StringTable.ReadString(71892));
                this.txtPage.Name = StringTable.ReadString(71892);
                this.txtPage.ReadOnly = true;
                this.txtPage.ButtonCustomClick += new EventHandler(this.txtPage_ButtonCustomClick);

                resources.ApplyResources(this.lblPage, StringTable.ReadString(71905));
                this.lblPage.BackColor = Color.Transparent;
                this.lblPage.BackgroundStyle.Class = "";
                this.lblPage.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblPage.Name = StringTable.ReadString(71905);

                this.cboLib.DisplayMember = StringTable.ReadString(17070);
                this.cboLib.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboLib.FormattingEnabled = true;
                resources.ApplyResources(this.cboLib, StringTable.ReadString(71940));
                this.cboLib.Name = StringTable.ReadString(71940);

                resources.ApplyResources(this.lblPageTarget, StringTable.ReadString(71975));
                this.lblPageTarget.BackColor = Color.Transparent;
                this.lblPageTarget.BackgroundStyle.Class = "";
                this.lblPageTarget.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblPageTarget.Name = StringTable.ReadString(71975);

                this.tabItemPage.AttachedControl = this.tabPage;
                this.tabItemPage.Image = ImageResources.environment;
                this.tabItemPage.Name = StringTable.ReadString(71990);
                resources.ApplyResources(this.tabItemPage, StringTable.ReadString(71990));

                resources.ApplyResources(this.lblText, StringTable.ReadString(72011));
                this.lblText.BackColor = Color.Transparent;
                this.lblText.BackgroundStyle.Class = "";
                this.lblText.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblText.Name = StringTable.ReadString(72011);

                this.txtText.Border.Class = StringTable.ReadString(13930);
                this.txtText.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtText, StringTable.ReadString(72038));
                this.txtText.Name = StringTable.ReadString(72038);

                resources.ApplyResources(this.lblScreenTip, StringTable.ReadString(72063));
                this.lblScreenTip.BackColor = Color.Transparent;
                this.lblScreenTip.BackgroundStyle.Class = "";
                this.lblScreenTip.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblScreenTip.Name = StringTable.ReadString(72063);

                resources.ApplyResources(this.lblClassName, StringTable.ReadString(72096));
                this.lblClassName.BackColor = Color.Transparent;
                this.lblClassName.BackgroundStyle.Class = "";
                this.lblClassName.BackgroundStyle.CornerType = eCornerType.Square;
                this.lblClassName.Name = StringTable.ReadString(72096);

                this.txtScreenTip.Border.Class = StringTable.ReadString(13930);
                this.txtScreenTip.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtScreenTip, StringTable.ReadString(72121));
                this.txtScreenTip.Name = StringTable.ReadString(72121);

                this.txtClassName.Border.Class = StringTable.ReadString(13930);
                this.txtClassName.Border.CornerType = eCornerType.Square;
                resources.ApplyResources(this.txtClassName, StringTable.ReadString(72144));
                this.txtClassName.Name = StringTable.ReadString(72144);

                this.ofdDownload.CheckFileExists = false;
                this.ofdDownload.CheckPathExists = false;
                resources.ApplyResources(this.ofdDownload, StringTable.ReadString(67322));

                resources.ApplyResources(this.chkRel, StringTable.ReadString(72175));
                this.chkRel.BackgroundStyle.Class = "";
                this.chkRel.BackgroundStyle.CornerType = eCornerType.Square;
                this.chkRel.Name = StringTable.ReadString(72175);
                this.chkRel.Style = (eDotNetBarStyle)9;
                this.chkRel.CheckedChanged += new EventHandler(this.chkRel_CheckedChanged);

                this.cboRel.DisplayMember = StringTable.ReadString(17070);
                this.cboRel.DrawMode = DrawMode.OwnerDrawFixed;
                resources.ApplyResources(this.cboRel, StringTable.ReadString(72204));
                this.cboRel.FormattingEnabled = true;
                this.cboRel.Items.AddRange(new object[] {
                    this.comboItem6,
                    this.comboItem7});
                this.cboRel.Name = StringTable.ReadString(72204);
                this.cboRel.Style = (eDotNetBarStyle)9;

                resources.ApplyResources(this.comboItem6, StringTable.ReadString(72229));
                resources.ApplyResources(this.comboItem7, StringTable.ReadString(72254));
                resources.ApplyResources(this.comboItem8, StringTable.ReadString(72283));

                this.AcceptButton = this.btnOk;
                this.BackColor = SystemColors.Window;
                this.CancelButton = this.btnCancel;
                resources.ApplyResources(this, StringTable.ReadString(12588));
                this.Controls.Add(this.cboRel);
                this.Controls.Add(this.chkRel);
                this.Controls.Add(this.txtClassName);
                this.Controls.Add(this.lblScreenTip);
                this.Controls.Add(this.lblClassName);
                this.Controls.Add(this.txtScreenTip);
                this.Controls.Add(this.lblText);
                this.Controls.Add(this.txtText);
                this.Controls.Add(this.tabStrip);
                this.Controls.Add(this.reflectionImage1);
                this.Controls.Add(this.lblDescription);
                this.Controls.Add(this.lblTitle);
                this.Controls.Add(this.panelButtons);
                this.DoubleBuffered = true;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = StringTable.ReadString(72310);
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.FormClosing += new FormClosingEventHandler(this.LinkDialog_FormClosing);
                this.panelButtons.ResumeLayout(false);
                ((ISupportInitialize)this.tabStrip).EndInit();
                this.tabStrip.ResumeLayout(false);
                this.tabLocal.ResumeLayout(false);
                this.tabLocal.PerformLayout();
                this.tabMailTo.ResumeLayout(false);
                this.tabMailTo.PerformLayout();
                this.tabTopLink.ResumeLayout(false);
                this.tabTopLink.PerformLayout();
                this.tabPage.ResumeLayout(false);
                this.tabPage.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, resources);
                throw;
            }
        }
    }
}
