namespace App.Resources {
    internal partial class ImageResources {
        
        internal static string strInsertSnippet {
            get {
                return ResourceManager.GetString("strInsertSnippet", resourceCulture);
            }
        }
        
        internal static string strInvalidCulture {
            get {
                return ResourceManager.GetString("strInvalidCulture", resourceCulture);
            }
        }
        
        internal static string strInvalidPastebinUrl {
            get {
                return ResourceManager.GetString("strInvalidPastebinUrl", resourceCulture);
            }
        }
        
        internal static string strInvalidPastebinUrlDescription {
            get {
                return ResourceManager.GetString("strInvalidPastebinUrlDescription", resourceCulture);
            }
        }
        
        internal static string strItemMenu {
            get {
                return ResourceManager.GetString("strItemMenu", resourceCulture);
            }
        }
        
        internal static string strItemWithThisNameAllreadyExists {
            get {
                return ResourceManager.GetString("strItemWithThisNameAllreadyExists", resourceCulture);
            }
        }
        
        internal static string strJsDependency {
            get {
                return ResourceManager.GetString("strJsDependency", resourceCulture);
            }
        }
        
        internal static string strJsFilterString {
            get {
                return ResourceManager.GetString("strJsFilterString", resourceCulture);
            }
        }
        
        internal static string strLarge {
            get {
                return ResourceManager.GetString("strLarge", resourceCulture);
            }
        }
        
        internal static string strLeftFrame {
            get {
                return ResourceManager.GetString("strLeftFrame", resourceCulture);
            }
        }
        
        internal static string strLicenseExpired {
            get {
                return ResourceManager.GetString("strLicenseExpired", resourceCulture);
            }
        }
        
        internal static string strLicenseExpiredDescription {
            get {
                return ResourceManager.GetString("strLicenseExpiredDescription", resourceCulture);
            }
        }
        
        internal static string strLicenseExpiredRenewal {
            get {
                return ResourceManager.GetString("strLicenseExpiredRenewal", resourceCulture);
            }
        }
        
        internal static string strLicenseExpiredRenewalCommands {
            get {
                return ResourceManager.GetString("strLicenseExpiredRenewalCommands", resourceCulture);
            }
        }
        
        internal static string strLine {
            get {
                return ResourceManager.GetString("strLine", resourceCulture);
            }
        }
        
        internal static string strLineBreaksNotAllowedWithRegEx {
            get {
                return ResourceManager.GetString("strLineBreaksNotAllowedWithRegEx", resourceCulture);
            }
        }
        
        internal static string strLineNumberLabel {
            get {
                return ResourceManager.GetString("strLineNumberLabel", resourceCulture);
            }
        }
        
        internal static string strLines {
            get {
                return ResourceManager.GetString("strLines", resourceCulture);
            }
        }
        
        internal static string strLineShortcut {
            get {
                return ResourceManager.GetString("strLineShortcut", resourceCulture);
            }
        }
        
        internal static string strLink {
            get {
                return ResourceManager.GetString("strLink", resourceCulture);
            }
        }
        
        internal static string strLinkTagNeedsToBeInsertedInsideHeadTag {
            get {
                return ResourceManager.GetString("strLinkTagNeedsToBeInsertedInsideHeadTag", resourceCulture);
            }
        }
        
        internal static string strListOfAssignedFileExtensions {
            get {
                return ResourceManager.GetString("strListOfAssignedFileExtensions", resourceCulture);
            }
        }
        
        internal static string strLoadPageError {
            get {
                return ResourceManager.GetString("strLoadPageError", resourceCulture);
            }
        }
        
        internal static string strLocationBoth {
            get {
                return ResourceManager.GetString("strLocationBoth", resourceCulture);
            }
        }
        
        internal static string strLocationFTP {
            get {
                return ResourceManager.GetString("strLocationFTP", resourceCulture);
            }
        }
        
        internal static string strLocationLocal {
            get {
                return ResourceManager.GetString("strLocationLocal", resourceCulture);
            }
        }
        
        internal static string strLock {
            get {
                return ResourceManager.GetString("strLock", resourceCulture);
            }
        }
        
        internal static string strLogin {
            get {
                return ResourceManager.GetString("strLogin", resourceCulture);
            }
        }
        
        internal static string strLookUpSelectionOnTheWeb {
            get {
                return ResourceManager.GetString("strLookUpSelectionOnTheWeb", resourceCulture);
            }
        }
        
        internal static string strMatchIn {
            get {
                return ResourceManager.GetString("strMatchIn", resourceCulture);
            }
        }
        
        internal static string strMedium {
            get {
                return ResourceManager.GetString("strMedium", resourceCulture);
            }
        }
        
        internal static string strMenu {
            get {
                return ResourceManager.GetString("strMenu", resourceCulture);
            }
        }
        
        internal static string strMenuName {
            get {
                return ResourceManager.GetString("strMenuName", resourceCulture);
            }
        }
        
        internal static string strMenuNameAlreadyExists {
            get {
                return ResourceManager.GetString("strMenuNameAlreadyExists", resourceCulture);
            }
        }
        
        internal static string strMenuNameAlreadyExistsDescription {
            get {
                return ResourceManager.GetString("strMenuNameAlreadyExistsDescription", resourceCulture);
            }
        }
        
        internal static string strMessages {
            get {
                return ResourceManager.GetString("strMessages", resourceCulture);
            }
        }
        
        internal static string strMessageViewer {
            get {
                return ResourceManager.GetString("strMessageViewer", resourceCulture);
            }
        }
        
        internal static string strMetaTag {
            get {
                return ResourceManager.GetString("strMetaTag", resourceCulture);
            }
        }
        
        internal static string strMiddleFrame {
            get {
                return ResourceManager.GetString("strMiddleFrame", resourceCulture);
            }
        }
        
        internal static string strMoreColors {
            get {
                return ResourceManager.GetString("strMoreColors", resourceCulture);
            }
        }
        
        internal static string strMoreDetails {
            get {
                return ResourceManager.GetString("strMoreDetails", resourceCulture);
            }
        }
        
        internal static string strMoreInExpressEdition {
            get {
                return ResourceManager.GetString("strMoreInExpressEdition", resourceCulture);
            }
        }
        
        internal static string strName {
            get {
                return ResourceManager.GetString("strName", resourceCulture);
            }
        }
        
        internal static string strNewClassSelector {
            get {
                return ResourceManager.GetString("strNewClassSelector", resourceCulture);
            }
        }
        
        internal static string strNewElementSelector {
            get {
                return ResourceManager.GetString("strNewElementSelector", resourceCulture);
            }
        }
        
        internal static string strNewFile {
            get {
                return ResourceManager.GetString("strNewFile", resourceCulture);
            }
        }
        
        internal static string strNewfileBaseName {
            get {
                return ResourceManager.GetString("strNewfileBaseName", resourceCulture);
            }
        }
        
        internal static string strNewFileTemplateCaption {
            get {
                return ResourceManager.GetString("strNewFileTemplateCaption", resourceCulture);
            }
        }
        
        internal static string strNewFolderName {
            get {
                return ResourceManager.GetString("strNewFolderName", resourceCulture);
            }
        }
        
        internal static string strNewIDSelector {
            get {
                return ResourceManager.GetString("strNewIDSelector", resourceCulture);
            }
        }
        
        internal static string strNewIncludefileInc {
            get {
                return ResourceManager.GetString("strNewIncludefileInc", resourceCulture);
            }
        }
        
        internal static string strNewLogin {
            get {
                return ResourceManager.GetString("strNewLogin", resourceCulture);
            }
        }
        
        internal static string strNewPage {
            get {
                return ResourceManager.GetString("strNewPage", resourceCulture);
            }
        }
        
        internal static string strNewPasteTitle {
            get {
                return ResourceManager.GetString("strNewPasteTitle", resourceCulture);
            }
        }
        
        internal static string strNewRegion {
            get {
                return ResourceManager.GetString("strNewRegion", resourceCulture);
            }
        }
        
        internal static string strNewSelector {
            get {
                return ResourceManager.GetString("strNewSelector", resourceCulture);
            }
        }
        
        internal static string strNewSnippetFilename {
            get {
                return ResourceManager.GetString("strNewSnippetFilename", resourceCulture);
            }
        }
        
        internal static string strNewTemplateFileName {
            get {
                return ResourceManager.GetString("strNewTemplateFileName", resourceCulture);
            }
        }
        
        internal static string strNewWorkspaceDefaultName {
            get {
                return ResourceManager.GetString("strNewWorkspaceDefaultName", resourceCulture);
            }
        }
        
        internal static string strNoActiveEditorWindow {
            get {
                return ResourceManager.GetString("strNoActiveEditorWindow", resourceCulture);
            }
        }
        
        internal static string strNoAltAttributeFound {
            get {
                return ResourceManager.GetString("strNoAltAttributeFound", resourceCulture);
            }
        }
        
        internal static string strNoAreasCreated {
            get {
                return ResourceManager.GetString("strNoAreasCreated", resourceCulture);
            }
        }
        
        internal static string strNoAreasCreatedDescription {
            get {
                return ResourceManager.GetString("strNoAreasCreatedDescription", resourceCulture);
            }
        }
        
        internal static string strNoColorInClipboard {
            get {
                return ResourceManager.GetString("strNoColorInClipboard", resourceCulture);
            }
        }
        
        internal static string strNoColorPalettesAvailable {
            get {
                return ResourceManager.GetString("strNoColorPalettesAvailable", resourceCulture);
            }
        }
        
        internal static string strNoConnectionDescription {
            get {
                return ResourceManager.GetString("strNoConnectionDescription", resourceCulture);
            }
        }
        
        internal static string strNoConnectionToRemoteServer {
            get {
                return ResourceManager.GetString("strNoConnectionToRemoteServer", resourceCulture);
            }
        }
        
        internal static string strNoContentElementSelected {
            get {
                return ResourceManager.GetString("strNoContentElementSelected", resourceCulture);
            }
        }
        
        internal static string strNoDefaultLayoutSelected {
            get {
                return ResourceManager.GetString("strNoDefaultLayoutSelected", resourceCulture);
            }
        }
        
        internal static string strNoDescriptionMetaTagFound {
            get {
                return ResourceManager.GetString("strNoDescriptionMetaTagFound", resourceCulture);
            }
        }
    }
}
