namespace App.Resources {
    
    
internal partial class ImageResources {

        internal static string strNoDictionariesFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110283), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoDictionariesFoundCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110328), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoDictionariesFoundDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110389), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalBrowser {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110456), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalBrowserCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110497), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalBrowserDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110554), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalImageEditor {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110617), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalImageEditorCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110666), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoExternalImageEditorDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110731), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoFileOpenedInEditor {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110802), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoFilesFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110849), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoFontPreview {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110880), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoFramesString {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110913), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoHTMLFilesFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110948), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoImagesFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(110987), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoLayoutAssigned {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111020), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoLayoutsAvailable {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111059), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoLayoutsAvailableDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111102), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoLayoutSelected {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111167), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoLinksFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111206), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoMatchingFilesInPath {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111237), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoOfflineIncludesFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111286), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoOnlineReferenceConfigured {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111339), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoOnlineReferenceConfiguredDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111400), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoOp {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111483), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoOpDeleteBoth {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111498), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoPathSpecified {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111533), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoPictureSelected {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111570), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoPreviewAvailable {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111611), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoPreviewForReadOnlyFiles {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111654), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoPreviewForReadOnlyFilesDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111711), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSearchReplaceTextEntered {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111790), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSearchTextEntered {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111849), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSelectorsDefined {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111894), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSizeSpecified {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111937), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSizeSpecifiedDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(111974), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoSpellingErrorsFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112033), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotAllRequiredMenuFieldsAreFilledOut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112082), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotAsFreeware {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112161), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotAvailableInExpressEdition {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112194), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotAvailableInExpressEditionDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112257), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoTemplateSelected {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112342), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNothingFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112385), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNothingReplaced {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112416), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotInstalled {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112453), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoTitleDefined {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112484), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotXmlDocument {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112519), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNotXmlDocumentDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112554), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoURL {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112611), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoWebsiteProjectOpen {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112628), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoWebsiteProjectOpenDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112675), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoXMLSchemaDefiniton {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112744), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strNoXMLSchemaDefinitonDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112791), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOccurrenceReplaced {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112860), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOneMomentPlease {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112903), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlineHelpNotAvailable {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112940), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlineHelpNotAvailableDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(112991), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlineHelpNotFound {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113064), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlineHelpNotFoundDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113107), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlyInProVersion {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113172), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOnlyInProVersionDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113211), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOpenEditorMacro {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113272), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOpenFileFromURLOrPathCaption {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113309), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOpenTemplateFolder {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113372), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOpenTemplateFolderDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113415), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOptionsResetDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113480), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOutputFileNameNotValid {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113533), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOverwriteExistingProjectFile {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113584), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }

        internal static string strOverwriteShortcut {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(113647), resourceCulture);
                }
                catch (global::System.Exception ex) {
                    ErrorReporter.Report(ex);
                    throw;
                }
            }
        }
    }
}
