using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using App.Resources;
using branolix.Common.Gui.WysiwygEditor;
using branolix.LicenseManager;
using branolix.Webarchitect.Content;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

using static App.Tests.Ui;

namespace App.Tests
{
    /// <summary>
    /// The element editors of the page editor, each opened on a page of a project as
    /// ContentElementEditorForm.ShowEditor opens it (the project's editor, Init, the page folder
    /// as ElementName, every change saved back through ValueChanged), then changed as a user would.
    /// </summary>
    public class ElementEditorTests : IDisposable
    {
        private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "elementeditors-" + Guid.NewGuid().ToString("N"));
        private readonly MainForm form;
        private readonly WebsiteProject project;
        private readonly System.Collections.Generic.List<string> placed = new System.Collections.Generic.List<string>();
        private readonly Dialogs dialogs = new Dialogs();

        public ElementEditorTests()
        {
            BlankStringTable.Hook();
            LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
            Directory.CreateDirectory(folder);
            form = new MainForm(new string[0]);
            project = form.CurrentDocument;
            project.CreateProject(folder, "Site");
            foreach (string language in Directory.GetFiles(Path.Combine(Ui.TestFolder, "Languages")))
                Ui.Ship(placed, Path.Combine("Languages", Path.GetFileName(language)));
            // The first HTML editor of a session stops while it links the embedded languages
            // (hidden state names 211425, 11285); the HTML language it loaded before stopping
            // stays cached and serves every later editor.
            try { MainForm.ApplyEditorLanguage(new SyntaxEditor(), branolix.Webarchitect.SupportedSyntaxLanguage.HTML); }
            catch (NullReferenceException) { }
        }

        public void Dispose()
        {
            form.Instance.ReleaseMutex();
            form.Dispose();
            LicenseInstance.SetValue(null, null);
            foreach (string file in placed)
                File.Delete(file);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            dialogs.Dispose();
        }

        /// <summary>What ShowEditor does with the editor CreateEditor(key) makes for the element.</summary>
        private T Open<T>(T editor, ContentElement element) where T : ContentElementEditor
        {
            if (editor is ContentInstaller)
            {
                (editor as ContentInstaller).Element = project;
                editor.Init();
                (editor as ContentInstaller).ElementName = project.ProjectDirectory;
            }
            editor.ContentElement = element;
            editor.ValueChanged += delegate { editor.SaveUiState(); };
            editor.LoadUiState();
            return editor;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        [Fact]
        public void HtmlEditorSavesTheVisualTextAndItsTemplateIntoThePage()
        {
            ContentElement element = new ContentElement { Key = StringTable.ReadString(27444), Name = "Text" };
            element.UpdateProperty("htmldisplay", "<p>Old</p>");
            ContentElementEditor created = project.CreateEditor(element);
            HtmlContentEditor editor = Open((HtmlContentEditor)created, element);
            WysiwygEditor visual = Field<WysiwygEditor>(editor, "wseVisual");
            Assert.Equal("<p>Old</p>", visual.GetHTMLCode());

            visual.HtmlEditor.Text = "<p>Welcome</p>";
            Field<TextBox>(editor, "txtFormatString").Text = "<div class=\"box\"><!-- $content --></div>";

            Assert.Equal("<p>Welcome</p>", element.GetProperty("htmldisplay"));
            Assert.Equal("<div class=\"box\"><p>Welcome</p></div><script type=\"text/javascript\">if(o)o.rng();</script>", editor.Generate(false));

            // Code typed on the HTML tab is saved while that tab is open.
            Field<System.Windows.Forms.TabControl>(editor, "tbcGeneral").SelectedTab = Field<TabPage>(editor, "tpgHTMLEditor");
            Field<SyntaxEditor>(editor, "txtGeneratedCode").Text = "<p>Typed</p>";
            Assert.Equal("<p>Typed</p>", element.GetProperty("htmldisplay"));
        }

        [Fact]
        public void HtmlCodeEditorSavesCodeAndHeadAndWrapsTheCode()
        {
            ContentElement element = new ContentElement { Name = "Code" };
            CeeHtmlCode editor = Open(new CeeHtmlCode(), element);

            Field<SyntaxEditor>(editor, "codeEditor").Document.Text = "<p>Hi</p>";
            Field<SyntaxEditor>(editor, "headEditor").Document.Text = "<meta name=\"x\">";
            editor.cbWrapContent.Checked = true;
            editor.tbWrapContent.Text = "<section>|</section>";

            Assert.Equal("<p>Hi</p>", element.GetProperty("code"));
            Assert.Equal("<section><p>Hi</p></section>", editor.Generate(false));
            Assert.Equal("<meta name=\"x\">", editor.GenerateHeadCode(false));
        }

        [Fact]
        public void PhpEditorKeepsPrePageCodeOnlyWhileItsBoxIsChecked()
        {
            // The editor takes the PHP language a PHP source editor loaded before; loading it on its
            // own reads a hidden file name (27389).
            MainForm.ApplyEditorLanguage(new SyntaxEditor(), branolix.Webarchitect.SupportedSyntaxLanguage.PHP);
            ContentElement element = new ContentElement { Name = "Php" };
            PhpCodeElementEditor editor = Open(new PhpCodeElementEditor(), element);

            Field<SyntaxEditor>(editor, "ceeEditor").Document.Text = "echo 1;";
            Field<CheckBox>(editor, "chbCodeForPostBuilder").Checked = true;
            Field<SyntaxEditor>(editor, "ceeEditorXHTML").Document.Text = "session_start();";

            Assert.Equal("<?php\r\necho 1;\r\n?>", editor.Generate(false));
            Assert.Equal("<?php\r\nsession_start();\r\n?>", editor.GeneratePrePage());
            Assert.True(editor.IsDynamic());

            Field<CheckBox>(editor, "chbCodeForPostBuilder").Checked = false;
            Assert.False(element.Properties.ContainsKey("prepagecode"));
            Assert.Equal(string.Empty, editor.GeneratePrePage());
        }

        [Fact]
        public void ImageEditorSavesItsSettingsAndWritesScriptWrappedImagesInTheHead()
        {
            ContentElement element = new ContentElement { Name = "Logo" };
            element.UpdateProperty("imagePaths", "/images/a.png;/images/b.png");
            ImageElementEditor editor = Open(new ImageElementEditor(), element);
            Assert.Equal(new object[] { "/images/a.png", "/images/b.png" }, Field<ListBox>(editor, "lbImages").Items.Cast<object>());

            Field<TextBox>(editor, "tbAltText").Text = "Our logo";
            ListBox images = Field<ListBox>(editor, "lbImages");
            images.SelectedIndex = 0;
            Call(editor, "btnDelete_Click");
            // The script wrap installs the element's scripts first; this copy has no data folder for them.
            dialogs.Press(typeof(Form), "OK");
            Field<RadioButton>(editor, "rbWrapScript").Checked = true;

            Assert.Equal("Our logo", element.GetProperty("altTag"));
            Assert.Equal("/images/b.png", element.GetProperty("imagePaths"));
            Assert.Equal("3", element.GetProperty("wrapContentType"));
            string head = editor.GenerateHeadCode(false);
            Assert.Contains("document.write('/elements/", head);
            Assert.Contains("<img />", head);
        }

        [Fact]
        public void IncludeEditorDropsAHiddenEditorFromItsTag()
        {
            ContentElement element = new ContentElement { Name = "Editable" };
            element.UpdateProperty(StringTable.ReadString(26042), "alice ,bob");
            IncludeFileElement editor = Open(new IncludeFileElement(), element);
            ListBox hidden = Field<ListBox>(editor, "ListToHideEditors");
            Assert.Equal(new object[] { "alice", "bob" }, hidden.Items.Cast<object>());

            hidden.SelectedIndex = 0;
            Field<Button>(editor, "btnRemoveEditor").PerformClick();

            Assert.Equal("bob", element.GetProperty(StringTable.ReadString(26042)));
            editor.ElementName = "/index";
            Assert.Contains(",hiddenEditors='bob',DynamicInclude=", editor.Generate(false));
            Assert.True(editor.IsDynamic());
        }

        [Fact]
        public void MenuDesignerAddsAMenuWithALinkAndItsTemplates()
        {
            project.MenuEntries.Clear();
            IntegerOptionPanel designer = new IntegerOptionPanel(form);
            try
            {
                dialogs.WhenShown<AddMenuItemDialog>(dialog =>
                {
                    FindAll<TextBoxX>(dialog).Single().Text = "Main";
                    FindAll<ComboBoxEx>(dialog).Single().SelectedIndex = 1;
                    FindAll<ButtonX>(dialog).First(b => b.Text == "OK").PerformClick();
                });
                // Mono's ListView lists its selected rows only once it has a window handle.
                ListViewEx menus = Field<ListViewEx>(designer, "menuList");
                Assert.NotEqual(IntPtr.Zero, menus.Handle);
                Field<ButtonItem>(designer, "menuAddButton").RaiseClick();
                LocalSettings menu = Assert.IsType<LocalSettings>(project.MenuEntries.Single());
                Assert.Equal("Main", menu.Label);
                Assert.Equal("Main", Field<TextBoxX>(designer, "nameTextBox").Text);

                dialogs.WhenShown<LinkDialog>(dialog =>
                {
                    Field<TextBoxX>(dialog, "txtLink").Text = "two.html";
                    Field<TextBoxX>(dialog, "txtText").Text = "Two";
                    Field<ButtonX>(dialog, "btnOk").PerformClick();
                });
                // The link is added to the menu, then listing it stops on the hidden extension 9100
                // (WebsiteProject.StripExtension).
                try { Field<ButtonItem>(designer, "newLinkButton").RaiseClick(); }
                catch (ArgumentOutOfRangeException) { }
                Field<TextBoxX>(designer, "sourceTextBox").Text = "<ul>%items%</ul>";
                Field<TextBoxX>(designer, "filterTextBox").Text = "<li>%item%</li>";
                Field<ButtonItem>(designer, "applyButton").RaiseClick();

                ItemRecord link = menu.Entries.Single();
                Assert.Equal(new[] { "two.html", "Two" }, new[] { link.Description, link.Title });
                Assert.Equal("<ul>%items%</ul>", menu.Endpoint);
                Assert.Equal("<li>%item%</li>", menu.ProxyHost);
            }
            finally
            {
                designer.Dispose();
            }
        }
    }
}
