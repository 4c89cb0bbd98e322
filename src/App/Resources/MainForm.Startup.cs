/*
 * Sets up the main window when it loads, and only in the first running instance; any later
 * instance closes at once. Setup reads persisted settings and resource strings to fill in the
 * preview engine, keyboard shortcuts, file dialogs, FTP profile choice, the sample website, menus
 * and galleries, ribbon style, quick access toolbar, dock layout and window placement. The refresh
 * timer starts and the first-start flag is cleared only after all of that finishes. A failure
 * inside setup is reported, flags a startup error and closes the form. Anything that escapes the
 * outer try is handed to the error reporter together with the working locals, then rethrown.
 */
using DevComponents.DotNetBar;
using branolix.Common.Ftp;
using branolix.Common.Gui;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// The main form of the WebArchitect.
    /// </summary>
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Initialize

        private void OnMainFormLoad(object pSender, EventArgs pEventArgs)
        {
            // These locals are declared outside both try blocks so the outer catch can pass their
            // current values to the error reporter.
            int i = 0;
            string stringPath = "";
            Color color = default(Color);
            int intQatItems = 0;
            List<KeyValuePair<string, string>> li = null;
            KeyValuePair<string, string> kv = default(KeyValuePair<string, string>);
            Exception loadException = null;
            try
            {
                // A second instance closes right away, and the return skips all setup for a form
                // that is already closing.
                if (!singleInstance.First)
                {
                    Close();
                    return;
                }
                try
                {
                    // The stored integer setting is cast straight to PreviewBrowserEngine, so it
                    // has to equal one of that enum's values.
                    DockPanels.InitializeEngine(this, (PreviewBrowserEngine)Settings.Default.PreviewBrowserEngine);

                    // Each Keys combination, modifier flags OR'ed with a key code, is converted to
                    // eShortcut by its numeric value.
                    buttonItem014.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.S));
                    newTabButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.V));
                    openButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Shift | Keys.Back));
                    saveButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Shift | Keys.Delete));
                    newDocumentButton.Shortcuts.Add((eShortcut)(Keys.Shift | Keys.Tab));
                    cleanupButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Shift | Keys.O));
                    backupManager.editRemoteFileItem.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.O));
                    backupManager.bookmarkItem.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.B));
                    findButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Tab));
                    reloadButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Shift | Keys.Tab));
                    previewButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.C));
                    exportPdfButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.W));
                    closeTabButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.P));
                    newTabButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.V));
                    duplicateButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.R));
                    settingsButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Shift | Keys.F9));
                    bookmarkButton.Shortcuts.Add((eShortcut)(Keys.Shift | Keys.F9));
                    validateButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.L));
                    linkCheckButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.T));
                    stopButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.A));
                    backButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.I));
                    forwardButton.Shortcuts.Add((eShortcut)(Keys.Control | Keys.Alt | Keys.D));

                    // Localized text is applied before the menus and galleries below are built.
                    ApplyLocalizedText(Thread.CurrentThread.CurrentUICulture);

                    // All six dock areas start hidden, but a saved window layout restored further
                    // down can make them visible again.
                    SetDockPanelVisible(dockPanelItem, false);
                    SetDockPanelVisible(SidePanelItem, false);
                    SetDockPanelVisible(DockContainer02, false);
                    SetDockPanelVisible(dockContainerItem, false);
                    SetDockPanelVisible(DockContainer01, false);
                    SetDockPanelVisible(dockContainer03, false);

                    Ribbon.QatFrequentCommands.Add(actionButton);
                    Ribbon.QatFrequentCommands.Add(redoButton);
                    Ribbon.QatFrequentCommands.Add(quickPrintButton);

                    // Open and Save As share one filter, built by replacing "|*.htm" in the
                    // resource filter with the configured web file pattern. Only the open dialog
                    // then gets an extra entry appended.
                    OpenFileDialog.Filter = SaveAsDialog.Filter = ImageResources.strFilterDialogString.Replace("|*.htm", Settings.Default.WebFileTypeFilter);
                    OpenFileDialog.Filter += StringTable.ReadString(210278);

                    // -1 means no profile is selected. It stays -1 when no profiles are stored or
                    // no name matches. The break keeps the first match, so profiles A, B, A with
                    // saved name A give index 0.
                    Ftp.SelectedProfileIndex = -1;
                    if (Settings.Default.FtpProfiles != string.Empty)
                    {
                        Ftp.LoadProfiles(Settings.Default.FtpProfiles);
                        for (i = 0; i < Ftp.Profiles.Count; i++)
                        {
                            FtpProfile profile = Ftp.Profiles[i];
                            if (profile.ProfileName == Settings.Default.FtpProfile)
                            {
                                Ftp.SelectedProfileIndex = i;
                                break;
                            }
                        }
                    }
                    AutoRefreshEnabled.FtpHost = this;

                    colorPicker.SelectedColor = Settings.Default.SelectedColor;
                    ColorPickerForm2.LoadColorHistory();

                    // Sample website path is AppData\<name>\<name><ext>. It is copied only when
                    // missing under AppData and present under the application directory.
                    CreateSnippetFolders();
                    //add SampleWebsite correctly if not done before
                    if (!File.Exists(Path.Combine(AppDataDirectory, ImageResources.strSampleWebsite + @"\" + ImageResources.strSampleWebsite + StringTable.ReadString(9083))))
                    {
                        if (File.Exists(Path.Combine(ApplicationDirectory, ImageResources.strSampleWebsite + @"\" + ImageResources.strSampleWebsite + StringTable.ReadString(9083))))
                        {
                            CopySampleWebsite();
                        }
                    }
                    // On first start the MRU project list is replaced by the single entry
                    // "name|path", and only if the sample project file exists.
                    if (Settings.Default.FirstStart)
                    {
                        stringPath = Path.Combine(AppDataDirectory, ImageResources.strSampleWebsite + @"\" + ImageResources.strSampleWebsite + StringTable.ReadString(9083));
                        if (File.Exists(stringPath))
                        {
                            Settings.Default.MruProjectsList = ImageResources.strSampleWebsite + "|" + stringPath;
                        }
                    }

                    RebuildWorkspaceMenu();
                    GalleryTemplateLoader.LoadGalleryTemplates(bookmarkGallery);
                    Options.LoadFromXml(Settings.Default.Bookmarks);

                    LoadRibbonFromXml(MainRibbonBar);
            
                    SelectItemsByTags(Settings.Default.TagPaletteMruList);

                    // HtmlStandard 4 checks only line numbers and 5 only rulers. Any other value
                    // checks both. The handler then runs once with the line-numbers item as sender
                    // so the menu matches.
                    if (Settings.Default.HtmlStandard == 4)
                    {
                        ShowLineNumbersItem.Checked = true;
                        ShowRulersItem.Checked = false;
                    }
                    else if (Settings.Default.HtmlStandard == 5)
                    {
                        ShowLineNumbersItem.Checked = false;
                        ShowRulersItem.Checked = true;
                    }
                    else
                    {
                        ShowLineNumbersItem.Checked = true;
                        ShowRulersItem.Checked = true;
                    }
                    ApplyHtmlStandardMenu(ShowLineNumbersItem, EventArgs.Empty);

                    RebuildUserTags(ReloadButton);
                    PopulateCharGallery(gallery);
                    LoadCssComboBox(zoomComboItem);
                    LoadLinksMenu(connectItem);
                    LoadToolsMenu(layoutButton);
                    LoadTagsFromXml();
                    PopulateFrameworkMenu(fallbackGallery);

                    // An empty resource string skips the optional file. Otherwise the path is
                    // plain string concatenation, so the resource value must begin with its own
                    // separator.
                    if (StringTable.ReadString(210398) != string.Empty) LoadMenuFromXml(ApplicationDirectory + StringTable.ReadString(210398));
                    if (StringTable.ReadString(210445) != string.Empty) scriptRunner.LoadTemplateMenu(ApplicationDirectory + StringTable.ReadString(210445));

                    CopySubItems(exportHtmlButton, splitViewButton);
                    CopySubItems(printButton, zoomButton);
                    CopySubItems(viewSourceButton, snapshotButton);

                    //RibbonControl Stuff
                    branolix.Common.Helper.CalcDefaultRibbonHeight(Ribbon);
                    // defaultLayout is captured before a saved layout is applied below, so it
                    // holds the layout the form was built with.
                    Ribbon.SelectedRibbonTabItem = DefaultTab;
                    defaultLayout = barManager.LayoutDefinition;
                    // The custom tint is read before ApplyStyle and applied after it, so it sits
                    // on top of the chosen style. Transparent means no custom tint.
                    color = Settings.Default.CustomColorTint;
                    // Schemes 3, 4, 5 and 7 to 10 map to their own styles. Every other value,
                    // including 0 to 2 and 6, falls back to Office2010Blue.
                    switch (Settings.Default.ColorScheme)
                    {
                        case 3: ApplyStyle(eStyle.VisualStudio2010Blue); break;
                        case 4: ApplyStyle(eStyle.Office2010Silver); break;
                        case 5: ApplyStyle(eStyle.Windows7Blue); break;
                        case 7: ApplyStyle(eStyle.Office2010Black); break;
                        case 8: ApplyStyle(eStyle.Metro); break;
                        case 9: ApplyStyle(eStyle.VisualStudio2012Dark); break;
                        case 10: ApplyStyle(eStyle.VisualStudio2012Light); break;
                        default: ApplyStyle(eStyle.Office2010Blue); break;
                    }

                    if (color != Color.Transparent)
                    {
                        StyleManager.ColorTint = color;
                        Settings.Default.CustomColorTint = color;
                    }

                    // A saved toolbar layout is restored as is. Without one, items named
                    // "rcgItem…" are removed and two default buttons are added.
                    if (Settings.Default.QatLayoutDefintion != string.Empty)
                    {
                        Ribbon.QatLayout = Settings.Default.QatLayoutDefintion;
                    }
                    else
                    {
                        // The loop runs backwards so removing an item does not shift the indices
                        // still to be visited.
                        for (intQatItems = Ribbon.QuickToolbarItems.Count - 1; intQatItems >= 0; intQatItems--)
                        {
                            if (Ribbon.QuickToolbarItems[intQatItems].Name.StartsWith("rcgItem"))
                            {
                                Ribbon.RemoveItemFromQuickAccessToolbar(Ribbon.QuickToolbarItems[intQatItems]);
                            }
                        }
                        Ribbon.AddItemToQuickAccessToolbar(quickPrintButton);
                        Ribbon.AddItemToQuickAccessToolbar(actionButton);
                    }
                    // The ribbon stays collapsed when the minimized setting is true. The
                    // down-arrow image marks that collapsed state on the toggle button.
                    Ribbon.Expanded = !branolix.Webarchitect.Properties.Settings.Default.RibbonMinimized;
                    if (!Ribbon.Expanded)
                    {
                        RibbonToggleButton.Image = ImageResources.arrow_down;
                    }

                    // After the saved layout is applied, the auto-navigate check mark is synced to
                    // whatever visibility that layout gave DockContainer02.
                    if (branolix.Webarchitect.Properties.Settings.Default.WindowLayoutDefinition != string.Empty)
                    {
                        barManager.LayoutDefinition = branolix.Webarchitect.Properties.Settings.Default.WindowLayoutDefinition;
                        AutoNavigateItem.Checked = DockContainer02.Visible;
                    }

                    ApplySettings();

                    //first create the online help filename
                    if (!File.Exists(branolix.Webarchitect.Properties.Settings.Default.OnlineHelpHtml))
                    {
                        li = GetSampleProjects("https://srsh.de");
                        if (li.Count > 0)
                        {
                            foreach (KeyValuePair<string, string> item in li)
                            {
                                if (item.Value.Contains("onlinehelp/" + System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() + "/default.html"))
                                {
                                    Settings.Default.OnlineHelpHtml = item.Key;
                                    break;
                                }
                            }
                        }
                    }
                    // For a maximized window, the saved position is used only if X is below the
                    // virtual screen width minus 32 and Y below its height minus 32. With a
                    // 1920-wide virtual screen, an X of 1900 is rejected and the default location
                    // stays.
                    if (branolix.Webarchitect.Properties.Settings.Default.WindowState == FormWindowState.Maximized)
                    {
                        if (branolix.Webarchitect.Properties.Settings.Default.WindowPosition.X < SystemInformation.VirtualScreen.Width - 32)
                        {
                            if (branolix.Webarchitect.Properties.Settings.Default.WindowPosition.Y < SystemInformation.VirtualScreen.Height - 32)
                                Location = branolix.Webarchitect.Properties.Settings.Default.WindowPosition;
                        }
                    }
                    else
                    {
                        // For any other state, the saved top-left point must lie inside the
                        // virtual screen rectangle to be used.
                        Rectangle visiblerect = SystemInformation.VirtualScreen;
                        if (visiblerect.Contains(branolix.Webarchitect.Properties.Settings.Default.WindowPosition))
                        {
                            Location = branolix.Webarchitect.Properties.Settings.Default.WindowPosition;
                        }
                    }

                    // Size is set before WindowState. A maximized or minimized window therefore
                    // gets 900×800 as its size, while a normal window gets its saved size.
                    if (Settings.Default.WindowState != FormWindowState.Normal)
                    {
                        Size = new Size(900, 800);
                    }
                    else
                    {
                        Size = Settings.Default.WindowSize;
                    }
                    WindowState = Settings.Default.WindowState;

                    progressBox.Visible = false;
                    // The tab strip stays hidden until an MDI child exists.
                    if (MdiChildren.Length == 0)
                    {
                        tabStrip.Visible = false;
                    }

                    if (alphaForm != null)
                    {
                        alphaForm.Close();
                    }
                    // The timer is enabled only at the end, after all the state it may touch has
                    // been set up.
                    refreshTimer.Enabled = true;

                    // The persisted FirstStart flag is cleared, and firstStartDone records for
                    // this session that first-start handling has run.
                    if (Settings.Default.FirstStart)
                    {
                        Settings.Default.FirstStart = false;
                        firstStartDone = true;
                    }
                }
                catch (Exception pException)
                {
                    // A failure in setup is kept, reported with a localized message, and marked in
                    // hasStartupError before the form closes. Nothing is rethrown here.
                    loadException = pException;
                    ReportMessage(StringTable.ReadString(210511), loadException);
                    hasStartupError = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // log this exception
                ErrorReporter.MyErrorHandler(ex, this, pSender, pEventArgs, i, stringPath, color, intQatItems, li, kv, loadException);
                // The bare throw rethrows while keeping the original stack trace, after the locals
                // above have been handed to the error reporter.
                throw;
            }
        }

        #endregion Initialize

    }
}
