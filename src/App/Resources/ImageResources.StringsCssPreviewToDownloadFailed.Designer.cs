namespace App.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class ImageResources {
        
        internal static string strCSSPreviewNotPossible {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98014), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCSSPreviewNotPossibleCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98063), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCSSPreviewNotPossibleDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98128), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeAngle {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98199), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeColor {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98256), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeEnum {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98313), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeFont {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98368), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeInteger {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98423), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeLength {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98484), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypePercentage {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98543), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypePosition {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98610), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypePredefined {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98673), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeReal {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98740), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeString {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98795), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssPropertyValueTypeUrl {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98854), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssRealNumber {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98907), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssShorthandTooltipMarkup {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98940), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssTableFormatting {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(98997), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssTableFormattingClassName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99040), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssTableFormattingPrompt {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99101), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCSSTidy {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99156), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssTidyFilterString {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99177), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCssTidyInfo {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99222), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCurrentFileHasNoPath {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99251), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strCustomMenu {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99298), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDateFormattingLegend {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99325), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDateFormattingLegendCaption {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99372), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDefaultMenu {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99433), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteAllBookmarks {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99462), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteAllBookmarksDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99505), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteContentElement {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99570), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteContentElementDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99617), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteDictionary {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99686), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteDictionaryDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99725), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteExtAppFromList {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99786), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteLogins {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99833), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteMenuItem {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99864), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteNavMenu {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99899), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteOnDest {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99932), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageAndSubPagesCancel {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(99963), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageCancel {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100024), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageQuery {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100063), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageQueryDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100100), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageQueryFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100159), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeletePageQueryFolderResource {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100208), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteSnippet {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100273), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteSnippetCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100306), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteSnippetDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100355), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteTemplate {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100410), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDeleteTemplateDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100445), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryAlreadyExists {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100502), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryAlreadyExistsDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100555), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryImportFailed {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100630), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryImportFailedDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100681), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryImportSuccess {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100754), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryImportSuccessDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100807), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100882), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryNotFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100917), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDictionaryNotFoundDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(100960), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDirectoryNotFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101025), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDiscardAllChangesCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101066), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDisconnect {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101123), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDisplayName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101150), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDllLoadError {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101179), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDocument {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101210), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDocumentIsValid {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101233), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDocumentStatistics {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101270), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDoNotShowAgain {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101313), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
        
        internal static string strDownloadFailed {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(101348), resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
    }
}
