// Stand-in for the maker's update server, which is not part of the program. UpdateSystem asks it
// for the pages it shows in the program's browser: "update?app=..&version=..&config=..&lang=..&key=.."
// answers whether a version newer than the one asked about is offered, "welcome?..." a welcome page.
// The version on offer is given when the service starts.
using System;
using System.Net;
using System.Text;
using System.Web;

namespace UpdateService
{
    public sealed class UpdateServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>The server's address, e.g. http://127.0.0.1:8790/.</summary>
        public string Address { get; }

        /// <summary>The newest version offered.</summary>
        public Version Offered { get; }

        public UpdateServer(int port, Version offered)
        {
            Offered = offered;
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
            string page = context.Request.Url.AbsolutePath.Trim('/');
            string app = HttpUtility.HtmlEncode(context.Request.QueryString["app"] ?? string.Empty);
            Version asked;
            int status = 200;
            string body;
            if (page == "update")
            {
                if (!Version.TryParse(context.Request.QueryString["version"] ?? string.Empty, out asked))
                {
                    status = 400;
                    body = "<p>No valid version was given.</p>";
                }
                else if (Offered > asked)
                    body = "<p class=\"update\">Version " + Offered + " of " + app + " is available (you have " + asked + ").</p>";
                else
                    body = "<p class=\"current\">You have the latest version of " + app + " (" + asked + ").</p>";
            }
            else if (page == "welcome")
                body = "<p>Welcome to " + app + ". The newest version is " + Offered + ".</p>";
            else
            {
                status = 404;
                body = "<p>Not found.</p>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Updates</title></head><body>" + body + "</body></html>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose() { listener.Close(); }

        /// <summary>Runs the service until it is stopped. Usage: UpdateService.exe [offered version, default 1.0.0] [port, default 8790]</summary>
        static void Main(string[] args)
        {
            Version offered = new Version(args.Length > 0 ? args[0] : "1.0.0");
            using (var service = new UpdateServer(args.Length > 1 ? int.Parse(args[1]) : 8790, offered))
            {
                Console.WriteLine("Update service at " + service.Address + ", offering version " + offered + " (Ctrl+C stops it)");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
