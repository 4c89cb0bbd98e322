using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Search and replace in files: finds the search text in the files of a folder that match a
    /// pattern (several separated by ";"), lists each line found and replaces the text in those
    /// files. A double click opens the file of a line in the main window.
    /// </summary>
    public class SearchReplaceForm : Form
    {
        private readonly MainForm mainForm;
        private TextBox searchTextBox;
        private TextBox replaceTextBox;
        private TextBox folderTextBox;
        private TextBox patternTextBox;
        private CheckBox recursiveCheckBox;
        private CheckBox matchCaseCheckBox;
        private Button searchButton;
        private Button replaceButton;
        private ListView resultsList;

        public SearchReplaceForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            this.InitializeComponent();
        }

        public string SearchText
        {
            get { return this.searchTextBox.Text; }
            set { this.searchTextBox.Text = value; }
        }

        /// <summary>Adds the files in rootFolder (and, if recursive, its subfolders) that match filePattern ("*.htm;*.css") to files.</summary>
        public static void AppendFiles(string filePattern, bool recursive, string rootFolder, ref List<string> files)
        {
            if (!Directory.Exists(rootFolder))
                return;
            SearchOption option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string pattern in filePattern.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (string file in Directory.GetFiles(rootFolder, pattern.Trim(), option))
                {
                    if (!files.Contains(file))
                        files.Add(file);
                }
            }
        }

        private Regex SearchExpression()
        {
            return new Regex(Regex.Escape(this.searchTextBox.Text), this.matchCaseCheckBox.Checked ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        private List<string> Files()
        {
            List<string> files = new List<string>();
            AppendFiles(this.patternTextBox.Text, this.recursiveCheckBox.Checked, this.folderTextBox.Text, ref files);
            return files;
        }

        /// <summary>Lists every line of the files that holds the search text.</summary>
        private void SearchClick(object sender, EventArgs e)
        {
            this.resultsList.Items.Clear();
            if (this.searchTextBox.Text.Length == 0)
                return;
            Regex expression = this.SearchExpression();
            foreach (string file in this.Files())
            {
                string[] lines = File.ReadAllLines(file);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (expression.IsMatch(lines[i]))
                    {
                        ListViewItem item = new ListViewItem(new string[] { file, (i + 1).ToString(), lines[i].Trim() });
                        item.Tag = file;
                        this.resultsList.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>Replaces the search text in every file, keeping each file's encoding, then lists what remains.</summary>
        private void ReplaceClick(object sender, EventArgs e)
        {
            if (this.searchTextBox.Text.Length == 0)
                return;
            Regex expression = this.SearchExpression();
            string replacement = this.replaceTextBox.Text.Replace("$", "$$");
            foreach (string file in this.Files())
            {
                Encoding encoding;
                string text;
                using (StreamReader reader = new StreamReader(file, Encoding.Default, true))
                {
                    text = reader.ReadToEnd();
                    encoding = reader.CurrentEncoding;
                }
                if (expression.IsMatch(text))
                    File.WriteAllText(file, expression.Replace(text, replacement), encoding);
            }
            this.SearchClick(sender, e);
        }

        private void ResultsDoubleClick(object sender, EventArgs e)
        {
            if (this.resultsList.SelectedItems.Count > 0)
                this.mainForm.OpenCommandLineFiles(new string[] { (string)this.resultsList.SelectedItems[0].Tag });
        }

        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            this.searchTextBox = new TextBox { Width = 300 };
            this.replaceTextBox = new TextBox { Width = 300 };
            this.folderTextBox = new TextBox { Width = 300 };
            this.patternTextBox = new TextBox { Width = 300, Text = "*.htm;*.html;*.css;*.js;*.php" };
            this.recursiveCheckBox = new CheckBox { Text = "Include subfolders", AutoSize = true, Checked = true };
            this.matchCaseCheckBox = new CheckBox { Text = "Match case", AutoSize = true };
            this.searchButton = new Button { Text = "Search", AutoSize = true };
            this.replaceButton = new Button { Text = "Replace All", AutoSize = true };
            this.searchButton.Click += new EventHandler(this.SearchClick);
            this.replaceButton.Click += new EventHandler(this.ReplaceClick);
            string[] labels = { "Find what:", "Replace with:", "Folder:", "File types:" };
            Control[] boxes = { this.searchTextBox, this.replaceTextBox, this.folderTextBox, this.patternTextBox };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(boxes[i]);
            }
            table.Controls.Add(this.recursiveCheckBox);
            table.Controls.Add(this.matchCaseCheckBox);
            table.Controls.Add(this.searchButton);
            table.Controls.Add(this.replaceButton);
            this.resultsList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.resultsList.Columns.Add("File", 250);
            this.resultsList.Columns.Add("Line", 50);
            this.resultsList.Columns.Add("Text", 300);
            this.resultsList.DoubleClick += new EventHandler(this.ResultsDoubleClick);
            this.Controls.Add(this.resultsList);
            this.Controls.Add(table);
            this.AcceptButton = this.searchButton;
            this.ClientSize = new Size(620, 420);
            this.ShowInTaskbar = false;
            this.Text = "Search and Replace in Files";
        }
    }
}
