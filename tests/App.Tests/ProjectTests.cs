using System;
using System.IO;
using System.Linq;
using App.Resources;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The project area's own classes that run without MainForm: the snippet file browser, the
    /// shell file operation, the recent-files lists and the style value split. Tests through
    /// WebsiteProject need MainForm, ContentElement and SharedTypes in the build (SaveProject also
    /// stops on hidden strings).
    /// </summary>
    public class ProjectTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "projecttests-" + Guid.NewGuid().ToString("N"));

        public ProjectTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private string MakeFile(string relative, string text = "x")
        {
            string path = Path.Combine(folder, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void FileBrowser_ListsFilteredFilesSelectsBackslashPathsAndFollowsDeletes()
        {
            MakeFile(@"common/a.xml");
            MakeFile(@"common/notes.txt");
            MakeFile(@"b.xml");
            using (FileBrowser browser = new FileBrowser(null))
            {
                // As SnippetEditorForm sets it up.
                browser.RootPath = folder;
                browser.FileExtensionFilter = "Code snippet files (*.xml)|*.xml";
                browser.SelectedPath = folder + @"\common";

                Assert.Equal(new[] { "common", "b.xml" }, browser.Nodes.Cast<Node>().Select(n => n.Text));
                Assert.Equal(new[] { "a.xml" }, browser.Nodes[0].Nodes.Cast<Node>().Select(n => n.Text));
                Assert.Equal(Path.Combine(folder, "common"), browser.SelectedPath);

                browser.SelectedPath = folder + @"\common\a.xml";
                Assert.Equal(Path.Combine(folder, "common", "a.xml"), browser.SelectedPath);

                // A deleted file leaves the tree on Update, and the selection falls back to the root.
                File.Delete(Path.Combine(folder, "common", "a.xml"));
                browser.Update();
                Assert.Empty(browser.Nodes[0].Nodes);
                Assert.Equal(folder, browser.SelectedPath);
            }
        }

        [Fact]
        public void ShellFileOperation_CopiesWildcardSourcesAndReplacesOnlyWithoutConfirmation()
        {
            MakeFile(@"dict/en.dic", "new");
            MakeFile(@"dict/en.aff", "new");
            string dest = Path.Combine(folder, "appdata", "dict");
            Directory.CreateDirectory(dest);
            File.WriteAllText(Path.Combine(dest, "en.dic"), "old");

            // Without FOF_NOCONFIRMATION an existing target is kept and the operation fails.
            ShellFileOperation asking = new ShellFileOperation();
            asking.Operation = ShellFileOperation.FileOperations.FO_COPY;
            asking.SourceFiles = new[] { Path.Combine(folder, "dict", "*.dic") };
            asking.DestFiles = new[] { dest };
            Assert.False(asking.DoOperation());
            Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "en.dic")));

            // As MainForm copies the dictionaries.
            ShellFileOperation fileop = new ShellFileOperation();
            fileop.Operation = ShellFileOperation.FileOperations.FO_COPY;
            fileop.SourceFiles = new[] { Path.Combine(folder, "dict", "*.*") };
            fileop.DestFiles = new[] { dest };
            fileop.OperationFlags = ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMMKDIR |
                ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMATION | ShellFileOperation.ShellFileOperationFlags.FOF_SILENT;
            Assert.True(fileop.DoOperation());
            Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "en.dic")));
            Assert.True(File.Exists(Path.Combine(dest, "en.aff")));
        }

        [Fact]
        public void ShellFileOperation_RenamesAndDeletesFilesAndFolders()
        {
            string page = MakeFile(@"site/page.html");
            ShellFileOperation rename = new ShellFileOperation();
            rename.Operation = ShellFileOperation.FileOperations.FO_RENAME;
            rename.SourceFiles = new[] { page };
            rename.DestFiles = new[] { Path.Combine(folder, "site", "index.html") };
            Assert.True(rename.DoOperation());
            Assert.Equal(new[] { "index.html" }, Directory.GetFiles(Path.Combine(folder, "site")).Select(Path.GetFileName));

            ShellFileOperation delete = new ShellFileOperation();
            delete.Operation = ShellFileOperation.FileOperations.FO_DELETE;
            delete.SourceFiles = new[] { Path.Combine(folder, "site") };
            Assert.True(delete.DoOperation());
            Assert.False(Directory.Exists(Path.Combine(folder, "site")));
            // A source that is gone makes the operation fail.
            Assert.False(delete.DoOperation());
        }

        [Fact]
        public void MruFilesManager_KeepsNamedEntriesDropsMissingOnesAndPutsTheLatestFirst()
        {
            string sample = MakeFile(@"Sample/Sample.wap");
            string other = MakeFile(@"Other/Other.wap");
            ItemPanel panel = new ItemPanel();
            MruFilesManager projects = new MruFilesManager(2, 70, panel, (s, e) => { });
            projects.RemoveNonExistingFiles = true;
            // The sample website is seeded as "name|path" on first start.
            projects.LoadFileListFromString("Sample|" + sample + "\n" + Path.Combine(folder, "gone.wap") + "\n" + other);

            Assert.Equal(new object[] { sample, other }, panel.Items.Cast<BaseItem>().Select(i => i.Tag));
            Assert.StartsWith("Sample", panel.Items[0].Text);

            projects.AddFile(other);
            projects.AddFile(Path.Combine(folder, "third.wap"));
            // At most two entries; a path added again moves up instead of repeating.
            Assert.Equal(new object[] { Path.Combine(folder, "third.wap"), other }, panel.Items.Cast<BaseItem>().Select(i => i.Tag));
            Assert.Equal(Path.Combine(folder, "third.wap") + "\n" + other, projects.SaveFileListToString());

            projects.RemoveItem(other);
            projects.ClearItems();
            Assert.Empty(panel.Items);
        }

        [Fact]
        public void CodecKeys_SplitsStyleLengthsIntoNumberAndUnit()
        {
            Assert.Equal("12.5", CodecKeys.GetValueFromStyleProperty("12.5em", true));
            Assert.Equal("em", CodecKeys.GetValueFromStyleProperty("12.5EM", false));
            // No length: the value stays whole and there is no unit.
            Assert.Equal("auto", CodecKeys.GetValueFromStyleProperty("auto", true));
            Assert.Equal(string.Empty, CodecKeys.GetValueFromStyleProperty("auto", false));
        }
    }
}
