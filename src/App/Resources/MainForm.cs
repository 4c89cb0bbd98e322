/*
 * Holds the state of the application's main ribbon window, which derives from the DotNetBar
 * Office2007RibbonForm and implements ISingleInstanceForm. The declarations run in this order:
 * constants, then private flags and helper objects, then thirteen snippet folders. After those
 * come public fields for the open project, FTP client, spell checker, license and editor view
 * settings, and ten static syntax languages shared by every MainForm object. The designer-created
 * ribbon, dock and backstage controls follow, then two static string comparisons and a user32
 * SendMessage import. The extern is the only method, so all shared state is plain fields, many of
 * them public, and writing to any of them raises no event.
 */
using Ionic.Zip;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Common.Ftp;
using branolix.LicenseManager;
using branolix.Webarchitect.Content;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using NHunspell;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// The three extension constants keep their leading dot, so appending one to a base name
        /// gives a full file name, e.g. "site" + ProjectExtension yields "site.mwaproj". A const
        /// value is copied into every assembly that references it at compile time, so changing one
        /// means rebuilding those assemblies as well.
        /// </summary>
        public const string ProjectExtension = ".mwaproj";
        public const string PackedProjectExtension = ".mwapx";
        public const string TemplateExtension = ".tplx";
        /// <summary>
        /// A four-character tag. Like every const here it is implicitly static and public, so
        /// outside code can read it as MainForm.ArchiveTag without a form instance.
        /// </summary>
        public const string ArchiveTag = "MBWA";
        /// <summary>
        /// Unlike the three extensions above, this value has no leading dot. Joining it to a name
        /// needs the "." supplied separately, e.g. "index" + "." + DefaultExtension gives
        /// "index.ext".
        /// </summary>
        public const string DefaultExtension = "ext";
        /// <summary>
        /// A plain int constant. Because it is a constant expression, it converts implicitly to
        /// narrower or unsigned integral parameter types as long as the value fits.
        /// </summary>
        public const int ColorSchemeStyleCode = 11;
        /// <summary>
        /// Declared int although SendMessage below takes a uint msg. C# converts a non-negative int
        /// constant to uint implicitly, so 28 passes straight through; a negative constant would
        /// need an explicit cast to compile.
        /// </summary>
        public const int ActivateAppMessage = 28;
        /// <summary>
        /// A German poem with a title line followed by ten stanzas. Every line ends in "\r\n" and
        /// stanzas are separated by an empty line, so splitting on "\r\n" yields the title, the
        /// blank lines and the verse lines in order. The literal contains non-ASCII letters such as
        /// ä, ü and ´, so the source file must keep an encoding that preserves them, or the string
        /// changes at compile time.
        /// </summary>
        public const string PoemText = "10 kleine Webdesigner\r\n\r\nZehn kleine Webdesigner\r\nwaren erholt und gut gebräunt\r\ndoch einer fiel ins Sommerloch\r\nda waren sie noch zu neunt\r\n\r\nNeun kleine Webdesigner\r\nmalten mit bedacht\r\ndem Kunden wars nicht hip genug\r\nschade - nur noch acht\r\n\r\nAcht kleine Webdesigner\r\nwären gerne acht geblieben\r\ndoch wegen dem Quartalsbericht\r\nschrumpft ihre Zahl auf sieben\r\n\r\nSieben kleine Webdesigner\r\nrenderten den Text\r\ndoch weil das nicht dynamisch ist\r\nsind sie nur noch zu sechst\r\n\r\nSechs kleine Webdesigner\r\nhaben auf den Chef geschimpft\r\nder las die E-Mails leider mit\r\nnun sind sie noch zu fünft\r\n\r\nBei fünf kleinen Webdesignern\r\nwurde konsolidiert\r\ndenn was an Jobs noch übrig blieb\r\ndas schafft man auch zu viert\r\n\r\nVier kleine Webdesigner\r\nschufen Pixelbrei\r\ndoch Kunst wird heute oft verkannt\r\nweiß jetzt der Rest von drei\r\n\r\nDrei kleine Webdesigner\r\nhatten Probezeit\r\ndie Agentur verlor den Pitch\r\nda warn sie noch zu zweit\r\n\r\nZwei kleine Webdesigner\r\nfanden das gemein\r\ndoch weil da kein Betriebsrat war\r\nist einer jetzt allein\r\n\r\nEin kleiner Webdesigner\r\ngeht zum Arbeitsamt,\r\ndort sieht er die Kollegen stehn\r\nda waren´s wieder zehn.";

        // Flags
        private bool isInitialized;
        /// <summary>
        /// Two independent flags: both can be true at once, or neither, and both start false until
        /// assigned.
        /// </summary>
        private bool clipboardHasText;
        private bool clipboardHasHtml;
        /// <summary>
        /// Public, so any type holding the form can set it directly, and a write updates nothing
        /// else by itself. It is separate from isDirty and isDirty2, and setting one of the three
        /// leaves the other two unchanged.
        /// </summary>
        public bool hasUnsavedChanges;
        /// <summary>
        /// Holds a SingleInstance object. Like every reference field here without an initializer,
        /// it is null until assigned.
        /// </summary>
        private SingleInstance singleInstance;
        /// <summary>
        /// Starts null rather than empty, so code reading it must handle null before using Length
        /// or a foreach.
        /// </summary>
        private string[] allowedNames;
        /// <summary>
        /// isStartupComplete and firstStartDone, further down, are two separate booleans. Both
        /// start false and neither is tied to the other.
        /// </summary>
        private bool isStartupComplete;
        /// <summary>
        /// Both fields start null. The field named document is typed SearchReplaceForm, and that
        /// declared type decides which members it exposes.
        /// </summary>
        private FindReplaceDialog findDialog;
        private SearchReplaceForm document;
        /// <summary>
        /// markupValidator is typed WebFormSubmitter and contentLibrary is typed SubmissionClient.
        /// Their declared types, not their names, decide which members are reachable through them.
        /// </summary>
        private WebFormSubmitter markupValidator;
        private SubmissionClient contentLibrary;
        /// <summary>
        /// Keeping the delegate in a field lets the same instance be detached later with -=.
        /// Removal matches by target and method, so a second lambda written the same way would not
        /// remove this one.
        /// </summary>
        private System.EventHandler optionsClickHandler;
        /// <summary>
        /// Initialized to an empty array instead of null, so Length reads 0 and a foreach runs zero
        /// times before any real keys are assigned.
        /// </summary>
        private char[] accessKeys = new char[0];
        /// <summary>
        /// Starts false and is a different field from isDirty, declared further down.
        /// </summary>
        private bool isDirty2;
        /// <summary>
        /// Typed EditorFormBase and null until set, so callers must check for null before
        /// dereferencing it.
        /// </summary>
        private EditorFormBase activeDocument;
        private bool closeChildWindows;
        /// <summary>
        /// Starts at 0, the int default. The declaration itself sets no range on the value.
        /// </summary>
        private int accessLevel;
        /// <summary>
        /// Like the other bool fields here, it starts false until code assigns it.
        /// </summary>
        private bool anyParentExpanded;
        private bool firstStartDone;
        /// <summary>
        /// These flags all start false, so a freshly built form reports auto-save off, not
        /// read-only, not locked and no startup error until something assigns them.
        /// </summary>
        private bool isAutoSaveEnabled;
        /// <summary>
        /// Starts at 0. The declaration fixes no unit and no lower bound.
        /// </summary>
        private int autoSaveInterval;
        private bool isReadOnly;
        private bool isLocked;
        private bool hasStartupError;
        /// <summary>
        /// Point and Size are structs, so these start at (0,0) and 0x0 rather than null. A stored
        /// value of (0,0) therefore looks the same as one never assigned.
        /// </summary>
        private System.Drawing.Point lastLocation;
        private System.Drawing.Size lastSize;
        private bool isDirty;
        /// <summary>
        /// Static, so there is one slot shared by every MainForm object in the process; assigning
        /// another form overwrites the earlier reference.
        /// </summary>
        private static MainForm instance;
        // Snippetsordner
        private CodeSnippetFolder commonSnippetFolder;
        /// <summary>
        /// These are thirteen CodeSnippetFolder fields, from commonSnippetFolder to
        /// allSnippetsFolder, and all are null until assigned. commonSnippetFolder and
        /// commonSnippets are two distinct fields with no link between them.
        /// </summary>
        private CodeSnippetFolder cssSnippets;
        private CodeSnippetFolder javaScriptSnippets;
        private CodeSnippetFolder phpSnippets;
        private CodeSnippetFolder snippetFolderFifth;
        private CodeSnippetFolder snippetFolderSixth;
        private CodeSnippetFolder rubySnippets;
        private CodeSnippetFolder perlSnippets;
        private CodeSnippetFolder pythonSnippets;
        private CodeSnippetFolder snippetFolderTenth;
        private CodeSnippetFolder snippetFolderEleventh;
        private CodeSnippetFolder commonSnippets;
        private CodeSnippetFolder allSnippetsFolder;
        /// <summary>
        /// Public fields for the open project and its services. Any type holding the form can
        /// replace them, and each starts null.
        /// </summary>
        public WebsiteProject CurrentDocument;
        public FtpClient Ftp;
        /// <summary>
        /// NHunspell's Hunspell wraps a native spell-check engine and implements IDisposable. An
        /// instance dropped from this field keeps its native memory until it is disposed.
        /// </summary>
        public Hunspell SpellChecker;

        /// <summary>
        /// Starts as an empty list, so Add and Count work at once. List&lt;string&gt; accepts
        /// duplicate entries and is not synchronized, so access from several threads needs its own
        /// locking.
        /// </summary>
        public List<string> recentFiles = new List<string>();
        /// <summary>
        /// Null until assigned, so code reading it must allow for no path having been set yet.
        /// </summary>
        public string currentFilePath;

        // Lizensierung
        public branolix.LicenseManager.LicenseManager License;

        public Visibility ViewMode;

        /// <summary>
        /// Typed CommandDescriptor and null until assigned.
        /// </summary>
        public CommandDescriptor SelectedFramework;

        // Zusätzliche Syntaxeditorsprachen
        public static DynamicSyntaxLanguage HtmlLanguage2;
        /// <summary>
        /// Static, so all MainForm objects and the code reading these fields share a single
        /// instance of each language, and replacing one affects every later reader. HTML, CSS,
        /// JavaScript and PHP each have two separate fields (for example HtmlLanguage and
        /// HtmlLanguage2), and Perl and htaccess have one each, ten in all.
        /// </summary>
        public static DynamicSyntaxLanguage CssLanguage;
        public static DynamicSyntaxLanguage JavaScriptLanguage;
        public static DynamicSyntaxLanguage PhpLanguage;
        public static DynamicSyntaxLanguage PhpLanguage2;
        public static DynamicSyntaxLanguage PerlLanguage;
        public static DynamicSyntaxLanguage JavaScriptLanguage2;
        public static DynamicSyntaxLanguage HtmlLanguage;
        public static DynamicSyntaxLanguage CssLanguage2;
        public static DynamicSyntaxLanguage HtaccessLanguage;

        /// <summary>
        /// Public and typed ContentElement; null until assigned.
        /// </summary>
        public ContentElement currentElement;

        /// <summary>
        /// Starts at -1 instead of the int default of 0, so code reading it before any assignment
        /// sees -1 and not a zero zoom.
        /// </summary>
        public int zoomLevel = -1;

        /// <summary>
        /// These view settings start false and caretPosition starts at 0, the defaults for bool and
        /// int. Nothing in these declarations keeps caretPosition within the length of any text.
        /// </summary>
        public bool showRulers;
        public bool showGrid;
        public bool showLineNumbers;
        public bool wordWrapEnabled;
        /// <summary>
        /// Being a public int field, it can be set to any value, negative ones included.
        /// </summary>
        public int caretPosition;

        #region Designer generated code
        /// <summary>
        /// A container for non-visual components, following the usual Windows Forms designer
        /// pattern; it is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ribbon, EditorTab and a few other designer fields are public so other types can reach
        /// them; most of the designer fields are private.
        /// </summary>
        public DevComponents.DotNetBar.RibbonControl Ribbon;
        /// <summary>
        /// The ribbon is built from RibbonPanel fields and RibbonTabItem fields, each declared
        /// separately, with contextualTabGroup and ribbonTabItemGroupFormat as the two tab groups.
        /// </summary>
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelHome;
        public DevComponents.DotNetBar.RibbonTabItem EditorTab;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem;
        private DevComponents.DotNetBar.Bar quickAccessBar;
        private DevComponents.DotNetBar.TabStrip tabStrip;
        private DevComponents.DotNetBar.RibbonPanel ContentPanel;
        private DevComponents.DotNetBar.RibbonPanel RibbonHost;
        private DevComponents.DotNetBar.RibbonTabItem DesignTab;
        private DevComponents.DotNetBar.RibbonTabItem LayoutTab;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelView;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelTools;
        private DevComponents.DotNetBar.RibbonTabItem HomeTab;
        private DevComponents.DotNetBar.RibbonTabItem SplitTab;
        private DevComponents.DotNetBar.RibbonTabItemGroup contextualTabGroup;
        /// <summary>
        /// The numbered RibbonBar fields skip and reorder numbers, and some bars carry names
        /// instead (MainRibbonBar, mainRibbon, backstageRibbonBar). The numbers imply no order on
        /// screen.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar ribbonBar01;
        private DevComponents.DotNetBar.RibbonBar ribbonBar02;
        private DevComponents.DotNetBar.RibbonBar MainRibbonBar;
        private DevComponents.DotNetBar.RibbonBar ribbonBar04;
        private DevComponents.DotNetBar.RibbonBar ribbonBar05;
        private DevComponents.DotNetBar.RibbonBar ribbonBar06;
        private DevComponents.DotNetBar.RibbonBar ribbonBar07;
        private DevComponents.DotNetBar.RibbonBar ribbonBar08;
        private DevComponents.DotNetBar.RibbonBar ribbonBar09;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.RibbonBar ribbonBar11;
        private DevComponents.DotNetBar.RibbonBar ribbonBar12;
        private DevComponents.DotNetBar.RibbonBar mainRibbon;
        private DevComponents.DotNetBar.RibbonBar ribbonBar14;
        /// <summary>
        /// buttonItem001 (lower case) and ButtonItem001 further down are different fields, because
        /// C# names are case-sensitive. The same holds wherever a capitalized ButtonItemNNN has a
        /// lower-case twin with the same number.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem001;
        private DevComponents.DotNetBar.RibbonBar ribbonBar15;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelFormat;
        private DevComponents.DotNetBar.RibbonTabItem publishTab;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroupFormat;
        private DevComponents.DotNetBar.ButtonItem buttonItem003;
        private DevComponents.DotNetBar.ButtonItem buttonItem004;
        private DevComponents.DotNetBar.ButtonItem buttonItem005;
        private DevComponents.DotNetBar.ButtonItem buttonItem006;
        private DevComponents.DotNetBar.ButtonItem buttonItem007;
        private DevComponents.DotNetBar.ItemContainer itemContainer02;
        private DevComponents.DotNetBar.ButtonItem buttonItem008;
        private DevComponents.DotNetBar.ButtonItem buttonItem009;
        private DevComponents.DotNetBar.ButtonItem buttonItem010;
        private DevComponents.DotNetBar.ItemContainer itemContainer03;
        private DevComponents.DotNetBar.ButtonItem buttonItem011;
        private DevComponents.DotNetBar.ButtonItem buttonItem012;
        private DevComponents.DotNetBar.ButtonItem buttonItem013;
        private DevComponents.DotNetBar.ButtonItem buttonItem024;
        private DevComponents.DotNetBar.ButtonItem buttonItem025;
        private DevComponents.DotNetBar.ButtonItem saveItem2;
        private DevComponents.DotNetBar.ButtonItem exportItem;
        private DevComponents.DotNetBar.ButtonItem formatItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem026;
        private DevComponents.DotNetBar.ButtonItem buttonItem027;
        private DevComponents.DotNetBar.ItemContainer itemContainer04;
        private DevComponents.DotNetBar.ButtonItem buttonItem028;
        private DevComponents.DotNetBar.ButtonItem buttonItem029;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer01;
        private DevComponents.DotNetBar.ButtonItem styleMenuItem;
        /// <summary>
        /// ColorPicker, a ColorPickerDropDown, and colorPicker, a public ColorPickerControl, differ
        /// only in case and are separate fields of different types.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerDropDown ColorPicker;
        private DevComponents.DotNetBar.ButtonItem buttonItem030;
        /// <summary>
        /// There are eight DockSite fields: four named after an edge, plus dockSite01 to
        /// dockSite04. The DotNetBarManager barManager is declared among them.
        /// </summary>
        private DevComponents.DotNetBar.DockSite leftDockSite;
        private DevComponents.DotNetBar.Bar bar02;
        private DevComponents.DotNetBar.DockSite topDockSite;
        private DevComponents.DotNetBar.Bar bar03;
        private DevComponents.DotNetBar.PanelDockContainer panelDock02;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem;
        private DevComponents.DotNetBar.DockSite rightDockSite;
        private DevComponents.DotNetBar.DockSite bottomDockSite;
        private DevComponents.DotNetBar.DockSite dockSite01;
        private DevComponents.DotNetBar.DockSite dockSite02;
        private DevComponents.DotNetBar.DockSite dockSite03;
        private DevComponents.DotNetBar.DockSite dockSite04;
        private DevComponents.DotNetBar.DotNetBarManager barManager;
        /// <summary>
        /// nodeConnector01 and nodeConnector02 are two separate AdvTree NodeConnector objects. The
        /// ElementStyle fields 02, 03 and 04 are private, while ElementStyle01 is public.
        /// </summary>
        private DevComponents.AdvTree.NodeConnector nodeConnector01;
        private DevComponents.DotNetBar.ElementStyle elementStyle02;
        private DevComponents.DotNetBar.ButtonItem buttonItem031;
        private DevComponents.DotNetBar.ButtonItem buttonItem032;
        /// <summary>
        /// The type carries its full namespace, and the field has the same name as its type. Inside
        /// the class, C#'s rule for a member named like its type lets OpenFileDialog.X reach both
        /// the field's instance members and the type's static members.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;        
        public DevComponents.AdvTree.AdvTree FileTree;
        private DevComponents.DotNetBar.PanelDockContainer panelDock03;
        private DevComponents.DotNetBar.Bar bar04;
        private DevComponents.DotNetBar.PanelDockContainer panelDock04;
        private DevComponents.DotNetBar.DockContainerItem dockPanelItem;
        /// <summary>
        /// Typed ClipboardHistoryControl, so its members are the ones reachable through this field.
        /// </summary>
        private ClipboardHistoryControl SnippetTreeView;
        /// <summary>
        /// One of two SuperTooltip components, the other being superTooltip01 below; each is a
        /// separate object.
        /// </summary>
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.LabelItem labelItem04;
        private DevComponents.DotNetBar.LabelItem cursorLabel;
        private DevComponents.DotNetBar.LabelItem labelItem05;
        private DevComponents.DotNetBar.LabelItem labelItem06;
        private DevComponents.DotNetBar.LabelItem labelItem07;
        private DevComponents.DotNetBar.LabelItem labelItem08;
        private DevComponents.DotNetBar.LabelItem labelItem09;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel01;
        private DevComponents.DotNetBar.RibbonTabItem DefaultTab;
        private DevComponents.DotNetBar.ButtonItem buttonItem002;
        private DevComponents.DotNetBar.RibbonBar ribbonBar16;
        private DevComponents.DotNetBar.ItemContainer itemContainer01;
        private DevComponents.DotNetBar.ButtonItem runItem;
        private DevComponents.DotNetBar.ButtonItem saveAsItem;
        private DevComponents.DotNetBar.ButtonItem undoItem;
        private DevComponents.DotNetBar.ButtonItem redoItem;
        private DevComponents.DotNetBar.MdiWindowListItem MdiWindowList;
        private DevComponents.DotNetBar.RibbonBar ribbonBar17;
        private DevComponents.DotNetBar.ItemContainer itemContainer05;
        private DevComponents.DotNetBar.ButtonItem buttonItem033;
        private DevComponents.DotNetBar.ButtonItem buttonItem034;
        private DevComponents.DotNetBar.ButtonItem buttonItem035;
        /// <summary>
        /// Public, so other types can show or configure this save dialog directly.
        /// </summary>
        public System.Windows.Forms.SaveFileDialog SaveAsDialog;
        private DevComponents.DotNetBar.ButtonItem buttonItem036;
        private DevComponents.DotNetBar.ButtonItem buttonItem037;
        private DevComponents.DotNetBar.ButtonItem buttonItem038;
        private DevComponents.DotNetBar.ButtonItem buttonItem039;
        private DevComponents.DotNetBar.ButtonItem buttonItem040;
        private DevComponents.DotNetBar.ButtonItem openButton;
        private DevComponents.DotNetBar.ButtonItem saveButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem041;
        /// <summary>
        /// One of five GalleryContainer fields, together with galleryContainer01, bookmarkGallery,
        /// RecentGallery and fallbackGallery.
        /// </summary>
        private DevComponents.DotNetBar.GalleryContainer gallery;
        private DevComponents.DotNetBar.RibbonBar ribbonBar27;
        private DevComponents.DotNetBar.ButtonItem buttonItem042;
        private DevComponents.DotNetBar.GalleryContainer bookmarkGallery;
        private DevComponents.DotNetBar.ButtonItem buttonItem043;
        private DevComponents.DotNetBar.ButtonItem buttonItem044;
        private DevComponents.DotNetBar.ButtonItem buttonItem045;
        private DevComponents.DotNetBar.ElementStyle elementStyle04;
        private DevComponents.DotNetBar.ButtonItem buttonItem046;
        private DevComponents.DotNetBar.ButtonItem buttonItem047;
        private DevComponents.DotNetBar.ButtonItem buttonItem048;
        private DevComponents.DotNetBar.ButtonItem buttonItem049;
        private DevComponents.DotNetBar.ButtonItem buttonItem050;
        private DevComponents.DotNetBar.ButtonItem buttonItem051;
        private DevComponents.DotNetBar.ButtonItem buttonItem052;
        private DevComponents.DotNetBar.ButtonItem buttonItem053;
        private DevComponents.DotNetBar.ButtonItem buttonItem054;
        private DevComponents.DotNetBar.ButtonItem buttonItem055;
        private DevComponents.DotNetBar.ButtonItem buttonItem056;
        private DevComponents.DotNetBar.ButtonItem buttonItem057;
        private DevComponents.DotNetBar.RibbonBar ribbonBar18;
        private DevComponents.DotNetBar.ItemContainer itemContainer06;
        private DevComponents.DotNetBar.ButtonItem StyleMenu;
        private DevComponents.DotNetBar.ButtonItem toolsMenuItem;
        private DevComponents.DotNetBar.ButtonItem firstCharItem;
        private DevComponents.DotNetBar.ButtonItem secondCharItem;
        private DevComponents.DotNetBar.ButtonItem thirdCharItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem058;
        private DevComponents.DotNetBar.ButtonItem buttonItem059;
        private DevComponents.DotNetBar.ItemContainer itemContainer07;
        private DevComponents.DotNetBar.ItemContainer itemContainer08;
        private DevComponents.DotNetBar.ButtonItem buttonItem060;
        private DevComponents.DotNetBar.ButtonItem buttonItem061;
        private DevComponents.DotNetBar.ButtonItem buttonItem062;
        private DevComponents.DotNetBar.ButtonItem buttonItem063;
        private DevComponents.DotNetBar.ButtonItem newDocumentButton;
        /// <summary>
        /// These three are DevComponents.Editors.ComboItem entries, a different type from the
        /// DotNetBar ComboBoxItem zoomComboItem further down.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem01;
        private DevComponents.Editors.ComboItem comboItem02;
        private DevComponents.Editors.ComboItem comboItem03;
        private DevComponents.DotNetBar.ButtonItem buttonItem064;
        private DevComponents.DotNetBar.ButtonItem buttonItem065;
        private DevComponents.DotNetBar.ButtonItem buttonItem066;
        private DevComponents.DotNetBar.ButtonItem buttonItem067;
        private DevComponents.DotNetBar.ButtonItem buttonItem068;
        private DevComponents.DotNetBar.ButtonItem buttonItem069;
        private DevComponents.DotNetBar.ButtonItem buttonItem070;
        private DevComponents.DotNetBar.ButtonItem buttonItem071;
        private DevComponents.DotNetBar.ButtonItem buttonItem072;
        private DevComponents.DotNetBar.ButtonItem buttonItem073;
        private DevComponents.DotNetBar.ButtonItem buttonItem074;
        private DevComponents.DotNetBar.ButtonItem buttonItem075;
        private DevComponents.DotNetBar.ButtonItem buttonItem076;
        private DevComponents.DotNetBar.ButtonItem buttonItem077;
        private DevComponents.DotNetBar.ButtonItem buttonItem078;
        private DevComponents.DotNetBar.ButtonItem buttonItem079;
        private DevComponents.DotNetBar.ButtonItem buttonItem080;
        private DevComponents.DotNetBar.ButtonItem buttonItem081;
        private DevComponents.DotNetBar.ButtonItem buttonItem082;
        private DevComponents.DotNetBar.ButtonItem buttonItem083;
        private DevComponents.DotNetBar.ButtonItem buttonItem084;
        private DevComponents.DotNetBar.ButtonItem buttonItem085;
        /// <summary>
        /// One of four ColorPickerControl fields: colorPickerControl01 to colorPickerControl03 and
        /// the public colorPicker.
        /// </summary>
        private ColorPickerControl colorPickerControl01;
        private DevComponents.DotNetBar.ButtonItem buttonItem086;
        private DevComponents.DotNetBar.ButtonItem buttonItem087;
        private DevComponents.DotNetBar.ButtonItem reportMenuItem;
        /// <summary>
        /// There are five undo items and five redo items, named First to Fifth. redoFifthItem is
        /// declared apart from the other four redo items, after ribbonBar19.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem undoFirstItem;
        private DevComponents.DotNetBar.ButtonItem undoSecondItem;
        private DevComponents.DotNetBar.ButtonItem undoThirdItem;
        private DevComponents.DotNetBar.ButtonItem undoFourthItem;
        private DevComponents.DotNetBar.ButtonItem undoFifthItem;
        private DevComponents.DotNetBar.ButtonItem redoFirstItem;
        private DevComponents.DotNetBar.ButtonItem redoSecondItem;
        private DevComponents.DotNetBar.ButtonItem redoThirdItem;
        private DevComponents.DotNetBar.ButtonItem redoFourthItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar19;
        private DevComponents.DotNetBar.ItemContainer itemContainer09;
        private DevComponents.DotNetBar.ButtonItem redoFifthItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem088;
        private DevComponents.DotNetBar.ButtonItem buttonItem089;
        private DevComponents.DotNetBar.ButtonItem buttonItem090;
        private DevComponents.DotNetBar.ButtonItem buttonItem091;
        private DevComponents.DotNetBar.ButtonItem buttonItem092;
        private DevComponents.DotNetBar.ButtonItem buttonItem093;
        private DevComponents.DotNetBar.ButtonItem saveItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem094;
        private ColorPickerControl colorPickerControl02;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem buttonItem095;
        private DevComponents.DotNetBar.ButtonItem buttonItem096;
        private DevComponents.DotNetBar.ButtonItem buttonItem097;
        private DevComponents.DotNetBar.RibbonBar ribbonBar20;
        private DevComponents.DotNetBar.ButtonItem printItem;
        private DevComponents.DotNetBar.ButtonItem connectItem;
        private DevComponents.DotNetBar.PanelDockContainer panelDock05;
        private DevComponents.DotNetBar.DockContainerItem SidePanelItem;
        /// <summary>
        /// Most capitalized ButtonItemNNN fields are public, while ButtonItem013 is private.
        /// Renaming or retyping a public one affects every caller outside the form that uses it.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem ButtonItem001;
        public DevComponents.DotNetBar.ContextMenuBar ContextMenu;
        private DevComponents.DotNetBar.ButtonItem viewSourceButton;
        private DevComponents.DotNetBar.ButtonItem exportHtmlButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem098;
        private DevComponents.DotNetBar.ButtonItem buttonItem099;
        private DevComponents.DotNetBar.ButtonItem buttonItem100;
        private DevComponents.DotNetBar.ButtonItem buttonItem101;
        private DevComponents.DotNetBar.ButtonItem buttonItem019;
        private DevComponents.DotNetBar.ButtonItem buttonItem102;
        private DevComponents.DotNetBar.ButtonItem printButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem103;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem104;
        private DevComponents.DotNetBar.ButtonItem buttonItem105;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ButtonItem buttonItem106;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem buttonItem107;
        private DevComponents.DotNetBar.ButtonItem buttonItem108;
        private DevComponents.DotNetBar.ButtonItem buttonItem109;
        private DevComponents.DotNetBar.ButtonItem buttonItem110;
        private DevComponents.DotNetBar.ButtonItem buttonItem111;
        private DevComponents.DotNetBar.ButtonItem buttonItem112;
        private DevComponents.DotNetBar.ButtonItem buttonItem113;
        private DevComponents.DotNetBar.ButtonItem buttonItem114;
        private DevComponents.DotNetBar.RibbonBar ribbonBar22;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ButtonItem snapshotButton;
        private DevComponents.DotNetBar.ButtonItem splitViewButton;
        private DevComponents.DotNetBar.ButtonItem zoomButton;
        /// <summary>
        /// There are ten LanguageItem buttons: One, Two, Css, Four, Five, Six, Seven, Eight, Nine
        /// and Html, declared in scattered places.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem LanguageItemOne;
        private DevComponents.DotNetBar.ButtonItem LanguageItemTwo;
        private DevComponents.DotNetBar.ButtonItem LanguageItemCss;
        private DevComponents.DotNetBar.ButtonItem buttonItem115;
        /// <summary>
        /// Typed WarningBox.
        /// </summary>
        private WarningBox progressBox;
        private DevComponents.DotNetBar.ButtonItem LanguageItemFour;
        private DevComponents.DotNetBar.ButtonItem buttonItem116;
        private DevComponents.DotNetBar.ButtonItem buttonItem117;
        private DevComponents.DotNetBar.ButtonItem buttonItem118;
        private DevComponents.DotNetBar.RibbonBar ribbonBar23;
        private DevComponents.DotNetBar.ButtonItem buttonItem119;
        private DevComponents.DotNetBar.ButtonItem buttonItem120;
        private DevComponents.DotNetBar.ButtonItem LanguageItemFive;
        private DevComponents.DotNetBar.ButtonItem LanguageItemSix;
        private DevComponents.DotNetBar.ButtonItem LanguageItemSeven;
        private DevComponents.DotNetBar.ButtonItem buttonItem121;
        private DevComponents.DotNetBar.ButtonItem LanguageItemEight;
        /// <summary>
        /// A public field of type PreviewPanel holding a single control reference.
        /// </summary>
        public PreviewPanel DockPanels;
        private DevComponents.DotNetBar.ButtonItem buttonItem122;
        private DevComponents.DotNetBar.ButtonItem buttonItem123;
        private DevComponents.DotNetBar.ButtonItem buttonItem124;
        private DevComponents.DotNetBar.ButtonItem buttonItem125;
        private DevComponents.DotNetBar.ButtonItem buttonItem126;
        private DevComponents.DotNetBar.ButtonItem buttonItem127;
        private DevComponents.DotNetBar.ButtonItem buttonItem128;
        private DevComponents.DotNetBar.ButtonItem buttonItem129;
        private DevComponents.DotNetBar.RibbonBar ribbonBar25;
        private DevComponents.DotNetBar.ButtonItem buttonItem130;
        private DevComponents.DotNetBar.ButtonItem LanguageItemNine;
        private DevComponents.DotNetBar.ButtonItem LanguageItemHtml;
        /// <summary>
        /// ReloadButton here and reloadButton further down differ only in case and are two separate
        /// fields.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem ReloadButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem131;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ButtonItem buttonItem132;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// its handlers may touch controls directly, but a long handler blocks the window while it
        /// runs. timer01 below is of the same type.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private DevComponents.DotNetBar.ButtonItem buttonItem133;
        private DevComponents.DotNetBar.ButtonItem buttonItem134;
        private DevComponents.DotNetBar.ButtonItem buttonItem135;
        private DevComponents.DotNetBar.ButtonItem buttonItem136;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ButtonItem buttonItem137;
        private DevComponents.DotNetBar.ButtonItem exportPdfButton;
        private DevComponents.DotNetBar.ButtonItem closeTabButton;
        private DevComponents.DotNetBar.ButtonItem statisticsMenuItem;
        private DevComponents.DotNetBar.ButtonItem newTabButton;
        private DevComponents.DotNetBar.ButtonItem duplicateButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem138;
        private DevComponents.DotNetBar.ButtonItem buttonItem139;
        private DevComponents.DotNetBar.ButtonItem buttonItem140;
        private DevComponents.DotNetBar.ButtonItem buttonItem141;
        private DevComponents.DotNetBar.ButtonItem indentItem;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem142;
        private DevComponents.DotNetBar.ButtonItem buttonItem143;
        private DevComponents.DotNetBar.ButtonItem buttonItem144;
        private DevComponents.DotNetBar.ButtonItem closeMenuItem;
        private DevComponents.DotNetBar.GalleryContainer RecentGallery;
        private DevComponents.DotNetBar.ButtonItem buttonItem145;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.ButtonItem bookmarkButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem146;
        private DevComponents.DotNetBar.ButtonItem openMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem147;
        private DevComponents.DotNetBar.ButtonItem primaryButton;
        private DevComponents.DotNetBar.ButtonItem secondaryButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem148;
        private DevComponents.DotNetBar.ButtonItem settingsButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem149;
        private DevComponents.DotNetBar.ButtonItem disconnectItem;
        /// <summary>
        /// ReleaseTagButton, VersionTagButton, LicenseTagButton, and later AuthorTagButton,
        /// UrlTagButton and HomeTagButton are six separate ButtonItem fields.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem ReleaseTagButton;
        private DevComponents.DotNetBar.ButtonItem VersionTagButton;
        private DevComponents.DotNetBar.ButtonItem LicenseTagButton;
        private DevComponents.DotNetBar.ButtonItem layoutButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem150;
        private DevComponents.DotNetBar.ButtonItem findButton;
        private DevComponents.DotNetBar.ButtonItem reloadButton;
        private DevComponents.DotNetBar.ButtonItem previewButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem151;
        private DevComponents.DotNetBar.ButtonItem webServerMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem018;
        private DevComponents.DotNetBar.ButtonItem buttonItem152;
        private DevComponents.DotNetBar.ButtonItem buttonItem153;
        private DevComponents.DotNetBar.ButtonItem buttonItem154;
        private DevComponents.DotNetBar.ButtonItem buttonItem155;
        private DevComponents.DotNetBar.ButtonItem buttonItem156;
        private DevComponents.DotNetBar.ButtonItem RibbonToggleButton;
        private DevComponents.AdvTree.NodeConnector nodeConnector02;
        private DevComponents.DotNetBar.ElementStyle elementStyle03;
        /// <summary>
        /// FileTree and TreeView02 are both public AdvTree fields and can be reached from other
        /// types.
        /// </summary>
        public AdvTree TreeView02;
        private DevComponents.DotNetBar.Bar bar05;
        private DevComponents.DotNetBar.ButtonItem buttonItem157;
        private DevComponents.DotNetBar.SuperTooltip superTooltip01;
        private System.Windows.Forms.ImageList imageList03;
        private DevComponents.DotNetBar.ButtonItem buttonItem158;
        private DevComponents.DotNetBar.ButtonItem ftpMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem159;
        private DevComponents.DotNetBar.ButtonItem buttonItem160;
        private DevComponents.DotNetBar.ButtonItem buttonItem161;
        private DevComponents.DotNetBar.ButtonItem validateButton;
        private DevComponents.DotNetBar.ButtonItem linkCheckButton;
        private DevComponents.DotNetBar.ButtonItem stopButton;
        private DevComponents.DotNetBar.ButtonItem backButton;
        private DevComponents.DotNetBar.ButtonItem forwardButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem162;
        private DevComponents.DotNetBar.ButtonItem buttonItem163;
        private DevComponents.DotNetBar.ButtonItem buttonItem164;
        private DevComponents.DotNetBar.ButtonItem buttonItem165;
        private DevComponents.DotNetBar.ButtonItem buttonItem166;
        private DevComponents.DotNetBar.ButtonItem buttonItem167;
        private DevComponents.DotNetBar.ButtonItem buttonItem168;
        private DevComponents.DotNetBar.ButtonItem buttonItem169;
        private DevComponents.DotNetBar.ButtonItem buttonItem170;
        private DevComponents.DotNetBar.PanelEx panelEx01;
        public ColorPickerControl colorPicker;
        private DevComponents.DotNetBar.ButtonItem buttonItem171;
        public DevComponents.DotNetBar.ButtonItem ButtonItem002;
        private DevComponents.DotNetBar.ButtonItem buttonItem172;
        private DevComponents.DotNetBar.ButtonItem buttonItem173;
        /// <summary>
        /// DockContainer01 and DockContainer02 are public, while dockContainerItem, dockPanelItem
        /// and dockContainer03 are private.
        /// </summary>
        public DevComponents.DotNetBar.DockContainerItem DockContainer02;
        public DevComponents.DotNetBar.ButtonItem AutoNavigateItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar24;
        private DevComponents.DotNetBar.ButtonItem buttonItem174;
        private DevComponents.DotNetBar.ButtonItem buttonItem175;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ButtonItem buttonItem176;
        private DevComponents.DotNetBar.ButtonItem buttonItem177;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ButtonItem buttonItem178;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem sectionLabelTemplate;
        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.ButtonItem buttonItem179;
        private DevComponents.DotNetBar.ButtonItem cutItem;
        private DevComponents.DotNetBar.ButtonItem copyItem;
        private DevComponents.DotNetBar.ButtonItem findItem;
        private DevComponents.DotNetBar.ButtonItem replaceItem;
        private DevComponents.DotNetBar.PanelDockContainer panelDock06;
        private DevComponents.DotNetBar.ButtonItem outlineMenuItem;
        private DevComponents.DotNetBar.ButtonItem sftpMenuItem;
        public DevComponents.DotNetBar.ButtonItem ButtonItem008;
        private DevComponents.DotNetBar.ButtonItem ButtonItem013;
        public DevComponents.DotNetBar.ButtonItem ButtonItem009;
        public System.Windows.Forms.ImageList imageList01;
        private DevComponents.DotNetBar.ButtonItem buttonItem020;
        private DevComponents.DotNetBar.ButtonItem buttonItem021;
        private DevComponents.DotNetBar.ButtonItem buttonItem180;
        /// <summary>
        /// Typed FileExplorerControl, so it holds a control reference, and a boolean test on it
        /// does not compile.
        /// </summary>
        public FileExplorerControl AutoRefreshEnabled;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ButtonItem buttonItem181;
        private DevComponents.DotNetBar.ButtonItem dictionaryMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem022;
        public DevComponents.DotNetBar.ElementStyle ElementStyle01;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.ButtonItem buttonItem182;
        private DevComponents.DotNetBar.ButtonItem buttonItem183;
        private DevComponents.DotNetBar.ButtonItem buttonItem184;
        private DevComponents.DotNetBar.LabelItem labelItem02;
        private DevComponents.DotNetBar.PanelDockContainer panelDock01;
        private DevComponents.DotNetBar.DockContainerItem dockContainer03;
        private DevComponents.DotNetBar.ButtonItem notesMenuItem;
        /// <summary>
        /// A RichTextBox belongs to the thread that created it, so writes from a worker thread must
        /// go through Invoke or BeginInvoke.
        /// </summary>
        private System.Windows.Forms.RichTextBox logBox;
        private DevComponents.DotNetBar.ButtonItem buttonItem185;
        private DevComponents.DotNetBar.ButtonItem buttonItem186;
        private DevComponents.DotNetBar.ButtonItem buttonItem187;
        private DevComponents.DotNetBar.PanelEx panelEx02;
        private DevComponents.DotNetBar.ButtonItem buttonItem188;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.ButtonItem buttonItem189;
        private DevComponents.DotNetBar.ButtonItem buttonItem190;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ButtonItem buttonItem191;
        private DevComponents.DotNetBar.ButtonItem buttonItem192;
        private DevComponents.DotNetBar.ButtonItem buttonItem193;
        public DevComponents.DotNetBar.ButtonItem ButtonItem010;
        private DevComponents.DotNetBar.ButtonItem buttonItem194;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ButtonItem buttonItem195;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.ButtonItem buttonItem196;
        private DevComponents.DotNetBar.ButtonItem buttonItem197;
        private DevComponents.DotNetBar.ButtonItem buttonItem198;
        private DevComponents.DotNetBar.RibbonBar backstageRibbonBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem199;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.ButtonItem buttonItem200;
        private DevComponents.DotNetBar.ButtonItem buttonItem201;
        private DevComponents.DotNetBar.ButtonItem buttonItem202;
        private System.Windows.Forms.Timer timer01;
        /// <summary>
        /// The backstage SuperTabControl has six SuperTabControlPanel fields and six SuperTabItem
        /// fields (ftpTab, sftpTab, superTabItem03 to superTabItem05, and SuperTabItem01).
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl backstageTabs;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel01;
        private DevComponents.DotNetBar.SuperTabItem ftpTab;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel02;
        private DevComponents.DotNetBar.SuperTabItem superTabItem03;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel03;
        private DevComponents.DotNetBar.SuperTabItem superTabItem04;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel04;
        private DevComponents.DotNetBar.SuperTabItem superTabItem05;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel05;
        private DevComponents.DotNetBar.SuperTabItem sftpTab;
        private DevComponents.DotNetBar.ButtonItem buttonItem017;
        private DevComponents.DotNetBar.ButtonItem buttonItem016;
        private DevComponents.DotNetBar.ButtonItem buttonItem015;
        private DevComponents.DotNetBar.ButtonItem buttonItem014;
        private DevComponents.DotNetBar.Bar bar01;
        private DevComponents.DotNetBar.ButtonItem copyMenuItem;
        private DevComponents.DotNetBar.ButtonItem newFileMenuItem;
        private DevComponents.DotNetBar.ButtonItem saveAllMenuItem;
        private DevComponents.DotNetBar.LabelItem labelItem01;
        private DevComponents.DotNetBar.LabelX labelX01;
        private DevComponents.DotNetBar.LabelX labelX02;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabPanel06;
        private DevComponents.DotNetBar.SuperTabItem SuperTabItem01;
        /// <summary>
        /// A public field typed DictionarySettingsControl, so its members are the ones callers
        /// reach through it.
        /// </summary>
        public DictionarySettingsControl Browser;
        public DevComponents.DotNetBar.ButtonItem ButtonItem011;
        private DevComponents.DotNetBar.RibbonBar ribbonBar26;
        private DevComponents.DotNetBar.ButtonItem buttonItem203;
        private DevComponents.DotNetBar.ButtonItem redoButton;
        private DevComponents.DotNetBar.ButtonItem actionButton;
        private DevComponents.DotNetBar.ButtonItem quickPrintButton;
        /// <summary>
        /// The public RecentFiles panel is a different field from the recentFiles list declared
        /// above; only the case of the first letter tells them apart.
        /// </summary>
        public RecentFilesPanel RecentFiles;
        /// <summary>
        /// These fields are typed PrintPreviewView, AboutControl, FileBrowserPanel and
        /// FtpBrowserView, and those declared types govern what each one exposes.
        /// </summary>
        private PrintPreviewView printPreview;
        private AboutControl pageHost;
        private FileBrowserPanel scriptRunner;
        private DevComponents.DotNetBar.LabelX labelX03;
        private DevComponents.DotNetBar.LabelX labelX04;
        private DevComponents.DotNetBar.LabelX labelX05;
        private DevComponents.DotNetBar.LabelX labelX06;
        private FtpBrowserView backupManager;
        private DevComponents.DotNetBar.LabelItem galleryLabel;
        private DevComponents.DotNetBar.ButtonItem buttonItem204;
        public DevComponents.DotNetBar.DockContainerItem DockContainer01;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem01;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        /// <summary>
        /// A public Office2007StartButton, reachable from other types.
        /// </summary>
        public DevComponents.DotNetBar.Office2007StartButton AppButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem205;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.ComboBoxItem zoomComboItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem206;
        private DevComponents.DotNetBar.ButtonItem buttonItem207;
        private DevComponents.DotNetBar.ButtonItem buttonItem208;
        private DevComponents.DotNetBar.ButtonItem boldItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem023;
        private DevComponents.DotNetBar.LabelItem labelItem03;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.ItemContainer itemContainer33;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.ButtonItem buttonItem209;
        private DevComponents.DotNetBar.ButtonItem pasteItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem210;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        /// <summary>
        /// These toggle items are separate from the showLineNumbers and showRulers bool fields, so
        /// changing one does not change the other by itself.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem ShowLineNumbersItem;
        private DevComponents.DotNetBar.ButtonItem ShowRulersItem;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.ButtonItem pathItem;
        private DevComponents.DotNetBar.ButtonItem cleanupButton;
        private DevComponents.DotNetBar.RibbonBar ribbonBar21;
        private ColorPickerControl colorPickerControl03;
        private DevComponents.DotNetBar.ButtonItem buttonItem211;
        private DevComponents.DotNetBar.ButtonItem buttonItem212;
        private DevComponents.DotNetBar.ButtonItem buttonItem213;
        private DevComponents.DotNetBar.ButtonItem buttonItem214;
        /// <summary>
        /// Icons and imageList01 are public ImageList fields, and imageList03 is private. Lookups
        /// by index depend on the order in which images were added to each list.
        /// </summary>
        public System.Windows.Forms.ImageList Icons;
        private DevComponents.DotNetBar.ButtonItem buttonItem215;
        private DevComponents.DotNetBar.ButtonItem linksOnlyItem;
        public DevComponents.DotNetBar.ButtonItem ButtonItem004;
        private DevComponents.DotNetBar.ItemContainer StyleContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.LabelItem StyleLabel;
        private DevComponents.DotNetBar.ButtonItem fontSizeButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem216;
        private DevComponents.DotNetBar.ButtonItem buttonItem217;
        private DevComponents.DotNetBar.ButtonItem buttonItem218;
        private DevComponents.DotNetBar.ButtonItem defaultSizeButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem219;
        private DevComponents.DotNetBar.ButtonItem buttonItem220;
        private DevComponents.DotNetBar.ButtonItem buttonItem221;
        private DevComponents.DotNetBar.ButtonItem buttonItem222;
        private DevComponents.DotNetBar.ButtonItem buttonItem223;
        private DevComponents.DotNetBar.ButtonItem buttonItem224;
        private DevComponents.DotNetBar.ButtonItem buttonItem225;
        public DevComponents.DotNetBar.ButtonItem ButtonItem005;
        public DevComponents.DotNetBar.ButtonItem ButtonItem006;
        private DevComponents.DotNetBar.ButtonItem activateMenuItem;
        private DevComponents.DotNetBar.ButtonItem renewMenuItem;
        public DevComponents.DotNetBar.ButtonItem ButtonItem007;
        private DevComponents.DotNetBar.ButtonItem buttonItem226;
        private DevComponents.DotNetBar.ButtonItem previewItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem227;
        /// <summary>
        /// A LabelItem whose Text can be changed at run time like that of any other label item.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem trialLabel;
        private DevComponents.DotNetBar.ButtonItem buttonItem228;
        private DevComponents.DotNetBar.ButtonItem buttonItem229;
        private DevComponents.DotNetBar.GalleryContainer fallbackGallery;
        private DevComponents.DotNetBar.ButtonItem buttonItem230;
        private DevComponents.DotNetBar.ButtonItem buttonItem231;
        private DevComponents.DotNetBar.ButtonItem AuthorTagButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem232;
        private DevComponents.DotNetBar.ButtonItem buttonItem233;
        private DevComponents.DotNetBar.ButtonItem UrlTagButton;
        private DevComponents.DotNetBar.ButtonItem HomeTagButton;
        private DevComponents.DotNetBar.ButtonItem ButtonItem012;

        #endregion Designer generated code

        /// <summary>
        /// Static Comparison&lt;string&gt; delegates, null until assigned and shared by every
        /// MainForm. List&lt;string&gt;.Sort(Comparison) puts x before y when the delegate returns
        /// a negative value for (x, y), zero when the two rank equal, and a positive value
        /// otherwise. Calling Sort while one of these is still null throws.
        /// </summary>
        private static Comparison<string> ascendingComparison;
        private static Comparison<string> descendingComparison;

        #region DllImports
        /// <summary>
        /// Imports user32 SendMessage, which is synchronous: it returns only after the target
        /// window's procedure has handled the message, so sending to a window on a hung thread
        /// blocks this one. ExactSpelling is not set, so the runtime may bind to the A or W export;
        /// since only uint arguments are passed and no strings are marshaled, that choice does not
        /// change the data sent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);
        #endregion
    }
}
