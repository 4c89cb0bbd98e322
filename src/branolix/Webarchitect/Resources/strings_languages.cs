// Resource class over strings_languages.resx (the shape ResGen generates), with the members the program reads.
namespace branolix.Webarchitect.Resources {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings_languages {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("branolix.Webarchitect.Resources.strings_languages", typeof(strings_languages).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string asp_language_vbscript {
            get { return ResourceManager.GetString("asp_language_vbscript", Culture); }
        }

        internal static string css_language_css {
            get { return ResourceManager.GetString("css_language_css", Culture); }
        }

        internal static string css_lexical_any {
            get { return ResourceManager.GetString("css_lexical_any", Culture); }
        }

        internal static string htaccess_language_htaccess {
            get { return ResourceManager.GetString("htaccess_language_htaccess", Culture); }
        }

        internal static string html_language_html {
            get { return ResourceManager.GetString("html_language_html", Culture); }
        }

        internal static string html_lexical_cs_inside_script {
            get { return ResourceManager.GetString("html_lexical_cs_inside_script", Culture); }
        }

        internal static string html_lexical_cs_inside_script_double_quoted {
            get { return ResourceManager.GetString("html_lexical_cs_inside_script_double_quoted", Culture); }
        }

        internal static string html_lexical_cs_inside_script_quotebacktick {
            get { return ResourceManager.GetString("html_lexical_cs_inside_script_quotebacktick", Culture); }
        }

        internal static string html_lexical_javascript_attribute {
            get { return ResourceManager.GetString("html_lexical_javascript_attribute", Culture); }
        }

        internal static string html_lexical_script_attribute {
            get { return ResourceManager.GetString("html_lexical_script_attribute", Culture); }
        }

        internal static string html_lexical_style_attribute {
            get { return ResourceManager.GetString("html_lexical_style_attribute", Culture); }
        }

        internal static string html_lexical_vbscript_attribute {
            get { return ResourceManager.GetString("html_lexical_vbscript_attribute", Culture); }
        }

        internal static string js_language_javascript {
            get { return ResourceManager.GetString("js_language_javascript", Culture); }
        }

        internal static string perl_language_perl {
            get { return ResourceManager.GetString("perl_language_perl", Culture); }
        }

        internal static string php_language_php {
            get { return ResourceManager.GetString("php_language_php", Culture); }
        }

        internal static string py_language_python {
            get { return ResourceManager.GetString("py_language_python", Culture); }
        }

        internal static string sql_language_sql {
            get { return ResourceManager.GetString("sql_language_sql", Culture); }
        }

        internal static string xml_language_xml {
            get { return ResourceManager.GetString("xml_language_xml", Culture); }
        }
    }
}
