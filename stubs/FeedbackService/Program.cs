// Stand-in for the maker's feedback and error-report server, which is not part of the program.
// It listens on this machine and stores each report it receives, as sent, in a folder.
// Usage: mono FeedbackService.exe [prefix, default http://127.0.0.1:8791/] [folder, default received]
using System;
using System.IO;
using System.Net;

namespace FeedbackService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8791/";
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "received");
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Storing reports sent to " + prefix + " in " + folder);
            for (int count = 1; ; count++)
            {
                HttpListenerContext context = listener.GetContext();
                if (context.Request.HttpMethod != "POST")
                {
                    context.Response.StatusCode = 405;
                    context.Response.Close();
                    continue;
                }
                // The content type comes first: it names the boundary of the multipart body.
                string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + count + ".txt");
                using (FileStream output = File.Create(file))
                {
                    StreamWriter header = new StreamWriter(output);
                    header.WriteLine("Content-Type: " + context.Request.ContentType);
                    header.WriteLine();
                    header.Flush();
                    context.Request.InputStream.CopyTo(output);
                }
                Console.WriteLine("Stored " + file);
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        }
    }
}
