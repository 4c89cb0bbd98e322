// Stand-in for GeckoFX (no registry serves it; the Gecko engine is not rebuilt): a browser control that keeps the page it is sent to, reads a local page's text and raises the navigation events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Gecko.Events;

namespace Gecko
{
    public enum GeckoLoadFlags
    {
        None = 0,
        BypassCache = 0x100
    }

    /// <summary>Engine start-up: checks that the engine folder is there; nothing is loaded from it.</summary>
    public static class Xpcom
    {
        public static bool IsInitialized { get; private set; }

        public static void Initialize(string binDirectory)
        {
            if (!Directory.Exists(binDirectory))
                throw new DirectoryNotFoundException("Gecko engine folder not found: " + binDirectory);
            IsInitialized = true;
        }
    }

    /// <summary>Extra request headers handed to Navigate.</summary>
    public class GeckoMIMEInputStream
    {
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public void AddHeader(string name, string value) => Headers[name] = value;
    }

    public class GeckoNavigatedEventArgs : EventArgs
    {
        public GeckoNavigatedEventArgs(Uri uri) { Uri = uri; }

        public Uri Uri { get; }
    }

    public class GeckoWebBrowser : Control
    {
        private readonly List<Uri> history = new List<Uri>();
        private int position = -1;
        private int pending;

        public event EventHandler<GeckoNavigatingEventArgs> Navigating;
        public event EventHandler<GeckoNavigatedEventArgs> Navigated;
        public event EventHandler DocumentCompleted;
        public event EventHandler StatusTextChanged;

        public bool NoDefaultContextMenu { get; set; }
        public Uri Url { get; private set; } = new Uri("about:blank");
        public string StatusText { get; private set; } = string.Empty;
        /// <summary>The loaded page; null until one has loaded.</summary>
        public GeckoDocument Document { get; private set; }

        public void Navigate(string url) => Navigate(url, GeckoLoadFlags.None, null, null, null);

        /// <summary>Starts loading the page; the events follow once the caller's message is handled. False for an address that is no URL or local path.</summary>
        public bool Navigate(string url, GeckoLoadFlags loadFlags, string referrer, object postData, GeckoMIMEInputStream headers)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                return false;
            if (position + 1 < history.Count)
                history.RemoveRange(position + 1, history.Count - position - 1);
            history.Add(uri);
            position = history.Count - 1;
            Load(uri);
            return true;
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
            var navigating = new GeckoNavigatingEventArgs(uri);
            Navigating?.Invoke(this, navigating);
            if (navigating.Cancel)
                return;
            StatusText = uri.ToString();
            StatusTextChanged?.Invoke(this, EventArgs.Empty);
            Url = uri;
            Document = new GeckoDocument(ReadLocal(uri));
            Invalidate();
            Navigated?.Invoke(this, new GeckoNavigatedEventArgs(uri));
            DocumentCompleted?.Invoke(this, EventArgs.Empty);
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
            string title = Document?.Title;
            TextRenderer.DrawText(e.Graphics, (string.IsNullOrEmpty(title) ? "" : title + Environment.NewLine) + Url,
                Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

namespace Gecko.Events
{
    public class GeckoNavigatingEventArgs : CancelEventArgs
    {
        public GeckoNavigatingEventArgs(Uri uri) { Uri = uri; }

        public Uri Uri { get; }
    }
}
