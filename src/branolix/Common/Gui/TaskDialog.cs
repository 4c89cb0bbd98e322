using System;
using System.Drawing;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>
    /// Message and choice dialogs with a caption, a main instruction, a text, optional expanded
    /// information, a footer and a "do not ask again" check box.
    /// </summary>
    public static class TaskDialog
    {
        /// <summary>Whether the check box of the last dialog that offered one was ticked.</summary>
        public static bool VerificationChecked { get; set; }

        public static DialogResult MessageBox(IWin32Window owner, string title, string mainInstruction, string content)
        {
            return MessageBox(owner, title, mainInstruction, content, eTaskDialogButtons.OK, eSysIcons.Information);
        }

        public static DialogResult MessageBox(string title, string mainInstruction, string content, eTaskDialogButtons buttons, eSysIcons mainIcon)
        {
            return MessageBox(null, title, mainInstruction, content, buttons, mainIcon);
        }

        public static DialogResult MessageBox(IWin32Window owner, string title, string mainInstruction, string content, eTaskDialogButtons buttons, eSysIcons mainIcon)
        {
            return MessageBox(owner, title, mainInstruction, content, string.Empty, string.Empty, string.Empty, buttons, mainIcon, eSysIcons.Information);
        }

        /// <summary>Shows the dialog and returns the result of the button pressed.</summary>
        public static DialogResult MessageBox(IWin32Window owner, string title, string mainInstruction, string content, string expandedInfo, string footer, string verificationText, eTaskDialogButtons buttons, eSysIcons mainIcon, eSysIcons footerIcon)
        {
            using (TaskDialogForm form = new TaskDialogForm(title, mainInstruction, content, expandedInfo, footer, verificationText, mainIcon, footerIcon))
            {
                if (buttons == 0)
                    buttons = eTaskDialogButtons.OK;
                // Button order as on the system's message boxes.
                AddButton(form, buttons, eTaskDialogButtons.Yes, "&Yes", DialogResult.Yes);
                AddButton(form, buttons, eTaskDialogButtons.No, "&No", DialogResult.No);
                AddButton(form, buttons, eTaskDialogButtons.Ok, "OK", DialogResult.OK);
                AddButton(form, buttons, eTaskDialogButtons.Abort, "&Abort", DialogResult.Abort);
                AddButton(form, buttons, eTaskDialogButtons.Retry, "&Retry", DialogResult.Retry);
                AddButton(form, buttons, eTaskDialogButtons.TryAgain, "&Try Again", DialogResult.Retry);
                AddButton(form, buttons, eTaskDialogButtons.Ignore, "&Ignore", DialogResult.Ignore);
                AddButton(form, buttons, eTaskDialogButtons.Cancel, "Cancel", DialogResult.Cancel);
                AddButton(form, buttons, eTaskDialogButtons.Close, "&Close", DialogResult.Cancel);
                DialogResult result = form.Run(owner);
                VerificationChecked = form.Verified;
                return result;
            }
        }

        private static void AddButton(TaskDialogForm form, eTaskDialogButtons buttons, eTaskDialogButtons button, string text, DialogResult result)
        {
            if ((buttons & button) == button)
                form.AddButton(text, result);
        }

        public static int ShowCommandBox(IWin32Window owner, string title, string mainInstruction, string content, string commandButtons, bool showCancelButton)
        {
            return ShowCommandBox(owner, title, mainInstruction, content, string.Empty, string.Empty, string.Empty, commandButtons, showCancelButton, eSysIcons.Question, eSysIcons.Information);
        }

        /// <summary>
        /// Offers the commands, given as one text separated by '|', each as a button. Returns the
        /// index of the command chosen, or -1 when the dialog was cancelled.
        /// </summary>
        public static int ShowCommandBox(IWin32Window owner, string title, string mainInstruction, string content, string expandedInfo, string footer, string verificationText, string commandButtons, bool showCancelButton, eSysIcons mainIcon, eSysIcons footerIcon)
        {
            using (TaskDialogForm form = new TaskDialogForm(title, mainInstruction, content, expandedInfo, footer, verificationText, mainIcon, footerIcon))
            {
                string[] commands = (commandButtons ?? string.Empty).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < commands.Length; i++)
                    form.AddCommand(commands[i], i);
                if (showCancelButton)
                    form.AddButton("Cancel", DialogResult.Cancel);
                DialogResult result = form.Run(owner);
                VerificationChecked = form.Verified;
                return result == DialogResult.OK ? form.CommandIndex : -1;
            }
        }

        internal static Icon GetIcon(eSysIcons icon)
        {
            switch (icon)
            {
                case eSysIcons.Question: return SystemIcons.Question;
                case eSysIcons.Warning: return SystemIcons.Warning;
                case eSysIcons.Error: return SystemIcons.Error;
                default: return SystemIcons.Information;
            }
        }

        private sealed class TaskDialogForm : Form
        {
            private const int ContentWidth = 380;
            private readonly FlowLayoutPanel content = new FlowLayoutPanel();
            private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
            private readonly CheckBox verification = new CheckBox();
            public int CommandIndex = -1;

            public TaskDialogForm(string title, string mainInstruction, string text, string expandedInfo, string footer, string verificationText, eSysIcons mainIcon, eSysIcons footerIcon)
            {
                Text = title;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;

                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Dock = DockStyle.Bottom;
                buttons.AutoSize = true;
                buttons.Padding = new Padding(8);

                content.FlowDirection = FlowDirection.TopDown;
                content.WrapContents = false;
                content.AutoSize = true;
                content.Dock = DockStyle.Fill;
                content.Padding = new Padding(8);

                PictureBox picture = new PictureBox();
                picture.Image = new Bitmap(56, 56);
                using (Graphics graphics = Graphics.FromImage(picture.Image))
                    graphics.DrawIcon(GetIcon(mainIcon), 12, 12);
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                picture.Dock = DockStyle.Left;

                AddLabel(mainInstruction, new Font(Font.FontFamily, Font.Size * 1.25f, FontStyle.Bold));
                AddLabel(text, null);
                AddLabel(expandedInfo, null);
                if (!string.IsNullOrEmpty(verificationText))
                {
                    verification.Text = verificationText;
                    verification.AutoSize = true;
                    content.Controls.Add(verification);
                }
                if (!string.IsNullOrEmpty(footer))
                {
                    PictureBox icon = new PictureBox();
                    icon.Image = new Bitmap(GetIcon(footerIcon).ToBitmap(), 16, 16);
                    icon.Size = icon.Image.Size;
                    FlowLayoutPanel row = new FlowLayoutPanel();
                    row.AutoSize = true;
                    row.Controls.Add(icon);
                    row.Controls.Add(AddLabel(footer, null));
                    content.Controls.Add(row);
                }

                Controls.Add(content);
                Controls.Add(picture);
                Controls.Add(buttons);
            }

            public bool Verified { get { return verification.Checked; } }

            private Label AddLabel(string text, Font font)
            {
                if (string.IsNullOrEmpty(text))
                    return null;
                Label label = new Label();
                label.Text = text;
                label.AutoSize = true;
                label.MaximumSize = new Size(ContentWidth, 0);
                label.Margin = new Padding(3, 3, 3, 9);
                if (font != null)
                    label.Font = font;
                content.Controls.Add(label);
                return label;
            }

            public void AddButton(string text, DialogResult result)
            {
                Button button = new Button();
                button.Text = text;
                button.DialogResult = result;
                button.AutoSize = true;
                buttons.Controls.Add(button);
                if (AcceptButton == null)
                    AcceptButton = button;
                if (result == DialogResult.Cancel)
                    CancelButton = button;
            }

            public void AddCommand(string text, int index)
            {
                Button button = new Button();
                button.Text = text;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.Width = ContentWidth;
                button.Height = 32;
                button.DialogResult = DialogResult.OK;
                button.Click += delegate { CommandIndex = index; };
                content.Controls.Add(button);
            }

            public DialogResult Run(IWin32Window owner)
            {
                return owner == null ? ShowDialog() : ShowDialog(owner);
            }
        }
    }
}
