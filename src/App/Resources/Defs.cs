namespace App.Resources
{
    /// <summary>
    /// Separators used in stored settings.
    /// </summary>
    public static class Defs
    {
        /// <summary>
        /// Joins an FTP profile name and a remote folder in a folder favorite ("profile*/folder").
        /// "*" is in no Windows path and is not the recent-list separator "|".
        /// </summary>
        public const string strRemoteFolderDevider = "*";
    }
}
