using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using DevComponents.DotNetBar;
using Xunit;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Tests
{
	/// <summary>
	/// The source editor's jobs through SourceEditorForm as the main window opens it (a tab of a
	/// MainForm that is built but never shown) and the main window's own commands on it.
	/// </summary>
	public class SourceEditorJobTests : IDisposable
	{
		private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
		private readonly string folder = Path.Combine(Path.GetTempPath(), "SourceEditorJobTests" + Guid.NewGuid().ToString("N"));
		private readonly List<string> placed = new List<string>();
		private readonly List<string> messages = new List<string>();
		private readonly Ui.Dialogs dialogs = new Ui.Dialogs();
		private readonly MainForm form;

		public SourceEditorJobTests()
		{
			BlankStringTable.Hook();
			Directory.CreateDirectory(folder);
			// A fresh licence store: a trial, as on a new machine.
			LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
			form = new MainForm(new string[0]);
			// What the main window's Load does before any document opens: the CSS definition combo
			// selects the saved definition (the default), which the command states read. The style
			// gallery it loads then is read under a named culture: under the invariant one its
			// path is only hidden strings 28012/28037.
			Ui.Ship(placed, Path.Combine("cssDefinitions", "definitions.xml"));
			foreach (string language in Directory.GetFiles(Path.Combine(Ui.TestFolder, "Languages")))
				Ui.Ship(placed, Path.Combine("Languages", Path.GetFileName(language)));
			Settings.Default.CssDefinition = (string)Settings.Default.Properties["CssDefinition"].DefaultValue;
			var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
			try
			{
				Call(form, "LoadCssComboBox", Field<ComboBoxItem>(form, "zoomComboItem"));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
			}
			// Any message box the editor raises is noted and closed, so no test hangs on it.
			dialogs.EachShown(Ui.Box, dialog =>
			{
				messages.Add(string.Join(" | ", Ui.FindAll<Control>(dialog).Select(c => c.Text).Where(t => t != string.Empty)));
				dialog.DialogResult = DialogResult.Cancel;
			});
		}

		public void Dispose()
		{
			form.Instance.ReleaseMutex();
			form.Dispose();
			LicenseInstance.SetValue(null, null);
			Directory.Delete(folder, true);
			foreach (string file in placed)
				File.Delete(file);
			dialogs.Dispose();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private static object Call(object owner, string method, params object[] args)
		{
			try
			{
				return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		private string Write(string name, byte[] content)
		{
			string file = Path.Combine(folder, name);
			File.WriteAllBytes(file, content);
			return file;
		}

		/// <summary>Opens the file as File > Open does: a new tab of the main window.</summary>
		private SourceEditorForm Open(string name, string text)
		{
			SourceEditorForm editor = form.ActivateOrOpenDocument(Write(name, Encoding.ASCII.GetBytes(text)));
			Assert.True(editor != null, string.Join("\n", messages));
			return editor;
		}

		[Fact]
		public void OpeningAFileShowsItAsATabWithItsTextAndName()
		{
			SourceEditorForm editor = Open("page.html", "<html><body>\r\n<p>hello</p>\r\n</body></html>");

			Assert.Contains(editor, form.MdiChildren);
			Assert.Equal("<html><body>\n<p>hello</p>\n</body></html>", editor.Editor.Document.Text);
			Assert.Equal(ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturnNewline, editor.LineTerminator);
			Assert.Equal("page.html", editor.Text);
			Assert.Equal(Direction.One, editor.Mode);
			Assert.Empty(messages);
		}

		[Fact]
		public void TypingMarksTheDocumentChangedAndUndoTakesItBack()
		{
			SourceEditorForm editor = Open("notes.xml", "<a></a>");
			editor.Editor.Caret.Offset = 3;
			editor.Editor.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Typing, "text");
			Assert.Equal("<a>text</a>", editor.Editor.Document.Text);
			Assert.Equal(Direction.Two, editor.Mode);

			editor.Editor.Document.UndoRedo.Undo();
			Assert.Equal("<a></a>", editor.Editor.Document.Text);
		}

		[Fact]
		public void PickingCssGivesTheDocumentTheCssLanguage()
		{
			SourceEditorForm editor = Open("style.xml", "p { color: red; }");
			// What the language menu's CSS entry does with the active document.
			form.ApplyPanelLanguage(editor, branolix.Webarchitect.SupportedSyntaxLanguage.CSS);

			Assert.Equal(branolix.Webarchitect.SupportedSyntaxLanguage.CSS, editor.Language);
			Assert.IsType<branolix.Webarchitect.SyntaxLanguages.CssDynamicSyntaxLanguage>(editor.Editor.Document.Language);
		}

		[Fact]
		public void SavingKeepsTheEncodingTheFileWasOpenedWith()
		{
			string file = Write("wide.xml", Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("<a></a>")).ToArray());
			SourceEditorForm editor = form.ActivateOrOpenDocument(file);
			editor.Editor.Document.InsertText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Typing, 3, "text");

			Assert.True(editor.SaveDocument(editor.FilePath));
			byte[] saved = File.ReadAllBytes(file);
			Assert.Equal(new byte[] { 0xFF, 0xFE }, saved.Take(2));
			Assert.Equal("<a>text</a>", Encoding.Unicode.GetString(saved, 2, saved.Length - 2));
			Assert.Equal(Direction.One, editor.Mode);
		}

		[Fact]
		public void AFileWithoutByteOrderMarkIsReadInTheCharsetItDeclares()
		{
			byte[] declared = Encoding.UTF8.GetBytes("<html>\r\n<head><meta charset=\"utf-8\"></head><body>caf\u00e9</body></html>");
			SourceEditorForm editor = form.ActivateOrOpenDocument(Write("cafe.html", declared));

			Assert.Contains("caf\u00e9", editor.Editor.Document.Text);
			Assert.IsType<NoBomUtf8Encoding>(editor.Encoding);
		}

		[Fact]
		public void OnlyAnAnsiFileThatIsNoHtmlPageAsksBeforeItOpens()
		{
			// Not UTF-8 (a lone 0xE9), so read as ANSI: a page opens at once, other bytes ask first.
			byte[] page = Encoding.ASCII.GetBytes("<!DOCTYPE html><html><body>caf?</body></html>");
			page[Array.IndexOf(page, (byte)'?')] = 0xE9;
			Assert.NotNull(form.ActivateOrOpenDocument(Write("latin.html", page)));
			Assert.Empty(messages);

			Assert.Null(form.ActivateOrOpenDocument(Write("data.bin", new byte[] { 0, 1, 2, 0xE9, 0xFF, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18 })));
			Assert.Single(messages);
		}

		[Fact]
		public void AFileThatCannotBeWrittenOpensReadOnlyAndSaysSo()
		{
			string file = Write("locked.xml", Encoding.ASCII.GetBytes("<a></a>"));
			using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				SourceEditorForm editor = form.ActivateOrOpenDocument(file);
				Assert.Equal("<a></a>", editor.Editor.Document.Text);
				Assert.Equal(ImageResources.strCloakedFileTitle, editor.ReadOnlyCaption);
				Assert.EndsWith(ImageResources.strCloakedFileTitle, editor.Text);
			}
		}

		[Fact]
		public void TheDocumentTypeComesFromTheExtensionBeforeTheContent()
		{
			Assert.Equal(Phase.Three, Open("index.php", "<p>x</p>").CaseMode);
			Assert.Equal(Phase.Four, Open("default.aspx", "\r\n<!DOCTYPE html><html></html>").CaseMode);
			Assert.Equal(Phase.Two, Open("page.html", "\r\n<!DOCTYPE html><html></html>").CaseMode);
			Assert.Equal(Phase.One, Open("page2.html", "<html>\r\n<body></body></html>").CaseMode);
			Assert.Equal(Phase.Two, Open("page.tpl", "<!DOCTYPE html><html></html>").CaseMode);
		}

		[Fact]
		public void InsertDialogLeavesTheDocumentAsItWasWhenCancelled()
		{
			// With OK the selection is wrapped, which stops on hidden string 9787 (the caret marker).
			SourceEditorForm editor = Open("font.html", "<html><body>Hello</body></html>");
			editor.Editor.SelectedView.Selection.SelectRange(12, 5);
			dialogs.WhenShown<InsertDialog>(dialog =>
			{
				Field<CheckBox>(dialog, "rbBodyFont").Checked = true;
				dialog.DialogResult = DialogResult.Cancel;
			});

			Assert.False(InsertDialog.ShowInsertDialog(editor));
			Assert.Equal("<html><body>Hello</body></html>", editor.Editor.Document.Text);
		}

		[Fact]
		public void ImageDialogInCssModeKeepsTheEnteredHeightWhenTheSecondHeightIsLeftAtZero()
		{
			SourceEditorForm editor = Open("image.html", "<html><body></body></html>");
			dialogs.WhenShown<ImageHtmlDialog>(dialog =>
			{
				Field<CheckBox>(dialog, "checkBoxX4").Checked = true;
				Field<DevComponents.Editors.IntegerInput>(dialog, "numWidth").Value = 200;
				Field<DevComponents.Editors.IntegerInput>(dialog, "numHeight").Value = 100;
				dialog.DialogResult = DialogResult.OK;
			});

			// The style's other parts are hidden strings; the entered height ends it.
			string html = ImageHtmlDialog.BuildImageHtml(form, editor, string.Empty, false);
			Assert.Contains("200100px;", html);
			Assert.DoesNotContain("height:auto;", html);
		}

		[Fact]
		public void XmlValidationAgainstASchemaListsEachErrorBesideTheDocument()
		{
			string schema = Write("note.xsd", Encoding.ASCII.GetBytes(
				"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"note\"><xs:complexType><xs:sequence>" +
				"<xs:element name=\"to\" type=\"xs:string\"/></xs:sequence></xs:complexType></xs:element></xs:schema>"));
			SourceEditorForm editor = Open("note.xml", "<note><from>me</from></note>");
			dialogs.WhenShown<SchemaSettingsForm>(dialog =>
			{
				Field<CheckBox>(dialog, "chkUseXmlSchema").Checked = true;
				Field<TextBox>(dialog, "txtSchema").Text = schema;
				Field<Button>(dialog, "btnOK").PerformClick();
			});

			// What the validate command does with an XML document.
			SchemaSettingsForm.ShowXmlValidation(editor.Editor.Text, string.Empty, editor, form);
			Assert.Single(editor.ListItems);
			Assert.Contains("from", editor.ListItems[0].SubItems[3].Text);
		}
	}
}
