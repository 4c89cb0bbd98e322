using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using DevComponents.DotNetBar;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Publish and Apply template name their working folder by a hidden string; read as empty (the
    /// blank table), each fails before deleting, and the folder that the name would have given stays.
    /// </summary>
    public class HiddenFolderNameTests : IDisposable
    {
        private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hiddenfoldernametests-" + Guid.NewGuid().ToString("N"));
        private readonly string site;
        private readonly MainForm form;
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

        public HiddenFolderNameTests()
        {
            LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
            site = Path.Combine(folder, "site");
            Directory.CreateDirectory(site);
            BlankStringTable.Hook();
            form = new MainForm(new string[0]);
            form.CurrentDocument.CreateProject(site, "Site");
        }

        public void Dispose()
        {
            dialogs.Dispose();
            LicenseInstance.SetValue(null, null);
            form.Instance.ReleaseMutex();
            form.Dispose();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private T Field<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public void PublishLeavesTheTempFolderAndLogsItsFailure()
        {
            string other = Path.Combine(Path.GetTempPath(), "other-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(other, "not the publishing folder's");
            try
            {
                Field<ButtonItem>("buttonItem106").RaiseClick();

                Assert.True(File.Exists(other));
                string prefix = ImageResources.strErrorPrefix + ": ";
                Assert.Equal(new[] { prefix + ImageResources.strCannotDeleteAndOrCreateDirectory + StringTable.ReadString(8695), prefix + ImageResources.strPublishingProcessFailed },
                    Field<RichTextBox>("logBox").Lines);
            }
            finally
            {
                File.Delete(other);
            }
        }

        [Fact]
        public void ApplyTemplateLeavesTheProjectAndReportsItsFailure()
        {
            string page = Path.Combine(site, "index.html");
            File.WriteAllText(page, "<html></html>");
            // A template of the gallery, checked, as the gallery loader lists it (its description
            // file is read by hidden names, 245628...).
            string template = Path.Combine(folder, "template");
            Directory.CreateDirectory(template);
            File.WriteAllText(Path.Combine(template, "template.xml"), "<template/>");
            Field<GalleryContainer>("bookmarkGallery").SubItems.Add(new ButtonItem { Tag = Path.Combine(template, "template.xml"), Checked = true });
            List<string> reported = new List<string>();
            dialogs.Press(Ui.Box, "&Yes", question => dialogs.Press(Ui.Box, "Cancel", error => reported.AddRange(Ui.FindAll<Label>(error).Select(l => l.Text))));

            Field<ButtonItem>("buttonItem024").RaiseClick();

            Assert.Equal("<html></html>", File.ReadAllText(page));
            Assert.Contains(reported, text => text.StartsWith(ImageResources.strErrorCopyingTemplate));
        }
    }
}
