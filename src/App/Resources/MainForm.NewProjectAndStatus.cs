/*
 * Handles the ribbon commands that open and create projects. Also keeps the status bar and the
 * external-browser preview buttons in step with the active editor and project. Opening and
 * creating both call CanCloseProject before they touch CurrentDocument, then record the project
 * path in the recent-projects list. UpdateEditorStatus fills the status bar from a
 * SourceEditorForm when one is passed; for any other sender it clears the editor fields and shows
 * project state and the selected FTP profile. Each method passes an exception, with its local
 * state, to ErrorReporter and then rethrows it, so callers still see the failure.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Resources;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using Ionic.Zip;
using DevComponents.DotNetBar.Rendering;

namespace App.Resources
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, branolix.Common.Gui.ISingleInstanceForm
    {
        #region Menu ribbon bar

        #region file open dlg
        /// <summary>
        /// Opens an existing project picked in the file dialog. Nothing is loaded when the dialog
        /// is cancelled or CanCloseProject returns false.
        /// </summary>
        void OpenFileItemClick(object sender, System.EventArgs e)
        {
            // Declared outside the try so the catch can pass the chosen path to the error report.
            // The path is still null if the failure came before a file was picked.
            string strFilePathName = null;

            try
            {
                if (this.OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.OpenFileDialog.InitialDirectory = branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder;

                    // When UseOpenSaveDialogDirFromFileExplorer is set,
                    // AutoRefreshEnabled.LocalPath replaces the stored project folder that was
                    // just assigned.
                    if (branolix.Webarchitect.Properties.Settings.Default.UseOpenSaveDialogDirFromFileExplorer)
                        this.OpenFileDialog.InitialDirectory = AutoRefreshEnabled.LocalPath;

                    // GetItemOrdinal looks up the string-table text 210746 within the dialog's
                    // Filter string, and its result is used as the FilterIndex.
                    this.OpenFileDialog.FilterIndex = GetItemOrdinal(this.OpenFileDialog.Filter, StringTable.ReadString(210746));

                    strFilePathName = this.OpenFileDialog.FileName;

                    if (CanCloseProject())
                    {
                        // When the current document's state is anything but Anchor.Zero,
                        // ButtonItem011 is clicked programmatically. Its handler runs before the
                        // new project is loaded.
                        if (CurrentDocument.State != App.Resources.Anchor.Zero)
                        {
                            this.ButtonItem011.RaiseClick();
                        }

                        // Only a successful load moves focus to the sidebar. The default folder
                        // and the recent list below are updated even when LoadProject returns
                        // false.
                        if (CurrentDocument.LoadProject(strFilePathName))
                            FocusSidebar();

                        // Stores the project's folder as ProjectDefaultFolder, which
                        // NewProjectItemClick reads as the starting folder for its dialog.
                        branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder = Path.GetDirectoryName(strFilePathName);

                        RecentFiles.RecentProjects.AddFile(strFilePathName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the path being opened. The bare throw rethrows the same
                // exception with its original stack trace.
                ErrorReporter.ReportOpenFileError(ex, this, sender, e, strFilePathName);
                throw;
            }
        }
        #endregion

        #region New project
        /// <summary>
        /// Creates a project from the NewProjectForm answers in this order: optional project
        /// folder, the project itself, a first page node, and a subfolder named after the skin. It
        /// then saves the project and records it as recent.
        /// </summary>
        public void NewProjectItemClick(object sender, System.EventArgs e)
        {
            // Starts as the stored default folder and is passed to the dialog. A folder that no
            // longer exists is replaced by an empty string, so the dialog is never handed a
            // missing path.
            string strFilePathName = null;
            NewProjectForm dlgSave = null;
            // Exp1000 and Exp2000 hold the exceptions from the two directory-creation steps, so
            // the outer catch can include them in its report; each stays null if its step did not
            // fail.
            Exception Exp1000 = null;
            Exception Exp2000 = null;

            try
            {
                strFilePathName = branolix.Webarchitect.Properties.Settings.Default.ProjectDefaultFolder;

                if (!Directory.Exists(strFilePathName))
                {
                    strFilePathName = string.Empty;
                }

                dlgSave = new NewProjectForm(string.Empty, strFilePathName, true, false);

                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    if (CanCloseProject())
                    {
                        // The project folder is created only when the dialog asks for it, and
                        // CreateDirectory succeeds quietly if the folder already exists. A failure
                        // shows an error box and returns before CurrentDocument is touched.
                        if (dlgSave.CreateProjectFolder)
                        {
                            try
                            {
                                System.IO.DirectoryInfo objDirInfo = Directory.CreateDirectory(dlgSave.ProjectPath);
                            }
                            catch (Exception InnerEx)
                            {
                                Exp1000 = InnerEx;

                                // The message text is built from the localized string, ".cwp", " -
                                // ", the exception message and a final ".". For example, an
                                // exception message "Access denied" gives "<localized text>.cwp -
                                // Access denied.".
                                DialogResult dlgRes = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strErrorWhileCreatingProject,
                                    ImageResources.strCannotCreateProjectAtPath + ".cwp" + " - " + Exp1000.Message + ".", branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);

                                return;
                            }
                        }

                        // CreateProject runs first because the page node and the skin folder below
                        // both use CurrentDocument values (RootNode, SkinName, ProjectDirectory),
                        // which are read after this call.
                        CurrentDocument.CreateProject(dlgSave.ProjectPath, dlgSave.ProjectName);

                        // Adds a page under the project's root node, titled with string-table text
                        // 205601 and given the document's skin name.
                        DevComponents.AdvTree.Node nodSubTreeNode = CurrentDocument.AddPageNode(CurrentDocument.RootNode, StringTable.ReadString(205601), CurrentDocument.SkinName);

                        try
                        {
                            // Creates a subfolder named after the skin inside the project
                            // directory. If this fails, the method returns before SaveProject and
                            // before the recent lists are updated.
                            System.IO.DirectoryInfo objDirInfo = Directory.CreateDirectory(System.IO.Path.Combine(CurrentDocument.ProjectDirectory, CurrentDocument.SkinName));
                        }
                        catch (Exception InnerEx)
                        {
                            Exp2000 = InnerEx;

                            DialogResult dlgRes = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strErrorWhileCreatingProject,
                                ImageResources.strCannotCreateProjectAtPath + ".cwp" + " - " + Exp2000.Message + ".", branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);

                            return;
                        }

                        // When OpenAfterCreate is set, EditProperties runs before SaveProject, so
                        // whatever it changes is part of the first save.
                        if (dlgSave.OpenAfterCreate)
                        {
                            EditProperties(sender, e);
                        }

                        bool blnSaveRes = CurrentDocument.SaveProject();

                        // The new project's file path goes to the application's recent-projects
                        // list and is also passed to ShellAddRecent.AddToList.
                        RecentFiles.RecentProjects.AddFile(CurrentDocument.ProjectFilePath);

                        branolix.Common.Gui.ShellAddRecent.AddToList(CurrentDocument.ProjectFilePath);

                        FocusSidebar();

                        // After a successful creation, the ribbon moves to publishTab, and a
                        // warning about assigning a design template is shown.
                        this.RibbonControl.SelectedRibbonTabItem = publishTab;

                        ShowWarning(ImageResources.strWarningAssignDesignTemplate, false, 0, string.Empty, null);
                    }
                }
                dlgSave.Dispose();
            }
            catch (Exception ex)
            {
                // The report gets the path that was offered to the dialog, the dialog itself, and
                // both directory exceptions (either may be null), and then the exception is
                // rethrown.
                ErrorReporter.ReportNewProjectError(ex, this, sender, e, strFilePathName, dlgSave, Exp1000, Exp2000);
                throw;
            }
        }
        #endregion

        #region statusbar codes evaluation
        /// <summary>
        /// Refreshes the status bar. A SourceEditorForm sender fills caret position, selection
        /// size, line count, zoom, case mode, encoding, line terminator, insert mode and lock-key
        /// states. Any other sender, including null, clears those fields and shows the project
        /// name, state icon and FTP profile instead.
        /// </summary>
        public void UpdateEditorStatus(EditorFormBase sender)
        {
            SourceEditorForm arctmControll_Sender = null;
            int selectionLength = 0;
            int wordCount = 0;
            Office2007ColorTable colors = null;

            try
            {
                if (sender != null && sender is SourceEditorForm)
                {
                    arctmControll_Sender = (SourceEditorForm)sender;

                    // Line and column come from the caret's display position, giving text like
                    // "<line label>: 12  <column label>: 5".
                    this.cursorLabel.Text = ImageResources.strLineShortcut + ": " + arctmControll_Sender.Editor.Caret.DisplayDocumentPosition.Line.ToString() +
                        "  " + ImageResources.strColumnShortcut + ": " + arctmControll_Sender.Editor.Caret.DisplayDocumentPosition.Character.ToString();

                    // An empty selection clears the selection label. Otherwise it shows the
                    // character count and the word count.
                    if (arctmControll_Sender.Editor.SelectedView.Selection.IsZeroLength == true)
                        this.lblTextSelection.Text = string.Empty;
                    else
                    {
                        // A selection of 42 characters and 7 words gives "42  <chars>, 7
                        // <words>". If the word statistics call throws, the count stays 0 and the
                        // label still shows the length.
                        selectionLength = arctmControll_Sender.Editor.SelectedView.Selection.Length;
                        wordCount = 0;

                        try
                        { wordCount = arctmControll_Sender.Editor.SelectedView.GetTextStatisticsForSelectedText().Words; }
                        catch { }

                        this.lblTextSelection.Text = selectionLength.ToString() + "  " + ImageResources.strChars + ", " + wordCount.ToString() + "  " + ImageResources.strWords;
                    }

                    this.lblStrLnInfo.Text = arctmControll_Sender.Editor.Document.Lines.Count.ToString() + "  " + ImageResources.strLines;

                    //EditorFontSizeChooser
                    this.fontSizeButton.Enabled = true;
                    // Zoom is the editor font size divided by the configured default editor font
                    // size, times 100, rounded. A 13pt editor font with a 10pt default gives "130
                    // %". Any exception here is ignored, and the button keeps its previous text.
                    try
                    { this.fontSizeButton.Text = (Math.Round(((float)(sender as SourceEditorForm).Editor.Font.Size / branolix.Webarchitect.Properties.Settings.Default.EditorFont.Size) * 100).ToString() + " %"); }
                    catch { }

                    // Checks the ribbon button that matches the editor's case mode and copies that
                    // button's text to the status label. A value outside Zero through Four changes
                    // neither, so the label keeps its previous text.
                    switch (arctmControll_Sender.CaseMode)
                    {
                        case Phase.Zero:
                            this.btnPhaseZero.Checked = true;
                            this.lblCaseMode.Text = this.btnPhaseZero.Text;
                            break;
                        case Phase.One:
                            this.btnPhaseOne.Checked = true;
                            this.lblCaseMode.Text = this.btnPhaseOne.Text;
                            break;
                        case Phase.Two:
                            this.btnPhaseTwo.Checked = true;
                            this.lblCaseMode.Text = this.btnPhaseTwo.Text;
                            break;
                        case Phase.Three:
                            this.btnPhaseThree.Checked = true;
                            this.lblCaseMode.Text = this.btnPhaseThree.Text;
                            break;
                        case Phase.Four:
                            this.btnPhaseFour.Checked = true;
                            this.lblCaseMode.Text = this.btnPhaseFour.Text;
                            break;
                    }

                    this.lblCaseMode.Tooltip = this.lblCaseMode.Text;

                    // Encodings are compared by reference against the shared static Encoding
                    // instances, except the no-BOM UTF-8 case, which is matched by type. An
                    // encoding that matches none of them leaves the encoding label and buttons
                    // unchanged.
                    if (arctmControll_Sender.Encoding == System.Text.Encoding.Default)
                    {
                        this.btnANSI.Checked = true;
                        this.UTF8NoBOM.Text = this.btnANSI.Text;
                    }
                    else if (arctmControll_Sender.Encoding == System.Text.Encoding.UTF8)
                    {
                        this.btnUTF8.Checked = true;
                        this.UTF8NoBOM.Text = this.btnUTF8.Text;
                    }
                    else if (arctmControll_Sender.Encoding is NoBomUtf8Encoding)
                    {
                        this.btnUTF8NoBOM.Checked = true;
                        this.UTF8NoBOM.Text = this.btnUTF8NoBOM.Text;
                    }
                    else if (arctmControll_Sender.Encoding == System.Text.Encoding.BigEndianUnicode)
                    {
                        this.btnUTF16BigEndian.Checked = true;
                        this.UTF8NoBOM.Text = this.btnUTF16BigEndian.Text;
                    }
                    else if (arctmControll_Sender.Encoding == System.Text.Encoding.Unicode)
                    {
                        this.buttonItem019.Checked = true;
                        this.UTF8NoBOM.Text = this.buttonItem019.Text;
                    }

                    // The label text comes from GetLineTerminatorName, while the switch below
                    // checks the matching menu button. A terminator outside the three listed cases
                    // checks no button.
                    this.cmbLineTerminatorInfo.Text = GetLineTerminatorName(arctmControll_Sender.LineTerminator);

                    switch (arctmControll_Sender.LineTerminator)
                    {
                        case ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturnLineFeed:
                            this.btnCR_LF.Checked = true;

                            break;
                        case ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturn:
                            this.btnCR.Checked = true;
                            break;
                        case ActiproSoftware.SyntaxEditor.LineTerminator.LineFeed:
                            this.btnLF.Checked = true;

                            break;
                    }

                    // The insert/overwrite label follows the editor's overwrite mode. Its
                    // ForeColor is then reused below as the "on" colour for the CAPS and NUM
                    // labels.
                    if (arctmControll_Sender.Editor.OverwriteMode == true)
                        this.lblInsert.Text = ImageResources.strOverwriteShortcut;
                    else
                        this.lblInsert.Text = ImageResources.strInsertShortcut;

                    // The cast throws if the global renderer is not an Office2007Renderer. Its
                    // colour table supplies the dimmed colour shown when a lock key is off.
                    colors = ((Office2007Renderer)GlobalManager.Renderer).ColorTable;

                    this.lblCaps.Text = ImageResources.strCAPS;
                    // Lock-key state is read from the keyboard at the moment of the call, so the
                    // CAPS and NUM labels are only as current as the last UpdateEditorStatus call.
                    if (Control.IsKeyLocked(System.Windows.Forms.Keys.CapsLock))
                        this.lblCaps.ForeColor = this.lblInsert.ForeColor;
                    else
                        this.lblCaps.ForeColor = colors.LegacyColors.ItemDisabledText;

                    this.lblNum.Text = "NUM";
                    if (Control.IsKeyLocked(System.Windows.Forms.Keys.NumLock))
                        this.lblNum.ForeColor = this.lblInsert.ForeColor;
                    else
                        this.lblNum.ForeColor = colors.LegacyColors.ItemDisabledText;
                }
                else
                {
                    // One chained assignment blanks all editor-specific fields, and the FTP
                    // profile label with them, before the project information is filled in.
                    this.cursorLabel.Text = this.lblTextSelection.Text = this.lblStrLnInfo.Text = this.UTF8NoBOM.Text =
                        this.cmbLineTerminatorInfo.Text = this.lblCaseMode.Text = this.lblInsert.Text = this.lblNum.Text = this.lblCaps.Text =
                        this.lblFtpProfile.Text = string.Empty;

                    // With no source editor active, the font-size button is disabled, because the
                    // zoom figure has no editor to come from.
                    this.fontSizeButton.Enabled = false;

                    // Anchor.Zero clears both text and image. Anchor.One shows the project name
                    // with the environment icon. Anchor.Two appends string-table text 8692 to the
                    // name and uses the edit icon. Any other value leaves the label as it was.
                    switch (CurrentDocument.State)
                    {
                        case App.Resources.Anchor.Zero:
                            this.labelItem02.Text = string.Empty;
                            this.labelItem02.Image = null;

                            break;
                        case App.Resources.Anchor.One:
                            this.labelItem02.Text = CurrentDocument.ProjectName;
                            this.labelItem02.Image = ImageResources.environment;

                            break;
                        case App.Resources.Anchor.Two:
                            this.labelItem02.Text = CurrentDocument.ProjectName + StringTable.ReadString(8692);
                            this.labelItem02.Image = ImageResources.environment_edit;

                            break;
                    }

                    // With SelectedProfileIndex at -1 or below, the profile label keeps the empty
                    // text set above. Otherwise it shows that profile's name.
                    if (Ftp.SelectedProfileIndex > -1)
                    {
                        this.lblFtpProfile.Text = Ftp.Profiles[Ftp.SelectedProfileIndex].ProfileName;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStatusbarError(ex, this, sender, arctmControll_Sender, selectionLength, wordCount, colors);
                throw;
            }
        }

        /// <summary>
        /// Puts the same text into both the Text and the Tooltip of cbtnLblMarginEvaluationState.
        /// Failures are reported with the text and then rethrown.
        /// </summary>
        public void SetStatusText(string text)
        {
            try
            {
                this.cbtnLblMarginEvaluationState.Text = this.cbtnLblMarginEvaluationState.Tooltip = text;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, text);
                throw;
            }
        }
        #endregion

        #region Preview Browser
        /// <summary>
        /// Updates the six external-browser preview buttons from the settings ExtBrowser1 to
        /// ExtBrowser6. When a setting's executable path is non-empty and the file exists, the
        /// button shows that file's small icon and a tooltip naming the path. Otherwise it shows
        /// the earth_view1 image with an empty tooltip.
        /// </summary>
        void RefreshExternalBrowserIcons()
        {
            System.Drawing.Icon icoImg = null;
            string strBrowserPath = null;

            try
            {
                // Any exception inside this block is swallowed by the empty catch, such as one
                // from SplitCommandLine or the icon lookup. The entries after the failing one are
                // skipped, and their buttons keep their previous image and tooltip.
                try
                {
                    // Element 0 of SplitCommandLine's result is treated as the executable path.
                    // Any further elements are not used for the icon.
                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser1)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        // The shell icon is converted to a bitmap because the button's Image takes
                        // an image rather than an icon.
                        this.PreviewExtBrowser1.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser1.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser1.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser1.Tooltip = string.Empty;
                    }

                    // The same check repeats for each remaining setting, and each result goes to
                    // its own numbered preview button.
                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser2)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        this.PreviewExtBrowser2.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser2.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser2.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser2.Tooltip = string.Empty;
                    }

                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser3)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        this.PreviewExtBrowser3.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser3.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser3.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser3.Tooltip = string.Empty;
                    }

                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser4)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        this.PreviewExtBrowser4.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser4.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser4.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser4.Tooltip = string.Empty;
                    }

                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser5)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        this.PreviewExtBrowser5.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser5.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser5.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser5.Tooltip = string.Empty;
                    }

                    strBrowserPath = SplitCommandLine(branolix.Webarchitect.Properties.Settings.Default.ExtBrowser6)[0];

                    if (strBrowserPath != String.Empty && File.Exists(strBrowserPath))
                    {
                        icoImg = branolix.Common.Gui.IconHelper.IconReader.GetFileIcon(strBrowserPath, branolix.Common.Gui.IconHelper.IconReader.IconSize.Small, false);

                        this.PreviewExtBrowser6.Image = icoImg.ToBitmap();
                        this.PreviewExtBrowser6.Tooltip = ImageResources.strViewInExternalBrowser + ": " + strBrowserPath;
                    }
                    else
                    {
                        this.PreviewExtBrowser6.Image = ImageResources.earth_view1;
                        this.PreviewExtBrowser6.Tooltip = string.Empty;
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // The report gets the last icon and browser path examined before the failure, and
                // then the exception is rethrown.
                ErrorReporter.ReportDialogError(ex, this, icoImg, strBrowserPath);
                throw;
            }
        }
        #endregion
        #endregion
    }
}
