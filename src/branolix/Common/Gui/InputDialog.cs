using System;
using System.Drawing;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>Asks the user for one line of text.</summary>
    public static class InputDialog
    {
        public static bool ShowDialog(string prompt, string caption, ref string value)
        {
            return ShowDialog(null, prompt, caption, true, false, ref value);
        }

        public static bool ShowDialog(IWin32Window owner, string prompt, string caption, ref string value)
        {
            return ShowDialog(owner, prompt, caption, true, false, ref value);
        }

        /// <summary>
        /// Shows the prompt with the value to edit. Returns true and the typed text when the user
        /// confirms; the value stays unchanged when the dialog is cancelled. Without allowEmpty,
        /// OK is enabled only while the text is not empty; hideText masks the characters.
        /// </summary>
        public static bool ShowDialog(IWin32Window owner, string prompt, string caption, bool allowEmpty, bool hideText, ref string value)
        {
            using (InputForm form = new InputForm(prompt, caption, value, false, allowEmpty))
            {
                form.Input.UseSystemPasswordChar = hideText;
                if (!form.Run(owner))
                    return false;
                value = form.Input.Text;
                return true;
            }
        }
    }

    /// <summary>The dialog behind InputDialog, MultilineInputDialog and PasswordDialog.</summary>
    internal sealed class InputForm : Form
    {
        public readonly TextBox Input = new TextBox();

        public InputForm(string prompt, string caption, string value, bool multiline, bool allowEmpty)
        {
            Text = caption;
            FormBorderStyle = multiline ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, multiline ? 260 : 110);

            Label label = new Label();
            label.Text = prompt;
            label.SetBounds(12, 12, 336, 20);

            Input.Multiline = multiline;
            Input.AcceptsReturn = multiline;
            Input.ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None;
            Input.Text = value ?? string.Empty;
            Input.SetBounds(12, 36, 336, multiline ? 180 : 20);
            Input.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(192, ClientSize.Height - 34, 75, 23);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(273, ClientSize.Height - 34, 75, 23);
            ok.Anchor = cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            if (!allowEmpty)
            {
                ok.Enabled = Input.Text.Length > 0;
                Input.TextChanged += delegate { ok.Enabled = Input.Text.Length > 0; };
            }

            Controls.AddRange(new Control[] { label, Input, ok, cancel });
            if (!multiline)
                AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool Run(IWin32Window owner)
        {
            Input.SelectAll();
            return (owner == null ? ShowDialog() : ShowDialog(owner)) == DialogResult.OK;
        }
    }
}
