namespace App.Resources
{
    public class ItemRecord
    {
        /// <summary>
        /// Defaults false, so new entries start off; strings start empty.
        /// </summary>
        public bool IsEnabled;
        public string Title = string.Empty;
        public string Description = string.Empty;
        public string Author = string.Empty;
        public string Version = string.Empty;
        public string Url = string.Empty;
    }
}
