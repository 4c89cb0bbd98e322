namespace App.Resources {
    
    
    /// <summary>
    ///  Ein stark typisierter Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    internal partial class ImageResources {
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap component1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86630), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap compress_green {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86651), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap console {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86680), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86695), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cross {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86704), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap css {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(9049), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap css_at_rule {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86715), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap css_comment {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86738), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cssrules {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86761), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cut {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86778), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap decimal_entity {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86785), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86814), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete22 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86827), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap details {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86844), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap disk_blue {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86859), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap disks {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86878), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_add {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86889), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_add1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86914), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_delete {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86941), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_edit {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86972), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_edit_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(86999), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87036), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_into {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87063), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_into1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87090), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_plain {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87119), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_plain_add {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87148), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_plain_new1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87185), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_text_edit_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87224), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_text_hotedit_edit_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87271), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_text_hotedit_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87334), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon document_text_icon {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87387), resourceCulture);
                    return ((System.Drawing.Icon)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document_view {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87424), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap document1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87451), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap documents_new {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87470), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap drawing_utensils {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87497), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87530), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_connection {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87541), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_delete {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87574), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_network {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87599), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_view {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87626), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_view1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87647), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth_view2 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87670), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap earth2 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87693), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EditTableHS {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87706), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap element_down1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87729), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap element_into {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87756), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap element_up1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87781), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EndOfDocument {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87804), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ent_to_sonderz {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87831), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87860), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment_edit {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87883), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment_new {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87916), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment_new1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87947), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment_tool {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(87980), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap environment1 {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(88013), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap eraser {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(88038), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(88051), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fastopen {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(88062), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap feedwriter {
            get {
                object obj = null;
                try {
                    obj = ResourceManager.GetObject(StringTable.ReadString(88079), resourceCulture);
                    return ((System.Drawing.Bitmap)(obj));
                } catch (System.Exception ex) {
                    ErrorReporter.Report(ex, obj);
                    throw;
                }
            }
        }
    }
}
