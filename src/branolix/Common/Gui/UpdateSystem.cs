using System;
using System.Configuration;
using System.Net;
using System.Web;

namespace branolix.Common.Gui
{
    /// <summary>
    /// Opens the update and welcome pages of the update server in the program's browser. The
    /// server's address is the application setting "UpdateServerUrl" (by default this machine);
    /// the maker's own server is not part of the program.
    /// </summary>
    public static class UpdateSystem
    {
        /// <summary>The server's address: the application setting "UpdateServerUrl", else this machine.</summary>
        public static string ServerUrl { get; set; } = ConfigurationManager.AppSettings["UpdateServerUrl"] ?? "http://127.0.0.1:8790/";

        /// <summary>
        /// Shows the update page for this program and licence. Returns false, and leaves the
        /// browser alone, when the server does not answer.
        /// </summary>
        public static bool NavigateUpdateSystem(object browser, string applicationId, object productVersion, int configuration, string language, string licenseKey, string parameters)
        {
            string url = BuildUrl("update", applicationId, productVersion, configuration, language, parameters) + "&key=" + HttpUtility.UrlEncode(licenseKey);
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 10000;
                using (request.GetResponse()) { }
            }
            catch (WebException)
            {
                return false;
            }
            Navigate(browser, url);
            return true;
        }

        /// <summary>Shows the welcome page for this program.</summary>
        public static void NavigateWelcomePage(object browser, string applicationId, object productVersion, int configuration, string language, string parameters)
        {
            Navigate(browser, BuildUrl("welcome", applicationId, productVersion, configuration, language, parameters));
        }

        private static string BuildUrl(string page, string applicationId, object productVersion, int configuration, string language, string parameters)
        {
            return ServerUrl.TrimEnd('/') + "/" + page + "?app=" + HttpUtility.UrlEncode(applicationId)
                + "&version=" + HttpUtility.UrlEncode(Convert.ToString(productVersion)) + "&config=" + configuration
                + "&lang=" + HttpUtility.UrlEncode(language) + (string.IsNullOrEmpty(parameters) ? string.Empty : "&" + parameters);
        }

        /// <summary>The browser is whichever control the program hosts; each has Navigate(string).</summary>
        private static void Navigate(object browser, string url)
        {
            browser.GetType().GetMethod("Navigate", new Type[] { typeof(string) }).Invoke(browser, new object[] { url });
        }
    }
}
