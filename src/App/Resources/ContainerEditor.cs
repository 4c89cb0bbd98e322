using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Picks the containers of a layout: the elements with an id in the layout's HTML file that
    /// content elements may be placed in. Checked ids become the layout's entries.
    /// </summary>
    public class ContainerEditor : Form
    {
        private readonly CheckedListBox containerList = new CheckedListBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Dictionary<string, ResourceEntry> known = new Dictionary<string, ResourceEntry>();

        public ContainerEditor()
        {
            Text = "Containers";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 360);
            ShowInTaskbar = false;
            MinimizeBox = false;

            containerList.Dock = DockStyle.Fill;
            containerList.CheckOnClick = true;
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.AutoSize = true;
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(containerList);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>Lists the ids of the layout file's elements (unchecked).</summary>
        public void SetImportedFile(string path)
        {
            if (!File.Exists(path))
                return;
            HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
            document.Load(path);
            HtmlAgilityPack.HtmlNodeCollection nodes = document.DocumentNode.SelectNodes("//*[@id]");
            if (nodes == null)
                return;
            foreach (HtmlAgilityPack.HtmlNode node in nodes)
            {
                string id = node.GetAttributeValue("id", string.Empty);
                if (id != string.Empty && !containerList.Items.Contains(id))
                    containerList.Items.Add(id);
            }
        }

        /// <summary>
        /// The checked containers. Setting it checks the given ones (adding those the file lacks);
        /// an entry keeps its label and flags while it stays checked.
        /// </summary>
        public List<ResourceEntry> Entries
        {
            get
            {
                List<ResourceEntry> entries = new List<ResourceEntry>();
                foreach (string id in containerList.CheckedItems)
                {
                    ResourceEntry entry;
                    if (!known.TryGetValue(id, out entry))
                    {
                        entry = new ResourceEntry();
                        entry.Path = id;
                        entry.Label = id;
                    }
                    entries.Add(entry);
                }
                return entries;
            }
            set
            {
                known.Clear();
                for (int i = 0; i < containerList.Items.Count; i++)
                    containerList.SetItemChecked(i, false);
                foreach (ResourceEntry entry in value)
                {
                    known[entry.Path] = entry;
                    int index = containerList.Items.IndexOf(entry.Path);
                    if (index < 0)
                        index = containerList.Items.Add(entry.Path);
                    containerList.SetItemChecked(index, true);
                }
            }
        }
    }
}
