/*
 * Ribbon and menu handlers for the main MDI window: they show or hide docked panes, keep the View
 * menu's check marks in line with pane visibility, cycle and arrange MDI child windows, launch a
 * browser report and wizard commands, build the dictionary submenu, and forward clipboard and
 * delete commands to the editor's selected view. Most editing and wizard handlers first return
 * unless the active child is a SourceEditorForm. Each handler runs its work inside try/catch,
 * passes any exception to ErrorReporter, and rethrows it with `throw;`, which keeps the original
 * stack trace.
 */
namespace App.Resources
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using branolix.Common.Gui;

    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, ISingleInstanceForm
    {
        #region Ribbon Event Handlers
        /// <summary>
        /// Passes the clicked button's Checked state to SetDockPanelVisible, so the pane's
        /// visibility follows the button. The four handlers after this one do the same, each for a
        /// different dock item.
        /// </summary>
        private void SetSpellingPaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.dockContainerItem, (sender as ButtonItem).Checked);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                // The exception is rethrown after it is reported, so it still reaches the event
                // caller.
                throw;
            }
        }
        private void SetWordListPaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.DockContainer02, (sender as ButtonItem).Checked);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void SetStatisticsPaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.SidePanelItem, (sender as ButtonItem).Checked);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void SetTranslationPaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.dockPanelItem, (sender as ButtonItem).Checked);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void SetNotesPaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.dockContainer03, (sender as ButtonItem).Checked);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Runs as the popup opens and copies each pane's current Visible value onto its menu
        /// button. Panes can be shown or hidden by other means, and this keeps the check marks
        /// correct. The pairs are dockContainerItem to exportPdfButton, DockContainer02 to
        /// closeTabButton, SidePanelItem to statisticsMenuItem, dockPanelItem to newTabButton,
        /// DockContainer01 to outlineMenuItem, and dockContainer03 to notesMenuItem.
        /// </summary>
        private void RefreshViewMenuChecks(object sender, PopupOpenEventArgs e)
        {
            try
            {
                exportPdfButton.Checked = this.dockContainerItem.Visible;
                closeTabButton.Checked = this.DockContainer02.Visible;
                statisticsMenuItem.Checked = this.SidePanelItem.Visible;
                newTabButton.Checked = this.dockPanelItem.Visible;
                outlineMenuItem.Checked = this.DockContainer01.Visible;
                notesMenuItem.Checked = this.dockContainer03.Visible;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void ApplyLayoutDefinition(object sender, EventArgs e)
        {
            try
            {
                // The stored defaultLayout is applied to barManager only when it is not the empty
                // string; otherwise the current layout is left unchanged.
                if (defaultLayout != string.Empty)
                {
                    this.barManager.LayoutDefinition = defaultLayout;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Finds the active child's position in MdiChildren by a linear search, then activates the
        /// child before it. It wraps from the first child to the last.
        /// </summary>
        private void ActivatePreviousChild(object sender, EventArgs e)
        {
            // These locals are declared outside the try block so the catch can report their
            // values.
            int activeIndex = default(int);
            int index = default(int);

            try
            {
                // A value of -1 means no child matched ActiveMdiChild, for example when there are
                // no children. In that case nothing is activated.
                activeIndex = -1;
                for (index = 0; index < this.MdiChildren.Length; index++)
                {
                    if (this.MdiChildren[index] == this.ActiveMdiChild)
                    {
                        activeIndex = index;
                        break;
                    }
                }
                if (activeIndex > -1)
                {
                    // Wrap example with 3 children: the active index 0 becomes -1, is reset to 2,
                    // and the last child is activated. With a single child, the same child is
                    // activated again.
                    activeIndex--;
                    if (activeIndex < 0)
                    {
                        activeIndex = this.MdiChildren.Length - 1;
                    }
                    this.MdiChildren[activeIndex].Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithLocals(ex, this, sender, e, activeIndex, index);
                throw;
            }
        }
        /// <summary>
        /// Mirrors ActivatePreviousChild but moves forward, using the same search and the same -1
        /// meaning for no active child.
        /// </summary>
        private void ActivateNextChild(object sender, EventArgs e)
        {
            int activeIndex = default(int);
            int index = default(int);

            try
            {
                activeIndex = -1;
                for (index = 0; index < this.MdiChildren.Length; index++)
                {
                    if (this.MdiChildren[index] == this.ActiveMdiChild)
                    {
                        activeIndex = index;
                        break;
                    }
                }
                if (activeIndex > -1)
                {
                    // The modulo wraps past the end. With 3 children, index 2 gives (2 + 1) % 3 =
                    // 0, so the first child is activated.
                    activeIndex = (activeIndex + 1) % this.MdiChildren.Length;
                    this.MdiChildren[activeIndex].Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithLocals(ex, this, sender, e, activeIndex, index);
                throw;
            }
        }
        /// <summary>
        /// Builds a report in a browser child window from the active editor's document.
        /// </summary>
        private void OpenNewDocument(object sender, EventArgs e)
        {
            BrowserForm browserForm = default(BrowserForm);
            Form childForm = default(Form);

            try
            {
                // Returns when RequireFullEdition() is true, before any window is searched for or
                // created.
                if (RequireFullEdition())
                {
                    return;
                }

                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                browserForm = null;
                // Reuses the first BrowserForm already among the MDI children, so repeated use
                // does not open a second browser window.
                foreach (Form child in this.MdiChildren)
                {
                    childForm = child;
                    if (childForm is BrowserForm)
                    {
                        browserForm = (BrowserForm)childForm;
                        break;
                    }
                }
                // Only when no BrowserForm exists is a new one created, with this form passed to
                // its constructor.
                if (browserForm == null)
                {
                    browserForm = new BrowserForm(this);
                }
                UpdateTabIcon(browserForm);

                // The report is rendered from the active document's file path and the editor's
                // current text. Rendering happens before the window is shown and focused.
                SeoReportRenderer.RenderSeoReport(browserForm.WebView, this.ActiveDocument.FilePath, Editor.Document.Text, this);
                browserForm.ShowWindow();
                browserForm.Focus();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithLocals(ex, this, sender, e, browserForm, childForm);
                throw;
            }
        }
        private void MaximizeActiveChild(object sender, EventArgs e)
        {
            try
            {
                // Without an active child there is nothing to maximize, so the call is skipped.
                if (this.ActiveMdiChild != null)
                {
                    this.ActiveMdiChild.WindowState = FormWindowState.Maximized;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Uses the standard WinForms LayoutMdi arrangement. The vertical tile and cascade handlers
        /// below work the same way with other layouts.
        /// </summary>
        private void TileHorizontal(object sender, EventArgs e)
        {
            try
            {
                this.LayoutMdi(MdiLayout.TileHorizontal);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void TileVertical(object sender, EventArgs e)
        {
            try
            {
                this.LayoutMdi(MdiLayout.TileVertical);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void CascadeChildren(object sender, EventArgs e)
        {
            try
            {
                this.LayoutMdi(MdiLayout.Cascade);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Same toggle as the other pane handlers, for DockContainer01.
        /// </summary>
        private void SetOutlinePaneVisible(object sender, EventArgs e)
        {
            try
            {
                SetDockPanelVisible(this.DockContainer01, (sender as ButtonItem).Checked);
                // Called after the visibility change, so it works from the pane's new state.
                this.AutoRefreshEnabled.UpdateSplitSize();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Calls ExecuteCommand2 and returns early when the UseHtmlWizards setting is on. Otherwise
        /// it calls ActiveDocument.ApplyTagCase with two string-table values and the number 1.
        /// </summary>
        private void ShowGettingStarted(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                if (branolix.Webarchitect.Properties.Settings.Default.UseHtmlWizards)
                {
                    ExecuteCommand2(StringTable.ReadString(214120));
                    return;
                }

                this.ActiveDocument.ApplyTagCase(StringTable.ReadString(36574), StringTable.ReadString(214832), 1, ActiveDocument);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void ShowReleaseNotes(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                ExecuteCommand2(StringTable.ReadString(214214));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Calls ApplyTagCase in the same way as ShowGettingStarted, but with a different second
        /// string and the number 2. It has no UseHtmlWizards branch.
        /// </summary>
        private void RunTutorialWizard(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                this.ActiveDocument.ApplyTagCase(StringTable.ReadString(36574), StringTable.ReadString(214847), 2, ActiveDocument);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Same pattern as ShowGettingStarted: ExecuteCommand2 when UseHtmlWizards is on, otherwise
        /// ApplyTagCase with different strings and the number 0.
        /// </summary>
        private void RunQuickStartWizard(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                if (branolix.Webarchitect.Properties.Settings.Default.UseHtmlWizards)
                {
                    ExecuteCommand2(StringTable.ReadString(214097));
                    return;
                }
                this.ActiveDocument.ApplyTagCase(StringTable.ReadString(198303), StringTable.ReadString(214862), 0, ActiveDocument);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void RunAboutWizard(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                // An empty string is passed as the second argument here, unlike the other wizard
                // handlers.
                this.ActiveDocument.ApplyTagCase(StringTable.ReadString(30470), string.Empty, 2, ActiveDocument);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the dictionary submenu from the folders on disk each time it opens, and makes
        /// sure that exactly one dictionary setting exists whenever any folder is found.
        /// </summary>
        private void PopulateDictionaryMenu(object sender, PopupOpenEventArgs e)
        {
            // These locals sit outside the try block so the catch can pass all of them to
            // ErrorReporter.
            string[] dictionaries = default(string[]);
            bool foundSelectedDictionary = default(bool);
            ButtonItem dictionaryBeingAdded = default(ButtonItem);
            string dictionaryNamePath = default(string);
            ButtonItem dictionaryItem = default(ButtonItem);

            try
            {
                // The submenu is cleared first, so items from an earlier opening are not
                // duplicated.
                this.dictionaryMenuItem.SubItems.Clear();

                // Each subdirectory of AppDataDirectory joined with a string-table path is one
                // dictionary. Its item text is the name that Path.GetFileName returns for it.
                dictionaries = SpellCheckForm.GetSubdirectories(AppDataDirectory + StringTable.ReadString(125685));

                foundSelectedDictionary = false;
                dictionaryBeingAdded = null;

                foreach (string dictionaryPath in dictionaries)
                {
                    dictionaryNamePath = dictionaryPath;
                    dictionaryItem = new ButtonItem();
                    dictionaryItem.Text = Path.GetFileName(dictionaryNamePath);
                    // All items share one OptionGroup and check themselves on click, so selecting
                    // one dictionary unchecks the others.
                    dictionaryItem.OptionGroup = StringTable.ReadString(214891);
                    dictionaryItem.AutoCheckOnClick = true;
                    dictionaryItem.Click += new EventHandler(this.SelectDictionary);

                    // The item whose name equals the saved SelectedDictionary setting starts
                    // checked.
                    if (Path.GetFileName(dictionaryNamePath) == branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary)
                    {
                        dictionaryItem.Checked = true;
                        foundSelectedDictionary = true;
                    }
                    this.dictionaryMenuItem.SubItems.Add(dictionaryItem);
                    // Remembers the first item added, to use as a fallback.
                    if (dictionaryBeingAdded == null)
                    {
                        dictionaryBeingAdded = dictionaryItem;
                    }
                }

                // When no folder matches the saved name, the first folder is checked and saved.
                // For example, with folders A and B and a saved name C, A is checked and
                // SelectedDictionary becomes "A". With no folders, the setting is left unchanged.
                if (dictionaryBeingAdded != null && !foundSelectedDictionary)
                {
                    dictionaryBeingAdded.Checked = true;
                    branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary = dictionaryBeingAdded.Text;
                }

                // The submenu is disabled when no dictionary folders were found.
                this.dictionaryMenuItem.Enabled = this.dictionaryMenuItem.SubItems.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithValues(ex, this, sender, e, dictionaries, foundSelectedDictionary, dictionaryBeingAdded, dictionaryNamePath, dictionaryItem);
                throw;
            }
        }
        /// <summary>
        /// Handles a click on a dictionary item built by PopulateDictionaryMenu and switches the
        /// active dictionary.
        /// </summary>
        private void SelectDictionary(object sender, EventArgs e)
        {
            try
            {
                // It acts only when the item ends up checked. Clicking the dictionary that is
                // already selected changes nothing, because the names are equal.
                if ((sender as ButtonItem).Checked)
                {
                    if (branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary != (sender as ButtonItem).Text)
                    {
                        // The current dictionary's word list is saved first, under a path built
                        // from the still-unchanged SelectedDictionary name. Saving after the
                        // setting changed would write to the new dictionary's path. The save is
                        // skipped when SpellChecker is null or
                        // DictionarySettingsControl.EditorLaunched is true.
                        if (SpellChecker != null && !DictionarySettingsControl.EditorLaunched)
                        {
                            this.SaveWordList(AppDataDirectory + StringTable.ReadString(125685) + branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary + StringTable.ReadString(125717));
                        }

                        // The new name is stored before EnsureDictionaryLoaded(true) runs, so the
                        // load uses the newly selected dictionary.
                        branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary = (sender as ButtonItem).Text;
                        bool loaded = this.EnsureDictionaryLoaded(true);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void ShowHelp2(object sender, EventArgs e)
        {
            try
            {
                // Selects the browser tab whose name comes from the string table.
                Browser.SelectTabByName(StringTable.ReadString(214516));
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Like the copy, cut and delete handlers below, this acts on Editor.SelectedView only when
        /// the active child is a SourceEditorForm.
        /// </summary>
        private void PasteText(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.PasteFromClipboard();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        /// <summary>
        /// Checks the active child's type first and RequireFullEdition() second; either one can end
        /// the handler before ActiveDocument.PasteHtml(false) runs.
        /// </summary>
        private void SetEditingEnabled(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                if (RequireFullEdition())
                {
                    return;
                }

                this.ActiveDocument.PasteHtml(false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void CopyText(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.CopyToClipboard();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void CutText(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.CutToClipboard();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void DeleteSelection(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                // MainForm.ColorSchemeStyleCode is cast to DocumentModificationType and passed as
                // the modification type for the deletion.
                bool deleted = Editor.SelectedView.DeleteSelectedText((ActiproSoftware.SyntaxEditor.DocumentModificationType)MainForm.ColorSchemeStyleCode);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void DeleteCurrentLine(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.DeleteLine();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void DeleteToLineStart(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.DeleteToLineStart();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        private void DeleteToLineEnd(object sender, EventArgs e)
        {
            try
            {
                if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                {
                    return;
                }

                Editor.SelectedView.DeleteToLineEnd();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        #endregion
    }
}
