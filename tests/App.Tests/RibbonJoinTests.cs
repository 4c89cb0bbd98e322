using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// Ribbon items joined to the handlers their bodies name: the framework's insert button, the symbol
	/// gallery's display modes, the CSS property gallery beside its combo.
	/// </summary>
	public class RibbonJoinTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "RibbonJoinTests" + Guid.NewGuid().ToString("N"));
		private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);

		public RibbonJoinTests()
		{
			// A fresh licence store: the first start is a trial, as on a new machine.
			LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			LicenseInstance.SetValue(null, null);
			Directory.Delete(folder, true);
		}

		/// <summary>Starts the main window with a file of the test's folder open and runs job on them.</summary>
		private void WithOpenFile(string name, string text, Action<MainForm, SourceEditorForm> job)
		{
			List<string> placed = new List<string>();
			string file = Path.Combine(folder, name);
			File.WriteAllText(file, text);
			MainForm form = Ui.Start(placed);
			try
			{
				job(form, form.ActivateOrOpenDocument(file));
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		[Fact]
		public void ThePrimaryButtonInsertsTheChosenFramework()
		{
			WithOpenFile("page.html", "<html>\n<head>\n</head>\n</html>\n", (form, editor) =>
			{
				using (Ui.Dialogs dialogs = new Ui.Dialogs())
				{
					// The head is found by hidden markers (9701, 9686): the program asks to insert at the caret instead.
					dialogs.Press(Ui.Box, "Yes");
					Field<ButtonItem>(form, "primaryButton").RaiseClick();
				}
				Assert.Contains("https://code.jquery.com/jquery-3.7.1.min.js", editor.Editor.Document.Text);
			});
		}

		[Fact]
		public void TheSavedDisplayModeBuildsTheSymbolGalleryAtTheStartSoATypedSignIsReplaced()
		{
			int saved = branolix.Webarchitect.Properties.Settings.Default.SpecialCharSelection;
			branolix.Webarchitect.Properties.Settings.Default.SpecialCharSelection = 0;
			try
			{
				WithOpenFile("page.html", "<p></p>\n", (form, editor) =>
				{
					editor.Editor.SelectedView.Selection.StartOffset = editor.Editor.SelectedView.Selection.EndOffset = 3;
					KeyPressEventArgs press = new KeyPressEventArgs('©');
					typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor.Editor.Controls.OfType<TextBox>().Single(), new object[] { press });
					// The sign's entity name, between its prefix and suffix (10474, 10477), which are hidden and read as empty.
					Assert.Equal("<p>copy</p>\n", editor.Editor.Document.Text);
				});
			}
			finally
			{
				branolix.Webarchitect.Properties.Settings.Default.SpecialCharSelection = saved;
			}
		}

		[Fact]
		public void ChoosingCss3ShowsItsPropertyButtonsBesideTheComboAndOneInsertsItsProperty()
		{
			WithOpenFile("style.css", "p {\n}\n", (form, editor) =>
			{
				ComboBoxItem versions = Field<ComboBoxItem>(form, "zoomComboItem");
				ItemContainer gallery = Field<ItemContainer>(form, "StyleContainer");
				RibbonBar bar = form.Ribbon.Items.OfType<RibbonTabItem>().SelectMany(t => t.Panel.Controls.OfType<RibbonBar>()).Single(b => b.Items.Contains(gallery));
				Assert.Contains(versions, bar.Items.Cast<BaseItem>());
				((RibbonPanel)bar.Parent).RibbonTabItem.RaiseClick();
				versions.SelectedItem = versions.Items.Cast<ComboItem>().Single(i => i.Text == "CSS 3");
				Application.DoEvents();
				ToolStripDropDownItem effects = Ui.FindAll<ToolStrip>(bar).SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).Single(v => v.Tag == gallery.SubItems[0]);
				editor.Editor.SelectedView.Selection.StartOffset = editor.Editor.SelectedView.Selection.EndOffset = 4;
				effects.DropDownItems.Cast<ToolStripItem>().Single(v => v.Text == "opacity").PerformClick();
				Assert.Equal("p {\nopacity" + Environment.NewLine + "}\n", editor.Editor.Document.Text);
			});
		}
	}
}
