using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using DevComponents.AdvTree;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The website project's jobs as the main window joins them: a new project, its pages in the
	/// project tree and the site's files in the file explorer panel.
	/// </summary>
	public class WebsiteProjectTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "websiteprojecttests-" + Guid.NewGuid().ToString("N"));
		private readonly MainForm form;
		private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

		public WebsiteProjectTests()
		{
			Directory.CreateDirectory(folder);
			BlankStringTable.Hook();
			form = new MainForm(new string[0]);
		}

		public void Dispose()
		{
			form.Instance.ReleaseMutex();
			form.Dispose();
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			dialogs.Dispose();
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

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>Answers the input dialog with the text, as a user typing it and pressing OK.</summary>
		private void Type(string text)
		{
			dialogs.Press<branolix.Common.Gui.InputForm>("OK", dialog => Ui.FindAll<TextBox>(dialog)[0].Text = text);
		}

		/// <summary>A project in the test folder with one page, added as the New page command adds it.</summary>
		private Node ProjectWithPage(string title)
		{
			form.CurrentDocument.CreateProject(folder, "Site");
			form.FileTree.SelectedNode = form.CurrentDocument.RootNode;
			Type(title);
			Call(form, "OnNewPageClick", form, EventArgs.Empty);
			return form.FileTree.SelectedNode.Nodes.Cast<Node>().Last();
		}

		/// <summary>Presses the message box's button whose text, without its access key, is the given one.</summary>
		private void Answer(string buttonText)
		{
			dialogs.Press(typeof(Form), buttonText);
		}

		[Fact]
		public void NewPageCommandAddsAPageNamedForTheWeb()
		{
			Node page = ProjectWithPage("About Us");

			Assert.Equal("About Us", page.Text);
			Assert.Equal("about_us", ((WebPage)page.DataKey).Label);
			Assert.Same(form.CurrentDocument.RootNode, page.Parent);
			Assert.Equal(Anchor.Two, form.CurrentDocument.State);
		}

		[Fact]
		public void RenameCommandRenamesThePageFileButKeepsItsTitle()
		{
			Node page = ProjectWithPage("About Us");
			File.WriteAllText(Path.Combine(folder, "about_us"), "<html></html>");
			Type("contact");
			// Links to the page are not followed; a message says so.
			Answer("Close");

			Assert.True((bool)Call(form, "RenameNode", page, true));
			Assert.Equal("contact", ((WebPage)page.DataKey).Label);
			Assert.Equal("About Us", page.Text);
			Assert.Equal("<html></html>", File.ReadAllText(Path.Combine(folder, "contact")));
			Assert.False(File.Exists(Path.Combine(folder, "about_us")));
		}

		[Fact]
		public void RenamingAPageToTheNameOfAnExistingFileKeepsItsOldName()
		{
			Node page = ProjectWithPage("About Us");
			File.WriteAllText(Path.Combine(folder, "about_us"), "<html></html>");
			File.WriteAllText(Path.Combine(folder, "contact"), "other");
			Type("contact");
			// The copy onto the existing file fails; a message says so.
			Answer("OK");

			Assert.False((bool)Call(form, "RenameNode", page, true));
			Assert.Equal("about_us", ((WebPage)page.DataKey).Label);
			Assert.Equal("About Us", page.Text);
			Assert.Equal("other", File.ReadAllText(Path.Combine(folder, "contact")));
		}

		[Fact]
		public void VerifyCommandDisablesPagesWithoutAFileAndDeleteRemovesThem()
		{
			Node page = ProjectWithPage("About Us");
			Node saved = ProjectPage("Contact");
			File.WriteAllText(Path.Combine(folder, "contact"), "<html></html>");
			// The page editor saved each new page's file; this one is then deleted outside the program.
			File.Delete(Path.Combine(folder, "about_us"));
			form.FileTree.SelectedNode = form.CurrentDocument.RootNode;
			Answer("Close");
			Call(form, "OnVerifyProjectClick", form, EventArgs.Empty);
			Assert.False(page.Enabled);
			Assert.True(saved.Enabled);

			// A page whose file is gone is removed without a question.
			form.FileTree.SelectedNode = page;
			Call(form, "OnDeleteItemClick", form, EventArgs.Empty);
			Assert.Equal(new[] { saved }, form.CurrentDocument.RootNode.Nodes.Cast<Node>());
		}

		[Fact]
		public void NewPageOpensInThePageEditorWhereAnAddedElementShowsItsEditor()
		{
			ProjectWithPage("About Us");
			ContentElementEditorForm editor = form.MdiChildren.OfType<ContentElementEditorForm>().Single();
			AdvTree tree = Field<AdvTree>(editor, "contentTree");
			// A new project has no layout: its pages hold only unassigned content.
			tree.SelectedNode = tree.Nodes.Cast<Node>().Single();

			// What the Add Element and Save commands do with the active editor (the window is not shown here).
			editor.AddElement((string)Field<DevComponents.DotNetBar.ButtonItem>(form, "buttonItem005").Tag);
			// The first HTML editor of a session stops while it links the embedded languages (211425, 11285);
			// the HTML language it loaded (from the files the program ships) stays cached and serves the element's editor.
			System.Collections.Generic.List<string> placed = new System.Collections.Generic.List<string>();
			Ui.ShipAll(placed);
			try { MainForm.ApplyEditorLanguage(new ActiproSoftware.SyntaxEditor.SyntaxEditor(), branolix.Webarchitect.SupportedSyntaxLanguage.HTML); }
			catch (NullReferenceException) { }
			finally { placed.ForEach(File.Delete); }
			tree.SelectedNode = tree.SelectedNode.Nodes.Cast<Node>().Single();
			// The tree of a window never shown raises no selection event: its handler is called as the tree calls it.
			Call(editor, "OnTreeSelectionChanged", tree, EventArgs.Empty);
			Assert.Single(Field<Panel>(editor, "bottomPanel").Controls.OfType<branolix.Webarchitect.Content.ContentElementEditor>());

			Assert.True(editor.IsPageValid());
			Assert.Contains("<page ", File.ReadAllText(Path.Combine(folder, "about_us")));
		}

		[Fact]
		public void AnElementDraggedUpBetweenTwoOthersKeepsThatPlaceInThePage()
		{
			ProjectWithPage("About Us");
			ContentElementEditorForm editor = form.MdiChildren.OfType<ContentElementEditorForm>().Single();
			AdvTree tree = Field<AdvTree>(editor, "contentTree");
			var elements = Field<WebPage>(editor, "page").Elements;
			foreach (string name in new[] { "A", "B", "C" })
				elements.Add(new branolix.Webarchitect.Content.ContentElement { Name = name });
			Call(editor, "RebuildTree", false);
			Node unassigned = tree.Nodes.Cast<Node>().Single();
			Node dragged = unassigned.Nodes[2];

			// The tree moves the dropped node, then raises AfterNodeDrop.
			unassigned.Nodes.Remove(dragged);
			unassigned.Nodes.Insert(1, dragged);
			Call(editor, "HandleDragDrop", tree, new TreeDragDropEventArgs(eTreeAction.Mouse, dragged, unassigned, unassigned));

			Assert.Equal(new[] { "A", "C", "B" }, elements.Select(e => e.Name));
		}

		/// <summary>Adds one more page to the open project through the New page command.</summary>
		private Node ProjectPage(string title)
		{
			form.FileTree.SelectedNode = form.CurrentDocument.RootNode;
			Type(title);
			Call(form, "OnNewPageClick", form, EventArgs.Empty);
			return form.CurrentDocument.RootNode.Nodes.Cast<Node>().Last();
		}

		/// <summary>The file explorer panel showing the test folder, as the Publish command points it at the project.</summary>
		private FileExplorerControl Explorer()
		{
			FileExplorerControl explorer = form.AutoRefreshEnabled;
			explorer.LocalPath = folder;
			return explorer;
		}

		private static string[] Listed(FileExplorerControl explorer)
		{
			return Field<Jam.Shell.ShellListView>(explorer, "slv").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
		}

		[Fact]
		public void FileExplorerListsTheSiteFolderAndDeletesTheSelectedFolder()
		{
			File.WriteAllText(Path.Combine(folder, "index.html"), "x");
			File.WriteAllText(Path.Combine(folder, "style.css"), "x");
			Directory.CreateDirectory(Path.Combine(folder, "images"));
			FileExplorerControl explorer = Explorer();
			// Folders show in the tree beside the list only.
			Assert.Equal(new[] { "index.html", "style.css" }, Listed(explorer));

			explorer.LocalPath = Path.Combine(folder, "images");
			Call(explorer, "sh_Enter", explorer, EventArgs.Empty);
			Answer("Yes");
			Call(explorer, "SlvDelete", explorer, EventArgs.Empty);

			Assert.False(Directory.Exists(Path.Combine(folder, "images")));
			Assert.Equal(folder, explorer.LocalPath);
		}

		[Fact]
		public void FileExplorerMakesANewFolderAndRenamesIt()
		{
			FileExplorerControl explorer = Explorer();
			Call(explorer, "OnNewFolder", explorer, EventArgs.Empty);
			Assert.Equal(new[] { "New folder" }, Directory.GetDirectories(folder).Select(Path.GetFileName));

			Jam.Shell.ShellTreeView tree = Field<Jam.Shell.ShellTreeView>(explorer, "sh");
			tree.SelectedNode?.EndEdit(true);
			Call(explorer, "SlvRename", explorer, EventArgs.Empty);
			Ui.FindAll<TextBox>(tree).Single().Text = "images";
			tree.SelectedNode.EndEdit(false);

			Assert.Equal(new[] { "images" }, Directory.GetDirectories(folder).Select(Path.GetFileName));
		}

		[Fact]
		public void NewProjectCommandRefusesAnInvalidNameThenCreatesTheProjectFolder()
		{
			string defaultFolder = branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder;
			branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder = folder;
			bool refused = false;
			dialogs.WhenShown<NewProjectForm>(dialog =>
			{
				Field<TextBox>(dialog, "_txtNewProjectDomain").Text = "My Site";
				Field<Button>(dialog, "_btnCreateWebProject").PerformClick();
				refused = dialog.Visible;
				Field<TextBox>(dialog, "_txtNewProjectDomain").Text = "MySite";
				// The project file's save then stops on hidden strings and says so.
				Answer("OK");
				Field<Button>(dialog, "_btnCreateWebProject").PerformClick();
			});
			try
			{
				form.NewProjectItemClick(form, EventArgs.Empty);
			}
			finally
			{
				branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder = defaultFolder;
			}

			Assert.True(refused);
			Assert.Equal("MySite", form.CurrentDocument.RootNode.Text);
			Assert.True(Directory.Exists(Path.Combine(folder, "MySite")));
			Assert.Equal(Path.Combine(folder, "MySite"), form.CurrentDocument.ProjectDirectory);
			// The new project heads the recent projects.
			Assert.Equal(form.CurrentDocument.ProjectFilePath, form.RecentFiles.RecentProjects.SaveFileListToString().Split('\n')[0]);
		}
	}
}
