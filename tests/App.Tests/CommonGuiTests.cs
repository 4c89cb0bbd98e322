using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using branolix.Common.Gui;
using branolix.Common.Html;
using branolix.Common.OnlineFeedback;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using Xunit;

using static App.Tests.Ui;

namespace App.Tests
{
    public class CommonGuiTests : IDisposable
    {
        private readonly Dialogs dialogs = new Dialogs();

        public void Dispose() => dialogs.Dispose();

        [Fact]
        public void TaskDialogReturnsTheButtonPressed()
        {
            dialogs.Press(Box, "&Retry");
            DialogResult result = TaskDialog.MessageBox(null, "App", "Settings could not be read", "Try again?", eTaskDialogButtons.Retry | eTaskDialogButtons.Cancel, eSysIcons.Error);
            Assert.Equal(DialogResult.Retry, result);
        }

        [Fact]
        public void CommandBoxReturnsTheCommandIndexAndTheCheckBox()
        {
            dialogs.Press(Box, "Skip", form => FindAll<CheckBox>(form).Single().Checked = true);
            int index = TaskDialog.ShowCommandBox(null, "App", "Import failed", "x.html", "", "", "Skip all errors", "Retry|Skip|Stop", true, eSysIcons.Warning, eSysIcons.Warning);
            Assert.Equal(1, index);
            Assert.True(TaskDialog.VerificationChecked);

            dialogs.Press(Box, "Cancel");
            Assert.Equal(-1, TaskDialog.ShowCommandBox(null, "App", "Save changes?", "", "Save|Discard", true));
            Assert.False(TaskDialog.VerificationChecked);
        }

        [Fact]
        public void InputDialogReturnsTheTypedText()
        {
            string name = "new";
            dialogs.Press<InputForm>("OK", form => FindAll<TextBox>(form).Single().Text = "Home page");
            Assert.True(InputDialog.ShowDialog("Page name:", "Create new page", ref name));
            Assert.Equal("Home page", name);

            dialogs.Press<InputForm>("Cancel", form => FindAll<TextBox>(form).Single().Text = "changed");
            Assert.False(InputDialog.ShowDialog(null, "Page name:", "Create new page", ref name));
            Assert.Equal("Home page", name);
        }

        [Fact]
        public void InputDialogWithoutEmptyTextKeepsOkDisabledUntilTyped()
        {
            string title = "Old title";
            bool okEnabledWhenEmpty = true;
            dialogs.Press<InputForm>("OK", form =>
            {
                TextBox box = FindAll<TextBox>(form).Single();
                box.Text = string.Empty;
                okEnabledWhenEmpty = FindAll<Button>(form).Single(b => b.Text == "OK").Enabled;
                box.Text = "New title";
            });
            Assert.True(InputDialog.ShowDialog(null, "Display name", "Change display name", false, false, ref title));
            Assert.False(okEnabledWhenEmpty);
            Assert.Equal("New title", title);
        }

        private sealed class MainWindow : Form, ISingleInstanceForm
        {
            public string[] Received;
            public Thread ReceivedOn;
            public SingleInstance Instance { get; set; }

            public void SecondInstanceStarted(string[] args)
            {
                Received = args;
                ReceivedOn = Thread.CurrentThread;
            }
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheFirst()
        {
            using (MainWindow first = new MainWindow())
            using (MainWindow second = new MainWindow())
            {
                first.Instance = new SingleInstance(first, new string[0]);
                try
                {
                    second.Instance = new SingleInstance(second, new[] { "/tmp/index.html", "--no-splash" });
                    Assert.True(first.Instance.First);
                    Assert.False(second.Instance.First);

                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (first.Received == null && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(new[] { "/tmp/index.html", "--no-splash" }, first.Received);
                    Assert.Same(Thread.CurrentThread, first.ReceivedOn);
                    Assert.Null(second.Received);
                }
                finally
                {
                    first.Instance.ReleaseMutex();
                }
            }
        }

        [Fact]
        public void ErrorReportIsSentWithTheUsersTextAndTheLogFile()
        {
            string log = Path.GetTempFileName();
            File.WriteAllText(log, "stack trace line");
            HttpListener server = new HttpListener();
            string url = "http://127.0.0.1:" + FreePort() + "/";
            server.Prefixes.Add(url);
            server.Start();
            string body = null;
            Thread receiver = new Thread(() =>
            {
                HttpListenerContext context = server.GetContext();
                body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();
            });
            receiver.Start();
            try
            {
                OnlineFeedbackForm.ServerUrl = url;
                OnlineFeedbackForm.UserName = "Ann";
                dialogs.Press(Box, "OK");
                dialogs.Press<OnlineFeedbackForm>("Send", form => FindAll<TextBox>(form).Single(t => t.Multiline).Text = "Saved a page");
                OnlineFeedbackForm.SendErrorDialog("webeditor", "1.2.3", 2, "en", "KEY-1", "NullReferenceException", new[] { log });

                Assert.True(receiver.Join(10000));
                Assert.Contains("Saved a page", body);
                Assert.Contains("Ann", body);
                Assert.Contains("KEY-1", body);
                Assert.Contains("NullReferenceException", body);
                Assert.Contains("filename=" + Path.GetFileName(log), body);
                Assert.Contains("stack trace line", body);
            }
            finally
            {
                server.Stop();
                File.Delete(log);
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void ElementRangeIsTheContainersContentOrTheWholeElement()
        {
            string html = "<html><body><div id=\"main\"><p>old</p></div><br></body></html>";
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(html);
            HtmlNode container = document.GetElementbyId("main");

            int[] inner = HtmlHelper.GetHtmlElementRange(container, document, html, true);
            int[] outer = HtmlHelper.GetHtmlElementRange(container, document, html, false);

            Assert.Equal("<p>old</p>", html.Substring(inner[0], inner[1] - inner[0]));
            Assert.Equal("<div id=\"main\"><p>old</p></div>", html.Substring(outer[0], outer[1] - outer[0]));
            Assert.Empty(HtmlHelper.GetHtmlElementRange(document.DocumentNode.SelectSingleNode("//br"), document, html, true));
        }

        [Fact]
        public void CleanedHtmlIsLowerCaseAndClosesEmptyElementsOnlyForXhtml()
        {
            Assert.Equal("<p class=\"x\">a<br />b</p>", HtmlHelper.CleanHtmlCode("<P CLASS=x>a<BR>b</P>", true));
            Assert.Equal("<p class=x>a<br>b</p>", HtmlHelper.CleanHtmlCode("<P CLASS=x>a<BR>b</P>", false));
        }
    }
}
