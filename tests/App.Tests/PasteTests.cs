using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using App.Resources;
using PasteService;
using Xunit;

namespace App.Tests
{
    internal static class Ports
    {
        internal static int Free()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    public class PasteTests
    {
        [Fact]
        public void CreatedPasteIsStoredUnderTheAddressTheServiceAnswers()
        {
            using (var service = new PasteServer(Ports.Free()))
            {
                PastebinApi.ServiceAddress = service.Address;
                string code = "<p class=\"a\">Tom & Jerry = 100%</p>";
                string url = PastebinApi.CreatePaste(string.Empty, code, PastebinApi.PasteFormat.html5, PastebinApi.PasteExpiration.TenMinutes, true);
                Assert.StartsWith(service.Address, url);
                Assert.Equal(code, PastebinApi.PostRequest(url.Substring(service.Address.Length), string.Empty));
            }
        }

        [Fact]
        public void PasteFromPastebinInsertsAPasteFetchedFromTheService()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PasteTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string page = Path.Combine(folder, "page.html");
            File.WriteAllText(page, string.Empty);
            List<string> placed = new List<string>();
            using (var service = new PasteServer(Ports.Free()))
            {
                PastebinApi.ServiceAddress = service.Address;
                string url = PastebinApi.CreatePaste(string.Empty, "<p>From the paste</p>", PastebinApi.PasteFormat.html5, PastebinApi.PasteExpiration.TenMinutes, true);
                MainForm form = Ui.Start(placed);
                try
                {
                    using (Ui.Dialogs dialogs = new Ui.Dialogs())
                    {
                        SourceEditorForm editor = form.ActivateOrOpenDocument(page);
                        dialogs.Press<branolix.Common.Gui.InputForm>("OK", input => Ui.FindAll<TextBox>(input)[0].Text = url);
                        form.Ribbon.Items.OfType<DevComponents.DotNetBar.RibbonTabItem>().SelectMany(t => t.Panel.Controls.OfType<DevComponents.DotNetBar.RibbonBar>()).SelectMany(b => b.Items.Cast<DevComponents.DotNetBar.BaseItem>()).First(i => i.Name == "buttonItem104").RaiseClick();
                        Assert.Equal("<p>From the paste</p>", editor.Editor.Document.Text);
                    }
                }
                finally
                {
                    form.Instance.ReleaseMutex();
                    form.Dispose();
                    placed.ForEach(File.Delete);
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
