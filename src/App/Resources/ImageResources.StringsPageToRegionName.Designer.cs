namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {
        
        internal static string strPage {
            get {
                try {
                    return ResourceManager.GetString("strPage", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPageAlreadyExists {
            get {
                try {
                    return ResourceManager.GetString("strPageAlreadyExists", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPageAlreadyExistsDescription {
            get {
                try {
                    return ResourceManager.GetString("strPageAlreadyExistsDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPageFileExists {
            get {
                try {
                    return ResourceManager.GetString("strPageFileExists", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPageName {
            get {
                try {
                    return ResourceManager.GetString("strPageName", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPagePreview {
            get {
                try {
                    return ResourceManager.GetString("strPagePreview", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPasteDownloadError {
            get {
                try {
                    return ResourceManager.GetString("strPasteDownloadError", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPasteDownloadErrorHelp {
            get {
                try {
                    return ResourceManager.GetString("strPasteDownloadErrorHelp", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPasteURL {
            get {
                try {
                    return ResourceManager.GetString("strPasteURL", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPathIsSimilarToSelectedContainer {
            get {
                try {
                    return ResourceManager.GetString("strPathIsSimilarToSelectedContainer", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPathNotWithConnectionProfile {
            get {
                try {
                    return ResourceManager.GetString("strPathNotWithConnectionProfile", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseChooseAnotherFileName {
            get {
                try {
                    return ResourceManager.GetString("strPleaseChooseAnotherFileName", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseEnterPageAndAnchor {
            get {
                try {
                    return ResourceManager.GetString("strPleaseEnterPageAndAnchor", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseEnterUrlAndAnchor {
            get {
                try {
                    return ResourceManager.GetString("strPleaseEnterUrlAndAnchor", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseSaveTheFileFirst {
            get {
                try {
                    return ResourceManager.GetString("strPleaseSaveTheFileFirst", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseSelectAFolder {
            get {
                try {
                    return ResourceManager.GetString("strPleaseSelectAFolder", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseSelectAPage {
            get {
                try {
                    return ResourceManager.GetString("strPleaseSelectAPage", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseSelectSnippetFolder {
            get {
                try {
                    return ResourceManager.GetString("strPleaseSelectSnippetFolder", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseSelectSnippetFolderDescription {
            get {
                try {
                    return ResourceManager.GetString("strPleaseSelectSnippetFolderDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseWait {
            get {
                try {
                    return ResourceManager.GetString("strPleaseWait", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreparing {
            get {
                try {
                    return ResourceManager.GetString("strPreparing", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strNewsListing {
            get {
                try {
                    return ResourceManager.GetString("strNewsListing", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPleaseProvideCSSClass {
            get {
                try {
                    return ResourceManager.GetString("strPleaseProvideCSSClass", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPrerequisitesHaveBeenUpdated {
            get {
                try {
                    return ResourceManager.GetString("strPrerequisitesHaveBeenUpdated", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPressCtrlMouseToOpenFile {
            get {
                try {
                    return ResourceManager.GetString("strPressCtrlMouseToOpenFile", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPressCtrlMouseToOpenLink {
            get {
                try {
                    return ResourceManager.GetString("strPressCtrlMouseToOpenLink", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviewAlwaysStopLoadingAndDoNotAskAgain {
            get {
                try {
                    return ResourceManager.GetString("strPreviewAlwaysStopLoadingAndDoNotAskAgain", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviewInfoBar {
            get {
                try {
                    return ResourceManager.GetString("strPreviewInfoBar", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviewLoadTimeout {
            get {
                try {
                    return ResourceManager.GetString("strPreviewLoadTimeout", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviewLoadTimeoutDescription {
            get {
                try {
                    return ResourceManager.GetString("strPreviewLoadTimeoutDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviousPreviewBackup {
            get {
                try {
                    return ResourceManager.GetString("strPreviousPreviewBackup", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPreviousPreviewBackupDescription {
            get {
                try {
                    return ResourceManager.GetString("strPreviousPreviewBackupDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPrint {
            get {
                try {
                    return ResourceManager.GetString("strPrint", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPrinterError {
            get {
                try {
                    return ResourceManager.GetString("strPrinterError", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPrinterErrorDescription {
            get {
                try {
                    return ResourceManager.GetString("strPrinterErrorDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPrintFooter {
            get {
                try {
                    return ResourceManager.GetString("strPrintFooter", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProceedAnyway {
            get {
                try {
                    return ResourceManager.GetString("strProceedAnyway", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProfessional {
            get {
                try {
                    return ResourceManager.GetString("strProfessional", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectAlreadyExists {
            get {
                try {
                    return ResourceManager.GetString("strProjectAlreadyExists", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectIntegrityError {
            get {
                try {
                    return ResourceManager.GetString("strProjectIntegrityError", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectIntegrityErrorDescription {
            get {
                try {
                    return ResourceManager.GetString("strProjectIntegrityErrorDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectNameCannotBeEmpty {
            get {
                try {
                    return ResourceManager.GetString("strProjectNameCannotBeEmpty", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectNotFound {
            get {
                try {
                    return ResourceManager.GetString("strProjectNotFound", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectNotFoundDescription {
            get {
                try {
                    return ResourceManager.GetString("strProjectNotFoundDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectVerification {
            get {
                try {
                    return ResourceManager.GetString("strProjectVerification", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectVerificationDescription {
            get {
                try {
                    return ResourceManager.GetString("strProjectVerificationDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProjectVerificationSuccessDescription {
            get {
                try {
                    return ResourceManager.GetString("strProjectVerificationSuccessDescription", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPropertyFalseValue {
            get {
                try {
                    return ResourceManager.GetString("strPropertyFalseValue", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPropertyTrueValue {
            get {
                try {
                    return ResourceManager.GetString("strPropertyTrueValue", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strProvideValidProjectFileName {
            get {
                try {
                    return ResourceManager.GetString("strProvideValidProjectFileName", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPublishing {
            get {
                try {
                    return ResourceManager.GetString("strPublishing", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPublishingCompleted {
            get {
                try {
                    return ResourceManager.GetString("strPublishingCompleted", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPublishingProcessFailed {
            get {
                try {
                    return ResourceManager.GetString("strPublishingProcessFailed", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPublishingWasCanceledByUser {
            get {
                try {
                    return ResourceManager.GetString("strPublishingWasCanceledByUser", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strPutFile {
            get {
                try {
                    return ResourceManager.GetString("strPutFile", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strReallyResetTidyOptions {
            get {
                try {
                    return ResourceManager.GetString("strReallyResetTidyOptions", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strReference {
            get {
                try {
                    return ResourceManager.GetString("strReference", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExAnyOneCharacterInTheSet {
            get {
                try {
                    return ResourceManager.GetString("strRegExAnyOneCharacterInTheSet", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExAnyOneCharacterNotInTheSet {
            get {
                try {
                    return ResourceManager.GetString("strRegExAnyOneCharacterNotInTheSet", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExAnySingleCharacter {
            get {
                try {
                    return ResourceManager.GetString("strRegExAnySingleCharacter", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExBeginningOfLine {
            get {
                try {
                    return ResourceManager.GetString("strRegExBeginningOfLine", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExBWordBoundary {
            get {
                try {
                    return ResourceManager.GetString("strRegExBWordBoundary", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExEndOfLine {
            get {
                try {
                    return ResourceManager.GetString("strRegExEndOfLine", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExEscapeSpecialCharacter {
            get {
                try {
                    return ResourceManager.GetString("strRegExEscapeSpecialCharacter", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExGroupCapture {
            get {
                try {
                    return ResourceManager.GetString("strRegExGroupCapture", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExNLineBreak {
            get {
                try {
                    return ResourceManager.GetString("strRegExNLineBreak", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExOneOrMore {
            get {
                try {
                    return ResourceManager.GetString("strRegExOneOrMore", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExOr {
            get {
                try {
                    return ResourceManager.GetString("strRegExOr", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExSWhitespace {
            get {
                try {
                    return ResourceManager.GetString("strRegExSWhitespace", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegExZeroOrMore {
            get {
                try {
                    return ResourceManager.GetString("strRegExZeroOrMore", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
        
        internal static string strRegionName {
            get {
                try {
                    return ResourceManager.GetString("strRegionName", resourceCulture);
                }
                catch (Exception ex) {
                    ErrorReporter.RecordException(ex);
                    throw;
                }
            }
        }
    }
}
