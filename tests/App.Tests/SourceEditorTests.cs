using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using App.Resources;
using branolix.Webarchitect.Languages.Css;
using branolix.Webarchitect.Resources;
using branolix.Webarchitect.SyntaxLanguages;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The source editor's jobs through the parts that compile without EditorFormBase and MainForm
    /// (SourceEditorForm itself comes into the build with them): the find/replace window, the
    /// language definition files as MainForm.LoadLanguage reads them, the CSS language, page
    /// setup and the print preview bar.
    /// </summary>
    public class SourceEditorTests
    {
        private static readonly string LanguagesFolder = Ui.TestFolder;

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>MainForm.LoadLanguage: the file named by strings_languages, beside the program.</summary>
        private static DynamicSyntaxLanguage Load(string resourceValue)
        {
            return DynamicSyntaxLanguage.LoadFromXml(LanguagesFolder + resourceValue, 2659812);
        }

        private static SyntaxEditor Editor(string text)
        {
            SyntaxEditor editor = new SyntaxEditor();
            editor.Document.Text = text;
            return editor;
        }

        [Fact]
        public void ReplaceAllInTheFindDialogReplacesEveryMatchAsOneUndoStep()
        {
            SyntaxEditor editor = Editor("<p>old</p>\n<div>old</div>");
            using (FindReplaceDialog dialog = new FindReplaceDialog(editor, new FindReplaceOptions()))
            {
                dialog.SetDialogMode(true, false);
                dialog.Show();
                Field<TextBox>(dialog, "findTextBox").Text = "old";
                Field<TextBox>(dialog, "replaceTextBox").Text = "new";
                Field<Button>(dialog, "replaceAllButton").PerformClick();
                Assert.Equal("<p>new</p>\n<div>new</div>", editor.Document.Text);
                editor.Document.UndoRedo.Undo();
                Assert.Equal("<p>old</p>\n<div>old</div>", editor.Document.Text);
            }
        }

        [Fact]
        public void FindNextSelectsTheNextMatchAndSaysWhenTheTextIsMissing()
        {
            SyntaxEditor editor = Editor("one two one");
            using (FindReplaceDialog dialog = new FindReplaceDialog(editor, new FindReplaceOptions()))
            {
                dialog.SetDialogMode(false, false);
                dialog.Show();
                Field<TextBox>(dialog, "findTextBox").Text = "one";
                Field<Button>(dialog, "findNextButton").PerformClick();
                Field<Button>(dialog, "findNextButton").PerformClick();
                Assert.Equal(8, editor.SelectedView.Selection.FirstOffset);
                Field<TextBox>(dialog, "findTextBox").Text = "three";
                Field<Button>(dialog, "findNextButton").PerformClick();
                Assert.NotEqual(string.Empty, Field<Label>(dialog, "statusLabel").Text);
                Assert.Equal(8, editor.SelectedView.Selection.FirstOffset);
            }
        }

        [Fact]
        public void ClosingTheFindDialogHidesItForTheNextFind()
        {
            FindReplaceOptions options = new FindReplaceOptions();
            using (FindReplaceDialog dialog = new FindReplaceDialog(Editor("abc"), options))
            {
                dialog.SetDialogMode(true, false);
                dialog.Show();
                Field<TextBox>(dialog, "findTextBox").Text = "b";
                dialog.Close();
                Assert.False(dialog.IsDisposed);
                Assert.False(dialog.Visible);
                // What was typed stays in the options the main window shares with the next dialog.
                Assert.Equal("b", options.FindText);
                dialog.Show();
                Assert.True(dialog.Visible);
            }
        }

        [Fact]
        public void HtmlLanguageFileHoldsTheStatesTheEditorLinksToOtherLanguages()
        {
            DynamicSyntaxLanguage html = Load(strings_languages.html_language_html);
            foreach (string key in new[] { strings_languages.html_lexical_cs_inside_script, strings_languages.html_lexical_cs_inside_script_double_quoted,
                strings_languages.html_lexical_cs_inside_script_quotebacktick, strings_languages.html_lexical_style_attribute })
                Assert.NotNull(html.LexicalStates[key]);
            foreach (string key in new[] { strings_languages.html_lexical_script_attribute, strings_languages.html_lexical_javascript_attribute, strings_languages.html_lexical_vbscript_attribute })
                Assert.NotEmpty(html.LexicalStates[key].LexicalScopes);
            Assert.NotNull(html.HighlightingStyles["String"]);
            Assert.Equal(SyntaxLanguages.SettingsKeyHtml, html.Key);
        }

        [Fact]
        public void EachLanguageFileHasTheKeyItsStylesAreSavedUnder()
        {
            var files = new Dictionary<string, string>
            {
                { strings_languages.css_language_css, SyntaxLanguages.SettingsKeyCss },
                { strings_languages.js_language_javascript, SyntaxLanguages.SettingsKeyJs },
                { strings_languages.perl_language_perl, SyntaxLanguages.SettingsKeyPerl },
                { strings_languages.php_language_php, SyntaxLanguages.SettingsKeyPhp },
                { strings_languages.py_language_python, SyntaxLanguages.SettingsKeyPython },
                { strings_languages.sql_language_sql, SyntaxLanguages.SettingsKeySql },
                { strings_languages.asp_language_vbscript, SyntaxLanguages.SettingsKeyVbScript },
                { strings_languages.xml_language_xml, SyntaxLanguages.SettingsKeyXml },
            };
            foreach (var file in files)
                Assert.Equal(file.Value, Load(file.Key).Key);
            Assert.NotNull(Load(strings_languages.htaccess_language_htaccess));
        }

        [Fact]
        public void CssLanguageListsTheValuesOfThePropertyBeforeTheCaret()
        {
            var css = Load(strings_languages.css_language_css) as CssDynamicSyntaxLanguage;
            Assert.NotNull(css);
            Assert.NotNull(css.LexicalStates[strings_languages.css_lexical_any]);
            // The property values are read from the CSS language file beside the running program.
            List<string> placed = new List<string>();
            Ui.Ship(placed, Path.Combine("Languages", "Css.xml"));
            try
            {
                css.LoadPropertyTypeNames();
            }
            finally
            {
                placed.ForEach(File.Delete);
            }
            SyntaxEditor editor = Editor("p {\n  color: ");
            editor.Document.Language = css;
            editor.Caret.Offset = editor.Document.Length;
            css.ShowValueMemberList(editor);
            List<string> values = editor.IntelliPrompt.MemberList.Cast<IntelliPromptMemberListItem>().Select(i => i.Text).ToList();
            Assert.Contains("red", values);
            Assert.DoesNotContain("bold", values);
            css.ShowPropertyMemberList(editor);
            Assert.Contains("font-weight", editor.IntelliPrompt.MemberList.Cast<IntelliPromptMemberListItem>().Select(i => i.Text));
        }

        [Fact]
        public void PropertySeparatorsAreWrittenAlikeButSelectorColonsStay()
        {
            // As MainForm's CSS command does it.
            SyntaxEditor editor = Editor("a:hover { color :red;\n  margin:0 }");
            FindReplaceOptions options = new FindReplaceOptions
            {
                FindText = CssExpressions.PropertyValueSeperator2.RawPattern,
                ReplaceText = CssExpressions.PropertyValueSeperator1.RawPattern,
                SearchType = FindReplaceSearchType.RegularExpression
            };
            editor.SelectedView.FindReplace.ReplaceAll(options);
            Assert.Equal("a:hover { color: red;\n  margin: 0 }", editor.Document.Text);
        }

        [Fact]
        public void PrintBarZoomsAndPagesThePreview()
        {
            SyntaxEditor editor = Editor(string.Join("\n", Enumerable.Range(1, 300).Select(i => "line " + i)));
            using (Form form = new Form())
            {
                PrintPreviewControl preview = new PrintPreviewControl { Dock = DockStyle.Fill };
                ucPrintBar bar = new ucPrintBar { PreviewControl = preview, Zoom = 0.5 };
                form.Controls.Add(preview);
                form.Controls.Add(bar);
                preview.Document = editor.PrintSettings.PrintDocument;
                bar.Document = preview.Document;
                form.Show();
                Assert.Equal(0.5, preview.Zoom);
                Field<ToolStripComboBox>(bar, "zoomComboBox").SelectedIndex = 3;
                Assert.Equal(1.0, preview.Zoom);
                Field<ToolStripButton>(bar, "nextPageButton").PerformClick();
                Assert.Equal(1, preview.StartPage);
            }
        }
    }
}
