/*
 * Exposes read-only static string properties on ImageResources that each turn a fixed integer into
 * a resource key through StringTable.ReadString and then ask ImageResources.ResourceManager for
 * the text stored under that key in the culture held by resourceCulture. Every getter takes the
 * same path: the integer goes to StringTable, the returned key and resourceCulture go to
 * GetString, and the result is returned without being stored. Any exception raised on that path
 * goes to ErrorReporter.Report and is then rethrown, so callers still see the failure. The
 * properties keep no state of their own and rely only on the ResourceManager and resourceCulture
 * members of the class.
 */
namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {

        /// <summary>
        /// Returns the text stored under the key that StringTable.ReadString yields for 95096. The
        /// getter keeps nothing between reads, so every access repeats both the key lookup and the
        /// resource lookup.
        /// </summary>
        internal static string strCannotRenameServerExtFolderDescription {
            get {
                // The try covers the key lookup, the ResourceManager access and GetString
                // together, so a failure in any of the three takes the same report-and-rethrow
                // path.
                try {
                    // The global:: prefix makes these names resolve from the root namespace, so a
                    // nested or local type that shares a name such as StringTable cannot take over
                    // the call.
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95096), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // Reporting happens before the rethrow. If Report itself throws, that new
                    // exception escapes in place of ex, and the original one is not rethrown.
                    ErrorReporter.Report(ex);
                    // A bare throw rethrows ex with its original stack trace, so the caller sees
                    // where the failure began, not just this getter.
                    throw; 
                }
            }
        }

        /// <summary>
        /// Same pattern, with 95179 passed to ReadString. Whatever GetString returns, including for
        /// a key it holds no entry for, is passed back unchanged.
        /// </summary>
        internal static string strCannotSaveFile {
            get {
                try {
                    // Example trace: ReadString(95179) runs first, and only its result, never the
                    // integer itself, reaches GetString together with resourceCulture.
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95179), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Reading strCAPS calls ReadString(95214), passes that result and resourceCulture to
        /// GetString, and returns GetString's result as is.
        /// </summary>
        internal static string strCAPS {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95214), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key derived from 95229. Because resourceCulture is read on every access,
        /// changing it between two reads can return text for different cultures from the same
        /// property.
        /// </summary>
        internal static string strCaptionWorkspaces {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95229), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// The key comes from ReadString(95270). The property has only a getter, so callers can
        /// read the text but cannot replace it.
        /// </summary>
        internal static string strCeeCaption {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95270), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Built on 95297. Exceptions from the key lookup are reported here just like those from
        /// GetString, because both calls sit inside one try.
        /// </summary>
        internal static string strCeeFileInclude {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95297), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource text for the key produced from 95332. Nothing is cached, so later
        /// changes to the resources or the culture show up on the next read.
        /// </summary>
        internal static string strCeeHTMLCode {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95332), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 95361. Each getter in this class passes its own integer, and no two properties
        /// here share one.
        /// </summary>
        internal static string strCeeImage {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95361), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Resolves the key for 95384 and looks it up under resourceCulture. Both calls run in that
        /// order on every read.
        /// </summary>
        internal static string strCeeNavigationMenu {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95384), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // The exception is only logged here, not handled. Control always leaves
                    // through the following throw, so no fallback text is ever returned.
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Reads the text for the key derived from 95425. It follows the same key-then-lookup order
        /// as every other getter here.
        /// </summary>
        internal static string strCeePHPCode {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95425), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(95452). A caller that needs the value several times can keep the
        /// returned string rather than repeat both lookups.
        /// </summary>
        internal static string strCeeRSSFeed {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95452), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses 95479 as the input to StringTable. The result goes straight to GetString and is not
        /// checked first.
        /// </summary>
        internal static string strCeeSmartEditArea {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95479), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns GetString's result for the key from 95518. An exception on this path is reported
        /// once by this getter and then passed to the caller.
        /// </summary>
        internal static string strCeeText {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95518), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 95539. Like the rest of the class, this property is internal and static, so
        /// it is read through the type name within the assembly.
        /// </summary>
        internal static string strChangeAllLinks {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95539), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Text for the key yielded by 95574. The culture is always the one in resourceCulture at
        /// the moment of the read.
        /// </summary>
        internal static string strChangeAllLinksDescription {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95574), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key produced from 95631. The lookup goes through
        /// ImageResources.ResourceManager, the same manager every property here uses.
        /// </summary>
        internal static string strChangeColorValue {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95631), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Takes the key for 95670 and returns its resource text. No parsing, formatting or
        /// trimming is applied to the result.
        /// </summary>
        internal static string strChangeDisplayName {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95670), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // The caught exception is reported with its type and details intact, because
                    // ex is passed on without being wrapped or changed.
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 95711. The getter has no side effects besides the two lookups and, on failure,
        /// the call to ErrorReporter.Report.
        /// </summary>
        internal static string strChangesWillGetLost {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95711), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text for the key from 95754. A failure surfaces as the original exception
        /// type, since throw keeps it as is.
        /// </summary>
        internal static string strChars {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95754), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key derived from 95771 and passes resourceCulture along, so the choice of
        /// culture stays with that member, not with this getter.
        /// </summary>
        internal static string strCharTooltipPreview {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95771), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key comes from ReadString(95814). The value is fetched again on each access, not once at
        /// type initialisation.
        /// </summary>
        internal static string strCheckCharsAndPermissions {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95814), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource string for the key built from 95869. The order is fixed: first
        /// StringTable, then the resource lookup.
        /// </summary>
        internal static string strCheckForLatestBrowserEngine {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95869), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 95930. Any exception, of whatever type, is caught because the catch clause
        /// names System.Exception.
        /// </summary>
        internal static string strCheckingHyperlinks {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95930), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Reads the text under the key from 95973. The getter adds nothing to the string and hands
        /// it back exactly as GetString does.
        /// </summary>
        internal static string strChmodWarning {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95973), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 96004. Apart from that integer, this getter does the same as its neighbours,
        /// so it is changed by editing the integer or the lookup.
        /// </summary>
        internal static string strClasses {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96004), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key produced for 96025 under resourceCulture.
        /// </summary>
        internal static string strCleanupResults {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96025), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text for the key from 96060. The shared try, report and rethrow shape keeps
        /// failures handled the same way across all properties.
        /// </summary>
        internal static string strClearHistory {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96060), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses 96091 to obtain the key and then fetches the text for the current resourceCulture
        /// value.
        /// </summary>
        internal static string strCloseProjectQueryCommands {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96091), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key derived from 96148. If StringTable throws, GetString is never called, and the
        /// exception is reported and rethrown.
        /// </summary>
        internal static string strCloseTheCurrentProject {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96148), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource text under the key for 96199. Every read runs both calls again.
        /// </summary>
        internal static string strCodeSnippetModified {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96199), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(96244). The result goes straight back to the caller without being
        /// checked.
        /// </summary>
        internal static string strCodeSnippetModifiedCommands {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96244), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Takes the key for 96305. Replacing 96305 with another integer changes which key, and so
        /// which text, this property returns.
        /// </summary>
        internal static string strCodeSnippetModifiedDescription {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96305), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the text for the key produced from 96372 under resourceCulture.
        /// </summary>
        internal static string strColorInClipboardRequired {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96372), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // Report is called only when something on the lookup path throws. A successful
                    // read never reaches it.
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 96427. The string is returned as is, through the same two-step lookup.
        /// </summary>
        internal static string strColorName {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96427), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text stored under the key derived from 96452.
        /// </summary>
        internal static string strColorNameNone {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96452), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 96485. The getter keeps no result, so a failed read can be tried again and
        /// runs the full path anew.
        /// </summary>
        internal static string strColorPaletteNotFound {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96485), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns GetString's value for the key from 96532 and resourceCulture.
        /// </summary>
        internal static string strColumnShortcut {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96532), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses 96567 as the StringTable input and passes the key it yields to the resource lookup.
        /// </summary>
        internal static string strCommand {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96567), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(96588). Reads it under resourceCulture, the same as every property
        /// here.
        /// </summary>
        internal static string strConflict {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96588), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key for 96611. Any exception is reported and then rethrown with its
        /// original stack.
        /// </summary>
        internal static string strConflictBothFilesAreNewer {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96611), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text under the key derived from 96668.
        /// </summary>
        internal static string strConflictIgnore {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96668), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 96703. Both calls run on each access, with nothing cached.
        /// </summary>
        internal static string strConflictLocalFileIsNewer {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96703), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Resolves the key for 96758 and returns the matching resource text.
        /// </summary>
        internal static string strConflictOverwriteLocal {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96758), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // The exception reaches the caller only after Report returns, so reporting
                    // always comes before any handling further up.
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 96809. The result is returned without change.
        /// </summary>
        internal static string strConflictOverwriteRemote {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96809), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource string for the key from 96862.
        /// </summary>
        internal static string strConflictRemoteFileIsNewer {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96862), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key derived from 96919 and the culture in resourceCulture.
        /// </summary>
        internal static string strConnect {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96919), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(96940). Any failure goes through ErrorReporter.Report before it
        /// propagates.
        /// </summary>
        internal static string strConnectionError {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96940), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text under the key for 96977.
        /// </summary>
        internal static string strConnectionStillOpen {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(96977), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 97022. This follows the same fixed lookup order as the others.
        /// </summary>
        internal static string strConnectionStillOpenDescription {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97022), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key produced from 97089 and returns GetString's result.
        /// </summary>
        internal static string strConnectionToRemoteServerWasLost {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97089), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text for the key derived from 97158.
        /// </summary>
        internal static string strContainer {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97158), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 97183. Each read repeats the StringTable call.
        /// </summary>
        internal static string strContainerForEachLayout {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97183), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key from 97234 under resourceCulture.
        /// </summary>
        internal static string strContainerName {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97234), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource text for the key yielded by 97267.
        /// </summary>
        internal static string strContainerNodeIsNull {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97267), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(97312). Whatever GetString returns is passed back unchanged.
        /// </summary>
        internal static string strContainerRangeIsInvalid {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97312), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key derived from 97365.
        /// </summary>
        internal static string strContainerSelectorIsEmpty {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97365), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text under the key for 97420.
        /// </summary>
        internal static string strContainerTagNotSupported {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97420), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 97475. Exceptions are reported once here and then rethrown.
        /// </summary>
        internal static string strContainerTagNotSupportedDescription {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97475), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource string for the key produced from 97552.
        /// </summary>
        internal static string strContentElementNotSupported {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97552), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key derived from 97611 and the current resourceCulture.
        /// </summary>
        internal static string strCopy {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97611), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(97626). Nothing is stored between reads.
        /// </summary>
        internal static string strCopyToDest {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97626), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text under the key for 97653.
        /// </summary>
        internal static string strCopyToSource {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97653), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key source 97684. It follows the same report-and-rethrow handling on failure.
        /// </summary>
        internal static string strCouldNotLoadLibrary {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97684), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Looks up the key produced from 97729.
        /// </summary>
        internal static string strCreateNewCodeSnippet {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97729), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the resource text for the key derived from 97776.
        /// </summary>
        internal static string strCreateNewDynamicFolder {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97776), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key input 97827, read under resourceCulture.
        /// </summary>
        internal static string strCreateNewFolder {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97827), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns GetString's value for the key from 97864.
        /// </summary>
        internal static string strCreateNewLogin {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97864), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Uses the key yielded by 97899. Both lookups run again on every access.
        /// </summary>
        internal static string strCreateNewPage {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97899), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Key from ReadString(97932). The string is returned as is.
        /// </summary>
        internal static string strCssDependAutoInsert {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97932), resourceCulture);
                } catch (global::System.Exception ex) { 
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }

        /// <summary>
        /// Returns the text under the key derived from 97977, the largest integer passed in this
        /// class. The same lookup, report and rethrow steps apply as everywhere else here.
        /// </summary>
        internal static string strCssFilterString {
            get {
                try {
                    return global::App.Resources.ImageResources.ResourceManager.GetString(global::App.Resources.StringTable.ReadString(97977), resourceCulture);
                } catch (global::System.Exception ex) { 
                    // Even in this last getter, the report step comes before the bare throw, so
                    // the caller receives the original exception with its stack intact.
                    ErrorReporter.Report(ex);
                    throw; 
                }
            }
        }
    }
}
