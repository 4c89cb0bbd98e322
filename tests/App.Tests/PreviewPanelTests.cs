using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using branolix.Webarchitect;
using DevComponents.DotNetBar;
using Xunit;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Tests
{
	/// <summary>
	/// The main window's preview panel (a MainForm built but never shown): a page shown by the
	/// Gecko and WebKit engines, the engine switch, the page frame sizes and the external browser.
	/// The panel stays hidden: a visible panel sends each new engine to the start page, hidden
	/// string 20246, and stays busy on it. Mono's own WebBrowser (the Internet Explorer engine)
	/// loads nothing, so that engine shows no page here.
	/// </summary>
	public class PreviewPanelTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "PreviewPanelTests" + Guid.NewGuid().ToString("N"));
		private readonly SynchronizationContext previousContext = SynchronizationContext.Current;
		private readonly MainForm form;
		private readonly PreviewPanel panel;
		private readonly string page;

		public PreviewPanelTests()
		{
			BlankStringTable.Hook();
			Directory.CreateDirectory(folder);
			page = Path.Combine(folder, "page.html");
			File.WriteAllText(page, "<html><head><title>Preview page</title></head><body>Hello</body></html>");
			// The engines load a page once the caller's message is handled, as under Application.Run.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			form = new MainForm(new string[0]);
			panel = form.DockPanels;
		}

		public void Dispose()
		{
			form.Instance.ReleaseMutex();
			form.Dispose();
			SynchronizationContext.SetSynchronizationContext(previousContext);
			Directory.Delete(folder, true);
			Settings.Default.Reset();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>What the engine list does on a choice: the panel's own InitializeEngine(engine).</summary>
		private void SwitchTo(PreviewBrowserEngine engine)
		{
			typeof(PreviewPanel).GetMethod("InitializeEngine", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(PreviewBrowserEngine) }, null).Invoke(panel, new object[] { engine });
		}

		/// <summary>Types the address into the panel's address box and presses Go; waits for the load.</summary>
		private void Go(string address)
		{
			Field<ComboBoxItem>(panel, "engineSelector").Text = address;
			Field<BaseItem>(panel, "fallbackButton").RaiseClick();
			for (int i = 0; i < 250 && panel.EngineInitialized; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.False(panel.EngineInitialized);
		}

		/// <summary>A "browser": a script that writes its arguments, one a line, to a file beside it.</summary>
		private string Browser()
		{
			string script = Path.Combine(folder, "browser.sh");
			File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			return script;
		}

		private static string[] ArgumentsOf(string script)
		{
			for (int i = 0; i < 250 && !File.Exists(script + ".args"); i++)
				Thread.Sleep(20);
			Thread.Sleep(100);
			return File.ReadAllLines(script + ".args");
		}

		[Fact]
		public void WithoutTheGeckoAndWebKitFilesTheMainWindowGetsTheDefaultEngine()
		{
			panel.InitializeEngine(form, PreviewBrowserEngine.MozillaGecko);

			Assert.Equal(PreviewBrowserEngine.InternetExplorer, panel.Engine);
			Assert.IsType<WebBrowser>(Field<Control>(panel, "browserPanel").Controls.Cast<Control>().Single());
			object[] offered = Field<ComboBoxItem>(panel, "engineComboBox").Items.Cast<object>().ToArray();
			Assert.Contains(Field<object>(panel, "ieEngineItem"), offered);
			Assert.DoesNotContain(Field<object>(panel, "geckoEngineItem"), offered);
			Assert.DoesNotContain(Field<object>(panel, "webKitEngineItem"), offered);
		}

		[Fact]
		public void APageTypedInTheAddressBoxIsShownAndStillShownAfterSwitchingEngines()
		{
			string address = new Uri(page).AbsoluteUri;
			panel.InitializeEngine(form, PreviewBrowserEngine.MozillaGecko);
			SwitchTo(PreviewBrowserEngine.MozillaGecko);
			Go(page);

			Gecko.GeckoWebBrowser gecko = Field<Control>(panel, "browserPanel").Controls.OfType<Gecko.GeckoWebBrowser>().Single();
			Assert.Equal("Preview page", gecko.Document.Title);
			Assert.Equal(address, Field<BaseItem>(form, "cbtnLblMarginEvaluationState").Text);
			Assert.Equal(address, Field<ComboBoxItem>(panel, "engineSelector").Text);

			// The switch replaces the engine; the address box keeps the page for the next Go.
			SwitchTo(PreviewBrowserEngine.WebKit);
			WebKit.WebKitBrowser webKit = Field<Control>(panel, "browserPanel").Controls.OfType<WebKit.WebKitBrowser>().Single();
			Assert.True(gecko.IsDisposed);
			Field<BaseItem>(form, "cbtnLblMarginEvaluationState").Text = string.Empty;
			Go(Field<ComboBoxItem>(panel, "engineSelector").Text);

			Assert.Equal(PreviewBrowserEngine.WebKit, panel.Engine);
			Assert.Equal("Preview page", webKit.DocumentTitle);
			Assert.Equal(address, Field<BaseItem>(form, "cbtnLblMarginEvaluationState").Text);
		}

		[Fact]
		public void WhileAPageLoadsTheEngineIsNotSwitched()
		{
			panel.InitializeEngine(form, PreviewBrowserEngine.MozillaGecko);
			SwitchTo(PreviewBrowserEngine.MozillaGecko);
			panel.Navigate(page, Point.Empty);

			SwitchTo(PreviewBrowserEngine.WebKit);

			Assert.Equal(PreviewBrowserEngine.MozillaGecko, panel.Engine);
			Assert.False(Field<ComboBoxItem>(panel, "engineComboBox").Enabled);
			Field<BaseItem>(panel, "externalBrowserItem").RaiseClick();
			Assert.False(panel.EngineInitialized);
		}

		[Fact]
		public void AnUnsavedPageIsPreviewedFromATempFileWithItsExtension()
		{
			panel.InitializeEngine(form, PreviewBrowserEngine.MozillaGecko);
			panel.NavigateWithEncoding("<p>x</p>", System.Text.Encoding.UTF8, "html", folder, Point.Empty, true);

			Assert.Equal("<p>x</p>", File.ReadAllText(Path.Combine(folder, "tmp.html")));
		}

		[Fact]
		public void SizeButtonsFrameThePageAndResetFillsThePanel()
		{
			FramePanel frame = Field<FramePanel>(panel, "browserPane");
			Field<BaseItem>(panel, "zoomResetButton").RaiseClick();
			Assert.Equal(DockStyle.None, frame.Dock);
			Assert.Equal(new Size(800, 600), frame.Size);

			Field<BaseItem>(panel, "favoriteItem").RaiseClick();
			Assert.Equal(new Size(600, 800), frame.Size);

			Field<BaseItem>(panel, "zoomOutButton").RaiseClick();
			Assert.Equal(DockStyle.Fill, frame.Dock);
		}

		[Fact]
		public void TheExternalBrowserIsStartedWithThePagePathInItsArguments()
		{
			string browser = Browser();
			panel.LaunchProcess(browser, "--new-window {0}", page);

			Assert.Equal(new[] { "--new-window", page }, ArgumentsOf(browser));
		}

		[Fact]
		public void InWebServerModeTheExternalBrowserGetsThePageAddressOnTheServer()
		{
			string browser = Browser();
			Settings.Default.UseWebServerForPreview = true;
			panel.RootPath = folder + "/";
			panel.CurrentUrl = "http://localhost:8080/site";
			panel.LaunchProcess(browser, string.Empty, page);

			Assert.Equal(new[] { "http://localhost:8080/site/page.html" }, ArgumentsOf(browser));
		}

		[Fact]
		public void InWebServerModeAPageOutsideTheServerFolderIsNotOpened()
		{
			string browser = Browser();
			Settings.Default.UseWebServerForPreview = true;
			panel.RootPath = Path.Combine(folder, "site");
			panel.CurrentUrl = "http://localhost:8080/site";
			bool told = false;
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.WhenShown(typeof(Form), dialog =>
				{
					told = true;
					dialog.DialogResult = DialogResult.OK;
				});
				panel.LaunchProcess(browser, string.Empty, page);
			}

			Assert.True(told);
			Thread.Sleep(300);
			Assert.False(File.Exists(browser + ".args"));
		}

		[Fact]
		public void AGeneratedPageIsWrittenBesideItsFolderAndTheEarlierCopyRemoved()
		{
			string browser = Browser();
			panel.WriteAndLaunch(browser, string.Empty, "<p>first</p>", System.Text.Encoding.UTF8, "a.html", folder);
			string first = ArgumentsOf(browser).Single();
			File.Delete(browser + ".args");
			panel.WriteAndLaunch(browser, string.Empty, "<p>second</p>", System.Text.Encoding.UTF8, ".html", folder);

			string second = Path.Combine(folder, "_SinglePreviewFile_.html");
			Assert.Equal(new[] { second }, ArgumentsOf(browser));
			Assert.Equal("<p>second</p>", File.ReadAllText(second));
			Assert.Equal(Path.Combine(folder, "_SinglePreviewFile_a.html"), first);
			Assert.False(File.Exists(first));
		}
	}
}
