using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using branolix.Webarchitect.Content;
using Xunit;

using static App.Tests.Ui;

namespace App.Tests
{
    public class ContentTests : IDisposable
    {
        private readonly Dialogs dialogs = new Dialogs();

        public void Dispose() => dialogs.Dispose();

        /// <summary>The smallest editor: one text property, generated as a paragraph.</summary>
        private class TextElementEditor : ContentElementEditor
        {
            public readonly TextBox Box = new TextBox();

            public override string ElementTypeName() { return "Text"; }
            public override void LoadConfiguration() { Box.Text = ContentElement.GetProperty("text"); }
            public override void SaveConfiguration() { ContentElement.UpdateProperty("text", Box.Text); }
            public override string Generate(bool xhtml) { return "<p>" + ContentElement.GetProperty("text") + "</p>"; }
        }

        [Fact]
        public void EditorRenamesAndWrapsTheElementAndSignalsOnlyUserChanges()
        {
            ContentElement element = new ContentElement { Name = "Intro", Key = "text" };
            element.UpdateProperty("text", "Hello");
            TextElementEditor editor = new TextElementEditor { ContentElement = element };
            int changes = 0;
            editor.ValueChanged += delegate { changes++; };

            editor.LoadUiState();
            Assert.Equal("Hello", editor.Box.Text);
            Assert.False(editor.cbWrapContent.Checked);
            Assert.Equal(0, changes);

            editor.tbName.Text = "Welcome";
            editor.cbWrapContent.Checked = true;
            editor.Box.Text = "Hi";
            editor.SaveUiState();

            Assert.True(changes >= 2);
            Assert.Equal("Welcome", element.Name);
            Assert.Equal("<div>|</div>", element.GetProperty("_contentWarp"));
            Assert.Equal("<p>Hi</p>", editor.Generate(false));

            editor.cbWrapContent.Checked = false;
            editor.SaveUiState();
            Assert.False(element.Properties.ContainsKey("_contentWarp"));
        }

        [Fact]
        public void TypedPropertiesFallBackToTheDefaultOnlyWhenUnset()
        {
            ContentElement element = new ContentElement();
            Assert.Equal(string.Empty, element.GetProperty("missing"));
            Assert.Equal(60, (int)element.GetProperty("refresh", 60));
            element.UpdateProperty("refresh", "15");
            element.UpdateProperty("patch", true.ToString());
            Assert.Equal(15, (int)element.GetProperty("refresh", 60));
            Assert.True((bool)element.GetProperty("patch", false));
            element.UpdateProperty("refresh", "x");
            Assert.Throws<FormatException>(() => element.GetProperty("refresh", 60));
        }

        [Fact]
        public void WorkerDialogRunsTheJobWithItsArgumentAndProgress()
        {
            List<string> seen = new List<string>();
            System.Globalization.CultureInfo culture = null;
            bool done = WorkerDialog.ShowDialog("Publishing", "Please wait", true, true, delegate (object sender, DoWorkEventArgs e)
            {
                culture = WorkerDialog.GetUiCulture;
                for (int i = 1; i <= 4; i++)
                    (sender as BackgroundWorker).ReportProgress(i * 25);
                seen.Add((string)e.Argument);
            }, "site");
            Assert.True(done);
            Assert.Equal(new[] { "site" }, seen);
            Assert.Equal(Thread.CurrentThread.CurrentUICulture, culture);
        }

        [Fact]
        public void WorkerDialogReportsACancelledJob()
        {
            dialogs.Press<WorkerDialog>("Cancel");
            bool done = WorkerDialog.ShowDialog("Sync", "Reading files", true, true, delegate (object sender, DoWorkEventArgs e)
            {
                BackgroundWorker worker = (BackgroundWorker)sender;
                while (!worker.CancellationPending)
                    Thread.Sleep(10);
                e.Cancel = true;
            });
            Assert.False(done);
        }

        [Fact]
        public void LipsumDialogMakesTheParagraphsAsked()
        {
            dialogs.Press<LipsumForm>("OK", form => FindAll<NumericUpDown>(form).Single().Value = 2);
            Assert.True(LipsumForm.ShowLipsumDialog());
            string[] paragraphs = LipsumForm.LastResult.Split(new[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(2, paragraphs.Length);
            Assert.StartsWith("<p>Lorem ipsum dolor sit amet", paragraphs[0]);
            Assert.All(paragraphs, p => Assert.EndsWith(".</p>", p));
        }

        [Fact]
        public void ContainerEditorKeepsCheckedContainersOfTheLayout()
        {
            string layout = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid() + ".html");
            File.WriteAllText(layout, "<html><body><div id=\"header\"></div><div id=\"main\"></div><p id=\"footer\"></p></body></html>");
            try
            {
                ContainerEditor editor = new ContainerEditor();
                editor.SetImportedFile(layout);
                editor.Entries = new List<ResourceEntry> { new ResourceEntry { Path = "main", Label = "Main", IsMatch = true } };
                dialogs.Press<ContainerEditor>("OK", form => FindAll<CheckedListBox>(form).Single().SetItemChecked(2, true));
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
                List<ResourceEntry> entries = editor.Entries;
                Assert.Equal(new[] { "main", "footer" }, entries.Select(e => e.Path));
                Assert.Equal("Main", entries[0].Label);
                Assert.True(entries[0].IsMatch);
                Assert.False(entries[1].IsMatch);
            }
            finally
            {
                File.Delete(layout);
            }
        }
    }
}
