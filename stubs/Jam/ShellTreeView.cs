// Stand-in for JAM Software's ShellBrowser components (no registry serves them): the folder tree, a WinForms TreeView over the real folders read through System.IO.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Jam.Shell
{
    public class ShellTreeView : TreeView, ISupportInitialize
    {
        private const string Placeholder = "\0";
        private ShellFolder rootedAt = ShellFolder.Desktop;
        private string rootedAtFileSystemFolder = string.Empty;
        private ShellControlConnector connector;
        private bool initializing;
        private string pendingPath = string.Empty;

        /// <summary>The root shown when RootedAtFileSystemFolder is empty.</summary>
        public ShellFolder RootedAt
        {
            get { return rootedAt; }
            set { rootedAt = value ?? ShellFolder.Desktop; if (!initializing) FullRefresh(); }
        }

        /// <summary>A folder to root the tree at instead of RootedAt; empty for none.</summary>
        public string RootedAtFileSystemFolder
        {
            get { return rootedAtFileSystemFolder; }
            set { rootedAtFileSystemFolder = value ?? string.Empty; if (!initializing) FullRefresh(); }
        }

        /// <summary>The selected folder's full path; setting it opens the tree down to that folder (a path outside the tree is ignored).</summary>
        public string SelectedPath
        {
            get { return initializing ? pendingPath : SelectedNode?.Tag as string ?? string.Empty; }
            set
            {
                if (initializing)
                    pendingPath = value ?? string.Empty;
                else
                    Select(value);
            }
        }

        public ShellControlConnector ShellControlConnector
        {
            get { return connector; }
            set { connector = value; if (value != null) value.Tree = this; }
        }

        // Set by the designer or the settings; this stand-in draws no shell icons and re-reads folders on FullRefresh.
        public ShellFolder SpecialFolder { get; set; }
        public bool AutomaticRefresh { get; set; }
        public int ChangeDelay { get; set; }
        public bool ShowOverlayIcons { get; set; }
        public Color ShowColorCompressed { get; set; }
        public Color ShowColorEncrypted { get; set; }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            FullRefresh();
            Select(pendingPath);
        }

        /// <summary>Reads the folders again, keeping the selection.</summary>
        public void FullRefresh()
        {
            string selected = SelectedPath;
            BeginUpdate();
            Nodes.Clear();
            IEnumerable<string> tops = rootedAtFileSystemFolder.Length > 0 ? new[] { rootedAtFileSystemFolder } : rootedAt.TopFolders();
            foreach (string folder in tops.Where(Directory.Exists))
                Nodes.Add(NewNode(folder, folder));
            EndUpdate();
            Select(selected);
        }

        /// <summary>Creates a folder under the selected one, selects it and, if asked, starts editing its name.</summary>
        public void CreateDir(string name, bool editLabel)
        {
            string parent = SelectedPath;
            if (parent.Length == 0)
                return;
            string target = System.IO.Path.Combine(parent, name);
            for (int i = 2; Directory.Exists(target) || File.Exists(target); i++)
                target = System.IO.Path.Combine(parent, name + " (" + i + ")");
            Directory.CreateDirectory(target);
            TreeNode node = SelectedNode;
            node.Nodes.Clear();
            node.Nodes.Add(Placeholder);
            node.Collapse();
            Select(target);
            if (editLabel && LabelEdit)
                SelectedNode?.BeginEdit();
        }

        /// <summary>Carries a command out on the selected folder; true when it was done.</summary>
        public bool InvokeCommandOnSelected(string command)
        {
            string path = SelectedPath;
            var paths = path.Length > 0 ? new List<string> { path } : new List<string>();
            return ShellCommands.Run(command, paths, () => { if (LabelEdit) SelectedNode.BeginEdit(); }, () =>
            {
                string parent = System.IO.Path.GetDirectoryName(path);
                FullRefresh();
                Select(parent);
            });
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            Fill(e.Node);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            connector?.TreeSelected(SelectedPath);
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.CancelEdit || e.Label == null)
                return;
            string path = (string)e.Node.Tag;
            try
            {
                if (!ShellCommands.Rename(path, e.Label))
                {
                    e.CancelEdit = true;
                    return;
                }
                string target = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), e.Label);
                BeginInvoke(new Action(() => { FullRefresh(); Select(target); }));
            }
            catch (IOException ex)
            {
                e.CancelEdit = true;
                MessageBox.Show(this, ex.Message, "Rename", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static TreeNode NewNode(string text, string path)
        {
            var node = new TreeNode(text) { Tag = path };
            node.Nodes.Add(Placeholder);
            return node;
        }

        private static void Fill(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Text != Placeholder)
                return;
            node.Nodes.Clear();
            try
            {
                foreach (DirectoryInfo folder in new DirectoryInfo((string)node.Tag).GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
                    node.Nodes.Add(NewNode(folder.Name, folder.FullName));
            }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
        }

        private void Select(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            string full = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar);
            // The deepest top folder that holds the path, then down one folder at a time.
            TreeNode node = Nodes.Cast<TreeNode>()
                .Where(n => IsWithin(full, (string)n.Tag))
                .OrderByDescending(n => ((string)n.Tag).Length).FirstOrDefault();
            while (node != null && !SamePath((string)node.Tag, full))
            {
                Fill(node);
                node = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text != Placeholder && IsWithin(full, (string)n.Tag));
            }
            if (node != null)
            {
                node.EnsureVisible();
                SelectedNode = node;
                // Without a window handle the selection raises no AfterSelect.
                connector?.TreeSelected(SelectedPath);
            }
        }

        private static bool SamePath(string a, string b) =>
            string.Equals(a.TrimEnd(System.IO.Path.DirectorySeparatorChar), b.TrimEnd(System.IO.Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);

        private static bool IsWithin(string path, string folder)
        {
            string f = folder.TrimEnd(System.IO.Path.DirectorySeparatorChar);
            return SamePath(path, f) || path.StartsWith(f + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
    }
}
