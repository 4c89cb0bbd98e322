/*
 * Ties the main form's syntax-language state to its ribbon, dispatches named commands, opens
 * startup files and projects, and builds code-snippet folders and snippet help lookups.
 * GetSupportedLanguage reads the language of the editor's current context, and that enum value is
 * what UpdateLanguageChecks and CreateSnippetFolder switch on. ExecuteCommand and
 * OpenCommandLineFiles load projects the same way: a license check, a file-existence check,
 * CanCloseProject, an optional ButtonItem011 click, then LoadProject and a recent-list entry.
 * Every public method reports any exception to ErrorReporter, passing its inputs and any partly
 * built state, and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using DevComponents.WinForms.FileDialog;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Webarchitect;
using WeOnlyDo.Client.FTP;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace App.Resources
{
  public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, ISingleInstanceForm
  {

    #region Public methods and functions

    /// <summary>
    /// Checks the correct language button in the UI.
    /// </summary>
    /// <param name="objEditor">The editor whose language should get checked.</param>
    public void UpdateLanguageChecks(SourceEditorForm objEditor)
    {
      try
      {
        // Every language item is cleared first, so at most one ends up checked; a language with no
        // case below leaves them all unchecked.
        LanguageItemOne.Checked = LanguageItemNine.Checked = LanguageItemEight.Checked = LanguageItemSeven.Checked = LanguageItemSix.Checked = LanguageItemFour.Checked = LanguageItemFive.Checked = LanguageItemCss.Checked = LanguageItemHtml.Checked = LanguageItemTwo.Checked = m_btnLanguageHtaccess.Checked = false;

        // Each enum value maps to exactly one ribbon item, going by the item assignments below
        // rather than by the item names, so changing a mapping means editing only its case.
        switch (objEditor.Language)
        {
          case SupportedSyntaxLanguage.Text:
            LanguageItemOne.Checked = true;
            break;
          case SupportedSyntaxLanguage.XML:
            LanguageItemNine.Checked = true;
            break;
          case SupportedSyntaxLanguage.VBScript:
            LanguageItemEight.Checked = true;
            break;
          case SupportedSyntaxLanguage.SQL:
            LanguageItemSeven.Checked = true;
            break;
          case SupportedSyntaxLanguage.Python:
            LanguageItemSix.Checked = true;
            break;
          case SupportedSyntaxLanguage.PHP:
            LanguageItemFour.Checked = true;
            break;
          case SupportedSyntaxLanguage.Perl:
            LanguageItemFive.Checked = true;
            break;
          case SupportedSyntaxLanguage.JavaScript:
            LanguageItemCss.Checked = true;
            break;
          case SupportedSyntaxLanguage.HTML:
            LanguageItemHtml.Checked = true;
            break;
          case SupportedSyntaxLanguage.CSS:
            LanguageItemTwo.Checked = true;
            break;
          case SupportedSyntaxLanguage.Htaccess:
            m_btnLanguageHtaccess.Checked = true;
            break;
          default:
            // Language not configured
            break;
        }
      }
      catch (Exception ex1)
      {
        // The editor is passed along with the exception for the report, and the rethrow keeps the
        // original stack for the caller.
        ErrorReporter.ReportDisposeError(ex1, this, objEditor);
        throw;
      }
    }

    /// <summary>
    /// Executes a command passed by name, e.g. from the start page.
    /// </summary>
    /// <param name="strCommand">The command to execute.</param>
    public void ExecuteCommand(string strCommand)
    {
      try
      {
        // Commands are matched by exact string equality against string-table entries, and the
        // first match wins; a string that matches none of them does nothing.
        if (strCommand == StringTable.ReadString(211614))
        {
          buttonItem017.RaiseClick();
          return;
        }

        if (strCommand == StringTable.ReadString(211631))
        {
          // Only Professional and Trial configurations may create a new file this way; any other
          // configuration gets an error dialog and nothing is created.
          if (License.Configuration == AppVersion.Professional || License.Configuration == AppVersion.Trial)
          {
            newFileMenuItem.RaiseClick();
            return;
          }

          // The dialog result is not used; the method returns whichever button was pressed.
          DialogResult enResult = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strOnlyInProVersion, ImageResources.strOnlyInProVersionDescription, eTaskDialogButtons.OK, eSysIcons.Error);
          return;
        }

        if (strCommand == StringTable.ReadString(211668))
        {
          if (License.Configuration == AppVersion.Professional || License.Configuration == AppVersion.Trial)
          {
            // The sample project path is resolved relative to AppDataDirectory; if no file is
            // there, an error dialog is shown instead of attempting a load.
            if (File.Exists(Path.Combine(AppDataDirectory, ImageResources.strSampleProjectPath)))
            {
              // If CanCloseProject returns false, none of the inner branches run and the method
              // ends without loading anything.
              if (CanCloseProject())
              {
                // When CurrentDocument.State is non-zero, ButtonItem011 is clicked before the new
                // project is opened.
                if (CurrentDocument.State != 0)
                  ButtonItem011.RaiseClick();

                // FocusSidebar runs only when LoadProject reports success.
                if (CurrentDocument.LoadProject(Path.Combine(AppDataDirectory, ImageResources.strSampleProjectPath)))
                  FocusSidebar();

                // The path is added from CurrentDocument.ProjectFilePath after the load attempt,
                // whether or not LoadProject returned true.
                RecentFiles.RecentProjects.AddFile(CurrentDocument.ProjectFilePath);
                return;
              }
            }
            else
            {
              DialogResult enResult = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strProjectNotFound, ImageResources.strSampleProjectNotFoundDescription, eTaskDialogButtons.OK, eSysIcons.Error);
              return;
            }
          }
          else
          {
            // The license check comes before the existence check, so a non-Pro install sees the
            // Pro-only message even if the sample file exists.
            DialogResult enResult = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strOnlyInProVersion, ImageResources.strOnlyInProVersionDescription, eTaskDialogButtons.OK, eSysIcons.Error);
            return;
          }
        }
        else
        {
          if (strCommand == StringTable.ReadString(211717))
          {
            // Passes true to ReactivateLicense; the remaining commands forward to pageHost
            // handlers with a null sender and empty event args.
            License.ReactivateLicense(true);
            return;
          }

          if (strCommand == StringTable.ReadString(211738))
          {
            pageHost.OnCheckUpdatesClick(null, EventArgs.Empty);
            return;
          }

          if (strCommand == StringTable.ReadString(211751))
          {
            pageHost.OnActivateClick(null, EventArgs.Empty);
            return;
          }

          if (strCommand == StringTable.ReadString(211766))
          {
            // Unlike the other pageHost calls, ButtonWebsite is passed as the sender, so the
            // shared click handler can tell which menu item fired.
            pageHost.OnMenuItemClick(pageHost.ButtonWebsite, EventArgs.Empty);
            return;
          }

          if (strCommand == StringTable.ReadString(211781))
          {
            ShowBackstageRecentTab();
            return;
          }

          if (strCommand == StringTable.ReadString(211798))
          {
            ShowBackstageFileTab();
            return;
          }

          if (strCommand == StringTable.ReadString(211815))
          {
            // This is the last command checked; there is no return because nothing follows it.
            commandButtonItem.RaiseClick();
          }
        }
      }
      catch (Exception ex1)
      {
        // The command string is passed with the exception so the report shows which command
        // failed.
        ErrorReporter.ReportDisposeError(ex1, this, strCommand);
        throw;
      }
    }

    /// <summary>
    /// Opens multiple files, being passed via the location bar (e.g. at program startup).
    /// </summary>
    /// <param name="arrPaths">Array of paths to load.</param>
    public void OpenCommandLineFiles(string[] arrPaths)
    {
      // i is declared outside the loop so the catch block can report the index of the path that
      // failed.
      int i = default(int);

      try
      {
        for (i = 0; i < arrPaths.Length; i++)
        {
          // Arguments starting with "-" are skipped, so only the remaining arguments are opened as
          // files or projects.
          if (!arrPaths[i].StartsWith("-"))
          {
            // The flag is set only when more than one argument was passed, counting skipped "-"
            // arguments. For two file paths it is true for both iterations, and the finally block
            // resets it.
            if (arrPaths.Length > 1)
              hasUnsavedChanges = true;

            // The extension is lowercased before the comparison, so for example "Site.XYZ" and
            // "site.xyz" are handled the same way.
            if (Path.GetExtension(arrPaths[i]).ToLower() == StringTable.ReadString(9083))
            {
              // In configurations other than Professional and Trial, project paths are skipped
              // without any message, and the loop moves on to the next argument.
              if (License.Configuration != AppVersion.Professional && License.Configuration != AppVersion.Trial)
                continue;

              if (File.Exists(arrPaths[i]))
              {
                if (CanCloseProject())
                {
                  // As in ExecuteCommand, a non-zero State triggers ButtonItem011 before the new
                  // project replaces the current one.
                  if (CurrentDocument.State != 0)
                    ButtonItem011.RaiseClick();

                  if (CurrentDocument.LoadProject(arrPaths[i]))
                    FocusSidebar();

                  RecentFiles.RecentProjects.AddFile(CurrentDocument.ProjectFilePath);
                }
              }
              else
              {
                // A missing project only shows a warning naming that path; the loop then continues
                // with the remaining arguments.
                DialogResult enResult = TaskDialog.MessageBox(this, ProductName, ImageResources.strProjectNotFound, string.Format(ImageResources.strProjectNotFoundDescription, arrPaths[i]), eTaskDialogButtons.OK, eSysIcons.Warning);
              }
            }
            else
            {
              // Every argument that is not a project goes through ActivateOrOpenDocument; the
              // returned form is not used here.
              SourceEditorForm objDocument = ActivateOrOpenDocument(arrPaths[i]);
            }
          }
        }
      }
      catch (Exception ex1)
      {
        // The whole argument array and the current index are reported, which pinpoints the path
        // being processed when the exception occurred.
        ErrorReporter.ReportDialogError(ex1, this, arrPaths, i);
        throw;
      }
      finally
      {
        // Runs on success and on failure, so the flag never stays true after this method, even if
        // it was true before the call.
        hasUnsavedChanges = false;
      }
    }

    /// <summary>
    /// Determines the current language based on the active documents context.
    /// </summary>
    /// <param name="objEditor">The editor to check.</param>
    /// <returns>The active language.</returns>
    public SupportedSyntaxLanguage GetSupportedLanguage(SyntaxEditor objEditor)
    {
      // Declared before the try so the catch can report the language object that was found, or
      // null if the lookup itself failed.
      var objLanguage = default(SyntaxLanguage);
      try
      {
        // The language comes from the selected view's current context, not from the document, so a
        // document with embedded languages can give different results depending on where the
        // view's context is.
        objLanguage = objEditor.SelectedView.GetCurrentLanguageForContext();

        // Keys are compared case-sensitively, so "Php" matches the PHP branch but "PHP" would fall
        // through to Text.
        if (objLanguage.Key == "CSS")
        {
          // Each branch keeps the first DynamicSyntaxLanguage instance it sees in a field and
          // leaves that field unchanged afterwards; the cast throws if the context language is not
          // dynamic.
          if (CssLanguage2 == null)
            CssLanguage2 = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.CSS;
        }

        if (objLanguage.Key == "HTML")
        {
          if (HtmlLanguage == null)
            HtmlLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.HTML;
        }

        if (objLanguage.Key == "Perl")
        {
          if (PerlLanguage == null)
            PerlLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.Perl;
        }

        if (objLanguage.Key == "Python")
        {
          // The cached field differs from the key here, as it does in several branches below; each
          // field is filled only by the branch that assigns it.
          if (PhpLanguage == null)
            PhpLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.Python;
        }

        if (objLanguage.Key == "SQL")
        {
          if (JavaScriptLanguage == null)
            JavaScriptLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.SQL;
        }

        if (objLanguage.Key == "VBScript")
        {
          if (CssLanguage == null)
            CssLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.VBScript;
        }

        if (objLanguage.Key == "XML")
        {
          if (HtmlLanguage2 == null)
            HtmlLanguage2 = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.XML;
        }

        if (objLanguage.Key == "Php")
        {
          if (PhpLanguage2 == null)
            PhpLanguage2 = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.PHP;
        }

        if (objLanguage.Key == "JavaScript")
        {
          if (JavaScriptLanguage2 == null)
            JavaScriptLanguage2 = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.JavaScript;
        }

        if (objLanguage.Key == "Htaccess")
        {
          if (HtaccessLanguage == null)
            HtaccessLanguage = (DynamicSyntaxLanguage)objLanguage;

          return SupportedSyntaxLanguage.Htaccess;
        }

        // Any key not listed above, including one differing only in case, is reported as plain
        // text.
        return SupportedSyntaxLanguage.Text;
      }
      catch (Exception ex1)
      {
        // The editor and the resolved language object are both reported so the failing context can
        // be inspected.
        ErrorReporter.ReportDialogError(ex1, this, objEditor, objLanguage);
        throw;
      }
    }

    /// <summary>
    /// Builds a new CodeSnippetFolder, based on the given language.
    /// </summary>
    /// <param name="nLanguage">The language to load the snippets for.</param>
    /// <param name="blnUseHTMLMinorLanguages">Selects which snippet folder is merged and which are added as child folders for HTML documents.</param>
    /// <returns>The new generated CodeSnippetFolder.</returns>
    public CodeSnippetFolder CreateSnippetFolder(SupportedSyntaxLanguage nLanguage, bool blnUseHTMLMinorLanguages)
    {
      var objSnippetFolder = default(CodeSnippetFolder);
      try
      {
        // A new root folder is built on every call, so callers get their own tree and never a
        // shared instance.
        objSnippetFolder = new CodeSnippetFolder("CodeSnippets");

        // The common snippets are merged into the root for every language, then allSnippetsFolder
        // is added as a child; the index returned by Add is not used.
        objSnippetFolder.Merge(commonSnippetFolder, false);

        int iFolderIndex = objSnippetFolder.ChildFolders.Add(allSnippetsFolder);

        switch (nLanguage)
        {
          // For Text, ten language folders are added as children rather than merged, so each stays
          // a separate subfolder under the root.
          case SupportedSyntaxLanguage.Text:

            // No programming language was found (e.g. TXT file), so we add all known tags and structures instead (it's up to the user to decide which to use)
            objSnippetFolder.ChildFolders.Add(snippetFolderEleventh);
            objSnippetFolder.ChildFolders.Add(pythonSnippets);
            objSnippetFolder.ChildFolders.Add(perlSnippets);
            objSnippetFolder.ChildFolders.Add(rubySnippets);
            objSnippetFolder.ChildFolders.Add(snippetFolderSixth);
            objSnippetFolder.ChildFolders.Add(snippetFolderFifth);
            objSnippetFolder.ChildFolders.Add(phpSnippets);
            objSnippetFolder.ChildFolders.Add(javaScriptSnippets);
            objSnippetFolder.ChildFolders.Add(snippetFolderTenth);
            objSnippetFolder.ChildFolders.Add(cssSnippets);

            break;
          // Each of the single-language cases below merges one folder's snippets directly into the
          // root instead of adding it as a child.
          case SupportedSyntaxLanguage.XML:
            objSnippetFolder.Merge(cssSnippets, false);
            break;
          case SupportedSyntaxLanguage.VBScript:
            objSnippetFolder.Merge(javaScriptSnippets, false);
            break;
          case SupportedSyntaxLanguage.SQL:
            objSnippetFolder.Merge(phpSnippets, false);
            break;
          case SupportedSyntaxLanguage.Python:
            objSnippetFolder.Merge(snippetFolderFifth, false);
            break;
          case SupportedSyntaxLanguage.PHP:
            objSnippetFolder.Merge(snippetFolderSixth, false);
            break;
          case SupportedSyntaxLanguage.Perl:
            objSnippetFolder.Merge(rubySnippets, false);
            break;
          case SupportedSyntaxLanguage.JavaScript:
            objSnippetFolder.Merge(perlSnippets, false);
            break;
          case SupportedSyntaxLanguage.HTML:
            // The flag chooses which of two folders is merged into the root. If true,
            // snippetFolderTenth is merged and pythonSnippets becomes a child; if false, the
            // reverse. In both cases cssSnippets and perlSnippets are added as children.
            if (blnUseHTMLMinorLanguages)
            {
              objSnippetFolder.Merge(snippetFolderTenth, false);
              objSnippetFolder.ChildFolders.Add(pythonSnippets);
              objSnippetFolder.ChildFolders.Add(cssSnippets);
              objSnippetFolder.ChildFolders.Add(perlSnippets);
            }
            else
            {
              objSnippetFolder.Merge(pythonSnippets, false);
              objSnippetFolder.ChildFolders.Add(snippetFolderTenth);
              objSnippetFolder.ChildFolders.Add(cssSnippets);
              objSnippetFolder.ChildFolders.Add(perlSnippets);
            }
            break;
          case SupportedSyntaxLanguage.CSS:
            objSnippetFolder.Merge(snippetFolderEleventh, false);
            // Languages without a case here, such as Htaccess, get only the common merge and the
            // allSnippetsFolder child.
            break;
        }

        return objSnippetFolder;
      }
      catch (Exception ex1)
      {
        // The partly built folder is reported together with both arguments before the rethrow.
        ErrorReporter.ReportSnippetError(ex1, this, nLanguage, blnUseHTMLMinorLanguages, objSnippetFolder);
        throw;
      }
    }

    /// <summary>
    /// Builds a list of the snippet files for the given language, each with its name and documentation entry as markup.
    /// </summary>
    /// <param name="strFilename">The language to list the snippet files for.</param>
    /// <returns>A list of snippet file paths and their markup.</returns>
    public List<KeyValuePair<string, string>> GetSampleProjects(string strFilename)
    {
      var arrContent = default(string[]);
      var objList = default(List<KeyValuePair<string, string>>);
      int i = default(int);
      var objSnippetDoc = default(XmlDocument);
      var strName = default(string);
      var strDocumentationURL = default(string);
      var objNameNode = default(XmlNode);
      var objDocNode = default(XmlNode);
      try
      {
        // Only the argument "HTML" produces entries; any other value returns an empty list, not
        // null.
        if (strFilename == "HTML")
        {
          // Files are read from the CSS subfolder of ApplicationDirectory, and each one must be
          // valid XML, or Load throws and the whole call fails.
          arrContent = Directory.GetFiles(ApplicationDirectory + @"\CSS\");

          objList = new List<KeyValuePair<string, string>>();

          for (i = 0; i < arrContent.Length; i++)
          {
            objSnippetDoc = new XmlDocument();
            objSnippetDoc.Load(arrContent[i]);

            // Only the first snippet node's name is read; without one, the full file path is used
            // as the name.
            objNameNode = objSnippetDoc.SelectSingleNode("cabinsnippets/snippet/name");
            if (objNameNode != null)
            {
              strName = objNameNode.InnerText.Trim();
            }
            else
            {
              strName = arrContent[i];
            }

            // A missing helpdocument node yields an empty string, so the anchor is still emitted
            // but with empty text.
            objDocNode = objSnippetDoc.SelectSingleNode("cabinsnippets/snippet/helpdocument");
            if (objDocNode != null)
            {
              strDocumentationURL = objDocNode.InnerText.Trim();
            }
            else
            {
              strDocumentationURL = "";
            }

            // The key is the file path and the value is the name followed by a list-item anchor.
            // For example, a name of "Box" and a helpdocument of "x" give "Box<li
            // class='snippet'><a href=\"#\" onclick=\"webArchitectSnippet(this);\">x</a></li>".
            objList.Add(new KeyValuePair<string, string>(arrContent[i], strName + "<li class='snippet'><a href=\"#\" onclick=\"webArchitectSnippet(this);\">" + strDocumentationURL + "</a></li>"));
          }

          return objList;
        }
        else
        {
          return new List<KeyValuePair<string, string>>();
        }
      }
      catch (Exception ex1)
      {
        // All loop locals are reported, so the report shows the last file and nodes that were
        // being processed.
        ErrorReporter.ReportSampleError(ex1, this, strFilename, arrContent, objList, i, objSnippetDoc, strName, strDocumentationURL, objNameNode, objDocNode);
        throw;
      }
    }

    /// <summary>
    /// Opens the defined documentation URL for a given code snippet.
    /// </summary>
    /// <param name="strFile">Full path to the code snippet file to open the docs from.</param>
    /// <param name="strLanguage">The language (e.g. CSS) to open the docs for.</param>
    public void OpenOnlineHelp(string strFile, string strLanguage)
    {
      var objSnippetDoc = default(XmlDocument);
      string strName = default(string);
      XmlNode objNameNode = default(XmlNode), objDocNode = default(XmlNode);
      try
      {
        // A missing snippet file shows a warning containing the path, and no help is opened.
        if (File.Exists(strFile))
        {
          objSnippetDoc = new XmlDocument();
          objSnippetDoc.Load(strFile);

          objNameNode = objSnippetDoc.SelectSingleNode("cabinsnippets/snippet/name");
          if (objNameNode != null)
          {
            strName = objNameNode.InnerText.Trim();
          }
          else
          {
            // The name is used only in the "not available" dialog, so a missing name node falls
            // back to a localized placeholder.
            strName = ImageResources.strUnknown;
          }

          // The XPath is built from the language argument. For example, strLanguage "CSS" looks
          // for cabinsnippets/snippet/documentation_CSS/url, and since XPath is case-sensitive,
          // "css" would not match that node.
          objDocNode = objSnippetDoc.SelectSingleNode("cabinsnippets/snippet/documentation_" + strLanguage + "/url");
          if (objDocNode != null)
          {
            // The application setting decides whether the URL opens in an internal web page form
            // or through Helper.OpenWebPage.
            if (branolix.Webarchitect.Properties.Settings.Default.OpenWebLinksInternal)
            {
              var objFormInternet = OpenWebPage(objDocNode.InnerText.Trim());

              // The internal page is forced into a tab after OpenWebPage returns the form.
              objFormInternet.ShowInTab = true;
            }
            else
            {
              // The boolean result is not checked, so a failed external launch shows no message
              // here.
              bool blnResult = Helper.OpenWebPage(objDocNode.InnerText.Trim());
            }
          }
          else
          {
            // Shown when the snippet file exists but has no URL for this language; the dialog
            // names the snippet.
            DialogResult enResult = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strOnlineHelpNotAvailable, string.Format(ImageResources.strOnlineHelpNotAvailableDescription, strName), eTaskDialogButtons.OK, eSysIcons.Info);
          }
        }
        else
        {
          DialogResult enResult = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoOnlineReferenceConfigured, string.Format(ImageResources.strNoOnlineReferenceConfiguredDescription, strFile), eTaskDialogButtons.OK, eSysIcons.Warning);
        }
      }
      catch (Exception ex1)
      {
        // The file, the language and every intermediate XML object are reported before the
        // exception is rethrown.
        ErrorReporter.ReportHelpError(ex1, this, strFile, strLanguage, objSnippetDoc, strName, objNameNode, objDocNode);
        throw;
      }
    }

    #endregion

  }
}
