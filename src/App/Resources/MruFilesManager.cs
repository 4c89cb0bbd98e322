namespace App.Resources
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Keeps a most-recently-used list of files or folders and shows it as button items in an
    /// item panel or item container; a click on an item is handed to the owner's handler with
    /// the item's Tag holding the path. The stored list has one entry a line, each a path or
    /// "name|path" (MainForm seeds the sample website that way).
    /// </summary>
    public class MruFilesManager
    {
        private const char ListSeparator = '\n';
        private readonly List<string> files = new List<string>();
        private readonly int maxFiles;
        private readonly int maxLength;
        private readonly SubItemsCollection items;
        private readonly EventHandler clickHandler;
        private readonly List<ButtonItem> shownItems = new List<ButtonItem>();

        public MruFilesManager(int maxFiles, int maxLength, ItemPanel panel, EventHandler clickHandler)
            : this(maxFiles, maxLength, panel.Items, clickHandler) { }

        public MruFilesManager(int maxFiles, int maxLength, ItemContainer container, EventHandler clickHandler)
            : this(maxFiles, maxLength, container.SubItems, clickHandler) { }

        private MruFilesManager(int maxFiles, int maxLength, SubItemsCollection items, EventHandler clickHandler)
        {
            this.maxFiles = maxFiles;
            this.maxLength = maxLength;
            this.items = items;
            this.clickHandler = clickHandler;
        }

        /// <summary>Item text in DotNetBar markup (file name in bold).</summary>
        public bool UseMarkup { get; set; }

        /// <summary>Shows the file name and its folder on two lines.</summary>
        public bool MultilineItems { get; set; }

        /// <summary>Entries whose file or folder no longer exists are dropped when the list is loaded.</summary>
        public bool RemoveNonExistingFiles { get; set; }

        /// <summary>Position in the host's items where the list starts.</summary>
        public int InsertOffset { get; set; }

        public System.Drawing.Image Icon { get; set; }

        /// <summary>Puts the path at the top of the list, once, and drops the oldest past the maximum.</summary>
        public void AddFile(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            RemoveEntries(path);
            files.Insert(0, path);
            if (files.Count > maxFiles)
                files.RemoveRange(maxFiles, files.Count - maxFiles);
            RefreshItems();
        }

        public void RemoveItem(string path)
        {
            RemoveEntries(path);
            RefreshItems();
        }

        private void RemoveEntries(string path)
        {
            files.RemoveAll(f => string.Equals(PathOf(f), path, StringComparison.OrdinalIgnoreCase));
        }

        private static string PathOf(string entry)
        {
            return entry.Substring(entry.IndexOf('|') + 1);
        }

        public void ClearItems()
        {
            files.Clear();
            RefreshItems();
        }

        public void LoadFileListFromString(string list)
        {
            files.Clear();
            foreach (string entry in (list ?? string.Empty).Split(new[] { ListSeparator, '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string path = PathOf(entry);
                if (files.Count < maxFiles && (!RemoveNonExistingFiles || File.Exists(path) || Directory.Exists(path)))
                    files.Add(entry);
            }
            RefreshItems();
        }

        public string SaveFileListToString()
        {
            return string.Join(ListSeparator.ToString(), files.ToArray());
        }

        private void RefreshItems()
        {
            foreach (ButtonItem item in shownItems)
                items.Remove(item);
            shownItems.Clear();
            for (int i = 0; i < files.Count; i++)
            {
                string path = PathOf(files[i]);
                int bar = files[i].IndexOf('|');
                ButtonItem item = new ButtonItem(string.Empty, ItemText(path, bar > 0 ? files[i].Substring(0, bar) : null));
                item.Tag = path;
                item.Tooltip = path;
                item.Image = Icon;
                item.Click += clickHandler;
                shownItems.Add(item);
                items.Insert(Math.Min(InsertOffset + i, items.Count), item);
            }
        }

        private string ItemText(string path, string name)
        {
            bool named = !string.IsNullOrEmpty(name);
            if (!named)
                name = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar, '\\', '/'));
            if (name.Length == 0)
                name = path;
            string folder = Shorten(Path.GetDirectoryName(path) ?? string.Empty);
            if (UseMarkup)
            {
                name = "<b>" + Escape(name) + "</b>";
                folder = Escape(folder);
            }
            if (!MultilineItems)
                return UseMarkup || named ? name : Shorten(path);
            return name + (UseMarkup ? "<br/>" : Environment.NewLine) + folder;
        }

        private static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;");
        }

        private string Shorten(string text)
        {
            if (maxLength <= 3 || text.Length <= maxLength)
                return text;
            return "..." + text.Substring(text.Length - maxLength + 3);
        }
    }
}
