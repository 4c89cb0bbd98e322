namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {
        
        internal static string strReinstallDefaultSnippets {
            get {
                try {
					return ResourceManager.GetString("strReinstallDefaultSnippets", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReinstallDefaultSnippetsCommands {
            get {
                try {
					return ResourceManager.GetString("strReinstallDefaultSnippetsCommands", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReinstallDefaultSnippetsDescription {
            get {
                try {
					return ResourceManager.GetString("strReinstallDefaultSnippetsDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReloadFileContent {
            get {
                try {
					return ResourceManager.GetString("strReloadFileContent", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReloadFileContentDescription {
            get {
                try {
					return ResourceManager.GetString("strReloadFileContentDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRemoveSelectedContainers {
            get {
                try {
					return ResourceManager.GetString("strRemoveSelectedContainers", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRemoveWorkspace {
            get {
                try {
					return ResourceManager.GetString("strRemoveWorkspace", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRemoveWorkspaceDescription {
            get {
                try {
					return ResourceManager.GetString("strRemoveWorkspaceDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRename {
            get {
                try {
					return ResourceManager.GetString("strRename", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRenamingFailed {
            get {
                try {
					return ResourceManager.GetString("strRenamingFailed", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReplace {
            get {
                try {
					return ResourceManager.GetString("strReplace", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReplacedIn {
            get {
                try {
					return ResourceManager.GetString("strReplacedIn", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strReplacingInProgress {
            get {
                try {
					return ResourceManager.GetString("strReplacingInProgress", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRequiredFileNotFoundWebResource {
            get {
                try {
					return ResourceManager.GetString("strRequiredFileNotFoundWebResource", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strResetOptionsInstruction {
            get {
                try {
					return ResourceManager.GetString("strResetOptionsInstruction", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strResetTidyConfiguration {
            get {
                try {
					return ResourceManager.GetString("strResetTidyConfiguration", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strResetTidyOptionsCommands {
            get {
                try {
					return ResourceManager.GetString("strResetTidyOptionsCommands", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strResourceFolderNameCannotBeEmpty {
            get {
                try {
					return ResourceManager.GetString("strResourceFolderNameCannotBeEmpty", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRestartForChangedMergeLanguage {
            get {
                try {
					return ResourceManager.GetString("strRestartForChangedMergeLanguage", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRestartRequired {
            get {
                try {
					return ResourceManager.GetString("strRestartRequired", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRestOptions {
            get {
                try {
					return ResourceManager.GetString("strRestOptions", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strRightFrame {
            get {
                try {
					return ResourceManager.GetString("strRightFrame", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSampleProjectNotFoundDescription {
            get {
                try {
					return ResourceManager.GetString("strSampleProjectNotFoundDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSampleProjectPath {
            get {
                try {
					return ResourceManager.GetString("strSampleProjectPath", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSampleText123 {
            get {
                try {
					return ResourceManager.GetString("strSampleText123", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSampleWebsite {
            get {
                try {
					return ResourceManager.GetString("strSampleWebsite", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveAllChangesCommands {
            get {
                try {
					return ResourceManager.GetString("strSaveAllChangesCommands", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveChanges {
            get {
                try {
					return ResourceManager.GetString("strSaveChanges", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveChangesCommands {
            get {
                try {
					return ResourceManager.GetString("strSaveChangesCommands", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveChildren {
            get {
                try {
					return ResourceManager.GetString("strSaveChildren", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveCurrentProject {
            get {
                try {
					return ResourceManager.GetString("strSaveCurrentProject", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveEditorMacro {
            get {
                try {
					return ResourceManager.GetString("strSaveEditorMacro", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveNewWorkspaceCaption {
            get {
                try {
					return ResourceManager.GetString("strSaveNewWorkspaceCaption", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSavePageError {
            get {
                try {
					return ResourceManager.GetString("strSavePageError", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveProject {
            get {
                try {
					return ResourceManager.GetString("strSaveProject", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveProjectAndChildren {
            get {
                try {
					return ResourceManager.GetString("strSaveProjectAndChildren", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSaveProjectAndChildrenDescription {
            get {
                try {
					return ResourceManager.GetString("strSaveProjectAndChildrenDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strScriptTagNeedsToBeInsertedInsideHeadTag {
            get {
                try {
					return ResourceManager.GetString("strScriptTagNeedsToBeInsertedInsideHeadTag", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSearchingInProgress {
            get {
                try {
					return ResourceManager.GetString("strSearchingInProgress", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSearchReplaceCancelled {
            get {
                try {
					return ResourceManager.GetString("strSearchReplaceCancelled", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSearchReplaceCancelledDescription {
            get {
                try {
					return ResourceManager.GetString("strSearchReplaceCancelledDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectBlockMode {
            get {
                try {
					return ResourceManager.GetString("strSelectBlockMode", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectBlockModeShortcut {
            get {
                try {
					return ResourceManager.GetString("strSelectBlockModeShortcut", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectCSSFile {
            get {
                try {
					return ResourceManager.GetString("strSelectCSSFile", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectDictionaryFirst {
            get {
                try {
					return ResourceManager.GetString("strSelectDictionaryFirst", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectDisplayName {
            get {
                try {
					return ResourceManager.GetString("strSelectDisplayName", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectEditorWindow {
            get {
                try {
					return ResourceManager.GetString("strSelectEditorWindow", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectedTextStatistics {
            get {
                try {
					return ResourceManager.GetString("strSelectedTextStatistics", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectFilesToUpload {
            get {
                try {
					return ResourceManager.GetString("strSelectFilesToUpload", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectFolder {
            get {
                try {
					return ResourceManager.GetString("strSelectFolder", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectImportFolders {
            get {
                try {
					return ResourceManager.GetString("strSelectImportFolders", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectJsFile {
            get {
                try {
					return ResourceManager.GetString("strSelectJsFile", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectors {
            get {
                try {
					return ResourceManager.GetString("strSelectors", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectOutputFolder {
            get {
                try {
					return ResourceManager.GetString("strSelectOutputFolder", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSelectPath {
            get {
                try {
					return ResourceManager.GetString("strSelectPath", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strServerProfileInvalidOrIncomplete {
            get {
                try {
					return ResourceManager.GetString("strServerProfileInvalidOrIncomplete", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strServerProfileInvalidOrIncompleteDescription {
            get {
                try {
					return ResourceManager.GetString("strServerProfileInvalidOrIncompleteDescription", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strShortcut {
            get {
                try {
					return ResourceManager.GetString("strShortcut", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strShortcutList {
            get {
                try {
					return ResourceManager.GetString("strShortcutList", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strShorthandPropertyValueFor {
            get {
                try {
					return ResourceManager.GetString("strShorthandPropertyValueFor", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSingleLineComment {
            get {
                try {
					return ResourceManager.GetString("strSingleLineComment", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSingleLineCommentShortcut {
            get {
                try {
					return ResourceManager.GetString("strSingleLineCommentShortcut", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSkipAllImportErrors {
            get {
                try {
					return ResourceManager.GetString("strSkipAllImportErrors", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSmall {
            get {
                try {
					return ResourceManager.GetString("strSmall", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSnippetErrorOccurred {
            get {
                try {
					return ResourceManager.GetString("strSnippetErrorOccurred", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSnippetFolderCommon {
            get {
                try {
					return ResourceManager.GetString("strSnippetFolderCommon", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSpecifyDestinationFolder {
            get {
                try {
					return ResourceManager.GetString("strSpecifyDestinationFolder", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSpecifyDictionaryName {
            get {
                try {
					return ResourceManager.GetString("strSpecifyDictionaryName", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
        
        internal static string strSpecifyTemplateName {
            get {
                try {
					return ResourceManager.GetString("strSpecifyTemplateName", resourceCulture);
                } catch (Exception ex) {
                    ErrorReporter.Handle(ex);
                    throw;
                }
            }
        }
    }
}
