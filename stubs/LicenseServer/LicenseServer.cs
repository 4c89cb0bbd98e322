// Stand-in for the licence server (activation of licence keys): it refuses every request.
// Run: mono stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe [address], the address being
// the program's LicenseServerUrl setting (default http://localhost:8731/).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
	public class LicenseServer : IDisposable
	{
		public const string Refusal = "refused: this licence server activates no key";

		private readonly HttpListener listener = new HttpListener();

		public LicenseServer(string address)
		{
			listener.Prefixes.Add(address);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				using (StreamReader reader = new StreamReader(context.Request.InputStream))
					reader.ReadToEnd();
				byte[] answer = Encoding.UTF8.GetBytes(Refusal);
				context.Response.StatusCode = 403;
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}

		public static void Main(string[] args)
		{
			string address = args.Length > 0 ? args[0] : "http://localhost:8731/";
			new LicenseServer(address);
			Console.WriteLine("Licence server stand-in on " + address + ", refusing every key.");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
