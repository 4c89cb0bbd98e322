  /*
   * Writes the editor's HTML to a file on disk and points the active embedded browser engine at
   * it, either as a local path or as a URL under the offline web server. Before writing, it checks
   * the settings and the target folder, and it shows a generated HTML explanation page instead
   * when the file type or location cannot be previewed. An existing file at the target is moved
   * aside to a backup named with a "123.html" suffix. EngineInitialized marks a preview in
   * progress: it is set once the checks pass and cleared on abort or failure, and while it is set
   * a new request takes the browser-still-loading path.
   */
  using NHunspell;

  using System;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;


namespace App.Resources
{
	public partial class PreviewPanel : System.Windows.Forms.UserControl
	{

    public void LoadPreview(string HTMLSourceCode, Encoding fileEncoding, string fileExtension, string relativeOutputFilePath, System.Drawing.Point location, string strOriginalFilePath, bool doForcePreviewFile)
    {
      // These locals are declared before the outer try so the catch at the end can pass their
      // current values to the error report.
      string strHTMLErrorMessage = string.Empty;
      string strCurrentPreviewOfflineWebserverURL = string.Empty;
      string strMissingFileForOfflineWebserverPreview = string.Empty;
      ActiproSoftware.SyntaxEditor.Document doc = null;
      Exception previewException = null;

      try
      {
        // When the panel is disabled, the call does nothing.
        if (Enabled)
        {

          if (!EngineInitialized)
          {
            if (!branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview)
            {

							// Without the web server, only "html" (or no extension) and three extensions read from
							// the string table are previewed from disk. Any other type gets an
							// explanation page.
							if ((fileExtension != string.Empty) && (fileExtension.ToLower() != "html") &&
								(fileExtension.ToLower() != StringTable.ReadString(8806)) &&
								(fileExtension.ToLower() != StringTable.ReadString(9113)) &&
								(fileExtension.ToLower() != StringTable.ReadString(9165)))
							{
								// The explanation page is shown with UTF-8 and the "html"
								// extension. Returning here, before EngineInitialized is set,
								// leaves the panel ready for the next request.
								string[] strTemp = new string[5];
								strTemp[0] = "Web Architect\n\n";
								strTemp[1] = ImageResources.strInadequateFileTypeForOfflineBrowserPreview;
								strTemp[2] = "\n\n";
								strTemp[3] = ImageResources.strInadequateFileForPreviewDescription;
								strTemp[4] = "</body></html>";
								strHTMLErrorMessage = String.Concat(strTemp);
								this.NavigateWithEncoding(strHTMLErrorMessage, Encoding.UTF8, "html", string.Empty, new Point(0,0), true);
								return;
							}

            }

            try
            {
              strCurrentPreviewOfflineWebserverURL = string.Empty;
              if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview)
              {
                // With no output folder given, the file goes straight into localRoot, with a
                // separator appended so later path joins land inside that folder.
                if (relativeOutputFilePath == string.Empty)
                {
                  relativeOutputFilePath = localRoot;
                  if (!(relativeOutputFilePath.EndsWith("/") || relativeOutputFilePath.EndsWith("\\")))
                    relativeOutputFilePath += "/";
                }
                else
                {
                  // The prefix test ignores case. A folder outside localRoot cannot be mapped to a
                  // server URL, and the URL built further down depends on lastMessage starting
                  // with localRoot.
                  if (!relativeOutputFilePath.ToLower().StartsWith(localRoot.ToLower()))
                  {
                    string[] strTemp = new string[7];
                    strTemp[0] = "Web Architect\n\n";
                    strTemp[1] = ImageResources.strErrorPreviewWebServer;
                    strTemp[2] = "\n\n";
                    strTemp[3] = ImageResources.strErrorPreviewWebServerDescription;
                    strTemp[4] = "\n\n";
                    strTemp[5] = ImageResources.strWebServerModeDescription;
                    strTemp[6] = "\n\n";
                    strMissingFileForOfflineWebserverPreview = String.Concat(strTemp);
                    // The link to the web-server settings page is added only for the Internet
                    // Explorer engine.
                    if (activeEngine == branolix.Webarchitect.PreviewBrowserEngine.InternetExplorer)
                      strMissingFileForOfflineWebserverPreview += "<a href=\"documentation/web/browser/settings/previewbrowser/#offlinewebserver\">" + ImageResources.strSwitchWebserverMode + "</a>";
                    strMissingFileForOfflineWebserverPreview += "</body></html>";
                    this.NavigateWithEncoding( strMissingFileForOfflineWebserverPreview, Encoding.UTF8, "html", string.Empty, new Point(0,0), true);
                    return;
                  }
                }
              }

              // From here on a preview counts as in progress. The backup refusal and the catch
              // below both clear the flag again.
              EngineInitialized = true;

              if (relativeOutputFilePath == string.Empty)
                relativeOutputFilePath = System.IO.Path.GetTempPath();

              if (fileExtension == string.Empty)
                fileExtension = "html";

              // With no original name, the extension is appended with a dot, e.g. "tmp.html".
              if (strOriginalFilePath == string.Empty)
                lastMessage = System.IO.Path.Combine(relativeOutputFilePath, System.IO.Path.ChangeExtension("tmp", fileExtension));
              else
                lastMessage = System.IO.Path.Combine(relativeOutputFilePath, strOriginalFilePath);

              // lastMessage holds the full path of the preview file from here on; it is also used
              // in the error message if loading fails.
              lastMessage = branolix.Common.Helper.CorrectSlashes(lastMessage, false);

              // For example, "C:\site\a\b.html" gets the backup "C:\site\a\b.html123.html". A
              // backup left over from an earlier preview is deleted only if the user agrees.
              // Otherwise the preview is abandoned so that backup is not overwritten.
              backupFilePath = lastMessage + "123.html";
              if (System.IO.File.Exists(backupFilePath))
              {
                if (branolix.Common.Gui.TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strPreviousPreviewBackup,
                  string.Format(ImageResources.strPreviousPreviewBackupDescription, backupFilePath),
                  branolix.Common.Gui.eTaskDialogButtons.YesNo, branolix.Common.Gui.eSysIcons.Warning) == DialogResult.Yes)
                  System.IO.File.Delete(backupFilePath);
                else
                {
                  EngineInitialized = false;
                  return;
                }
              }

              // An existing file at the target is kept as the backup before it is deleted, so
              // writing the preview does not lose its contents.
              if (System.IO.File.Exists(lastMessage))
              {
                System.IO.File.Copy(lastMessage, backupFilePath, true);
                System.IO.File.Delete(lastMessage);
              }

              doc = new ActiproSoftware.SyntaxEditor.Document();
              doc.Text = HTMLSourceCode;
              // InjectIntoHead is passed the fileType field, not the fileExtension parameter,
              // together with the state of the apply option.
              doc.Text = InjectIntoHead(fileType, doc.Text, applyOptionItem.Checked);
              // The file is written in the caller's encoding, with Newline line terminators.
              doc.SaveFile(lastMessage, fileEncoding, ActiproSoftware.SyntaxEditor.LineTerminator.Newline);

              // For example, with localRoot "C:\site\" and lastMessage "C:\site\a\b.html", the
              // text after the root, "a\b.html", is appended to webServerRoot. doForcePreviewFile,
              // or web-server mode being off, makes the browser open the file path directly.
              if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview && !doForcePreviewFile)
              {
                strCurrentPreviewOfflineWebserverURL = webServerRoot + lastMessage.Substring(localRoot.Length);
                strCurrentPreviewOfflineWebserverURL = branolix.Common.Helper.CorrectSlashes(strCurrentPreviewOfflineWebserverURL, true);
              }
              else
                strCurrentPreviewOfflineWebserverURL = lastMessage;

              switch (activeEngine)
              {
                case branolix.Webarchitect.PreviewBrowserEngine.InternetExplorer:
                  if (branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview)
                  {
                    // In web-server mode, the URL's cache entry is removed before Internet
                    // Explorer navigates.
                    bool e = DeleteUrlCacheEntry(strCurrentPreviewOfflineWebserverURL);
                  }

                  if (ieBrowser != null)
                    ieBrowser.Navigate(strCurrentPreviewOfflineWebserverURL);
                  else
                    throw new Exception("System.Windows.Forms.WebBrowser is null.");
                    break;
                // The Gecko and WebKit engines receive the address through NormalizeUrl, while
                // Internet Explorer gets it unchanged. A missing browser control for the active
                // engine throws into the catch below.
                case branolix.Webarchitect.PreviewBrowserEngine.MozillaGecko:
                  if (geckoBrowser != null)
                    geckoBrowser.Navigate(NormalizeUrl(strCurrentPreviewOfflineWebserverURL, true));
                  else
                    throw new Exception("Gecko.GeckoWebBrowser is null.");
                  break;
                case branolix.Webarchitect.PreviewBrowserEngine.WebKit:
                  if (webKitBrowser != null)
                    webKitBrowser.Navigate(NormalizeUrl(strCurrentPreviewOfflineWebserverURL, true));
                  else
                    throw new Exception("WebKit.WebKitBrowser is null.");
                  break;
              }
            }
            catch (Exception e)
            {
              // The failure is stored for the outer report and shown with the preview file's path.
              // Clearing EngineInitialized lets the next call try again.
              previewException = e;
              DialogResult dr = MessageBox.Show(this.ParentForm, string.Format(ImageResources.strCannotLoadPreviewFile, lastMessage) + "\n" + e.Message, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
              EngineInitialized = false;
            }
          }
          else
          {
            // A preview is already in progress. With the question turned off, the current load is
            // dealt with through the external-browser item's click, and the method is entered
            // again with the same arguments, except that doForcePreviewFile is false.
            if (branolix.Webarchitect.Properties.Settings.Default.DoAskForPreviewLoadingWait == false)
            {
              externalBrowserItem.RaiseClick();
              this.LoadPreview(HTMLSourceCode, fileEncoding, fileExtension, relativeOutputFilePath, location, strOriginalFilePath, false);
            }
            else
            {
              // Only a result of 0 from the command box goes on to reload. Any other result leaves
              // the current preview as it is.
              if ((branolix.Common.Gui.TaskDialog.ShowCommandBox(this.ParentForm, Application.ProductName, ImageResources.strBrowserStillLoading,
                    ImageResources.strBrowserStillLoadingDescription, string.Empty, string.Empty, ImageResources.strPreviewAlwaysStopLoadingAndDoNotAskAgain, 
                    ImageResources.strBrowserStillLoadingCommands,
                  true, branolix.Common.Gui.eSysIcons.Warning, branolix.Common.Gui.eSysIcons.Information) == 0))
              {
                externalBrowserItem.RaiseClick();
                this.LoadPreview(HTMLSourceCode, fileEncoding, fileExtension, relativeOutputFilePath, location, strOriginalFilePath, false);
              }

              // The setting is stored as the inverse of the verification box, so checking "do not
              // ask again" sends later calls down the branch above without a dialog.
              branolix.Webarchitect.Properties.Settings.Default.DoAskForPreviewLoadingWait = !branolix.Common.Gui.TaskDialog.VerificationChecked;
            }
          }
        }
      }
      catch (Exception e_main)
      {
        // The report receives every argument and local so the failing state can be reconstructed.
        // The bare throw then passes the original exception on to the caller with its stack trace
        // kept.
        ErrorReporter.ReportCatastrophe(e_main, new object[]
        {
          this,
          HTMLSourceCode,
          fileEncoding,
          fileExtension,
          relativeOutputFilePath,
          location,
          strOriginalFilePath,
          doForcePreviewFile,
          strHTMLErrorMessage,
          strCurrentPreviewOfflineWebserverURL,
          strMissingFileForOfflineWebserverPreview,
          doc,
          previewException
        });
        throw;
      }
    }
	}
}
