/*
 * Hosts a web preview user control that can show pages through Internet Explorer, Gecko or WebKit
 * browser controls, framed by DotNetBar toolbars, menus and an address bar. The constructor builds
 * the designer controls, derives screen measures from ScreenDpi, fills a bookmark submenu from
 * prev-addresses.xml in the application directory, and seeds the URL history from saved settings.
 * Most public properties are thin wrappers over the Checked or Visible state of toolbar items, so
 * their values live in the UI rather than in fields. Engine changes go through InitializeEngine,
 * and script-error suppression reaches the browser only while the IE engine is active.
 */
namespace App.Resources
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Drawing;

    using DevComponents.DotNetBar;

    using branolix.Webarchitect;


    public partial class PreviewPanel : UserControl
    {
        private const string PreviewFolderName = "mwa_preview";
        private const string ArchiveExtension = ".mwabak";
        private const int DefaultFontDpi = 88;

        /// <summary>
        /// Engine currently shown in the preview area; the Engine getter returns it and
        /// ScriptErrorsSuppressed checks it.
        /// </summary>
        private PreviewBrowserEngine activeEngine;
        private bool initialized;
        private System.Windows.Forms.WebBrowser ieBrowser;
        private Gecko.GeckoWebBrowser geckoBrowser;
        private WebKit.WebKitBrowser webKitBrowser;
        /// <summary>
        /// Reported by IsLoaded, so it tells callers whether the Gecko control is usable rather
        /// than whether a page has loaded.
        /// </summary>
        private bool geckoAvailable;
        /// <summary>
        /// Exposed read-only through IsBusy; nothing in this part of the class changes it.
        /// </summary>
        private bool isBusy;
        private bool isAutoRefresh;
        /// <summary>
        /// Backing value of EngineInitialized; while true the engine combo box is disabled and the
        /// spinner runs.
        /// </summary>
        private bool isRunning;
        private EditorFormBase activeDocument;
        private MainForm mainForm;
        /// <summary>
        /// Holds whatever CurrentUrl stores, after its trailing-character trimming.
        /// </summary>
        private string webServerRoot;
        private string localRoot;
        private int lastWidth;
        private int lastHeight;
        private Font smallFont;
        private int previewWidth;
        private int previewHeight;
        private int screenDpi;
        /// <summary>
        /// Screen resolution converted from dots per inch to dots per centimetre, rounded to a
        /// whole number.
        /// </summary>
        private int pixelsPerCm;
        private bool isDragging;
        /// <summary>
        /// Remembered even when the active engine is not IE, so the value can be read back through
        /// ScriptErrorsSuppressed.
        /// </summary>
        private bool scriptErrorsSuppressed;
        private string statusText;
        private PointerEventHandler history;
        private System.ComponentModel.IContainer components;
        private PanelEx mainPanel;
        private PanelEx previewPanel;
        private Bar mainBar;
        private ButtonItem backButton;
        private ButtonItem forwardButton;
        private ButtonItem refreshButton;
        private ButtonItem externalBrowserItem;
        private ButtonItem backItem;
        private ButtonItem autoCenterItem;
        private ButtonItem printButton;
        private ButtonItem forwardItem;
        private ButtonItem zoomOutButton;
        private ButtonItem zoomResetButton;
        private ButtonItem settingsButton;
        private ItemContainer addressContainer;
        private ButtonItem applyOptionItem;
        private ComboBoxItem engineComboBox;
        private DevComponents.Editors.ComboItem ieEngineItem;
        private DevComponents.Editors.ComboItem geckoEngineItem;
        private PanelEx addressPanel;
        private PanelEx browserPanel;
        private LabelItem compatModeLabel;
        private ItemContainer viewContainer;
        private ItemContainer historyContainer;
        private LabelItem historyLabel;
        private ItemContainer bookmarkContainer;
        private TextBoxItem urlTextBox;
        private ButtonItem goUrlButton;
        private LabelItem titleLabel;
        private ItemContainer toolsContainer;
        private TextBoxItem searchTextBox;
        private ButtonItem homeButton;
        private ButtonItem devToolsItem;
        private ButtonItem cssPreviewItem;
        private ButtonItem geckoEngineItem2;
        private System.Windows.Forms.Timer progressTimer;
        private PanelEx leftPanel;
        private LabelItem versionLabel;
        private LabelItem footerLabel;
        private ScrollablePanel navigator;
        private ButtonItem openFileButton;
        private ButtonItem saveFileButton;
        private ButtonItem copyButton;
        private ButtonItem pasteButton;
        private ButtonItem selectAllButton;
        private ButtonItem findButton;
        private ColorPickerDropDown borderColorPicker;
        private ButtonItem followDocumentItem;
        public ButtonItem themeItem;
        private DevComponents.Editors.ComboItem webKitEngineItem;
        private DevComponents.Editors.ComboItem autoEngineItem;
        private CircularProgressItem loadingSpinner;
        private ContextMenuBar contextMenu;
        private ButtonItem contextCopyItem;
        private LabelItem contextLabel;
        private ButtonItem contextOpenItem;
        private ButtonItem contextSaveItem;
        private ButtonItem contextPrintItem;
        private System.Windows.Forms.ToolTip toolTip;
        private ButtonItem reloadItem;
        /// <summary>
        /// Public so other forms can start or stop the load timer directly.
        /// </summary>
        public System.Windows.Forms.Timer LoadTimer;
        public CheckBoxItem autoRefreshItem;
        private Bar addressBar;
        private LabelItem addressLabel;
        private ButtonItem showAddressBarItem;
        private ButtonItem bookmarkItem;
        private ButtonItem historyItem;
        private ButtonItem downloadItem;
        private ButtonItem zoomItem;
        private ButtonItem fontItem;
        private ButtonItem printPreviewItem;
        private LabelItem pageInfoLabel;
        private ButtonItem aboutItem;
        private ButtonItem exitItem;
        private FramePanel browserPane;
        private Bar historyBar;
        private ButtonItem fallbackButton;
        private ButtonItem autoPreviewItem;
        private ButtonItem printItem;
        private ButtonItem zoomMenuItem;
        private LabelItem statusTextLabel;
        private LabelItem urlLabel;
        private ButtonItem favoriteItem;
        private ButtonItem addFavoriteItem;
        private ButtonItem copyItem;
        private LabelItem messageLabel;
        private ItemContainer favoritesContainer;
        private TextBoxItem selectedTextBox;
        private ButtonItem historyMenu;
        private ButtonItem historyClearItem;
        private ComboBoxItem engineSelector;

        #region ---- dllimports ---
        /// <summary>
        /// Library name shared by the wininet imports below.
        /// </summary>
        const string WININET_LIB = "wininet";

        /// <summary>
        /// C# implementation of the Windows wininet function: DeleteUrlCacheEntry()
        /// </summary>
        /// <param name="lpszUrlName">
        /// Pointer to a null-terminated string that specifies the name of the cache entry for which information is being returned.
        /// </param>
        /// <returns>
        /// returns true if  succesfull,
        /// otherwise false
        /// </returns>
        [DllImport(WININET_LIB, EntryPoint = "DeleteUrlCacheEntry", SetLastError = true)]
        public static extern bool DeleteUrlCacheEntry(string lpszUrlName);

        #region unmanaged loader code

        /// <summary>
        /// Returns a module handle, or IntPtr.Zero on failure; a non-zero handle must be released
        /// with FreeLibrary.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryEx")]
        private static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hReservedNull, uint dwFlags);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        public static extern bool FreeLibrary(IntPtr hModule);
        #endregion

        #region device context

        /// <summary>
        /// A device context created here must be released with DeleteDC; GetDeviceCaps reads one
        /// capability from it by index.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, EntryPoint = "CreateDC", SetLastError = true)]
        private static extern IntPtr CreateDC([MarshalAs(UnmanagedType.LPTStr)] string lpDriverName, [MarshalAs(UnmanagedType.LPTStr)] string lpDeviceName, [MarshalAs(UnmanagedType.LPTStr)] string lpOutput, IntPtr lpInitData);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC", ExactSpelling = true, SetLastError = true)]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", SetLastError = true)]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #endregion

        #endregion

        #region default property values
        /// <summary>
        /// Strings start empty rather than null, so getters such as AddressText and CurrentTitle
        /// never return null before being set.
        /// </summary>
        private string addressText = string.Empty;
        private string currentTitle = string.Empty;
        private string lastMessage = string.Empty;
        private string backupFilePath = string.Empty;
        /// <summary>
        /// Starts true, so focus handling is pending from the first use.
        /// </summary>
        private bool focusPending = true;
        private List<string> recentUrls = new List<string>();
        /// <summary>
        /// Kept in screen coordinates; ClientCursorPosition converts it to client coordinates on
        /// each read.
        /// </summary>
        private Point cursorLocation = new Point();
        private string fileType = string.Empty;

        #endregion

        public PreviewPanel()
        {
            // Must run first, because every following step touches designer-created fields such as
            // borderColorPicker, engineSelector and historyMenu.
            this.InitializeComponent();
            // Five-point font in the control's own font family.
            this.smallFont = new Font(this.Font.FontFamily.Name, 5f);
            this.screenDpi = ScreenDpi;
            // At 96 dpi this gives 96 / 2.54 = 37.8, rounded to 38 pixels per centimetre.
            this.pixelsPerCm = (int)Math.Round(ScreenDpi / 2.54);
            this.borderColorPicker.SelectedColor = Color.Red;
            this.LoadBookmarkMenu();

            // The custom back color is switched on so the combo box keeps the normal window
            // background.
            this.engineSelector.ComboBoxEx.UseCustomBackColor = true;
            this.engineSelector.ComboBoxEx.BackColor = SystemColors.Window;
            // Typing in the engine selector's edit box is handled on key release by the same
            // handler used for URL entry.
            this.engineSelector.ComboBoxEx.KeyUp += new KeyEventHandler(OnUrlKeyDown);

            // Saved history is one settings string split on a set of separator characters;
            // RemoveEmptyEntries drops the blanks that adjacent or trailing separators would
            // produce.
            string[] list = branolix.Webarchitect.Properties.Settings.Default.PreviewUrlHistory.Split(StringTable.ReadString(9787).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // Added before any saved URL, so the composed clear-history entry is the first item
            // handed to AddToUrlHistory.
            this.AddToUrlHistory(StringTable.ReadString(21557) + ImageResources.strClearHistory + StringTable.ReadString(9340));

            foreach (string u in list) {
                this.AddToUrlHistory(u);
            }
        }

        private static uint DefaultFlags = 8u;
        private static int NoSelection = -1;

        #region private helper methods

        /// <summary>
        /// load prepared bookmark entries into the history menu
        /// </summary>
        private void LoadBookmarkMenu() {
            // Any exception, including a missing file or an item without a desc attribute, is
            // swallowed; items added before the failure stay in the menu.
            try {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(MainForm.ApplicationDirectory, "prev-addresses.xml"));
                // Each list/item node becomes one menu entry: its desc attribute is the caption
                // and its inner text, trimmed, is kept in Tag as the address.
                XmlNodeList nl = doc.SelectNodes("list/item");

                bool isFirst = true;
                foreach (XmlNode n in nl) {
                    ButtonItem bi = new ButtonItem();
                    bi.Text = n.Attributes["desc"].Value.Trim();
                    bi.Tag = n.InnerText.Trim();
                    bi.Click += new EventHandler(this.OnMenuItemClick);

                    this.historyMenu.SubItems.Add(bi);

                    // Only the first entry gets BeginGroup, which draws a separator between the
                    // existing history menu items and the loaded bookmarks.
                    if (isFirst) {
                        bi.BeginGroup = true;
                        isFirst = false;
                    }
                } /* add list entries */
            } catch { }
        }

        /// <summary>
        /// take over the address of a bookmark entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMenuItemClick(object sender, EventArgs e) {
            // Copies the clicked entry's Tag into selectedTextBox; entries without a Tag change
            // nothing.
            if (sender != null) {
                if ((sender as ButtonItem).Tag != null) {
                    this.selectedTextBox.Text = ((sender as ButtonItem).Tag).ToString();
                }
            }
        }

        #endregion

        #region public methods and properties

        /// <summary>
        /// get/set the enable state of the control
        /// </summary>
        public bool EngineInitialized {
            get { return this.isRunning; }
            // Setting true disables engine selection and shows a running spinner; false re-enables
            // selection and hides the spinner. The bar is refreshed so the change is repainted at
            // once.
            set {
                this.isRunning = value;
                this.engineComboBox.Enabled = !this.isRunning;
                this.loadingSpinner.Visible = loadingSpinner.IsRunning = this.isRunning;
                this.mainBar.Refresh();
            }
        }

        public bool IsBusy {
            get { return this.isBusy; }
        }

        public string AddressText {
            get { return this.addressText; }
        }

        public bool IsLoaded {
            get { return this.geckoAvailable; }
        }

        public string CurrentTitle {
            get {
                return this.currentTitle;
            }
        }

        /// <summary>
        /// mouse point in context
        /// </summary>
        public Point ClientCursorPosition {
            // Mixes two reference frames: X is relative to leftPanel and Y to addressPanel, both
            // converted from the stored screen position.
            get {
                Point ps1 = this.leftPanel.PointToClient(this.cursorLocation);
                int _positionX = ps1.X;
                Point ps2 = this.addressPanel.PointToClient(this.cursorLocation);
                return new Point(_positionX, ps2.Y);
            }
        }

        /// <summary>
        /// Reads the followDocumentItem check state; no other state backs this value.
        /// </summary>
        public bool IsFullScreen {
            get { return this.followDocumentItem.Checked; }
        }

        /// <summary>
        /// get/set the engine used in the preview area
        /// </summary>
        public PreviewBrowserEngine Engine {
            get {
                return this.activeEngine;
            }
            // Setting goes through InitializeEngine rather than assigning activeEngine directly.
            set {
                this.InitializeEngine(value);
            }
        }

        /// <summary>
        /// Backed by the check state of backItem.
        /// </summary>
        public bool ShowToolbar {
            get {
                return backItem.Checked;
            }
            set {
                backItem.Checked = value;
            }
        }

        /// <summary>
        /// Backed by the check state of autoCenterItem.
        /// </summary>
        public bool ShowRulers {
            get { return this.autoCenterItem.Checked; }
            set {
                this.autoCenterItem.Checked = value;
            }
        }

        public bool ShowAddressBar {
            get { return this.showAddressBarItem.Checked; }
            set {
                this.showAddressBarItem.Checked = value;
            }
        }

        /// <summary>
        /// Keeps the two engine menu items mutually exclusive: checking the IE item unchecks
        /// geckoEngineItem2, and clearing it checks that item.
        /// </summary>
        public bool UseIeEngine {
            get { return this.cssPreviewItem.Checked; }
            set {
                this.cssPreviewItem.Checked = value;
                this.geckoEngineItem2.Checked = !value;
            }
        }

        public string StatusText {
            get { return this.statusText; }
            set {
                this.statusText = value;
            }
        }

        /// <summary>
        /// Stores its text in fileType.
        /// </summary>
        public string FooterText {
            get { return this.fileType; }
            set {
                this.fileType = value;
            }
        }

        public bool ShowDevTools {
            // Controls the visibility of devToolsItem only.
            get { return this.devToolsItem.Visible; }
            set {
                this.devToolsItem.Visible = value;
            }
        }

        /// <summary>
        /// set/get master script error suppression state for website javascripts
        /// </summary>
        public bool ScriptErrorsSuppressed {
            get { return this.scriptErrorsSuppressed; }
            set {
                this.scriptErrorsSuppressed = value;

                // Only the IE control receives the setting here; with Gecko or WebKit active the
                // value is just stored.
                if (this.activeEngine == PreviewBrowserEngine.InternetExplorer) {
                    this.ieBrowser.ScriptErrorsSuppressed = this.scriptErrorsSuppressed;
                }
            }
        }

        public string CurrentUrl {
            get { return this.webServerRoot; }
            // A value ending in the suffix read from the string table has every trailing character
            // in a second string-table set removed; TrimEnd keeps removing until it meets a
            // character outside that set. Any other value, null included, is stored unchanged.
            set {
                if (value != null) {
                    if (value.EndsWith(StringTable.ReadString(11031))) {
                        this.webServerRoot = value.TrimEnd(StringTable.ReadString(205193).ToCharArray());
                        return;
                    }
                    this.webServerRoot = value;
                    return;
                }
                this.webServerRoot = value;
            }
        }

        #endregion
    }
}
