using System;
using System.Collections.Generic;
using System.Drawing;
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
	public class MainFormTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "MainFormTests" + Guid.NewGuid().ToString("N"));
		private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);

		public MainFormTests()
		{
			// A fresh licence store: the first start is a trial, as on a new machine.
			LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
		}

		public void Dispose()
		{
			LicenseInstance.SetValue(null, null);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>Clicks the item and answers the first window it opens with Cancel; gives that window's type.</summary>
		private static Type DialogOpenedBy(BaseItem item)
		{
			Type opened = null;
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.WhenShown(typeof(Form), dialog =>
				{
					opened = dialog.GetType();
					dialog.DialogResult = DialogResult.Cancel;
				});
				item.RaiseClick();
			}
			return opened;
		}

		[Fact]
		public void TheStartShowsTheMainWindowAsATrialWithTheBlankStringTable()
		{
			var placed = new System.Collections.Generic.List<string>();
			var boxes = new System.Collections.Generic.List<string>();
			MainForm form = null;
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.EachShown(typeof(Form), shown =>
				{
					if (!shown.Modal)
						return;
					boxes.Add(shown.GetType().Name + ": " + string.Join(" | ", Ui.FindAll<Control>(shown).Select(c => c.Text)));
					shown.DialogResult = DialogResult.Cancel;
				});
				try
				{
					form = Ui.Start(placed);
					Assert.Empty(boxes);
					Assert.False((bool)typeof(MainForm).GetField("hasStartupError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					Assert.True(form.Visible && !form.IsDisposed);
					Assert.Contains(ImageResources.strTrial, form.Text);
				}
				finally
				{
					form?.Instance.ReleaseMutex();
					form?.Dispose();
					placed.ForEach(File.Delete);
				}
			}
		}

		[Fact]
		public void AFileOpensInAnEditorThatFillsItsWindowAndATypedLineIsSaved()
		{
			// With no project open, the typed change leaves the project closed, so Save saves the file alone and shows no box.
			List<string> boxes = WithOpenPage((form, editor, page) =>
			{
				Application.DoEvents();
				Assert.Equal(File.ReadAllText(page), editor.Editor.Document.Text);
				Rectangle area = editor.Editor.Bounds;
				// It fills the client area beside and below the editor window's own bars (its splitter, its panel).
				Assert.Equal(new[] { editor.ClientSize.Width, editor.ClientSize.Height }, new[] { area.Right, area.Bottom });
				Assert.True(area.Width > editor.ClientSize.Width / 2 && area.Height > editor.ClientSize.Height / 2);
				Assert.DoesNotContain(editor.Controls.Cast<Control>(), c => c != editor.Editor && c.Visible && c.Bounds.IntersectsWith(area));

				// A key typed at the end goes through the editor's typing handler, as a keystroke does.
				editor.Editor.SelectedView.Selection.StartOffset = editor.Editor.Document.Length;
				editor.Editor.SelectedView.Selection.EndOffset = editor.Editor.Document.Length;
				TextBox box = editor.Editor.Controls.OfType<TextBox>().Single();
				foreach (char key in "<p>typed</p>")
				{
					KeyPressEventArgs press = new KeyPressEventArgs(key);
					typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { press });
					if (!press.Handled)
						editor.Editor.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Typing, key.ToString());
				}
				Assert.Equal(Anchor.Zero, form.CurrentDocument.State);
				Command(form, "buttonItem083").RaiseClick();
				Assert.EndsWith("<p>typed</p>", File.ReadAllText(page).TrimEnd());
			});
			Assert.Empty(boxes);
		}

		/// <summary>The ribbon's command of the name, as a user finds it on its tab.</summary>
		/// <summary>The command of the name, on a ribbon tab's bar or among the File backstage's commands.</summary>
		private static BaseItem Command(MainForm form, string name)
		{
			return form.Ribbon.Items.OfType<RibbonTabItem>().SelectMany(t => t.Panel.Controls.OfType<RibbonBar>()).SelectMany(b => b.Items.Cast<BaseItem>())
				.Concat(Field<SuperTabControl>(form, "backstageTabs").Tabs.Cast<BaseItem>()).First(i => i.Name == name);
		}

		[Fact]
		public void TheCloseQuestionsSecondCommandClosesAChangedProjectWithoutSaving()
		{
			List<string> placed = new List<string>();
			Directory.CreateDirectory(folder);
			MainForm form = Ui.Start(placed);
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				try
				{
					// New Project, whose save then stops on hidden strings and says so.
					branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder = folder;
					dialogs.WhenShown<NewProjectForm>(dialog =>
					{
						dialogs.Press(Ui.Box, "OK");
						((TextBox)typeof(NewProjectForm).GetField("_txtNewProjectDomain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "Site";
						((Button)typeof(NewProjectForm).GetField("_btnCreateWebProject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
					});
					Command(form, "newFileMenuItem").RaiseClick();
					Assert.Equal(Anchor.Two, form.CurrentDocument.State);
					dialogs.WhenShown(Ui.Box, box => Ui.FindAll<Button>(box).Where(b => b.DialogResult == DialogResult.OK).ElementAt(1).PerformClick());
					form.Close();
					Assert.True(form.IsDisposed);
					Assert.Empty(Directory.GetFiles(Path.Combine(folder, "Site")));
				}
				finally
				{
					// The close saved the settings, the project folder among them.
					branolix.Webarchitect.Properties.Settings.Default.Reset();
					form.Instance.ReleaseMutex();
					form.Dispose();
					placed.ForEach(File.Delete);
				}
			}
		}

		[Fact]
		public void ApplyDefaultWorkspaceSettingsShowsTheExplorerOnTheDocumentsFolder()
		{
			WithOpenPage((form, editor, page) =>
			{
				Command(form, "buttonItem010").RaiseClick();
				Application.DoEvents();
				Assert.True(form.AutoRefreshEnabled.Visible);
			});
		}

		[Fact]
		public void ReloadShowsTheShorterTextOfAFileChangedOnDiskWithTheCaretAtTheOldEnd()
		{
			List<string> placed = new List<string>();
			Directory.CreateDirectory(folder);
			string page = Path.Combine(folder, "page.html");
			File.WriteAllText(page, "<html>\n<body>\n<p>The old and longer text</p>\n</body>\n</html>\n");
			MainForm form = Ui.Start(placed);
			List<string> reports = new List<string>();
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				try
				{
					dialogs.EachShown(typeof(Form), shown =>
					{
						if (!shown.Modal)
							return;
						reports.Add(string.Join(" | ", Ui.FindAll<Control>(shown).Select(c => c.Text)));
						shown.DialogResult = DialogResult.Cancel;
					});
					SourceEditorForm editor = form.ActivateOrOpenDocument(page);
					editor.Editor.Caret.Offset = editor.Editor.Document.Length;
					File.WriteAllText(page, "<p>new</p>\n");
					Command(form, "buttonItem097").RaiseClick();
					Application.DoEvents();
					Assert.Empty(reports);
					Assert.Equal("<p>new</p>\n", editor.Editor.Document.Text);
				}
				finally
				{
					form.Instance.ReleaseMutex();
					form.Dispose();
					placed.ForEach(File.Delete);
				}
			}
		}

		/// <summary>Starts the main window with a file of the test's folder open and runs job on them.</summary>
		private void WithOpenFile(string name, string text, Action<MainForm, SourceEditorForm, string> job)
		{
			List<string> placed = new List<string>();
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, name);
			File.WriteAllText(file, text);
			MainForm form = Ui.Start(placed);
			try
			{
				job(form, form.ActivateOrOpenDocument(file), file);
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		/// <summary>Starts the main window with a page of the test's folder open, runs job on them, and closes every box that shows; gives the boxes' texts.</summary>
		private List<string> WithOpenPage(Action<MainForm, SourceEditorForm, string> job)
		{
			List<string> boxes = new List<string>();
			using (Ui.Dialogs dialogs = new Ui.Dialogs())
			{
				dialogs.EachShown(Ui.Box, box => { boxes.Add(string.Join(" | ", Ui.FindAll<Control>(box).Select(c => c.Text))); box.DialogResult = DialogResult.Cancel; });
				WithOpenFile("page.html", "<html>\n<body>\n<p>Hello page</p>\n</body>\n</html>\n", job);
			}
			return boxes;
		}

		[Fact]
		public void TheFilesPageNamesTheOpenDocumentAndOpensAFileOfItsList()
		{
			WithOpenPage((form, editor, page) =>
			{
				File.WriteAllText(Path.Combine(folder, "other.css"), "p { color: red; }\n");
				form.AppButton.Expanded = true;
				Field<SuperTabControl>(form, "backstageTabs").SelectedTab = Field<SuperTabItem>(form, "superTabItem03");
				FileBrowserPanel files = Ui.FindAll<FileBrowserPanel>(form).Single();
				Assert.True(files.Visible);
				Assert.Equal(editor.DisplayName, Field<ButtonX>(files, "buttonSaveAsTemplate").Text);

				Jam.Shell.ShellListView list = Field<Jam.Shell.ShellListView>(files, "shellListView");
				list.Path = folder;
				list.Items.Cast<ListViewItem>().Single(i => i.Text == "other.css").Selected = true;
				typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
				Assert.Contains(form.MdiChildren.OfType<SourceEditorForm>(), d => d.Editor.Document.Text == "p { color: red; }\n");
			});
		}

		[Fact]
		public void OpenFromUrlOrPathOpensALocalFile()
		{
			WithOpenPage((form, editor, page) =>
			{
				string other = Path.Combine(folder, "other.html");
				File.WriteAllText(other, "<p>Other page</p>\n");
				using (Ui.Dialogs dialogs = new Ui.Dialogs())
				{
					dialogs.Press<branolix.Common.Gui.InputForm>("OK", input => Ui.FindAll<TextBox>(input).Single().Text = other);
					Command(form, "buttonItem099").RaiseClick();
				}
				Assert.Equal("<p>Other page</p>\n", form.ActiveDocument.Editor.Document.Text);
			});
		}

		[Fact]
		public void TheFirstFileChosenWithOpenFilesInASessionOpens()
		{
			Directory.CreateDirectory(folder);
			string other = Path.Combine(folder, "first.txt");
			File.WriteAllText(other, "First page\n");
			string opened = null;
			List<string> boxes = WithOpenPage((form, editor, page) =>
			{
				// The HTML language is built for the first document of a session taken as plain HTML.
				typeof(MainForm).GetField("HtmlLanguage").SetValue(null, null);
				using (Ui.Dialogs dialogs = new Ui.Dialogs())
				{
					Field<OpenFileDialog>(form, "OpenFileDialog").FileName = other;
					dialogs.WhenShown(typeof(Form), dialog => ((Button)dialog.AcceptButton).PerformClick());
					Field<ButtonItem>(form, "openMenuItem").RaiseClick();
				}
				opened = form.ActiveDocument.Editor.Document.Text;
			});
			Assert.Empty(boxes);
			Assert.Equal("First page\n", opened);
		}

		[Fact]
		public void TheLayoutMenusCommentIsInsertedAtTheCaret()
		{
			WithOpenPage((form, editor, page) =>
			{
				editor.Editor.Caret.Offset = 0;
				Field<ButtonItem>(form, "layoutButton").SubItems.Cast<BaseItem>().Single(i => i.Text == "Comment").RaiseClick();
				Assert.StartsWith("<!--  -->", editor.Editor.Document.Text);
			});
		}

		[Fact]
		public void MainWindowIsBuiltAsATrialWithItsRibbonTabsAndPanels()
		{
			BlankStringTable.Hook();
			MainForm form = new MainForm(new string[0]);
			try
			{
				Assert.Equal(LicenseState.Trial, LicenseManager.Instance.State);
				string[] tabs = form.Ribbon.Items.OfType<RibbonTabItem>().Select(t => t.Text).ToArray();
				Assert.Equal(new[] { "Project", "Publish", "Insert", "View", "Tools", "Start", "Edit" }, tabs);
				Assert.Same(form, form.FileTree.FindForm());
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
			}
		}

		[Fact]
		public void EachRibbonTabOfTheShownWindowShowsItsBarsBelowTheTabStrip()
		{
			List<string> placed = new List<string>();
			MainForm form = Ui.Start(placed);
			try
			{
				foreach (RibbonTabItem tab in form.Ribbon.Items.OfType<RibbonTabItem>().Where(t => t.Visible).ToList())
				{
					form.AppButton.RaiseClick();
					tab.RaiseClick();
					Application.DoEvents();
					Assert.False(form.AppButton.BackstageTab.Visible, tab.Text);
					ToolStrip tabStrip = form.Ribbon.Controls.OfType<ToolStrip>().Single(s => s.Items.Cast<ToolStripItem>().Any(i => i.Tag == tab));
					Rectangle panel = form.RectangleToClient(tab.Panel.RectangleToScreen(tab.Panel.ClientRectangle));
					Assert.True(panel.Top >= form.RectangleToClient(tabStrip.RectangleToScreen(tabStrip.ClientRectangle)).Bottom, tab.Text);
					Assert.NotEqual(0, panel.Height);
					RibbonBar bar = tab.Panel.Controls.OfType<RibbonBar>().OrderBy(b => b.Left).First();
					foreach (ToolStripItem button in Ui.FindAll<ToolStrip>(bar).SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(i => i.Tag is BaseItem && ((BaseItem)i.Tag).Visible))
					{
						Assert.True(button.Visible, tab.Text + ": " + button.Text);
						Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(button.Owner.RectangleToScreen(button.Bounds))), tab.Text + ": " + button.Text);
					}
				}
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		[Fact]
		public void TheBackstageFtpPageShowsItsConnectAndProfileButtonsBesideTheBrowser()
		{
			List<string> placed = new List<string>();
			MainForm form = Ui.Start(placed);
			try
			{
				form.ShowBackstageInfoTab();
				Application.DoEvents();
				FtpBrowserView page = Ui.FindAll<FtpBrowserView>(form).Single();
				Rectangle browser = page.RectangleToClient(page.Browser.RectangleToScreen(page.Browser.ClientRectangle));
				Assert.True(page.Visible && browser.Width > page.Width / 2 && browser.Height > page.Height / 2, browser.ToString());
				foreach (ButtonX button in Ui.FindAll<ButtonX>(page))
				{
					Rectangle bounds = page.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
					Assert.True(button.Visible && page.ClientRectangle.Contains(bounds), button.Name + " " + bounds);
					Assert.False(bounds.IntersectsWith(browser), button.Name + " " + bounds);
				}
				Assert.Equal(2, Ui.FindAll<ButtonX>(page).Length);
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		[Fact]
		public void TheSnippetManagerAddsASnippetWhoseEditsAreSaved()
		{
			BlankStringTable.Hook();
			MainForm form = new MainForm(new string[0]);
			// The snippets' folder is the application data folder joined to a hidden name (212127): read as empty, that folder itself.
			string snippets = Path.Combine(MainForm.AppDataDirectory, Path.GetFileName(folder));
			Directory.CreateDirectory(snippets);
			string saved = null;
			try
			{
				using (Ui.Dialogs dialogs = new Ui.Dialogs())
				{
					dialogs.WhenShown<SnippetEditorForm>(manager =>
					{
						Field<FileBrowser>(manager, "fileBrowser").SelectedPath = snippets;
						// The snippet file's extension is hidden (50065): the name given here carries it.
						dialogs.Press<branolix.Common.Gui.InputForm>("OK", input => Ui.FindAll<TextBox>(input)[0].Text = "greeting.xml");
						Field<ButtonItem>(manager, "buttonNew").RaiseClick();
						Field<TextBox>(manager, "textBoxTitle").Text = "Greeting";
						Field<TextBox>(manager, "textBoxShortcut").Text = "greet";
						Field<ActiproSoftware.SyntaxEditor.SyntaxEditor>(manager, "syntaxEditorSnippetCode").Text = "<p>Hello</p>";
						Field<ButtonItem>(manager, "buttonSave").RaiseClick();
						saved = Field<FileBrowser>(manager, "fileBrowser").SelectedPath;
						Field<Button>(manager, "buttonOK").PerformClick();
					});
					Command(form, "buttonItem147").RaiseClick();
				}
				ActiproSoftware.SyntaxEditor.CodeSnippet snippet = ActiproSoftware.SyntaxEditor.CodeSnippet.LoadFromXml(saved, true).Single();
				Assert.Equal(new[] { "Greeting", "greet", "<p>Hello</p>" }, new[] { snippet.Title, snippet.Shortcut, snippet.CodeText });
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				Directory.Delete(snippets, true);
			}
		}

		[Fact]
		public void WithNoProjectTheCommandsThatStartAJobStandOnTheBackstageAndTheElementCommandsOnTheProjectTab()
		{
			List<string> placed = new List<string>();
			MainForm form = Ui.Start(placed);
			try
			{
				IEnumerable<BaseItem> reachable = Reachable(form);
				Assert.False(Field<RibbonTabItem>(form, "HomeTab").Visible);
				foreach (string name in new[] { "newFileMenuItem", "buttonItem098", "openMenuItem", "buttonItem057" })
					Assert.Contains(Field<BaseItem>(form, name), reachable);

				// The element commands' bar, enabled only while a page editor is active, lies on the tab the code selects then.
				Assert.Same(Field<RibbonTabItem>(form, "HomeTab").Panel, Field<RibbonBar>(form, "ribbonBar08").Parent);
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		/// <summary>The items on the ribbon's shown tabs and among the File backstage's commands, once the idle handler has shown and hidden the tabs.</summary>
		private static List<BaseItem> Reachable(MainForm form)
		{
			// The idle handler, as it runs while the main window is the active form, hides the project's tabs with no project.
			// A window manager makes it the active form; with none, Mono's X11 driver takes the window with the input focus.
			XSetInputFocus((IntPtr)XDisplay.GetValue(null), form.Handle, 2, IntPtr.Zero);
			Assert.Same(form, Form.ActiveForm);
			typeof(MainForm).GetMethod("HandleIdleClipboardCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
			return form.Ribbon.Items.OfType<RibbonTabItem>().Where(t => t.Visible).SelectMany(t => t.Panel.Controls.OfType<RibbonBar>())
				.SelectMany(b => b.Items.Cast<BaseItem>()).Concat(Field<SuperTabControl>(form, "backstageTabs").Tabs.Cast<BaseItem>()).ToList();
		}

		[Fact]
		public void SidePanelAndPanelsStandOnlyWithASourceEditorAndShowItsSidePanel()
		{
			WithOpenPage((form, editor, page) =>
			{
				DockContainerItem sidePanel = Field<DockContainerItem>(form, "SidePanelItem");
				foreach (string name in new[] { "labelItem04", "labelItem05" })
				{
					BaseItem item = Field<BaseItem>(form, name);
					Assert.Contains(item, Reachable(form));
					form.SetDockPanelVisible(sidePanel, false);
					typeof(BaseItem).GetMethod("RaiseMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
					Assert.True(sidePanel.Visible);
				}
				// With the start page active, their handlers would rebuild no source document's outline: neither stands on a shown tab.
				form.MdiChildren.OfType<BrowserForm>().Single().Activate();
				Assert.DoesNotContain(Field<BaseItem>(form, "labelItem04"), Reachable(form));
				Assert.DoesNotContain(Field<BaseItem>(form, "labelItem05"), Reachable(form));
			});
		}

		[Fact]
		public void AMacroSavedToItsFileAndPlayedFromItTypesItsSpaces()
		{
			WithOpenFile("notes.txt", "", (form, editor, file) =>
			{
				Field<ButtonItem>(form, "recordMacroButton").RaiseClick();
				foreach (string key in new[] { "x", " ", "y" })
					editor.Editor.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.Typing, key);
				foreach (string item in new[] { "stopMacroButton", "playMacroButton" })
					using (Ui.Dialogs dialogs = new Ui.Dialogs())
					{
						// Save Macro To File, then Play Macro From File: in the file dialog the user goes to the test's folder
						// (the last one it showed may be gone) and names the macro file.
						dialogs.WhenShown(typeof(Form), dialog =>
						{
							ListView files = Ui.FindAll<ListView>(dialog).Single();
							files.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(files, new object[] { null, folder });
							Ui.FindAll<ComboBox>(dialog).Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "macro.xml";
							((Button)dialog.AcceptButton).PerformClick();
						});
						Field<ButtonItem>(form, item).RaiseClick();
					}
				// Played at the caret, after what was recorded.
				Assert.Equal("x yx y", editor.Editor.Document.Text);
			});
		}

		/// <summary>The X display of Mono's X11 driver.</summary>
		private static readonly FieldInfo XDisplay = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static);

		[System.Runtime.InteropServices.DllImport("libX11")]
		private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		[Fact]
		public void CommandsOfTheRibbonTabsOpenTheirDialogs()
		{
			BlankStringTable.Hook();
			MainForm form = new MainForm(new string[0]);
			try
			{
				Func<string, BaseItem> item = name => Command(form, name);

				Assert.Equal(typeof(NewProjectForm), DialogOpenedBy(item("newFileMenuItem")));
				Assert.Equal(typeof(OptionsDialog), DialogOpenedBy(item("buttonItem102")));
				Assert.Equal(typeof(TemplateWizardForm), DialogOpenedBy(item("buttonItem080")));
				Assert.Equal(typeof(branolix.Common.Gui.TaskDialog).GetNestedType("TaskDialogForm", BindingFlags.NonPublic | BindingFlags.Public), DialogOpenedBy(item("PreviewExtBrowser1")));
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
			}
		}

		[Fact]
		public void ThePrimaryButtonInsertsTheChosenFramework()
		{
			WithOpenFile("page.html", "<html>\n<head>\n</head>\n</html>\n", (form, editor, file) =>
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
				WithOpenFile("page.html", "<p></p>\n", (form, editor, file) =>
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
		public void ATabClickOnTheCollapsedRibbonShowsItsPanelAndADoubleClickExpandsTheRibbon()
		{
			List<string> placed = new List<string>();
			MainForm form = Ui.Start(placed);
			try
			{
				Field<ButtonItem>(form, "RibbonToggleButton").RaiseClick();
				Assert.False(form.Ribbon.Expanded);
				RibbonTabItem tab = form.Ribbon.Items.OfType<RibbonTabItem>().First(t => t.Visible && !t.Checked);
				tab.RaiseClick();
				Assert.True(tab.Panel.Visible);
				ToolStripItem view = form.Ribbon.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Tag == tab);
				typeof(ToolStripItem).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
				Assert.True(form.Ribbon.Expanded);
			}
			finally
			{
				form.Instance.ReleaseMutex();
				form.Dispose();
				placed.ForEach(File.Delete);
			}
		}

		[Fact]
		public void W3cValidationListsTheErrorInTheVisibleResultsAndADoubleClickGoesToItsLine()
		{
			string saved = branolix.Webarchitect.Properties.Settings.Default.W3CMarkupValidatorUrl;
			using (var service = new ValidationService.ValidationServer(Ports.Free()))
			using (new Ui.Dialogs()) // fails, instead of waiting, on a box the validation shows
			{
				try
				{
					WithOpenFile("page.html", "<!DOCTYPE html>\n<html><head><title>t</title></head>\n<body>\n<p>one</b></p>\n</body></html>\n", (form, editor, file) =>
					{
						// Set after the start, which may upgrade the settings from the saved ones.
						branolix.Webarchitect.Properties.Settings.Default.W3CMarkupValidatorUrl = service.Address;
						Command(form, "buttonItem129").RaiseClick();
						Application.DoEvents();
						ListView results = Field<ListView>(editor, "ResultsList");
						Assert.True(results.Visible);
						Assert.False(Field<ListView>(editor, "itemList").Visible);
						results.Items.Cast<ListViewItem>().Single().Selected = true;
						typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { EventArgs.Empty });
						Assert.Equal(3, editor.Editor.Caret.DocumentPosition.Line);
					});
				}
				finally
				{
					branolix.Webarchitect.Properties.Settings.Default.W3CMarkupValidatorUrl = saved;
				}
			}
		}

		[Fact]
		public void ChoosingCss3ShowsItsPropertyButtonsBesideTheComboAndOneInsertsItsProperty()
		{
			WithOpenFile("style.css", "p {\n}\n", (form, editor, file) =>
			{
				ComboBoxItem versions = Field<ComboBoxItem>(form, "zoomComboItem");
				ItemContainer gallery = Field<ItemContainer>(form, "StyleContainer");
				RibbonBar bar = form.Ribbon.Items.OfType<RibbonTabItem>().SelectMany(t => t.Panel.Controls.OfType<RibbonBar>()).Single(b => b.Items.Contains(gallery));
				Assert.Contains(versions, bar.Items.Cast<BaseItem>());
				((RibbonPanel)bar.Parent).RibbonTabItem.RaiseClick();
				versions.SelectedItem = versions.Items.Cast<ComboItem>().Single(i => i.Text == "CSS 3");
				Application.DoEvents();
				ToolStripDropDownItem effects = Ui.FindAll<ToolStrip>(bar).SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).Single(v => v.Tag == gallery.SubItems[0]);
				// The group's caption shows without its markup, which its Text keeps for InsertCssProperty to remove.
				Assert.Equal(new[] { "Effects", "<b>Effects" }, new[] { effects.Text, gallery.SubItems[0].Text });
				editor.Editor.SelectedView.Selection.StartOffset = editor.Editor.SelectedView.Selection.EndOffset = 4;
				effects.DropDownItems.Cast<ToolStripItem>().Single(v => v.Text == "opacity").PerformClick();
				Assert.Equal("p {\nopacity" + Environment.NewLine + "}\n", editor.Editor.Document.Text);
			});
		}
	}
}
