/*
 * Exposes the application's images and localized text as static read-only properties. Each getter
 * first turns a number into a resource key through StringTable.ReadString. It then asks the
 * class's ResourceManager for that key under resourceCulture, using GetObject plus a cast for
 * bitmaps and GetString for strings. Nothing is cached here, so every read of a property repeats
 * both the key read and the lookup. Any exception on the way is passed to ErrorReporter, along
 * with the fetched object for bitmap getters, and is then rethrown unchanged, so callers still see
 * the original failure.
 */
using System;
using System.Text;

namespace App.Resources
{
    internal partial class ImageResources
    {

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap snippet
        {
            // Reads the bitmap whose key StringTable.ReadString(92140) yields. The property has no
            // setter and no backing field, so every read performs a fresh key read and resource
            // lookup.
            get
            {
                // Declared before the try and set to null so the catch block can use it. It is
                // still null when ReadString or GetObject throws, and holds the fetched object
                // when only the cast fails.
                object obj = null;
                try
                {
                    // Storing the lookup result in obj before casting lets a type mismatch be
                    // reported together with the value that was actually found.
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92140), resourceCulture);
                    // An explicit cast, not the as operator, so an entry of another type throws
                    // InvalidCastException here instead of turning into a null image. A null
                    // result casts to null without throwing.
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    // Passes obj along with the exception, giving the reporter whatever the lookup
                    // returned, or null if the failure came before GetObject finished.
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    // A bare throw rethrows the caught exception with its original stack trace, so
                    // reporting never hides the failure and no placeholder bitmap is returned.
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap snippet16
        {
            // Same steps as snippet, with the key from ReadString(92155). The two properties share
            // only ResourceManager and resourceCulture, so changing one number does not affect the
            // other property.
            get
            {
                object obj = null;
                try
                {
                    // ReadString runs inside the try, so a failure to produce the key is caught
                    // and reported just like a failed lookup or cast.
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92155), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap snippet16_add
        {
            // Key from ReadString(92174). The declared Bitmap type is only checked at run time: if
            // the entry under this key is not an image, the error appears when the property is
            // read, not at build time.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92174), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap snippet16_edit
        {
            // Key from ReadString(92201). The catch names System.Exception, so the reporter sees
            // failures from the key read, the lookup and the cast alike.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92201), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sonderz_to_ent
        {
            // Key from ReadString(92230). Apart from that number, the getter matches the other
            // bitmap getters: it reports with the fetched object and rethrows.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92230), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    // Here obj is null when the key read or GetObject failed, and non-null only
                    // when the cast rejected the value; that is the difference the report
                    // receives.
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap spellcheck
        {
            // Key from ReadString(92259). resourceCulture is passed on every call, so the image
            // returned follows whatever culture that field holds at the moment of the read.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92259), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap spellcheck_tool
        {
            // Key from ReadString(92280). No result is cached, so if resourceCulture changes
            // between two reads, the second read looks the entry up under the new culture.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92280), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap star_yellow
        {
            // Key from ReadString(92311). A null returned by GetObject reaches the caller as a
            // null Bitmap, so code using this image receives null in that case.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92311), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap star_yellow_add
        {
            // Key from ReadString(92334). Like each bitmap getter, it has exactly one successful
            // exit, the return after the cast, and every other path ends in the rethrow.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92334), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap star_yellow_delete
        {
            // Key from ReadString(92365). The try block covers both the lookup and the cast, so an
            // exception from either one reaches the same report-then-rethrow path.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92365), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap statusbar
        {
            // Key from ReadString(92402). The number is the only per-property input: renaming the
            // property leaves the lookup unchanged, while changing the number changes what
            // ReadString is asked for.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92402), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Step
        {
            // Key from ReadString(92421). The cast result is returned directly, so the caller
            // receives the object the lookup produced, not a copy made here.
            get
            {
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92421), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Stop
        {
            // Key from ReadString(92430), the last bitmap getter. The properties after it return
            // strings through GetString and need no cast.
            get
            {
                // obj serves the same purpose as in the other bitmap getters: it carries the
                // fetched value into the catch block for the report.
                object obj = null;
                try
                {
                    obj = ResourceManager.GetObject(global::App.Resources.StringTable.ReadString(92430), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportObjectException(e, obj);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAddCustomMenu
        {
            // Returns the localized text for the key from ReadString(92439). GetString's result is
            // returned unchanged, so a null from the lookup reaches the caller as null.
            get
            {
                // String getters keep no local for the looked-up value, since there is no cast
                // that could fail after the lookup.
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92439), resourceCulture);
                }
                catch (System.Exception e)
                {
                    // ReportException takes only the exception here, because no fetched value
                    // exists to attach. The following throw still rethrows it unchanged.
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAddDefaultMenu
        {
            // Text for the key from ReadString(92472). The lookup is repeated on each read, so a
            // change to resourceCulture takes effect on the next access.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92472), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAddNewContainer
        {
            // Key from ReadString(92507). Failures in the key read and in GetString both end in
            // the same report and rethrow.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92507), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAllChangesWillGetLost
        {
            // Key from ReadString(92544). The string is returned as stored, and any further
            // formatting or combination with other text is left to the caller.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92544), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAllChangesWillGetLostDescription
        {
            // Key from ReadString(92593). This getter and strAllChangesWillGetLost each read their
            // own key, so either can be changed without touching the other.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92593), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAllFilesFilterString
        {
            // Key from ReadString(92664). The getter does not inspect or alter the text before
            // returning it.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92664), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAllRightsReserved
        {
            // Key from ReadString(92711). Because the property is static, all callers go through
            // the same ResourceManager and resourceCulture rather than holding their own.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92711), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAllSnippetsFolderName
        {
            // Key from ReadString(92752). The getter keeps no state of its own, so reads from
            // different callers do not affect one another through this property.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92752), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAlphabetical
        {
            // Key from ReadString(92801). The catch names System.Exception, so any exception type
            // raised by ReadString or GetString is reported before it propagates.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92801), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAnErrorOccuredCaption
        {
            // Key from ReadString(92832). The getter neither retries nor falls back to another
            // key, so a failed lookup surfaces as the original exception after reporting.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92832), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAnErrorOccurred
        {
            // Key from ReadString(92881). The getter's single successful path is the return inside
            // the try block.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92881), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strApplicationOptionsReset
        {
            // Key from ReadString(92918). The culture is taken from resourceCulture at the moment
            // of the call, not fixed when the class is first used.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92918), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strApplyMenuStyleWarning
        {
            // Key from ReadString(92971). Like the other string getters, it returns exactly what
            // GetString produces, with no trimming or substitution.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(92971), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strApplyTemplate
        {
            // Key from ReadString(93020). Reporting happens before the rethrow, so the report is
            // made even if a caller further up catches and ignores the exception.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93020), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAssignedFileExtensionsFor
        {
            // Key from ReadString(93053). The property only supplies the text, and any values
            // combined with it are added by the caller.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93053), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAssignmentsHaveBeenReset
        {
            // Key from ReadString(93110). No value is kept between reads, so two reads under
            // different cultures may return different text.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93110), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strAssignmentsHaveBeenResetDescription
        {
            // Key from ReadString(93165). It is looked up separately from
            // strAssignmentsHaveBeenReset, even though both go through the same ResourceManager.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93165), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBinaryWarning
        {
            // Key from ReadString(93242). The result type is string, so unlike the bitmap getters,
            // no cast can fail after the lookup.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93242), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBinaryWarningDescription
        {
            // Key from ReadString(93275). A failing lookup is not replaced by an empty string,
            // since the catch rethrows after reporting.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93275), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBottomFrame
        {
            // Key from ReadString(93330). The getter is read-only and offers no way to override
            // the text from code.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93330), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBreadcrumbMenu
        {
            // Key from ReadString(93359). ReadString is called inside the try, so a failure to
            // produce the key counts as a failure of this property.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93359), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBrowsersDetected
        {
            // Key from ReadString(93394). The text returned is whatever the resources hold for
            // resourceCulture, with no handling of its content here.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93394), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBrowserStillLoading
        {
            // Key from ReadString(93433). The getter makes two calls in order, ReadString then
            // GetString, and the second runs only if the first returns.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93433), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBrowserStillLoadingCommands
        {
            // Key from ReadString(93478). Each read goes through the same two calls, so the work
            // done is the same on the first access and every later one.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93478), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBrowserStillLoadingDescription
        {
            // Key from ReadString(93539). As in every string getter, reporting uses
            // ReportException rather than ReportObjectException.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93539), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strBtnCloseCaption
        {
            // Key from ReadString(93606). The property has no setter, so changing this text means
            // changing the resource entry, not this code.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93606), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strByCategories
        {
            // Key from ReadString(93643). Exceptions are rethrown with a bare throw rather than
            // throw e, which keeps the stack trace from the failing call.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93643), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCancelPublishing
        {
            // Key from ReadString(93674). The returned text is not combined with anything here, so
            // any composition happens at the caller.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93674), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotAccessFilesInTemporaryDirectory
        {
            // Key from ReadString(93713). The getter performs no file or directory access itself,
            // only the key read and the resource lookup.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93713), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotCreateCssAutoPreview
        {
            // Key from ReadString(93794). Whatever GetString produces for the current
            // resourceCulture is returned unchanged.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93794), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotCreatePaste
        {
            // Key from ReadString(93853). The try block holds a single return statement, so the
            // catch handles failures from any part of that expression.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93853), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotCreatePasteDescription
        {
            // Key from ReadString(93894). It is read separately from strCannotCreatePaste, so each
            // of the pair can fail or succeed on its own.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93894), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotCreateProjectAtPath
        {
            // Key from ReadString(93957). The getter returns only the text and leaves any value to
            // be inserted into it to the caller.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(93957), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotDeleteAndOrCreateDirectory
        {
            // Key from ReadString(94014). The catch does not inspect the exception type, so every
            // failure is handled alike.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94014), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotDeleteDefaultTemplates
        {
            // Key from ReadString(94085). Nothing in the getter depends on earlier reads, so the
            // order in which these properties are called does not matter.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94085), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotDeletePage
        {
            // Key from ReadString(94148). It is paired with strCannotDeletePageDescription, which
            // reads its own key the same way.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94148), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotDeletePageDescription
        {
            // Key from ReadString(94187). A failed read is reported each time it happens, since
            // nothing remembers a failure between accesses.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94187), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotEditDefaultTemplates
        {
            // Key from ReadString(94248). Like each property here, it is internal and static, so
            // code anywhere in the assembly can reach it without an instance.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94248), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotExecuteApplication
        {
            // Key from ReadString(94307). After reporting, control leaves only through the
            // rethrow, so the getter never returns a value on failure.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94307), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotFindIncFile
        {
            // Key from ReadString(94362). The text is fetched under resourceCulture, the same
            // culture field every other getter uses.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94362), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotGeneratePage
        {
            // Key from ReadString(94403). The getter has no parameters, so the number is fixed for
            // this property and only the culture can vary between reads.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94403), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotGenerateProject
        {
            // Key from ReadString(94446). Success and failure follow the same shape as
            // strCannotGeneratePage and differ only in the number passed to ReadString.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94446), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotInitializeGeckoEngine
        {
            // Key from ReadString(94495). The getter only fetches text and performs no
            // initialisation of its own.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94495), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotInitializeWebKitEngine
        {
            // Key from ReadString(94556). The exception passed to the reporter is the same object
            // that the bare throw then rethrows.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94556), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotInstallPrerequisites
        {
            // Key from ReadString(94619). A null return is not checked here, so callers receive
            // null if GetString gives null.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94619), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotLoadPreviewFile
        {
            // Key from ReadString(94678). The getter returns the stored text exactly and adds
            // nothing to it.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94678), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotMovePage
        {
            // Key from ReadString(94727). This property and strCannotMovePageDescription are
            // separate entries read by separate calls.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94727), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotMovePageDescription
        {
            // Key from ReadString(94762). Both the key read and the lookup are repeated on every
            // access to this property.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94762), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotOpenFile
        {
            // Key from ReadString(94819). The try wraps the whole return expression, so an
            // exception from either call reaches ReportException.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94819), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotOpenIncFile
        {
            // Key from ReadString(94854). On failure it behaves like the other string getters: it
            // reports, then rethrows unchanged.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94854), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotRenameResourceFolder
        {
            // Key from ReadString(94895). The returned text comes from the resources selected by
            // resourceCulture at the time of the read.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94895), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotRenameResourceFolderDescription
        {
            // Key from ReadString(94954). It is looked up independently of
            // strCannotRenameResourceFolder, so a failure in one does not affect reads of the
            // other.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(94954), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string strCannotRenameServerExtFolder
        {
            // Key from ReadString(95035), the last property in the class. It follows the same key
            // read, lookup, report and rethrow steps as every string getter above.
            get
            {
                try
                {
                    return ResourceManager.GetString(global::App.Resources.StringTable.ReadString(95035), resourceCulture);
                }
                catch (System.Exception e)
                {
                    global::App.Resources.ErrorReporter.ReportException(e);
                    throw;
                }
            }
        }
    }
}
