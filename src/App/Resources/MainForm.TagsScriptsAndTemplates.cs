/*
 * Handles ribbon commands of the main form that edit the active source document, pick a script
 * framework, or manage page templates. The editing handlers first return unless the active child
 * is a SourceEditorForm, then act on ActiveDocument and the Editor's selected view.
 * SelectFramework stores the chosen framework in SelectedFramework, the user settings and
 * commonSnippets, and enables the related buttons; ApplyFrameworkSelection, InsertJsDependencies
 * and ShowSnippetPopup then read that state. The template handlers act on the first checked entry
 * of bookmarkGallery: EditTemplate opens that file in a new editor, and ApplyTemplate copies its
 * folder into the current project and reloads the layouts from the copy.
 */
namespace App.Resources
{
    using ActiproSoftware.SyntaxEditor;
    using DevComponents.DotNetBar;
    using branolix.Common.Gui;
    using branolix.Webarchitect.SyntaxLanguages;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using TaskDialog = branolix.Common.Gui.TaskDialog;
    using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;
    using eSysIcons = branolix.Common.Gui.eSysIcons;
    using Settings = branolix.Webarchitect.Properties.Settings;

    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Template code
        /// <summary>
        /// Wraps the selection in two string-table texts; when the caret sits in a token of a
        /// particular language, the insertion point first moves behind the nearest enclosing token
        /// of a given key, found at the caret or searched backwards.
        /// </summary>
        private void InsertSurroundingTags(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // get text stream at the caret
            TextStream stream = Editor.Document.GetTextStream(Editor.Caret.Offset);
            // By default the line break goes before the opening text, so the inserted block starts
            // on a new line.
            string prefix = "\r\n";
            string suffix = string.Empty;
            // check the language of the current token
            if (stream.Token.Language.Key == StringTable.ReadString(125676))
            {
                // move behind the enclosing token
                if (stream.Token.Key == StringTable.ReadString(70890) || stream.GoToPreviousTokenWithKey(StringTable.ReadString(70890)))
                {
                    // Moving the caret to the token's end makes the text go after that token
                    // instead of splitting it.
                    Editor.Caret.Offset = stream.Token.EndOffset;
                    // If the token already ends with a line break, a second one in front would
                    // leave an empty line, so the break moves behind the closing text: token text
                    // ending in "\r\n" gives prefix "" and suffix "\r\n".
                    if (stream.TokenText.EndsWith("\r\n"))
                    {
                        prefix = string.Empty;
                        suffix = "\r\n";
                    }
                }
            }
            // insert surrounding text
            bool inserted = Editor.SelectedView.InsertSurroundingText(prefix + StringTable.ReadString(215865), StringTable.ReadString(9484) + suffix);
        }

        private void ToggleUpperCaseTags(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // The casing flags come from the document's CaseMode being Phase.Two and from the
            // UpperCaseHtmlTags user setting; the same argument pattern is used by the other
            // wrapping commands here.
            ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(9714), StringTable.ReadString(215880), 2, ActiveDocument.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
        }

        /// <summary>
        /// Inserts a reference to a script file chosen by the user. When the document is saved on
        /// disk, the path is made relative to the document's folder; otherwise the absolute path is
        /// used. In both cases the slashes are corrected before the path is placed between the
        /// string-table texts. Cancelling the dialog inserts nothing.
        /// </summary>
        private void AddScriptFile(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // define string variables
            string strChosenFile = String.Empty;
            // define dialog
            OpenFileDialog dialog = new OpenFileDialog();
            // setting caption
            dialog.Title = ImageResources.strSelectJsFile;
            // js filter
            dialog.Filter = ImageResources.strJsFilterString;
            // no filter (all)
            dialog.FilterIndex = 0;
            // show dialog to user
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // get file name
            strChosenFile = dialog.FileName;
            // check if js file path is relative to file
            if (File.Exists(ActiveDocument.FilePath))
            {
                // check at which position
                strChosenFile = branolix.Common.Helper.CorrectSlashes(branolix.Common.Helper.EvaluateRelativePath(Path.GetDirectoryName(ActiveDocument.FilePath), strChosenFile), true);
            }
            else
            {
                // exchange slashes
                strChosenFile = branolix.Common.Helper.CorrectSlashes(strChosenFile, true);
            }
            // update the selected text
            ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(9714), StringTable.ReadString(9727) + strChosenFile + StringTable.ReadString(9484),
                2, ActiveDocument.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
        }

        private void InsertScriptBlock(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // An empty closing text means only the opening text is placed around the selection.
            ActiveDocument.WrapSelectionWithTags(StringTable.ReadString(215925), string.Empty, 2, ActiveDocument.CaseMode == Phase.Two, Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);
        }

        private void ReformatDocument(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // All of the work is delegated to ToggleComment with the active document; the guard
            // above keeps it from running while another kind of child form is active.
            ToggleComment(ActiveDocument);
        }

        private void ToggleDockPanel(object sender, MouseEventArgs e)
        {
            // Passes the opposite of the side panel's current visibility, so a visible panel gives
            // false and a hidden one gives true.
            SelectItemAndFocus(!SidePanelItem.Visible);
        }

        /// <summary>
        /// Runs when a framework item is clicked. It checks the matching gallery entry, sets the
        /// button states, builds the snippet folder from tag.Usage when that directory exists (or
        /// from the name alone otherwise), and stores the selection for later commands.
        /// </summary>
        void SelectFramework(object sender, EventArgs e)
        {
            var item = sender as ButtonItem;

            // Matching is by CommandDescriptor.Name, not by item reference, so the clicked item
            // may come from a different menu than fallbackGallery; the loop stops at the first
            // match.
            foreach (ButtonItem bi in fallbackGallery.SubItems)
            {
                if (((CommandDescriptor)bi.Tag).Name == ((CommandDescriptor)item.Tag).Name)
                {
                    bi.Checked = true;
                    fallbackGallery.EnsureVisible(bi);
                    break;
                }
            }

            var tag = (CommandDescriptor)(sender as BaseItem).Tag;

            // Each insert button is enabled only when its value is set; ApplyFrameworkSelection
            // inserts Format for the primary button and Suffix for the secondary one.
            primaryButton.Enabled = tag.Format != null;
            secondaryButton.Enabled = tag.Suffix != null;

            // also update related code snippets
            // get code snippet folder
            if (Directory.Exists(tag.Usage))
                commonSnippets = new CodeSnippetFolder(tag.Name, tag.Usage);
            else
                commonSnippets = new CodeSnippetFolder(tag.Name);

            // Depends on commonSnippets having just been rebuilt for this framework, so the button
            // reflects the new selection's expansion and surround snippets.
            settingsButton.Enabled = commonSnippets.HasCodeSnippetsOfType(CodeSnippetTypes.Expansion | CodeSnippetTypes.SurroundsWith, true);

            // current js framework item found
            SelectedFramework = tag;
            // make setting persistent between instances
            Settings.Default.SelectedJsFramework = SelectedFramework.Name;
            // if existing
            if (HtmlLanguage != null)
            {
                // update current framework for syntax language
                (HtmlLanguage as HtmlDynamicSyntaxLanguage).CurrentJsFramework = Settings.Default.SelectedJsFramework;
            }
        }

        /// <summary>
        /// Builds and shows a notice without inserting anything. Entries of Arguments that start
        /// with "ext/default" count as core files; all other entries are appended to the message
        /// and counted in nDiffCount.
        /// </summary>
        void InsertJsDependencies()
        {
            // check if js files exist
            if (SelectedFramework.Arguments.Length > 0)
            {
                int nDiffCount = 0;
                // define script files notice
                string jsGroup = String.Format(ImageResources.strJsDependency, SelectedFramework.Name);
                // Example: Arguments ["ext/default/a.js", "ui"] appends only "ui" and gives
                // nDiffCount 1.
                for (int i = 0; i < SelectedFramework.Arguments.Length; i++)
                {
                    // extract core
                    if (!SelectedFramework.Arguments[i].StartsWith("ext/default"))
                    {
                        // append js file qtr
                        jsGroup += SelectedFramework.Arguments[i];
                        // add counter
                        nDiffCount++;
                    }
                }
                // A count lower than the array length means at least one core entry exists, so the
                // auto-insert remark is added; the warning is shown only when nDiffCount > 0, so a
                // list made only of core entries shows nothing.
                jsGroup += "\r\n\r\n";
                // check if we got anything other than core js file
                if (nDiffCount != SelectedFramework.Arguments.Length)
                {
                    // append automatic script insertion notice
                    jsGroup += "\r\n" + ImageResources.strCssDependAutoInsert;
                }
                // check if we got extra delta scripts
                if (nDiffCount > 0)
                {
                    // show notice about the framework scripts
                    ShowWarning(jsGroup, true, 10, string.Empty, null);
                }
            }
        }

        /// <summary>
        /// Inserts the selected framework's dependencies in the order of Arguments, then the
        /// framework itself, so each dependency comes before it. Core entries go into the head
        /// directly. Other entries are looked up by name in Frameworks, and an entry with no match
        /// inserts nothing.
        /// </summary>
        void ApplyFrameworkSelection(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // notify about framework dependencies
            InsertJsDependencies();
            // apply dependencies
            for (int i = 0; i < SelectedFramework.Arguments.Length; i++)
            {
                // extract core
                if (SelectedFramework.Arguments[i].StartsWith("ext/default"))
                {
                    // insert core file into head
                    bool inserted = ActiveDocument.InsertIntoHead(SelectedFramework.Arguments[i], false);
                }
                else
                {
                    // iterate setups
                    foreach (CommandDescriptor hf in Frameworks)
                    {
                        // find dependent framework
                        if (hf.Name == SelectedFramework.Arguments[i])
                        {
                            // The secondary button prefers the dependency's Suffix and falls back
                            // to Format when Suffix is null or empty; the primary button does the
                            // reverse. Example: secondary with Suffix "" and Format "x" inserts
                            // "x".
                            if (sender == secondaryButton)
                            {
                                if (!string.IsNullOrEmpty(hf.Suffix))
                                {
                                    ActiveDocument.InsertScriptTag(hf.Suffix);
                                    // Each break ends the Frameworks scan, so only the first
                                    // framework with that name is used.
                                    break;
                                }
                                ActiveDocument.InsertScriptTag(hf.Format);
                                break;
                            }
                            if (!string.IsNullOrEmpty(hf.Format))
                            {
                                ActiveDocument.InsertScriptTag(hf.Format);
                                break;
                            }
                            ActiveDocument.InsertScriptTag(hf.Suffix);
                            break;
                        }
                    }
                }
            }
            // insert the selected framework itself
            if (sender == secondaryButton)
            {
                // Goes last, after all dependencies; the return keeps the primary value from being
                // inserted as well.
                ActiveDocument.InsertScriptTag(SelectedFramework.Suffix);
                return;
            }
            ActiveDocument.InsertScriptTag(SelectedFramework.Format);
        }

        void ShowSnippetPopup(object sender, EventArgs e)
        {
            // only available for source documents
            if (!IsActiveChildOfType(typeof(SourceEditorForm))) return;
            // Uses the snippets that SelectFramework built and the selected framework's name in
            // the popup title; only expansion snippets are offered.
            bool shown = Editor.IntelliPrompt.CodeSnippets.ShowInsertSnippetPopup(Editor.Caret.Offset, SelectedFramework.Name + StringTable.ReadString(10016), commonSnippets, CodeSnippetTypes.Expansion);
        }

        void EditTemplate(object sender, EventArgs e)
        {
            bool fChecked = false;
            ButtonItem item;
            string strFile;
            SourceEditorForm template;

            // Only the first checked entry is handled, because every path inside the checked
            // branch ends in break; fChecked records whether one was found.
            foreach (ButtonItem b in bookmarkGallery.SubItems)
            {
                item = b as ButtonItem;
                strFile = item.Tag as string;

                if (item.Checked)
                {
                    // Entries whose path lies under the application directory are built-in and are
                    // refused with an error instead of being opened.
                    fChecked = true;
                    // check if selected is a system file
                    if (strFile.StartsWith(ApplicationDirectory))
                    {
                        // notify user
                        DialogResult r = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strCannotEditDefaultTemplates,
                            string.Empty, eTaskDialogButtons.OK, eSysIcons.Error);
                        break;
                    }
                    else
                    {
                        if (Settings.Default.NoticeTemplateReapply)
                        {
                            // show notice
                            DialogResult r = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strEditTemplateNotice,
                                ImageResources.strEditTemplateNoticeDescription, string.Empty, string.Empty,
                                ImageResources.strDoNotShowAgain, eTaskDialogButtons.OK, eSysIcons.Information, eSysIcons.Question);

                            // Ticking the verification box turns the notice off for later calls;
                            // leaving it clear keeps it on.
                            Settings.Default.NoticeTemplateReapply = TaskDialog.VerificationChecked == false;
                        }

                        // A new editor is created on each call, even if the same template is
                        // already open.
                        template = new SourceEditorForm(this);
                        // load template into editor
                        bool fInitialized = template.LoadFile(strFile);

                        template.ShowDocument();

                        // Process.Start on a directory path asks the shell to open that folder.
                        if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strOpenTemplateFolder,
                            ImageResources.strOpenTemplateFolderDescription, eTaskDialogButtons.YesNo, eSysIcons.Question) == DialogResult.Yes)
                        {
                            // open the template folder
                            Process.Start(Path.GetDirectoryName(strFile));
                        }

                        break;
                    }
                }
            }

            if (!fChecked)
            {
                // Shown only when no gallery entry was checked.
                DialogResult r = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoTemplateSelected,
                    string.Empty, eTaskDialogButtons.OK, eSysIcons.Information);
            }
        }

        /// <summary>
        /// Replaces the project's template folder with the folder of the first checked template,
        /// after confirmation. Only Yes continues; No and Cancel both fall through to the break
        /// without changes.
        /// </summary>
        void ApplyTemplate(object sender, EventArgs e)
        {
            bool fChecked = false;
            ButtonItem item;
            Form frm;
            string strFile, newTemplatePath;
            Exception ex;

            foreach (ButtonItem b in bookmarkGallery.SubItems)
            {
                item = b as ButtonItem;

                if (item.Checked)
                {
                    fChecked = true;

                    if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strApplyTemplate,
                        ImageResources.strstrApplyTemplate, eTaskDialogButtons.YesNoCancel, eSysIcons.Warning) == DialogResult.Yes)
                    {
                        // The flag is raised only while the child editors are being closed, and it
                        // is cleared before the copy starts.
                        this.IsApplyingTemplate = true;

                        foreach (Form f in this.MdiChildren)
                        {
                            frm = f;
                            if (frm is ContentElementEditorForm)
                            {
                                // When closeChildWindows is false, the loop stops at the first
                                // ContentElementEditorForm without closing it or any later one.
                                if (!closeChildWindows)
                                    break;
                                else
                                    frm.Close();
                            }
                        }

                        this.IsApplyingTemplate = false;

                        // On Retry the catch jumps back here, and the finally block runs first,
                        // hiding progressBox and resetting the cursor. The whole step then
                        // repeats, including the deletion, so any partial copy from the failed
                        // attempt is removed first.
                        retryCopy:
                        try
                        {
                            // set cursor
                            Cursor.Current = Cursors.WaitCursor;

                            // get template file
                            strFile = (string)item.Tag;

                            // Target is ProjectDirectory\SkinName\ followed by the string-table
                            // folder name; an existing folder there is deleted recursively, so no
                            // files from the previous template remain among the copied ones.
                            newTemplatePath = Path.Combine(CurrentDocument.ProjectDirectory, CurrentDocument.SkinName);
                            newTemplatePath = Path.Combine(newTemplatePath, new DirectoryInfo(StringTable.ReadString(205209)).ToString());

                            // check if template folder exists
                            if (Directory.Exists(newTemplatePath))
                            {
                                // delete folder content
                                Directory.Delete(newTemplatePath, true);
                            }

                            // copy complete directory over
                            branolix.Common.Helper.CopyFolder(Path.GetDirectoryName(strFile), newTemplatePath);

                            // load new layouts
                            CurrentDocument.Layouts = new ProjectFile();

                            // The layouts load from the copied file, found by the template's own
                            // file name, not from the source location.
                            CurrentDocument.Layouts.Load(Path.Combine(newTemplatePath, Path.GetFileName(strFile)));

                            // The project state is set to Anchor.Two only after the copy and load
                            // have both succeeded.
                            CurrentDocument.State = App.Resources.Anchor.Two;

                            // activate start page
                            this.RibbonControl.SelectedRibbonTabItem = HomeTab;
                        }
                        catch (Exception excep)
                        {
                            ex = excep;
                            // The exception message is appended to the error text; Cancel ends the
                            // command with the folder left as the failed attempt left it.
                            DialogResult r = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strAnErrorOccuredCaption,
                                ImageResources.strErrorCopyingTemplate + "\r\n" + ex.Message, eTaskDialogButtons.RetryCancel, eSysIcons.Error);
                            if (r == DialogResult.Retry)
                                goto retryCopy;
                        }
                        finally
                        {
                            progressBox.Hide();
                            // set cursor
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    break;
                }
            }

            if (!fChecked)
            {
                DialogResult r = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoTemplateSelected,
                    string.Empty, eTaskDialogButtons.OK, eSysIcons.Information);
            }
        }

        /// <summary>
        /// Opens the template wizard modally. On OK the template gallery is reloaded and the ribbon
        /// is laid out again. The form is disposed whichever result the dialog returns.
        /// </summary>
        private void ManageTemplates(object sender, EventArgs e)
        {
            // convert objects
            TemplateWizardForm form = new TemplateWizardForm();
            // show form
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // update galleries
                GalleryTemplateLoader.LoadGalleryTemplates(bookmarkGallery);
                // reset ui
                ribbonPanelFormat.PerformLayout();
                // Redraws the ribbon after the panel layout has been recalculated for the reloaded
                // gallery.
                this.Ribbon.Refresh();
            }
            // release resources
            form.Dispose();
        }
        #endregion
    }
}
