namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap packshot_product {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90754), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap packshot_splash {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90787), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap paste {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90818), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap paste1 {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90829), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pastebin {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90842), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pastebin_new {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90859), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pastebinlogo {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90884), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pdf {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90909), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap photo_scenery {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90916), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pie_chart_view {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90943), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pin_blue {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90972), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preferences {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(90989), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap prefixsuffix {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91012), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printer {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91037), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printer_tool {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91052), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printer1 {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91077), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap project_close {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91094), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap project_open {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91121), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap project_save {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91146), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap project_wiz {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91171), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap properties {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91194), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap redo {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91215), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap refresh {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91224), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reloadfile {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91239), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap replace1 {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91260), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reset_css {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91277), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ruler {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91296), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save_as {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91307), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap screen_preview {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91322), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap screwdriver {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91351), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap screwdriver1 {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91374), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scroll {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91399), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scroll_delete {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91412), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap scroll_earth {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91439), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap security_agent {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91464), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(11012), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection_add {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91493), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection_delete {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91520), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection_edit {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91553), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection_up {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91582), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selection_view {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91607), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selector_class {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91636), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selector_complex {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91665), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selector_delete {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91698), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selector_elem {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91729), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selector_id {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91756), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string seo_page_template {
            get {
                try {
                    return ResourceManager.GetString(StringTable.ReadString(91779), resourceCulture);
                }
                catch (System.Exception p) {
                    ErrorReporter.Report(p);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap server {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91814), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap server_earth {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91827), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap server_from_client_critical {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91852), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap server_ok {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91907), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap server_to_client1 {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91926), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap set_dtd {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91961), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap settings_small {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(91976), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shape_circle {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(92005), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shape_pentagon {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(92030), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shape_rectangle {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(92059), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shoppingcart_full {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(92090), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sibling {
            get {
                object e = default;
                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(92125), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                }
                catch (System.Exception q) {
                    ErrorReporter.Report(q, e);
                    throw;
                }
            }
        }
    }
}
