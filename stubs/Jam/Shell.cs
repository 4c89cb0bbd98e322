// Stand-in for JAM Software's ShellBrowser components (no registry serves them): the shared pieces of the folder tree and file list, which work on real files through System.IO.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Jam.Shell
{
    public enum ViewState
    {
        Details,
        Large,
        Small,
        SmallIcon
    }

    /// <summary>A place the tree can be rooted at.</summary>
    public class ShellFolder
    {
        public static readonly ShellFolder Desktop = new ShellFolder("Desktop");
        public static readonly ShellFolder Computer = new ShellFolder("Computer");

        private ShellFolder(string name) { Name = name; }

        public string Name { get; }

        /// <summary>The top folders shown under this root: the drives, and for Desktop also the desktop and home folders.</summary>
        internal IEnumerable<string> TopFolders()
        {
            var folders = new List<string>();
            if (this == Desktop)
            {
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            }
            folders.AddRange(Directory.GetLogicalDrives());
            return folders.Where(f => f.Length > 0 && Directory.Exists(f)).Distinct();
        }

        public override string ToString() => Name;
    }

    public class InvokeCommandEventArgs : EventArgs
    {
        public InvokeCommandEventArgs(string command) { Command = command; }

        /// <summary>The verb: "open", "preview", "delete", "rename", "copy", "properties"...</summary>
        public string Command { get; }
        /// <summary>Set by a handler that carried the command out itself.</summary>
        public bool InvocationProcessed { get; set; }
    }

    /// <summary>Joins a ShellTreeView and a ShellListView: the list shows the folder selected in the tree.</summary>
    public class ShellControlConnector : Component
    {
        internal ShellTreeView Tree;
        internal ShellListView List;

        public bool Enabled { get; set; } = true;

        /// <summary>Raised after the list moved to another folder.</summary>
        public event EventHandler FolderChanged;

        internal void TreeSelected(string path)
        {
            if (Enabled && List != null && path != null && path != List.Path)
                List.Path = path;
        }

        internal void ListChanged(string path)
        {
            if (!Enabled)
                return;
            if (Tree != null && !string.Equals(Tree.SelectedPath, path, StringComparison.Ordinal))
                Tree.SelectedPath = path;
            FolderChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The commands both controls carry out on their selected files and folders.</summary>
    internal static class ShellCommands
    {
        public static bool Run(string command, IList<string> paths, Action rename, Action refresh)
        {
            if (paths.Count == 0)
                return false;
            switch (command)
            {
                case "open":
                case "preview":
                    foreach (string path in paths)
                        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
                    return true;
                case "copy":
                    var list = new System.Collections.Specialized.StringCollection();
                    list.AddRange(paths.ToArray());
                    Clipboard.SetFileDropList(list);
                    return true;
                case "rename":
                    rename();
                    return true;
                case "delete":
                    if (MessageBox.Show(string.Join(Environment.NewLine, paths), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return false;
                    foreach (string path in paths)
                    {
                        if (Directory.Exists(path))
                            Directory.Delete(path, true);
                        else
                            File.Delete(path);
                    }
                    refresh();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Renames a file or folder in place; false when the name is empty or unchanged.</summary>
        public static bool Rename(string path, string newName)
        {
            if (string.IsNullOrEmpty(newName) || newName == System.IO.Path.GetFileName(path))
                return false;
            string target = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), newName);
            if (Directory.Exists(path))
                Directory.Move(path, target);
            else
                File.Move(path, target);
            return true;
        }
    }
}
