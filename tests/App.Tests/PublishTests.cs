using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using App.Resources;
using branolix.Common.Ftp;
using WeOnlyDo.Client;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Publishing a site: the synchronisation plan (SyncPlanner, its recorded state and the conflict
    /// dialog) and the publishing steps of the main window, against the local vsftpd (127.0.0.1:2121)
    /// and sshd/SFTP (127.0.0.1:2222) of tests/ftp-servers.sh.
    /// </summary>
    public class PublishTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "publish-" + Guid.NewGuid().ToString("N"));
        private readonly string site;
        private FtpClient client;
        private string remote;
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

        public PublishTests()
        {
            site = Path.Combine(root, "site");
            Directory.CreateDirectory(site);
        }

        public void Dispose()
        {
            if (client != null && client.State != States.Disconnected)
            {
                client.WodFtpDLX.DeleteDirectory(remote);
                client.Disconnect();
            }
            Directory.Delete(root, true);
            dialogs.Dispose();
        }

        /// <summary>Connects as the publishing user and makes an empty remote folder for this test.</summary>
        private FtpDLX Connect(Protocols protocol = Protocols.FTP, int port = 2121)
        {
            client = new FtpClient();
            FtpProfile profile = new FtpProfile { ProfileName = "test", Host = "127.0.0.1", Port = port, UserName = "ftptest", Password = "ftptest-pass", Protocol = protocol };
            Assert.True(client.Connect(profile), client.ErrorMessage);
            remote = client.WodFtpDLX.RemotePath.TrimEnd('/') + "/pub-" + Guid.NewGuid().ToString("N") + "/";
            client.WodFtpDLX.MakeDir(remote);
            return client.WodFtpDLX;
        }

        private void Write(string name, string content) => File.WriteAllText(Path.Combine(site, name), content);

        /// <summary>
        /// The local site as the scan lists it: relative path and content hash (SyncPlanner.ScanLocalFiles
        /// itself makes the relative path with the hidden separator StringTable 20669).
        /// </summary>
        private List<ResourceEntry2> Local() => Directory.GetFiles(site).Select(f => new ResourceEntry2 { Tag = Path.GetFileName(f), Name = SyncPlanner.ComputeFileHash(f) }).ToList();

        private List<ResourceEntry2> Remote(FtpDLX ftp)
        {
            ftp.ListDir(remote);
            return SyncPlanner.CollectRemoteFiles(ftp.DirItems, string.Empty);
        }

        private static Dictionary<string, Alignment> Plan(SyncPlanner planner) => planner.Actions.ToDictionary(a => a.Tag, a => a.Location);

        /// <summary>A first publishing of a.html, b.html and c.html: all uploaded, then the state recorded.</summary>
        private string PublishOnce(FtpDLX ftp)
        {
            string state = Path.Combine(root, "site.sync");
            Write("a.html", "A"); Write("b.html", "B"); Write("c.html", "C");
            SyncPlanner first = new SyncPlanner(Local(), Remote(ftp), state);
            first.BuildActions();
            Assert.Equal(new[] { Alignment.One, Alignment.One, Alignment.One }, Plan(first).Values.ToArray());
            foreach (DetailedResourceEntry action in first.Actions)
                ftp.PutFile(Path.Combine(site, action.Tag), remote + action.Tag);
            // As the publishing worker does: each uploaded file gets the fingerprint the server lists.
            ftp.ListDir(remote);
            foreach (DetailedResourceEntry action in first.Actions)
                action.Path = SyncPlanner.ComputeFingerprint(ftp.DirItems.Single(i => i.Name == action.Tag));
            first.RecordState();
            return state;
        }

        [Fact]
        public void AChangedLocalSiteIsPlannedAsUploadsAndDeletes()
        {
            FtpDLX ftp = Connect();
            string state = PublishOnce(ftp);

            Write("a.html", "A changed"); Write("d.html", "D"); File.Delete(Path.Combine(site, "c.html"));
            SyncPlanner planner = new SyncPlanner(Local(), Remote(ftp), state);
            planner.BuildActions();

            Assert.Equal(new Dictionary<string, Alignment> { { "a.html", Alignment.One }, { "b.html", Alignment.Four }, { "c.html", Alignment.Zero }, { "d.html", Alignment.One } }, Plan(planner));
            Assert.Equal(SyncPlanner.ComputeFileHash(Path.Combine(site, "a.html")), planner.Actions.Single(a => a.Tag == "a.html").Name);

            // The next state forgets the deleted file.
            planner.RecordState();
            SyncPlanner next = new SyncPlanner(Local(), Remote(ftp), state);
            next.BuildActions();
            Assert.DoesNotContain("c.html", Plan(next).Keys);
        }

        [Fact]
        public void ServerChangesArePlannedAsConflicts()
        {
            FtpDLX ftp = Connect();
            string state = PublishOnce(ftp);

            // b.html changed on the server only, a.html on both sides.
            string changed = Path.Combine(root, "changed.html");
            File.WriteAllText(changed, "changed on the server");
            ftp.PutFile(changed, remote + "b.html");
            ftp.PutFile(changed, remote + "a.html");
            Write("a.html", "A changed");
            SyncPlanner planner = new SyncPlanner(Local(), Remote(ftp), state);
            planner.BuildActions();
            Assert.Equal(new Dictionary<string, Alignment> { { "a.html", Alignment.Three }, { "b.html", Alignment.Two }, { "c.html", Alignment.Four } }, Plan(planner));

            // The conflict dialog (ConflictResolutionForm.ShowConflictDialog) shows its choices
            // ImageResources.strConflictIgnore, strConflictOverwriteLocal and strConflictOverwriteRemote
            // blank: they are read under hidden names (StringTable 96668, 96758, 96809).
        }

        [Theory]
        [InlineData(Protocols.FTP, 2121)]
        [InlineData(Protocols.SFTP, 2222)]
        public void PublishingStepsUploadDeleteAndFetch(Protocols protocol, int port)
        {
            BlankStringTable.Hook();
            FtpDLX ftp = Connect(protocol, port);
            // The main window as far as its publishing steps use it (its Load stops on a hidden name).
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            RichTextBox log = new RichTextBox();
            typeof(MainForm).GetField("logBox", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, log);
            form.Ftp = client;
            form.CurrentDocument = (WebsiteProject)FormatterServices.GetUninitializedObject(typeof(WebsiteProject));
            form.CurrentDocument.generatedFiles = new List<string>();
            typeof(WebsiteProject).GetField("projectDirectory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form.CurrentDocument, site);
            string server = Path.Combine(root, "server.html");
            File.WriteAllText(server, "from the server");
            ftp.PutFile(server, remote + "news.html");
            ftp.PutFile(server, remote + "old.html");
            Write("index.html", "<p>home</p>");
            List<DetailedResourceEntry> files = new List<DetailedResourceEntry>();
            Action<string, Alignment> step = (tag, location) => typeof(MainForm).GetMethod("PublishWithRetry", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { files, new List<string>(), remote, site, new DetailedResourceEntry { Tag = tag, Location = location } });

            // The upload reaches the server; the step after it, AddParentPath, stops on the hidden
            // folder separator (StringTable 20669), and the failure box is passed with Ignore.
            dialogs.Press(typeof(Form), "Ignore");
            step("index.html", Alignment.One);
            // A dropped connection: Retry in the failure box reconnects and deletes the file.
            client.Disconnect();
            dialogs.Press(typeof(Form), "Retry");
            step("old.html", Alignment.Zero);
            step("news.html", Alignment.Two);
            Assert.Equal("from the server", File.ReadAllText(Path.Combine(site, "news.html")));
            ftp.ListDir(remote);
            Assert.Equal(new[] { "index.html", "news.html" }, ftp.DirItems.Select(i => i.Name).OrderBy(n => n));
            Assert.Contains("old.html", log.Text);

            // A failing step asks the user: Abort cancels the publishing.
            dialogs.Press(typeof(Form), "Abort");
            Exception error = Assert.Throws<TargetInvocationException>(() => step("old.html", Alignment.Zero)).InnerException;
            Assert.Equal(ImageResources.strPublishingWasCanceledByUser, error.Message);
        }

        [Fact]
        public void LoginListReturnsTheChosenAndTheNewLogins()
        {
            BlankStringTable.Hook();
            string file = Path.Combine(root, "skin.pref");
            File.WriteAllText(file, "anna:1111\nbob:2222\n");

            dialogs.WhenShown<LoginListForm>(form =>
            {
                Field<ListView>(form, "loginListView").Items[1].Selected = true;
                Press(form, "okButton");
            });
            Assert.Equal(new[] { "bob" }, LoginListForm.SelectLogins(null, file));

            // A new login: its name, then its password; it is saved with the hash of both.
            dialogs.WhenShown<LoginListForm>(form =>
            {
                dialogs.Press<branolix.Common.Gui.InputForm>("OK", input =>
                {
                    Ui.FindAll<TextBox>(input).Single().Text = "carl";
                    dialogs.Press<branolix.Common.Gui.InputForm>("OK", password => Ui.FindAll<TextBox>(password).Single().Text = "secret");
                });
                Field<DevComponents.DotNetBar.ButtonItem>(form, "addButton").RaiseClick();
                Field<ListView>(form, "loginListView").Items[2].Selected = true;
                Press(form, "okButton");
            });
            Assert.Equal(new[] { "carl" }, LoginListForm.SelectLogins(null, file));
            List<LoginEntry> saved = new LoginListForm().LoadEntries(file);
            Assert.Equal(new[] { "anna:1111", "bob:2222", "carl:" + branolix.Common.Helper.GetMD5Hash("carl:secret") }, saved.Select(e => e.Name + ":" + e.PasswordHash));

            // Deleting asks first; a login already listed is not added twice.
            dialogs.WhenShown<LoginListForm>(form =>
            {
                Field<ListView>(form, "loginListView").Items[1].Selected = true;
                dialogs.Press(Ui.Box, "&Yes");
                Field<DevComponents.DotNetBar.ButtonItem>(form, "deleteButton").RaiseClick();
                dialogs.Press<branolix.Common.Gui.InputForm>("OK", input =>
                {
                    Ui.FindAll<TextBox>(input).Single().Text = "anna";
                    // The error box; were it a password prompt, a second anna would be added.
                    dialogs.Press(typeof(Form), "OK", box => Array.ForEach(Ui.FindAll<TextBox>(box), t => t.Text = "pw"));
                });
                Field<DevComponents.DotNetBar.ButtonItem>(form, "addButton").RaiseClick();
                Press(form, "okButton");
            });
            Assert.Empty(LoginListForm.SelectLogins(null, file));
            Assert.Equal(new[] { "anna", "carl" }, new LoginListForm().LoadEntries(file).Select(e => e.Name));
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static void Press(Form form, string button) => Field<Button>(form, button).PerformClick();

    }
}
