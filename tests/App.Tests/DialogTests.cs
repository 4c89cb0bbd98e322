using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using App.Resources;
using branolix.LicenseManager;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace App.Tests
{
    /// <summary>The small value dialogs, each opened as the program opens it and answered as a user would.</summary>
    public class DialogTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DialogTests" + Guid.NewGuid().ToString("N"));
        private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();
        private readonly System.Collections.Generic.List<string> placed = new System.Collections.Generic.List<string>();

        public DialogTests()
        {
            BlankStringTable.Hook();
            LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
        }

        public void Dispose()
        {
            LicenseInstance.SetValue(null, null);
            placed.ForEach(File.Delete);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            dialogs.Dispose();
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void DateDialogGivesTheDateInTheChosenFormatAndCulture()
        {
            dialogs.WhenShown<DateFormatDialog>(form =>
            {
                Field<DateTimeInput>(form, "dateTimeInputConverterDate").Value = new DateTime(2024, 3, 5, 14, 7, 9);
                Field<ComboBoxEx>(form, "comboBoxExCulture").Text = "de-DE";
                Field<ComboBoxEx>(form, "comboBoxExFormat").Text = "dddd, d. MMMM yyyy HH:mm";
                Field<ButtonX>(form, "buttonXOk").PerformClick();
            });
            Assert.True(DateFormatDialog.ShowFormatDialog());
            Assert.Equal("Dienstag, 5. März 2024 14:07", DateFormatDialog.LastResult);
        }

        [Fact]
        public void DateDialogGivesAUnixTimestampWhateverTheCultureAndCancelKeepsTheLastResult()
        {
            DateTime date = new DateTime(2024, 3, 5, 14, 7, 9);
            dialogs.WhenShown<DateFormatDialog>(form =>
            {
                Field<DateTimeInput>(form, "dateTimeInputConverterDate").Value = date;
                Field<ComboBoxEx>(form, "comboBoxExCulture").Text = "no-such-culture";
                Field<ComboBoxEx>(form, "comboBoxExFormat").SelectedIndex = 2;
                Field<ButtonX>(form, "buttonXOk").PerformClick();
            });
            Assert.True(DateFormatDialog.ShowFormatDialog());
            Assert.Equal(((long)(date.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds).ToString(), DateFormatDialog.LastResult);

            string last = DateFormatDialog.LastResult;
            dialogs.WhenShown<DateFormatDialog>(form =>
            {
                Field<ComboBoxEx>(form, "comboBoxExFormat").SelectedIndex = 0;
                Field<ButtonX>(form, "buttonXCancel").PerformClick();
            });
            Assert.False(DateFormatDialog.ShowFormatDialog());
            Assert.Equal(last, DateFormatDialog.LastResult);
        }

        [Fact]
        public void ColourPickerGivesTheColourClickedInThePaletteImageInTheChosenFormat()
        {
            // A palette: its .gpl file names a folder that holds Bitmap/image.png.
            Directory.CreateDirectory(Path.Combine(folder, "Warm", "Bitmap"));
            File.WriteAllText(Path.Combine(folder, "Warm.gpl"), string.Empty);
            using (Bitmap image = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.FromArgb(200, 30, 50));
                image.Save(Path.Combine(folder, "Warm", "Bitmap", "image.png"), System.Drawing.Imaging.ImageFormat.Png);
            }

            dialogs.WhenShown<ColorPickerForm2>(form =>
            {
                typeof(ColorPickerForm2).GetMethod("pbxImage_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { Field<PictureBox>(form, "pbxImage"), new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0) });
                Field<ComboBoxEx>(form, "cboInsertColorValuesAs").SelectedItem = Field<ComboItem>(form, "cmbItem_Hex");
                Field<ButtonX>(form, "btnOK").PerformClick();
            });
            Assert.Equal("#C81E32", ColorPickerForm2.ShowColorPicker(folder, Path.Combine(folder, "none.xml"), null, Color.White));
        }

        [Fact]
        public void CssValueDialogGivesTheEnteredValue()
        {
            dialogs.WhenShown<CssValueDialog>(form =>
            {
                Field<IntegerInput>(form.valueEditor, "numOpacity").Value = 40;
                Field<ButtonX>(form, "okButton").PerformClick();
            });
            Assert.Equal("40", CssValueDialog.EditValue(null, Priority.One));
        }

        [Fact]
        public void PrefixSuffixDialogWrapsEachLineAndSkipsEmptyOnes()
        {
            SyntaxEditor editor = new SyntaxEditor();
            editor.Document.Text = "one\n\n  \"two\"  ";
            dialogs.WhenShown<PrefixSuffixDialog>(form =>
            {
                Field<ComboBoxEx>(form, "prefixComboBox").Text = "<li>";
                Field<TextBoxX>(form, "suffixTextBox").Text = "</li>";
                Field<CheckBoxX>(form, "quoteTextCheckBox").Checked = false;
                Field<CheckBoxX>(form, "trimWhitespacesCheckBox").Checked = true;
                Field<CheckBoxX>(form, "keepLeftWhitespaceCheckBox").Checked = false;
                Field<CheckBoxX>(form, "ignoreEmptyLinesCheckBox").Checked = true;
                Field<ButtonX>(form, "okButton").PerformClick();
            });
            Assert.True(PrefixSuffixDialog.ApplyPrefixSuffix(editor));
            Assert.Equal("<li>one</li>\n\n<li>\"two\"</li>", editor.Document.Text.Replace("\r\n", "\n"));
        }

        [Fact]
        public void ValuePickerGivesTheNumberWithItsUnit()
        {
            dialogs.WhenShown<ValuePickerDialog>(form =>
            {
                Field<TextBoxX>(form, "txtNumericValue").Text = "12";
                Field<ComboBoxEx>(form, "cbNumericUnit").SelectedItem = "em";
                Field<ButtonX>(form, "okBtn").PerformClick();
            });
            Assert.Equal("12em", ValuePickerDialog.PickValue("width", "10px", ErrorKind.Zero, new[] { "px", "em" }));
        }

        [Fact]
        public void FolderPickerRefusesAPageAndGivesTheChosenFolder()
        {
            MainForm main = new MainForm(new string[0]);
            try
            {
                TextNode folderKey = new TextNode();
                Node root = new Node("site");
                root.Nodes.Add(new Node("images") { DataKey = folderKey });
                root.Nodes.Add(new Node("index.html") { DataKey = new object() });
                main.FileTree.Nodes.Add(root);

                bool refused = false;
                dialogs.WhenShown<FolderPickerForm>(form =>
                {
                    AdvTree tree = Field<AdvTree>(form, "folderTree");
                    ButtonX ok = Field<ButtonX>(form, "okButton");
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    dialogs.WhenShown(Ui.Box, box => box.DialogResult = DialogResult.OK);
                    ok.PerformClick();
                    refused = form.Visible;
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    ok.PerformClick();
                });
                Node chosen = null;
                Assert.True(FolderPickerForm.PickFolder(null, ref chosen, main));
                Assert.True(refused);
                Assert.Same(folderKey, chosen.DataKey);
            }
            finally
            {
                main.Instance.ReleaseMutex();
                main.Dispose();
            }
        }

        [Fact]
        public void MenuEditorRefusesAMenuWithoutContentAndEditsCopiesOfTheTemplatesMenus()
        {
            ProjectFile template = new ProjectFile();
            template.Items.Add(new ScriptResource { Path = "Footer" });
            // The editor's XML language is read from the program's folder.
            Ui.Ship(placed, Path.Combine("Languages", "Xml.xml"));
            bool warned = false;
            dialogs.WhenShown(Ui.Box, box =>
            {
                warned = true;
                box.DialogResult = DialogResult.OK;
            });
            using (MenuEditorForm editor = new MenuEditorForm(template, folder))
            {
                ListView menus = Field<ListView>(editor, "listviewMenus");
                Assert.NotEqual(IntPtr.Zero, menus.Handle); // under Mono a ListView reports its selection once it has a handle
                menus.Items[0].Selected = true;
                MethodInfo confirm = typeof(MenuEditorForm).GetMethod("cmdConfirm_Click", BindingFlags.Instance | BindingFlags.NonPublic);

                confirm.Invoke(editor, new object[] { null, EventArgs.Empty });
                Assert.True(warned);
                Assert.Equal(DialogResult.None, editor.DialogResult);

                TextBoxX content = Field<TextBoxX>(editor, "cMENUsNAVlink");
                content.Text = "<a href=\"index.html\">Home</a>";
                typeof(MenuEditorForm).GetMethod("cmenusNAVtext_ModifiedChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { content, EventArgs.Empty });
                confirm.Invoke(editor, new object[] { null, EventArgs.Empty });

                Assert.Equal(DialogResult.OK, editor.DialogResult);
                Assert.Equal("<a href=\"index.html\">Home</a>", ((ScriptResource)editor.GetMenuEntries().Single()).Description);
                Assert.Equal(string.Empty, ((ScriptResource)template.Items[0]).Description);
            }
        }
    }
}
