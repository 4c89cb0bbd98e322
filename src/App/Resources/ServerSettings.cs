namespace App.Resources
{
    public class ServerSettings : BaseRecord
    {
        public string Password = string.Empty;
        /// <summary>
        /// Each new instance reads these defaults from the string table.
        /// </summary>
        public string Endpoint = StringTable.ReadString(16546);
        public string Namespace = string.Empty;
        public string ProxyHost = StringTable.ReadString(16575);
        public string Token = string.Empty;
        public string Region = string.Empty;
        public string ApiKey = string.Empty;
    }
}
