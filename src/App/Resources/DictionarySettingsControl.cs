/*
 * A WinForms user control that shows the application's settings on a tabbed DotNetBar panel and
 * hands changes back to the owning MainForm. The constructor builds the controls and subscribes to
 * the shared Settings.Default instance for property-change and saving events. Callers can pick a
 * tab by the string in its Tag, either through SelectedTabName or through SelectTabByName, which
 * first shows the owner's backstage recent tab. ValidatePreviewServer turns off web-server preview
 * when its URL or folder is unusable, then saves, records the current tab index and asks the owner
 * to save and apply. OwnerControl must be assigned before either of those two methods runs, and
 * every failure in the public members is reported through ErrorReporter and then rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using branolix.Webarchitect.Properties;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Resources
{
    public partial class DictionarySettingsControl : UserControl
    {
        private bool suppressChangeEvents = false;
        /// <summary>
        /// Set to true by the SelectedTabName setter when a tab's Tag matches the requested name;
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool tabMatched = false;
        /// <summary>
        /// Static, so the tab index written by ValidatePreviewServer is shared by every instance
        /// and outlives any single control.
        /// </summary>
        private static int savedTabIndex = 0;
        /// <summary>
        /// Backing field for IsReady; it starts false.
        /// </summary>
        private bool isReady;
        /// <summary>
        /// Public and static, so its value is shared by every instance of this control.
        /// </summary>
        public static bool EditorLaunched;
        /// <summary>
        /// The form that ValidatePreviewServer and SelectTabByName call into; while it is null,
        /// those calls throw NullReferenceException, which is reported and rethrown.
        /// </summary>
        public MainForm OwnerControl;

        /// <summary>
        /// Designer-managed container for the non-visual components created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel webServerLink;
        private System.Windows.Forms.FolderBrowserDialog webFolderBrowser;
        private System.Windows.Forms.OpenFileDialog previewFileDialog;
        private System.Windows.Forms.FontDialog fontPicker;
        private System.Windows.Forms.OpenFileDialog templateFileDialog;
        private System.Windows.Forms.FolderBrowserDialog exportFolderBrowser;
        private System.Windows.Forms.ErrorProvider validationErrors;
        private System.Windows.Forms.OpenFileDialog importFileDialog;
        private DevComponents.DotNetBar.SuperTabControl mainTabs;
        private DevComponents.DotNetBar.SuperTabControlPanel generalPanel;
        private DevComponents.DotNetBar.ItemPanel ribbonPanel;
        private DevComponents.DotNetBar.ButtonItem openButton;
        private DevComponents.DotNetBar.ButtonItem saveButton;
        private DevComponents.DotNetBar.ButtonItem resetButton;
        private DevComponents.DotNetBar.ButtonItem browseButton;
        private DevComponents.DotNetBar.LabelX titleLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX webFolderBox;
        private DevComponents.DotNetBar.Controls.ListViewEx pageList;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader pathColumn;
        private DevComponents.DotNetBar.LabelX pagesLabel;
        private DevComponents.DotNetBar.SuperTabItem generalTab;
        private DevComponents.DotNetBar.SuperTabControlPanel advancedPanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX autoRefreshCheck;
        private DevComponents.DotNetBar.LabelX urlLabel;
        private DevComponents.DotNetBar.LabelX portLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX urlBox;
        private DevComponents.DotNetBar.Controls.TextBoxX portBox;
        private DevComponents.DotNetBar.LabelX folderLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX timeoutBox;
        private DevComponents.DotNetBar.SuperTabItem advancedTab;
        private DevComponents.DotNetBar.SuperTabControlPanel serverPanel;
        private DevComponents.DotNetBar.LabelX hostLabel;
        private DevComponents.DotNetBar.LabelX userLabel;
        private DevComponents.DotNetBar.LabelX passwordLabel;
        private DevComponents.DotNetBar.LabelX domainLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX hostBox;
        private DevComponents.DotNetBar.LabelX dirLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX userBox;
        private DevComponents.DotNetBar.Controls.TextBoxX passwordBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx browserCombo;
        private DevComponents.DotNetBar.Controls.TextBoxX domainBox;
        private DevComponents.DotNetBar.LabelX browserLabel;
        private DevComponents.DotNetBar.LabelX delayLabel;
        private DevComponents.DotNetBar.LabelX encodingLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX encodingBox;
        private DevComponents.DotNetBar.LabelX cacheLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheCheck;
        private DevComponents.DotNetBar.LabelX proxyLabel;
        private DevComponents.DotNetBar.LabelX proxyHostLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX proxyCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX secureCheck;
        private DevComponents.DotNetBar.SuperTabItem proxyTab;
        private DevComponents.DotNetBar.SuperTabControlPanel proxyPanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX proxyEnabledCheck;
        private DevComponents.DotNetBar.Controls.TextBoxX proxyUserBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX bypassCheck;
        private DevComponents.DotNetBar.Controls.TextBoxX bypassBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX logCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX verboseCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX debugCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX traceCheck;
        private DevComponents.DotNetBar.SuperTabItem logTab;
        private DevComponents.DotNetBar.SuperTabControlPanel logPanel;
        private DevComponents.DotNetBar.SuperTabItem cacheTab;
        private DevComponents.DotNetBar.SuperTabControlPanel cachePanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheEnabledCheck;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cacheSizeCombo;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheAutoCheck;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cacheModeCombo;
        private DevComponents.Editors.ComboItem modeFullItem;
        private DevComponents.Editors.ComboItem modeLiteItem;
        private DevComponents.Editors.ComboItem modeNoneItem;
        private DevComponents.DotNetBar.LabelX cacheModeLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheCompressCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheEncryptCheck;
        private DevComponents.DotNetBar.LabelX cacheSizeLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheSyncCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheWarmCheck;
        private DevComponents.DotNetBar.SuperTabItem themeTab;
        private DevComponents.DotNetBar.SuperTabControlPanel themePanel;
        private DevComponents.DotNetBar.SuperTabItem layoutTab;
        private DevComponents.DotNetBar.SuperTabControlPanel layoutPanel;
        private DevComponents.DotNetBar.LabelX fontLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx fontCombo;
        private DevComponents.Editors.ComboItem fontSmallItem;
        private DevComponents.Editors.ComboItem fontMediumItem;
        private DevComponents.Editors.ComboItem fontLargeItem;
        private DevComponents.Editors.ComboItem fontHugeItem;
        private DevComponents.Editors.ComboItem themeLightItem;
        private DevComponents.Editors.ComboItem themeDarkItem;
        private DevComponents.Editors.ComboItem themeBlueItem;
        private DevComponents.Editors.IntegerInput columnsInput;
        private DevComponents.DotNetBar.LabelX columnsLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx sortCombo;
        private DevComponents.Editors.ComboItem sortNameItem;
        private DevComponents.Editors.ComboItem sortDateItem;
        private DevComponents.Editors.ComboItem sortSizeItem;
        private DevComponents.Editors.ComboItem sortTypeItem;
        private DevComponents.Editors.ComboItem sortPathItem;
        private DevComponents.Editors.ComboItem sortAuthorItem;
        private DevComponents.Editors.ComboItem sortOwnerItem;
        private DevComponents.Editors.ComboItem sortStatusItem;
        private DevComponents.Editors.ComboItem sortCountItem;
        private DevComponents.Editors.ComboItem sortRankItem;
        private DevComponents.Editors.ComboItem sortNoneItem;
        private DevComponents.DotNetBar.LabelX sortLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx languageCombo;
        private DevComponents.Editors.ComboItem langEnglishItem;
        private DevComponents.Editors.ComboItem langGermanItem;
        private DevComponents.Editors.ComboItem langFrenchItem;
        private DevComponents.Editors.ComboItem langSpanishItem;
        private DevComponents.Editors.ComboItem langItalianItem;
        private DevComponents.Editors.ComboItem langDutchItem;
        private DevComponents.Editors.ComboItem langPolishItem;
        private DevComponents.Editors.ComboItem langJapaneseItem;
        private DevComponents.Editors.ComboItem langChineseItem;
        private DevComponents.Editors.ComboItem langRussianItem;
        private DevComponents.DotNetBar.LabelX languageLabel;
        private DevComponents.DotNetBar.LabelX sizeLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX widthBox;
        private DevComponents.DotNetBar.Controls.TextBoxX heightBox;
        private DevComponents.DotNetBar.LabelX widthLabel;
        private DevComponents.DotNetBar.LabelX heightLabel;
        private DevComponents.DotNetBar.LabelX marginLabel;
        private DevComponents.DotNetBar.SuperTabItem miscTab;
        private DevComponents.DotNetBar.Controls.CheckBoxX miscEnabledCheck;
        private DevComponents.DotNetBar.LabelX miscLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx miscCombo;
        private DevComponents.DotNetBar.Controls.CheckBoxX miscFlagCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX miscOptionCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX miscHiddenCheck;
        private DevComponents.DotNetBar.LabelX timeoutLabel;
        private DevComponents.Editors.IntegerInput timeoutInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX retryCheck;
        private DevComponents.DotNetBar.ButtonX testButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX warnCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX confirmCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX notifyCheck;
        private DevComponents.DotNetBar.LabelX retryLabel;
        private DevComponents.Editors.IntegerInput retryCountInput;
        private DevComponents.DotNetBar.Controls.CheckBoxX autoSaveCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX keepBackupCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX showHiddenCheck;
        private DevComponents.DotNetBar.ButtonItem exportButton;
        private DevComponents.DotNetBar.ButtonItem importButton;
        private DevComponents.DotNetBar.SuperTabControlPanel miscPanel;
        private DevComponents.DotNetBar.SuperTabItem shortcutsTab;
        private DevComponents.DotNetBar.LabelX shortcutsLabel;
        private DevComponents.DotNetBar.LabelX shortcutKeyLabel;
        private DevComponents.DotNetBar.ButtonX applyButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.ButtonX okButton;
        private System.Windows.Forms.OpenFileDialog dictionaryFileDialog;
        private DevComponents.DotNetBar.LabelX statusLabel;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.ListBox dictionaryListBox;
        private DevComponents.DotNetBar.LabelX errorLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX filterBox;
        private DevComponents.DotNetBar.Controls.TextBoxX searchBox;
        private DevComponents.DotNetBar.LabelX searchLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX caseSensitiveCheck;
        private DevComponents.DotNetBar.LabelX caseLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx extensionComboBox;
        private DevComponents.DotNetBar.ButtonX scopeButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX recursiveCheck;
        private DevComponents.DotNetBar.ButtonX resetScopeButton;
        private DevComponents.DotNetBar.LabelX scopeLabel;
        private DevComponents.DotNetBar.LabelX filterLabel;
        private DevComponents.DotNetBar.LabelX tagsLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX aliasBox;
        private DevComponents.DotNetBar.Controls.TextBoxX pathBox;
        private DevComponents.DotNetBar.Controls.TextBoxX nameBox;
        private DevComponents.DotNetBar.LabelX nameLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX descriptionBox;
        private DevComponents.DotNetBar.Controls.TextBoxX noteBox;
        private DevComponents.DotNetBar.LabelX noteLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX folderTextBox;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevComponents.DotNetBar.Controls.CheckBoxX parallelCheck;
        private DevComponents.Editors.IntegerInput threadsInput;
        private DevComponents.DotNetBar.LabelX threadsLabel;
        private DevComponents.DotNetBar.LabelX priorityLabel;
        private DevComponents.DotNetBar.LabelX queueLabel;
        private DevComponents.DotNetBar.ButtonX queueButton;
        private DevComponents.DotNetBar.LabelX queueStatusLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX queueEnabledCheck;
        private DevComponents.DotNetBar.Controls.TextBoxX queueNameBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX queueAutoCheck;
        private System.Windows.Forms.LinkLabel helpLink;
        private DevComponents.Editors.IntegerInput maxItemsInput;
        private DevComponents.DotNetBar.ButtonX closeButton;
        private DevComponents.DotNetBar.LabelX closeLabel;
        private DevComponents.DotNetBar.ButtonItem helpButton;
        private DevComponents.DotNetBar.ButtonItem aboutButton;
        private DevComponents.DotNetBar.ButtonItem undoButton;
        private DevComponents.DotNetBar.ButtonItem redoButton;
        private DevComponents.DotNetBar.ButtonItem copyButton;
        private DevComponents.DotNetBar.ButtonItem pasteButton;
        private DevComponents.DotNetBar.ButtonItem cutButton;
        private DevComponents.DotNetBar.ButtonItem deleteButton;
        private DevComponents.DotNetBar.ButtonItem renameButton;
        private DevComponents.DotNetBar.ItemContainer fileMenuContainer;
        private DevComponents.DotNetBar.ItemContainer editMenuContainer;
        private DevComponents.DotNetBar.ItemContainer viewMenuContainer;
        private DevComponents.DotNetBar.Controls.CheckBoxX gridCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX snapCheck;
        private DevComponents.DotNetBar.ItemContainer colorMenuContainer;
        private DevComponents.DotNetBar.ColorPickerDropDown cssColorPicker;
        private DevComponents.DotNetBar.ItemContainer backgroundMenuContainer;
        private DevComponents.DotNetBar.ColorPickerDropDown backgroundColorPicker;
        private DevComponents.DotNetBar.ItemContainer borderMenuContainer;
        private DevComponents.DotNetBar.ColorPickerDropDown borderColorPicker;
        private DevComponents.DotNetBar.ItemContainer highlightMenuContainer;
        private DevComponents.DotNetBar.ColorPickerDropDown highlightColorPicker;
        private DevComponents.DotNetBar.ButtonX refreshButton;
        private DevComponents.DotNetBar.LabelX refreshLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX refreshEnabledCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX refreshAutoCheck;
        private ColorSwatchPicker dividersColorPicker;
        private DevComponents.DotNetBar.Controls.CheckBoxX selectAllCheck;
        private DevComponents.DotNetBar.ButtonX clearButton;
        private DevComponents.DotNetBar.Controls.TextBoxX commentBox;
        private DevComponents.DotNetBar.LabelX commentLabel;
        private System.Windows.Forms.LinkLabel docsLink;
        private ColorSwatchPicker secondarySelector;
        private DevComponents.DotNetBar.LabelX footerLabel;

        /// <summary>
        /// Read-only view of isReady for callers outside the control.
        /// </summary>
        public bool IsReady
        {
            get
            {
                return isReady;
            }
        }

        /// <summary>
        /// Identifies tabs by the string form of each SuperTabItem's Tag rather than by index or
        /// caption, so the getter and setter only agree when every tab carries a Tag.
        /// </summary>
        public string SelectedTabName
        {
            get
            {
                try
                {
                    // With no selected tab or a selected tab whose Tag is null, this throws
                    // NullReferenceException, which the catch below reports and rethrows.
                    return mainTabs.SelectedTab.Tag.ToString();
                }
                catch (Exception ex)
                {
                    ErrorReporter.Handle(ex, this);
                    // A bare throw rethrows the same exception with its stack trace intact, so
                    // callers still see the failure after it has been reported.
                    throw;
                }
            }
            // Scans mainTabs.Tabs in order and selects the first tab whose Tag string equals
            // value. For example, with tabs tagged "general" and "advanced", setting "advanced"
            // selects the second one. When nothing matches, the current selection and tabMatched
            // are left unchanged and no exception is raised.
            set
            {
                // Declared outside the try so the catch can hand the last tab examined to the
                // error reporter along with the requested name.
                DevComponents.DotNetBar.SuperTabItem tabItem = null;
                try
                {
                    foreach (DevComponents.DotNetBar.SuperTabItem item in mainTabs.Tabs)
                    {
                        tabItem = item;
                        // String == is an ordinal, case-sensitive comparison, so "Advanced" does
                        // not match a tab tagged "advanced". A tab whose Tag is null throws here
                        // before any later tab is checked.
                        if (tabItem.Tag.ToString() == value) 
                        {
                            mainTabs.SelectedTab = tabItem;
                            tabMatched = true;
                            // Stops at the first match, so when two tabs share a Tag only the
                            // earlier one can ever be selected this way.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Passes the requested name and the tab being examined when the failure
                    // happened, which is null if the exception came before the loop reached any
                    // tab.
                    ErrorReporter.ReportDialogError(ex, this, value, tabItem);
                    throw;
                }
            }
        }

        /// <summary>
        /// The controls must exist before the settings handlers are attached, because a settings
        /// event may arrive as soon as the subscription is made.
        /// </summary>
        public DictionarySettingsControl()
        {
            InitializeComponent();

            // Settings.Default is a single shared instance, so these handlers fire for changes and
            // saves made anywhere in the application, not only from this control.
            Settings.Default.PropertyChanged += HandleParentPropertyChanged;
            Settings.Default.SettingsSaving += HandleParentClosing;
        }

        /// <summary>
        /// Order matters here: the preview flag is corrected first, the settings are saved next,
        /// the tab index is recorded, and only then does the owner save and apply. Doing it in this
        /// order means the owner never applies a configuration that still has preview enabled
        /// against an unusable server.
        /// </summary>
        public void ValidatePreviewServer()
        {
            try
            {
                if (Settings.Default.WebServerPreviewUrl == String.Empty || !Directory.Exists(Settings.Default.WebServerPreviewWebFolder))
                {
                    // Only ever clears the flag; when both checks pass, the existing value is left
                    // as it was rather than being set to true.
                    Settings.Default.UseWebServerForPreview = false;    
                }
                             
                // Runs after the flag correction so that the saved state already includes the
                // disabled preview.
                SaveSettings();

                // Stored in the static field so the chosen tab index remains available after this
                // control instance is gone.
                savedTabIndex = mainTabs.SelectedTabIndex;

                // The owner saves before it applies, so ApplySettings works from the values that
                // have just been persisted.
                OwnerControl.SaveSettings();
                OwnerControl.ApplySettings();
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex, this);
                // Rethrows after reporting, so a failure at any step leaves the later steps unrun
                // and the caller still sees the exception.
                throw;
            }
        }

        /// <summary>
        /// Shows the owner's backstage recent tab before selecting a settings tab, so it fails
        /// early when OwnerControl has not been assigned. An empty name leaves the current tab as
        /// it is. A null name is not equal to string.Empty, so it goes on to the setter, where it
        /// normally matches no tab.
        /// </summary>
        public void SelectTabByName(string tabName)
        {
            try
            {
                OwnerControl.ShowBackstageRecentTab();

                if (tabName != string.Empty)
                {
                    // Uses the property setter, so its first-match, case-sensitive rule applies,
                    // and an unknown name silently leaves the selection unchanged.
                    SelectedTabName = tabName;
                }
            }
            catch (Exception ex)
            {
                // Reports the requested tab name along with the exception before rethrowing,
                // whether the failure came from the owner call or from the tab scan.
                ErrorReporter.ReportDisposeError(ex, this, tabName);
                throw;
            }
        }
    }
}
