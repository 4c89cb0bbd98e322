using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Shows a longer text (a legend, a validator message) in a read-only box with a caption.
    /// </summary>
    public class TextDialog : Form
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button okButton = new Button();

        public TextDialog(string caption, string text)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 320);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.Dock = DockStyle.Fill;
            textBox.Text = (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");

            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;

            Controls.Add(textBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = okButton;
        }

        public static void ShowMessage(string caption, string text)
        {
            using (TextDialog dialog = new TextDialog(caption, text))
            {
                dialog.ShowDialog();
            }
        }
    }
}
