using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using branolix.Common.Ftp;
using WeOnlyDo.Client;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// FtpClient against the local vsftpd (127.0.0.1:2121) and sshd/SFTP (127.0.0.1:2222) that
    /// tests/ftp-servers.sh starts, with its user ftptest.
    /// </summary>
    public class FtpTests : IDisposable
    {
        private readonly string local = Path.Combine(Path.GetTempPath(), "ftptests-" + Guid.NewGuid().ToString("N"));

        public FtpTests()
        {
            Directory.CreateDirectory(local);
        }

        public void Dispose()
        {
            Directory.Delete(local, true);
        }

        private static FtpProfile Profile(Protocols protocol, int port, string password = "ftptest-pass")
        {
            FtpProfile profile = new FtpProfile();
            profile.ProfileName = protocol.ToString();
            profile.Host = "127.0.0.1";
            profile.Port = port;
            profile.UserName = "ftptest";
            profile.Password = password;
            profile.Protocol = protocol;
            return profile;
        }

        private string LocalFile(string relativePath, string content)
        {
            string path = Path.Combine(local, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        private static List<string> Names(FtpClient client, string remoteDir)
        {
            client.WodFtpDLX.ListDir(remoteDir);
            return client.WodFtpDLX.DirItems.Select(i => i.Name + (i.Type == DirItemTypes.Directory ? "/" : "")).OrderBy(n => n).ToList();
        }

        [Fact]
        public void UploadsListsDownloadsRenamesAndDeletesOverFtp()
        {
            FtpClient client = new FtpClient();
            List<string> log = new List<string>();
            client.FtpLog += (s, e) => log.Add(e.LogEntry);
            Assert.True(client.Connect(Profile(Protocols.FTP, 2121)), client.ErrorMessage);
            string run = "run-" + Guid.NewGuid().ToString("N");
            string remote = client.WodFtpDLX.RemotePath.TrimEnd('/') + "/" + run;
            try
            {
                LocalFile(run + "/assets/style.css", "body{}");
                LocalFile(run + "/assets/img/logo.txt", "logo");
                Assert.True(client.UploadFolder(Path.Combine(local, run), client.WodFtpDLX.RemotePath, true, true), client.ErrorMessage);
                List<string> files = new List<string> { LocalFile("pages/index.html", "<p>home</p>"), LocalFile("pages/about.html", "<p>about</p>") };
                Assert.True(client.UploadFiles(files, remote + "/", true), client.ErrorMessage);

                Assert.Equal(new[] { "about.html", "assets/", "index.html" }, Names(client, remote));
                Assert.Equal(new[] { "img/", "style.css" }, Names(client, remote + "/assets"));
                Assert.Contains("STOR " + remote + "/index.html", log);

                string copy = Path.Combine(local, "copy.html");
                Assert.True(client.DownloadFile(remote + "/index.html", copy), client.ErrorMessage);
                Assert.Equal("<p>home</p>", File.ReadAllText(copy));
                Assert.True(client.DownloadFolder(Path.Combine(local, "back"), remote + "/assets", true, true), client.ErrorMessage);
                Assert.Equal("logo", File.ReadAllText(Path.Combine(local, "back", "assets", "img", "logo.txt")));

                client.WodFtpDLX.Rename(remote + "/about.html", remote + "/contact.html");
                client.WodFtpDLX.DeleteFile(remote + "/index.html");
                Assert.Equal(new[] { "assets/", "contact.html" }, Names(client, remote));

                // A session opened with a start folder stands in it (publishing checks this).
                FtpProfile startIn = Profile(Protocols.FTP, 2121);
                startIn.StartFolder = remote + "/assets";
                FtpClient second = new FtpClient();
                Assert.True(second.Connect(startIn), second.ErrorMessage);
                Assert.EndsWith(startIn.StartFolder, second.WodFtpDLX.RemotePath);
                second.Disconnect();
            }
            finally
            {
                client.WodFtpDLX.DeleteDirectory(remote);
                client.Disconnect();
            }
            Assert.Equal(States.Disconnected, client.State);
        }

        [Fact]
        public void TheBrowserRenamesTheSelectedFileToTheTypedName()
        {
            FtpClient client = new FtpClient();
            Assert.True(client.Connect(Profile(Protocols.FTP, 2121)), client.ErrorMessage);
            string remote = client.WodFtpDLX.RemotePath.TrimEnd('/') + "/rename-" + Guid.NewGuid().ToString("N");
            BrowserControl browser = new BrowserControl();
            Ui.Dialogs dialogs = new Ui.Dialogs();
            try
            {
                client.WodFtpDLX.MakeDir(remote);
                client.WodFtpDLX.PutFile(LocalFile("about.html", "about"), remote + "/about.html");
                browser.SetFtpClient(client);
                // Mono's ListView lists its selected rows only once it has a window handle.
                Assert.NotEqual(IntPtr.Zero, browser.Handle);
                browser.SelectedPath = remote;
                ListView list = (ListView)typeof(BrowserControl).GetField("fileList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser);
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "about.html").Selected = true;

                dialogs.Press<branolix.Common.Gui.InputForm>("OK", input => Ui.FindAll<TextBox>(input)[0].Text = "contact.html");
                typeof(BrowserControl).GetMethod("OnRenameClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(browser, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "contact.html" }, Names(client, remote));
            }
            finally
            {
                dialogs.Dispose();
                browser.Dispose();
                client.WodFtpDLX.DeleteDirectory(remote);
                client.Disconnect();
            }
        }

        [Fact]
        public void UploadsAndListsOverSftp()
        {
            FtpClient client = new FtpClient();
            Assert.True(client.Connect(Profile(Protocols.SFTP, 2222)), client.ErrorMessage);
            string remote = client.WodFtpDLX.RemotePath.TrimEnd('/') + "/sftp-" + Guid.NewGuid().ToString("N");
            try
            {
                string site = Path.GetDirectoryName(LocalFile("site/index.html", "<p>sftp</p>"));
                LocalFile("site/css/main.css", "p{}");
                Assert.True(client.UploadFolder(site, remote, false, false), client.ErrorMessage);
                Assert.True(client.UploadFiles(new List<string> { LocalFile("extra.txt", "x") }, remote, false), client.ErrorMessage);
                Assert.Equal(new[] { "css/", "extra.txt", "index.html" }, Names(client, remote));
                Assert.True(client.DownloadFiles(new List<string> { remote + "/index.html" }, local, false), client.ErrorMessage);
                Assert.Equal("<p>sftp</p>", File.ReadAllText(Path.Combine(local, "index.html")));
            }
            finally
            {
                client.WodFtpDLX.DeleteDirectory(remote);
                client.Disconnect();
            }
        }

        [Fact]
        public void AFailedLoginLeavesTheClientDisconnectedWithTheReason()
        {
            FtpClient client = new FtpClient();
            Assert.False(client.Connect(Profile(Protocols.FTP, 2121, "wrong")));
            Assert.Equal(States.Disconnected, client.State);
            Assert.NotEqual(string.Empty, client.ErrorMessage);

            FtpProfile missingFolder = Profile(Protocols.SFTP, 2222);
            missingFolder.StartFolder = "/no/such/folder";
            Assert.False(client.Connect(missingFolder));
            Assert.Equal(States.Disconnected, client.State);
        }

        [Fact]
        public void TransfersNeedAConnection()
        {
            FtpClient client = new FtpClient();
            Assert.False(client.UploadFiles(new List<string> { LocalFile("a.txt", "a") }, "/", false));
            Assert.Equal(Localization.NotConnected, client.ErrorMessage);
            Assert.False(client.DownloadFile("/a.txt", Path.Combine(local, "a2.txt")));
        }

        [Fact]
        public void WithoutSecureFtpOnlyPlainFtpConnects()
        {
            FtpClient client = new FtpClient();
            client.SecureFtp = false;
            Assert.False(client.Connect(Profile(Protocols.SFTP, 2222)));
            Assert.Equal(Localization.ProtocolNotAvailable, client.ErrorMessage);
            Assert.Equal(States.Disconnected, client.State);
        }

        [Fact]
        public void ProfilesSurviveSavingAndLoading()
        {
            FtpClient client = new FtpClient();
            FtpProfile sftp = Profile(Protocols.SFTP, 2222);
            sftp.StartFolder = "/www";
            client.Profiles.Add(Profile(Protocols.FTP, 0));
            client.Profiles.Add(sftp);

            FtpClient loaded = new FtpClient();
            loaded.LoadProfiles(client.SaveProfiles());
            Assert.Equal(2, loaded.Profiles.Count);
            FtpProfile back = loaded.Profiles[1];
            Assert.Equal(new object[] { "SFTP", "127.0.0.1", 2222, "ftptest", "ftptest-pass", Protocols.SFTP, "/www" },
                new object[] { back.ProfileName, back.Host, back.Port, back.UserName, back.Password, back.Protocol, back.StartFolder });
            Assert.True(loaded.IsProfileComplete(back));
            back.Host = " ";
            Assert.False(loaded.IsProfileComplete(back));
        }
    }
}
