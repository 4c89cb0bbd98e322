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
        private readonly List<Timer> timers = new List<Timer>();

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
            foreach (Timer timer in timers)
                timer.Stop();
            LicenseInstance.SetValue(null, null);
            form.Instance.ReleaseMutex();
            form.Dispose();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        private T Field<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>Presses the button of the message box that shows it (and the other button, if given); gives the texts of that box.</summary>
        private List<string> Answer(string buttonText, string besides = null)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != form).ToList())
                {
                    Button button = Ui.FindAll<Button>(box).FirstOrDefault(b => b.Text == buttonText);
                    if (button == null || (besides != null && !Ui.FindAll<Button>(box).Any(b => b.Text == besides)))
                        continue;
                    timer.Stop();
                    texts.AddRange(Ui.FindAll<Label>(box).Select(l => l.Text));
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
            return texts;
        }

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
            Answer("&Yes");
            List<string> reported = Answer("Cancel", "&Retry");

            Field<ButtonItem>("buttonItem024").RaiseClick();

            Assert.Equal("<html></html>", File.ReadAllText(page));
            Assert.Contains(reported, text => text.StartsWith(ImageResources.strErrorCopyingTemplate));
        }
    }
}
