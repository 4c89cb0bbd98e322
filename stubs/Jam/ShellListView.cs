// Stand-in for JAM Software's ShellBrowser components (no registry serves them): the file list, a WinForms ListView over one real folder read through System.IO.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Jam.Shell
{
    public class ShellListView : ListView, ISupportInitialize
    {
        private string path = string.Empty;
        private string filter = string.Empty;
        private ViewState viewState = ViewState.Details;
        private ShellControlConnector connector;
        private FileSystemWatcher watcher;
        private bool automaticRefresh;
        private bool initializing;

        public ShellListView()
        {
            View = View.Details;
        }

        public event EventHandler<InvokeCommandEventArgs> BeforeInvokeCommandOnSelected;
        /// <summary>Raised once the Details columns (Name, Size, Type, Modified) exist.</summary>
        public event EventHandler CreatedColumns;

        /// <summary>The folder shown; setting it lists that folder (a missing folder shows empty).</summary>
        public string Path
        {
            get { return path; }
            set
            {
                bool changed = path != (value ?? string.Empty);
                path = value ?? string.Empty;
                Watch();
                if (initializing)
                    return;
                FullRefresh();
                if (changed)
                    connector?.ListChanged(path);
            }
        }

        /// <summary>Wildcard patterns separated by ';' (e.g. "*.htm;*.css"); empty shows every file.</summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value ?? string.Empty; if (!initializing) FullRefresh(); }
        }

        public ViewState ViewState
        {
            get { return viewState; }
            set
            {
                viewState = value;
                View = value == ViewState.Large ? View.LargeIcon : value == ViewState.Small ? View.List
                    : value == ViewState.SmallIcon ? View.SmallIcon : View.Details;
            }
        }

        /// <summary>The names (relative to Path) of the selected entries.</summary>
        public List<string> SelectedFiles => SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToList();

        /// <summary>Re-lists the folder when files in it change.</summary>
        public bool AutomaticRefresh
        {
            get { return automaticRefresh; }
            set { automaticRefresh = value; Watch(); }
        }

        public bool ShowFolders { get; set; } = true;
        public bool ShowHidden { get; set; }
        public bool NoFillOnStartup { get; set; }

        public ShellControlConnector ShellControlConnector
        {
            get { return connector; }
            set { connector = value; if (value != null) value.List = this; }
        }

        // Set by the designer; this stand-in draws no shell icons, overlays or thumbnails.
        public ShellFolder SpecialFolder { get; set; }
        public bool IsDropTarget { get; set; }
        public bool AllowDrag { get; set; }
        public int AutoSizeColumn { get; set; }
        public bool FileSystemOnly { get; set; }
        public bool ShowNetHood { get; set; }
        public bool ShowRecycleBin { get; set; }
        public bool ShowOverlayIcons { get; set; }
        public bool UseSystemFont { get; set; }
        public Color ShowColorCompressed { get; set; }
        public Color ShowColorEncrypted { get; set; }
        public Color ThumbnailBorderColor { get; set; }
        public Size ThumbnailSize { get; set; }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            if (!NoFillOnStartup)
                FullRefresh();
        }

        /// <summary>Lists the folder again.</summary>
        public void FullRefresh()
        {
            if (Columns.Count == 0)
            {
                Columns.Add("Name", 200);
                Columns.Add("Size", 80, HorizontalAlignment.Right);
                Columns.Add("Type", 80);
                Columns.Add("Modified", 130);
                CreatedColumns?.Invoke(this, EventArgs.Empty);
            }
            BeginUpdate();
            Items.Clear();
            if (path.Length > 0 && Directory.Exists(path))
            {
                var directory = new DirectoryInfo(path);
                IEnumerable<FileSystemInfo> entries = directory.GetFiles().Where(f => Matches(f.Name));
                if (ShowFolders)
                    entries = directory.GetDirectories().Cast<FileSystemInfo>().Concat(entries);
                foreach (FileSystemInfo entry in entries)
                {
                    if (!ShowHidden && ((entry.Attributes & FileAttributes.Hidden) != 0 || entry.Name.StartsWith(".")))
                        continue;
                    var file = entry as FileInfo;
                    Items.Add(new ListViewItem(new[]
                    {
                        entry.Name,
                        file == null ? "" : (file.Length + 1023) / 1024 + " KB",
                        file == null ? "Folder" : file.Extension.TrimStart('.').ToUpperInvariant(),
                        entry.LastWriteTime.ToString("g")
                    }) { Tag = entry.FullName });
                }
            }
            EndUpdate();
        }

        /// <summary>Carries a command out on the selected entries; true when it was done.</summary>
        public bool InvokeCommandOnSelected(string command)
        {
            var args = new InvokeCommandEventArgs(command);
            BeforeInvokeCommandOnSelected?.Invoke(this, args);
            if (args.InvocationProcessed)
                return true;
            List<string> paths = SelectedItems.Cast<ListViewItem>().Select(i => (string)i.Tag).ToList();
            return ShellCommands.Run(command, paths, () => { if (LabelEdit) SelectedItems[0].BeginEdit(); }, FullRefresh);
        }

        /// <summary>Activating a folder opens it in the list; activating a file raises ItemActivate.</summary>
        protected override void OnItemActivate(EventArgs e)
        {
            if (SelectedItems.Count == 1 && Directory.Exists((string)SelectedItems[0].Tag))
                Path = (string)SelectedItems[0].Tag;
            else
                base.OnItemActivate(e);
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.CancelEdit || e.Label == null)
                return;
            try
            {
                if (!ShellCommands.Rename((string)Items[e.Item].Tag, e.Label))
                    e.CancelEdit = true;
                else
                    BeginInvoke(new Action(FullRefresh));
            }
            catch (IOException ex)
            {
                e.CancelEdit = true;
                MessageBox.Show(this, ex.Message, "Rename", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                watcher?.Dispose();
            base.Dispose(disposing);
        }

        private bool Matches(string name)
        {
            string[] patterns = filter.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0).ToArray();
            return patterns.Length == 0 || patterns.Any(p =>
                Regex.IsMatch(name, "^" + Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase));
        }

        private void Watch()
        {
            watcher?.Dispose();
            watcher = null;
            if (!automaticRefresh || path.Length == 0 || !Directory.Exists(path))
                return;
            watcher = new FileSystemWatcher(path);
            FileSystemEventHandler changed = (s, e) => { if (IsHandleCreated) BeginInvoke(new Action(FullRefresh)); };
            watcher.Created += changed;
            watcher.Deleted += changed;
            watcher.Changed += changed;
            watcher.Renamed += (s, e) => changed(s, e);
            watcher.EnableRaisingEvents = true;
        }
    }
}
