/*
 * Handles the main window's ribbon, application-menu and docking events. It opens chosen files or
 * projects and records them in the recent lists, switches and tints the visual style, and builds a
 * menu from a delimited entry string. It also keeps dock panels sized and the split layout in step
 * with where the bars are docked. Dialog folders and the filter index are read from settings
 * before the open dialog is shown and written back afterwards, and ribbon changes persist the
 * quick-access toolbar layout. The colour-picker handlers share isStartupComplete and
 * previousStyle, so a tint previewed while the picker is open is undone unless it is applied
 * before the picker closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Common;
using branolix.Webarchitect.Properties;
using Microsoft.Win32;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {

        #region Methods

        #region Private Methods



        #region GUI

        private void OpenFilesClick(object sender, EventArgs e)
        {
            AppButton.Expanded = false;
            // The three folder checks run in order and each later match overwrites the earlier
            // one, so an existing fixed folder wins over the file explorer's path, which wins over
            // the last-used folder.
            if (Directory.Exists(Settings.Default.DefaultOpenFileDir)) OpenFileDialog.InitialDirectory = Settings.Default.DefaultOpenFileDir;
            if (Settings.Default.UseOpenSaveDialogDirFromFileExplorer) OpenFileDialog.InitialDirectory = AutoRefreshEnabled.LocalPath;
            if (Settings.Default.UseFixedOpenFilesFolder)
            {
                if (Directory.Exists(Settings.Default.FixedOpenFilesFolder)) OpenFileDialog.InitialDirectory = Settings.Default.FixedOpenFilesFolder;
            }
            OpenFileDialog.FilterIndex = Settings.Default.OpenFileDialogFilterIndex;

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The flag is raised only when more than one file was picked, and the finally
                // block lowers it again even if loading throws.
                if (OpenFileDialog.FileNames.Length > 1)
                {
                    hasUnsavedChanges = true;
                }
                try
                {
                    if (Settings.Default.UseOpenSaveDialogDirFromFileExplorer) AutoRefreshEnabled.LocalPath = Path.GetDirectoryName(OpenFileDialog.FileName);
                    foreach (string strName in OpenFileDialog.FileNames)
                    {
                        // The extension is lower-cased and compared with a string-table entry;
                        // matching files are loaded as a project and every other file is opened as
                        // a document.
                        if (Path.GetExtension(strName).ToLower() == StringTable.ReadString(9083))
                        {
                            if (CurrentDocument.LoadProject(strName))
                            {
                                FocusSidebar();
                            }
                            // The project folder and recent-project entry are updated even when
                            // LoadProject returns false.
                            Settings.Default.ProjectDefaultFolder = Path.GetDirectoryName(strName);
                            RecentFiles.RecentProjects.AddFile(strName);
                        }
                        else
                        {
                            ActivateOrOpenDocument(strName);
                            RecentFiles.RecentFiles.AddFile(strName);

                            ShellAddRecent.AddToList(strName);
                        }
                    }
                }
                finally { hasUnsavedChanges = false; }
                // The remembered folder comes from FileName, the first selected file, and is
                // stored only after OK, while the filter index below is saved on cancel too.
                Settings.Default.DefaultOpenFileDir = Path.GetDirectoryName(OpenFileDialog.FileName);
            }
            Settings.Default.OpenFileDialogFilterIndex = OpenFileDialog.FilterIndex;
        }

        private void ExitClick(object sender, EventArgs e)
        {
            AppButton.Expanded = false;
            this.Close();
        }

        private void SaveQatLayout(object sender, EventArgs e)
        {
            Settings.Default.QatLayoutDefintion = Ribbon.QatLayout;
        }

        private void OnRibbonCustomizing(object sender, RibbonCustomizeEventArgs e)
        {
            // Only BaseItem context objects in the "Own Elements" category cancel customizing; a
            // null or any other object lets it proceed.
            if (e.ContextObject != null)
            {
                if (e.ContextObject is BaseItem)
                {
                    // Items of the "Own Elements" category can't be customized
                    if ((e.ContextObject as BaseItem).Category == "Own Elements")
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void ExpandParentMenu(object sender, EventArgs e)
        {
            // Scans the sender's siblings: the first expanded sibling sets the flag, expands the
            // sender if it is closed, and ends the scan; if none is expanded the flag ends false.
            foreach (BaseItem item in (sender as BaseItem).Parent.SubItems)
            {
                if (item.Expanded)
                {
                    anyParentExpanded = true;

                    if (anyParentExpanded)
                    {
                        if (!(sender as ButtonItem).Expanded)
                            (sender as ButtonItem).Expanded = true;
                    }
                    break;
                }
                else
                {
                    anyParentExpanded = false;
                }

            }
        }

        private void ToggleRibbonExpanded(object sender, EventArgs e)
        {
            Ribbon.Expanded = !Ribbon.Expanded;
        }

        private void UpdateToggleImage(object sender, EventArgs e)
        {
            // The arrow follows the ribbon state, and the quick-access layout is saved again on
            // each change.
            if (Ribbon.Expanded)
            {
                RibbonToggleButton.Image = ImageResources.arrow_up;
            }
            else
            {
                RibbonToggleButton.Image = ImageResources.arrow_down;
            }

            Settings.Default.QatLayoutDefintion = Ribbon.QatLayout;
        }

        private void RaiseTabClickIfCollapsed(object sender, EventArgs e)
        {
            // While the ribbon is collapsed, an unchecked tab has its click raised so it gets
            // selected; an already checked tab is left alone.
            if (!Ribbon.Expanded)
            {
                if (!(sender as RibbonTabItem).Checked)
                    (sender as RibbonTabItem).RaiseClick();

            }
        }

        private void ShowHelp(object sender, EventArgs e)
        {
            // Returns at once when RequireFullEdition reports true; otherwise the help tab is
            // selected by its string-table name.
            if (RequireFullEdition())
            {
                return;
            }
            Browser.SelectTabByName(StringTable.ReadString(210674));
        }

        public void PopulateMenuItems(string entryList, BaseItem parentItem)
        {
            int i = 0;
            string[] entries = null;
            int entryIndex = 0;
            string[] parts = null;
            ButtonItem btnItem = null;

            try
            {
                // Remove previously added items
                i = parentItem.SubItems.Count - 2;
                while (i >= 0)
                {
                    if ((string)parentItem.SubItems[i].Tag != string.Empty)
                        parentItem.SubItems.RemoveAt(i);

                    i--;
                }

                // Enable the Style Designer menu item only
                // if "Webarchitect.StyleDesigner.exe" exists
                parentItem.SubItems[parentItem.SubItems.Count - 2]
                    .Enabled = File.Exists(Path.Combine(ApplicationDirectory, "Webarchitect.StyleDesigner.exe"));

                // Separate the entries
                entries = entryList.Split(StringTable.ReadString(9787).ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries);

                // Add a menu item for each entry
                for (entryIndex = 0; entryIndex < entries.Length; entryIndex++)
                {
                    // Each entry is split into text and target; an entry without a second part
                    // throws on parts[1], and the catch ends population, keeping the entries
                    // already added.
                    parts = entries[entryIndex].Split(StringTable.ReadString(8877).ToCharArray(), 
                        StringSplitOptions.None);

                    // Create menu button
                    btnItem = new ButtonItem();
                    btnItem.Text = parts[0];
                    btnItem.Tag = parts[1];
                    // Inserting at index 0 reverses the order: entries A, B, C end up listed C, B,
                    // A above the fixed items.
                    btnItem.Click += new EventHandler(LaunchMenuTarget);

                    // Add menu button into parent item
                    parentItem.SubItems.Insert(0, btnItem);
                }
            }
            catch { }
        }

        private void LaunchMenuTarget(object sender, EventArgs e)
        {
            string strTarget = null;
            Exception err = null;
            strTarget = (string)(sender as ButtonItem).Tag;
            // The target comes from the button's Tag: an existing file path is started as a
            // process, and anything else is passed to OpenWebLink.
            if (File.Exists(strTarget))
            {
                // If the target is an existing file...
                try
                {
                    // ...start it
                    System.Diagnostics.Process.Start(strTarget);
                }
                catch (Exception ex)
                {
                    err = ex;

                    // A failed start shows an error dialog with the exception's message; the menu
                    // stays usable.
                    DialogResult r = branolix.Common.Gui.TaskDialog.MessageBox(System.Windows.Forms.Application.ProductName, ImageResources.strCannotExecuteApplication,
                        err.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
                }
            }
            else
            {
                // ...if not, open it as a link.
                OpenWebLink(strTarget);
            }
        }

        private void RunPrimaryAction(object sender, EventArgs e)
        {
            ShowBackstageRecentTab();
        }

        private void RunSecondaryAction(object sender, EventArgs e)
        {
            ShowBackstageOptionsTab();
        }

        /// <summary>
        /// These four handlers each pass one fixed eStyle to ApplyStyle; the style applied is the
        /// one in the call.
        /// </summary>
        private void SetVs2005Style(object sender, EventArgs e)
        {
            ApplyStyle(eStyle.Windows7Blue);
        }

        private void SetOffice2007BlackStyle(object sender, EventArgs e)
        {
            ApplyStyle(eStyle.Office2010Silver);
        }

        private void SetVistaGlassStyle(object sender, EventArgs e)
        {
            ApplyStyle(eStyle.VisualStudio2010Blue);
        }

        private void SetOffice2010SilverStyle(object sender, EventArgs e)
        {
            ApplyStyle(eStyle.Office2010Blue);

        }

        private void OnColorPickerExpandedChanged(object sender, EventArgs e)
        {
            // Opening the picker clears the flag and records the current style. Closing it without
            // ApplyCustomColorTint having set the flag restores that style with Color.Empty,
            // dropping the previewed tint.
            if (ColorPicker.Expanded)
            {
                isStartupComplete = false;
                previousStyle = StyleManager.Style;
            }
            else
            {
                if (!isStartupComplete)
                    StyleManager.ChangeStyle(previousStyle, Color.Empty);
            }
        }

        /// <summary>
        /// Handles the ColorPreview event of the color picker.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevComponents.DotNetBar.ColorPreviewEventArgs"/> instance containing the event data.</param>
        private void PreviewColorTint(object sender, ColorPreviewEventArgs e)
        {
            // Only the live tint changes here; nothing is saved until ApplyCustomColorTint runs.
            StyleManager.ColorTint = e.Color;
        }

        private void ApplyCustomColorTint(object sender, EventArgs e)
        {
            // The flag is set first, so the picker's closing handler keeps this tint instead of
            // reverting it.
            isStartupComplete = true;
            ColorPicker.CommandParameter = ColorPicker.SelectedColor;
            Settings.Default.CustomColorTint = ColorPicker.SelectedColor;                
            StyleManager.ChangeStyle(StyleManager.Style, ColorPicker.SelectedColor);
        }

        #endregion

        #region Methods - Docking

        public void SetDockPanelVisible(DockContainerItem item, bool visible)
        {
            BarUtilities.SetDockContainerVisible(item, visible);
            // Only a panel being shown is resized: under 100 px, a horizontal one gets height 250
            // and any other width 315. A vertical panel 40 px wide becomes 315, while one 150 px
            // wide stays.
            if (visible)
            {
                if (item.Orientation == eOrientation.Horizontal)
                {
                    if (item.Height < 100)
                        item.Height = 250;
                }
                else if (item.Width < 100)
                {
                    item.Width = 315;
                }
                item.Selected = true;
            }
        }



        private void OnAutoHideDisplay(object sender, AutoHideDisplayEventArgs e)
        {
            // The preview is shown only when DockContainer02 is the selected item of an auto-hide
            // bar; the active MDI child is cast to EditorFormBase.
            if ((sender as Bar).SelectedDockContainerItem == DockContainer02)
                if ((sender as Bar).AutoHide)
                    DockPanels.ShowPreview((EditorFormBase)ActiveMdiChild);
        }

        private void UpdateDockLayout(object sender, EventArgs e)
        {
            // Dev tools show while DockContainer02's bar floats, the theme item shows only while
            // it is docked, and the bar can be hidden only while docked.
            DockPanels.ShowDevTools = !(DockContainer02.ContainerControl as Bar).Docked;
            DockPanels.themeItem.Visible = !DockPanels.ShowDevTools;
            (DockContainer02.ContainerControl as Bar).CanHide = (DockContainer02.ContainerControl as Bar).Docked;

            eDockSide ds = (DockContainer01.ContainerControl as Bar).DockSide;
            // A top or bottom docking of DockContainer01's bar gives a Top split dock; left, right
            // or floating gives None.
            if (ds == DevComponents.DotNetBar.eDockSide.Top || ds == DevComponents.DotNetBar.eDockSide.Bottom)
                AutoRefreshEnabled.SetSplitDock(DockStyle.Top);
            else
                AutoRefreshEnabled.SetSplitDock(DockStyle.None);
        }

        private void RefreshOpenDocuments(object sender, EventArgs e)
        {
            // Each MDI child is cast to EditorFormBase. In Mode Two, source editors save to their
            // own path and content editors run page validation; both results are discarded.
            foreach (Form f in MdiChildren)
            {
                EditorFormBase window = (EditorFormBase)f;
                if (window is SourceEditorForm)
                {
                    if (window.Mode == Direction.Two)
                    {
                        bool b = (window as SourceEditorForm).SaveDocument((window as SourceEditorForm).FilePath);
                    }
                }
                else if (window is ContentElementEditorForm)
                {
                    if (window.Mode == Direction.Two)
                    {
                        bool b = (window as ContentElementEditorForm).IsPageValid();
                    }
                }

            }

            // The recent file is registered only when the current document's State is Two; the
            // ribbon state is refreshed either way.
            if (this.CurrentDocument.State == App.Resources.Anchor.Two)
            {
                this.RegisterRecentFile(sender, e);
            }
            UpdateRibbonState();
        }

        #endregion

        #region skyuser

        private void OnDockBarClosing(object sender, BarClosingEventArgs e)
        {
            // Every dock container item in the closing bar is hidden, and if DockContainer02 is
            // among them, AutoNavigateItem is unchecked to match.
            foreach (BaseItem workItem in (sender as Bar).Items)
            {
                if (workItem is DockContainerItem)
                {
                    workItem.Visible = false;
                    if (workItem == DockContainer02)
                        AutoNavigateItem.Checked = false;
                }
            }
        }


        #endregion



        #endregion

        #endregion
    }
}
