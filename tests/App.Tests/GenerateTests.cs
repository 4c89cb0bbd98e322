using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using branolix.Webarchitect.Content;
using DevComponents.AdvTree;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// A project of two pages on a layout of the project's template, generated into a folder.
    /// </summary>
    public class GenerateTests : IDisposable
    {
        private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "generatetests-" + Guid.NewGuid().ToString("N"));

        public GenerateTests()
        {
            LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            LicenseInstance.SetValue(null, null);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void TwoPagesAreGeneratedIntoTheLayoutOfTheTemplate()
        {
            BlankStringTable.Hook();
            MainForm form = new MainForm(new string[0]);
            // Answers the message boxes of the run.
            Ui.Dialogs dialogs = new Ui.Dialogs();
            dialogs.EachShown(Ui.Box, box => box.Close());
            try
            {
                WebsiteProject project = form.CurrentDocument;
                string site = Path.Combine(folder, "site");
                Directory.CreateDirectory(site);
                project.CreateProject(site, "Site");

                // The template as ApplyTemplate leaves it: its layout file in the project's skin
                // folder (SkinName and the folder below it are hidden, 203363 and 205209, so that
                // is the project folder), and the layouts as ProjectFile.Load reads them (its
                // element names are hidden, 197613, 245910...).
                File.WriteAllText(Path.Combine(Path.Combine(Path.Combine(project.ProjectDirectory, project.SkinName), StringTable.ReadString(205209)), "layout.html"),
                    "<html><head><title>Site</title></head><body><div id=\"main\"></div><p id=\"footer\">Footer</p></body></html>");
                PageResources layout = new PageResources { FilePath = "Default", SourceUrl = "layout.html" };
                layout.Entries.Add(new ResourceEntry { Path = "main", Label = "#main", IsLoaded = true });
                project.Layouts.Documents.Add(layout);

                // Pages as the new-page command adds them, each saved as its editor saves it.
                foreach (string name in new[] { "One", "Two" })
                {
                    Node node = project.AddPageNode(project.RootNode, StringTable.ReadString(205170), name);
                    WebPage page = (WebPage)node.DataKey;
                    page.Copyright = "Default";
                    page.Markup = new ErrorReport();
                    ContentElement element = new ContentElement { Key = StringTable.ReadString(27444), Name = "Text", Container = "main" };
                    element.UpdateProperty("htmldisplay", "<p>Welcome to " + name + "</p>");
                    page.Elements.Add(element);
                    Assert.True(page.SaveToFile(Path.Combine(project.ProjectDirectory, project.GetNodePath(node))));
                }

                // As PublishToFolder runs it, into the folder the user picked.
                string target = Path.Combine(folder, "out");
                Directory.CreateDirectory(target);
                Assert.True(project.GenerateWebsite(target));
                string[] pages = { Path.Combine(target, "one"), Path.Combine(target, "two") };
                Assert.Equal(pages, Directory.GetFiles(target).OrderBy(f => f));
                Assert.All(pages, page => Assert.Contains("<div id=\"main\"><p>Welcome to ", File.ReadAllText(page)));

                // The page in the editor, as the preview generates it.
                foreach (Node node in project.RootNode.Nodes)
                    project.GeneratePage((WebPage)node.DataKey, target, target, true, false);
                Assert.EndsWith("<div id=\"main\"><p>Welcome to One</p><script type=\"text/javascript\">if(o)o.rng();</script></div><p id=\"footer\">Footer</p></body></html>", File.ReadAllText(pages[0]));
                Assert.Contains("<div id=\"main\"><p>Welcome to Two</p>", File.ReadAllText(pages[1]));
            }
            finally
            {
                form.Instance.ReleaseMutex();
                form.Dispose();
                dialogs.Dispose();
            }
        }
    }
}
