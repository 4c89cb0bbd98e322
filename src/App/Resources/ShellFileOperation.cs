namespace App.Resources
{
    using System;
    using System.IO;

    /// <summary>
    /// Copies, moves, renames or deletes files and folders, the way the Windows shell file
    /// operation does, over System.IO. A source may end in a wildcard file name (such as *.*).
    /// </summary>
    public class ShellFileOperation
    {
        public enum FileOperations
        {
            FO_MOVE = 0x0001,
            FO_COPY = 0x0002,
            FO_DELETE = 0x0003,
            FO_RENAME = 0x0004
        }

        [Flags]
        public enum ShellFileOperationFlags
        {
            FOF_MULTIDESTFILES = 0x0001,
            FOF_CONFIRMMOUSE = 0x0002,
            FOF_SILENT = 0x0004,
            FOF_RENAMEONCOLLISION = 0x0008,
            FOF_NOCONFIRMATION = 0x0010,
            FOF_WANTMAPPINGHANDLE = 0x0020,
            FOF_ALLOWUNDO = 0x0040,
            FOF_FILESONLY = 0x0080,
            FOF_SIMPLEPROGRESS = 0x0100,
            FOF_NOCONFIRMMKDIR = 0x0200,
            FOF_NOERRORUI = 0x0400,
            FOF_NOCOPYSECURITYATTRIBS = 0x0800
        }

        public FileOperations Operation = FileOperations.FO_COPY;
        public ShellFileOperationFlags OperationFlags;
        public string[] SourceFiles = new string[0];
        public string[] DestFiles = new string[0];

        /// <summary>
        /// Runs the operation. Without FOF_NOCONFIRMATION an existing target is not replaced and
        /// the operation fails. Returns false when any item fails.
        /// </summary>
        public bool DoOperation()
        {
            try
            {
                for (int i = 0; i < SourceFiles.Length; i++)
                {
                    string dest = Operation == FileOperations.FO_DELETE ? null
                        : DestFiles[(OperationFlags & ShellFileOperationFlags.FOF_MULTIDESTFILES) != 0 ? i : 0];
                    foreach (string source in Expand(SourceFiles[i]))
                        if (!DoOne(source, dest))
                            return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string[] Expand(string source)
        {
            string name = Path.GetFileName(source);
            if (name.IndexOf('*') < 0 && name.IndexOf('?') < 0)
                return new[] { source };
            string dir = Path.GetDirectoryName(source);
            string[] files = Directory.GetFiles(dir, name);
            string[] dirs = Directory.GetDirectories(dir, name);
            string[] all = new string[files.Length + dirs.Length];
            files.CopyTo(all, 0);
            dirs.CopyTo(all, files.Length);
            return all;
        }

        private bool DoOne(string source, string dest)
        {
            bool isDir = Directory.Exists(source);
            if (!isDir && !File.Exists(source))
                return false;
            if (Operation == FileOperations.FO_DELETE)
            {
                if (isDir) Directory.Delete(source, true); else File.Delete(source);
                return true;
            }
            // Into an existing folder the item keeps its name; renames take the destination as the new name.
            string target = Operation != FileOperations.FO_RENAME && Directory.Exists(dest)
                ? Path.Combine(dest, Path.GetFileName(source)) : dest;
            bool overwrite = (OperationFlags & ShellFileOperationFlags.FOF_NOCONFIRMATION) != 0;
            if (!overwrite && (File.Exists(target) || Directory.Exists(target)))
                return false;
            if (Operation == FileOperations.FO_COPY)
            {
                if (isDir) CopyDirectory(source, target); else File.Copy(source, target, true);
            }
            else if (isDir)
            {
                if (Directory.Exists(target)) { CopyDirectory(source, target); Directory.Delete(source, true); }
                else Directory.Move(source, target);
            }
            else
            {
                if (File.Exists(target)) File.Delete(target);
                File.Move(source, target);
            }
            return true;
        }

        private static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(source))
                CopyDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }
    }
}
