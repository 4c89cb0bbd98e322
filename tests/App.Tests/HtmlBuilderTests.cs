using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using App.Resources;
using branolix.Webarchitect.Properties;
using branolix.Webarchitect.Shapes;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The HTML-building dialogs (image map, font, link, go to line), each opened as the program
    /// opens it. Those that write into an open document take null for it: a document window needs
    /// the main window's start, which still stops (README).
    /// </summary>
    public class HtmlBuilderTests : IDisposable
    {
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

        public HtmlBuilderTests()
        {
            BlankStringTable.Hook();
        }

        public void Dispose() => dialogs.Dispose();

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Mouse(ImageCanvas canvas, string what, int x, int y)
        {
            typeof(ImageCanvas).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static void Click(ImageCanvas canvas, int x, int y)
        {
            Mouse(canvas, "Down", x, y);
            Mouse(canvas, "Up", x, y);
        }

        [Fact]
        public void ImageMapDialogKeepsEachAreasLinkAndTextAndWantsAnAreaBeforeOk()
        {
            // As ImageHtmlDialog.buttonX6_Click opens it: the preview image scaled to the entered size.
            using (Bitmap image = new Bitmap(50, 40))
            using (ImageMapDialog dialog = new ImageMapDialog(image, 80, 100, null))
            {
                dialog.Show();
                ImageCanvas canvas = Field<ImageCanvas>(dialog, "imageCanvas");
                Assert.Equal(new Size(100, 80), canvas.BackgroundImage.Size);

                dialogs.Press(Ui.Box, "OK");
                Field<ButtonItem>(dialog, "okButton").RaiseClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);

                Rect area = new Rect(10, 10, 50, 40);
                canvas.Elements.List.Add(area);
                TextBox link = Field<TextBoxItem>(dialog, "linkTextBox").TextBox;
                TextBox alt = Field<TextBoxItem>(dialog, "altTextBox").TextBox;
                Click(canvas, 20, 20);
                Assert.True(link.Enabled && Field<ButtonItem>(dialog, "deleteButton").Enabled);
                link.Text = "news.html";
                alt.Text = "Latest news";
                Assert.Equal(new[] { "news.html", "Latest news" }, new[] { ((TextPair)area.Tag).FirstText, ((TextPair)area.Tag).SecondText });

                // Away from the area the fields empty and lock; back on it they show its texts again.
                Click(canvas, 90, 75);
                Assert.Equal(new[] { "", "" }, new[] { link.Text, alt.Text });
                Assert.False(link.Enabled);
                Click(canvas, 20, 20);
                Assert.Equal(new[] { "news.html", "Latest news" }, new[] { link.Text, alt.Text });

                // OK then asks for the map's name and writes into the open document (none here);
                // Delete clears every area.
                Field<ButtonItem>(dialog, "deleteButton").RaiseClick();
                Assert.Empty(canvas.Elements.List);
                Assert.False(Field<ButtonItem>(dialog, "deleteButton").Enabled);
            }
        }

        [Fact]
        public void FontPickerListsThePickedFontsInOrderAndKeepsTheWebFontHistory()
        {
            Settings.Default.GoogleWebFontsHistory = string.Empty;
            // MainForm.InsertTextFromDialog: the dialog over the active document, hint hidden.
            using (FontPickerForm dialog = new FontPickerForm(null) { HintVisible = false })
            {
                ListBox fonts = Field<ListBox>(dialog, "cLstFonts");
                string installed = null;
                dialogs.WhenShown<FontPickerForm>(form =>
                {
                    installed = Field<DevComponents.DotNetBar.ComboBoxItem>(form, "comComboBoxItemFonts").SelectedItem as string;
                    Field<ButtonX>(form, "cBtnAddFont").PerformClick();
                    Field<ButtonX>(form, "cBtnAddFont").PerformClick();
                    Field<DevComponents.DotNetBar.ComboBoxItem>(form, "cComboBoxItemHistory").Text = "Open Sans";
                    Field<ButtonX>(form, "cBtnAddWebFont").PerformClick();
                    fonts.SelectedIndex = 1;
                    Field<ButtonX>(form, "cBtnFontMoveUp").PerformClick();
                    Field<ButtonX>(form, "cBtnOk").PerformClick();
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());

                Assert.False(string.IsNullOrEmpty(installed));
                // The web font's marker (195494) is a hidden string: FontNamesText stops on it.
                Assert.Equal(new object[] { "Open Sans", installed }, fonts.Items.Cast<object>().ToArray());
                Assert.Equal("Open Sans", Settings.Default.GoogleWebFontsHistory);
            }
        }

        [Fact]
        public void LinkDialogEditsAnAddressLinkOnOkOnly()
        {
            // IntegerOptionPanel: EditLink on a navigation entry.
            ItemRecord address = new ItemRecord { Author = "_blank", Description = "http://old.example/", Title = "Old", Version = "nav", Url = "Old site" };
            dialogs.WhenShown<LinkDialog>(form =>
            {
                Assert.Equal("http://old.example/", Field<TextBoxX>(form, "txtLink").Text);
                Field<TextBoxX>(form, "txtLink").Text = "https://example.org/new";
                Field<ComboBoxEx>(form, "cboTarget").Text = "_self";
                Field<TextBoxX>(form, "txtText").Text = "New";
                Field<ButtonX>(form, "btnOk").PerformClick();
            });
            Assert.True(LinkDialog.EditLink(ref address, null));
            Assert.Equal(new[] { "_self", "https://example.org/new", "New", "nav", "Old site" }, new[] { address.Author, address.Description, address.Title, address.Version, address.Url });
            Assert.False(address.IsEnabled);

            // A page entry (IsEnabled) stops on hidden 9100: WebsiteProject.StripExtension.
            // HtmlContentEditor: every tab offered, and the one chosen decides the kind of link.
            ItemRecord content = new ItemRecord { IsEnabled = true, Description = "about.html" };
            dialogs.WhenShown<LinkDialog>(form =>
            {
                Field<DevComponents.DotNetBar.TabControl>(form, "tabStrip").SelectedPanel = Field<TabControlPanel>(form, "tabLocal");
                Field<TextBoxX>(form, "txtLink").Text = " https://example.org/ ";
                Field<ButtonX>(form, "btnOk").PerformClick();
            });
            Assert.True(LinkDialog.ShowLinkDialog(ref content, null, true));
            Assert.Equal("https://example.org/", content.Description);
            Assert.False(content.IsEnabled);

            dialogs.WhenShown<LinkDialog>(form => Field<ButtonX>(form, "btnCancel").PerformClick());
            Assert.False(LinkDialog.EditLink(ref address, null));
            Assert.Equal("_self", address.Author);
        }

        [Fact]
        public void LinkDialogWritesSpacesInAMailSubjectAndBodyAsPercent20()
        {
            ItemRecord mail = new ItemRecord();
            dialogs.WhenShown<LinkDialog>(form =>
            {
                Field<DevComponents.DotNetBar.TabControl>(form, "tabStrip").SelectedPanel = Field<TabControlPanel>(form, "tabMailTo");
                Field<TextBoxX>(form, "txtEmail").Text = "me@example.org";
                Field<TextBoxX>(form, "txtSubject").Text = "Hello there";
                Field<TextBoxX>(form, "txtBody").Text = "See you";
                Field<ButtonX>(form, "btnOk").PerformClick();
            });
            Assert.True(LinkDialog.ShowLinkDialog(ref mail, null, true));
            // The scheme and the subject and body keys are hidden strings and read as empty.
            Assert.Equal("me@example.orgHello%20thereSee%20you", mail.Description);
        }

        [Fact]
        public void GoToLineMovesTheCaretAndRefusesALineOutOfRangeOrNotANumber()
        {
            SyntaxEditor editor = new SyntaxEditor();
            editor.Document.Text = "one\ntwo\nthree\nfour\nfive";
            // MainForm.ShowEditorDialog over the active document's editor.
            using (EditorDialog dialog = new EditorDialog(editor))
            {
                dialogs.WhenShown<EditorDialog>(form =>
                {
                    TextBoxX line = Field<TextBoxX>(form, "txtLineNumber");
                    Assert.Equal("1", line.Text);
                    foreach (string wrong in new[] { "9", "four" })
                    {
                        line.Text = wrong;
                        dialogs.Press(typeof(Form), "OK");
                        Field<ButtonX>(form, "btnOK").PerformClick();
                        Assert.True(form.Visible);
                    }
                    line.Text = "4";
                    Field<ButtonX>(form, "btnOK").PerformClick();
                });
                dialog.ShowDialog();
                Assert.Equal(3, editor.Document.Lines.IndexOf(editor.Caret.Offset));
            }
        }
    }
}
