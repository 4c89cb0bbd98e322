using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using App.Resources;
using Xunit;

namespace App.Tests
{
    public class LinkCheckTests
    {
        static object Call(MainForm form, string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        static void Set(MainForm form, string field, object value)
        {
            typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        // A page with a working and a broken link on a server on this machine, and a working and a
        // broken link to files beside the page: the check tells each link's status.
        [Fact]
        public void LinksOfAPageAreCheckedOnTheServerAndOnDisk()
        {
            BlankStringTable.Hook();
            string folder = Path.Combine(Path.GetTempPath(), "linkcheck-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "local.html"), "<p>here</p>");
            string site = "http://127.0.0.1:" + Ports.Free() + "/";
            string page = "<html><body><a href=\"" + site + "ok.html\">ok</a><a href=\"" + site + "missing.html\">broken</a>"
                + "<a href=\"local.html\">local</a><a href=\"gone.html\">gone</a></body></html>";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(site);
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            byte[] body = Encoding.UTF8.GetBytes(page);
                            context.Response.StatusCode = context.Request.Url.AbsolutePath == "/ok.html" ? 200 : 404;
                            if (context.Request.HttpMethod != "HEAD") context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { } // stopped
                }) { IsBackground = true }.Start();

                var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
                var links = new List<MatchResult>();
                var document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(page);
                foreach (HtmlAgilityPack.HtmlNode anchor in document.DocumentNode.SelectNodes("//a"))
                {
                    object[] args = { anchor, "href", links };
                    Call(form, "CollectLinkAttribute", args);
                    links = (List<MatchResult>)args[2];
                }
                Set(form, "documents", links);
                Set(form, "documentDirectory", folder);
                var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                Call(form, "OnCheckLinksDoWork", worker, new DoWorkEventArgs(null));

                Assert.Equal(new[] { 200, 0, 200, 404 }, links.ConvertAll(l => l.Length).ToArray());
            }
        }
    }
}
