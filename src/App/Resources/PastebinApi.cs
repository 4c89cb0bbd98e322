using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web;

namespace App.Resources
{
    /// <summary>
    /// Each call creates its own WebClient. The only shared state is the dev key and the
    /// process-wide Expect100Continue setting.
    /// </summary>
    public static class PastebinApi
    {
        private static string PasteBinAPIToken = "YOUR_PASTEBIN_API_DEV_KEY";
        // The paste service's address: the appSettings key PasteServiceUrl, else the public service.
        internal static string ServiceAddress = System.Configuration.ConfigurationManager.AppSettings["PasteServiceUrl"] ?? "http://pastebin.com/";

        /// <summary>
        /// Format for the paste
        /// </summary>
        /// <remarks>
        /// List taken from http://pastebin.com/api
        /// </remarks>
        public enum PasteFormat
        {
            apache,
            asp,
            cfm,
            css,
            ecmascript,
            html4strict,
            html5,
            javascript,
            jquery,
            perl,
            php,
            python,
            ruby,
            sql,
            text,
            typoscript,
            vbnet,
            xml
        }

        /// <summary>
        /// Expiration date for the output
        /// </summary>
        public enum PasteExpiration
        {
            /// <summary>
            /// Never expired
            /// </summary>
            Never,
            /// <summary>
            /// Expire after 10 minutes
            /// </summary>
            TenMinutes,
            /// <summary>
            /// Expire after one hour
            /// </summary>
            OneHour,
            /// <summary>
            /// Expire after one day
            /// </summary>
            OneDay,
            /// <summary>
            /// Expire after one month
            /// </summary>
            OneMonth
        }

        /// <summary>
        /// Submit plain code to PasteBin
        /// </summary>
        /// <returns>URL to the internet resource</returns>
        public static string CreatePaste(string apiKey, string phpCode, PasteFormat format, PasteExpiration expires, Boolean pastePublic)
        {
            // An empty author name means no api_paste_name field is sent.
            return CreatePasteWithUserKey(apiKey, phpCode, format, expires, pastePublic, string.Empty);
        }

        /// <summary>
        /// Submit plain code to PasteBin
        /// </summary>
        /// <returns>URL to the internet resource</returns>
        public static string CreatePasteWithUserKey(string apiKey, string phpCode, PasteFormat format, PasteExpiration expires, Boolean pastePublic, string authorName)
        {
            // Create a new WebClient instance.
            WebClient myWebClient = new WebClient();
            // Bug Sending Optimization Workaround
            // http://support.microsoft.com/kb/915599
            ServicePointManager.Expect100Continue = false;

            string pasteVisibility = "1";

            // Pastebin API
            string URL = ServiceAddress + "api/api_post.php";

            if (pastePublic) {
                pasteVisibility = "1";
            }

            // Only the code is URL-encoded. The other values go in as given, so any '&' or '=' in
            // them would split or corrupt the form fields.
            string myStringData = 
                "api_option=paste" 
                + "&api_user_key=" + apiKey
                + "&api_paste_private=" + pasteVisibility 
                + "&api_paste_format=" + format.ToString() 
                + "&api_paste_expire_date=" + ExpirationCode(expires)
                + "&api_dev_key=" + PasteBinAPIToken
                + "&api_paste_code=" + HttpUtility.UrlEncode(phpCode);

            // The name field is appended only when a name was supplied.
            if (!string.IsNullOrEmpty(authorName))
            {
                myStringData += "&api_paste_name=" + authorName;
            }

            myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

            // UrlEncode output is pure ASCII, so the code survives this encoding. Non-ASCII
            // characters in the other fields become '?'.
            byte[] myBuffer = Encoding.ASCII.GetBytes(myStringData);

            // Failures surface as WebException and are not caught here. On success the service's
            // reply text is returned unchanged, whether it is a paste URL or an error message.
            byte[] responseArray = myWebClient.UploadData(URL, "POST", myBuffer);

            return Encoding.ASCII.GetString(responseArray);
        }

        /// <summary>
        /// Pull a paste out of the paste bin based on the paste key
        /// </summary>
        public static string PostRequest(string pasteId, string pasteKey)
        {
            // Create a new WebClient instance.
            WebClient myWebClient = new WebClient();
            // Bug Sending Optimization Workaround
            // http://support.microsoft.com/kb/915599
            ServicePointManager.Expect100Continue = false;

            // pasteId is sent as api_paste_key and pasteKey as api_user_key. Form fields are
            // matched by name, so their order does not matter.
            string myStringData =
                "&api_dev_key=" + PasteBinAPIToken +
                "&api_paste_key=" + pasteId +
                "&api_option=show_paste&api_user_key=" + pasteKey;

            myWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

            byte[] myBuffer = Encoding.ASCII.GetBytes(myStringData);

            // Unlike DownloadRawPaste, any request failure propagates to the caller.
            byte[] responseArray = myWebClient.UploadData(ServiceAddress + "api/api_raw.php", "POST", myBuffer);

            return Encoding.ASCII.GetString(responseArray);
        }

        /// <summary>
        /// My list of pastes
        /// </summary>
        /// <param name="pasteUserKey"></param>
        /// <returns>A list of pastes</returns>
        public static List<String> CreateStringList(string pasteUserKey)
        {
            List<String> retval = new List<String>();
            return retval;
        }

        /// <summary>
        /// Download the raw text of a paste
        /// </summary>
        public static string DownloadRawPaste(string pasteUrl)
        {
            // Create a new WebClient instance.
            WebClient myWebClient = new WebClient();
            // Bug Sending Optimization Workaround
            // http://support.microsoft.com/kb/915599
            ServicePointManager.Expect100Continue = false;

            // Every occurrence of the first string is replaced. A URL without it is requested
            // unchanged.
            string rawUrl = pasteUrl.ReplaceHidden(StringTable.ReadString(21279), StringTable.ReadString(21306));

            try
            {
                byte[] responseArray = myWebClient.DownloadData(rawUrl);
                return Encoding.ASCII.GetString(responseArray);
            }
            catch (Exception ex)
            {
                // Failures come back as text instead of an exception. Callers must check for the
                // "ERROR: " prefix to tell an error from paste content.
                return "ERROR: " + ex.Message;
            }
        }

        private static string ExpirationCode(PasteExpiration expires)
        {
            switch (expires)
            {
                case PasteExpiration.TenMinutes:
                    return "10M";
                case PasteExpiration.OneHour:
                    return "1H";
                case PasteExpiration.OneDay:
                    return "1D";
                case PasteExpiration.OneMonth:
                    return "1M";
                // Never, and any value not listed above, maps to "N".
                default:
                    return "N";
            }
        }
    }
}
