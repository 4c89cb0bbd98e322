/*
 * Saves the editor's document either to a local file or, when HasHeaderFooter is set, through a
 * local copy that the main form's shared FTP client uploads. On success it clears the modified
 * flag and updates the tab title and bookmarks. SaveDocument picks the target, asking through the
 * main form's shared Save As dialog when there is no path or the document is read-only.
 * ApplySettings copies the application settings onto the editor control, turning some features off
 * when LicenseManager.Instance.Configuration is 1. PositionCursor places the caret after loading,
 * and the static DetectDocumentType picks a Phase from the extension and the start of the content.
 */
namespace App.Resources
{
    using ActiproSoftware.Drawing;
    using ActiproSoftware.SyntaxEditor;
    using branolix.Common.Ftp;
    using branolix.LicenseManager;
    using branolix.Common.Gui.TabbedPanel;
    using branolix.Webarchitect;
    using branolix.Webarchitect.Properties;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SourceEditorForm : EditorFormBase
    {
        /// <summary>
        /// Returns true only when the local write or the FTP upload succeeds, and false when the
        /// dialog is cancelled or the local write throws. Any other exception goes to ErrorReporter
        /// and is rethrown.
        /// </summary>
        public bool SaveDocument(string filePath)
        {
            // Declared outside the inner try so that, if showing the failure message throws, the
            // outer report still carries the original save exception.
            Exception saveError = null;
            try
            {
                // An empty path or a read-only document sends the user through Save As. A null
                // path does not match this comparison and goes on to the save below.
                if ((string.Empty == filePath) || this.isReadOnly)
                {
                    base.Focus();
                    ((MainForm)base.ParentForm).SaveAsDialog.InitialDirectory = Settings.Default.DefaultSaveFileDir;
                    // When this option is on, the file explorer's local path replaces the stored
                    // default directory as the starting folder.
                    if (Settings.Default.UseOpenSaveDialogDirFromFileExplorer)
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.InitialDirectory = ((MainForm)base.ParentForm).AutoRefreshEnabled.LocalPath;
                    }
                    
                    // The default extension comes from the first of these that applies:
                    // Phase.Three gives ".php", Phase.Four gives ".aspx", then the form's own
                    // defaultExtension, then the global setting. Only the last two have dots
                    // stripped, so ".html" becomes "html".
                    if (this.contentKind == Phase.Three)
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.DefaultExt = ".php";
                    }
                    else if (this.contentKind == Phase.Four)
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.DefaultExt = ".aspx";
                    }
                    else if (this.defaultExtension != string.Empty)
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.DefaultExt = this.defaultExtension.Replace(".", string.Empty);
                    }
                    else
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.DefaultExt = Settings.Default.DefaultFileExtension.Replace(".", string.Empty);
                    }
                    // Only the file name is pre-filled. The folder comes from InitialDirectory, so
                    // the dialog opens in the configured directory rather than the file's own.
                    if (this.FilePath != string.Empty)
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.FileName = Path.GetFileName(this.FilePath);
                    }
                    else
                    {
                        ((MainForm)base.ParentForm).SaveAsDialog.FileName = string.Empty;
                    }
                    // Cancelling returns false before any document state changes. Only the
                    // dialog's properties have been altered at that point.
                    if (((MainForm)base.ParentForm).SaveAsDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Sends the chosen folder back to the file explorer so it follows the save
                        // location.
                        if (Settings.Default.UseOpenSaveDialogDirFromFileExplorer)
                        {
                            ((MainForm)base.ParentForm).AutoRefreshEnabled.LocalPath = Path.GetDirectoryName(((MainForm)base.ParentForm).SaveAsDialog.FileName);
                        }
                        // Replaces the parameter only. The field this.filePath still holds the old
                        // path until the local save below assigns it.
                        filePath = ((MainForm)base.ParentForm).SaveAsDialog.FileName;
                        // For a document bound to a remote profile, Save As deletes the file at
                        // the old local path and clears both remote fields before the destination
                        // is chosen below.
                        if (HasHeaderFooter)
                        {
                            if (File.Exists(this.filePath))
                            {
                                File.Delete(this.filePath);
                            }
                            folderPath = remotePath = string.Empty;
                        }
                        // Remembers the chosen folder as the starting directory for the next Save
                        // As.
                        Settings.Default.DefaultSaveFileDir = Path.GetDirectoryName(((MainForm)base.ParentForm).SaveAsDialog.FileName);
                    }
                    else
                    {
                        return false;
                    }
                }
                if (HasHeaderFooter)
                {
                    return this.SaveToFtp(remotePath, folderPath);
                }
                else
                {
                    try
                    {
                        // The field is assigned before writing, so the form keeps the new path
                        // even if SaveFile throws.
                        this.filePath = filePath;
                        // Writes with the form's own encoding and line terminator, not the editor
                        // defaults.
                        Editor.Document.SaveFile(filePath, encoding, lineTerminator);
                        Editor.Document.Modified = false;
                        Mode = Direction.One;
                        isReadOnly = false;
                        // A successful save clears the recovery file reference held by the form.
                        RecoveryFile = string.Empty;
                        // Records the timestamp of the file as written by this save.
                        LastWriteTimeUtc = File.GetLastWriteTimeUtc(filePath);
                        TabTitle = Path.GetFileName(filePath);
                        ((MainForm)base.MdiParent).UpdateCommandStates(this);
                        ((MainForm)base.MdiParent).SetTabTooltip(this, filePath);
                        ((MainForm)base.MdiParent).RecentFiles.RecentFiles.AddFile(filePath);
                        // Adds the file to the form's recent list and also to the shell's recent
                        // list.
                        branolix.Common.Gui.ShellAddRecent.AddToList(filePath);
                        this.SaveBookmarks();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Shows the write failure and returns false instead of rethrowing, so the
                        // outer reporter runs only if the message box itself fails.
                        saveError = ex;
                        //file didnt save
                        branolix.Common.Gui.TaskDialog.MessageBox(base.MdiParent, Application.ProductName, string.Format(ImageResources.strCannotSaveFile, filePath), ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
                        return false;                        
                    }
                }
            }
            catch (Exception e)
            {
                // Reports the failure together with any earlier save exception, then rethrows to
                // the caller.
                ErrorReporter.ReportDialogError(e, this, filePath, saveError);
                throw;
            }
        }
        
        /// <summary>
        /// Returns true only after the document is written locally and uploaded. It returns false
        /// when connecting fails, the selected profile is not the one named by folderPath, the
        /// upload fails, or an IOException occurs. Other exceptions are reported and rethrown.
        /// </summary>
        public bool SaveToFtp(string remotePath, string folderPath)
        {
            FtpClient client = null;
            IOException ioError = null;
            try
            {
                try
                {
                    bool result;
                    // folderPath serves as the profile name both here and in the profile check
                    // below.
                    if (((MainForm)base.MdiParent).EnsureConnected(true, folderPath))
                    {
                        client = ((MainForm)base.MdiParent).Ftp;
                        FtpProfile p = client.Profiles[client.SelectedProfileIndex];
                        // Guards against the connection landing on a different profile. This
                        // mismatch returns false without showing any message.
                        if (p.ProfileName == folderPath)
                        {
                            // This assigns the form's filePath field. A fresh temporary file is
                            // used when there is no local path or HasHeaderFooter is false.
                            // Otherwise the existing local copy is overwritten before upload.
                            if ((filePath == string.Empty) || (!HasHeaderFooter) )
                            {
                                filePath = System.IO.Path.GetTempFileName();
                            }
                            Editor.Document.SaveFile(filePath, encoding, lineTerminator);                        
                            if (client.UploadFile(filePath, remotePath, false))
                            {
                                // The remote binding is stored only after a successful upload, so
                                // a failed upload leaves the previous binding in place.
                                this.remotePath = remotePath;
                                this.folderPath = folderPath;
                                Editor.Document.Modified = false;
                                Mode = Direction.One;
                                // A remote save has no local timestamp to keep, so
                                // DateTime.MinValue is stored instead.
                                LastWriteTimeUtc = DateTime.MinValue;
                                // Path.GetFileName also splits on '/', so "/www/site/index.html"
                                // gives the tab title "index.html".
                                TabTitle = Path.GetFileName(remotePath);
                                ((MainForm)base.MdiParent).UpdateCommandStates(this);
                                ((MainForm)base.MdiParent).SetTabTooltip(this, remotePath);

                                this.SaveBookmarks();
                                return true;
                            }
                            else
                            {
                                // The message includes the client's own error text along with the
                                // remote path.
                                branolix.Common.Gui.TaskDialog.MessageBox(base.MdiParent, Application.ProductName, ImageResources.strUploadFailed, string.Format(ImageResources.strUploadFailedDescription, remotePath, client.ErrorMessage), branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    return result;
                }
                catch (IOException ex)
                {
                    // Catches failures from creating the temporary file or writing the local copy.
                    // The message names the form's filePath field.
                    ioError = ex;
                    //file didnt save
                    branolix.Common.Gui.TaskDialog.MessageBox(base.MdiParent, Application.ProductName, string.Format(ImageResources.strCannotSaveFile, filePath), ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
                    return false;
                }
            }
            catch (Exception e)
            {
                // The report carries the FTP client (which may still be null) and any IOException
                // already caught.
                ErrorReporter.ReportError(e, this, remotePath, folderPath, client, ioError);
                throw;
            }
        }

        public override void ApplySettings()
        {            
            try
            {
                // isUntitled holds the tag highlighter setting here and later drives the checked
                // state of the fourth scroll bar button.
                isUntitled = Settings.Default.TagHighlighter;

                // When Configuration is 1, this turns off the persisted ShowNonPrintChars and
                // CodeFolding settings before they are read further down. Their checks and the
                // matching buttons therefore also end up off.
                if (LicenseManager.Instance.Configuration == 1)
                {
                    Settings.Default.ShowNonPrintChars = false;
                    Settings.Default.CodeFolding = false;
                    isUntitled = false;
                    this.Editor.ScrollBarTopButtons[1].Enabled = false;
                    this.Editor.ScrollBarTopButtons[1].Enabled = false;
                    this.Editor.ScrollBarTopButtons[2].Enabled = false;
                    this.Editor.ScrollBarTopButtons[3].Enabled = false;
                    this.Editor.Document.LineModificationMarkingEnabled = false;
                    this.Editor.CurrentLineHighlightingVisible = false;
                }
                // A tab size of zero or less falls back to 4.
                if (Settings.Default.TabSize > 0)
                {
                    this.Editor.Document.TabSize = Settings.Default.TabSize;
                }
                else
                {
                    this.Editor.Document.TabSize = 4;
                }
                this.Editor.Font = Settings.Default.EditorFont;
                this.Editor.Document.AutoConvertTabsToSpaces = Settings.Default.SoftTabs;
                this.Editor.LineNumberMarginVisible = Settings.Default.ShowGutter;
                this.Editor.RendererResolved.ContentDividerColor = Settings.Default.ContentDividersColor;
                // All three casts refer to the same renderer object. The cast throws if the editor
                // uses a different renderer type, which the catch then reports and rethrows.
                VisualStudio2005SyntaxEditorRenderer R = (VisualStudio2005SyntaxEditorRenderer)this.Editor.Renderer;
                VisualStudio2005SyntaxEditorRenderer R2 = (VisualStudio2005SyntaxEditorRenderer)this.Editor.Renderer;
                VisualStudio2005SyntaxEditorRenderer R3 = (VisualStudio2005SyntaxEditorRenderer)this.Editor.Renderer;
                SolidColorBackgroundFill R4 = new SolidColorBackgroundFill(branolix.Webarchitect.Properties.Settings.Default.CodeEditorBgColor);
                // A single background fill in the configured editor color is shared by the line
                // number margin, the selection margin and the text area.
                R.LineNumberMarginBackgroundFill = R2.SelectionMarginBackgroundFill = R4;
                R3.TextAreaBackgroundFill = R4;

                // Forced off before ContentDividersVisible reads the setting on the next line.
                if (LicenseManager.Instance.Configuration == 1)
                {
                    branolix.Webarchitect.Properties.Settings.Default.ShowContentDividers = false;
                }
                this.Editor.ContentDividersVisible = branolix.Webarchitect.Properties.Settings.Default.ShowContentDividers;
                // A single setting switches the whitespace markers for line ends, spaces and tabs
                // together.
                this.Editor.WhitespaceLineEndsVisible = this.Editor.WhitespaceSpacesVisible = this.Editor.WhitespaceTabsVisible = Settings.Default.ShowNonPrintChars;
                
                this.Editor.LineNumberMarginVisible = branolix.Webarchitect.Properties.Settings.Default.ShowGutter;
                // Buttons 0 to 3 mirror word wrap, non-printing characters, code folding and the
                // isUntitled flag, in that order.
                this.Editor.ScrollBarTopButtons[0].Checked = branolix.Webarchitect.Properties.Settings.Default.WordWrap;
                this.Editor.ScrollBarTopButtons[1].Checked = branolix.Webarchitect.Properties.Settings.Default.ShowNonPrintChars;
                this.Editor.ScrollBarTopButtons[2].Checked = branolix.Webarchitect.Properties.Settings.Default.CodeFolding;
                this.Editor.ScrollBarTopButtons[3].Checked = this.isUntitled;
                if (branolix.Webarchitect.Properties.Settings.Default.WordWrap)
                {
                    this.Editor.WordWrap = WordWrapType.Character;
                }
                else
                {
                    this.Editor.WordWrap = WordWrapType.None;
                }
                // Values of 5 or less mean no fixed column. For example, 80 wraps at column 80,
                // while 5 gives -1.
                if (branolix.Webarchitect.Properties.Settings.Default.FixedColumWrap > 5)
                {
                    this.Editor.WordWrapColumnIndex = branolix.Webarchitect.Properties.Settings.Default.FixedColumWrap;
                }
                else
                {
                    this.Editor.WordWrapColumnIndex = -1;
                }
                // Outlining is automatic only when folding is on and Configuration is not 1. Every
                // other path clears the existing regions and sets the mode to None. Each path then
                // refreshes the outlining.
                if (branolix.Webarchitect.Properties.Settings.Default.CodeFolding)
                {
                    if (branolix.LicenseManager.LicenseManager.Instance.Configuration != 1)
                    {
                        this.Editor.Document.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.Automatic;
                        this.Editor.RefreshOutlining();
                    }
                    else
                    {
                        this.Editor.Document.Outlining.Clear();
                        this.Editor.Document.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.None;
                        this.Editor.RefreshOutlining();
                    }
                }
                else
                {
                    this.Editor.Document.Outlining.Clear();
                    this.Editor.Document.Outlining.Mode = ActiproSoftware.SyntaxEditor.OutliningMode.None;
                    this.Editor.RefreshOutlining();
                }
                ApplyOutlineOnLoad = branolix.Webarchitect.Properties.Settings.Default.OfflineIncludesReadOnly;
            }
            catch (Exception e)
            {
                ErrorReporter.ReportSettingsError(e, this);
                throw;
            }
        }


        /// <summary>
        /// Moves the caret after a document loads. Errors are reported and not rethrown.
        /// </summary>
        public void PositionCursor()
        {
            int offSET = 0;
            string TEXT = string.Empty;
            int doctypeIndex = 0;
            try
            {
                //Reset selection offset
                offSET = 0;
                //Parse code for content doctype > <title>
                TEXT = Editor.Document.GetText(LineTerminator.AsIs);
                // With "<!DOCTYPE" anywhere in the text, Configuration 0 and a language set, the
                // range from its first index to that index plus 5 is replaced with nothing. An
                // empty selection is then placed there, and the method returns without looking for
                // a title.
                if (TEXT.Contains("<!DOCTYPE"))
                {                    
                    if (LicenseManager.Instance.Configuration == 0)
                    {
                        if(Editor.Document.Language != null)
                        {
                            doctypeIndex = TEXT.IndexOf("<!DOCTYPE");
                            TextRange TR = new TextRange(doctypeIndex, doctypeIndex + 5);
                            bool deleted = Editor.Document.ReplaceText(DocumentModificationType.None, TR, string.Empty);
                            Editor.SelectedView.Selection.StartOffset = doctypeIndex;
                            Editor.SelectedView.Selection.EndOffset = doctypeIndex;
                            return;
                        }
                    }
                }
                // Only Phase.One and Phase.Two documents look for "<title>". Lowercasing the text
                // makes the search case-insensitive.
                if ((contentKind == Phase.One) || (contentKind == Phase.Two))
                {
                    offSET = TEXT.ToLower().IndexOf("<title>");
                }
                // Navigation errors are swallowed here, so a failed jump leaves the caret where it
                // was.
                try
                {
                    if (offSET > 0)
                    {
                        this.Editor.SelectedView.GoToLine((this.Editor.Document.OffsetToPosition(offSET)).Line + 1);
                    }
                    else
                    {
                        //Goes to top if it cannot be found
                        this.Editor.SelectedView.GoToLine(0);                        
                    }
                }
                catch
                {                    
                }
            }
            catch (Exception e)
            {
                // Passes null for the last argument. Nothing is rethrown, so load continues.
                ErrorReporter.ReportError(e, this, offSET, TEXT, doctypeIndex, null);
            }
        }
        
        /// <summary>
        /// The extension decides first. Otherwise the start of the content is scanned, and then the
        /// remaining extensions fall back to the XHTML setting or to Phase.Zero.
        /// </summary>
        public static Phase DetectDocumentType(string content, string filePath)
        {
            string extension = null;
            int checkLength = 0;
            try
            {
                // GetExtension keeps the dot, and lowercasing makes ".PHP" match ".php". A name
                // with no extension gives an empty string, which falls through to the content
                // checks.
                extension = Path.GetExtension(filePath).ToLower();
                checkLength = 0;                
                if ((extension == ".js") || (extension == ".cs"))
                {
                    return Phase.Two;
                }
                if (extension == ".php")
                {
                    return Phase.Three;
                }
                else if (extension == ".asp")
                {
                    return Phase.One;
                }
                else if (extension == ".aspx")
                {
                    return Phase.Four;
                }
                else if ((extension == ".cfc") || (extension == ".cfml") || (extension == ".cfm")) //Coldfusion, lets support it
                {
                    return Phase.Zero;
                }
                else if ((extension == ".xml") || (extension == ".xsl")|| (extension == ".xslt"))
                {
                    return Phase.Two;
                }


                // The window is clamped to the content length because IndexOf with a count throws
                // when the range runs past the end. For example, 50 characters gives a window of
                // 50, and 1000 gives 205.
                if (content.Length < 205)
                {
                    checkLength = content.Length;
                }
                else
                {
                    checkLength = 205;
                }
                // A match at index 0 does not count for this test, while the maven check below
                // accepts index 0.
                if (content.IndexOf("text/javascript", 0, checkLength, StringComparison.InvariantCultureIgnoreCase) > 0)
                {
                    //For some reason some javascript below doctype or title..
                    //Since we run this method long before doc type or title creation we use first set of characters check whether it may be a javascript
                    return Phase.Two;
                }
                else if (content.IndexOf("maven-4.0.0.xsd", 0, checkLength, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return Phase.Two;
                }
                //resolve xml
                if (content.Length < 110)
                {
                    checkLength = content.Length;
                }
                else
                {
                    checkLength = 110;
                }

                // A DOCTYPE anywhere in the window, including at index 0, gives Phase.Two.
                if (content.IndexOf("<!DOCTYPE", 0, checkLength, System.StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    return Phase.Two;
                }
                else if (content.IndexOf("<body>", 0, checkLength, System.StringComparison.InvariantCultureIgnoreCase) > 0) // if its got body tag assume its html CUD MIXUP WITH .aspx files
                {
                    return Phase.One;
                }
                else if (content.IndexOf("<?php", 0, checkLength, System.StringComparison.InvariantCultureIgnoreCase) > 0)
                {
                    return Phase.One;
                }

                // These extensions are reached only when no content marker matched.
                // UseXhtmlByDefault then chooses between Phase.Two and Phase.One.
                if ((extension == ".htm") || (extension == ".html") || (extension == ".ascx") || (extension == ".asx"))
                {
                    if (Settings.Default.UseXhtmlByDefault)
                    {
                        return Phase.Two;
                    }
                    else
                    {
                        return Phase.One;
                    }
                }
                else if ((extension == ".phtml") || (extension == ".php3"))
                {
                    if (Settings.Default.UseXhtmlByDefault)
                    {
                        return Phase.Two;
                    }
                    else
                    {
                        return Phase.One;
                    }
                }
                else if ((extension == ".phtml") || (extension == ".php3"))
                {
                    if (Settings.Default.UseXhtmlByDefault)
                    {
                        return Phase.Two;
                    }
                    else
                    {
                        return Phase.One;
                    }
                }
                else
                {
                    // For example, "notes.txt" with no recognised marker ends here as Phase.Zero.
                    return Phase.Zero;
                }
            }
            catch (Exception e)
            {
                // Reports the content, path, extension and current window length, then rethrows.
                ErrorReporter.ReportDetectionError(e, content, filePath, extension, checkLength);
                throw;
            }
        }
    }
}
