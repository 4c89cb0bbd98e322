using System;
using System.Drawing;
using System.Windows.Forms;
using branolix.Webarchitect;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Resources
{
    /// <summary>
    /// Renders a page file off screen in the preview engine the settings choose and returns a
    /// thumbnail of the given size; null when the engine does not finish loading the page.
    /// </summary>
    internal static class BrowserSnapshot
    {
        private const int PageWidth = 1024;
        private const int PageHeight = 768;
        private const int TimeoutMilliseconds = 10000;

        public static Bitmap GetSnapshot(string file, int width, int height)
        {
            bool loaded = false;
            string url = new Uri(System.IO.Path.GetFullPath(file)).AbsoluteUri;
            Control browser;
            switch ((PreviewBrowserEngine)Settings.Default.PreviewBrowserEngine)
            {
                case PreviewBrowserEngine.MozillaGecko:
                    Gecko.GeckoWebBrowser gecko = new Gecko.GeckoWebBrowser();
                    gecko.DocumentCompleted += (s, e) => loaded = true;
                    gecko.Navigate(url);
                    browser = gecko;
                    break;
                case PreviewBrowserEngine.WebKit:
                    WebKit.WebKitBrowser webKit = new WebKit.WebKitBrowser();
                    webKit.DocumentCompleted += (s, e) => loaded = true;
                    webKit.Navigate(url);
                    browser = webKit;
                    break;
                default:
                    System.Windows.Forms.WebBrowser ie = new System.Windows.Forms.WebBrowser();
                    ie.ScrollBarsEnabled = false;
                    ie.ScriptErrorsSuppressed = true;
                    ie.DocumentCompleted += (s, e) => loaded = true;
                    ie.Navigate(url);
                    browser = ie;
                    break;
            }
            using (browser)
            {
                browser.Size = new Size(PageWidth, PageHeight);
                DateTime end = DateTime.Now.AddMilliseconds(TimeoutMilliseconds);
                while (!loaded && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                if (!loaded)
                    return null;

                using (Bitmap page = new Bitmap(PageWidth, PageHeight))
                {
                    browser.DrawToBitmap(page, new Rectangle(0, 0, PageWidth, PageHeight));
                    Bitmap thumbnail = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(thumbnail))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(page, 0, 0, width, height);
                    }
                    return thumbnail;
                }
            }
        }
    }
}
