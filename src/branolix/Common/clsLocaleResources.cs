namespace branolix.Common
{
    /// <summary>The common library's own texts.</summary>
    public static class clsLocaleResources
    {
        public static string strFtpActions { get { return "FTP actions"; } }
        public static string strNoProfileSelected { get { return "No profile selected"; } }
        public static string strUrlAccessible { get { return "The address can be reached."; } }
        public static string strUrlNotAccessible { get { return "The address cannot be reached."; } }
        public static string strFeedbackSent { get { return "Thank you, your message has been sent."; } }
        public static string strFeedbackNotSent { get { return "The message could not be sent."; } }
    }
}
