// Stand-in for the online markup validation service that WebFormSubmitter posts a page to: a small
// HTTP server on this machine. It reads the multipart form (the page in the field "productid"),
// parses the page with HtmlAgilityPack and answers the XML the submitter reads: isvalid, the
// echoed licensekey and clientid, the errors as msgs/msg and the warnings as expmsgs/item (line,
// column, message, source, explanation, code; tabs and carriage returns escaped as /t/ and /r/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using HtmlAgilityPack;

namespace ValidationService
{
    public sealed class ValidationServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>The address to post pages to, e.g. http://127.0.0.1:8090/.</summary>
        public string Address { get; }

        public ValidationServer(int port)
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
            string answer;
            Match boundary = Regex.Match(context.Request.ContentType ?? string.Empty, "boundary=(.+)$");
            Dictionary<string, string> form = null;
            if (context.Request.HttpMethod == "POST" && boundary.Success)
                form = ReadForm(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd(), boundary.Groups[1].Value.Trim('"'));
            if (form == null || !form.ContainsKey("productid"))
            {
                context.Response.StatusCode = 400;
                answer = "A multipart form with the page in the field productid is expected.";
            }
            else
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                answer = Check(form);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>The form's fields by name; lines may end with CRLF or LF alone.</summary>
        static Dictionary<string, string> ReadForm(string body, string boundary)
        {
            var form = new Dictionary<string, string>();
            foreach (string part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                Match name = Regex.Match(part, "^\\r?\\nContent-Disposition: form-data; name=\"([^\"]*)\"[^\\n]*\\n(?:[^\\n]+\\n)*?\\r?\\n");
                if (!name.Success) continue;
                string value = part.Substring(name.Length);
                form[name.Groups[1].Value] = Regex.Replace(value, "\\r?\\n$", string.Empty);
            }
            return form;
        }

        static string Check(Dictionary<string, string> form)
        {
            var page = new HtmlDocument();
            page.LoadHtml(form["productid"]);
            var errors = new List<string[]>();
            var warnings = new List<string[]>();
            if (!Regex.IsMatch(form["productid"], "^\\s*<!DOCTYPE", RegexOptions.IgnoreCase))
                warnings.Add(new[] { "1", "1", "No DOCTYPE found.", string.Empty, "The page does not start with a document type declaration.", "NoDoctype" });
            foreach (HtmlParseError error in page.ParseErrors)
            {
                var issue = new[] { error.Line.ToString(), error.LinePosition.ToString(), error.Reason, error.SourceText, string.Empty, error.Code.ToString() };
                if (error.Code == HtmlParseErrorCode.EndTagNotRequired || error.Code == HtmlParseErrorCode.CharsetMismatch) warnings.Add(issue);
                else errors.Add(issue);
            }

            var answer = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(answer, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("branolix");
                xml.WriteElementString("isvalid", (errors.Count == 0).ToString().ToLowerInvariant());
                xml.WriteElementString("licensekey", form.ContainsKey("licensekey") ? form["licensekey"] : string.Empty);
                xml.WriteElementString("clientid", form.ContainsKey("clientid") ? form["clientid"] : string.Empty);
                WriteIssues(xml, "msgs", "msg", "displayid", errors);
                WriteIssues(xml, "expmsgs", "item", "productversionid", warnings);
                xml.WriteEndElement();
            }
            return answer.ToString();
        }

        static void WriteIssues(XmlWriter xml, string list, string element, string columnName, List<string[]> issues)
        {
            xml.WriteStartElement(list);
            foreach (string[] issue in issues)
            {
                xml.WriteStartElement(element);
                xml.WriteElementString("englishdepartment", issue[0]);
                xml.WriteElementString(columnName, issue[1]);
                xml.WriteElementString("displaydatetime", Escape(issue[2]));
                xml.WriteElementString("subject", issue[3]);
                xml.WriteElementString("body", issue[4]);
                xml.WriteElementString("link", Escape(issue[5]));
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        static string Escape(string text) { return text.Replace("\t", "/t/").Replace("\r", "/r/"); }

        public void Dispose() { listener.Close(); }

        /// <summary>Runs the service on the port given (default 8090) until it is stopped.</summary>
        static void Main(string[] args)
        {
            using (var service = new ValidationServer(args.Length > 0 ? int.Parse(args[0]) : 8090))
            {
                Console.WriteLine("Validation service at " + service.Address + " (Ctrl+C stops it)");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
