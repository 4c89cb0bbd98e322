/*
 * These MainForm handlers apply the project settings dialog, import files into the project tree,
 * show and enlarge the preview dock panel, open the active page in an external browser, duplicate
 * a source editor and close MDI children. Most steps go through CurrentDocument, which holds the
 * project directory, the tree nodes and the settings, and through DockPanels, which shows previews
 * and starts processes. Whether the preview panel is shown is kept in AutoNavigateItem.Checked
 * together with DockContainer02's visibility. PreviewInBrowser reads a stored command line and
 * passes it to SplitCommandLine, which returns the executable and its arguments.
 */
namespace App.Resources
{
	using System;
	using System.Drawing;
	using System.IO;
	using DevComponents.AdvTree;
	using DevComponents.DotNetBar;
	using branolix.Common.Gui;
	using System.Windows.Forms;

	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{
		/// <summary>
		/// Copies five document values into the dialog and writes them back only on OK; the finally
		/// block disposes the dialog even if applying a value throws.
		/// </summary>
		private void EditProperties(object sender, System.EventArgs e)
		{
			ProjectSetupDialog dialog = null;
			DevComponents.AdvTree.Node node = null;
			string folderPath = null;
			dialog = new ProjectSetupDialog(this);
			dialog.ProjectName = this.CurrentDocument.ProjectName;
			dialog.ResourceFolderName = this.CurrentDocument.SkinName;
			dialog.FtpProfileName = this.CurrentDocument.Description;
			dialog.IsChecked = this.CurrentDocument.AutoExcludeFiles;
			dialog.WebUrl = this.CurrentDocument.Keywords;
			try
			{
			if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.CurrentDocument.ProjectName = dialog.ProjectName;
				// The folder step runs only when the name changed: if the tree holds a node named
				// after the old SkinName, the folder and that node are renamed, otherwise a new
				// folder node and directory are created.
				if (this.CurrentDocument.SkinName != dialog.ResourceFolderName)
				{
					node = this.CurrentDocument.FindNode(this.CurrentDocument.SkinName);
					if (node != null)
					{
						folderPath = System.IO.Path.Combine(this.CurrentDocument.ProjectDirectory, dialog.ResourceFolderName);
						// An existing target directory blocks the rename and keeps the old
						// SkinName, but the settings below are still written.
						if (Directory.Exists(folderPath))
						{
							TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strCannotRenameResourceFolder, ImageResources.strCannotRenameResourceFolderDescription, eTaskDialogButtons.Cancel, eSysIcons.Error);
						}
						else
						{
							try
							{
								// The move comes first, so SkinName and the node label change only
								// if the folder was really moved; a failed move shows the error
								// and keeps the old name.
								System.IO.Directory.Move(System.IO.Path.Combine(this.CurrentDocument.ProjectDirectory, this.CurrentDocument.SkinName), folderPath);
								this.CurrentDocument.SkinName = dialog.ResourceFolderName;
								node.Text = dialog.ResourceFolderName;
								(node.DataKey as SpecialNode).Label = node.Text;
							}
							catch (System.Exception ex)
							{
								TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strCannotRenameResourceFolder, ex.Message, eTaskDialogButtons.Cancel, eSysIcons.Error);
							}
						}
					}
					else
					{
						// With no matching node, a "Folder" node is added under the root and the
						// directory is created on disk.
						this.CurrentDocument.SkinName = dialog.ResourceFolderName;
						node = this.CurrentDocument.AddPageNode(this.CurrentDocument.RootNode, "Folder", dialog.ResourceFolderName);
						node.ImageIndex = this.CurrentDocument.GetImageIndex(node.DataKey as TreeNodeBase);
						System.IO.Directory.CreateDirectory(System.IO.Path.Combine(this.CurrentDocument.ProjectDirectory, dialog.ResourceFolderName));
					}
				}
				this.CurrentDocument.Description = dialog.FtpProfileName;
				this.CurrentDocument.AutoExcludeFiles = dialog.IsChecked;
				this.CurrentDocument.Keywords = dialog.WebUrl;
				// Runs only after OK and after every value above has been assigned.
				this.CurrentDocument.UpdateExclusionFile();
			}
			}
			finally
			{
			dialog.Dispose();
			}
		}

		/// <summary>
		/// Focuses an open IntegerOptionPanel instead of opening a second one. The direct cast
		/// requires every MDI child to be an EditorFormBase and throws otherwise.
		/// </summary>
		public void ShowDesignerWindow(object sender, System.EventArgs e)
		{
			EditorFormBase form = null;
			IntegerOptionPanel panel = null;
			foreach (System.Windows.Forms.Form child in this.MdiChildren)
			{
				form = (EditorFormBase)child;
				if (form is IntegerOptionPanel)
				{
					form.Focus();
					return;
				}
			}
			panel = new IntegerOptionPanel(this);
			this.UpdateTabIcon(panel);
			panel.ShowDocument();
		}

		/// <summary>
		/// Does nothing unless a tree node is selected.
		/// </summary>
		private void ImportPages(object sender, System.EventArgs e)
		{
			string oldFilter = null;
			string nodePath = null;
			string targetDirectory = null;
			DevComponents.AdvTree.Node targetNode = null;
			bool exists = false;
			string fileName = null;
			string targetPath = null;
			if (this.FileTree.SelectedNode != null)
			{
				oldFilter = this.OpenFileDialog.Filter;
				this.OpenFileDialog.Filter = this.OpenFileDialog.Filter + " " + ImageResources.strWebArchitectPages + " (*.MAX)| *.MAX";
				// Inserting after the first '|' adds *.MAX to the first pattern list, so "All|*.*"
				// starts as "All|*.MAX;*.*".
				this.OpenFileDialog.Filter = this.OpenFileDialog.Filter.Insert(this.OpenFileDialog.Filter.IndexOf('|') + 1, "*.MAX;");
				if (this.OpenFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					nodePath = System.IO.Path.Combine(this.CurrentDocument.ProjectDirectory, this.CurrentDocument.GetNodePath(this.FileTree.SelectedNode));
					targetDirectory = string.Empty;
					targetNode = this.FileTree.SelectedNode;
					// A node that maps to a directory is the target; otherwise it is taken as a
					// file, and its folder and parent node are used, or the node itself when it
					// has no parent.
					if (Directory.Exists(nodePath))
					{
						targetDirectory = nodePath;
					}
					else
					{
						targetDirectory = System.IO.Path.GetDirectoryName(nodePath);
						targetNode = targetNode.Parent ?? targetNode;
					}
					foreach (string selectedFile in this.OpenFileDialog.FileNames)
					{
						fileName = selectedFile;
						try
						{
							exists = false;
							// A file counts as present when a child node's text equals its file
							// name exactly, including case.
							foreach (DevComponents.AdvTree.Node child in targetNode.Nodes)
							{
								if (child.Text == System.IO.Path.GetFileName(fileName))
								{
									exists = true;
								}
							}
							if (!exists)
							{
								// The extension test is case-sensitive: "a.MAX" becomes a "Page"
								// node named "a", while "a.max" becomes a "File" node.
								if (System.IO.Path.GetExtension(fileName) == ".MAX")
								{
									this.CurrentDocument.AddPageNode(targetNode, "Page", System.IO.Path.GetFileNameWithoutExtension(fileName));
								}
								else
								{
									this.CurrentDocument.AddPageNode(targetNode, "File", System.IO.Path.GetFileName(fileName));
								}
								targetPath = System.IO.Path.Combine(targetDirectory, System.IO.Path.GetFileName(fileName));
								// The copy is skipped when the file already sits at the target
								// path, compared without case. The node is added before copying,
								// so a failed copy still leaves the node in the tree.
								if (targetPath.ToLower() != fileName.ToLower())
								{
									try
									{
										File.Copy(fileName, targetPath);
									}
									catch (System.Exception ex)
									{
										TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, ex.Message, eTaskDialogButtons.Cancel, eSysIcons.Error);
									}
								}
							}
							else
							{
								TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strFileSkipped, string.Format(ImageResources.strPageFileExists, System.IO.Path.GetFileName(fileName)), eTaskDialogButtons.Cancel, eSysIcons.Warning);
							}
						}
						catch (System.Exception ex)
						{
							TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strErrorImportFile, ex.Message, eTaskDialogButtons.Cancel, eSysIcons.Error);
						}
					}
				}
				// Restores the filter so the added entries do not pile up over repeated imports.
				this.OpenFileDialog.Filter = oldFilter;
			}
		}

		/// <summary>
		/// A ButtonItem other than AutoNavigateItem passes its Checked state on, any other sender
		/// forces it on, and AutoNavigateItem itself keeps its own state; the panel then follows
		/// that state.
		/// </summary>
		private void ToggleFullScreen(object sender, System.EventArgs e)
		{
			if (sender != this.AutoNavigateItem)
			{
				if (sender is DevComponents.DotNetBar.ButtonItem)
				{
					this.AutoNavigateItem.Checked = (sender as DevComponents.DotNetBar.ButtonItem).Checked;
				}
				else
				{
					this.AutoNavigateItem.Checked = true;
				}
			}
			if (this.AutoNavigateItem.Checked)
			{
				this.SetDockPanelVisible(this.DockContainer02, true);
				this.DockPanels.ShowPreview(this.ActiveMdiChild as EditorFormBase);
			}
			else
			{
				this.SetDockPanelVisible(this.DockContainer02, false);
			}
		}

		private void PreviewInBrowser(object sender, System.EventArgs e)
		{
			// Tags 1 to 6 select a stored command line; any other value leaves it empty, so
			// SplitCommandLine returns two empty strings, File.Exists fails and the no-browser
			// prompt appears.
			int browserIndex = System.Convert.ToInt16((sender as DevComponents.DotNetBar.ButtonItem).Tag);
			string commandLine = string.Empty;
			switch (browserIndex)
			{
			case 1:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser1;
				break;
			case 2:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser2;
				break;
			case 3:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser3;
				break;
			case 4:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser4;
				break;
			case 5:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser5;
				break;
			case 6:
				commandLine = branolix.Webarchitect.Properties.Settings.Default.ExtBrowser6;
				break;
			default:
				break;
			}
			string[] command = this.SplitCommandLine(commandLine);
			if (File.Exists(command[0]))
			{
				if (this.ActiveMdiChild is SourceEditorForm)
				{
					SourceEditorForm editor = this.ActiveMdiChild as SourceEditorForm;
					// In Direction.Two mode or with an empty BaseDirectory the file must be saved
					// first; only choice 0 saves, and any other choice or a failed save stops the
					// launch.
					if (editor.Mode == Direction.Two || editor.BaseDirectory == string.Empty)
					{
						if (TaskDialog.ShowCommandBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strFileNeedsToBeSavedFirst, ImageResources.strFileNeedsToBeSavedFirstDescription, ImageResources.strFileNeedsToBeSavedFirstCommands, true) == 0)
						{
							if (!editor.SaveDocument(editor.FilePath))
							{
								return;
							}
						}
						else
						{
							return;
						}
					}
					string filePath = editor.FilePath;
					this.DockPanels.LaunchProcess(command[0], command[1], filePath);
				}
				else if (this.ActiveMdiChild is ContentElementEditorForm)
				{
					DevComponents.AdvTree.Node node = (this.ActiveMdiChild as ContentElementEditorForm).CurrentNode;
					if (node != null)
					{
						WebPage page = node.DataKey as WebPage;
						if (page != null)
						{
							// The page's directory is its node path's folder, resolved under the
							// project directory.
							string directory = System.IO.Path.Combine(this.CurrentDocument.ProjectDirectory, System.IO.Path.GetDirectoryName(this.CurrentDocument.GetNodePath(node)));
							try
							{
								string html = this.CurrentDocument.GeneratePage(page, directory, this.CurrentDocument.ProjectDirectory, false, false);
								// The empty base tag is inserted before the first "</head>", found
								// without regard to case; a page without that tag is written as
								// generated.
								int index = html.ToLower().IndexOf("</head>");
								if (index > -1)
								{
									html = html.Insert(index, "<base href=\"\">");
								}
								this.DockPanels.WriteAndLaunch(command[0], command[1], html, System.Text.Encoding.UTF8, ".html", directory);
							}
							catch (System.Exception ex)
							{
								TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, string.Format(ImageResources.strWhileGeneratingPage, page.Label), ex.Message, eTaskDialogButtons.Cancel, eSysIcons.Error);
							}
						}
					}
				}
			}
			else if (TaskDialog.ShowCommandBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strNoExternalBrowser, ImageResources.strNoExternalBrowserDescription, ImageResources.strNoExternalBrowserCommands, true) == 0)
			{
				// Choice 0 opens the settings tab named "extbrowser".
				this.Browser.SelectTabByName("extbrowser");
			}
		}

		/// <summary>
		/// Always returns two elements, the executable and its arguments, both empty for null or
		/// empty input.
		/// </summary>
		private string[] SplitCommandLine(string commandLine)
		{
			string[] result = new string[] { string.Empty, string.Empty };
			if (commandLine != null)
			{
				if (commandLine.Length > 0)
				{
					// For a quoted line the path is the text between the first two quotes; with no
					// closing quote the path is empty and the arguments stay empty.
					if (commandLine.StartsWith("\""))
					{
						result[0] = commandLine.Substring(1);
						if (result[0].IndexOf('"') > -1)
						{
							result[0] = result[0].Substring(0, result[0].IndexOf('"'));
						}
						else
						{
							result[0] = string.Empty;
						}
					}
					else if (commandLine.IndexOf(' ') > -1)
					{
						// Unquoted, the path ends at the first space, so "b.exe -x" gives b.exe; a
						// line without spaces is used whole.
						result[0] = commandLine.Substring(0, commandLine.IndexOf(' '));
					}
					else
					{
						result[0] = commandLine;
					}
					if (result[0].Length > 0)
					{
						// Example: "C:\b.exe" -new gives path C:\b.exe; the text after the closing
						// quote is " -new", and trimming spaces gives -new.
						result[1] = commandLine.Substring(commandLine.StartsWith("\"") ? result[0].Length + 2 : result[0].Length).TrimStart(' ');
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs only when DockContainer02 holds a Bar. The bar's location and size are saved before
		/// it is undocked and sized to the primary screen's working area.
		/// </summary>
		private void EnterFullScreen(object sender, System.EventArgs e)
		{
			DevComponents.DotNetBar.Bar bar = this.DockContainer02.ContainerControl as DevComponents.DotNetBar.Bar;
			if (bar != null)
			{
				this.SetDockPanelVisible(this.DockContainer02, false);
				this.lastLocation = bar.Location;
				this.lastSize = bar.Size;
				// Layout stays suspended while the dock side, location, width and height change,
				// and resumes before the panel is shown again.
				this.barManager.SuspendLayout = true;
				bar.DockSide = DevComponents.DotNetBar.eDockSide.None;
				bar.Location = new System.Drawing.Point(0, 0);
				bar.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
				bar.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
				this.barManager.SuspendLayout = false;
				this.SetDockPanelVisible(this.DockContainer02, true);
				this.AutoNavigateItem.Checked = true;
				this.DockPanels.PulseLoadingItem();
				this.DockPanels.themeItem.Visible = false;
				this.DockPanels.ShowPreview(this.ActiveMdiChild as EditorFormBase);
			}
		}

		/// <summary>
		/// Raises a real click rather than setting Checked, so the item's own click handlers run.
		/// </summary>
		private void OnFullScreenMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!this.AutoNavigateItem.Checked)
			{
				this.AutoNavigateItem.RaiseClick();
			}
		}

		/// <summary>
		/// The copy gets the text, encoding, line terminator, case mode and language; FilePath is
		/// not copied.
		/// </summary>
		private void DuplicateActivePage(object sender, System.EventArgs e)
		{
			SourceEditorForm editor = null;
			if (this.ActiveMdiChild != null)
			{
				if (this.ActiveMdiChild is SourceEditorForm)
				{
					editor = new SourceEditorForm(this);
					editor.Editor.Text = this.ActiveDocument.Editor.Text;
					editor.Encoding = this.ActiveDocument.Encoding;
					editor.LineTerminator = this.ActiveDocument.LineTerminator;
					editor.CaseMode = this.ActiveDocument.CaseMode;
					editor.Editor.Document.Language = this.ActiveDocument.Editor.Document.Language;
					editor.ShowDocument();
				}
			}
		}

		private void CloseActiveDocument(object sender, System.EventArgs e)
		{
			if (this.ActiveMdiChild != null)
			{
				// The child's own closing handlers may still cancel the close.
				this.ActiveMdiChild.Close();
			}
		}

		/// <summary>
		/// closeChildWindows is read before each Close, so once it turns false the remaining
		/// children stay open; IsApplyingTemplate is true for the whole loop.
		/// </summary>
		private void CloseAllDocuments(object sender, System.EventArgs e)
		{
			this.IsApplyingTemplate = true;
			foreach (System.Windows.Forms.Form child in this.MdiChildren)
			{
				if (!this.closeChildWindows)
				{
					break;
				}
				child.Close();
			}
			this.IsApplyingTemplate = false;
		}
	}
}
