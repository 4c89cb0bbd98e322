/*
 * Configures and drives an HTML preview. It exposes a root path and settings-backed properties,
 * and methods that pick a browser engine, read and set scroll positions, launch external programs,
 * and navigate the active engine. InitializeEngine must run first. It stores the main form, checks
 * whether Gecko and WebKit can be used, keeps engineComboBox in step with the result, and passes
 * the chosen engine to the InitializeEngine overload. The scroll and navigation methods then
 * switch on activeEngine. WriteAndLaunch and DeleteTempFiles share the recentUrls list of written
 * temporary files, and LaunchProcess maps paths under localRoot onto webServerRoot when web server
 * preview is enabled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using branolix.Webarchitect;

namespace App.Resources
{
    public partial class PreviewPanel : UserControl
    {

        #region Variables and Properties

        /// <summary>
        /// Stores the root without trailing forward slashes so that LaunchProcess can cut the root
        /// off a path with Substring(localRoot.Length) and keep the leading slash of the remainder.
        /// For example, "C:/site" and "C:/site/a.html" leave "/a.html". Backslashes are not
        /// trimmed, and null is stored as is.
        /// </summary>
        public string RootPath
        {
            get { return this.localRoot; }
            set
            {
                if (value != null)
                {
                    if (value.EndsWith(@"/"))
                    {
                        // TrimEnd removes every trailing slash, so "C:/site//" becomes "C:/site".
                        this.localRoot = value.TrimEnd(@"/".ToCharArray());
                    }
                    else
                    {
                        this.localRoot = value;
                    }
                }
                else
                {
                    this.localRoot = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes the control's own BackColor.
        /// </summary>
        public Color PreviewBackColor { get { return this.BackColor; } set { this.BackColor = value; } }

        // Both are read from the settings where they are used, so the properties hand on to them.
        public bool ScriptDebugging { get { return branolix.Webarchitect.Properties.Settings.Default.DebuggerScript; } set { branolix.Webarchitect.Properties.Settings.Default.DebuggerScript = value; } }

        public string CssFilePath { get { return branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile; } set { branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile = value; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only disables controls and never re-enables them. Standard disables four items. Free
        /// disables a larger set, detaches the preview context menu and clears all tooltips. Any
        /// other configuration leaves the controls as they are.
        /// </summary>
        public void ApplyLicenseRestrictions()
        {
            if (branolix.LicenseManager.LicenseManager.Instance.Configuration == branolix.LicenseManager.LicenseConfiguration.Standard)
            {
                autoRefreshItem.Enabled = false;
                copyItem.Enabled = false;
                forwardItem.Enabled = false;
                applyOptionItem.Enabled = false;
            }
            else if (branolix.LicenseManager.LicenseManager.Instance.Configuration == branolix.LicenseManager.LicenseConfiguration.Free)
            {
                autoRefreshItem.Enabled = false;
                copyItem.Enabled = false;
                reloadItem.Enabled = false;
                followDocumentItem.Enabled = false;
                engineComboBox.Enabled = false;
                applyOptionItem.Enabled = false;
                forwardItem.Enabled = false;
                saveFileButton.Enabled = false;
                // Passing null removes the context menu from previewPanel, so the cursor is reset
                // to match.
                contextMenu.SetContextMenuEx(previewPanel, null);
                previewPanel.Cursor = Cursors.Default;
                autoPreviewItem.Enabled = false;
                backItem.Enabled = false;
                toolTip.RemoveAll();
            }
        }

        /// <summary>
        /// Runs only once, because initialized is set at the end. Each engine probe catches its own
        /// exceptions, removes that engine from engineComboBox on failure and lets startup
        /// continue. The requested engine is used only if its probe succeeded; otherwise Internet
        /// Explorer is the fallback.
        /// </summary>
        public void InitializeEngine(MainForm form, PreviewBrowserEngine engine)
        {
            if (this.initialized) return;

            // Main Form
            this.mainForm = form;
            // The initialized guard keeps this handler from being attached more than once.
            this.mainForm.FormClosing += new FormClosingEventHandler(this.OnFormClosing);

            // Navigate returns at once while EngineInitialized is true and sets it on its first
            // call, so this reset lets the next Navigate run.
            this.EngineInitialized = false;

            #region Initialize Mozilla Gecko
            bool MozillaGekkoAvailable = false;
            string mozillaGeckoBrowserEngine = string.Empty;
            Exception mozillaGeckoBrowserInitException = null;
            try
            {
                // GeckoFx
                mozillaGeckoBrowserEngine = System.IO.Path.Combine(MainForm.ApplicationDirectory, @"Mozilla GeckoFx");
                // Gecko counts as available only when the "Mozilla GeckoFx" folder and the
                // easylist_noelemhide.txt file inside it both exist. Otherwise its combo item is
                // removed.
                if (System.IO.Directory.Exists(mozillaGeckoBrowserEngine))
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(mozillaGeckoBrowserEngine, @"easylist_noelemhide.txt")))
                    {
                        // The file version of that text file becomes part of currentTitle.
                        FileVersionInfo vi = FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(mozillaGeckoBrowserEngine, @"easylist_noelemhide.txt"));
                        this.currentTitle = "Mozilla Gecko " + vi.FileVersion.ToString();

                        // Xpcom is initialized with the engine folder before the overload below
                        // may create a Gecko browser.
                        Gecko.Xpcom.Initialize(mozillaGeckoBrowserEngine);

                        MozillaGekkoAvailable = true;

                        this.geckoAvailable = true;
                        // The Contains check keeps a repeated add from duplicating the combo
                        // entry.
                        if (!engineComboBox.Items.Contains(geckoEngineItem))
                            engineComboBox.Items.Add(geckoEngineItem);
                    }
                    else
                    {
                        engineComboBox.Items.Remove(geckoEngineItem);
                        this.geckoAvailable = false;
                    }
                }
                else
                {
                    engineComboBox.Items.Remove(geckoEngineItem);
                    this.geckoAvailable = false;
                }
            }
            catch (Exception ex)
            {
                // The error is shown with the engine message appended, and Gecko is treated as
                // unavailable.
                mozillaGeckoBrowserInitException = ex;
                DialogResult dlgError = MessageBox.Show(this.ParentForm, ImageResources.strCannotInitializeGeckoEngine + "\r\n" + mozillaGeckoBrowserInitException.Message, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                engineComboBox.Items.Remove(geckoEngineItem);
                this.geckoAvailable = false;
            }
            #endregion

            #region Initialize WebKit
            bool WebKitBrowserAvailable = false;
            try
            {
                // WebKit is offered only when ValidatePageList returns true.
                if (ValidatePageList())
                {
                    WebKitBrowserAvailable = true;

                    this.isBusy = true;
                    if (!engineComboBox.Items.Contains(webKitEngineItem))
                        engineComboBox.Items.Add(webKitEngineItem);

                    // A short-lived WebKitBrowser is created just to read its Version, which is
                    // appended to addressText, and is disposed at once.
                    WebKit.WebKitBrowser kb = new WebKit.WebKitBrowser();
                    this.addressText = this.addressText + " " + kb.Version.ToString();
                    kb.Dispose();
                }
                else
                {
                    engineComboBox.Items.Remove(webKitEngineItem);
                    this.isBusy = false;
                }
            }
            catch (Exception ex)
            {
                DialogResult dlgError = MessageBox.Show(this.ParentForm, ImageResources.strCannotInitializeWebKitEngine + "\r\n" + ex.Message, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                engineComboBox.Items.Remove(webKitEngineItem);
                this.isBusy = false;
            }
            #endregion

            // For example, if WebKit is requested but ValidatePageList returned false, the
            // Internet Explorer engine is used.
            if (MozillaGekkoAvailable && engine == PreviewBrowserEngine.MozillaGecko)
                InitializeEngine(PreviewBrowserEngine.MozillaGecko);
            else if (WebKitBrowserAvailable && (engine == PreviewBrowserEngine.WebKit))
                InitializeEngine(PreviewBrowserEngine.WebKit);
            else
                InitializeEngine(PreviewBrowserEngine.InternetExplorer);

            this.initialized = true;
        }

        /// <summary>
        /// Returns (0,0) when there is no document, for WebKit, and when any exception occurs,
        /// because all exceptions are ignored.
        /// </summary>
        public Point GetScrollPosition()
        {
            Point rtn = new Point(0, 0);
            try
            {
                switch (this.activeEngine)
                {
                    case PreviewBrowserEngine.InternetExplorer:
                        if (this.ieBrowser.Document != null)
                        {
                            // IE10 has a problem reading the scroll position of the body
                            rtn.X = this.ieBrowser.Document.Body.ScrollLeft;
                            rtn.Y = this.ieBrowser.Document.Body.ScrollTop;
                            // When the body reports zero on both axes, the values are read again
                            // from its parent element instead.
                            if (rtn.X == 0 && rtn.Y == 0)
                            {
                                // IE10
                                rtn.X = this.ieBrowser.Document.Body.Parent.ScrollLeft;
                                rtn.Y = this.ieBrowser.Document.Body.Parent.ScrollTop;
                            }
                        }
                        break;
                    case PreviewBrowserEngine.MozillaGecko:
                        if (this.geckoBrowser.Document != null)
                        {
                            rtn.X = this.geckoBrowser.Document.Body.ScrollLeft;
                            rtn.Y = this.geckoBrowser.Document.Body.ScrollTop;
                        }
                        break;
                    case PreviewBrowserEngine.WebKit:
                        // Is there any way in .NET/C# to get the scroll information of the current WebKit document?
                        break;
                }
            }
            catch
            {
            }
            return rtn;
        }

        /// <summary>
        /// Scrolls the active document to the given point. Any failure, such as a missing document,
        /// is ignored and leaves the view unchanged. WebKit is not scrolled.
        /// </summary>
        public void SetScrollPosition(Point scrollPoints)
        {
            try
            {
                switch (this.activeEngine)
                {
                    case PreviewBrowserEngine.InternetExplorer:
                        // Internet Explorer is scrolled through the mshtml window of the DOM
                        // document rather than through the managed Body.
                        mshtml.IHTMLWindow2 wnd = (this.ieBrowser.Document.DomDocument as mshtml.IHTMLDocument2).parentWindow;
                        wnd.scroll(scrollPoints.X, scrollPoints.Y); // Equivalent to scrollTo(), but calling a 'wrapper method'.
                        break;
                    case PreviewBrowserEngine.MozillaGecko:
                        this.geckoBrowser.Document.Body.ScrollLeft = scrollPoints.X;
                        this.geckoBrowser.Document.Body.ScrollTop = scrollPoints.Y;
                        break;
                    case PreviewBrowserEngine.WebKit:
                        // Is there any way in .NET/C# to set the scroll information of the current WebKit document?
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pulses devToolsItem and repaints it at once. Exceptions are ignored.
        /// </summary>
        public void PulseLoadingItem()
        {
            try
            {
                this.devToolsItem.Pulse(1000);
                this.devToolsItem.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing while the panel is disabled. Otherwise it saves the scroll position into
        /// the current activeDocument, which is not changed here. It then enables reloadItem only
        /// for a SourceEditorForm whose CaseMode is Phase.Three.
        /// </summary>
        public void UpdateScrollItem(EditorFormBase document)
        {
            if (this.Enabled)
            {
                #region Save current ScrollPosition
                if (!(this.activeDocument == null))
                    activeDocument.ScrollPosition = GetScrollPosition();
                #endregion
                this.reloadItem.Enabled = false;

                if (document is SourceEditorForm)
                {
                    if ((document as SourceEditorForm).CaseMode == Phase.Three)
                    {
                        this.reloadItem.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshing here consists only of disposing the browsers.
        /// </summary>
        public void RefreshPreview()
        {
            this.DisposeBrowsers();
        }

        /// <summary>
        /// Starts an external application.
        /// </summary>
        /// <param name="externalApplicationPath">The program to open.</param>
        /// <param name="arguments">The program's commandline to execute.</param>
        /// <param name="url">The absolute URL of the document file to load.</param>
        public void LaunchProcess(string externalApplicationPath, string arguments, string url)
        {
            string urlToOpen = string.Empty;
            Process p = null;

            // An empty argument template becomes "{0}", so the URL is the whole command line.
            if (arguments == string.Empty)
                arguments = "{0}";

            urlToOpen = string.Empty;
            // In web server mode, a path under localRoot, matched case-insensitively, is rewritten
            // by replacing the root with webServerRoot. For example, root "C:/site" and url
            // "C:/site/a/b.html" give webServerRoot + "/a/b.html", and the slashes are then
            // corrected. A path outside the root shows an information dialog, and no program is
            // started.
            if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview == true)
            {
                if (url.ToLower().StartsWith(this.localRoot.ToLower()))
                {
                    // Do not use Path.Combine
                    urlToOpen = this.webServerRoot + url.Substring(this.localRoot.Length);
                    urlToOpen = branolix.Common.Helper.CorrectSlashes(urlToOpen, true);
                }
                else
                {
                    DialogResult dlgResult = branolix.Common.Gui.TaskDialog.MessageBox(this.ParentForm, Application.ProductName, ImageResources.strErrorPreviewWebServer, ImageResources.strErrorPreviewWebServerDescription + "\r\n" + ImageResources.strWebServerModeDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Information);
                    return;
                }
            }
            else
            {
                urlToOpen = url;
            }

            #region Run Application
            try
            {
                p = new Process();

                p.StartInfo.FileName = externalApplicationPath;
                // An empty urlToOpen falls back to the raw url.
                if (urlToOpen == string.Empty)
                    p.StartInfo.Arguments = string.Format(arguments, url);
                else
                    p.StartInfo.Arguments = string.Format(arguments, urlToOpen);
                // Disposing the Process in finally releases only the component; the started
                // program keeps running.
                bool boolResult = p.Start();
            }
            catch (Exception iex)
            {
                // Start failures, such as a missing executable, are reported to the main form and
                // are not rethrown.
                DialogResult dlgResult = branolix.Common.Gui.TaskDialog.MessageBox(this.mainForm, Application.ProductName, iex.Message, "", branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
            }
            finally
            {
                if (p != null)
                    p.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// Writes content to "_SinglePreviewFile_" + fileName in folder and opens it with the
        /// external program. DeleteTempFiles runs first, so after this call recentUrls holds only
        /// this file. An existing file of that name is deleted before it is written with the given
        /// encoding.
        /// </summary>
        public void WriteAndLaunch(string externalApplicationPath, string arguments, string content, System.Text.Encoding encoding, string fileName, string folder)
        {
            string filename = string.Empty;
            filename = Path.Combine(folder, @"_SinglePreviewFile_" + fileName);
            DeleteTempFiles();
            if (File.Exists(filename))
                File.Delete(filename);
            File.WriteAllText(filename, content, encoding);
            if (!this.recentUrls.Contains(filename))
                this.recentUrls.Add(filename);

            this.LaunchProcess(externalApplicationPath, arguments, filename);
        }

        /// <summary>
        /// Deletes every file in recentUrls and ignores errors. The list is cleared even when a
        /// deletion failed.
        /// </summary>
        public void DeleteTempFiles()
        {
            string filename = string.Empty;
            foreach (string p in this.recentUrls)
            {
                filename = p;
                try
                {
                    if(File.Exists(filename))
                        File.Delete(filename);
                }
                catch
                {
                }
            }
            this.recentUrls.Clear();
        }

        /// <summary>
        /// Shows the currently built HTML document.
        /// </summary>
        public void Navigate(string url, Point scrollTo)
        {
            string additionalHeaders = string.Empty;
            Gecko.GeckoMIMEInputStream mimeStream = null;

            // Because EngineInitialized is set below on the first pass, later calls do nothing
            // until InitializeEngine resets the flag.
            if (this.EngineInitialized) return;

            if (this.Enabled)
            {
                this.EngineInitialized = true;
                // Leftover temporary files are cleaned up before each navigation.
                this.CleanupTempFiles();
                switch (this.activeEngine)
                {
                    case PreviewBrowserEngine.InternetExplorer:
                        // The cache entry for the url is deleted only in web server mode and only
                        // for Internet Explorer.
                        if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview)
                            DeleteUrlCacheEntry(url);

                        if (this.ieBrowser != null)
                        {
                            additionalHeaders = string.Empty;
                            // A non-empty selectedTextBox overrides the user agent. Internet
                            // Explorer gets it as an extra request header, Gecko as a MIME stream
                            // header, and WebKit through its UserAgent property. Empty text keeps
                            // each engine's default.
                            if (!string.IsNullOrEmpty(this.selectedTextBox.Text))
                                additionalHeaders = "User-Agent: " + this.selectedTextBox.Text;
                            this.ieBrowser.Navigate(url, null, null, additionalHeaders);
                        }
                        break;
                    case PreviewBrowserEngine.MozillaGecko:
                        if (this.geckoBrowser != null)
                        {
                            mimeStream = new Gecko.GeckoMIMEInputStream();
                            if (!string.IsNullOrEmpty(this.selectedTextBox.Text))
                                mimeStream.AddHeader("User-Agent", this.selectedTextBox.Text);
                            // Gecko loads with BypassCache, so each preview is fetched fresh.
                            bool ns = this.geckoBrowser.Navigate(url, Gecko.GeckoLoadFlags.BypassCache, string.Empty, null, mimeStream);
                        }
                        break;
                    case PreviewBrowserEngine.WebKit:
                        if (this.webKitBrowser != null)
                        {
                            if (!string.IsNullOrEmpty(this.selectedTextBox.Text))
                                this.webKitBrowser.UserAgent = this.selectedTextBox.Text;
                            // WebKit receives the url after NormalizeUrl(url, true) instead of the
                            // raw url.
                            this.webKitBrowser.Navigate(this.NormalizeUrl(url, true));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the currently built HTML document.
        /// </summary>
        public void NavigateWithEncoding(string content, System.Text.Encoding encoding, string fileName, string folder, Point scrollTo, bool isPreview)
        {
            // Delegates to LoadPreview, passing an empty string for the argument this overload
            // lacks.
            this.LoadPreview(content, encoding, fileName, folder, scrollTo, string.Empty, isPreview);
        }
        #endregion
    }
}
