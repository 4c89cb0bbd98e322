using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Asks how many paragraphs of placeholder (lorem ipsum) text to make and makes them.
    /// </summary>
    public class LipsumForm : Form
    {
        private static readonly string[] Words = (
            "lorem ipsum dolor sit amet consectetur adipiscing elit sed do eiusmod tempor incididunt ut labore et dolore " +
            "magna aliqua ut enim ad minim veniam quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo " +
            "consequat duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur " +
            "excepteur sint occaecat cupidatat non proident sunt in culpa qui officia deserunt mollit anim id est laborum").Split(' ');

        private readonly NumericUpDown paragraphCount = new NumericUpDown();
        private readonly CheckBox htmlParagraphs = new CheckBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        /// <summary>The text made by the last dialog closed with OK.</summary>
        public static string LastResult = string.Empty;

        public LipsumForm()
        {
            Text = "Lorem Ipsum";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            paragraphCount.Minimum = 1;
            paragraphCount.Maximum = 100;
            paragraphCount.Value = 3;
            htmlParagraphs.Text = "<p>";
            htmlParagraphs.Checked = true;
            okButton.Text = "OK";
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.Controls.AddRange(new Control[] { paragraphCount, htmlParagraphs, okButton, cancelButton });
            Controls.Add(panel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            LastResult = Generate((int)paragraphCount.Value, htmlParagraphs.Checked);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Paragraphs of five sentences each; the first begins with "Lorem ipsum dolor sit amet".
        /// </summary>
        public static string Generate(int paragraphs, bool html)
        {
            StringBuilder result = new StringBuilder();
            int word = 0;
            for (int p = 0; p < paragraphs; p++)
            {
                StringBuilder paragraph = new StringBuilder();
                for (int s = 0; s < 5; s++)
                {
                    int length = 8 + (p * 5 + s) % 7;
                    for (int w = 0; w < length; w++)
                    {
                        string next = Words[word++ % Words.Length];
                        if (w == 0)
                            next = char.ToUpper(next[0]) + next.Substring(1);
                        paragraph.Append(next);
                        paragraph.Append(w == length - 1 ? ". " : " ");
                    }
                }
                string text = paragraph.ToString().TrimEnd();
                result.Append(html ? "<p>" + text + "</p>" : text);
                if (p < paragraphs - 1)
                    result.Append(Environment.NewLine + Environment.NewLine);
            }
            return result.ToString();
        }

        /// <summary>True when the user made text with OK; LastResult then holds it.</summary>
        public static bool ShowLipsumDialog()
        {
            using (LipsumForm form = new LipsumForm())
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
