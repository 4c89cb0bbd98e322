using System;
using System.Windows.Forms;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Resources
{
    /// <summary>
    /// Edits the user's own tags (Settings.UserTags, one tag or snippet a line) that the main
    /// form lists as insert buttons; OK stores them, and the caller then rebuilds the buttons.
    /// </summary>
    public class OptionsDialog : Form
    {
        internal TextBox tagsBox;
        internal Button okButton;
        internal Button cancelButton;

        public OptionsDialog()
        {
            Text = branolix.Webarchitect.Resources.ApplicationDialogs.strUserTags;
            tagsBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, AcceptsReturn = true, WordWrap = false };
            tagsBox.Text = Settings.Default.UserTags;
            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            okButton.Click += (s, e) => Settings.Default.UserTags = tagsBox.Text;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(tagsBox);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 320);
        }
    }
}
