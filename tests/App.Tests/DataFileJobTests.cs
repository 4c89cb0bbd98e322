using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Resources;
using DevComponents.DotNetBar;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The galleries and lists the main window fills at load from the data files shipped beside
	/// the program, each through MainForm's own reader.
	/// </summary>
	public class DataFileJobTests : IDisposable
	{
		private readonly List<string> placed = new List<string>();
		private readonly MainForm form;

		public DataFileJobTests()
		{
			BlankStringTable.Hook();
			form = new MainForm(new string[0]);
		}

		public void Dispose()
		{
			form.Instance.ReleaseMutex();
			form.Dispose();
			foreach (string file in placed)
				File.Delete(file);
		}

		private T Field<T>(string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
		}

		private void Call(string method, params object[] args)
		{
			try
			{
				typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		[Fact]
		public void TagPaletteHasAButtonPerModuleWithItsTags()
		{
			Ui.Ship(placed, Path.Combine("Modules", "Modules.xml"));
			RibbonBar palette = Field<RibbonBar>("MainRibbonBar");
			Call("LoadRibbonFromXml", palette);

			ButtonItem text = (ButtonItem)palette.Items[0];
			Assert.Contains(">Text<", text.Text);
			Assert.Contains(text.SubItems.Cast<BaseItem>(), item => item.Text.Contains("Paragraph"));
		}

		[Fact]
		public void RightClickOnATagOpensItsHelpPageInABrowserTab()
		{
			Ui.Ship(placed, Path.Combine("Modules", "Modules.xml"));
			RibbonBar palette = Field<RibbonBar>("MainRibbonBar");
			Call("LoadRibbonFromXml", palette);
			ButtonItem tag = ((ButtonItem)palette.Items[0]).SubItems.OfType<ButtonItem>().First(i => i.Tag is ReportRecord);
			string key = ((ReportRecord)tag.Tag).Key;

			// The help reference the user configured: each tag's documentation address.
			string reference = Path.Combine(Path.GetTempPath(), "help" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(reference, "<cabinsnippets><snippet><name>Tags</name><documentation_" + key + "><url>https://example.org/" + key
				+ "</url></documentation_" + key + "></snippet></cabinsnippets>");
			branolix.Webarchitect.Properties.Settings.Default.OnlineHelpHtml = reference;
			branolix.Webarchitect.Properties.Settings.Default.OpenWebLinksInternal = true;
			try
			{
				typeof(BaseItem).GetMethod("RaiseMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(tag, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 0) });
			}
			finally
			{
				branolix.Webarchitect.Properties.Settings.Default.Reload();
				File.Delete(reference);
			}
			Assert.Single(form.MdiChildren.OfType<BrowserForm>());
		}

		[Fact]
		public void SpecialCharactersGalleryHasAButtonPerEntity()
		{
			Ui.Ship(placed, Path.Combine("Data", "Characters.txt"));
			GalleryContainer gallery = Field<GalleryContainer>("gallery");
			Call("PopulateCharGallery", gallery);

			ButtonItem amp = gallery.SubItems.OfType<ButtonItem>().Single(b => b.Description == "amp");
			Assert.Equal("&", amp.Text);
			Assert.Equal(38, amp.Tag);
		}

		[Fact]
		public void FrameworkGalleryHasAButtonPerFramework()
		{
			Ui.Ship(placed, Path.Combine("FlavorDenerator", "FlavorDenerator.xml"));
			GalleryContainer frameworks = Field<GalleryContainer>("fallbackGallery");
			Call("PopulateFrameworkMenu", frameworks);

			Assert.Contains(frameworks.SubItems.Cast<BaseItem>(), item => item.Text.Contains("jQuery"));
		}

		[Fact]
		public void GettingStartedEntriesOpenTheirPageInABrowserTab()
		{
			Ui.Ship(placed, "web_getting_started.xml");
			Ui.Ship(placed, "web_examples.xml");
			AboutControl start = Field<AboutControl>("pageHost");
			typeof(AboutControl).GetMethod("UCFirstSteps_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(start, new object[] { start, EventArgs.Empty });

			ItemContainer entries = (ItemContainer)typeof(AboutControl).GetField("itemContainer2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(start);
			ButtonItem first = (ButtonItem)entries.SubItems[0];
			Assert.Equal("HTML basics", first.Text);
			first.RaiseClick();

			// Mono's WebBrowser keeps no address, so only the tab that opens is seen.
			Assert.StartsWith("https://", (string)first.Tag);
			Assert.Single(form.MdiChildren.OfType<BrowserForm>());
		}
	}
}
