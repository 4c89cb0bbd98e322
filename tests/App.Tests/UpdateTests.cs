using System;
using System.Net;
using branolix.Common.Gui;
using UpdateService;
using Xunit;

namespace App.Tests
{
    public class UpdateTests
    {
        // Stands for the program's browser: UpdateSystem hands the page's address to its Navigate.
        class Browser
        {
            public string Url;
            public void Navigate(string url) { Url = url; }
        }

        [Fact]
        public void UpdateCheckShowsTheNewerVersionOffered()
        {
            using (var server = new UpdateServer(Ports.Free(), new Version(10, 4, 0)))
            {
                UpdateSystem.ServerUrl = server.Address;
                var browser = new Browser();
                Assert.True(UpdateSystem.NavigateUpdateSystem(browser, "app1", "10.3.2", 1, "en", "KEY", string.Empty));
                string page = new WebClient().DownloadString(browser.Url);
                Assert.Contains("Version 10.4.0 of app1 is available (you have 10.3.2)", page);

                UpdateSystem.NavigateUpdateSystem(browser, "app1", "10.4.0", 1, "en", "KEY", string.Empty);
                Assert.Contains("You have the latest version", new WebClient().DownloadString(browser.Url));
            }
        }

        [Fact]
        public void UnreachableUpdateServerIsReportedAndTheBrowserLeftAlone()
        {
            UpdateSystem.ServerUrl = "http://127.0.0.1:" + Ports.Free() + "/";
            var browser = new Browser();
            Assert.False(UpdateSystem.NavigateUpdateSystem(browser, "app1", "10.3.2", 1, "en", "KEY", string.Empty));
            Assert.Null(browser.Url);
        }
    }
}
