namespace App.Resources {
    using System;
    
    
    internal partial class ImageResources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap war_delete {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125275), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap war_edit {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125296), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap war_preferences {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125313), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap warning {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125344), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap webkit {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125359), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_error {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125372), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_gear {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125397), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_gear1 {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125420), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_new {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125445), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_preferences {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125466), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_sidebar {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125503), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_split_hor {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125532), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap window_split_ver {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125565), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap windows {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125598), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap windows1 {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125613), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap workplace {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125630), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap xml_validator {
            get {
                object e = default;

                try {
                    e = ResourceManager.GetObject(StringTable.ReadString(125649), resourceCulture);
                    return ((System.Drawing.Bitmap)(e));
                } catch (Exception ex) {
                    ErrorReporter.ReportException(ex, e);

                    throw;
                }
            }
        }
    }
}
