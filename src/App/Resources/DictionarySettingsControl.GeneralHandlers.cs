/*
 * Handles the events of a settings user control. On load it applies license-based restrictions,
 * loads dictionaries, fills the controls from the application settings and then marks the control
 * ready. The other handlers reset the settings, pick files, folders and fonts, check an extension
 * prefix and edit a list of external programs. OnPageLoad has to run first, because it sets
 * OwnerControl, clears suppressChangeEvents and sets isReady, and OnSettingsCommitted does nothing
 * until isReady is true. ApplyRestrictedDefaults is shared by the load and reset paths, so the
 * Light-configuration values are forced again after a reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using branolix.Common;

using branolix.Common.Gui;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using branolix.LicenseManager;

namespace App.Resources
{
    public partial class DictionarySettingsControl : UserControl
    {
        #region Dialog Events

        /// <summary>
        /// Runs once the control is loaded. The statements must keep their order: restrictions,
        /// then the dictionaries, then the settings save, then the control values, and isReady is
        /// set last.
        /// </summary>
        private void OnPageLoad(object sender, EventArgs e)
        {
            // These are declared outside the try so the outer catch can pass them to the error
            // report. Any of them is still null if the failure happened before it was assigned.
            Exception ex = default(Exception);
            Office2007Renderer r1 = null;
            Office2007ColorTable ct1 = null;

            try
            {
                // In the designer nothing runs, so isReady stays false and OnSettingsCommitted
                // ignores events.
                if (this.DesignMode == false)
                {
                    // The control must be hosted in a MainForm. If it is not, OwnerControl is null
                    // and the first DockPanels access below throws into the outer catch.
                    OwnerControl = this.ParentForm as MainForm;

                    this.shortcutsLabel.Text = this.shortcutsLabel.Text.Replace(
                        "{0}", Application.ProductName);

                    #region Set Layout for LIGHT Configuration

                    // The nested checks disable these tabs and the host box for every
                    // configuration other than Professional and Enterprise. A Light configuration
                    // therefore passes here and is restricted further in the next block.
                    if (LicenseManager.Instance.Configuration != LicenseConfiguration.Professional)
                    {
                        if (LicenseManager.Instance.Configuration != LicenseConfiguration.Enterprise)
                        {
                            advancedTab.Enabled = shortcutsTab.Enabled = layoutTab.Enabled = false;
                            hostBox.Enabled = false;
                        }
                    }

                    // Light also forces the restricted setting values and disables almost every
                    // editing control. Some controls are repeated from the block above, which has
                    // no extra effect.
                    if (LicenseManager.Instance.Configuration == LicenseConfiguration.Light)
                    {
                        DictionarySettingsControl.ApplyRestrictedDefaults();

                        #region Items that only exist from "Professional" on

                        shortcutsTab.Enabled = false;
                        generalTab.Enabled = false;
                        advancedTab.Enabled = false;
                        layoutTab.Enabled = false;
                        cacheAutoCheck.Enabled = false;
                        cacheSizeBox.Enabled = cacheFolderBox.Enabled = false;
                        queueAutoCheck.Enabled = queueNameBox.Enabled = false;
                        refreshEnabledCheck.Enabled = dividersColorPicker.Enabled = false;
                        miscHiddenCheck.Enabled = false;
                        warnCheck.Enabled = false;
                        notifyCheck.Enabled = false;
                        recursiveCheck.Enabled = false;
                        notifyCheck.Enabled = false;
                        recursiveCheck.Enabled = false;
                        // confirmCheck is the one control this block explicitly leaves enabled in
                        // Light.
                        confirmCheck.Enabled = true;
                        keepBackupCheck.Enabled = false;
                        closeButton.Enabled = testButton.Enabled = false;
                        encodingBox.Enabled = false;
                        descriptionBox.Enabled = false;
                        hostBox.Enabled = false;
                        proxyCheck.Enabled = false;
                        secureCheck.Enabled = false;
                        noteBox.Enabled = false;
                        passwordBox.Enabled = userBox.Enabled = aliasBox.Enabled = pathBox.Enabled = nameBox.Enabled = false;
                        queueButton.Enabled = false;
                        extensionComboBox.Enabled = scopeButton.Enabled = clearButton.Enabled = false;

                        #endregion
                    }

                    #endregion

                    mainTabs.ControlBox.Visible = false;

                    this.LoadDictionaries();

                    // When the dock panels are not loaded, a fallback text is built from two
                    // string table entries around the not-installed text.
                    if (OwnerControl.DockPanels.IsLoaded)
                    {
                        this.descriptionBox.Text = OwnerControl.DockPanels.CurrentTitle;
                    }
                    else
                    {
                        this.descriptionBox.Text = StringTable.ReadString(125714) + ImageResources.strNotInstalled + StringTable.ReadString(9321);
                    }

                    // The encoding box takes the same fallback text when the dock panels are not
                    // busy.
                    if (OwnerControl.DockPanels.IsBusy)
                    {
                        this.encodingBox.Text = OwnerControl.DockPanels.AddressText;
                    }
                    else
                    {
                        this.encodingBox.Text = StringTable.ReadString(125714) + ImageResources.strNotInstalled + StringTable.ReadString(9321);
                    }

                    // Saving here persists any Light defaults forced above. If the save fails, a
                    // message box is shown and loading continues, and the exception is kept in ex
                    // for a later report.
                    try
                    {
                        branolix.Webarchitect.Properties.Settings.Default.Save();
                    }
                    catch (Exception exc)
                    {
                        ex = exc;
                        System.Windows.Forms.DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this,
                            Application.ProductName,
                            ImageResources.strError,
                            string.Format(ImageResources.strUnkownSettingsError, ex.Message),
                            branolix.Common.Gui.eTaskDialogButtons.OK, eSysIcons.Error);
                    }

                    // suppressChangeEvents is cleared only after PopulateControls has filled the
                    // controls from the settings.
                    this.PopulateControls();
                    this.suppressChangeEvents = false;

                    // The global renderer must be an Office2007Renderer. Otherwise r1 is null and
                    // reading ColorTable on the next line throws into the outer catch.
                    r1 = GlobalManager.Renderer as Office2007Renderer;
                    ct1 = r1.ColorTable;

                    // The preview panel background takes the border color of the ItemBackground
                    // class in the current color table.
                    this.previewPanel.BackColor = ct1.GetClass("ItemBackground").BorderColor;

                    // Matching the item height to the font height keeps each list row exactly one
                    // text line tall.
                    this.dictionaryListBox.ItemHeight = this.dictionaryListBox.Font.Height;

                    // The word list is written to a file named after the selected dictionary under
                    // AppDataDirectory. For example, SelectedDictionary "en-US" gives
                    // AppDataDirectory\Spellcheck\en-US.txt; on Windows the separator char is also
                    // a backslash.
                    if (OwnerControl.SpellChecker != null)
                    {
                        OwnerControl.SaveWordList(MainForm.AppDataDirectory + "\\Spellcheck" + System.IO.Path.DirectorySeparatorChar +
                            branolix.Webarchitect.Properties.Settings.Default.SelectedDictionary + ".txt");
                    }

                    // savedTabIndex is restored only when tabMatched is false. Focus then moves to
                    // whichever panel is selected.
                    if (this.tabMatched == false)
                    {
                        this.mainTabs.SelectedTabIndex = savedTabIndex;
                    }
                    this.ActiveControl = this.mainTabs.SelectedPanel;

                    // Each chained assignment sets both the picker's selected color and the menu
                    // container background to the same stored setting, so the two start out
                    // identical.
                    ElementStyle s1 = this.colorMenuContainer.BackgroundStyle;
                    this.cssColorPicker.SelectedColor = s1.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgCss;

                    ElementStyle s2 = this.backgroundMenuContainer.BackgroundStyle;
                    this.backgroundColorPicker.SelectedColor = s2.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgJs;

                    ElementStyle s3 = this.borderMenuContainer.BackgroundStyle;
                    this.borderColorPicker.SelectedColor = s3.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgPhp;

                    ElementStyle s4 = this.highlightMenuContainer.BackgroundStyle;
                    this.highlightColorPicker.SelectedColor = s4.BackColor = branolix.Webarchitect.Properties.Settings.Default.MergeLangBgVb;

                    // Set last, so change notifications from OnSettingsCommitted are ignored until
                    // every step above has succeeded.
                    isReady = true;
                }
            }
            catch (Exception error)
            {
                // The exception is reported together with the event arguments and the captured
                // locals, then rethrown so it still reaches the caller.
                ErrorReporter.ReportPageLoadError(error, this, sender, e, ex, r1, ct1);
                throw;
            }
        }

        /// <summary>
        /// Overwrites the in-memory settings with fixed values, but only in the Light
        /// configuration; in any other configuration it does nothing. It does not save, so the
        /// values persist only if Save is called afterwards, as OnPageLoad does.
        /// </summary>
        private static void ApplyRestrictedDefaults()
        {
            try
            {
                if (LicenseManager.Instance.Configuration == LicenseConfiguration.Light)
                {
                    branolix.Webarchitect.Properties.Settings.Default.ShowWelcomePage = true;
                    branolix.Webarchitect.Properties.Settings.Default.AutoSaveFiles = false;
                    branolix.Webarchitect.Properties.Settings.Default.UseFixedOpenFilesFolder = false;
                    branolix.Webarchitect.Properties.Settings.Default.ShowContentDividers = false;
                    branolix.Webarchitect.Properties.Settings.Default.ShowNonPrintChars = false;
                    branolix.Webarchitect.Properties.Settings.Default.TagHighlighter = false;
                    branolix.Webarchitect.Properties.Settings.Default.CodeFolding = false;
                    branolix.Webarchitect.Properties.Settings.Default.ShowIntelliPromtTooltips = false;
                    branolix.Webarchitect.Properties.Settings.Default.UseSmartTags = false;
                    branolix.Webarchitect.Properties.Settings.Default.MultiLineSearchReplace = false;
                    branolix.Webarchitect.Properties.Settings.Default.UseCssPreviewSourceFromFile = false;
                    branolix.Webarchitect.Properties.Settings.Default.CssPreviewFromFile = string.Empty;
                    branolix.Webarchitect.Properties.Settings.Default.ExtBrowser2 = string.Empty;
                    branolix.Webarchitect.Properties.Settings.Default.ExtBrowser3 = string.Empty;
                    branolix.Webarchitect.Properties.Settings.Default.ExtBrowser4 = string.Empty;
                    branolix.Webarchitect.Properties.Settings.Default.ExtBrowser5 = string.Empty;
                    branolix.Webarchitect.Properties.Settings.Default.ExtBrowser6 = string.Empty;
                    // Every file-extension syntax scheme mapping is removed, not reset to
                    // defaults.
                    branolix.Webarchitect.Properties.Settings.Default.FileExtSyntaxSchemes.Clear();
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportStaticError(error);
                throw;
            }
        }

        /// <summary>
        /// Asks for confirmation; only a Yes answer restores every setting to its default and
        /// refreshes the controls.
        /// </summary>
        private void OnResetOptionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int oldLanguage = default(int);

            try
            {
                if (branolix.Common.Gui.TaskDialog.MessageBox(this,
                    this.ProductName, ImageResources.strRestOptions,
                    ImageResources.strResetOptionsInstruction,
                    branolix.Common.Gui.eTaskDialogButtons.YesNo, eSysIcons.Question) == DialogResult.Yes)
                {
                    // The combo index is captured before the reset so it can be compared with the
                    // index after PopulateControls.
                    oldLanguage = this.cacheModeCombo.SelectedIndex;

                    // Reset restores the defaults; CallUpgrade is then set to false immediately
                    // afterwards.
                    branolix.Webarchitect.Properties.Settings.Default.Reset();
                    branolix.Webarchitect.Properties.Settings.Default.CallUpgrade = false;
                    this.PopulateControls();
                    // The recent-items list is cleared as part of the reset.
                    branolix.Common.Gui.ShellAddRecent.ClearList();

                    // The flag becomes true only if the reset changed the combo selection. For
                    // example, index 2 before and 0 after gives true, while 1 before and 1 after
                    // gives false.
                    this.suppressChangeEvents = this.cacheModeCombo.SelectedIndex != oldLanguage;

                    // In Light, the restricted values are forced again so a reset cannot restore
                    // defaults that the configuration does not allow.
                    DictionarySettingsControl.ApplyRestrictedDefaults();
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogErrorWithValue(error, this, sender, e, oldLanguage);
                throw;
            }
        }

        private void OnOpenWebPageClicked(object sender, EventArgs e)
        {
            try
            {
                // The address is a string table entry with the language value from
                // GetLanguage(true) appended to it.
                bool returnValue = branolix.Common.Helper.OpenWebPage(StringTable.ReadString(125744) +
                    branolix.Common.Helper.GetLanguage(true));
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Lets the user pick a file and writes the path into the sending text box. Nothing changes
        /// if the dialog is cancelled.
        /// </summary>
        private void OnBrowseFileClicked(object sender, EventArgs e)
        {
            String result = null;

            try
            {
                if (previewFileDialog.ShowDialog() == DialogResult.OK)
                {                    
                    result = previewFileDialog.FileName;

                    // A path containing spaces is wrapped in double quotes. For example, C:\My
                    // Files\a.htm becomes "C:\My Files\a.htm" with the quotes included in the
                    // text.
                    if (result.Contains(" "))
                    {
                        result = "\"" + result + "\"";
                    }

                    (sender as TextBoxX).Text = result;   
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogErrorWithValue(error, this, sender, e, result);
                throw;
            }
        }

        private void OnCheckUrlClicked(object sender, EventArgs e)
        {
            try
            {
                // Checks whether the address in the sending text box can be reached. Both flag
                // arguments are true.
                bool returnValue = branolix.Common.Helper.IsUrlAccessable((sender as TextBoxX).Text, true, true);
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnChooseEditorFontClicked(object sender, EventArgs e)
        {
            Exception ex = default(Exception);

            try
            {
                // The inner catch shows a failure as a plain message box and lets the handler
                // finish. The outer catch reports only failures of that message box itself.
                try
                {
                    // The dialog opens with the current editor font, and only an OK result writes
                    // the chosen font back to the settings.
                    this.fontPicker.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;

                    if (fontPicker.ShowDialog() == DialogResult.OK)
                    {
                        branolix.Webarchitect.Properties.Settings.Default.EditorFont = fontPicker.Font;
                    }
                }
                catch (Exception exc)
                {
                    ex = exc;
                    DialogResult result = MessageBox.Show(this, ex.Message, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogErrorWithValue(error, this, sender, e, ex);
                throw;
            }
        }

        private void OnSettingsCommitted(object sender, EventArgs e)
        {
            try
            {
                // Before OnPageLoad sets isReady, commits are ignored. After that, the flag is set
                // and the parent is notified with the sender and null arguments.
                if (isReady)
                {
                    this.suppressChangeEvents = true;
                    this.HandleParentPropertyChanged(sender, null);
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnBrowseExecutableClicked(object sender, EventArgs e)
        {
            try
            {
                if (templateFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen template file name replaces the note box text; a cancelled dialog
                    // leaves it unchanged.
                    this.noteBox.Text = templateFileDialog.FileName;
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnBrowseFolderClicked(object sender, EventArgs e)
        {
            try
            {
                if (exportFolderBrowser.ShowDialog() == DialogResult.OK)
                {
                    this.portBox.Text = exportFolderBrowser.SelectedPath;

                    // The string table suffix is appended only when the path does not already end
                    // with it, so a repeated browse never appends it twice.
                    if (this.portBox.Text.EndsWith(StringTable.ReadString(20669)) == false)
                    {
                        this.portBox.Text += StringTable.ReadString(20669);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnValidateExtensionPrefix(object sender, EventArgs e)
        {
            try
            {
                // If the text lacks the required string table prefix, an error is shown beside the
                // box and the method returns. An empty string clears any earlier error.
                if (this.timeoutBox.Text.StartsWith(StringTable.ReadString(8880)) == false)
                {
                    this.validationErrors.SetError(this.timeoutBox, ImageResources.strFileExtensionMustStartWithDot);
                    return;
                }

                this.validationErrors.SetError(this.timeoutBox, string.Empty);
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnAddExternalAppClicked(object sender, EventArgs e)
        {
            String displayName = null;
            ListViewItem lstItem = default(ListViewItem);

            try
            {
                // This dialog reuses the preview dialog's filter and starts in the Program Files
                // folder.
                this.importFileDialog.Filter = this.previewFileDialog.Filter;
                this.importFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);

                if (this.importFileDialog.ShowDialog() == DialogResult.OK)
                {
                    displayName = System.IO.Path.GetFileName(this.importFileDialog.FileName);

                    // The file name without its folder is the suggested display name. The user may
                    // edit it through the ref parameter, and the item is added only when the input
                    // dialog returns true.
                    if (InputDialog.ShowDialog(this, ImageResources.strSelectDisplayName, ImageResources.strDisplayName, ref displayName))
                    {
                        lstItem = new ListViewItem();
                        lstItem.Text = displayName;

                        // Each row holds the display name in the first column and the full program
                        // path in the sub-item.
                        ListViewItem.ListViewSubItem col = lstItem.SubItems.Add(this.importFileDialog.FileName);

                        ListViewItem item = this.pageList.Items.Add(lstItem);
                    }
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogErrorWithValues(error, this, sender, e, displayName, lstItem);
                throw;
            }
        }

        private void OnRemoveExternalAppClicked(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected item is removed, and only after the user confirms with
                // Yes.
                if (this.pageList.SelectedItems.Count > 0)
                {
                    if (branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName,
                        ImageResources.strDeleteExtAppFromList, string.Empty,
                        branolix.Common.Gui.eTaskDialogButtons.YesNo, eSysIcons.Warning) == DialogResult.Yes)
                    {
                        this.pageList.SelectedItems[0].Remove();
                    }
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnMoveItemUpClicked(object sender, EventArgs e)
        {
            try
            {
                // Moving is done only when exactly one item is selected; with none or several
                // selected, nothing happens.
                if (pageList.SelectedItems.Count == 1)
                {
                    branolix.Common.Helper.MoveListViewItem(ref this.pageList, true);
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnMoveItemDownClicked(object sender, EventArgs e)
        {
            try
            {
                if (pageList.SelectedItems.Count == 1)
                {
                    // false moves the selected item down, the counterpart of the true passed by
                    // the move-up handler.
                    branolix.Common.Helper.MoveListViewItem(ref this.pageList, false);
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }

        private void OnBrowseProgramClicked(object sender, EventArgs e)
        {
            try
            {
                if (importFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file name replaces the web folder box text; a cancelled dialog
                    // leaves it unchanged.
                    this.webFolderBox.Text = importFileDialog.FileName;
                }
            }
            catch (Exception error)
            {
                ErrorReporter.ReportDialogError(error, this, sender, e);
                throw;
            }
        }
        #endregion
    }
}
