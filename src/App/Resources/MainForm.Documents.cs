/*
 * Opens, reuses and tracks the MDI child windows of the main form: source editor tabs for local
 * files or key-based downloads, a single browser tab for web pages and help, and the per-language
 * snippet folders. ShowOnlineHelp, OpenWebLink and NewWebPage all route into OpenWebPage, while
 * ActivateOrOpenDocument, ActivateOrOpenDocumentByKey and CreateDocument all end in
 * SwitchRibbonTabForDocument. Each method keeps its working values in locals declared before the
 * try block, so the catch can pass them to ErrorReporter. The catch then rethrows with a bare
 * throw, which keeps the original stack trace.
 */
namespace App.Resources
{
    using ActiproSoftware.SyntaxEditor;
    using DevComponents.DotNetBar;
    using branolix.Common;
    using branolix.Common.Gui;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Looks up a help URL for a keyword in an XML reference file and opens it. The file is
        /// read fresh on each call. A missing file gives a warning that names the path. An existing
        /// file that has no entry for the keyword gives an error that names the product read from
        /// that file.
        /// </summary>
        public void ShowOnlineHelp(string referenceFilePath, string keyword)
        {
            XmlDocument document = null;
            string product = null;
            XmlNode node = null;
            XmlNode node2 = null;
            try
            {
                if (File.Exists(referenceFilePath))
                {
                    document = new XmlDocument();
                    // With a null resolver, Load does not fetch external resources such as DTDs or
                    // entities that the reference file points to.
                    document.XmlResolver = null;
                    document.Load(referenceFilePath);
                    // The product name only labels the failure message. If its node is missing,
                    // the method still carries on with a placeholder text.
                    node = document.SelectSingleNode(StringTable.ReadString(211905));
                    if (node != null)
                    {
                        product = node.InnerText.Trim();
                    }
                    else
                    {
                        product = ImageResources.strUnknown;
                    }
                    // The XPath query is built by placing the keyword between two string-table
                    // fragments. The first node that matches gives the URL.
                    node2 = document.SelectSingleNode(StringTable.ReadString(212058) + keyword + StringTable.ReadString(200906));
                    if (node2 != null)
                    {
                        // The user setting decides whether the page opens in the app's own browser
                        // tab, marked as opened from a link, or through Helper.OpenWebPage.
                        if (branolix.Webarchitect.Properties.Settings.Default.OpenWebLinksInternal)
                        {
                            this.OpenWebPage(node2.InnerText.Trim()).OpenedFromLink = true;
                            return;
                        }
                        Helper.OpenWebPage(node2.InnerText.Trim());
                        return;
                    }
                    branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strOnlineHelpNotAvailable, string.Format(ImageResources.strOnlineHelpNotAvailableDescription, product), eTaskDialogButtons.OK, eSysIcons.Error);
                    return;
                }
                branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoOnlineReferenceConfigured, string.Format(ImageResources.strNoOnlineReferenceConfiguredDescription, referenceFilePath), eTaskDialogButtons.OK, eSysIcons.Warning);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportError(exception, this, referenceFilePath, keyword, document, product, node, node2);
                throw;
            }
        }

        /// <summary>
        /// Uses the same internal-or-external choice as ShowOnlineHelp, but for a URL the caller
        /// already has.
        /// </summary>
        public void OpenWebLink(string url)
        {
            try
            {
                if (branolix.Webarchitect.Properties.Settings.Default.OpenWebLinksInternal)
                {
                    this.OpenWebPage(url).OpenedFromLink = true;
                    return;
                }
                Helper.OpenWebPage(url);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, url);
                throw;
            }
        }

        /// <summary>
        /// Builds the snippet tree under AppDataDirectory and keeps one CodeSnippetFolder per
        /// subfolder in fields. These are the common folder, ten language folders, a folder over
        /// the whole root and a name-only commonSnippets entry. Each subfolder is made sure to
        /// exist before its CodeSnippetFolder is built.
        /// </summary>
        public void CreateSnippetFolders()
        {
            string strSnippetsApplicationData = null;
            try
            {
                // The root path is assigned before anything else that could throw, so the error
                // report can include it.
                strSnippetsApplicationData = AppDataDirectory + StringTable.ReadString(212127);
                // CopyDictionaries runs only when the root is absent, and before any
                // EnsureDirectory call creates it. On a later start the root exists and the step
                // is skipped.
                if (!Directory.Exists(strSnippetsApplicationData))
                {
                    this.CopyDictionaries();
                }

                // Unlike the other subfolders, the common path is built from a separator fragment
                // plus the resource folder name. The same resource name is also its display name.
                string commonPath = strSnippetsApplicationData + StringTable.ReadString(20669) + ImageResources.strSnippetFolderCommon;
                this.EnsureDirectory(commonPath);
                this.commonSnippetFolder = new CodeSnippetFolder(ImageResources.strSnippetFolderCommon, commonPath);

                string cssPath = strSnippetsApplicationData + StringTable.ReadString(212146);
                this.EnsureDirectory(cssPath);
                this.cssSnippets = new CodeSnippetFolder(StringTable.ReadString(126264), cssPath);

                string javaScriptPath = strSnippetsApplicationData + StringTable.ReadString(212155);
                this.EnsureDirectory(javaScriptPath);
                this.javaScriptSnippets = new CodeSnippetFolder(StringTable.ReadString(126247), javaScriptPath);

                string phpPath = strSnippetsApplicationData + StringTable.ReadString(212174);
                this.EnsureDirectory(phpPath);
                this.phpSnippets = new CodeSnippetFolder(StringTable.ReadString(126240), phpPath);

                string fifthPath = strSnippetsApplicationData + StringTable.ReadString(212183);
                this.EnsureDirectory(fifthPath);
                this.snippetFolderFifth = new CodeSnippetFolder(StringTable.ReadString(126227), fifthPath);

                string sixthPath = strSnippetsApplicationData + StringTable.ReadString(212198);
                this.EnsureDirectory(sixthPath);
                this.snippetFolderSixth = new CodeSnippetFolder(StringTable.ReadString(126220), sixthPath);

                string rubyPath = strSnippetsApplicationData + StringTable.ReadString(212207);
                this.EnsureDirectory(rubyPath);
                this.rubySnippets = new CodeSnippetFolder(StringTable.ReadString(126211), rubyPath);

                string perlPath = strSnippetsApplicationData + StringTable.ReadString(212218);
                this.EnsureDirectory(perlPath);
                this.perlSnippets = new CodeSnippetFolder(StringTable.ReadString(212241), perlPath);

                string pythonPath = strSnippetsApplicationData + StringTable.ReadString(212262);
                this.EnsureDirectory(pythonPath);
                this.pythonSnippets = new CodeSnippetFolder(StringTable.ReadString(125676), pythonPath);

                string tenthPath = strSnippetsApplicationData + StringTable.ReadString(212273);
                this.EnsureDirectory(tenthPath);
                this.snippetFolderTenth = new CodeSnippetFolder(StringTable.ReadString(212286), tenthPath);

                string eleventhPath = strSnippetsApplicationData + StringTable.ReadString(212297);
                this.EnsureDirectory(eleventhPath);
                this.snippetFolderEleventh = new CodeSnippetFolder(StringTable.ReadString(11278), eleventhPath);

                // Points at the root itself, so its contents cover every subfolder made above.
                this.allSnippetsFolder = new CodeSnippetFolder(ImageResources.strAllSnippetsFolderName, strSnippetsApplicationData);
                // Built with a name only and no path, unlike every other folder here.
                this.commonSnippets = new CodeSnippetFolder(StringTable.ReadString(212306));
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, strSnippetsApplicationData);
                throw;
            }
        }

        /// <summary>
        /// Opens the browser tab with an empty URL, which makes OpenWebPage show the welcome page.
        /// The tab is then marked as not opened from a link, the opposite of what the link-opening
        /// callers set.
        /// </summary>
        public BrowserForm NewWebPage()
        {
            BrowserForm page = null;
            try
            {
                page = this.OpenWebPage(string.Empty);
                page.OpenedFromLink = false;
                return page;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, page);
                throw;
            }
        }

        /// <summary>
        /// Keeps at most one browser tab from this path: it takes the first BrowserForm among the
        /// MDI children, and creates one only if none exists. It then either navigates to the URL
        /// or, for an empty string, loads the welcome page, and brings the tab forward.
        /// </summary>
        public BrowserForm OpenWebPage(string url)
        {
            BrowserForm page = null;
            Form child = null;
            try
            {
                // The search stops at the first BrowserForm, so a call made while a browser tab is
                // open navigates that tab away from its page.
                foreach (Form form in base.MdiChildren)
                {
                    child = form;
                    if (child is BrowserForm)
                    {
                        page = (BrowserForm)child;
                        break;
                    }
                }
                if (page == null)
                {
                    page = new BrowserForm(this);
                }
                // When the license configuration equals 1, the tab's close button is turned off.
                // This happens on every call, not only when the tab is new.
                if (branolix.LicenseManager.LicenseManager.Instance.Configuration == 1)
                {
                    this.SetTabCloseButton(page, false);
                }
                this.UpdateTabIcon(page);
                if (url != string.Empty)
                {
                    page.Navigate(url);
                }
                else
                {
                    // The welcome page request carries the license's application id, version and
                    // configuration, plus the UI language.
                    branolix.Common.Gui.UpdateSystem.NavigateWelcomePage(page.Browser, this.License.ApplicationId, this.License.ProductVersion, (int)this.License.Configuration, Helper.GetLanguage(true), string.Empty);
                }
                // Show and Focus run for both new and reused tabs, so a browser tab hidden behind
                // other tabs comes to the front.
                page.Show();
                page.Focus();
                return page;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportBrowserError(exception, this, url, page, child);
                throw;
            }
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of DocumentTabType does not count. With no
        /// active child the answer is false.
        /// </summary>
        public bool IsActiveChildOfType(Type DocumentTabType)
        {
            try
            {
                if (base.ActiveMdiChild != null)
                {
                    if (base.ActiveMdiChild.GetType() == DocumentTabType)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, DocumentTabType);
                throw;
            }
        }

        /// <summary>
        /// Returns at the first source editor whose IsSaved is false. Other EditorFormBase kinds
        /// are not checked for unsaved changes.
        /// </summary>
        private bool HasUnsavedDocuments()
        {
            EditorFormBase document = null;
            try
            {
                foreach (Form form in base.MdiChildren)
                {
                    document = (EditorFormBase)form;
                    if ((document is SourceEditorForm) && !document.IsSaved)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, document);
                throw;
            }
        }

        /// <summary>
        /// Compares each open source file's write time on disk with the time stored on its tab, and
        /// asks the user what to do for each one that differs. The answer for one file can decide
        /// the rest of the scan.
        /// </summary>
        public void CheckFilesChangedOnDisk()
        {
            bool flag = false;
            EditorFormBase document = null;
            SourceEditorForm tab = null;
            DateTime time = DateTime.MinValue;
            DateTime lastModified = DateTime.MinValue;
            int num = 0;
            try
            {
                foreach (Form form in base.MdiChildren)
                {
                    document = (EditorFormBase)form;
                    if (document is SourceEditorForm)
                    {
                        tab = document as SourceEditorForm;
                        if (File.Exists(tab.FilePath))
                        {
                            // A stored time of MinValue means the tab is not watched. Choice 1
                            // below sets it to that value, so an ignored file is not asked about
                            // again.
                            if (tab.LastWriteTimeUtc > DateTime.MinValue)
                            {
                                time = File.GetLastWriteTimeUtc(tab.FilePath);
                                // Any difference counts, older or newer. For example, a file
                                // restored from a backup with an earlier timestamp also triggers
                                // the prompt.
                                if (time.CompareTo(tab.LastWriteTimeUtc) != 0)
                                {
                                    lastModified = tab.LastWriteTimeUtc;
                                    // Once choice 2 has been made, flag skips the dialog and
                                    // treats each later changed file as choice 2 too. That reloads
                                    // the remaining files without asking.
                                    num = flag ? 2 : branolix.Common.Gui.TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strFileChanged, string.Format(ImageResources.strFileChangedDescription, tab.FilePath, lastModified.ToLocalTime().ToString()), ImageResources.strFileChangedCommands, true);
                                    switch (num)
                                    {
                                        case 0:
                                            // The tab gets focus only if the reload worked.
                                            if (tab.LoadFile(tab.FilePath))
                                            {
                                                tab.Focus();
                                            }
                                            break;

                                        case 1:
                                            tab.LastWriteTimeUtc = DateTime.MinValue;
                                            break;

                                        case 2:
                                            tab.LoadFile(tab.FilePath);
                                            flag = true;
                                            break;

                                        default:
                                            // A result of -1 stops the whole scan, so the files
                                            // after this one are not checked. Any other value not
                                            // listed above just moves on to the next file.
                                            if (num != -1)
                                            {
                                                break;
                                            }
                                            return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportError(exception, this, flag, document, tab, time, lastModified, num);
                throw;
            }
        }

        /// <summary>
        /// Opens a file in a new editor tab without looking for one already open and without adding
        /// it to the recent file lists. If loading fails, the new tab is closed and null is
        /// returned.
        /// </summary>
        public SourceEditorForm CreateDocument(string FilePath)
        {
            SourceEditorForm tab = null;
            try
            {
                tab = new SourceEditorForm(this);
                if (tab.LoadFile(FilePath, true))
                {
                    tab.ShowDocument();
                    this.SwitchRibbonTabForDocument(tab);
                    return tab;
                }
                tab.Close();
                return null;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, FilePath, tab);
                throw;
            }
        }

        /// <summary>
        /// Opens a file path in an editor tab, asking first when that path is already open. For an
        /// existing tab, Yes opens a second tab on the same file, No focuses the existing tab, and
        /// Cancel returns the existing tab without focusing it.
        /// </summary>
        public SourceEditorForm ActivateOrOpenDocument(string FilePath)
        {
            int index = -1;
            bool flag = true;
            int i = 0;
            SourceEditorForm tab = null;
            try
            {
                // A missing file is reported here and null is returned before any tab is created.
                if (!File.Exists(FilePath))
                {
                    branolix.Common.Gui.TaskDialog.MessageBox(this, base.ProductName, ImageResources.strFileDoesNotExist, string.Format(ImageResources.strFileDoesNotExistDescription, FilePath), eTaskDialogButtons.OK, eSysIcons.Warning);
                    return null;
                }
                for (i = 0; i < base.MdiChildren.Length; i++)
                {
                    SourceEditorForm openTab = base.MdiChildren[i] as SourceEditorForm;
                    // Paths are compared after ToLower, so two paths that differ only in letter
                    // case count as the same file.
                    if ((openTab != null) && (openTab.FilePath.ToLower() == FilePath.ToLower()))
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    switch (branolix.Common.Gui.TaskDialog.MessageBox(this, base.ProductName, ImageResources.strFileAlreadyOpened, ImageResources.strFileAlreadyOpenedDescription, eTaskDialogButtons.YesNoCancel, eSysIcons.Information))
                    {
                        case DialogResult.Yes:
                            flag = true;
                            break;

                        case DialogResult.No:
                            flag = false;
                            break;

                        case DialogResult.Cancel:
                            return base.MdiChildren[index] as SourceEditorForm;
                    }
                }
                else
                {
                    // With no open match, a new tab is always created, so the dialog is shown only
                    // for files already open.
                    flag = true;
                }
                if (flag)
                {
                    tab = new SourceEditorForm(this);
                    if (tab.LoadFile(FilePath))
                    {
                        tab.ShowDocument();
                        // The file goes into both the app's recent list and the shell recent list
                        // only after a successful load.
                        this.RecentFiles.RecentFiles.AddFile(FilePath);
                        ShellAddRecent.AddToList(FilePath);
                        this.SwitchRibbonTabForDocument(tab);
                        return tab;
                    }
                    tab.Close();
                    return null;
                }
                // Reached only on No, where index holds the matching tab found above.
                base.MdiChildren[index].Focus();
                return base.MdiChildren[index] as SourceEditorForm;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportOpenError(exception, this, FilePath, index, flag, i, tab);
                throw;
            }
        }

        /// <summary>
        /// Works like ActivateOrOpenDocument but finds documents by header and footer text, not by
        /// path. It fills a new tab through DownloadFtpFile and returns nothing, so Cancel simply
        /// ends the call.
        /// </summary>
        public void ActivateOrOpenDocumentByKey(string HeaderText, string FooterText)
        {
            int index = -1;
            bool flag = true;
            int i = 0;
            SourceEditorForm tab = null;
            try
            {
                for (i = 0; i < base.MdiChildren.Length; i++)
                {
                    SourceEditorForm openTab = base.MdiChildren[i] as SourceEditorForm;
                    // Only tabs that report HasHeaderFooter can match, and the text comparison is
                    // case-sensitive.
                    if ((openTab != null) && openTab.HasHeaderFooter && (openTab.HeaderText == HeaderText) && (openTab.FooterText == FooterText))
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    switch (branolix.Common.Gui.TaskDialog.MessageBox(this, base.ProductName, ImageResources.strFileAlreadyOpened, ImageResources.strFileAlreadyOpenedDescription, eTaskDialogButtons.YesNoCancel, eSysIcons.Information))
                    {
                        case DialogResult.Yes:
                            flag = true;
                            break;

                        case DialogResult.No:
                            flag = false;
                            break;

                        case DialogResult.Cancel:
                            return;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    tab = new SourceEditorForm(this);
                    // No success result is checked here: the tab is shown and the ribbon switched
                    // whatever DownloadFtpFile did.
                    tab.DownloadFtpFile(HeaderText, FooterText);
                    tab.ShowDocument();
                    this.SwitchRibbonTabForDocument(tab);
                    return;
                }
                base.MdiChildren[index].Focus();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportError(exception, this, HeaderText, FooterText, index, flag, i, tab);
                throw;
            }
        }

        /// <summary>
        /// When the user setting is on, chooses the ribbon tab that matches the document's
        /// CaseMode. Phases One and Two share the design tab, and other values leave the selection
        /// as it is.
        /// </summary>
        public void SwitchRibbonTabForDocument(SourceEditorForm documentTab)
        {
            try
            {
                // On the normal path isAutoSaveEnabled is true only while the ribbon selection is
                // being changed, and is set back to false afterwards.
                this.isAutoSaveEnabled = true;
                if (branolix.Webarchitect.Properties.Settings.Default.AutoSwitchRibbonTabOnLanguage)
                {
                    switch (documentTab.CaseMode)
                    {
                        case Phase.One:
                        case Phase.Two:
                            this.Ribbon.SelectedRibbonTabItem = this.DesignTab;
                            break;

                        case Phase.Three:
                            this.Ribbon.SelectedRibbonTabItem = this.LayoutTab;
                            break;

                        case Phase.Four:
                            this.Ribbon.SelectedRibbonTabItem = this.SplitTab;
                            break;
                    }
                }
                this.isAutoSaveEnabled = false;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, documentTab);
                throw;
            }
        }

        /// <summary>
        /// Creates the find/replace dialog once and keeps it in findDialog. Later calls only rebind
        /// it to the current Editor, so after a tab switch it searches the active document and
        /// keeps the shared findOptions.
        /// </summary>
        private void EnsureFindDialog()
        {
            try
            {
                if (this.findDialog == null)
                {
                    this.findDialog = new FindReplaceDialog(this.Editor, this.findOptions);
                    // Setting Owner ties the dialog to the main form, so it stays above the main
                    // form and closes and minimizes along with it.
                    this.findDialog.Owner = this;
                    return;
                }
                this.findDialog.Editor = this.Editor;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportSetupError(exception, this);
                throw;
            }
        }
    }
}
