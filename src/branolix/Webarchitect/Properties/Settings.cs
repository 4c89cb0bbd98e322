//------------------------------------------------------------------------------
// The program's user settings, in the shape Visual Studio generates for Settings.settings:
// each setting the code reads or writes, typed as it is used, with the default its callers imply.
// Save, Reload, Reset, Upgrade and the PropertyChanged/SettingsSaving events come from
// ApplicationSettingsBase (stored in the user's user.config).
//------------------------------------------------------------------------------

namespace branolix.Webarchitect.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        public Settings() {
            // Mono writes a value still at its default, or never read (as after Upgrade), as empty,
            // and a collection that still holds its default instance as the default, even after items
            // were added to it: before each save every value is handed back, so that each is written
            // as what it holds.
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AerUserEmail {
            get {
                return ((string)(this["AerUserEmail"]));
            }
            set {
                this["AerUserEmail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AerUserName {
            get {
                return ((string)(this["AerUserName"]));
            }
            set {
                this["AerUserName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoCompleteEndTags {
            get {
                return ((bool)(this["AutoCompleteEndTags"]));
            }
            set {
                this["AutoCompleteEndTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoExplorerUpdate {
            get {
                return ((bool)(this["AutoExplorerUpdate"]));
            }
            set {
                this["AutoExplorerUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSaveFiles {
            get {
                return ((bool)(this["AutoSaveFiles"]));
            }
            set {
                this["AutoSaveFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int AutoSaveFilesInterval {
            get {
                return ((int)(this["AutoSaveFilesInterval"]));
            }
            set {
                this["AutoSaveFilesInterval"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoSwitchRibbonTabOnLanguage {
            get {
                return ((bool)(this["AutoSwitchRibbonTabOnLanguage"]));
            }
            set {
                this["AutoSwitchRibbonTabOnLanguage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BackstagePage {
            get {
                return ((int)(this["BackstagePage"]));
            }
            set {
                this["BackstagePage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Bookmarks {
            get {
                return ((string)(this["Bookmarks"]));
            }
            set {
                this["Bookmarks"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CallUpgrade {
            get {
                return ((bool)(this["CallUpgrade"]));
            }
            set {
                this["CallUpgrade"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckOpenFilesForChanges {
            get {
                return ((bool)(this["CheckOpenFilesForChanges"]));
            }
            set {
                this["CheckOpenFilesForChanges"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color CodeEditorBgColor {
            get {
                return ((global::System.Drawing.Color)(this["CodeEditorBgColor"]));
            }
            set {
                this["CodeEditorBgColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CodeFolding {
            get {
                return ((bool)(this["CodeFolding"]));
            }
            set {
                this["CodeFolding"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ColorPaletteHistory {
            get {
                return ((string)(this["ColorPaletteHistory"]));
            }
            set {
                this["ColorPaletteHistory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ColorScheme {
            get {
                return ((int)(this["ColorScheme"]));
            }
            set {
                this["ColorScheme"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Silver")]
        public global::System.Drawing.Color ContentDividersColor {
            get {
                return ((global::System.Drawing.Color)(this["ContentDividersColor"]));
            }
            set {
                this["ContentDividersColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CSS 2.1")]
        public string CssDefinition {
            get {
                return ((string)(this["CssDefinition"]));
            }
            set {
                this["CssDefinition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CssPreviewFromFile {
            get {
                return ((string)(this["CssPreviewFromFile"]));
            }
            set {
                this["CssPreviewFromFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string CssValidatorLanguage {
            get {
                return ((string)(this["CssValidatorLanguage"]));
            }
            set {
                this["CssValidatorLanguage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("all")]
        public string CssValidatorMedium {
            get {
                return ((string)(this["CssValidatorMedium"]));
            }
            set {
                this["CssValidatorMedium"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("css3")]
        public string CssValidatorProfile {
            get {
                return ((string)(this["CssValidatorProfile"]));
            }
            set {
                this["CssValidatorProfile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CssValidatorWarningLevel {
            get {
                return ((int)(this["CssValidatorWarningLevel"]));
            }
            set {
                this["CssValidatorWarningLevel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color CustomColorTint {
            get {
                return ((global::System.Drawing.Color)(this["CustomColorTint"]));
            }
            set {
                this["CustomColorTint"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DebuggerScript {
            get {
                return ((bool)(this["DebuggerScript"]));
            }
            set {
                this["DebuggerScript"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultCssTidyConfiguration {
            get {
                return ((string)(this["DefaultCssTidyConfiguration"]));
            }
            set {
                this["DefaultCssTidyConfiguration"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte DefaultEncoding {
            get {
                return ((byte)(this["DefaultEncoding"]));
            }
            set {
                this["DefaultEncoding"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".html")]
        public string DefaultFileExtension {
            get {
                return ((string)(this["DefaultFileExtension"]));
            }
            set {
                this["DefaultFileExtension"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultHtmlTidyConfiguration {
            get {
                return ((string)(this["DefaultHtmlTidyConfiguration"]));
            }
            set {
                this["DefaultHtmlTidyConfiguration"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultMetaDataSet {
            get {
                return ((string)(this["DefaultMetaDataSet"]));
            }
            set {
                this["DefaultMetaDataSet"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultOpenFileDir {
            get {
                return ((string)(this["DefaultOpenFileDir"]));
            }
            set {
                this["DefaultOpenFileDir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultSaveFileDir {
            get {
                return ((string)(this["DefaultSaveFileDir"]));
            }
            set {
                this["DefaultSaveFileDir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_")]
        public string DefaultUrlWhitespaceReplacement {
            get {
                return ((string)(this["DefaultUrlWhitespaceReplacement"]));
            }
            set {
                this["DefaultUrlWhitespaceReplacement"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DeleteHtmlEntities {
            get {
                return ((bool)(this["DeleteHtmlEntities"]));
            }
            set {
                this["DeleteHtmlEntities"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoAskForPreviewLoadingWait {
            get {
                return ((bool)(this["DoAskForPreviewLoadingWait"]));
            }
            set {
                this["DoAskForPreviewLoadingWait"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Courier New, 10pt")]
        public global::System.Drawing.Font EditorFont {
            get {
                return ((global::System.Drawing.Font)(this["EditorFont"]));
            }
            set {
                this["EditorFont"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtAppImageEditor {
            get {
                return ((string)(this["ExtAppImageEditor"]));
            }
            set {
                this["ExtAppImageEditor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtAppList {
            get {
                return ((string)(this["ExtAppList"]));
            }
            set {
                this["ExtAppList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser1 {
            get {
                return ((string)(this["ExtBrowser1"]));
            }
            set {
                this["ExtBrowser1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser2 {
            get {
                return ((string)(this["ExtBrowser2"]));
            }
            set {
                this["ExtBrowser2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser3 {
            get {
                return ((string)(this["ExtBrowser3"]));
            }
            set {
                this["ExtBrowser3"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser4 {
            get {
                return ((string)(this["ExtBrowser4"]));
            }
            set {
                this["ExtBrowser4"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser5 {
            get {
                return ((string)(this["ExtBrowser5"]));
            }
            set {
                this["ExtBrowser5"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExtBrowser6 {
            get {
                return ((string)(this["ExtBrowser6"]));
            }
            set {
                this["ExtBrowser6"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileExplorerColumnWidth {
            get {
                return ((string)(this["FileExplorerColumnWidth"]));
            }
            set {
                this["FileExplorerColumnWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileExplorerFilterComboString {
            get {
                return ((string)(this["FileExplorerFilterComboString"]));
            }
            set {
                this["FileExplorerFilterComboString"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileExplorerLocalFilter {
            get {
                return ((string)(this["FileExplorerLocalFilter"]));
            }
            set {
                this["FileExplorerLocalFilter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileExplorerLocalPath {
            get {
                return ((string)(this["FileExplorerLocalPath"]));
            }
            set {
                this["FileExplorerLocalPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int FileExplorerLocalSplit {
            get {
                return ((int)(this["FileExplorerLocalSplit"]));
            }
            set {
                this["FileExplorerLocalSplit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte FileExplorerPage {
            get {
                return ((byte)(this["FileExplorerPage"]));
            }
            set {
                this["FileExplorerPage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection FileExtSyntaxSchemes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["FileExtSyntaxSchemes"]));
            }
            set {
                this["FileExtSyntaxSchemes"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FileListViewStyle {
            get {
                return ((int)(this["FileListViewStyle"]));
            }
            set {
                this["FileListViewStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstStart {
            get {
                return ((bool)(this["FirstStart"]));
            }
            set {
                this["FirstStart"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int FixedColumWrap {
            get {
                return ((int)(this["FixedColumWrap"]));
            }
            set {
                this["FixedColumWrap"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FixedOpenFilesFolder {
            get {
                return ((string)(this["FixedOpenFilesFolder"]));
            }
            set {
                this["FixedOpenFilesFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderFavsMruList {
            get {
                return ((string)(this["FolderFavsMruList"]));
            }
            set {
                this["FolderFavsMruList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FolderFavsShowDeleteWarning {
            get {
                return ((bool)(this["FolderFavsShowDeleteWarning"]));
            }
            set {
                this["FolderFavsShowDeleteWarning"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Details")]
        public global::System.Windows.Forms.View FtpListViewStyle {
            get {
                return ((global::System.Windows.Forms.View)(this["FtpListViewStyle"]));
            }
            set {
                this["FtpListViewStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FtpProfile {
            get {
                return ((string)(this["FtpProfile"]));
            }
            set {
                this["FtpProfile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FtpProfiles {
            get {
                return ((string)(this["FtpProfiles"]));
            }
            set {
                this["FtpProfiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GoogleWebFontsHistory {
            get {
                return ((string)(this["GoogleWebFontsHistory"]));
            }
            set {
                this["GoogleWebFontsHistory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasEverBeenActivated {
            get {
                return ((bool)(this["HasEverBeenActivated"]));
            }
            set {
                this["HasEverBeenActivated"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int HtmlStandard {
            get {
                return ((int)(this["HtmlStandard"]));
            }
            set {
                this["HtmlStandard"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ImgWizardCssFormat {
            get {
                return ((bool)(this["ImgWizardCssFormat"]));
            }
            set {
                this["ImgWizardCssFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("index")]
        public string IndexFilename {
            get {
                return ((string)(this["IndexFilename"]));
            }
            set {
                this["IndexFilename"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte InsertColorValuesAs {
            get {
                return ((byte)(this["InsertColorValuesAs"]));
            }
            set {
                this["InsertColorValuesAs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int LastUsedColorPaletteIndex {
            get {
                return ((int)(this["LastUsedColorPaletteIndex"]));
            }
            set {
                this["LastUsedColorPaletteIndex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LowerCaseHexColorValues {
            get {
                return ((bool)(this["LowerCaseHexColorValues"]));
            }
            set {
                this["LowerCaseHexColorValues"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Honeydew")]
        public global::System.Drawing.Color MergeLangBgCss {
            get {
                return ((global::System.Drawing.Color)(this["MergeLangBgCss"]));
            }
            set {
                this["MergeLangBgCss"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightYellow")]
        public global::System.Drawing.Color MergeLangBgJs {
            get {
                return ((global::System.Drawing.Color)(this["MergeLangBgJs"]));
            }
            set {
                this["MergeLangBgJs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AliceBlue")]
        public global::System.Drawing.Color MergeLangBgPhp {
            get {
                return ((global::System.Drawing.Color)(this["MergeLangBgPhp"]));
            }
            set {
                this["MergeLangBgPhp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lavender")]
        public global::System.Drawing.Color MergeLangBgVb {
            get {
                return ((global::System.Drawing.Color)(this["MergeLangBgVb"]));
            }
            set {
                this["MergeLangBgVb"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinAppForColorPicker {
            get {
                return ((bool)(this["MinAppForColorPicker"]));
            }
            set {
                this["MinAppForColorPicker"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MruFilesList {
            get {
                return ((string)(this["MruFilesList"]));
            }
            set {
                this["MruFilesList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MruProjectsList {
            get {
                return ((string)(this["MruProjectsList"]));
            }
            set {
                this["MruProjectsList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MultiLineSearchReplace {
            get {
                return ((bool)(this["MultiLineSearchReplace"]));
            }
            set {
                this["MultiLineSearchReplace"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NoticeTemplateReapply {
            get {
                return ((bool)(this["NoticeTemplateReapply"]));
            }
            set {
                this["NoticeTemplateReapply"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OfflineIncludesReadOnly {
            get {
                return ((bool)(this["OfflineIncludesReadOnly"]));
            }
            set {
                this["OfflineIncludesReadOnly"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OfflineInlcudesFolder {
            get {
                return ((string)(this["OfflineInlcudesFolder"]));
            }
            set {
                this["OfflineInlcudesFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OnlineHelpHtml {
            get {
                return ((string)(this["OnlineHelpHtml"]));
            }
            set {
                this["OnlineHelpHtml"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int OpenFileDialogFilterIndex {
            get {
                return ((int)(this["OpenFileDialogFilterIndex"]));
            }
            set {
                this["OpenFileDialogFilterIndex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OpenWebLinksInternal {
            get {
                return ((bool)(this["OpenWebLinksInternal"]));
            }
            set {
                this["OpenWebLinksInternal"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PasteBinPassword {
            get {
                return ((string)(this["PasteBinPassword"]));
            }
            set {
                this["PasteBinPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PasteBinUser {
            get {
                return ((string)(this["PasteBinUser"]));
            }
            set {
                this["PasteBinUser"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PersistRibbonTabWithChild {
            get {
                return ((bool)(this["PersistRibbonTabWithChild"]));
            }
            set {
                this["PersistRibbonTabWithChild"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrefixSuffixIgnoreEmptyLines {
            get {
                return ((bool)(this["PrefixSuffixIgnoreEmptyLines"]));
            }
            set {
                this["PrefixSuffixIgnoreEmptyLines"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrefixSuffixKeepLeftWhitespace {
            get {
                return ((bool)(this["PrefixSuffixKeepLeftWhitespace"]));
            }
            set {
                this["PrefixSuffixKeepLeftWhitespace"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection PrefixSuffixList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PrefixSuffixList"]));
            }
            set {
                this["PrefixSuffixList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixSuffixPrefix {
            get {
                return ((string)(this["PrefixSuffixPrefix"]));
            }
            set {
                this["PrefixSuffixPrefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrefixSuffixQuoteText {
            get {
                return ((bool)(this["PrefixSuffixQuoteText"]));
            }
            set {
                this["PrefixSuffixQuoteText"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PrefixSuffixSaveSettings {
            get {
                return ((bool)(this["PrefixSuffixSaveSettings"]));
            }
            set {
                this["PrefixSuffixSaveSettings"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrefixSuffixSuffix {
            get {
                return ((string)(this["PrefixSuffixSuffix"]));
            }
            set {
                this["PrefixSuffixSuffix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrefixSuffixTrimWhitespaces {
            get {
                return ((bool)(this["PrefixSuffixTrimWhitespaces"]));
            }
            set {
                this["PrefixSuffixTrimWhitespaces"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte PreviewBrowserEngine {
            get {
                return ((byte)(this["PreviewBrowserEngine"]));
            }
            set {
                this["PreviewBrowserEngine"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PreviewBrowserShowRulers {
            get {
                return ((bool)(this["PreviewBrowserShowRulers"]));
            }
            set {
                this["PreviewBrowserShowRulers"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PreviewBrowserShowStatusBar {
            get {
                return ((bool)(this["PreviewBrowserShowStatusBar"]));
            }
            set {
                this["PreviewBrowserShowStatusBar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int PreviewLoadTimeOut {
            get {
                return ((int)(this["PreviewLoadTimeOut"]));
            }
            set {
                this["PreviewLoadTimeOut"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PreviewUrlHistory {
            get {
                return ((string)(this["PreviewUrlHistory"]));
            }
            set {
                this["PreviewUrlHistory"] = value;
            }
        }

        // Mono's BinaryFormatter takes no PrinterSettings (it holds collections that are not serializable),
        // and the printer is the machine's: the page settings are kept without it, and read with the default one.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Drawing.Printing.PageSettings PrintSettings {
            get {
                global::System.Drawing.Printing.PageSettings page = ((global::System.Drawing.Printing.PageSettings)((global::System.Drawing.Printing.PageSettings)(this["PrintSettings"]))?.Clone());
                if (page != null)
                    page.PrinterSettings = new global::System.Drawing.Printing.PrinterSettings();
                return page;
            }
            set {
                global::System.Drawing.Printing.PageSettings page = ((global::System.Drawing.Printing.PageSettings)value?.Clone());
                if (page != null)
                    page.PrinterSettings = null;
                this["PrintSettings"] = page;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProjectDefaultFolder {
            get {
                return ((string)(this["ProjectDefaultFolder"]));
            }
            set {
                this["ProjectDefaultFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QatLayoutDefintion {
            get {
                return ((string)(this["QatLayoutDefintion"]));
            }
            set {
                this["QatLayoutDefintion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RestoreAllOpenedFiles {
            get {
                return ((bool)(this["RestoreAllOpenedFiles"]));
            }
            set {
                this["RestoreAllOpenedFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RestoreAllOpenedFilesHistory {
            get {
                return ((string)(this["RestoreAllOpenedFilesHistory"]));
            }
            set {
                this["RestoreAllOpenedFilesHistory"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RestoreAllOpenFilesFocus {
            get {
                return ((string)(this["RestoreAllOpenFilesFocus"]));
            }
            set {
                this["RestoreAllOpenFilesFocus"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RibbonMinimized {
            get {
                return ((bool)(this["RibbonMinimized"]));
            }
            set {
                this["RibbonMinimized"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SaveAerUserData {
            get {
                return ((bool)(this["SaveAerUserData"]));
            }
            set {
                this["SaveAerUserData"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SavePrefixSuffixOptions {
            get {
                return ((bool)(this["SavePrefixSuffixOptions"]));
            }
            set {
                this["SavePrefixSuffixOptions"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SelectedColor {
            get {
                return ((global::System.Drawing.Color)(this["SelectedColor"]));
            }
            set {
                this["SelectedColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedDictionary {
            get {
                return ((string)(this["SelectedDictionary"]));
            }
            set {
                this["SelectedDictionary"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedJsFramework {
            get {
                return ((string)(this["SelectedJsFramework"]));
            }
            set {
                this["SelectedJsFramework"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowContentDividers {
            get {
                return ((bool)(this["ShowContentDividers"]));
            }
            set {
                this["ShowContentDividers"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowFullLog {
            get {
                return ((bool)(this["ShowFullLog"]));
            }
            set {
                this["ShowFullLog"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowGutter {
            get {
                return ((bool)(this["ShowGutter"]));
            }
            set {
                this["ShowGutter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowIntelliPromtTooltips {
            get {
                return ((bool)(this["ShowIntelliPromtTooltips"]));
            }
            set {
                this["ShowIntelliPromtTooltips"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowNonPrintChars {
            get {
                return ((bool)(this["ShowNonPrintChars"]));
            }
            set {
                this["ShowNonPrintChars"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowWelcomePage {
            get {
                return ((bool)(this["ShowWelcomePage"]));
            }
            set {
                this["ShowWelcomePage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SoftTabs {
            get {
                return ((bool)(this["SoftTabs"]));
            }
            set {
                this["SoftTabs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SpecialCharSelection {
            get {
                return ((int)(this["SpecialCharSelection"]));
            }
            set {
                this["SpecialCharSelection"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SuppressScriptErrors {
            get {
                return ((bool)(this["SuppressScriptErrors"]));
            }
            set {
                this["SuppressScriptErrors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesCss {
            get {
                return ((string)(this["SyntaxStylesCss"]));
            }
            set {
                this["SyntaxStylesCss"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesHtaccess {
            get {
                return ((string)(this["SyntaxStylesHtaccess"]));
            }
            set {
                this["SyntaxStylesHtaccess"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesHtml {
            get {
                return ((string)(this["SyntaxStylesHtml"]));
            }
            set {
                this["SyntaxStylesHtml"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesJavaScript {
            get {
                return ((string)(this["SyntaxStylesJavaScript"]));
            }
            set {
                this["SyntaxStylesJavaScript"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesPerl {
            get {
                return ((string)(this["SyntaxStylesPerl"]));
            }
            set {
                this["SyntaxStylesPerl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesPhp {
            get {
                return ((string)(this["SyntaxStylesPhp"]));
            }
            set {
                this["SyntaxStylesPhp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesPython {
            get {
                return ((string)(this["SyntaxStylesPython"]));
            }
            set {
                this["SyntaxStylesPython"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesSql {
            get {
                return ((string)(this["SyntaxStylesSql"]));
            }
            set {
                this["SyntaxStylesSql"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesVbScript {
            get {
                return ((string)(this["SyntaxStylesVbScript"]));
            }
            set {
                this["SyntaxStylesVbScript"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyntaxStylesXml {
            get {
                return ((string)(this["SyntaxStylesXml"]));
            }
            set {
                this["SyntaxStylesXml"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int TabSize {
            get {
                return ((int)(this["TabSize"]));
            }
            set {
                this["TabSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TagHighlighter {
            get {
                return ((bool)(this["TagHighlighter"]));
            }
            set {
                this["TagHighlighter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TagPaletteMruList {
            get {
                return ((string)(this["TagPaletteMruList"]));
            }
            set {
                this["TagPaletteMruList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TidyEncodingFromFile {
            get {
                return ((bool)(this["TidyEncodingFromFile"]));
            }
            set {
                this["TidyEncodingFromFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UiLanguage {
            get {
                return ((string)(this["UiLanguage"]));
            }
            set {
                this["UiLanguage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateEncodingMetaTags {
            get {
                return ((bool)(this["UpdateEncodingMetaTags"]));
            }
            set {
                this["UpdateEncodingMetaTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpperCaseHtmlTags {
            get {
                return ((bool)(this["UpperCaseHtmlTags"]));
            }
            set {
                this["UpperCaseHtmlTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpperCaseTagsInCssSelectors {
            get {
                return ((bool)(this["UpperCaseTagsInCssSelectors"]));
            }
            set {
                this["UpperCaseTagsInCssSelectors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseAutoCompleteSource {
            get {
                return ((bool)(this["UseAutoCompleteSource"]));
            }
            set {
                this["UseAutoCompleteSource"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseCssForFontSizeColor {
            get {
                return ((bool)(this["UseCssForFontSizeColor"]));
            }
            set {
                this["UseCssForFontSizeColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCssPreviewSourceFromFile {
            get {
                return ((bool)(this["UseCssPreviewSourceFromFile"]));
            }
            set {
                this["UseCssPreviewSourceFromFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseDesktopAsExplorerRoot {
            get {
                return ((bool)(this["UseDesktopAsExplorerRoot"]));
            }
            set {
                this["UseDesktopAsExplorerRoot"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseFixedOpenFilesFolder {
            get {
                return ((bool)(this["UseFixedOpenFilesFolder"]));
            }
            set {
                this["UseFixedOpenFilesFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseHtmAsFileExtension {
            get {
                return ((bool)(this["UseHtmAsFileExtension"]));
            }
            set {
                this["UseHtmAsFileExtension"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseHtmlWizards {
            get {
                return ((bool)(this["UseHtmlWizards"]));
            }
            set {
                this["UseHtmlWizards"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseOpenSaveDialogDirFromFileExplorer {
            get {
                return ((bool)(this["UseOpenSaveDialogDirFromFileExplorer"]));
            }
            set {
                this["UseOpenSaveDialogDirFromFileExplorer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsePasteBinAccount {
            get {
                return ((bool)(this["UsePasteBinAccount"]));
            }
            set {
                this["UsePasteBinAccount"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseSmartTags {
            get {
                return ((bool)(this["UseSmartTags"]));
            }
            set {
                this["UseSmartTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseWebServerForPreview {
            get {
                return ((bool)(this["UseWebServerForPreview"]));
            }
            set {
                this["UseWebServerForPreview"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseXhtmlByDefault {
            get {
                return ((bool)(this["UseXhtmlByDefault"]));
            }
            set {
                this["UseXhtmlByDefault"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseXmlNsAttributeInHtmlTag {
            get {
                return ((bool)(this["UseXmlNsAttributeInHtmlTag"]));
            }
            set {
                this["UseXmlNsAttributeInHtmlTag"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseXmlPrologue {
            get {
                return ((bool)(this["UseXmlPrologue"]));
            }
            set {
                this["UseXmlPrologue"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseXmlSchemaValidation {
            get {
                return ((bool)(this["UseXmlSchemaValidation"]));
            }
            set {
                this["UseXmlSchemaValidation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserTags {
            get {
                return ((string)(this["UserTags"]));
            }
            set {
                this["UserTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://jigsaw.w3.org/css-validator/validator")]
        public string W3CCssValidatorUrl {
            get {
                return ((string)(this["W3CCssValidatorUrl"]));
            }
            set {
                this["W3CCssValidatorUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://validator.w3.org/check")]
        public string W3CMarkupValidatorUrl {
            get {
                return ((string)(this["W3CMarkupValidatorUrl"]));
            }
            set {
                this["W3CMarkupValidatorUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("|*.html;*.shtml;*.xhtml;*.htm")]
        public string WebFileTypeFilter {
            get {
                return ((string)(this["WebFileTypeFilter"]));
            }
            set {
                this["WebFileTypeFilter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".php")]
        public string WebServerDefaultFileExtension {
            get {
                return ((string)(this["WebServerDefaultFileExtension"]));
            }
            set {
                this["WebServerDefaultFileExtension"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebServerPreviewUrl {
            get {
                return ((string)(this["WebServerPreviewUrl"]));
            }
            set {
                this["WebServerPreviewUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebServerPreviewWebFolder {
            get {
                return ((string)(this["WebServerPreviewWebFolder"]));
            }
            set {
                this["WebServerPreviewWebFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WindowLayoutDefinition {
            get {
                return ((string)(this["WindowLayoutDefinition"]));
            }
            set {
                this["WindowLayoutDefinition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Point WindowPosition {
            get {
                return ((global::System.Drawing.Point)(this["WindowPosition"]));
            }
            set {
                this["WindowPosition"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size WindowSize {
            get {
                return ((global::System.Drawing.Size)(this["WindowSize"]));
            }
            set {
                this["WindowSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState WindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["WindowState"]));
            }
            set {
                this["WindowState"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WordWrap {
            get {
                return ((bool)(this["WordWrap"]));
            }
            set {
                this["WordWrap"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("xmlns=\"http://www.w3.org/1999/xhtml\" lang=\"{0}\" xml:lang=\"{0}\"")]
        public string XmlNsAttributeInHtmlTag {
            get {
                return ((string)(this["XmlNsAttributeInHtmlTag"]));
            }
            set {
                this["XmlNsAttributeInHtmlTag"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"{0}\"?>")]
        public string XmlPrologue {
            get {
                return ((string)(this["XmlPrologue"]));
            }
            set {
                this["XmlPrologue"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string XmlValidationSchema {
            get {
                return ((string)(this["XmlValidationSchema"]));
            }
            set {
                this["XmlValidationSchema"] = value;
            }
        }
    }
}
