using System;
using System.Runtime.InteropServices;

namespace branolix.Common.Gui
{
    /// <summary>
    /// Adds files to the recent-documents list of the Windows shell. Other systems have no such
    /// shell list, so there the calls do nothing.
    /// </summary>
    public static class ShellAddRecent
    {
        private const uint SHARD_PATHW = 3;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern void SHAddToRecentDocs(uint flags, string path);

        public static void AddToList(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SHAddToRecentDocs(SHARD_PATHW, path);
        }

        /// <summary>Empties the shell's recent-documents list.</summary>
        public static void ClearList()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SHAddToRecentDocs(SHARD_PATHW, null);
        }
    }
}
