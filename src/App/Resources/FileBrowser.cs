namespace App.Resources
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using DevComponents.AdvTree;

    /// <summary>
    /// A tree of the folders and files under RootPath. Each node's DataKey holds its full path;
    /// files are limited to the patterns of FileExtensionFilter (an open-dialog filter,
    /// "description|*.ext;*.ext2").
    /// </summary>
    public class FileBrowser : AdvTree
    {
        private string rootPath = string.Empty;
        private string fileExtensionFilter = string.Empty;

        public FileBrowser() { }

        public FileBrowser(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public bool ShowDetails { get; set; }
        public bool ShowFileExtensions { get; set; } = true;
        public Image DefaultFileIcon { get; set; }

        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value ?? string.Empty; Update(); }
        }

        public string FileExtensionFilter
        {
            get { return fileExtensionFilter; }
            set { fileExtensionFilter = value ?? string.Empty; Update(); }
        }

        /// <summary>The selected node's path; the root path when nothing is selected. Setting it selects and reveals that node.</summary>
        public string SelectedPath
        {
            get { return SelectedNode != null ? (string)SelectedNode.DataKey : rootPath; }
            set
            {
                Node node = FindPath(Nodes, Normalize(value));
                if (node == null)
                    return;
                for (Node parent = node.Parent; parent != null; parent = parent.Parent)
                    parent.Expand();
                SelectedNode = node;
            }
        }

        /// <summary>Reads the folder again, keeping the selection where its path still exists.</summary>
        public new void Update()
        {
            string selected = SelectedNode != null ? (string)SelectedNode.DataKey : null;
            BeginUpdate();
            try
            {
                SelectedNode = null;
                Nodes.Clear();
                if (rootPath.Length > 0 && Directory.Exists(Normalize(rootPath)))
                    Fill(Nodes, Normalize(rootPath));
            }
            finally
            {
                EndUpdate();
            }
            if (selected != null)
                SelectedPath = selected;
            base.Update();
        }

        private void Fill(NodeCollection nodes, string folder)
        {
            foreach (string dir in Directory.GetDirectories(folder))
            {
                Node node = new Node(Path.GetFileName(dir));
                node.DataKey = dir;
                nodes.Add(node);
                Fill(node.Nodes, dir);
            }
            foreach (string pattern in Patterns())
            {
                foreach (string file in Directory.GetFiles(folder, pattern))
                {
                    Node node = new Node(ShowFileExtensions ? Path.GetFileName(file) : Path.GetFileNameWithoutExtension(file));
                    node.DataKey = file;
                    node.Image = DefaultFileIcon;
                    nodes.Add(node);
                }
            }
        }

        private string[] Patterns()
        {
            int bar = fileExtensionFilter.IndexOf('|');
            string patterns = bar >= 0 ? fileExtensionFilter.Substring(bar + 1) : fileExtensionFilter;
            string[] list = patterns.Split(new[] { ';', '|' }, StringSplitOptions.RemoveEmptyEntries);
            return list.Length > 0 ? list : new[] { "*" };
        }

        private static Node FindPath(NodeCollection nodes, string path)
        {
            foreach (Node node in nodes)
            {
                if (string.Equals(Normalize((string)node.DataKey), path, StringComparison.OrdinalIgnoreCase))
                    return node;
                Node found = FindPath(node.Nodes, path);
                if (found != null)
                    return found;
            }
            return null;
        }

        // The callers build paths with backslashes; on other systems they stand for the separator.
        private static string Normalize(string path)
        {
            path = (path ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return path.Length > 1 ? path.TrimEnd(Path.DirectorySeparatorChar) : path;
        }
    }
}
