/*
 * Shows a modal dialog for keeping a list of logins in a text file, where each login is stored as
 * a name and an MD5 hash of "name:password". SelectLogins loads the file through LoadEntries and
 * fills the list view, then shows the form. The Add and Delete buttons edit only the list view and
 * set the shared modified flag. Once the dialog closes with OK, SelectLogins rebuilds the entries
 * from the list view, writes them back through SaveEntries only if the flag is set, and returns
 * the names the user selected.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using System.IO;
using branolix.Common;
using branolix.Common.Gui;
using System.Linq;

namespace App.Resources
{
    public class LoginListForm : DevComponents.DotNetBar.OfficeForm
    {
        public LoginListForm() { InitializeComponent(); }

        /// <summary>
        /// Set by AddButton_Click and DeleteButton_Click and cleared by LoadEntries. SelectLogins
        /// reads it to decide whether the file must be rewritten.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// Parses the file one line at a time and keeps only lines that contain a colon. This is
        /// how the "&lt;users&gt;" and "&lt;/users&gt;" wrapper lines written by SaveEntries are
        /// skipped.
        /// </summary>
        public List<LoginEntry> LoadEntries(string fileName)
        {
            List<LoginEntry> entries = null;
            string content = null,
                line = null;
            string[] lines = null;
            string name = null,
                hash = null;
            LoginEntry entry = null;

            modified = false;
            // A missing file is created holding only the wrapper lines, so later calls find a file
            // and the caller gets an empty list.
            if (!File.Exists(fileName))
            {
                SaveEntries(fileName, new List<LoginEntry>());
                return new List<LoginEntry>();
            }
            entries = new List<LoginEntry>();
            content = System.IO.File.ReadAllText(fileName);
            // Splits on every line-break character and drops empty pieces, so both CRLF and LF
            // endings give one piece per line.
            lines = content.Split((@"
").ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string currentLine in lines)
            {
                line = currentLine;
                if (line.Contains(":"))
                {
                    // The name ends at the first colon and the hash is everything after it. For
                    // "bob:abc:1" the name is "bob" and the hash is "abc:1".
                    name = line.Substring(0, line.IndexOf(':'));
                    hash = line.Substring(line.IndexOf(':') + 1);
                    entry = new LoginEntry();
                    entry.Name = name;
                    entry.PasswordHash = hash;
                    entries.Add(entry);
                }
            }
            return entries;
        }

        /// <summary>
        /// Writes "name:hash" lines between a "&lt;users&gt;" header and a "&lt;/users&gt;" footer,
        /// replacing the whole file. The target folder is created first if it does not exist.
        /// </summary>
        public void SaveEntries(string fileName, List<LoginEntry> entries)
        {
            string content = null;
            LoginEntry entry = null;
            string directory = null;
            content = "<users>" + Environment.NewLine;
            foreach (LoginEntry currentEntry in entries)
            {
                entry = currentEntry;
                content += entry.Name + ":" + entry.PasswordHash + Environment.NewLine;
            }
            content += @"</users>
";
            directory = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(directory)) { System.IO.Directory.CreateDirectory(directory); };
            File.WriteAllText(fileName, content);
        }

        /// <summary>
        /// Returns the names of the selected rows when the dialog closes with OK, whether or not
        /// anything was changed. Cancel returns an empty list and leaves the file untouched.
        /// </summary>
        public static List<string> SelectLogins(IWin32Window owner, string fileName)
        {
            LoginListForm form = null;
            List<LoginEntry> entries = null;
            LoginEntry entry = null;
            ListViewItem item = null,
                listItem = null;
            LoginEntry newEntry = null;
            List<string> selectedLogins = null;
            ListViewItem selectedItem = null;

            form = new LoginListForm();
            entries = form.LoadEntries(fileName);
            foreach (LoginEntry currentEntry in entries)
            {
                entry = currentEntry;
                item = new ListViewItem();
                item.Text = entry.Name;
                // The hash goes in sub-item 1, and the save step below reads it back from that
                // same index.
                item.SubItems.Add(entry.PasswordHash);
                form.loginListView.Items.Add(item);
            }
            if (form.ShowDialog(owner) == DialogResult.OK)
            {
                if (form.modified)
                {
                    // The list view is the only record of adds and deletes made in the dialog, so
                    // the entries are rebuilt from it in display order.
                    entries.Clear();
                    foreach (ListViewItem currentItem in form.loginListView.Items)
                    {
                        listItem = currentItem;
                        newEntry = new LoginEntry();
                        newEntry.Name = listItem.Text;
                        newEntry.PasswordHash = listItem.SubItems[1].Text;
                        entries.Add(newEntry);
                    }
                    form.SaveEntries(fileName, entries);
                }
                selectedLogins = new List<string>();
                foreach (ListViewItem currentItem in form.loginListView.Items)
                {
                    selectedItem = currentItem;
                    if (selectedItem.Selected)
                    {
                        selectedLogins.Add(selectedItem.Text);
                    }
                }
                return selectedLogins;
            }
            return new List<string>();
        }

        /// <summary>
        /// Asks for a login name, rejects a name that is already in the list, and then asks for a
        /// password.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string login = null;
            ListViewItem item = null;
            string password = null;
            ListViewItem newItem = null;

            login = ImageResources.strNewLogin;
            if (branolix.Common.Gui.InputDialog.ShowDialog(this, ImageResources.strLogin, ImageResources.strCreateNewLogin, ref login))
            {
                foreach (ListViewItem existingItem in loginListView.Items)
                {
                    item = existingItem;
                    if (item.Text == login)
                    {
                        branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strThisLoginAlreadyExists, string.Empty, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
                        return;
                    }
                }
                password = branolix.Common.Gui.PasswordDialog.QueryPassword();
                // An empty password adds nothing and leaves the modified flag unchanged.
                if (password != string.Empty)
                {
                    newItem = new ListViewItem();
                    newItem.Text = login;
                    // The stored hash covers both the name and the password joined by a colon, in
                    // the same form the file uses for each line.
                    newItem.SubItems.Add(branolix.Common.Helper.GetMD5Hash(login + ":" + password));
                    loginListView.Items.Add(newItem);
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Removes every selected row after the user confirms. The modified flag is set once the
        /// user confirms.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (loginListView.SelectedItems.Count > 0)
            {
                if (branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDeleteLogins, string.Empty, branolix.Common.Gui.eTaskDialogButtons.Yes, branolix.Common.Gui.eSysIcons.Question) == DialogResult.Yes)
                {
                    modified = true;
                    // Loops from the last index down so that removing a row does not shift the
                    // indexes still to be checked.
                    for (index = loginListView.Items.Count - 1; index >= 0; index--)
                    {
                        if (loginListView.Items[index].Selected)
                        {
                            loginListView.Items.RemoveAt(index);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx buttonPanel;
        private DevComponents.DotNetBar.ButtonX okButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.Controls.ListViewEx loginListView;
        private DevComponents.DotNetBar.Bar toolBar;
        private DevComponents.DotNetBar.ButtonItem addButton;
        private DevComponents.DotNetBar.ButtonItem deleteButton;
        private DevComponents.DotNetBar.LabelX infoLabel;
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginListForm));
            this.buttonPanel = new DevComponents.DotNetBar.PanelEx();
            this.okButton = new DevComponents.DotNetBar.ButtonX();
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.loginListView = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.toolBar = new DevComponents.DotNetBar.Bar();
            this.addButton = new DevComponents.DotNetBar.ButtonItem();
            this.deleteButton = new DevComponents.DotNetBar.ButtonItem();
            this.infoLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.buttonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            resources.ApplyResources(this.buttonPanel, "cff8589089130f39c3ebc44ac49fd5c93");
            this.buttonPanel.Name = "cff8589089130f39c3ebc44ac49fd5c93";
            this.buttonPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.buttonPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.buttonPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.buttonPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.buttonPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.buttonPanel.Style.GradientAngle = 90;
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "cd38852157d7239d104441bab1a8b104d");
            this.okButton.Name = "cd38852157d7239d104441bab1a8b104d";
            this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "c59d3695afb0ab5268f2f458d92aa2886");
            this.cancelButton.Name = "c59d3695afb0ab5268f2f458d92aa2886";
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // loginListView
            // 
            this.loginListView.Border.Class = "ListViewBorder";
            this.loginListView.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.loginListView, "caf55d4c8d573bdb85d573329660c3ec7");
            this.loginListView.Name = "caf55d4c8d573bdb85d573329660c3ec7";
            this.loginListView.UseCompatibleStateImageBehavior = false;
            this.loginListView.View = System.Windows.Forms.View.List;
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addButton,
            this.deleteButton});
            resources.ApplyResources(this.toolBar, "c8cdf1e5e46588d9f97b7dcd40678c73e");
            this.toolBar.Name = "c8cdf1e5e46588d9f97b7dcd40678c73e";
            this.toolBar.RoundCorners = false;
            this.toolBar.Stretch = true;
            this.toolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.toolBar.TabStop = false;
            // 
            // addButton
            // 
            this.addButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.addButton.Image = global::App.Resources.ImageResources.add21;
            this.addButton.Name = "c21374812596ba8bfb2d884f8c275027d";
            resources.ApplyResources(this.addButton, "c21374812596ba8bfb2d884f8c275027d");
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.deleteButton.Image = global::App.Resources.ImageResources.delete;
            this.deleteButton.Name = "c770909ab4e1cb394cdef2a1d4dc45d15";
            resources.ApplyResources(this.deleteButton, "c770909ab4e1cb394cdef2a1d4dc45d15");
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.BackgroundStyle.Class = "";
            this.infoLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.infoLabel, "ca9343efb36335eab5e7db45c3a040a78");
            this.infoLabel.Name = "ca9343efb36335eab5e7db45c3a040a78";
            this.infoLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.infoLabel.WordWrap = true;
            // 
            // LoginListForm
            // 
            this.AcceptButton = this.okButton;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.loginListView);
            this.Controls.Add(this.buttonPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "c90d981ec70bcb27f0b3c8e5eeedcd968";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One login as it is read from or written to the file. Both fields start as empty strings
    /// rather than null.
    /// </summary>
    public class LoginEntry
    {
        public string Name = string.Empty;
        public string PasswordHash = string.Empty;
    }
}
