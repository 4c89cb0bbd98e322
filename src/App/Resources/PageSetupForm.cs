using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    /// <summary>
    /// Page setup of the source editor's printing: orientation and margins (in millimetres). OK
    /// applies them to the editor's print document and keeps them in the PrintSettings setting,
    /// which each new source editor copies (CopyPrintSettings).
    /// </summary>
    public class PageSetupForm : Form
    {
        private readonly SyntaxEditor editor;
        private CheckBox landscapeCheckBox;
        private NumericUpDown leftMargin;
        private NumericUpDown rightMargin;
        private NumericUpDown topMargin;
        private NumericUpDown bottomMargin;
        private Button okButton;
        private Button cancelButton;

        public PageSetupForm(SyntaxEditor editor)
        {
            this.editor = editor;
            this.InitializeComponent();
            PageSettings page = editor.PrintSettings.PrintDocument.DefaultPageSettings;
            // Page settings can be read only when a printer is installed.
            if (!page.PrinterSettings.IsValid)
                return;
            this.landscapeCheckBox.Checked = page.Landscape;
            this.leftMargin.Value = ToMillimetres(page.Margins.Left);
            this.rightMargin.Value = ToMillimetres(page.Margins.Right);
            this.topMargin.Value = ToMillimetres(page.Margins.Top);
            this.bottomMargin.Value = ToMillimetres(page.Margins.Bottom);
        }

        /// <summary>Copies orientation and margins of source (if any) to the print document of target.</summary>
        public static void CopyPrintSettings(PageSettings source, PrintSettings target)
        {
            if (source == null || !source.PrinterSettings.IsValid)
                return;
            PageSettings page = target.PrintDocument.DefaultPageSettings;
            page.Landscape = source.Landscape;
            page.Margins = (Margins)source.Margins.Clone();
        }

        /// <summary>hundredths of an inch to millimetres</summary>
        private static decimal ToMillimetres(int hundredths)
        {
            return Math.Round(hundredths * 0.254m);
        }

        /// <summary>millimetres to hundredths of an inch</summary>
        private static int ToHundredths(decimal millimetres)
        {
            return (int)Math.Round(millimetres / 0.254m);
        }

        private void OkClick(object sender, EventArgs e)
        {
            PageSettings settings = new PageSettings();
            settings.Landscape = this.landscapeCheckBox.Checked;
            settings.Margins = new Margins(ToHundredths(this.leftMargin.Value), ToHundredths(this.rightMargin.Value),
                ToHundredths(this.topMargin.Value), ToHundredths(this.bottomMargin.Value));
            CopyPrintSettings(settings, this.editor.PrintSettings);
            branolix.Webarchitect.Properties.Settings.Default.PrintSettings = settings;
            this.DialogResult = DialogResult.OK;
        }

        private NumericUpDown AddMargin(TableLayoutPanel table, string label)
        {
            NumericUpDown box = new NumericUpDown { Maximum = 200, Width = 60 };
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            this.landscapeCheckBox = new CheckBox { Text = "Landscape", AutoSize = true };
            table.Controls.Add(this.landscapeCheckBox);
            table.SetColumnSpan(this.landscapeCheckBox, 2);
            this.leftMargin = this.AddMargin(table, "Left margin (mm):");
            this.rightMargin = this.AddMargin(table, "Right margin (mm):");
            this.topMargin = this.AddMargin(table, "Top margin (mm):");
            this.bottomMargin = this.AddMargin(table, "Bottom margin (mm):");
            this.okButton = new Button { Text = "OK" };
            this.cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(this.OkClick);
            table.Controls.Add(this.okButton);
            table.Controls.Add(this.cancelButton);
            this.Controls.Add(table);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(280, 220);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Page Setup";
        }
    }
}
