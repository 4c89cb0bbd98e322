// Stand-in for WebKit.NET (no registry serves it; the WebKit engine is not rebuilt): a browser control that keeps the page it is sent to, reads a local page's text and raises the navigation events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace WebKit
{
    public class WebKitBrowser : Control
    {
        private static readonly Regex TitlePattern = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly List<Uri> history = new List<Uri>();
        private int position = -1;
        private int pending;

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserNavigatedEventHandler Navigated;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public Version Version => GetType().Assembly.GetName().Version;
        /// <summary>Sent as the User-Agent of later requests (kept only: this stand-in requests nothing).</summary>
        public string UserAgent { get; set; } = string.Empty;
        public Uri Url { get; private set; } = new Uri("about:blank");
        /// <summary>The loaded page's text: a local file's content, empty for other addresses.</summary>
        public string DocumentText { get; private set; } = string.Empty;
        public string DocumentTitle { get; private set; } = string.Empty;

        /// <summary>Starts loading the page; the events follow once the caller's message is handled.</summary>
        public void Navigate(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                throw new UriFormatException("Not a URL or absolute path: " + url);
            if (position + 1 < history.Count)
                history.RemoveRange(position + 1, history.Count - position - 1);
            history.Add(uri);
            position = history.Count - 1;
            Load(uri);
        }

        public void GoBack()
        {
            if (position > 0)
                Load(history[--position]);
        }

        public void GoForward()
        {
            if (position + 1 < history.Count)
                Load(history[++position]);
        }

        /// <summary>Drops a load that has not run yet.</summary>
        public void Stop() => pending++;

        private void Load(Uri uri)
        {
            int ticket = ++pending;
            SendOrPostCallback run = _ => { if (ticket == pending) Complete(uri); };
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                context.Post(run, null);
            else
                run(null);
        }

        private void Complete(Uri uri)
        {
            var navigating = new WebBrowserNavigatingEventArgs(uri, string.Empty);
            Navigating?.Invoke(this, navigating);
            if (navigating.Cancel)
                return;
            Url = uri;
            DocumentText = ReadLocal(uri);
            Match title = TitlePattern.Match(DocumentText);
            DocumentTitle = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : string.Empty;
            Invalidate();
            Navigated?.Invoke(this, new WebBrowserNavigatedEventArgs(uri));
            DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(uri));
        }

        private static string ReadLocal(Uri uri)
        {
            try
            {
                return uri.IsFile && File.Exists(uri.LocalPath) ? File.ReadAllText(uri.LocalPath) : string.Empty;
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, (DocumentTitle.Length == 0 ? "" : DocumentTitle + Environment.NewLine) + Url,
                Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
