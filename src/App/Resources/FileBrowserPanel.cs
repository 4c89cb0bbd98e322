/*
 * A side panel that creates new documents from template buttons, lists files in a per-user
 * template folder for opening, and saves the active editor text as a new template there.
 * LoadTemplateMenu reads template entries from XML into ResourceInfo objects kept in the Tag of
 * each button, and every template button, plus the editor link, runs through TemplateButtonClick,
 * which does nothing until a Tag is set. The collapsed flag is the shared switch: when set, the
 * panel shrinks to its buttons and new files go into the project tree and onto disk; otherwise
 * they open as unsaved documents. Load resolves mainForm and points the file list at the template
 * folder, and VisibleChanged refreshes that list and relabels the save button. Most handlers use
 * mainForm without a null check, so SetMainForm or Load must run before they fire.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using branolix.Common.Gui;

namespace App.Resources
{
    /// <summary>
    /// This side panel creates new documents from template buttons, lists the user's template files
    /// for opening, and saves the active document as a new template.
    /// </summary>
    public class FileBrowserPanel : UserControl
    {
        /// <summary>
        /// This stays null until SetMainForm or Load runs. TemplateButtonClick falls back to
        /// ParentForm when it is null.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Backing field for Collapsed. TemplateButtonClick reads it to choose between a project
        /// file and an unsaved document, and VisibleChanged reads it to size the panel.
        /// </summary>
        private bool collapsed;

        /// <summary>
        /// Container for designer components. Dispose releases it; child controls are released by
        /// base.Dispose through the Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelFiles;
        private DevComponents.DotNetBar.LabelX labelFilesHeader;
        private DevComponents.DotNetBar.PanelEx panelTemplates;
        /// <summary>
        /// Shown and hidden together with the project labels by both the Collapsed setter and
        /// HideTemplateControls.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanelProject;
        private DevComponents.DotNetBar.ItemContainer containerProject;
        private DevComponents.DotNetBar.ButtonItem buttonNewProject;
        private DevComponents.DotNetBar.LabelX labelProjectInfo;
        private DevComponents.DotNetBar.LabelX labelProjectTitle;
        private DevComponents.DotNetBar.LabelX labelScriptHelp;
        /// <summary>
        /// Its Width and Height become the panel's own size when the panel is shown while
        /// collapsed.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanelTemplates;
        private DevComponents.DotNetBar.LabelItem labelItemTitle;
        private DevComponents.DotNetBar.LabelItem labelItemHtml;
        private DevComponents.DotNetBar.ItemContainer containerHtml;
        private DevComponents.DotNetBar.ButtonItem buttonFileHtml;
        private DevComponents.DotNetBar.ButtonItem buttonHtmlVariant1;
        private DevComponents.DotNetBar.ButtonItem buttonHtmlVariant2;
        private DevComponents.DotNetBar.ButtonItem buttonFileFrameset;
        private DevComponents.DotNetBar.LabelItem labelItemXhtml;
        private DevComponents.DotNetBar.ItemContainer containerXhtml;
        private DevComponents.DotNetBar.ButtonItem buttonXhtml1;
        private DevComponents.DotNetBar.ButtonItem buttonXhtml2;
        private DevComponents.DotNetBar.ButtonItem buttonXhtmlFrameset;
        private DevComponents.DotNetBar.ButtonItem buttonXhtml3;
        private DevComponents.DotNetBar.LabelItem labelItemOther;
        private DevComponents.DotNetBar.ItemContainer containerOther;
        /// <summary>
        /// Its Tag is the one entry LoadTemplateMenu sets after its loop, and EditorLinkClicked
        /// passes this button as the sender to TemplateButtonClick.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonFilePlainText;
        private DevComponents.DotNetBar.ButtonItem buttonFileCss;
        private DevComponents.DotNetBar.ButtonItem buttonFileJs;
        private DevComponents.DotNetBar.ButtonItem buttonFilePhp;
        private DevComponents.DotNetBar.ButtonItem buttonFileXml;
        private DevComponents.DotNetBar.LabelX labelTemplatesInfo;
        private DevComponents.DotNetBar.LabelX labelMarkerHelp;
        private DevComponents.DotNetBar.ButtonItem buttonFileHtml5;
        private DevComponents.DotNetBar.PanelEx panelSaveTemplate;
        /// <summary>
        /// VisibleChanged rewrites its text as prefix, name and suffix, so the text must keep a '('
        /// and a ')' for the split to keep working.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonSaveAsTemplate;
        /// <summary>
        /// Lists the template folder. Load sets its Path, and both the open and save handlers
        /// combine file names with that Path.
        /// </summary>
        private Jam.Shell.ShellListView shellListView;
        private DevComponents.DotNetBar.LabelX labelSaveTemplateInfo;
        private DevComponents.DotNetBar.ButtonItem buttonFromTemplate;
        /// <summary>
        /// Public so other code can reach the link; its LinkClicked event runs EditorLinkClicked.
        /// </summary>
        public System.Windows.Forms.LinkLabel EditorLink;
        private DevComponents.DotNetBar.ButtonItem buttonFileSql;
        private DevComponents.DotNetBar.ButtonItem buttonFileJquery;

        /// <summary>
        /// Stores the main form for the handlers. NewProjectButtonClick, SaveAsTemplateButtonClick
        /// and EditorLinkClicked dereference mainForm without a check, so it must be set here or by
        /// Load before they run.
        /// </summary>
        public void SetMainForm(MainForm form)
        {
            try
            {
                mainForm = form;
            }
            catch (Exception ex)
            {
                // Every catch in this class passes the exception and the state reached so far to
                // ErrorReporter, then rethrows with a bare throw, which keeps the original stack
                // trace for the caller.
                ErrorReporter.ReportDisposeError(ex, this, form);
                throw;
            }
        }

        /// <summary>
        /// Reading has no side effects. Setting is the only way besides the constructor to change
        /// collapsed, and the change takes effect on the next TemplateButtonClick and
        /// VisibleChanged.
        /// </summary>
        public bool Collapsed
        {
            get
            {
                try
                {
                    return collapsed;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportMemberError(ex, this);
                    throw;
                }
            }

            set
            {
                try
                {
                    // The field is written first so the visibility and AutoSize lines below use
                    // the new value.
                    collapsed = value;
                    // Collapsing hides everything except the template buttons. AutoSize then
                    // shrinks the panel to them. Only expanding sets Dock; collapsing leaves Dock
                    // as it was.
                    panelFiles.Visible = labelScriptHelp.Visible = labelProjectInfo.Visible = labelProjectTitle.Visible = itemPanelProject.Visible = labelTemplatesInfo.Visible = labelMarkerHelp.Visible = !collapsed;
                    AutoSize = collapsed;
                    if (!collapsed)
                    {
                        Dock = System.Windows.Forms.DockStyle.Left;
                    }
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        #region hide template controls

        /// <summary>
        /// Only the project area and script help are hidden. Template buttons and marker help stay
        /// visible.
        /// </summary>
        public void HideTemplateControls()
        {
            try
            {
                // Unlike the Collapsed setter, this changes neither collapsed nor AutoSize, so
                // template clicks still open unsaved documents and the panel keeps its size.
                itemPanelProject.Visible = labelScriptHelp.Visible = labelProjectInfo.Visible = labelProjectTitle.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportMemberError(ex, this);
                throw;
            }
        }

        #endregion

        #region constructor

        public FileBrowserPanel()
        {
            // Builds every control and wires the click, load and visibility handlers; no button or
            // label can reach its handler before this has run.
            InitializeComponent();

            // The field is set directly, not through Collapsed, so the designer's visibility,
            // AutoSize and Dock stay as laid out.
            collapsed = false;
        }
        #endregion

        #region init template menu

        /// <summary>
        /// Each node from the selection becomes a ResourceInfo stored in the Tag of the button
        /// whose name matches. Nodes with unknown names are built and dropped. A later node with
        /// the same name replaces an earlier one. A node without the name attribute throws, and the
        /// error is reported and rethrown.
        /// </summary>
        public void LoadTemplateMenu(string templateFile)
        {
            // These locals are declared outside the try so the catch can hand whatever was reached
            // to ReportLoadError.
            ResourceInfo creBarItem = null;
            XmlDocument cmLtDoc = null;
            XmlNode cmLtRootNode = null;
            string templateName;

            try
            {
                cmLtDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // the file.
                cmLtDoc.XmlResolver = null;
                // A missing file or malformed XML throws here, before any Tag has been touched,
                // and the error is reported and rethrown.
                cmLtDoc.Load(templateFile);

                // The XPath comes from the string table. With zero matches every template Tag
                // stays as it was, but the plain text Tag below is still set.
                foreach (XmlNode cmLtRootNode_ in cmLtDoc.SelectNodes(StringTable.ReadString(258741)))
                {
                    cmLtRootNode = (XmlNode)cmLtRootNode_;

                    creBarItem = new ResourceInfo();

                    creBarItem.Name = cmLtRootNode.Attributes[StringTable.ReadString(20590)].Value;

                    if (cmLtRootNode.Attributes[StringTable.ReadString(258796)] != null)
                    {
                        // The optional Url attribute becomes the file extension.
                        // TemplateButtonClick appends it to the base file name and also passes it
                        // on as FileExtension.
                        creBarItem.Url = cmLtRootNode.Attributes[StringTable.ReadString(258796)].Value;
                    }
                    else
                    {
                        creBarItem.Url = string.Empty;
                    }

                    // A node with a Label is a special action and carries no body. Without a
                    // Label, the node's inner text is the template body.
                    if (cmLtRootNode.Attributes[StringTable.ReadString(202432)] != null)
                    {
                        creBarItem.Label = cmLtRootNode.Attributes[StringTable.ReadString(202432)].Value;
                        creBarItem.Summary = string.Empty;
                    }
                    else
                    {
                        creBarItem.Label = string.Empty;
                        creBarItem.Summary = cmLtRootNode.InnerText;
                    }

                    templateName = cmLtRootNode.Attributes[StringTable.ReadString(20590)].Value;
                    // The == comparison is ordinal and case sensitive, so a name that differs from
                    // a known name only in letter case matches no button.
                    if (templateName == StringTable.ReadString(125676))
                        buttonFileHtml.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258815))
                        buttonFileHtml5.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258826))
                        buttonFileJquery.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258851))
                        buttonHtmlVariant1.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258890))
                        buttonHtmlVariant2.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258917))
                        buttonFileFrameset.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258948))
                        buttonXhtml2.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(258975))
                        buttonXhtml1.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(259014))
                        buttonXhtmlFrameset.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(259045))
                        buttonXhtml3.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(11278))
                        buttonFileCss.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(212241))
                        buttonFileJs.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(126220))
                        buttonFilePhp.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(126264))
                        buttonFileXml.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(126240))
                        buttonFileSql.Tag = creBarItem;
                    else if (templateName == StringTable.ReadString(259060))
                        buttonFromTemplate.Tag = creBarItem;
                }

                // The plain text button never gets its entry from the XML file. It always receives
                // this fixed entry after the loop, so EditorLinkClicked can rely on it once this
                // method has run.
                creBarItem = new ResourceInfo();

                creBarItem.Name = StringTable.ReadString(259083);
                creBarItem.Label = string.Empty;
                creBarItem.Url = StringTable.ReadString(9138);
                creBarItem.Summary = string.Empty;
                buttonFilePlainText.Tag = creBarItem;
            }
            catch (Exception ex)
            {
                // If the failure happens partway through the loop, Tags set by earlier nodes stay
                // set, and buttonFilePlainText gets no entry from this call.
                ErrorReporter.ReportLoadError(ex, this, templateFile, creBarItem, cmLtDoc, cmLtRootNode);
                throw;
            }
        }
        #endregion

        #region new document from template

        /// <summary>
        /// Shared handler for all template buttons. It settles the body text and a file name,
        /// builds a SourceEditorForm, post-processes the text, and saves only in collapsed mode.
        /// Every early return before the editor form is created leaves nothing behind, except the
        /// plain open of a chosen file outside collapsed mode.
        /// </summary>
        private void TemplateButtonClick(object sender, EventArgs e)
        {
            // Declared outside the try so ReportClickError receives every value reached before a
            // failure.
            ResourceInfo creBarItem = null;
            string strFileContent = null;
            bool blnLineModificationMarkingEnabled = false;
            OpenFileDialog openFileDialog = null;
            string strFileName = null;
            DevComponents.AdvTree.Node nodSelectedNode = null;
            DevComponents.AdvTree.Node nodSearchNode = null;
            DevComponents.AdvTree.Node nodNewParentNode = null;
            SourceEditorForm rtfEditorForm = null;
            bool blnUseLocalPath = false;
            HtmlAgilityPack.HtmlDocument htmlDocument = null;

            try
            {
                // The sender must be a ButtonItem or this throws. All template buttons and
                // EditorLinkClicked satisfy this. A button whose Tag was never set by
                // LoadTemplateMenu does nothing.
                creBarItem = (sender as DevComponents.DotNetBar.ButtonItem).Tag as ResourceInfo;

                // Starts empty so a body that no branch fills still gives a defined string for the
                // replacements below.
                strFileContent = string.Empty;

                // The collapsed state decides the target. When collapsed, the new file is added to
                // the project tree and saved into the project folder. Otherwise an unsaved
                // document is opened and strFileName is cleared below.
                blnUseLocalPath = collapsed;

                if (creBarItem == null)
                {
                    return;
                }

                // A click before Load and without SetMainForm would otherwise leave mainForm null.
                if (mainForm == null)
                {
                    mainForm = this.ParentForm as MainForm;
                }

                // The Label picks the source of the body: a file chosen in a dialog, one of two
                // frame layout dialogs, or otherwise the Summary read from the template XML.
                if (creBarItem.Label == StringTable.ReadString(259102))
                {
                    // This branch goes through the static MainForm.Current rather than the
                    // mainForm field, both to set ButtonItem007.Expanded and for CreateDocument
                    // below.
                    MainForm.Current.ButtonItem007.Expanded = false;

                    openFileDialog = new OpenFileDialog();
                    // The string-table token inside the filter string is replaced with the user's
                    // WebFileTypeFilter setting before the dialog is shown.
                    openFileDialog.Filter = ImageResources.strFilterDialogString.Replace(StringTable.ReadString(67468), branolix.Webarchitect.Properties.Settings.Default.WebFileTypeFilter);
                    openFileDialog.Title = ImageResources.strNewFile;
                    openFileDialog.InitialDirectory = branolix.Webarchitect.Properties.Settings.Default.DefaultOpenFileDir;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // A name that is not an existing file ends the click with nothing created,
                        // the same as a cancelled dialog.
                        if (File.Exists(openFileDialog.FileName))
                        {
                            // Outside collapsed mode the chosen file is opened as an ordinary
                            // document and the template pipeline below is skipped. In collapsed
                            // mode its text becomes the template body.
                            if (!blnUseLocalPath)
                            {
                                SourceEditorForm openedForm = MainForm.Current.CreateDocument(openFileDialog.FileName);
                                return;
                            }

                            strFileContent = SourceEditorForm.ReadDocumentText(openFileDialog.FileName);

                            // This writes into the ResourceInfo held in the button's Tag, so the
                            // extension stays for later clicks of the same button.
                            // Path.GetExtension keeps the leading dot, for example ".html".
                            creBarItem.Url = Path.GetExtension(openFileDialog.FileName);
                        }
                        else
                        {
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                else if (creBarItem.Label == StringTable.ReadString(259129))
                {
                    // The two frame layout branches differ only in the first argument passed to
                    // BuildHtmlFromDialog.
                    strFileContent = FrameLayoutForm.BuildHtmlFromDialog(false, true, mainForm);

                    // An empty result from the layout dialog is taken as a cancel and no document
                    // is created.
                    if (strFileContent == string.Empty)
                    {
                        return;
                    }
                }
                else if (creBarItem.Label == StringTable.ReadString(259158))
                {
                    strFileContent = FrameLayoutForm.BuildHtmlFromDialog(true, true, mainForm);

                    if (strFileContent == string.Empty)
                    {
                        return;
                    }
                }
                else
                {
                    // A Label that matches none of the three values falls through to here with the
                    // empty Summary that LoadTemplateMenu gave it, so the document starts empty.
                    strFileContent = creBarItem.Summary;
                }

                // The name is the base name plus Url. For example, a base name "new" and Url
                // ".css" give "new.css". An empty Url gives the bare base name.
                strFileName = ImageResources.strNewfileBaseName + creBarItem.Url;

                if (blnUseLocalPath)
                {
                    // The user may edit the suggested name in place. Cancel ends the click before
                    // any tree node is added.
                    if (InputDialog.ShowDialog(ImageResources.strFileName, ImageResources.strNewFile, ref strFileName))
                    {
                        // With no selection the first root node is used, so the tree needs at
                        // least one root node here.
                        if (mainForm.FileTree.SelectedNode == null)
                        {
                            mainForm.FileTree.SelectedNode = mainForm.FileTree.Nodes[0];
                        }

                        nodSelectedNode = mainForm.FileTree.SelectedNode;

                        // For nodes whose DataKey is a FolderNode or a WebPage, the new file goes
                        // under that node's parent.
                        if (nodSelectedNode.DataKey is FolderNode || nodSelectedNode.DataKey is WebPage)
                        {
                            nodSelectedNode = nodSelectedNode.Parent;
                        }

                        // The duplicate check compares only direct children, by exact text. On a
                        // match nothing is created, whichever dialog button is pressed.
                        foreach (DevComponents.AdvTree.Node nodSearchNode_ in nodSelectedNode.Nodes)
                        {
                            nodSearchNode = (DevComponents.AdvTree.Node)nodSearchNode_;

                            if (nodSearchNode.Text == strFileName)
                            {
                                var dialogResult = branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strFilenameAlreadyExists, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OKCancel, branolix.Common.Gui.eSysIcons.Information);
                                return;
                            }
                        }

                        // The node is added to the tree before any file exists on disk; the
                        // SaveDocument call further down writes the file.
                        nodNewParentNode = mainForm.CurrentDocument.AddPageNode(nodSelectedNode, StringTable.ReadString(203547), strFileName);

                        // This turns the new node's project-relative path into an absolute one. A
                        // project file in C:\site with relative path css\new.css gives
                        // C:\site\css\new.css.
                        strFileName = Path.Combine(Path.GetDirectoryName(mainForm.CurrentDocument.ProjectFilePath), mainForm.CurrentDocument.GetNodePath(nodNewParentNode));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    strFileName = string.Empty;
                }

                // From here on a name and body are settled, and the form is filled in step by step
                // before it is shown to the user as a document.
                rtfEditorForm = new SourceEditorForm(this.mainForm);

                // Line modification marking is off while the initial text is loaded and
                // reformatted, so the new document does not start with every line marked as
                // changed. It is restored just before saving.
                blnLineModificationMarkingEnabled = rtfEditorForm.Editor.Document.LineModificationMarkingEnabled;
                rtfEditorForm.Editor.Document.LineModificationMarkingEnabled = false;

                // With automatic switching off, the Editor tab is forced here.
                // SwitchRibbonTabForDocument still runs at the end.
                if (branolix.Webarchitect.Properties.Settings.Default.AutoSwitchRibbonTabOnLanguage == false)
                    mainForm.Ribbon.SelectedRibbonTabItem = mainForm.EditorTab;

                // The tab icon is updated before any text is set, so it does not depend on the
                // detected case mode.
                mainForm.UpdateTabIcon(rtfEditorForm);

                // Only the templates mapped to buttonFileXml, buttonXhtml1, buttonXhtml2 and
                // buttonXhtml3 get the prologue and namespace handling. The XHTML frameset
                // template does not.
                if (creBarItem.Name == StringTable.ReadString(126264) ||
                    creBarItem.Name == StringTable.ReadString(259045) ||
                    creBarItem.Name == StringTable.ReadString(258975) ||
                    creBarItem.Name == StringTable.ReadString(258948))
                {
                    if (branolix.Webarchitect.Properties.Settings.Default.UseXmlPrologue)
                    {
                        // The prologue and the string-table separator are placed ahead of
                        // everything else in the body.
                        strFileContent = branolix.Webarchitect.Properties.Settings.Default.XmlPrologue + StringTable.ReadString(11197) + strFileContent;
                    }

                    if (branolix.Webarchitect.Properties.Settings.Default.UseXmlNsAttributeInHtmlTag)
                    {
                        // The placeholder is either replaced by the formatted xmlns attribute with
                        // the lowercased language or removed, so it never reaches the editor.
                        strFileContent = strFileContent.Replace(StringTable.ReadString(259187), StringTable.ReadString(8695) + string.Format(branolix.Webarchitect.Properties.Settings.Default.XmlNsAttributeInHtmlTag, branolix.Common.Helper.GetLanguage(false).ToLower()));
                    }
                    else
                    {
                        strFileContent = strFileContent.Replace(StringTable.ReadString(259187), "");
                    }
                }

                // This runs for every template, after the xmlns step, so a language placeholder in
                // any body gets the lowercased language.
                strFileContent = strFileContent.Replace(StringTable.ReadString(259220), branolix.Common.Helper.GetLanguage(false).ToLower());

                rtfEditorForm.Editor.Text = strFileContent;

                // The detected mode is kept in CaseMode and drives the uppercase step,
                // ApplyContentKind and the encoding step below.
                rtfEditorForm.CaseMode = SourceEditorForm.DetectDocumentType(rtfEditorForm.Editor.Text, creBarItem.Url);

                // The HTML is reparsed from strFileContent, which still equals the editor text at
                // this point. The uppercased output is trimmed, and Phase.Two documents are left
                // untouched.
                if (branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags)
                {
                    if (rtfEditorForm.CaseMode != Phase.Two)
                    {
                        htmlDocument = new HtmlAgilityPack.HtmlDocument();
                        // OptionOutputUpperCase affects only output, so setting it after LoadHtml
                        // still makes OuterHtml uppercase.
                        htmlDocument.LoadHtml(strFileContent);
                        htmlDocument.OptionOutputUpperCase = true;
                        rtfEditorForm.Editor.Text = htmlDocument.DocumentNode.OuterHtml.Trim();
                    }
                }

                // FileExtension must be set before ApplyContentKind, which is passed it.
                rtfEditorForm.FileExtension = creBarItem.Url;

                rtfEditorForm.ApplyContentKind(rtfEditorForm.CaseMode, rtfEditorForm.FileExtension);

                if (branolix.Webarchitect.Properties.Settings.Default.UpdateEncodingMetaTags)
                {
                    if (rtfEditorForm.CaseMode == Phase.One ||
                        rtfEditorForm.CaseMode == Phase.Two)
                    {
                        // This runs only when UpdateEncodingMetaTags is on and CaseMode is
                        // Phase.One or Phase.Two; other modes keep the text as it was set above.
                        rtfEditorForm.SetEncoding(rtfEditorForm.Encoding);
                    }
                }

                // The cursor is placed while marking is still off, just before the saved marking
                // state is restored.
                rtfEditorForm.PositionCursor();

                rtfEditorForm.Editor.Document.LineModificationMarkingEnabled = blnLineModificationMarkingEnabled;

                rtfEditorForm.Mode = Direction.One;

                // Only the project path built in collapsed mode leads to a save, so the document
                // is marked as a project file only in that case.
                if (strFileName != string.Empty)
                {
                    // The project flag is set before SaveDocument, so the save already sees the
                    // document as a project file.
                    rtfEditorForm.IsProjectFile = true;

                    bool saved = rtfEditorForm.SaveDocument(strFileName);
                }

                // These run whether or not a save took place, after all text and mode changes.
                rtfEditorForm.UpdateReadOnlyPrefix();

                rtfEditorForm.UpdateTitle();

                mainForm.SwitchRibbonTabForDocument(rtfEditorForm);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportClickError(ex, this, sender, e, creBarItem, strFileContent, blnUseLocalPath, openFileDialog, strFileName, nodSelectedNode, nodSearchNode, nodNewParentNode, rtfEditorForm, blnLineModificationMarkingEnabled, htmlDocument);
                throw;
            }
        }
        #endregion

        #region show Windows Explorer on UC load

        /// <summary>
        /// Runs once the control is loaded, so ParentForm is available here, unlike in the
        /// constructor.
        /// </summary>
        private void FileBrowserPanel_Load(object sender, EventArgs e)
        {
            string strWebSitePath = null;

            try
            {
                // This replaces any form given to SetMainForm, and sets null when the parent is
                // not a MainForm.
                mainForm = this.ParentForm as MainForm;

                // The folder name comes from the string table and always sits under
                // AppDataDirectory.
                strWebSitePath = Path.Combine(MainForm.AppDataDirectory, StringTable.ReadString(259237));

                // CreateDirectory is only reached when the folder is missing. The user template
                // list always points at this folder under AppDataDirectory.
                if (!Directory.Exists(strWebSitePath))
                {
                    // CreateDirectory also creates any missing parent folders along the path.
                    DirectoryInfo myDir = Directory.CreateDirectory(strWebSitePath);
                }

                // The designer turns on NoFillOnStartup and turns off AutomaticRefresh, so new
                // files appear only after the FullRefresh calls in VisibleChanged and
                // SaveAsTemplateButtonClick.
                shellListView.Path = strWebSitePath;

                // Configuration 1 hides the PHP, SQL and from-template buttons. Their Tags may
                // still be set by LoadTemplateMenu.
                if (branolix.LicenseManager.LicenseManager.Instance.Configuration == 1)
                {
                    buttonFilePhp.Visible = false;
                    buttonFileSql.Visible = false;
                    buttonFromTemplate.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportEventError(ex, this, sender, e, strWebSitePath);
                throw;
            }
        }
        #endregion

        #region new project

        /// <summary>
        /// The application menu is closed before the new project flow starts.
        /// </summary>
        private void NewProjectButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Requires mainForm from SetMainForm or Load. Sender and event args are passed
                // through unchanged to the main form's own handler.
                mainForm.AppButton.Expanded = false;

                mainForm.NewProjectItemClick(sender, e);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        #endregion

        #region open template file

        private void ShellListViewItemActivate(object sender, EventArgs e)
        {
            string selFileName = null;         //  selected filename

            try
            {
                // MultiSelect is off and activation is one click, so this sees zero or one file.
                // The name is combined with the list's Path to open it.
                if (shellListView.SelectedFiles.Count == 1)
                {
                    selFileName = shellListView.SelectedFiles[0];

                    // ShowFolders is off, so the selection is a file in the template folder. It
                    // opens as an ordinary document, not as a new document from a template.
                    SourceEditorForm openedForm = mainForm.CreateDocument(Path.Combine(shellListView.Path, selFileName));
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportEventError(ex, this, sender, e, selFileName);
                throw;
            }
        }
        #endregion

        #region visibility

        /// <summary>
        /// The button text must contain a ')' or Substring(-1) throws; with no '(' the prefix is
        /// empty. For "Save (x)" the prefix is "Save (" and the suffix is ")". The rebuilt text
        /// keeps both parentheses, so the split works again on the next visibility change, hide
        /// included.
        /// </summary>
        private void FileBrowserPanel_VisibleChanged(object sender, EventArgs e)
        {
            string strAncestor = null;                 //  strAncestor
            string strVorhanden = null;                //  strVorhanden
            string strNachhanden = null;               //  strNachhanden

            try
            {
                strAncestor = buttonSaveAsTemplate.Text;
                strVorhanden = strAncestor.Substring(0, strAncestor.IndexOf('(') + 1);
                // IndexOf takes the first '(' and LastIndexOf the last ')', so a text like "Save
                // (a(b))" still splits into "Save (" and ")", and a display name with its own
                // parentheses is dropped cleanly on the next change.
                strNachhanden = strAncestor.Contains(")") ? strAncestor.Substring(strAncestor.LastIndexOf(')')) : string.Empty;

                // When the panel is hidden the strings are computed but nothing is changed.
                if (this.Visible)
                {
                    // Until mainForm is set, the list and the save button keep their current
                    // state.
                    if (mainForm != null)
                    {
                        shellListView.FullRefresh();

                        if (mainForm.IsActiveChildOfType(typeof(SourceEditorForm)))
                        {
                            buttonSaveAsTemplate.Enabled = true;
                            buttonSaveAsTemplate.Text = strVorhanden + mainForm.ActiveDocument.DisplayName + strNachhanden;
                        }
                        else
                        {
                            buttonSaveAsTemplate.Enabled = false;
                            buttonSaveAsTemplate.Text = strVorhanden + ImageResources.strNoFileOpenedInEditor + strNachhanden;
                        }
                    }

                    // In collapsed mode the panel is sized to the template button panel alone.
                    if (collapsed)
                    {
                        this.Width = itemPanelTemplates.Width;
                        this.Height = itemPanelTemplates.Height;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStateError(ex, this, sender, e, strAncestor, strVorhanden, strNachhanden);
                throw;
            }
        }
        #endregion

        #region save as template

        private void SaveAsTemplateButtonClick(object sender, EventArgs e)
        {
            string strNewFileName = null;      //  strNewFileName

            try
            {
                // Requires mainForm from SetMainForm or Load. With no active document the click
                // does nothing.
                if (this.mainForm.ActiveDocument != null)
                {
                    // When RequireFullEdition returns true, no name prompt appears and nothing is
                    // saved.
                    if (MainForm.RequireFullEdition())
                    {
                        return;
                    }

                    // The suggestion is the base name plus the active document's extension; with a
                    // base name "new" and extension ".css" it would be "new.css".
                    strNewFileName = ImageResources.strNewTemplateFileName + mainForm.ActiveDocument.FileExtension;
                    if (InputDialog.ShowDialog(ImageResources.strFilenameCaption, ImageResources.strNewFileTemplateCaption, ref strNewFileName))
                    {
                        // Path.Combine returns the typed name unchanged when it is an absolute
                        // path, so such a name is used as it stands instead of being placed in the
                        // template folder.
                        strNewFileName = Path.Combine(shellListView.Path, strNewFileName);

                        // An existing file is never overwritten. The warning result is ignored and
                        // the list is refreshed either way.
                        if (File.Exists(strNewFileName))
                        {
                            var dialogResult = branolix.Common.Gui.TaskDialog.MessageBox(this.mainForm, System.Windows.Forms.Application.ProductName, ImageResources.strFilenameAlreadyExists, ImageResources.strPleaseChooseAnotherFileName,
                                                         branolix.Common.Gui.eTaskDialogButtons.OKCancel, branolix.Common.Gui.eSysIcons.Warning);
                        }
                        else if (!SourceEditorForm.SaveDocument(strNewFileName, mainForm.Editor.Document, this.mainForm.ActiveDocument.LineTerminator, this.mainForm.ActiveDocument.Encoding))
                        {
                            var errorResult = branolix.Common.Gui.TaskDialog.MessageBox(this.mainForm, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, ImageResources.strCheckCharsAndPermissions, branolix.Common.Gui.eTaskDialogButtons.OKCancel, branolix.Common.Gui.eSysIcons.Warning);
                        }

                        shellListView.FullRefresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportEventError(ex, this, sender, e, strNewFileName);
                throw;
            }
        }
        #endregion

        #region editor link

        /// <summary>
        /// This creates a plain text document through the template path and pastes into it. In
        /// collapsed mode that path first asks for a file name and adds a project node.
        /// </summary>
        private void EditorLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool blnLineModificationMarkingEnabled = false;                 //  blnLineModificationMarkingEnabled

            try
            {
                // Captured so the paste runs only if TemplateButtonClick really opened a new
                // document; a cancelled or no-op click leaves ActiveDocument unchanged.
                var previousDocument = this.mainForm != null ? this.mainForm.ActiveDocument : null;

                // Null event args are accepted because TemplateButtonClick only passes e on to the
                // error reporter.
                this.TemplateButtonClick(buttonFilePlainText, null);

                if (this.mainForm.ActiveDocument != null && !object.ReferenceEquals(this.mainForm.ActiveDocument, previousDocument))
                {
                    // Marking is switched off around the paste, as TemplateButtonClick does around
                    // its initial load, so the pasted lines are not flagged as changed.
                    blnLineModificationMarkingEnabled = this.mainForm.Editor.Document.LineModificationMarkingEnabled;
                    this.mainForm.Editor.Document.LineModificationMarkingEnabled = false;

                    this.mainForm.PasteFromPastebin(null, null);

                    this.mainForm.Editor.Document.LineModificationMarkingEnabled = blnLineModificationMarkingEnabled;

                    // An empty paste closes the new document, so no blank document is left open.
                    if (this.mainForm.Editor.Text == string.Empty)
                    {
                        this.mainForm.ActiveDocument.Close();
                    }
                    else
                    {
                        // A non-empty paste is shown from its top, and the document mode is set as
                        // TemplateButtonClick sets it.
                        this.mainForm.Editor.SelectedView.ScrollToDocumentStart();
                        this.mainForm.ActiveDocument.Mode = Direction.One;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportEventError(ex, this, sender, e, blnLineModificationMarkingEnabled);
                throw;
            }
        }
        #endregion

        #region help

        private void ScriptHelpLabelClick(object sender, EventArgs e)
        {
            try
            {
                // Each help label opens its own topic, identified by a string-table key.
                MainForm.OpenHelp(StringTable.ReadString(208802));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        private void MarkerHelpLabelClick(object sender, EventArgs e)
        {
            try
            {
                MainForm.OpenHelp(StringTable.ReadString(259266));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        #endregion

        #region clean up
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        // Only components registered in the container are released here; the child
                        // controls are released by base.Dispose below.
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
        #endregion
        #region designer code

        /// <summary>
        /// Every template button is wired to TemplateButtonClick, which tells the buttons apart
        /// only by their Tag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            try
            {
                components = new System.ComponentModel.Container();
                resources = new ComponentResourceManager(typeof(FileBrowserPanel));
                panelFiles = new DevComponents.DotNetBar.PanelEx();
                shellListView = new Jam.Shell.ShellListView();
                EditorLink = new System.Windows.Forms.LinkLabel();
                panelSaveTemplate = new DevComponents.DotNetBar.PanelEx();
                buttonSaveAsTemplate = new DevComponents.DotNetBar.ButtonX();
                labelSaveTemplateInfo = new DevComponents.DotNetBar.LabelX();
                labelFilesHeader = new DevComponents.DotNetBar.LabelX();
                panelTemplates = new DevComponents.DotNetBar.PanelEx();
                itemPanelProject = new DevComponents.DotNetBar.ItemPanel();
                containerProject = new DevComponents.DotNetBar.ItemContainer();
                buttonNewProject = new DevComponents.DotNetBar.ButtonItem();
                labelProjectInfo = new DevComponents.DotNetBar.LabelX();
                labelProjectTitle = new DevComponents.DotNetBar.LabelX();
                labelScriptHelp = new DevComponents.DotNetBar.LabelX();
                itemPanelTemplates = new DevComponents.DotNetBar.ItemPanel();
                labelItemTitle = new DevComponents.DotNetBar.LabelItem();
                labelItemHtml = new DevComponents.DotNetBar.LabelItem();
                containerHtml = new DevComponents.DotNetBar.ItemContainer();
                buttonFileHtml5 = new DevComponents.DotNetBar.ButtonItem();
                buttonFileHtml = new DevComponents.DotNetBar.ButtonItem();
                buttonHtmlVariant1 = new DevComponents.DotNetBar.ButtonItem();
                buttonHtmlVariant2 = new DevComponents.DotNetBar.ButtonItem();
                buttonFileFrameset = new DevComponents.DotNetBar.ButtonItem();
                buttonFileJquery = new DevComponents.DotNetBar.ButtonItem();
                labelItemXhtml = new DevComponents.DotNetBar.LabelItem();
                containerXhtml = new DevComponents.DotNetBar.ItemContainer();
                buttonXhtml1 = new DevComponents.DotNetBar.ButtonItem();
                buttonXhtml2 = new DevComponents.DotNetBar.ButtonItem();
                buttonXhtmlFrameset = new DevComponents.DotNetBar.ButtonItem();
                buttonXhtml3 = new DevComponents.DotNetBar.ButtonItem();
                labelItemOther = new DevComponents.DotNetBar.LabelItem();
                containerOther = new DevComponents.DotNetBar.ItemContainer();
                buttonFilePlainText = new DevComponents.DotNetBar.ButtonItem();
                buttonFileCss = new DevComponents.DotNetBar.ButtonItem();
                buttonFileJs = new DevComponents.DotNetBar.ButtonItem();
                buttonFilePhp = new DevComponents.DotNetBar.ButtonItem();
                buttonFileSql = new DevComponents.DotNetBar.ButtonItem();
                buttonFileXml = new DevComponents.DotNetBar.ButtonItem();
                buttonFromTemplate = new DevComponents.DotNetBar.ButtonItem();
                labelTemplatesInfo = new DevComponents.DotNetBar.LabelX();
                labelMarkerHelp = new DevComponents.DotNetBar.LabelX();
                this.panelFiles.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.shellListView)).BeginInit();
                this.panelSaveTemplate.SuspendLayout();
                this.panelTemplates.SuspendLayout();
                this.SuspendLayout();
                // 
                // panelFiles
                // 
                this.panelFiles.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelFiles.Controls.Add(this.shellListView);
                this.panelFiles.Controls.Add(this.EditorLink);
                this.panelFiles.Controls.Add(this.panelSaveTemplate);
                this.panelFiles.Controls.Add(this.labelFilesHeader);
                this.panelFiles.DisabledBackColor = System.Drawing.Color.Empty;
                resources.ApplyResources(this.panelFiles, StringTable.ReadString(259297));
                this.panelFiles.Name = StringTable.ReadString(259297);
                this.panelFiles.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelFiles.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panelFiles.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
                this.panelFiles.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
                this.panelFiles.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelFiles.Style.GradientAngle = 90;
                // 
                // shellListView
                // 
                this.shellListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
                this.shellListView.AllowDrag = false;
                this.shellListView.AllowDrop = false;
                this.shellListView.AutomaticRefresh = false;
                this.shellListView.AutoSizeColumn = -1;
                this.shellListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.shellListView, StringTable.ReadString(259350));
                this.shellListView.FileSystemOnly = true;
                this.shellListView.Filter = "";
                this.shellListView.FullRowSelect = true;
                this.shellListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
                this.shellListView.IsDropTarget = false;
                this.shellListView.LabelEdit = true;
                this.shellListView.MultiSelect = false;
                this.shellListView.Name = StringTable.ReadString(259350);
                this.shellListView.NoFillOnStartup = true;
                this.shellListView.Path = "";
                this.shellListView.ShowColorCompressed = System.Drawing.Color.Empty;
                this.shellListView.ShowColorEncrypted = System.Drawing.Color.Empty;
                this.shellListView.ShowFolders = false;
                this.shellListView.ShowGroups = false;
                this.shellListView.ShowHidden = false;
                this.shellListView.ShowItemToolTips = true;
                this.shellListView.ShowNetHood = false;
                this.shellListView.ShowRecycleBin = false;
                this.shellListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
                this.shellListView.ThumbnailBorderColor = System.Drawing.Color.LightGray;
                this.shellListView.ThumbnailSize = new System.Drawing.Size(96, 96);
                this.shellListView.TileSize = new System.Drawing.Size(200, 52);
                this.shellListView.UseCompatibleStateImageBehavior = false;
                this.shellListView.UseSystemFont = false;
                this.shellListView.ViewState = Jam.Shell.ViewState.Details;
                this.shellListView.ItemActivate += new System.EventHandler(this.ShellListViewItemActivate);
                // 
                // EditorLink
                // 
                resources.ApplyResources(this.EditorLink, StringTable.ReadString(259403));
                this.EditorLink.Name = StringTable.ReadString(259403);
                this.EditorLink.TabStop = true;
                this.EditorLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EditorLinkClicked);
                // 
                // panelSaveTemplate
                // 
                this.panelSaveTemplate.CanvasColor = System.Drawing.SystemColors.Control;
                this.panelSaveTemplate.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelSaveTemplate.Controls.Add(this.buttonSaveAsTemplate);
                this.panelSaveTemplate.Controls.Add(this.labelSaveTemplateInfo);
                this.panelSaveTemplate.DisabledBackColor = System.Drawing.Color.Empty;
                resources.ApplyResources(this.panelSaveTemplate, StringTable.ReadString(259436));
                this.panelSaveTemplate.Name = StringTable.ReadString(259436);
                this.panelSaveTemplate.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelSaveTemplate.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
                this.panelSaveTemplate.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelSaveTemplate.Style.GradientAngle = 90;
                // 
                // buttonSaveAsTemplate
                // 
                this.buttonSaveAsTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                this.buttonSaveAsTemplate.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
                resources.ApplyResources(this.buttonSaveAsTemplate, StringTable.ReadString(259467));
                this.buttonSaveAsTemplate.Image = ImageResources.my_file_template_save;
                this.buttonSaveAsTemplate.Name = StringTable.ReadString(259467);
                this.buttonSaveAsTemplate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.buttonSaveAsTemplate.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
                this.buttonSaveAsTemplate.Click += new System.EventHandler(this.SaveAsTemplateButtonClick);
                // 
                // labelSaveTemplateInfo
                // 
                this.labelSaveTemplateInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.labelSaveTemplateInfo, StringTable.ReadString(259504));
                this.labelSaveTemplateInfo.Name = StringTable.ReadString(259504);
                this.labelSaveTemplateInfo.PaddingTop = 11;
                this.labelSaveTemplateInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.labelSaveTemplateInfo.WordWrap = true;
                // 
                // labelFilesHeader
                // 
                this.labelFilesHeader.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.labelFilesHeader.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
                this.labelFilesHeader.BackgroundStyle.BorderBottomWidth = 1;
                this.labelFilesHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.labelFilesHeader, StringTable.ReadString(259569));
                this.labelFilesHeader.ForeColor = System.Drawing.Color.DimGray;
                this.labelFilesHeader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
                this.labelFilesHeader.Name = StringTable.ReadString(259569);
                // 
                // panelTemplates
                // 
                this.panelTemplates.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                this.panelTemplates.Controls.Add(this.itemPanelProject);
                this.panelTemplates.Controls.Add(this.labelProjectInfo);
                this.panelTemplates.Controls.Add(this.labelProjectTitle);
                this.panelTemplates.Controls.Add(this.labelScriptHelp);
                this.panelTemplates.Controls.Add(this.itemPanelTemplates);
                this.panelTemplates.Controls.Add(this.labelTemplatesInfo);
                this.panelTemplates.Controls.Add(this.labelMarkerHelp);
                this.panelTemplates.DisabledBackColor = System.Drawing.Color.Empty;
                resources.ApplyResources(this.panelTemplates, StringTable.ReadString(259614));
                this.panelTemplates.Name = StringTable.ReadString(259614);
                this.panelTemplates.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.panelTemplates.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panelTemplates.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.panelTemplates.Style.GradientAngle = 90;
                // 
                // itemPanelProject
                // 
                this.itemPanelProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.itemPanelProject.ContainerControlProcessDialogKey = true;
                resources.ApplyResources(this.itemPanelProject, StringTable.ReadString(259655));
                this.itemPanelProject.DragDropSupport = true;
                this.itemPanelProject.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.containerProject});
                this.itemPanelProject.LicenseKey = StringTable.ReadString(17642);
                this.itemPanelProject.Name = StringTable.ReadString(259655);
                // 
                // containerProject
                // 
                this.containerProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.containerProject.MinimumSize = new System.Drawing.Size(0, 81);
                this.containerProject.Name = StringTable.ReadString(259692);
                this.containerProject.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonNewProject});
                this.containerProject.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // buttonNewProject
                // 
                this.buttonNewProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonNewProject.CanCustomize = false;
                resources.ApplyResources(this.buttonNewProject, StringTable.ReadString(259729));
                this.buttonNewProject.Image = ImageResources.environment_new;
                this.buttonNewProject.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonNewProject.Name = StringTable.ReadString(259729);
                this.buttonNewProject.Click += new System.EventHandler(this.NewProjectButtonClick);
                // 
                // labelProjectInfo
                // 
                this.labelProjectInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.labelProjectInfo, StringTable.ReadString(259756));
                this.labelProjectInfo.Name = StringTable.ReadString(259756);
                this.labelProjectInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
                this.labelProjectInfo.WordWrap = true;
                // 
                // labelProjectTitle
                // 
                this.labelProjectTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.labelProjectTitle, StringTable.ReadString(259805));
                this.labelProjectTitle.Name = StringTable.ReadString(259805);
                // 
                // labelScriptHelp
                // 
                this.labelScriptHelp.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.labelScriptHelp.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
                this.labelScriptHelp.BackgroundStyle.BorderBottomWidth = 1;
                this.labelScriptHelp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelScriptHelp.Cursor = System.Windows.Forms.Cursors.Hand;
                resources.ApplyResources(this.labelScriptHelp, StringTable.ReadString(259854));
                this.labelScriptHelp.ForeColor = System.Drawing.Color.DimGray;
                this.labelScriptHelp.Image = ImageResources.help2;
                this.labelScriptHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
                this.labelScriptHelp.Name = StringTable.ReadString(259854);
                this.labelScriptHelp.PaddingTop = 18;
                this.labelScriptHelp.Click += new System.EventHandler(this.ScriptHelpLabelClick);
                // 
                // itemPanelTemplates
                // 
                this.itemPanelTemplates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.itemPanelTemplates.ContainerControlProcessDialogKey = true;
                resources.ApplyResources(this.itemPanelTemplates, StringTable.ReadString(259881));
                this.itemPanelTemplates.DragDropSupport = true;
                this.itemPanelTemplates.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItemTitle,
            this.labelItemHtml,
            this.containerHtml,
            this.labelItemXhtml,
            this.containerXhtml,
            this.labelItemOther,
            this.containerOther});
                this.itemPanelTemplates.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                this.itemPanelTemplates.LicenseKey = StringTable.ReadString(17642);
                this.itemPanelTemplates.Name = StringTable.ReadString(259881);
                // 
                // labelItemTitle
                // 
                this.labelItemTitle.Name = StringTable.ReadString(259900);
                this.labelItemTitle.PaddingBottom = 10;
                resources.ApplyResources(this.labelItemTitle, StringTable.ReadString(259900));
                // 
                // labelItemHtml
                // 
                this.labelItemHtml.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.labelItemHtml.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
                this.labelItemHtml.Font = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelItemHtml.Name = StringTable.ReadString(259947);
                this.labelItemHtml.PaddingBottom = 5;
                this.labelItemHtml.PaddingLeft = 5;
                this.labelItemHtml.PaddingTop = 10;
                this.labelItemHtml.Stretch = true;
                resources.ApplyResources(this.labelItemHtml, StringTable.ReadString(259947));
                // 
                // containerHtml
                // 
                this.containerHtml.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.containerHtml.ItemSpacing = 10;
                this.containerHtml.MinimumSize = new System.Drawing.Size(0, 81);
                this.containerHtml.Name = StringTable.ReadString(259976);
                this.containerHtml.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonFileHtml5,
            this.buttonFileHtml,
            this.buttonHtmlVariant1,
            this.buttonHtmlVariant2,
            this.buttonFileFrameset,
            this.buttonFileJquery});
                this.containerHtml.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // buttonFileHtml5
                // 
                this.buttonFileHtml5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileHtml5.CanCustomize = false;
                resources.ApplyResources(this.buttonFileHtml5, StringTable.ReadString(260003));
                this.buttonFileHtml5.Image = ImageResources.file_html5;
                this.buttonFileHtml5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileHtml5.Name = StringTable.ReadString(260003);
                this.buttonFileHtml5.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileHtml
                // 
                this.buttonFileHtml.BeginGroup = true;
                this.buttonFileHtml.CanCustomize = false;
                resources.ApplyResources(this.buttonFileHtml, StringTable.ReadString(260034));
                this.buttonFileHtml.Image = ImageResources.file_html;
                this.buttonFileHtml.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileHtml.Name = StringTable.ReadString(260034);
                this.buttonFileHtml.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonHtmlVariant1
                // 
                this.buttonHtmlVariant1.BeginGroup = true;
                this.buttonHtmlVariant1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonHtmlVariant1.CanCustomize = false;
                resources.ApplyResources(this.buttonHtmlVariant1, StringTable.ReadString(260063));
                this.buttonHtmlVariant1.Image = ImageResources.file_html;
                this.buttonHtmlVariant1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonHtmlVariant1.Name = StringTable.ReadString(260063);
                this.buttonHtmlVariant1.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonHtmlVariant2
                // 
                this.buttonHtmlVariant2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonHtmlVariant2.CanCustomize = false;
                resources.ApplyResources(this.buttonHtmlVariant2, StringTable.ReadString(260108));
                this.buttonHtmlVariant2.Image = ImageResources.file_html;
                this.buttonHtmlVariant2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonHtmlVariant2.Name = StringTable.ReadString(260108);
                this.buttonHtmlVariant2.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileFrameset
                // 
                this.buttonFileFrameset.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileFrameset.CanCustomize = false;
                resources.ApplyResources(this.buttonFileFrameset, StringTable.ReadString(260155));
                this.buttonFileFrameset.Image = ImageResources.file_frameset;
                this.buttonFileFrameset.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileFrameset.Name = StringTable.ReadString(260155);
                this.buttonFileFrameset.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileJquery
                // 
                this.buttonFileJquery.BeginGroup = true;
                this.buttonFileJquery.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileJquery.CanCustomize = false;
                resources.ApplyResources(this.buttonFileJquery, StringTable.ReadString(260200));
                this.buttonFileJquery.Image = ImageResources.file_jquery;
                this.buttonFileJquery.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileJquery.Name = StringTable.ReadString(260200);
                this.buttonFileJquery.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // labelItemXhtml
                // 
                this.labelItemXhtml.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.labelItemXhtml.Font = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelItemXhtml.Name = StringTable.ReadString(260245);
                this.labelItemXhtml.PaddingBottom = 5;
                this.labelItemXhtml.PaddingLeft = 5;
                this.labelItemXhtml.PaddingTop = 10;
                resources.ApplyResources(this.labelItemXhtml, StringTable.ReadString(260245));
                // 
                // containerXhtml
                // 
                this.containerXhtml.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.containerXhtml.ItemSpacing = 10;
                this.containerXhtml.MinimumSize = new System.Drawing.Size(0, 81);
                this.containerXhtml.Name = StringTable.ReadString(260276);
                this.containerXhtml.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonXhtml1,
            this.buttonXhtml2,
            this.buttonXhtmlFrameset,
            this.buttonXhtml3});
                this.containerXhtml.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // buttonXhtml1
                // 
                this.buttonXhtml1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonXhtml1.CanCustomize = false;
                resources.ApplyResources(this.buttonXhtml1, StringTable.ReadString(260305));
                this.buttonXhtml1.Image = ImageResources.file_xhtml;
                this.buttonXhtml1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonXhtml1.Name = StringTable.ReadString(260305);
                this.buttonXhtml1.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonXhtml2
                // 
                this.buttonXhtml2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonXhtml2.CanCustomize = false;
                resources.ApplyResources(this.buttonXhtml2, StringTable.ReadString(260350));
                this.buttonXhtml2.Image = ImageResources.file_xhtml;
                this.buttonXhtml2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonXhtml2.Name = StringTable.ReadString(260350);
                this.buttonXhtml2.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonXhtmlFrameset
                // 
                this.buttonXhtmlFrameset.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonXhtmlFrameset.CanCustomize = false;
                resources.ApplyResources(this.buttonXhtmlFrameset, StringTable.ReadString(260397));
                this.buttonXhtmlFrameset.Image = ImageResources.file_frameset;
                this.buttonXhtmlFrameset.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonXhtmlFrameset.Name = StringTable.ReadString(260397);
                this.buttonXhtmlFrameset.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonXhtml3
                // 
                this.buttonXhtml3.BeginGroup = true;
                this.buttonXhtml3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonXhtml3.CanCustomize = false;
                resources.ApplyResources(this.buttonXhtml3, StringTable.ReadString(260442));
                this.buttonXhtml3.Image = ImageResources.file_xhtml;
                this.buttonXhtml3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonXhtml3.Name = StringTable.ReadString(260442);
                this.buttonXhtml3.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // labelItemOther
                // 
                this.labelItemOther.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.labelItemOther.Font = new System.Drawing.Font(StringTable.ReadString(11372), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.labelItemOther.Name = StringTable.ReadString(260477);
                this.labelItemOther.PaddingBottom = 5;
                this.labelItemOther.PaddingLeft = 5;
                this.labelItemOther.PaddingTop = 10;
                resources.ApplyResources(this.labelItemOther, StringTable.ReadString(260477));
                // 
                // containerOther
                // 
                this.containerOther.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.containerOther.ItemSpacing = 10;
                this.containerOther.MinimumSize = new System.Drawing.Size(0, 81);
                this.containerOther.Name = StringTable.ReadString(260506);
                this.containerOther.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonFilePlainText,
            this.buttonFileCss,
            this.buttonFileJs,
            this.buttonFilePhp,
            this.buttonFileSql,
            this.buttonFileXml,
            this.buttonFromTemplate});
                this.containerOther.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                // 
                // buttonFilePlainText
                // 
                this.buttonFilePlainText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFilePlainText.CanCustomize = false;
                resources.ApplyResources(this.buttonFilePlainText, StringTable.ReadString(260533));
                this.buttonFilePlainText.Image = ImageResources.file_plaintext;
                this.buttonFilePlainText.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFilePlainText.Name = StringTable.ReadString(260533);
                this.buttonFilePlainText.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileCss
                // 
                this.buttonFileCss.BeginGroup = true;
                this.buttonFileCss.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileCss.CanCustomize = false;
                resources.ApplyResources(this.buttonFileCss, StringTable.ReadString(260572));
                this.buttonFileCss.Image = ImageResources.file_css;
                this.buttonFileCss.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileCss.Name = StringTable.ReadString(260572);
                this.buttonFileCss.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileJs
                // 
                this.buttonFileJs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileJs.CanCustomize = false;
                resources.ApplyResources(this.buttonFileJs, StringTable.ReadString(260599));
                this.buttonFileJs.Image = ImageResources.file_js;
                this.buttonFileJs.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileJs.Name = StringTable.ReadString(260599);
                this.buttonFileJs.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFilePhp
                // 
                this.buttonFilePhp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFilePhp.CanCustomize = false;
                resources.ApplyResources(this.buttonFilePhp, StringTable.ReadString(260624));
                this.buttonFilePhp.Image = ImageResources.file_php;
                this.buttonFilePhp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFilePhp.Name = StringTable.ReadString(260624);
                this.buttonFilePhp.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileSql
                // 
                this.buttonFileSql.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileSql.CanCustomize = false;
                resources.ApplyResources(this.buttonFileSql, StringTable.ReadString(260651));
                this.buttonFileSql.Image = ImageResources.file_sql;
                this.buttonFileSql.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileSql.Name = StringTable.ReadString(260651);
                this.buttonFileSql.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFileXml
                // 
                this.buttonFileXml.BeginGroup = true;
                this.buttonFileXml.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFileXml.CanCustomize = false;
                resources.ApplyResources(this.buttonFileXml, StringTable.ReadString(260678));
                this.buttonFileXml.Image = ImageResources.file_xml;
                this.buttonFileXml.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFileXml.Name = StringTable.ReadString(260678);
                this.buttonFileXml.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // buttonFromTemplate
                // 
                this.buttonFromTemplate.BeginGroup = true;
                this.buttonFromTemplate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                this.buttonFromTemplate.CanCustomize = false;
                resources.ApplyResources(this.buttonFromTemplate, StringTable.ReadString(260705));
                this.buttonFromTemplate.Image = ImageResources.file_fromtemplate;
                this.buttonFromTemplate.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
                this.buttonFromTemplate.Name = StringTable.ReadString(260705);
                this.buttonFromTemplate.Click += new System.EventHandler(this.TemplateButtonClick);
                // 
                // labelTemplatesInfo
                // 
                this.labelTemplatesInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                resources.ApplyResources(this.labelTemplatesInfo, StringTable.ReadString(260742));
                this.labelTemplatesInfo.Name = StringTable.ReadString(260742);
                // 
                // labelMarkerHelp
                // 
                this.labelMarkerHelp.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.labelMarkerHelp.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
                this.labelMarkerHelp.BackgroundStyle.BorderBottomWidth = 1;
                this.labelMarkerHelp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                this.labelMarkerHelp.Cursor = System.Windows.Forms.Cursors.Hand;
                resources.ApplyResources(this.labelMarkerHelp, StringTable.ReadString(260789));
                this.labelMarkerHelp.ForeColor = System.Drawing.Color.DimGray;
                this.labelMarkerHelp.Image = ImageResources.help2;
                this.labelMarkerHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
                this.labelMarkerHelp.Name = StringTable.ReadString(260789);
                this.labelMarkerHelp.Click += new System.EventHandler(this.MarkerHelpLabelClick);
                // 
                // FileBrowserPanel
                // 
                resources.ApplyResources(this, StringTable.ReadString(12588));
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.White;
                this.Controls.Add(this.panelFiles);
                this.Controls.Add(this.panelTemplates);
                this.Name = StringTable.ReadString(260822);
                this.Load += new System.EventHandler(this.FileBrowserPanel_Load);
                this.VisibleChanged += new System.EventHandler(this.FileBrowserPanel_VisibleChanged);
                this.panelFiles.ResumeLayout(false);
                this.panelFiles.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.shellListView)).EndInit();
                this.panelSaveTemplate.ResumeLayout(false);
                this.panelTemplates.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, resources);
                throw;
            }
        }
        #endregion
    }
}
