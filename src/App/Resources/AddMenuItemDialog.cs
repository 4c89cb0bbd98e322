namespace App.Resources
{
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using branolix.Common.Gui;

    /// <summary>
    /// Asks for the name and kind of a new menu entry of a project. On OK the entry (a NamedRecord,
    /// LocalSettings or WindowSettings, the three kinds a project saves) is created with that
    /// label and added to the project's MenuEntries; a name the project already uses is refused.
    /// </summary>
    public class AddMenuItemDialog : OfficeForm
    {
        private readonly WebsiteProject project;
        private LabelX nameLabel;
        private TextBoxX nameTextBox;
        private ComboBoxEx kindComboBox;
        private ButtonX okButton;
        private ButtonX cancelButton;

        /// <summary>The entry created on OK; null until then.</summary>
        public BaseRecord Result;

        public AddMenuItemDialog(WebsiteProject project)
        {
            this.project = project;
            InitializeComponent();
            FormFont.SetGuiFont(this);
        }

        /// <summary>Shows the dialog; returns the entry added to the project, or null on Cancel.</summary>
        public static BaseRecord AddMenuItem(IWin32Window owner, WebsiteProject project)
        {
            using (AddMenuItemDialog dialog = new AddMenuItemDialog(project))
            {
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.Result : null;
            }
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = nameTextBox.Text.Trim().Length > 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            foreach (BaseRecord entry in project.MenuEntries)
            {
                if (entry.Label == name)
                {
                    TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strMenuNameAlreadyExists, ImageResources.strMenuNameAlreadyExistsDescription, eTaskDialogButtons.OK, eSysIcons.Information);
                    nameTextBox.Focus();
                    return;
                }
            }
            switch (kindComboBox.SelectedIndex)
            {
                case 1: Result = new LocalSettings(); break;
                case 2: Result = new WindowSettings(); break;
                default: Result = new NamedRecord(); break;
            }
            Result.Label = name;
            project.MenuEntries.Add(Result);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            nameLabel = new LabelX();
            nameTextBox = new TextBoxX();
            kindComboBox = new ComboBoxEx();
            okButton = new ButtonX();
            cancelButton = new ButtonX();
            FlowLayoutPanel layout = new FlowLayoutPanel();
            SuspendLayout();
            nameLabel.Text = ImageResources.strMenuName;
            nameLabel.AutoSize = true;
            nameTextBox.Width = 220;
            nameTextBox.TextChanged += nameTextBox_TextChanged;
            kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            kindComboBox.Width = 220;
            kindComboBox.Items.AddRange(new object[] { "Menu", "Local settings", "Window settings" });
            kindComboBox.SelectedIndex = 0;
            okButton.Text = "OK";
            okButton.Enabled = false;
            okButton.Click += okButton_Click;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            layout.Dock = DockStyle.Fill;
            layout.FlowDirection = FlowDirection.TopDown;
            layout.Padding = new Padding(8);
            layout.Controls.AddRange(new Control[] { nameLabel, nameTextBox, kindComboBox, okButton, cancelButton });
            Controls.Add(layout);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(250, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = ImageResources.strMenuName;
            ResumeLayout(false);
        }
    }
}
