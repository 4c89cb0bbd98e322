/*
 * Handles the main form's project-tree commands: creating, deleting, opening, renaming, verifying
 * and publishing tree entries, and deciding whether the project may close. Each handler starts
 * from FileTree.SelectedNode and branches on the type of its DataKey (TextNode, SpecialNode,
 * WebPage, FolderNode). Tree changes go through CurrentDocument, and file-system paths are built
 * by combining ProjectDirectory with CurrentDocument.GetNodePath. Any unexpected exception is
 * passed to ErrorReporter.ReportDialogError together with the method's working values, then
 * rethrown.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using branolix.Common.Gui;
using Microsoft.Win32;
using DevComponents.AdvTree;
using System.Diagnostics;

namespace App.Resources
{
   public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm,branolix.Common.Gui.ISingleInstanceForm
   {
      #region Methods Overrides - Close Project Edit

      public Boolean CanCloseProject()
      {
         // Starts as true, so a project whose state is anything other than Anchor.Two may close
         // without a prompt.
         Boolean bAllowed = true;
         // Declared outside the try block so the catch can pass it to the error report.
         int iCommand = 0;

         try
         {
            // Anchor.Two is the state value that RenameNode assigns after changing the project, so
            // only that state asks the user before closing.
            if (CurrentDocument.State == App.Resources.Anchor.Two)
            {
               iCommand = branolix.Common.Gui.TaskDialog.ShowCommandBox((System.Windows.Forms.IWin32Window) this, this.ProductName, 
                  ImageResources.strCloseTheCurrentProject, 
                  ImageResources.strUnsavedProjectLost, 
                  ImageResources.strCloseProjectQueryCommands, true);
               // ShowCommandBox returns the index of the chosen command. 0 saves, and closing is
               // allowed only if SaveProject returns true. 1 closes without saving. Any other
               // value keeps the project open.
               switch (iCommand)
               {
                  case 0:
                     bAllowed = CurrentDocument.SaveProject();
                     break;
                  case 1:
                     bAllowed = true;
                     break;
                  default:
                     bAllowed = false;
                     break;
               }
            }
            return(bAllowed);
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, bAllowed, iCommand);
            throw;
         }
      }


      #endregion


      #region Methods - Page & Folder create, delete, etc

      /// <summary>
      /// User control [any which can] - create new Page
      /// </summary>
      private void OnNewPageClick(object sender, EventArgs e)
      {
         // These locals sit outside the try block so the catch can hand their current values to
         // the error report.
         DevComponents.AdvTree.Node nodeFolder = null,nodeOld = null;
         string strPageName = string.Empty,strUnique = null;
         DevComponents.AdvTree.Node nodeNew = null;

         try
         {
            // With nothing selected the command does nothing.
            if (null != FileTree.SelectedNode)
            {
               nodeFolder = FileTree.SelectedNode;
               // The new page goes into the selected entry when it is a TextNode or the root node;
               // otherwise it goes into the selected entry's parent. For example, selecting a page
               // puts the new page beside it.
               if (!(nodeFolder.DataKey is TextNode))
               {
                  if (!CurrentDocument.IsRootNode(nodeFolder))
                  {
                     nodeFolder = nodeFolder.Parent;
                  }
               }

               // can't insert pages into a server ext folder ever. 
               if (nodeFolder.DataKey is SpecialNode)
               {
                  return;
               }
            
            
               strPageName = ImageResources.strNewPage;

               // InputDialog returns false when the user does not confirm; in that case nothing is
               // created.
               if (InputDialog.ShowDialog(ImageResources.strPageName, 
                                          ImageResources.strCreateNewPage, 
                                          ref strPageName))
               {
                  // The name is converted by ToUrlFileName before the duplicate check, but the
                  // page node is later created from the name as typed.
                  strUnique = WebsiteProject.ToUrlFileName(strPageName, true);

                  // happy
                  foreach (DevComponents.AdvTree.Node node in nodeFolder.Nodes)
                  {
                     nodeOld = node;
                     // Labels are compared in lower case, so "Home.htm" and "home.htm" count as
                     // the same page. This assumes every child's DataKey is a TreeNodeBase.
                     if ((nodeOld.DataKey as TreeNodeBase).Label.ToLower() == strUnique.ToLower())
                     {
                        DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, 
                                                                ImageResources.strPageAlreadyExists, string.Empty,
                                                                eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                     }
                  }

                  // The node type or template comes from a string-table entry selected by its
                  // numeric id.
                  nodeNew = CurrentDocument.AddPageNode
                     (nodeFolder, StringTable.ReadString(205170),
                     strPageName);
                  (nodeNew.DataKey as WebPage).IsExpanded = true;
                  // The new page is marked expanded and opened in an editor straight away.
                  OpenDocumentForNode(nodeNew, true);
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e, nodeFolder, strPageName, strUnique, nodeOld, nodeNew);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - delete Page
      /// </summary>
      private void OnDeleteItemClick(object sender, EventArgs e)
      {
         try
         {
            if (null != FileTree.SelectedNode)
            {
               // The root node is never deleted; selecting it makes this command do nothing.
               if (!CurrentDocument.IsRootNode(FileTree.SelectedNode))
               {
                  // A disabled node is removed at once, with no confirmation and without closing
                  // its editors.
                  if (!FileTree.SelectedNode.Enabled)
                  {
                     CurrentDocument.DeleteNode(FileTree.SelectedNode);
                     return;
                  }

                  // Editors belonging to the node must close first. If CloseOpenEditors returns
                  // false, the node is kept and the user is told it cannot be deleted.
                  if (CurrentDocument.CloseOpenEditors(FileTree.SelectedNode,
                                                            true))
                  {
                     // Folder-like entries (TextNode or SpecialNode) get a prompt warning that
                     // their sub-pages go too. Other entries get the single-page prompt. In both
                     // cases, only command index 0 deletes.
                     if ((FileTree.SelectedNode.DataKey is TextNode) ||
                          (FileTree.SelectedNode.DataKey is SpecialNode))
                     {
                        if (branolix.Common.Gui.TaskDialog.ShowCommandBox(this,
                                                   Application.ProductName,
                                                   ImageResources.strDeletePageQueryFolder,
                                                   ImageResources.strDeletePageQueryFolderResource,
                                                   ImageResources.strDeletePageAndSubPagesCancel, true) == 0)
                        {
                           CurrentDocument.DeleteNode(FileTree.SelectedNode);
                           return;
                        }
                     }
                     else
                     {
                        if (branolix.Common.Gui.TaskDialog.ShowCommandBox(this,
                                                   Application.ProductName,
                                                   ImageResources.strDeletePageQuery,
                                                   ImageResources.strDeletePageQueryDescription,
                                                   ImageResources.strDeletePageCancel, true)==0)
                        {
                           CurrentDocument.DeleteNode(FileTree.SelectedNode);
                           return;
                        }
                     }
                  }
                  else
                  {
                     DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox (this, Application.ProductName,
                        ImageResources.strCannotDeletePage, ImageResources.strCannotDeletePageDescription,
                        eTaskDialogButtons.OK, eSysIcons.Error);
                  }
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - create new Folder
      /// </summary>
      private void OnNewFolderClick(object sender, EventArgs e)
      {
         // The input dialog is pre-filled with the default folder name.
         string strFolderName = ImageResources.strNewFolderName;
         DevComponents.AdvTree.Node nodeFolder = null;
         string strFolderFullName = null;
         DevComponents.AdvTree.Node nodeExisting = null;
         DevComponents.AdvTree.Node nodeNew = null;
         string strFileFolderPath = null;

         try
         {
            if (null != FileTree.SelectedNode)
            {
               nodeFolder = FileTree.SelectedNode;
               // The root node is used as the parent directly. Any other selection that is not a
               // TextNode is replaced by its parent. A SpecialNode parent cancels the command, so
               // no folder is ever created inside one.
               if (!CurrentDocument.IsRootNode(nodeFolder))
               {
                  if (!(nodeFolder.DataKey is TextNode))
                  {
                     nodeFolder = nodeFolder.Parent;
                  }
                  if (nodeFolder.DataKey is SpecialNode)
                  {
                     return;
                  }
               }
               if (InputDialog.ShowDialog(this,
                                          ImageResources.strFolderName,
                                          ImageResources.strCreateNewFolder,
                                          ref strFolderName))
               {
                  // The name as typed is kept as the folder's Title, while the URL-safe form
                  // becomes the node name and the directory name.
                  strFolderFullName = strFolderName;
                  strFolderName = WebsiteProject.ToUrlFileName(strFolderName, false);

                  // A name that reduces to an empty string after conversion is rejected with an
                  // error message.
                  if (strFolderName == string.Empty)
                  {
                     DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                             ImageResources.strFolderNameInvalid, ImageResources.strFolderNameInvalidDescription,
                                                             eTaskDialogButtons.OK, eSysIcons.Error);
                     return;
                  }

                  // happy
                  foreach (DevComponents.AdvTree.Node node in nodeFolder.Nodes)
                  {
                     nodeExisting = node;
                     // Duplicates are checked against the children's Text in lower case, using the
                     // converted name.
                     if (nodeExisting.Text.ToLower() == strFolderName.ToLower())
                     {
                        DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                                ImageResources.strFolderAlreadyExists, ImageResources.strFolderAlreadyExistsDescription,
                                                                eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                     }
                  }

                  nodeNew = CurrentDocument.AddPageNode
                     (nodeFolder, StringTable.ReadString(205636),
                     strFolderName);
                  (nodeNew.DataKey as TextNode).Title = strFolderFullName;
                  // The on-disk path is derived from the new node's position in the tree, so the
                  // directory must be created after AddPageNode.
                  strFileFolderPath = System.IO.Path.Combine (CurrentDocument.ProjectDirectory,
                                                              CurrentDocument.GetNodePath(nodeNew));
                  if (Directory.Exists(strFileFolderPath) == false)
                  {
                     DirectoryInfo dirInfo = Directory.CreateDirectory(strFileFolderPath);
                  }
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e, strFolderName, nodeFolder, strFolderFullName, nodeExisting,
                                   nodeNew, strFileFolderPath);
            throw;
         }
      }



      /// <summary>
      /// User control [any which can] - Open item
      /// </summary>
      private void OnOpenItemClick(object sender, EventArgs e)
      {
         string strFullFilePath = null;
         SourceEditorForm editor = null;
         string strFolderPath = null;

         try
         {
            // Nothing happens when no node is selected, when the node is disabled, or when no
            // project is loaded.
            if (null != FileTree.SelectedNode)
            {
               if (FileTree.SelectedNode.Enabled)
               {
                  if (null != CurrentDocument)
                  {
                     if (FileTree.SelectedNode.DataKey is WebPage)
                     {
                        OpenDocumentForNode(FileTree.SelectedNode, true);
                     }
                     else if (FileTree.SelectedNode.DataKey is FolderNode)
                     {
                        // A FolderNode is opened as a file path in a source editor. The path is
                        // marked as a project file and added to both the application's recent list
                        // and the shell's recent list.
                        strFullFilePath = System.IO.Path.Combine (CurrentDocument.ProjectDirectory,
                                                                  CurrentDocument.GetNodePath(FileTree.SelectedNode));
                        editor = ActivateOrOpenDocument(strFullFilePath);
                        if (null != editor)
                        {
                           editor.IsProjectFile = true;
                           // and register it as being recent
                           RecentFiles.RecentFiles.AddFile(strFullFilePath);
                           ShellAddRecent.AddToList(strFullFilePath);
                        }
                     }
                     else if (FileTree.SelectedNode.DataKey is SpecialNode)
                     {
                        strFolderPath = System.IO.Path.Combine (CurrentDocument.ProjectDirectory,
                                                                CurrentDocument.GetNodePath(FileTree.SelectedNode));
                        // A SpecialNode is opened as a directory through the shell, and only if
                        // that directory exists.
                        if (Directory.Exists(strFolderPath))
                        {
                           System.Diagnostics.Process.Start (strFolderPath);
                        }
                     }
                  }
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e, strFullFilePath, editor, strFolderPath);
            throw;
         }
      }


      /// <summary>
      /// Rename a node of the project tree together with its file or folder
      /// </summary>
      public bool RenameNode(DevComponents.AdvTree.Node node, bool bCloseEditors)
      {
         // Declared outside the try block so the outer catch can report them.
         string strName = null, strOldPath = null, strNewPath = null, strTempFile = null, strTempFolder = null;
         Exception xFailed = null;

         try
         {
            // The root node is renamed through the project name; every other node is renamed
            // through its DataKey label.
            strName = CurrentDocument.ProjectName;
            if (!CurrentDocument.IsRootNode(node))
            {
               strName = (node.DataKey as TreeNodeBase).Label;
            }

            // Renaming is refused when the node's path equals the skin name.
            if (CurrentDocument.GetNodePath(node) == CurrentDocument.SkinName)
            {
               DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                       ImageResources.strCannotRenameServerExtFolder, ImageResources.strCannotRenameServerExtFolderDescription,
                                                       eTaskDialogButtons.OK, eSysIcons.Error);
               return false;
            }

            if (node.DataKey is WebPage)
            {
               // Page names are edited without their extension, which is put back after the dialog
               // from a string-table entry. For example, "index.htm" is shown as "index".
               strName = System.IO.Path.GetFileNameWithoutExtension(strName);
            }

            if (InputDialog.ShowDialog(this,
                                       ImageResources.strName,
                                       ImageResources.strRename,
                                       ref strName))
            {
               if (node.DataKey is WebPage)
               {
                  strName += StringTable.ReadString(9100);
               }

               // For the root, only ProjectName changes, and only when the name differs. The state
               // is set to Anchor.Two and the ribbon is refreshed. Execution then reaches the
               // final return false.
               if (CurrentDocument.IsRootNode(node))
               {
                  if (strName != CurrentDocument.ProjectName)
                  {
                     CurrentDocument.ProjectName = strName;
                     CurrentDocument.State = App.Resources.Anchor.Two;
                     UpdateRibbonState();
                  }
               }
               else if (!bCloseEditors || CurrentDocument.CloseOpenEditors(node, true))
               {
                  // The old label and text are kept so the tree can be restored if the file-system
                  // step throws.
                  string strOldLabel = (node.DataKey as TreeNodeBase).Label;
                  string strOldText = node.Text;
                  try
                  {
                     strOldPath = System.IO.Path.Combine(CurrentDocument.ProjectDirectory,
                                                         CurrentDocument.GetNodePath(node));
                     // Pages keep their displayed text; only their label changes. Other nodes take
                     // the new name in both text and label.
                     if (!(node.DataKey is WebPage))
                     {
                        node.Text = strName;
                     }
                     (node.DataKey as TreeNodeBase).Label = strName;
                     // The new path has to be computed after the label changes, because
                     // GetNodePath reads the label.
                     strNewPath = System.IO.Path.Combine(CurrentDocument.ProjectDirectory,
                                                         CurrentDocument.GetNodePath(node));

                     // FolderNode and WebPage entries are treated as single files: they are copied
                     // to the new path and the original is then deleted.
                     if ((node.DataKey is FolderNode) || (node.DataKey is WebPage))
                     {
                        // Comparing in lower case separates a real rename from a change of case
                        // only. For example, "a.htm" to "b.htm" copies directly, while "a.htm" to
                        // "A.htm" goes through a temporary name instead of copying onto a path
                        // that matches the source when case is ignored.
                        if (strNewPath.ToLower() != strOldPath.ToLower())
                        {
                           File.Copy(strOldPath, strNewPath);
                           File.Delete(strOldPath);
                        }
                        else
                        {
                           // only the case changes, go through a temporary file
                           strTempFile = strNewPath + StringTable.ReadString(214494);
                           File.Copy(strOldPath, strTempFile);
                           File.Delete(strOldPath);
                           File.Copy(strTempFile, strNewPath);
                           File.Delete(strTempFile);
                        }
                        // After a page or file rename, the user is shown the message about
                        // changing all links.
                        DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                                ImageResources.strChangeAllLinks, ImageResources.strChangeAllLinksDescription,
                                                                eTaskDialogButtons.Close, eSysIcons.Error);
                     }
                     else if ((node.DataKey is TextNode) || (node.DataKey is SpecialNode))
                     {
                        if (strOldPath.ToLower() != strNewPath.ToLower())
                        {
                           Directory.Move(strOldPath, strNewPath);
                        }
                        else
                        {
                           // only the case changes, go through a temporary folder
                           strTempFolder = strNewPath + StringTable.ReadString(214505);
                           Directory.Move(strOldPath, strTempFolder);
                           Directory.Move(strTempFolder, strNewPath);
                        }
                     }
                  }
                  catch (Exception xRename)
                  {
                     xFailed = xRename;
                     node.Text = strOldText;
                     (node.DataKey as TreeNodeBase).Label = strOldLabel;
                     DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                             ImageResources.strRenamingFailed, xFailed.Message,
                                                             eTaskDialogButtons.OK, eSysIcons.Warning);
                     return false;
                  }
                  // Only a successful non-root rename reaches this point; it sets the project
                  // state and returns true.
                  CurrentDocument.State = App.Resources.Anchor.Two;
                  return true;
               }
            }
            return false;
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, node, bCloseEditors, strName, strOldPath, strNewPath,
                                   strTempFile, strTempFolder, xFailed);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - Rename
      /// </summary>
      private void OnRenameClick(object sender, EventArgs e)
      {
         try
         {
            if (null != FileTree.SelectedNode)
            {
               if (FileTree.SelectedNode.Enabled)
               {
                  // The result is not used; RenameNode has already shown any messages.
                  bool yesno=RenameNode(FileTree.SelectedNode, true);
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - Verify project
      /// </summary>
      private void OnVerifyProjectClick (object sender, 
                                         EventArgs e)
      {
         try
         {
            // Verification runs only when the root node is selected.
            if (CurrentDocument.IsRootNode(FileTree.SelectedNode))
            {
               // UpdateNodeEnabled on the root decides which of the two messages is shown.
               if (CurrentDocument.UpdateNodeEnabled(CurrentDocument.RootNode))
               {
                  branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strProjectVerification, ImageResources.strProjectVerificationSuccessDescription, eTaskDialogButtons.Close, eSysIcons.Information);
                  return;
               }

               branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strProjectVerification, ImageResources.strProjectVerificationDescription, eTaskDialogButtons.Close, eSysIcons.Information);
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - Create new Dynamic Folder
      /// </summary>
      private void OnNewDynamicFolderClick(object sender, EventArgs e)
      {
         string strFolderName = ImageResources.strNewFolderName;
         DevComponents.AdvTree.Node nodeFolder = null;
         DevComponents.AdvTree.Node nodeExisting = null;
         DevComponents.AdvTree.Node nodeNew = null;

         try
         {
            if (null != FileTree.SelectedNode)
            {
               // The parent is chosen as in OnNewPageClick: a TextNode or the root is used
               // directly; otherwise the selection's parent is used.
               nodeFolder = FileTree.SelectedNode;
               if (!(nodeFolder.DataKey is TextNode))
               {
                  if (!CurrentDocument.IsRootNode(nodeFolder))
                  {
                     nodeFolder = nodeFolder.Parent;
                  }
               }

               if (InputDialog.ShowDialog(this,
                                          ImageResources.strFolderName,
                                          ImageResources.strCreateNewDynamicFolder,
                                          ref strFolderName))
               {
                  // happy
                  foreach (DevComponents.AdvTree.Node node in nodeFolder.Nodes)
                  {
                     nodeExisting = node;
                     // The typed name is used without URL conversion, both for the duplicate check
                     // and for the new node.
                     if (nodeExisting.Text.ToLower() == strFolderName.ToLower())
                     {
                        DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName,
                                                                ImageResources.strFolderAlreadyExists, ImageResources.strFolderAlreadyExistsDescription,
                                                                eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                     }
                  }

                  nodeNew = CurrentDocument.AddPageNode
                     (nodeFolder, StringTable.ReadString(205601),
                     strFolderName);
                  // Directory.CreateDirectory does not fail when the directory already exists, so
                  // no existence check is needed here.
                  DirectoryInfo dirInfo = Directory.CreateDirectory(System.IO.Path.Combine(CurrentDocument.ProjectDirectory,
                                                                                             CurrentDocument.GetNodePath(nodeNew)));
               }
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e, strFolderName, nodeFolder, nodeExisting, nodeNew);
            throw;
         }
      }


      /// <summary>
      /// User control [any which can] - Publish the selected item
      /// </summary>
      private void OnPublishClick(object sender, EventArgs e)
      {
         string strLocalPath = null;

         try
         {
            if (null != FileTree.SelectedNode)
            {
               // Starts from the selected node's path. When that path is a file, its containing
               // directory is used instead. A string-table suffix is then appended.
               strLocalPath = System.IO.Path.Combine(CurrentDocument.ProjectDirectory,
                                                     CurrentDocument.GetNodePath(FileTree.SelectedNode));
               if (File.Exists(strLocalPath))
               {
                  strLocalPath = System.IO.Path.GetDirectoryName(strLocalPath);
               }
               strLocalPath += StringTable.ReadString(20669);

               // The explorer panel is refreshed first, then given the local path. Its dock
               // container is then shown, its split is resized, and it is switched to the local
               // side.
               AutoRefreshEnabled.RefreshAll();
               AutoRefreshEnabled.LocalPath = strLocalPath;
               SetDockPanelVisible(DockContainer01, true);
               AutoRefreshEnabled.UpdateSplitSize();
               AutoRefreshEnabled.CurrentSide = FileExplorerControl.ExplorerSide.Local;
            }
         }
         catch (Exception x)
         {
            ErrorReporter.ReportDialogError (x, this, sender, e, strLocalPath);
            throw;
         }
      }


      #endregion
   }
}
