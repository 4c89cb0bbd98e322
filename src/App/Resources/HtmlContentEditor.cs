/*
 * Edits one content element's HTML on two tabs, a visual editor and a syntax-highlighted source
 * editor, and turns the stored element into page markup. LoadConfiguration copies four element
 * properties ("htmldisplay", "formatstring", "rich", "remindwhennorich") into the controls, and
 * SaveConfiguration writes them back. Switching tabs copies the HTML from one editor to the other.
 * Generate reads the element's properties, not the controls, so its output reflects what was last
 * saved. Edits in the controls call SignalModified, and the visual editor's hyperlink requests are
 * completed from a link dialog.
 */
using System;
using System.Windows.Forms;
using branolix.Webarchitect;
using ActiproSoftware.SyntaxEditor;
using branolix.Common.Gui.WysiwygEditor;
using branolix.Common.Html;
using HtmlAgilityPack;
using TreeGX = DevComponents.AdvTree;

namespace App.Resources
{
    /// <summary>
    /// Editor panel for one content block. Every method reports an exception with its local state
    /// and then rethrows it, so callers still see every failure.
    /// </summary>
    public class HtmlContentEditor : ContentInstaller
    {
        /// <summary>
        /// InitializeComponent has already wired cboRichMenu.SelectedIndexChanged to
        /// WebTextChanged, so setting the index here also calls SignalModified.
        /// </summary>
        public HtmlContentEditor()
        {
            InitializeComponent();
            // Default selection for a new block. LoadConfiguration sets the stored value over it.
            cboRichMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the constant key "content" for this editor type.
        /// </summary>
        public override string Key()
        {
            try
            {
                return "content";
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// The display name comes from the resource string ImageResources.strCeeText.
        /// </summary>
        public override string ElementTypeName()
        {
            try
            {
                return ImageResources.strCeeText;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// The font and HTML language are applied to the source editor before any content is
        /// loaded. Assigning the text fields can raise their TextChanged handlers, which call
        /// SignalModified.
        /// </summary>
        public override void LoadConfiguration()
        {
            try
            {
                txtGeneratedCode.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
                txtGeneratedCode.Tag = Phase.Two;
                MainForm.ApplyEditorLanguage(txtGeneratedCode, SupportedSyntaxLanguage.HTML);
                // Only the visual editor gets the stored HTML here. The source editor receives it
                // when its tab is opened.
                wseVisual.SetHTMLCode(ContentElement.GetProperty("htmldisplay"));
                txtFormatString.Text = ContentElement.GetProperty("formatstring");
                cboRichMenu.Text = ContentElement.GetProperty("rich");
                txtRemindWhenNoRichMenu.Text = ContentElement.GetProperty("remindwhennorich");
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Writes the same four properties that LoadConfiguration reads, so a load followed by a
        /// save round-trips them.
        /// </summary>
        public override void SaveConfiguration()
        {
            try
            {
                // The HTML tab's text is stored while that tab is open; otherwise the visual
                // editor is read.
                ContentElement.UpdateProperty("htmldisplay", tbcGeneral.SelectedTab == tpgHTMLEditor ? txtGeneratedCode.Text : wseVisual.GetHTMLCode());
                ContentElement.UpdateProperty("formatstring", txtFormatString.Text);
                ContentElement.UpdateProperty("rich", cboRichMenu.Text);
                ContentElement.UpdateProperty("remindwhennorich", txtRemindWhenNoRichMenu.Text);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Builds the markup from the stored properties in four steps: an optional wrapper, the
        /// link rewrite, HTML cleaning and the template. Example: rich "Menu", remindwhennorich "r"
        /// and formatstring "f" give the prefix &lt;span id="menu"
        /// data-remindwhennorich="r"&gt;&lt;script
        /// type="text/javascript"&gt;f&lt;/script&gt;&lt;/span&gt; followed by a script that
        /// creates omenu.
        /// </summary>
        public override string Generate(bool xhtml)
        {
            // All working values are declared outside the try so the catch can hand them to
            // ReportGenerateError. Any value not reached yet is still null.
            string strReturn = null;
            string strDelimiter = null;
            string strClassAttribute = null;
            HtmlAgilityPack.HtmlDocument htmlDOM = null;
            HtmlNodeCollection listLinks = null;
            HtmlNode node = null;
            string href = null;
            TreeGX.Node treeNode = null;
            try
            {
                strReturn = string.Empty;

                // An empty value or "JavaScript" adds no wrapper markup before the content.
                strDelimiter = ContentElement.GetProperty("rich");
                if (strDelimiter != string.Empty)
                {
                    if (strDelimiter != "JavaScript")
                    {
                        strClassAttribute = string.Empty;
                        if (ContentElement.GetProperty("remindwhennorich") != string.Empty)
                        {
                            strClassAttribute = " data-remindwhennorich=\"" + ContentElement.GetProperty("remindwhennorich") + "\"";
                        }
                        // The delimiter is lowercased both for the span id and for the script
                        // variable name, so "Menu" becomes id "menu" and variable "omenu".
                        strReturn += "<span id=\"" + strDelimiter.ToLower() + "\"" + strClassAttribute + "><script type=\"text/javascript\">";
                        strReturn += ContentElement.GetProperty("formatstring");
                        strReturn += "</script></span><script type=\"text/javascript\">var o" + strDelimiter.ToLower() + "=new Wys('',!this.Nav||!this.Nav.IE5Plus);</script>";
                    }
                }

                htmlDOM = new HtmlAgilityPack.HtmlDocument();
                // The stored HTML is parsed so links can be edited as nodes rather than as text.
                htmlDOM.LoadHtml(ContentElement.GetProperty("htmldisplay"));
                // SelectNodes returns null rather than an empty collection when nothing matches,
                // so the null check covers content without links.
                listLinks = htmlDOM.DocumentNode.SelectNodes("//a[@href]");
                if (listLinks != null)
                {
                    // Removing an anchor below changes its parent's children, not listLinks, so
                    // the loop still visits every matched link.
                    foreach (HtmlNode linkNode in listLinks)
                    {
                        // node and href are kept in the method-level variables so a failure
                        // reports the link being processed.
                        node = linkNode;
                        href = string.Empty;
                        if (node.Attributes["href"] != null) { href = node.Attributes["href"].Value; }
                        if (href.StartsWith("target://"))
                        {
                            treeNode = HyperlinkHelper.FindTreeElementNodeFromSpec(href);
                            // A spec that matches no tree node leaves the link exactly as written.
                            if (treeNode != null)
                            {
                                // The tree node's DataKey is read as a TreeNodeBase, and its
                                // IsVisible flag chooses between removing the link and rewriting
                                // it.
                                if (!(treeNode.DataKey as TreeNodeBase).IsVisible)
                                {
                                    // Passing true keeps the anchor's children in place, so the
                                    // link text stays on the page and only the link to the hidden
                                    // target goes.
                                    HtmlNode back = node.ParentNode.RemoveChild(node, true);
                                }
                                else
                                {
                                    // A visible target gets a real href, built relative to this
                                    // element's name.
                                    node.Attributes["href"].Value = HyperlinkHelper.FindTreeElementNodeToHrefAttribute(href, ElementName);
                                }
                            }
                        }
                    }
                }

                // OuterHtml of the document node serializes the whole parsed content, including
                // the link edits. It is then cleaned according to the xhtml flag.
                strReturn += HtmlHelper.CleanHtmlCode(htmlDOM.DocumentNode.OuterHtml, xhtml);
                // When a wrapper was emitted, a non-empty formatstring is used twice: once as the
                // script body inside the span, and again as the outer template here.
                if (ContentElement.GetProperty("formatstring") != string.Empty)
                {
                    // The template replaces the marker with everything built so far, wrapper
                    // included. For example, "<div><!-- $content --></div>" around "<p>x</p>"
                    // gives "<div><p>x</p></div>". A template without the marker drops the content
                    // and returns the template unchanged.
                    strReturn = ContentElement.GetProperty("formatstring").Replace("<!-- $content -->", strReturn);
                }
                // This trailing script is appended in every case, with or without a wrapper or
                // template.
                return strReturn + "<script type=\"text/javascript\">if(o)o.rng();</script>";
            }
            catch (Exception ex)
            {
                // Passes every local value to the reporter so the failing step can be seen, then
                // rethrows.
                ErrorReporter.ReportGenerateError(ex, this, xhtml, strReturn, strDelimiter, strClassAttribute, htmlDOM, listLinks, node, href, treeNode);
                throw;
            }
        }

        /// <summary>
        /// This handler is attached to the tab control's Selected event. Each switch overwrites the
        /// newly opened editor with the other editor's HTML, so edits made on either tab carry
        /// over.
        /// </summary>
        private void tbcGeneral_SelectedIndexChanged(object sender, TabControlEventArgs e)
        {
            try
            {
                // The two tabs share one text by copying it on each switch. Whichever tab is
                // opened receives the other tab's current HTML.
                if (tbcGeneral.SelectedTab == tpgHTMLEditor)
                {
                    txtGeneratedCode.Text = wseVisual.GetHTMLCode();
                }
                else if (tbcGeneral.SelectedTab == tpgVisualHTML)
                {
                    wseVisual.SetHTMLCode(txtGeneratedCode.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Shared change handler for the visual editor's TextChanged, the two text boxes'
        /// TextChanged and the combo box's SelectedIndexChanged.
        /// </summary>
        private void WebTextChanged(object sender, EventArgs e)
        {
            try
            {
                SignalModified();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// This handler is attached to the source editor's DocumentTextChanged, not to the visual
        /// editor.
        /// </summary>
        private void wseVisual_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            try
            {
                SignalModified();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// linkData and strTargetAttributes are declared outside the try so ReportLinkError
        /// receives them if the dialog or the assignments fail.
        /// </summary>
        private void wseVisual_InsertHyperlink(object sender, InsertHyperlinkEventArgs e)
        {
            ItemRecord linkData = null;
            string strTargetAttributes = default;
            try
            {
                linkData = new ItemRecord();
                // An empty Href means a new link, so the dialog's title is prefilled from the
                // selected text.
                if (e.Href == string.Empty)
                {
                    linkData.Title = wseVisual.HtmlEditor.SelectedText;
                }
                // The dialog fills linkData in place. Description becomes the href and Author the
                // target. Non-empty Version and Url add title and target attributes.
                if (LinkDialog.ShowLinkDialog(ref linkData, base.ParentForm.MdiParent as MainForm, true) == true)
                {
                    e.Href = linkData.Description;
                    e.Target = linkData.Author;
                    strTargetAttributes = string.Empty;
                    // Example: Version "Home" and Url "_blank" give the properties string
                    // title="Home" target="_blank". Empty fields add nothing.
                    if (linkData.Version != string.Empty) { strTargetAttributes += " title=\"" + linkData.Version + "\""; }
                    if (linkData.Url != string.Empty) { strTargetAttributes += " target=\"" + linkData.Url + "\""; }
                    e.Properties = strTargetAttributes;
                }
                else
                {
                    // Cancelling the dialog stops the editor from inserting a link.
                    e.Canceled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportLinkError(ex, this, sender, e, linkData, strTargetAttributes);
                throw;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose. The base class then
        /// disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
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
        /// Creates the controls, suspends layout, applies localized resources, wires the change
        /// handlers and resumes layout. gbGeneral and tbWrapContent are used here but not
        /// constructed, so they have to exist before this runs. The child-index calls put gbxVisual
        /// at the front, followed by pnlBlurBackground and then gbGeneral.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            ActiproSoftware.SyntaxEditor.Document syntaxDocument1 = null;
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlContentEditor));
                syntaxDocument1 = new ActiproSoftware.SyntaxEditor.Document();
                this.gbxVisual = new System.Windows.Forms.GroupBox();
                this.tbcGeneral = new System.Windows.Forms.TabControl();
                this.tpgVisualHTML = new System.Windows.Forms.TabPage();
                this.wseVisual = new branolix.Common.Gui.WysiwygEditor.WysiwygEditor();
                this.tpgHTMLEditor = new System.Windows.Forms.TabPage();
                this.txtGeneratedCode = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
                this.lblRemindWhenNoRichMenu = new System.Windows.Forms.Label();
                this.txtRemindWhenNoRichMenu = new System.Windows.Forms.TextBox();
                this.lblMoriginalTagAndDelimiter = new System.Windows.Forms.Label();
                this.lblMInternalObjectName = new System.Windows.Forms.Label();
                this.lblMValue = new System.Windows.Forms.Label();
                this.txtFormatString = new System.Windows.Forms.TextBox();
                this.cboRichMenu = new System.Windows.Forms.ComboBox();
                this.pnlBlurBackground = new System.Windows.Forms.Panel();
                this.gbGeneral.SuspendLayout();
                this.gbxVisual.SuspendLayout();
                this.tbcGeneral.SuspendLayout();
                this.tpgVisualHTML.SuspendLayout();
                this.tpgHTMLEditor.SuspendLayout();
                this.SuspendLayout();
                //
                //gbGeneral
                //
                resources.ApplyResources(this.gbGeneral, "gbGeneral");
                //
                //tbWrapContent
                //
                resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
                //
                //gbxVisual
                //
                this.gbxVisual.Controls.Add(this.tbcGeneral);
                this.gbxVisual.Controls.Add(this.lblRemindWhenNoRichMenu);
                this.gbxVisual.Controls.Add(this.txtRemindWhenNoRichMenu);
                this.gbxVisual.Controls.Add(this.lblMoriginalTagAndDelimiter);
                this.gbxVisual.Controls.Add(this.lblMInternalObjectName);
                this.gbxVisual.Controls.Add(this.lblMValue);
                this.gbxVisual.Controls.Add(this.txtFormatString);
                this.gbxVisual.Controls.Add(this.cboRichMenu);
                resources.ApplyResources(this.gbxVisual, "gbxVisual");
                this.gbxVisual.MinimumSize = new System.Drawing.Size(0, 360);
                this.gbxVisual.Name = "gbxVisual";
                this.gbxVisual.TabStop = false;
                //
                //tbcGeneral
                //
                resources.ApplyResources(this.tbcGeneral, "tbcGeneral");
                this.tbcGeneral.Controls.Add(this.tpgVisualHTML);
                this.tbcGeneral.Controls.Add(this.tpgHTMLEditor);
                this.tbcGeneral.Name = "tbcGeneral";
                this.tbcGeneral.SelectedIndex = 0;
                this.tbcGeneral.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbcGeneral_SelectedIndexChanged);
                //
                //tpgVisualHTML
                //
                this.tpgVisualHTML.Controls.Add(this.wseVisual);
                resources.ApplyResources(this.tpgVisualHTML, "tpgVisualHTML");
                this.tpgVisualHTML.Name = "tpgVisualHTML";
                this.tpgVisualHTML.UseVisualStyleBackColor = true;
                //
                //wseVisual
                //
                resources.ApplyResources(this.wseVisual, "wseVisual");
                this.wseVisual.Name = "wseVisual";
                this.wseVisual.ReadOnly = false;
                this.wseVisual.ShowToolbar = true;
                this.wseVisual.ShowToolbarClipboard = true;
                this.wseVisual.ShowToolbarImage = false;
                this.wseVisual.ShowToolbarLink = true;
                this.wseVisual.ShowToolbarTextFormat = true;
                this.wseVisual.TextChanged += new branolix.Common.Gui.WysiwygEditor.TextChangedEventHandler(this.WebTextChanged);
                this.wseVisual.InsertHyperlink += new branolix.Common.Gui.WysiwygEditor.InsertHyperlinkEventHandler(this.wseVisual_InsertHyperlink);
                //
                //tpgHTMLEditor
                //
                this.tpgHTMLEditor.Controls.Add(this.txtGeneratedCode);
                resources.ApplyResources(this.tpgHTMLEditor, "tpgHTMLEditor");
                this.tpgHTMLEditor.Name = "tpgHTMLEditor";
                this.tpgHTMLEditor.UseVisualStyleBackColor = true;
                //
                //txtGeneratedCode
                //
                resources.ApplyResources(this.txtGeneratedCode, "txtGeneratedCode");
                this.txtGeneratedCode.Document = syntaxDocument1;
                this.txtGeneratedCode.IndicatorMarginVisible = false;
                this.txtGeneratedCode.Name = "txtGeneratedCode";
                this.txtGeneratedCode.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WhitespaceOrCharacter;
                this.txtGeneratedCode.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.wseVisual_DocumentTextChanged);
                //
                //lblRemindWhenNoRichMenu
                //
                resources.ApplyResources(this.lblRemindWhenNoRichMenu, "lblRemindWhenNoRichMenu");
                this.lblRemindWhenNoRichMenu.Name = "lblRemindWhenNoRichMenu";
                //
                //txtRemindWhenNoRichMenu
                //
                resources.ApplyResources(this.txtRemindWhenNoRichMenu, "txtRemindWhenNoRichMenu");
                this.txtRemindWhenNoRichMenu.Name = "txtRemindWhenNoRichMenu";
                this.txtRemindWhenNoRichMenu.TextChanged += new System.EventHandler(this.WebTextChanged);
                //
                //lblMoriginalTagAndDelimiter
                //
                resources.ApplyResources(this.lblMoriginalTagAndDelimiter, "lblMoriginalTagAndDelimiter");
                this.lblMoriginalTagAndDelimiter.Name = "lblMoriginalTagAndDelimiter";
                //
                //lblMInternalObjectName
                //
                resources.ApplyResources(this.lblMInternalObjectName, "lblMInternalObjectName");
                this.lblMInternalObjectName.Name = "lblMInternalObjectName";
                //
                //lblMValue
                //
                resources.ApplyResources(this.lblMValue, "lblMValue");
                this.lblMValue.Name = "lblMValue";
                //
                //txtFormatString
                //
                resources.ApplyResources(this.txtFormatString, "txtFormatString");
                this.txtFormatString.Name = "txtFormatString";
                this.txtFormatString.TextChanged += new System.EventHandler(this.WebTextChanged);
                //
                //cboRichMenu
                //
                resources.ApplyResources(this.cboRichMenu, "cboRichMenu");
                this.cboRichMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboRichMenu.FormattingEnabled = true;
                this.cboRichMenu.Items.AddRange(new object[] {
                resources.GetString("cboRichMenu.Items"),
                resources.GetString("cboRichMenu.Items1"),
                resources.GetString("cboRichMenu.Items2"),
                resources.GetString("cboRichMenu.Items3"),
                resources.GetString("cboRichMenu.Items4"),
                resources.GetString("cboRichMenu.Items5"),
                resources.GetString("cboRichMenu.Items6")});
                this.cboRichMenu.Name = "cboRichMenu";
                this.cboRichMenu.SelectedIndexChanged += new System.EventHandler(this.WebTextChanged);
                //
                //pnlBlurBackground
                //
                resources.ApplyResources(this.pnlBlurBackground, "pnlBlurBackground");
                this.pnlBlurBackground.Name = "pnlBlurBackground";
                //
                //HtmlContentEditor
                //
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                resources.ApplyResources(this, "$this");
                this.Controls.Add(this.gbxVisual);
                this.Controls.Add(this.pnlBlurBackground);
                this.Name = "HtmlContentEditor";
                this.Controls.SetChildIndex(this.gbGeneral, 0);
                this.Controls.SetChildIndex(this.pnlBlurBackground, 0);
                this.Controls.SetChildIndex(this.gbxVisual, 0);
                this.gbGeneral.ResumeLayout(false);
                this.gbGeneral.PerformLayout();
                this.gbxVisual.ResumeLayout(false);
                this.gbxVisual.PerformLayout();
                this.tbcGeneral.ResumeLayout(false);
                this.tpgVisualHTML.ResumeLayout(false);
                this.tpgHTMLEditor.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, resources, syntaxDocument1);
                throw;
            }
        }
        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxVisual;
        private System.Windows.Forms.Panel pnlBlurBackground;
        /// <summary>
        /// Its selected tab decides which editor's text SaveConfiguration stores as "htmldisplay".
        /// </summary>
        private System.Windows.Forms.TabControl tbcGeneral;
        private System.Windows.Forms.TabPage tpgVisualHTML;
        private System.Windows.Forms.TabPage tpgHTMLEditor;
        private System.Windows.Forms.Label lblRemindWhenNoRichMenu;
        /// <summary>
        /// Its text is saved as "remindwhennorich" and becomes the data-remindwhennorich attribute
        /// on the wrapper span in Generate.
        /// </summary>
        private System.Windows.Forms.TextBox txtRemindWhenNoRichMenu;
        private System.Windows.Forms.Label lblMoriginalTagAndDelimiter;
        private System.Windows.Forms.Label lblMInternalObjectName;
        private System.Windows.Forms.Label lblMValue;
        /// <summary>
        /// Its text is saved as "formatstring". Generate uses it as the wrapper's script body and
        /// as the outer template.
        /// </summary>
        private System.Windows.Forms.TextBox txtFormatString;
        /// <summary>
        /// Drop-down list of seven resource strings. Its text is saved as "rich" and chooses
        /// whether Generate emits a wrapper.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRichMenu;
        /// <summary>
        /// Visual HTML editor. It raises TextChanged and InsertHyperlink, which this class handles.
        /// </summary>
        private WysiwygEditor wseVisual;
        /// <summary>
        /// Source editor for the HTML tab. LoadConfiguration sets its font and language.
        /// </summary>
        private SyntaxEditor txtGeneratedCode;
    }
}
