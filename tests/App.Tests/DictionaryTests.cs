using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using branolix.Webarchitect;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Ionic.Zip;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The options pages (DictionarySettingsControl) as the main form holds them: opening them and
	/// importing a dictionary zip. The application data folder is a fresh temporary one.
	/// </summary>
	public class DictionaryTests : IDisposable
	{
		private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
		private readonly string folder = Path.Combine(Path.GetTempPath(), "DictionaryTests" + Guid.NewGuid().ToString("N"));
		private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		private readonly MainForm form;

		public DictionaryTests()
		{
			BlankStringTable.Hook();
			LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
			form = new MainForm(new string[0]);
			// Mono takes the application data folder from XDG_CONFIG_HOME.
			Directory.CreateDirectory(Path.Combine(folder, "appdata"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "appdata"));
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
			form.Instance.ReleaseMutex();
			form.Dispose();
			LicenseInstance.SetValue(null, null);
			Directory.Delete(folder, true);
		}

		private void Call(string handler)
		{
			typeof(DictionarySettingsControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Browser, new object[] { form.Browser, EventArgs.Empty });
		}

		/// <summary>
		/// Picks the zip in the import's file dialog and confirms the name it proposes, as a user
		/// would; closes each message. Gives the texts of the dialogs in the order they opened.
		/// </summary>
		private List<string> Import(string zip)
		{
			OpenFileDialog dialog = (OpenFileDialog)typeof(DictionarySettingsControl).GetField("dictionaryFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Browser);
			dialog.FileName = zip;
			List<string> opened = new List<string>();
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.EachShown(typeof(Form), shown =>
				{
					opened.Add(string.Join(" | ", Ui.FindAll<Control>(shown).Select(c => c.Text)));
					if (shown.AcceptButton == null)
						shown.DialogResult = DialogResult.Cancel;
					else
						((Button)shown.AcceptButton).PerformClick();
				});
				Call("ImportDictionary_Click");
			}
			return opened;
		}

		private string Zip(string name, params string[] entries)
		{
			string zip = Path.Combine(folder, name + ".zip");
			using (ZipFile file = new ZipFile())
			{
				foreach (string entry in entries)
				{
					ZipEntry added = file.AddFile(Path.Combine("/usr/share/hunspell", Path.GetFileName(entry)), "");
					added.FileName = entry;
				}
				file.Save(zip);
			}
			return zip;
		}

		[Fact]
		public void OptionsPagesOpenInTheMainFormWithTheSettingsFilledIn()
		{
			// The pages load only inside the main form: their Load handler takes the main form
			// as ParentForm and reads its preview panels. The main form itself is never shown.
			Call("OnPageLoad");

			Assert.True(form.Browser.IsReady);

			ComboBoxEx encodings = (ComboBoxEx)typeof(DictionarySettingsControl).GetField("miscCombo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Browser);
			Assert.Equal((FileEncoding)branolix.Webarchitect.Properties.Settings.Default.DefaultEncoding, ((ComboItem)encodings.SelectedItem).Tag);
		}

		[Fact]
		public void ALinkWhoseAddressHoldsTheLettersOfTheUntouchedMarkerIsAdded()
		{
			// "new" is the text the address prompt starts with; "news" in an address is not that marker.
			Queue<string> typed = new Queue<string>(new[] { "http://news.example.org/", "Example" });
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.EachShown(typeof(branolix.Common.Gui.InputForm), input =>
				{
					Ui.FindAll<TextBox>(input).Single().Text = typed.Dequeue();
					Ui.FindAll<Button>(input).Single(b => b.Text == "OK").PerformClick();
				});
				Call("AddLinkButton_Click");
			}

			ListView pages = (ListView)typeof(DictionarySettingsControl).GetField("pageList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Browser);
			ListViewItem added = pages.Items.Cast<ListViewItem>().Last();
			Assert.Equal(new[] { "Example", "http://news.example.org/" }, new[] { added.Text, added.SubItems[1].Text });
		}

		[Fact]
		public void TheCssItemEditsTheCssStylesAndOkStoresThem()
		{
			List<string> placed = new List<string>();
			Ui.Ship(placed, Path.Combine("Languages", "Css.xml"));
			string saved = branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesCss;
			string[] styles = null;
			try
			{
				using (Ui.Dialogs dialogs = new Ui.Dialogs())
				{
					dialogs.Press<FontColorsForm>("OK", dialog =>
					{
						ListBox list = (ListBox)typeof(FontColorsForm).GetField("stylesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
						styles = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
						((CheckBox)typeof(FontColorsForm).GetField("boldCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Checked = true;
					});
					object item = typeof(DictionarySettingsControl).GetField("cssStylesButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Browser);
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
				}
				Assert.NotEmpty(styles);
				Assert.All(styles, style => Assert.StartsWith("CSS: ", style));
				Assert.Contains("Bold=\"True\"", branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesCss);
			}
			finally
			{
				branolix.Webarchitect.Properties.Settings.Default.SyntaxStylesCss = saved;
				placed.ForEach(File.Delete);
			}
		}

		[Fact]
		public void ImportedZipIsExtractedIntoTheDictionaryFolder()
		{
			// The success message needs hidden strings 100754/100807; with a blank table it shows
			// blank. The listing needs 125685.
			Import(Zip("en_US", "en_US.aff", "en_US.dic"));

			Assert.True(File.Exists(MainForm.AppDataDirectory + @"Dictionaries\en_US\en_US.aff"));
			Assert.True(File.Exists(MainForm.AppDataDirectory + @"Dictionaries\en_US\en_US.dic"));
		}

		[Fact]
		public void ZipWithAnEntryOutsideTheDictionaryFolderIsRefused()
		{
			List<string> opened = Import(Zip("escape", "en_US.aff", "../en_US.dic"));

			Assert.Contains("'../en_US.dic'", opened.Last());
			Assert.False(Directory.Exists(MainForm.AppDataDirectory + @"Dictionaries\escape"));
		}
	}
}
