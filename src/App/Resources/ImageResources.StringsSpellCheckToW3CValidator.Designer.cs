namespace App.Resources {
    
    
    internal partial class ImageResources {
        
        internal static string strSpellCheckEndOfDocReached {
            get {
                return ResourceManager.GetString("strSpellCheckEndOfDocReached", resourceCulture);
            }
        }
        
        internal static string strSpellCheckEndOfDocReachedCommands {
            get {
                return ResourceManager.GetString("strSpellCheckEndOfDocReachedCommands", resourceCulture);
            }
        }
        
        internal static string strSpellCheckEndOfDocReachedDescription {
            get {
                return ResourceManager.GetString("strSpellCheckEndOfDocReachedDescription", resourceCulture);
            }
        }
        
        internal static string strSpellCheckingDone {
            get {
                return ResourceManager.GetString("strSpellCheckingDone", resourceCulture);
            }
        }
        
        internal static string strSpellingErrorsFound {
            get {
                return ResourceManager.GetString("strSpellingErrorsFound", resourceCulture);
            }
        }
        
        internal static string strStandard {
            get {
                return ResourceManager.GetString("strStandard", resourceCulture);
            }
        }
        
        internal static string strStartPage {
            get {
                return ResourceManager.GetString("strStartPage", resourceCulture);
            }
        }
        
        internal static string strStep1of3 {
            get {
                return ResourceManager.GetString("strStep1of3", resourceCulture);
            }
        }

        internal static string strStep2of3 {
            get {
                return ResourceManager.GetString("strStep2of3", resourceCulture);
            }
        }
        
        internal static string strStep3of3 {
            get {
                return ResourceManager.GetString("strStep3of3", resourceCulture);
            }
        }
        
        internal static string strstrApplyTemplate {
            get {
                return ResourceManager.GetString("strstrApplyTemplate", resourceCulture);
            }
        }
        
        internal static string strStringToHash {
            get {
                return ResourceManager.GetString("strStringToHash", resourceCulture);
            }
        }
        
        internal static string strStyles {
            get {
                return ResourceManager.GetString("strStyles", resourceCulture);
            }
        }
        
        internal static string strStyleTagNeedsToBeInsertedInsideHeadTag {
            get {
                return ResourceManager.GetString("strStyleTagNeedsToBeInsertedInsideHeadTag", resourceCulture);
            }
        }
        
        internal static string strSuccess {
            get {
                return ResourceManager.GetString("strSuccess", resourceCulture);
            }
        }
        
        internal static string strSwitchWebserverMode {
            get {
                return ResourceManager.GetString("strSwitchWebserverMode", resourceCulture);
            }
        }
        
        internal static string strSyncGetLocalFiles {
            get {
                return ResourceManager.GetString("strSyncGetLocalFiles", resourceCulture);
            }
        }
        
        internal static string strSyncGetRemoteFiles {
            get {
                return ResourceManager.GetString("strSyncGetRemoteFiles", resourceCulture);
            }
        }
        
        internal static string strSynchronizing {
            get {
                return ResourceManager.GetString("strSynchronizing", resourceCulture);
            }
        }
        
        internal static string strSyntaxErrorIn {
            get {
                return ResourceManager.GetString("strSyntaxErrorIn", resourceCulture);
            }
        }
        
        internal static string strTagCannotBeInsertedHere {
            get {
                return ResourceManager.GetString("strTagCannotBeInsertedHere", resourceCulture);
            }
        }
        
        internal static string strTargetDirectoryIsNotEmpty {
            get {
                return ResourceManager.GetString("strTargetDirectoryIsNotEmpty", resourceCulture);
            }
        }
        
        internal static string strTargetDirectoryIsNotEmptyDescription {
            get {
                return ResourceManager.GetString("strTargetDirectoryIsNotEmptyDescription", resourceCulture);
            }
        }
        
        internal static string strTemplateAllreadyExists {
            get {
                return ResourceManager.GetString("strTemplateAllreadyExists", resourceCulture);
            }
        }
        
        internal static string strTextNotFound {
            get {
                return ResourceManager.GetString("strTextNotFound", resourceCulture);
            }
        }
        
        internal static string strTheFollowingErrorOccurred {
            get {
                return ResourceManager.GetString("strTheFollowingErrorOccurred", resourceCulture);
            }
        }
        
        internal static string strThisLoginAlreadyExists {
            get {
                return ResourceManager.GetString("strThisLoginAlreadyExists", resourceCulture);
            }
        }
        
        internal static string strTidyOutput {
            get {
                return ResourceManager.GetString("strTidyOutput", resourceCulture);
            }
        }
        
        internal static string strTidyVersion {
            get {
                return ResourceManager.GetString("strTidyVersion", resourceCulture);
            }
        }
        
        internal static string strTimestampUpdatedIn {
            get {
                return ResourceManager.GetString("strTimestampUpdatedIn", resourceCulture);
            }
        }
        
        internal static string strTopFrame {
            get {
                return ResourceManager.GetString("strTopFrame", resourceCulture);
            }
        }
        
        internal static string strLicense {
            get {
                return ResourceManager.GetString("strLicense", resourceCulture);
            }
        }
        
        internal static string strTrial {
            get {
                return ResourceManager.GetString("strTrial", resourceCulture);
            }
        }
        
        internal static string strUiLangChanged {
            get {
                return ResourceManager.GetString("strUiLangChanged", resourceCulture);
            }
        }
        
        internal static string strUnableToConnectToUpdateServer {
            get {
                return ResourceManager.GetString("strUnableToConnectToUpdateServer", resourceCulture);
            }
        }
        
        internal static string strUnableToConnectToUpdateServerDescription {
            get {
                return ResourceManager.GetString("strUnableToConnectToUpdateServerDescription", resourceCulture);
            }
        }
        
        internal static string strUnableToCopySampleWebsite {
            get {
                return ResourceManager.GetString("strUnableToCopySampleWebsite", resourceCulture);
            }
        }
        
        internal static string strUnableToFindColorPaletteFile {
            get {
                return ResourceManager.GetString("strUnableToFindColorPaletteFile", resourceCulture);
            }
        }
        
        internal static string strUnassignedContent {
            get {
                return ResourceManager.GetString("strUnassignedContent", resourceCulture);
            }
        }
        
        internal static string strUndoRedoStackNoActions {
            get {
                return ResourceManager.GetString("strUndoRedoStackNoActions", resourceCulture);
            }
        }
        
        internal static string strUnixTimestamp {
            get {
                return ResourceManager.GetString("strUnixTimestamp", resourceCulture);
            }
        }
        
        internal static string strUnknown {
            get {
                return ResourceManager.GetString("strUnknown", resourceCulture);
            }
        }
        
        internal static string strUnknownTagPaletteFunction {
            get {
                return ResourceManager.GetString("strUnknownTagPaletteFunction", resourceCulture);
            }
        }
        
        internal static string strUnkownPageType {
            get {
                return ResourceManager.GetString("strUnkownPageType", resourceCulture);
            }
        }
        
        internal static string strUnkownSettingsError {
            get {
                return ResourceManager.GetString("strUnkownSettingsError", resourceCulture);
            }
        }

        internal static string strUnlock {
            get {
                return ResourceManager.GetString("strUnlock", resourceCulture);
            }
        }
        
        internal static string strUnsavedFilesOpen {
            get {
                return ResourceManager.GetString("strUnsavedFilesOpen", resourceCulture);
            }
        }
        
        internal static string strUnsavedProjectLost {
            get {
                return ResourceManager.GetString("strUnsavedProjectLost", resourceCulture);
            }
        }
        
        internal static string strUnsavedWebSiteOpen {
            get {
                return ResourceManager.GetString("strUnsavedWebSiteOpen", resourceCulture);
            }
        }
        
        internal static string strUnsavedWebsiteOpenDescription {
            get {
                return ResourceManager.GetString("strUnsavedWebsiteOpenDescription", resourceCulture);
            }
        }
        
        internal static string strUnsavedWebsiteOptions {
            get {
                return ResourceManager.GetString("strUnsavedWebsiteOptions", resourceCulture);
            }
        }
        
        internal static string strUntitled {
            get {
                return ResourceManager.GetString("strUntitled", resourceCulture);
            }
        }
        
        internal static string strUpdatePreview {
            get {
                return ResourceManager.GetString("strUpdatePreview", resourceCulture);
            }
        }
        
        internal static string strUploadFailed {
            get {
                return ResourceManager.GetString("strUploadFailed", resourceCulture);
            }
        }
        
        internal static string strUploadFailedDescription {
            get {
                return ResourceManager.GetString("strUploadFailedDescription", resourceCulture);
            }
        }
        
        internal static string strUploadWasNotSuccessfull {
            get {
                return ResourceManager.GetString("strUploadWasNotSuccessfull", resourceCulture);
            }
        }
        
        internal static string strUploadWasSuccessfull {
            get {
                return ResourceManager.GetString("strUploadWasSuccessfull", resourceCulture);
            }
        }
        
        internal static string strURLlabel {
            get {
                return ResourceManager.GetString("strURLlabel", resourceCulture);
            }
        }
        
        internal static string strURLOrPath {
            get {
                return ResourceManager.GetString("strURLOrPath", resourceCulture);
            }
        }
        
        internal static string strUserNamePasswordRequired {
            get {
                return ResourceManager.GetString("strUserNamePasswordRequired", resourceCulture);
            }
        }
        
        internal static string strUserNamePasswordRequiredDescription {
            get {
                return ResourceManager.GetString("strUserNamePasswordRequiredDescription", resourceCulture);
            }
        }

        internal static string strUseSelectedColor {
            get {
                return ResourceManager.GetString("strUseSelectedColor", resourceCulture);
            }
        }
        
        internal static string strValidatingPleaseWait {
            get {
                return ResourceManager.GetString("strValidatingPleaseWait", resourceCulture);
            }
        }
        
        internal static string strValidationError {
            get {
                return ResourceManager.GetString("strValidationError", resourceCulture);
            }
        }
        
        internal static string strVerifyingFile {
            get {
                return ResourceManager.GetString("strVerifyingFile", resourceCulture);
            }
        }
        
        internal static string strVerticalScrollHint {
            get {
                return ResourceManager.GetString("strVerticalScrollHint", resourceCulture);
            }
        }
        
        internal static string strViewInExternalBrowser {
            get {
                return ResourceManager.GetString("strViewInExternalBrowser", resourceCulture);
            }
        }
        
        internal static string strW3CColorName {
            get {
                return ResourceManager.GetString("strW3CColorName", resourceCulture);
            }
        }
        
        internal static string strW3CCSSValidator {
            get {
                return ResourceManager.GetString("strW3CCSSValidator", resourceCulture);
            }
        }
        
        internal static string strW3CHTMLValidator {
            get {
                return ResourceManager.GetString("strW3CHTMLValidator", resourceCulture);
            }
        }
    }
}
