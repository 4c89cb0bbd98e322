using System;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// A document window of the main form that shows a web page (the welcome and update pages,
    /// links opened inside the program, the SEO report) in the WinForms browser. The extra mouse
    /// buttons go back and forward.
    /// </summary>
    public class BrowserForm : EditorFormBase
    {
        private readonly System.Windows.Forms.WebBrowser webView;
        private HotkeyMessageFilter mouseButtons;

        public BrowserForm(MainForm owner)
        {
            webView = new System.Windows.Forms.WebBrowser();
            webView.Dock = DockStyle.Fill;
            webView.ScriptErrorsSuppressed = true;
            webView.DocumentTitleChanged += (s, e) => Text = webView.DocumentTitle;
            webView.DocumentCompleted += OnDocumentCompleted;
            Controls.Add(webView);
            Text = string.Empty;
            MdiParent = owner;

            EventHandler back = (s, e) => webView.GoBack();
            EventHandler forward = (s, e) => webView.GoForward();
            mouseButtons = new HotkeyMessageFilter(this, ref back, ref forward);
            Activated += (s, e) => Application.AddMessageFilter(mouseButtons);
            Deactivate += (s, e) => Application.RemoveMessageFilter(mouseButtons);
            FormClosed += (s, e) => Application.RemoveMessageFilter(mouseButtons);
        }

        /// <summary>The browser control, under each name the callers use.</summary>
        public System.Windows.Forms.WebBrowser WebView { get { return webView; } }
        public System.Windows.Forms.WebBrowser WebBrowser { get { return webView; } }
        public System.Windows.Forms.WebBrowser Browser { get { return webView; } }
        /// <summary>The page's printing commands (page setup, print, print preview).</summary>
        public System.Windows.Forms.WebBrowser CodeEditor { get { return webView; } }

        public bool Modified { get; set; }
        public bool OpenedFromLink { get; set; }
        public bool ShowInTab { get; set; }
        /// <summary>When set, each loaded page is scrolled to its end (a log that grows).</summary>
        public bool ScrollToBottomEnabled { get; set; }

        public void Navigate(string url)
        {
            webView.Navigate(url);
        }

        public void ShowWindow()
        {
            Show();
            Activate();
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (ScrollToBottomEnabled && webView.Document != null && webView.Document.Body != null)
                webView.Document.Window.ScrollTo(0, webView.Document.Body.ScrollRectangle.Height);
        }
    }
}
