// Stand-in for the public paste service that PastebinApi talks to: a small HTTP server on this
// machine with the same form API (api/api_post.php creates a paste and answers its address,
// api/api_raw.php with show_paste answers its text, GET <key> or raw/<key> the raw text). Pastes
// are kept in memory while the service runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace PasteService
{
    public sealed class PasteServer : IDisposable
    {
        class Paste { public string Text, Owner; public bool Private; public DateTime Expires; }

        static readonly Dictionary<string, TimeSpan> Expiry = new Dictionary<string, TimeSpan>
        {
            { "N", TimeSpan.MaxValue }, { "10M", TimeSpan.FromMinutes(10) }, { "1H", TimeSpan.FromHours(1) },
            { "1D", TimeSpan.FromDays(1) }, { "1W", TimeSpan.FromDays(7) }, { "2W", TimeSpan.FromDays(14) },
            { "1M", TimeSpan.FromDays(30) }, { "6M", TimeSpan.FromDays(182) }, { "1Y", TimeSpan.FromDays(365) },
        };

        readonly Dictionary<string, Paste> pastes = new Dictionary<string, Paste>();
        readonly HttpListener listener = new HttpListener();
        readonly Random random = new Random();

        /// <summary>The address pastes are answered under, e.g. http://127.0.0.1:8089/.</summary>
        public string Address { get; }

        public PasteServer(int port)
        {
            Address = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Address);
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); listener.BeginGetContext(OnRequest, null); }
            catch (Exception) { return; } // stopped
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            int status = 200;
            string answer;
            lock (pastes)
            {
                if (context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
                    NameValueCollection form = HttpUtility.ParseQueryString(body);
                    if (path == "api/api_post.php") answer = Create(form);
                    else if (path == "api/api_raw.php") answer = Show(form);
                    else { status = 404; answer = "Not Found"; }
                }
                else
                {
                    Paste paste = Find(path.StartsWith("raw/") ? path.Substring(4) : path);
                    if (paste == null || paste.Private) { status = 404; answer = "Not Found"; }
                    else answer = paste.Text;
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        string Create(NameValueCollection form)
        {
            if (form["api_option"] != "paste") return "Bad API request, invalid api_option";
            if (string.IsNullOrEmpty(form["api_dev_key"])) return "Bad API request, invalid api_dev_key";
            if (string.IsNullOrEmpty(form["api_paste_code"])) return "Bad API request, api_paste_code was empty";
            string expire = form["api_paste_expire_date"] ?? "N";
            if (!Expiry.ContainsKey(expire)) return "Bad API request, invalid api_expire_date";
            string visibility = form["api_paste_private"] ?? "0";
            if (visibility != "0" && visibility != "1" && visibility != "2") return "Bad API request, invalid api_paste_private";
            string key;
            do { key = NewKey(); } while (pastes.ContainsKey(key));
            pastes[key] = new Paste
            {
                Text = form["api_paste_code"],
                Owner = form["api_user_key"] ?? string.Empty,
                Private = visibility == "2",
                Expires = Expiry[expire] == TimeSpan.MaxValue ? DateTime.MaxValue : DateTime.UtcNow + Expiry[expire],
            };
            return Address + key;
        }

        string Show(NameValueCollection form)
        {
            if (form["api_option"] != "show_paste") return "Bad API request, invalid api_option";
            if (string.IsNullOrEmpty(form["api_dev_key"])) return "Bad API request, invalid api_dev_key";
            Paste paste = Find(form["api_paste_key"] ?? string.Empty);
            if (paste == null || (paste.Private && paste.Owner != (form["api_user_key"] ?? string.Empty)))
                return "Bad API request, invalid permission to view this paste or invalid api_paste_key";
            return paste.Text;
        }

        Paste Find(string key)
        {
            Paste paste;
            if (!pastes.TryGetValue(key, out paste)) return null;
            if (paste.Expires > DateTime.UtcNow) return paste;
            pastes.Remove(key);
            return null;
        }

        string NewKey()
        {
            const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            var key = new StringBuilder();
            for (int i = 0; i < 8; i++) key.Append(letters[random.Next(letters.Length)]);
            return key.ToString();
        }

        public void Dispose() { listener.Close(); }

        /// <summary>Runs the service on the port given (default 8089) until it is stopped.</summary>
        static void Main(string[] args)
        {
            using (var service = new PasteServer(args.Length > 0 ? int.Parse(args[0]) : 8089))
            {
                Console.WriteLine("Paste service at " + service.Address + " (Ctrl+C stops it)");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
