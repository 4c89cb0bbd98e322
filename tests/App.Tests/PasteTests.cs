using System.Net;
using System.Net.Sockets;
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
    }
}
