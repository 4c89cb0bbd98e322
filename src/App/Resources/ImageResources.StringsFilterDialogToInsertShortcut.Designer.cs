namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {
        
        internal static string strFilterDialogString {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104626), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFind {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104669), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFindReachedStartingPoint {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104684), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderAlreadyExists {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104739), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderAlreadyExistsDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104784), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderBookmarksCanNowBeDeleted {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104851), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderBookmarksDeleteDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104918), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(104989), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderNameInvalid {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105016), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFolderNameInvalidDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105057), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFontPreview {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105120), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFormatStringError {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105149), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFormatStringErrorDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105190), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFreeware {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105253), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFurtherInfosInHtmlManual {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105276), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strFurtherInfosInPhpManual {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105331), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGeckoError {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105384), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGenerateMD5Hash {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105411), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGeneratingPage {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105448), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGeneratingWebsiteProject {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105483), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGenericFileNotFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105538), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGoogleFontDepDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105583), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strGoogleFrontDepCaption {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105638), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHeight {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105687), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHexValue {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105706), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHistoryColors {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105729), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHostingAdLink {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105762), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHostingAdText {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105795), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertCss {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105828), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertCssCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105863), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertCssDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105914), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertJs {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(105971), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertJsCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106004), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHowToInsertJsDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106053), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHtmlOnlineHelpDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106108), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHTMLTidy {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106165), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHtmlTidyFilterString {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106188), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHtmlTidyInfo {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106235), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHtmlTidyWarning {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106266), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strHtmlTidyWarningDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106303), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIDs {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106362), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIeQuirksMode {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106375), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIeStandardsCompliantMode {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106406), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIMAGE {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106461), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImageMapName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106478), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImageParameters {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106509), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImportImage {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106546), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImportImageCaption {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106575), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImportProjectDynamicFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106618), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImportProjectExcludeFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106677), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strImportProjectNormalFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106736), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInadequateFileForPreviewDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106793), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInadequateFileTypeForOfflineBrowserPreview {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106870), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIncludeFileName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106961), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIncludeFileNotFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(106998), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIncludeFileNotFoundDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107043), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIncludeNotFoundIn {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107110), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strIncludeUpdatedIn {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107151), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInfo {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107190), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInformation {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107205), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertBr {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107234), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertBrShortcut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107257), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertCodeSnippet {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107296), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertCodeSnippetShortcut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107337), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertNbsp {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107394), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertNbspShortcut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107421), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertPastebinComPaste {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107464), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertRegionCommentForLanguage {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107515), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
        
        internal static string strInsertShortcut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(107582), resourceCulture);
                } catch (global::System.Exception ex) {
                    ErrorReporter.ReportException(ex);
                    throw;
                }
            }
        }
    }
}
