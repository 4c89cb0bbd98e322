/*
 * Hosts the preview panel's browser engines: it builds one of three browser controls (Internet
 * Explorer, Gecko or WebKit) inside browserPanel, tears it down again, sizes the pane that holds
 * it and edits the page it shows. InitializeEngine always calls DisposeBrowsers first, so at most
 * one of the fields ieBrowser, geckoBrowser and webKitBrowser is set after it returns, and
 * activeEngine records which one. HighlightElements reads activeEngine to pick its DOM path.
 * NormalizeUrl, ValidatePageList, ResizeContent and InjectIntoHead are helpers that work on
 * strings, files and the layout fields lastWidth and lastHeight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using mshtml;
using branolix.Webarchitect;
using branolix.Common;
using Gecko;
using Gecko.Events;
using WebKit;

namespace App.Resources {
    public partial class PreviewPanel : UserControl {
        
        #region Private Functions

        /// <summary>
        /// Returns the url unchanged, with no encoding, when it starts with either of the two table
        /// prefixes. Any other url may gain a prefix, has its slashes fixed by
        /// Helper.CorrectSlashes and is then encoded if asked. A null url throws at StartsWith.
        /// </summary>
        private string NormalizeUrl( string url, bool encode ) {
            if (
                (!url.StartsWith(StringTable.ReadString(69520))) &&
                (!url.StartsWith(StringTable.ReadString(80865)))
               )
            {
                // Only a path that exists on disk as a file or a folder gets the prefix. A path
                // that does not exist still passes through CorrectSlashes.
                if (
                    (System.IO.File.Exists(url)) ||
                    (System.IO.Directory.Exists(url))
                   )
                {
                    url = StringTable.ReadString(71175) + url;
                }

                url = Helper.CorrectSlashes(url, true);
            }
            else
            {
                return url;
            }

            if (encode)
            {
                // Twelve substring replacements run in a fixed order, and each one works on the
                // output of the one before. Reordering them can change the result when a
                // replacement text contains a string that a later step searches for.
                url = url.Replace(StringTable.ReadString(201734), StringTable.ReadString(262298)).Replace(StringTable.ReadString(262305), StringTable.ReadString(262308)).Replace(StringTable.ReadString(8695), StringTable.ReadString(262315)).Replace(StringTable.ReadString(52614), StringTable.ReadString(262322)).Replace(StringTable.ReadString(10474), StringTable.ReadString(262329)).Replace(StringTable.ReadString(36571), StringTable.ReadString(262336)).Replace(StringTable.ReadString(26057), StringTable.ReadString(262343)).Replace(StringTable.ReadString(10477), StringTable.ReadString(262350)).Replace(StringTable.ReadString(194942), StringTable.ReadString(262357)).Replace(StringTable.ReadString(52655), StringTable.ReadString(262364)).Replace(StringTable.ReadString(262371), StringTable.ReadString(262374)).Replace(StringTable.ReadString(8877), StringTable.ReadString(262381));
            }

            return url;
        }

        /// <summary>
        /// Reads a list file from the application directory. Its first line becomes addressText,
        /// even when the method then returns false. Every later line is a file path relative to the
        /// application directory, and the result is true only if each of those files exists.
        /// Example: lines [address, a.htm, b.htm] with b.htm missing gives false, and a file with
        /// only the address line gives true. A missing or empty list file gives false.
        /// </summary>
        private bool ValidatePageList()
        {
            string[] files;
            bool retVal;
            int i;
            bool bValid;

            if (System.IO.File.Exists(System.IO.Path.Combine(MainForm.ApplicationDirectory, StringTable.ReadString(262388))))
            {
                files = System.IO.File.ReadAllLines(System.IO.Path.Combine(MainForm.ApplicationDirectory, StringTable.ReadString(262388)));
                if (files.Length > 0)
                {
                    retVal = true;

                    addressText = files[0];
                    for (i = 1; i < files.Length; i++)
                    {
                        bValid = System.IO.File.Exists(System.IO.Path.Combine(MainForm.ApplicationDirectory, files[i]));

                        // Works as a logical AND. Once retVal is false it stays false, but the
                        // loop still checks the remaining files.
                        retVal = (!retVal) ? false : bValid;
                    }

                    return retVal;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing while EngineInitialized is true. Otherwise it replaces the current browser
        /// control with a new one for the given engine, sets the toolbar to match, and shows the
        /// active editor's preview again. Any exception is caught and shown in a task dialog, not
        /// rethrown.
        /// </summary>
        private void InitializeEngine(PreviewBrowserEngine engine)
        {
            Exception exc;
            string t1;

            try
            {
                if (!EngineInitialized)
                {
                    // isAutoRefresh stays true from here until the new control is built and the
                    // pending messages are pumped.
                    isAutoRefresh = true;

                    // The old control must be unhooked and removed before the new one is docked
                    // into the same browserPanel.
                    DisposeBrowsers();

                    engineComboBox.Enabled = false;

                    // Under the Light license, any engine other than Internet Explorer is replaced
                    // by Internet Explorer after MainForm.RequireFullEdition is called. Its return
                    // value is not used.
                    if (
                        (branolix.LicenseManager.LicenseManager.Instance.Configuration == branolix.LicenseManager.LicenseConfiguration.Light) &&
                        (engine != PreviewBrowserEngine.InternetExplorer)
                       )
                    {
                        bool bDll = MainForm.RequireFullEdition();

                        engine = PreviewBrowserEngine.InternetExplorer;
                    }

                    // activeEngine is set before the control exists, so it names the engine that
                    // was asked for even if building it throws below.
                    activeEngine = engine;

                    switch (engine) 
                    {
                        case PreviewBrowserEngine.InternetExplorer:
                            /* Create Control first */
                            ieBrowser = new WebBrowser();
                            ieBrowser.Parent = browserPanel;
                            ieBrowser.Dock = DockStyle.Fill;
                            ieBrowser.WebBrowserShortcutsEnabled = true;

                            /* WireUp EventHandlers */
                            ieBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                            ieBrowser.StatusTextChanged += new EventHandler(HandleIeStatusChanged);
                            ieBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(HandleIeDocumentCompleted);
                            ieBrowser.Navigating += new WebBrowserNavigatingEventHandler(HandleIeNavigating);
                            ieBrowser.Navigated += new WebBrowserNavigatedEventHandler(HandleIeNavigated);
                            
                            compatModeLabel.Visible = true;
                            printButton.Enabled = true;
                            saveFileButton.Enabled = true;
                            applyOptionItem.Enabled = true;
                            engineComboBox.SelectedItem = ieEngineItem;
                            break;

                        case PreviewBrowserEngine.MozillaGecko:
                            /* Create Control first */
                            geckoBrowser = new GeckoWebBrowser();
                            geckoBrowser.Parent = browserPanel;
                            geckoBrowser.Dock = DockStyle.Fill;

                            geckoBrowser.NoDefaultContextMenu = true;

                            // The Gecko control first loads a fixed table address, and DoEvents
                            // pumps messages. Its handlers are attached only afterwards, so events
                            // raised during that pump reach none of this panel's handlers.
                            geckoBrowser.Navigate(StringTable.ReadString(20246));
                            Application.DoEvents();

                            /* WireUp EventHandlers */
                            geckoBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                            geckoBrowser.StatusTextChanged += new EventHandler(HandleGeckoStatusChanged);
                            geckoBrowser.DocumentCompleted += new EventHandler(HandlePreviewLoaded);
                            geckoBrowser.Navigating += new EventHandler<GeckoNavigatingEventArgs>(HandleGeckoNavigating);
                            geckoBrowser.Navigated += new EventHandler<GeckoNavigatedEventArgs>(HandleGeckoNavigated);
                            
                            // Each engine case turns the same toolbar items on or off: only
                            // Internet Explorer shows compatModeLabel, and WebKit turns off
                            // printing, saving and applyOptionItem.
                            compatModeLabel.Visible = false;
                            printButton.Enabled = true;
                            applyOptionItem.Enabled = true;
                            saveFileButton.Enabled = true;
                            engineComboBox.SelectedItem = geckoEngineItem;
                            break;

                        case PreviewBrowserEngine.WebKit:
                            /* Create Control first */
                            webKitBrowser = new WebKitBrowser();
                            webKitBrowser.Parent = browserPanel;
                            webKitBrowser.Dock = DockStyle.Fill;
                            // WebKit gets no StatusTextChanged handler here, and its
                            // DocumentCompleted goes to HandleEngineLoaded, not to a per-engine
                            // handler.
                            webKitBrowser.ContextMenu = null;

                            /* WireUp EventHandlers */
                            webKitBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(HandleEngineLoaded);
                            webKitBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                            webKitBrowser.Navigating += new WebBrowserNavigatingEventHandler(HandleWebKitNavigating);
                            webKitBrowser.Navigated += new WebBrowserNavigatedEventHandler(HandleWebKitNavigated);

                            compatModeLabel.Visible = false;
                            printButton.Enabled = false;
                            applyOptionItem.Enabled = false;
                            saveFileButton.Enabled = false;
                            engineComboBox.SelectedItem = webKitEngineItem;
                            break;
                    }

                    // Pumps pending messages so the new control finishes creating itself before
                    // isAutoRefresh is cleared and the preview is shown.
                    Application.DoEvents();

                    isAutoRefresh = false;

                    EngineInitialized = false;
                    if (mainForm != null)
                    {
                        if (this.Visible)
                        {
                            if (mainForm.ActiveMdiChild != null)
                            {
                                // The as cast yields null when the active MDI child is not an
                                // EditorFormBase, so ShowPreview can receive null on either
                                // branch.
                                ShowPreview(mainForm.ActiveMdiChild as EditorFormBase);
                            }
                            else
                            {
                                ShowPreview(null);
                            }

                        }
                    }
                }
            }
            catch (Exception surExc) 
            {
                exc = surExc;

                // The opening text of the message depends on the engine; the Internet Explorer
                // text is the default. Because engine may have been changed for the Light license,
                // the text follows the engine actually being built.
                t1 = StringTable.ReadString(237211);
                if (engine == PreviewBrowserEngine.MozillaGecko)
                {
                    t1 = StringTable.ReadString(262449);
                }
                if (engine == PreviewBrowserEngine.WebKit)
                {
                    t1 = StringTable.ReadString(262476);
                }

                branolix.Common.Gui.TaskDialog.MessageBox(
                    mainForm, 
                    Application.ProductName, 
                    ImageResources.strErrorInitBrowserEngine, 
                    t1 + StringTable.ReadString(10016) + exc.Message + StringTable.ReadString(262489) + ImageResources.strCheckForLatestBrowserEngine, 
                    branolix.Common.Gui.eTaskDialogButtons.OK,
                    branolix.Common.Gui.eSysIcons.Error
                    );
            }
        }

        /// <summary>
        /// Destroys Content
        /// </summary>
        private void DisposeBrowsers()
        {
            // Each handler is removed with a new delegate instance. This works because delegates
            // compare equal when they have the same target and method, so the old control no
            // longer calls into this panel.
            Exception exc;

            try
            {
                if (ieBrowser != null)
                {
                    /* remove EventHandlers */
                    ieBrowser.PreviewKeyDown -= new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                    ieBrowser.StatusTextChanged -= new EventHandler(HandleIeStatusChanged);
                    ieBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(HandleIeDocumentCompleted);
                    ieBrowser.Navigating -= new WebBrowserNavigatingEventHandler(HandleIeNavigating);
                    ieBrowser.Navigated -= new WebBrowserNavigatedEventHandler(HandleIeNavigated);

                    browserPanel.Controls.Remove(ieBrowser);
                    ieBrowser.Dispose();
                    // Fields are set to null so that later checks, such as the ones here and in
                    // HighlightElements, treat the engine as absent.
                    ieBrowser = null;
                }
                
                if (geckoBrowser != null)
                {
                    /* remove EventHandlers */
                    geckoBrowser.PreviewKeyDown -= new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                    geckoBrowser.StatusTextChanged -= new EventHandler(HandleGeckoStatusChanged);
                    geckoBrowser.DocumentCompleted -= new EventHandler(HandlePreviewLoaded);
                    geckoBrowser.Navigating -= new EventHandler<GeckoNavigatingEventArgs>(HandleGeckoNavigating);
                    geckoBrowser.Navigated -= new EventHandler<GeckoNavigatedEventArgs>(HandleGeckoNavigated);

                    browserPanel.Controls.Remove(geckoBrowser);
                    geckoBrowser.Dispose();
                    geckoBrowser = null;
                }

                if (webKitBrowser != null)
                {
                    /* remove EventHandlers */
                    webKitBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(HandleEngineLoaded);
                    webKitBrowser.PreviewKeyDown -= new PreviewKeyDownEventHandler(HandlePreviewKeyDown);
                    webKitBrowser.Navigating -= new WebBrowserNavigatingEventHandler(HandleWebKitNavigating);
                    webKitBrowser.Navigated -= new WebBrowserNavigatedEventHandler(HandleWebKitNavigated);

                    browserPanel.Controls.Remove(webKitBrowser);
                    webKitBrowser.Dispose();
                    webKitBrowser = null;
                }

                // Lets the removed controls finish their teardown messages before a new control is
                // created.
                Application.DoEvents();
            }
            catch (Exception surExc) 
            {
                exc = surExc;

                // Errors are shown in a plain MessageBox, not the task dialog used elsewhere, and
                // are not rethrown.
                DialogResult dlgRes = MessageBox.Show(StringTable.ReadString(262498)+
                    exc.Message);
            }
        }

        /// <summary>
        /// A width or height of zero or less means the pane should fill the navigator with no
        /// scrolling. Otherwise the pane gets a fixed size and the navigator scrolls. Example: (0,
        /// 768) gives fill mode, while (1024, 768) gives a fixed 1024x768 size with padding.
        /// lastWidth and lastHeight are stored in both cases.
        /// </summary>
        private void ResizeContent(
            int width,
            int height
            )
        {
            Point point;

            if ((height <= 0) || (width <= 0))
            {
                navigator.AutoScroll = false;

                browserPane.Dock = DockStyle.Fill;
            }
            else
            {
                point = new Point(browserPane.Location.X, browserPane.Location.Y);
                // With auto-centering on, the pane keeps its current location; otherwise it is
                // pinned to the top-left corner.
                if (!autoCenterItem.Checked)
                {
                    point = new Point(0, 0);
                }

                browserPane.Dock = DockStyle.None;
                browserPane.Location = point;
                browserPane.SetSizeWithPadding(
                    new Size(width, height)
                    );

                navigator.AutoScroll = true;
            }

            lastWidth = width;
            lastHeight = height;
        }

        /// <summary>
        /// With insert true, places a table separator and the snippet at a point six characters
        /// past the first match of a table marker, found in a lower-cased copy of the html. If the
        /// marker is not found, the html comes back unchanged. With insert false, removes every
        /// copy of the snippet.
        /// </summary>
        private string InjectIntoHead(string snippet, string html, bool insert)
        {
            int i;

            if (insert)
            {
                try
                {
                    if (html.ToLower().IndexOf(StringTable.ReadString(9701)) == -1)
                    {
                        i = -1;
                    }
                    else
                    {
                        // The index from the lower-cased copy is used on the original html. This
                        // holds while lower-casing keeps the string length the same.
                        i = html.ToLower().IndexOf(StringTable.ReadString(9701)) + 6;
                    }
                }
                catch
                {
                    // An exception during the search, for example a null html, is treated as
                    // marker not found.
                    i = -1;
                }

                if (i > -1)
                {
                    return html.Insert(i, StringTable.ReadString(8965) + snippet);
                }
                else
                {
                    return html;
                }
            }
            else
            {
                // String.Replace throws on an empty search string, so an empty snippet returns the
                // html as it is.
                if (snippet != string.Empty)
                {
                    return html.Replace(snippet, string.Empty);
                }
                else
                {
                    return html;
                }
            }
        }

        /// <summary>
        /// Gives every element with the given tag name a border in the colour chosen in
        /// borderColorPicker, written as an HTML colour string. Only the Internet Explorer and
        /// Gecko engines are handled; with WebKit active, nothing changes.
        /// </summary>
        private void HighlightElements(string tagName)
        {
            IHTMLDocument2 htmlDocument2;
            IHTMLElementCollection colElements;
            GeckoElementCollection colGecko;
            Exception exc;

            if (activeEngine == PreviewBrowserEngine.InternetExplorer)
            {
                if (ieBrowser.Document != null)
                {
                    htmlDocument2 = ieBrowser.Document.DomDocument as IHTMLDocument2;
                    if (htmlDocument2 != null)
                    {
                        colElements = htmlDocument2.all;
                        if (colElements != null)
                        {
                            // Walks every element in the document and compares tag names
                            // case-insensitively. No try block covers this path, so COM errors
                            // reach the caller.
                            foreach (IHTMLElement el1 in colElements)
                            {
                                if (el1.tagName.ToUpper() == tagName.ToUpper())
                                {
                                    el1.style.border = StringTable.ReadString(262561) + System.Drawing.ColorTranslator.ToHtml(borderColorPicker.SelectedColor);
                                }
                            }
                        }
                    }
                }
            }
            else 
                if (activeEngine == PreviewBrowserEngine.MozillaGecko)
            {
                try
                {
                    if (geckoBrowser.Document != null)
                    {
                        // Gecko finds elements by tag name itself and sets an attribute on each
                        // one, where the Internet Explorer path sets the style border property.
                        colGecko = geckoBrowser.Document.GetElementsByTagName(tagName);
                        if (colGecko != null)
                        {
                            foreach (GeckoElement el2 in colGecko)
                            {
                                el2.SetAttribute(StringTable.ReadString(10647), StringTable.ReadString(262582) + System.Drawing.ColorTranslator.ToHtml(borderColorPicker.SelectedColor));
                            }
                        }
                    }
                }
                catch (Exception surExc)
                {
                    // Only Gecko errors are caught, and they are shown to the user in a task
                    // dialog.
                    exc = surExc;

                    DialogResult dlgRes = branolix.Common.Gui.TaskDialog.MessageBox(
                        mainForm,
                        Application.ProductName,
                        ImageResources.strGeckoError,
                        exc.Message,
                        branolix.Common.Gui.eTaskDialogButtons.OK,
                        branolix.Common.Gui.eSysIcons.Error
                        );
                }
            }
        }


        #endregion

    }
}
