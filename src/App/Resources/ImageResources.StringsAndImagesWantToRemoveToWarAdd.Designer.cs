using System;

namespace App.Resources {
    using System.CodeDom.Compiler;
    
    internal partial class ImageResources {
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWantToRemoveSelectedContainers {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123041), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWarning {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123108), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWarningAssignDesignTemplate {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123129), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWarnings {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123190), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebArchitectPages {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123213), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebColor {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123254), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerIsNotConfigured {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123277), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerIsNotConfiguredCommands {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123332), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerIsNotConfiguredDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123403), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerModeDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123480), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerNotConfigured {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123535), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerNotConfiguredDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123586), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTest1 {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123659), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTest1Description {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123694), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTest2 {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123751), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTest2Description {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123786), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTestOk {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123843), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTestPleaseCloseWindow {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123880), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebServerTestTitle {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123947), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWebURLMustStartWith {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(123990), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWhileGeneratingPage {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124035), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWidth {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124080), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWildcardAnyOneCharacterNotInTheSet {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124097), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWildcardAnySingleCharacter {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124172), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWildcardAnySingleDigit {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124231), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWildcardZeroOrMoreOfAnyCharacter {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124282), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWords {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124353), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWorkspaceExists {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124370), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWorkspaceExistsDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124407), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWorkspaceName {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124466), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWrongConnectionProfile {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124499), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strWrongConnectionProfileDescription {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(124550), resourceCulture);
                }
                catch (System.Exception ex) {
                ErrorReporter.LogException(ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap systemmenu {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124623), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap table {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124644), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TableAutoFitContents {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124655), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TableColumnsDelete {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124696), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TableColumnsInsertWord {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124733), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TableRowsDelete {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124778), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TableRowsInsertWord {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124809), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tag_add {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124848), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tape {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124863), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tape_ball_red {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124872), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tape_pause {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124899), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tape_run {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124920), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tape_stop {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124937), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap target {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(70967), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap templateWizard {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124956), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap text_code_javascript {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(124985), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap text_code_line {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125026), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap text_marked {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125055), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap thumbs {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125078), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tidy {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125091), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tidy_css {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125100), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap toolbox {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125117), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap trash_bin {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125132), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap trimleft {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125151), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap trimright {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125168), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap typeback {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125187), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap undo {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125204), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap upload {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125213), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap usertag {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125226), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap validator {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125241), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap war_add {
            get {
                object obj = default;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(125260), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception ex) {
                ErrorReporter.LogExceptionWithState(ex, obj);
                    throw;
                }
            }
        }
    }
}
