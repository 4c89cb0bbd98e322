using System;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// The tool bar of a print preview: print, print options, zoom and the page shown, acting on
    /// PreviewControl and on Document.
    /// </summary>
    public class ucPrintBar : UserControl
    {
        private static readonly double[] zoomLevels = { 0.25, 0.5, 0.75, 1.0, 1.5, 2.0 };
        private PrintPreviewControl previewControl;
        private ToolStrip toolStrip;
        private ToolStripButton printButton;
        private ToolStripButton printOptionsButton;
        private ToolStripComboBox zoomComboBox;
        private ToolStripButton previousPageButton;
        private ToolStripButton nextPageButton;
        private ToolStripLabel pageLabel;

        public ucPrintBar()
        {
            this.toolStrip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            this.printButton = new ToolStripButton("Print");
            this.printOptionsButton = new ToolStripButton("Print Options");
            this.zoomComboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = "Zoom" };
            foreach (double level in zoomLevels)
                this.zoomComboBox.Items.Add((level * 100).ToString(CultureInfo.InvariantCulture) + " %");
            this.previousPageButton = new ToolStripButton("<") { ToolTipText = "Previous page" };
            this.nextPageButton = new ToolStripButton(">") { ToolTipText = "Next page" };
            this.pageLabel = new ToolStripLabel();
            this.printButton.Click += new EventHandler(this.PrintClick);
            this.printOptionsButton.Click += new EventHandler(this.PrintOptionsClick);
            this.zoomComboBox.SelectedIndexChanged += new EventHandler(this.ZoomChanged);
            this.previousPageButton.Click += delegate { this.ShowPage(-1); };
            this.nextPageButton.Click += delegate { this.ShowPage(1); };
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.printButton, this.printOptionsButton, this.zoomComboBox, this.previousPageButton, this.pageLabel, this.nextPageButton });
            this.Controls.Add(this.toolStrip);
            this.Dock = DockStyle.Top;
            this.Height = 28;
        }

        /// <summary>the document that is printed</summary>
        public PrintDocument Document { get; set; }

        /// <summary>the form the print dialogs belong to (none: the bar's own form)</summary>
        public Form FormManagement { get; set; }

        /// <summary>the preview that the zoom and page buttons act on</summary>
        public PrintPreviewControl PreviewControl
        {
            get { return this.previewControl; }
            set { this.previewControl = value; this.UpdatePageLabel(); }
        }

        public double Zoom
        {
            get { return this.previewControl != null ? this.previewControl.Zoom : this.zoomComboBox.SelectedIndex >= 0 ? zoomLevels[this.zoomComboBox.SelectedIndex] : 1.0; }
            set
            {
                if (this.previewControl != null)
                    this.previewControl.Zoom = value;
                this.zoomComboBox.SelectedIndex = Array.IndexOf(zoomLevels, value);
            }
        }

        public bool ShowButtonPrint
        {
            get { return this.printButton.Visible; }
            set { this.printButton.Visible = value; }
        }

        public bool ShowButtonPrintOptions
        {
            get { return this.printOptionsButton.Visible; }
            set { this.printOptionsButton.Visible = value; }
        }

        public bool ShowItemToolTips
        {
            get { return this.toolStrip.ShowItemToolTips; }
            set { this.toolStrip.ShowItemToolTips = value; }
        }

        private void ZoomChanged(object sender, EventArgs e)
        {
            if (this.previewControl != null && this.zoomComboBox.SelectedIndex >= 0)
                this.previewControl.Zoom = zoomLevels[this.zoomComboBox.SelectedIndex];
        }

        /// <summary>Shows the page step pages after (or before) the one shown.</summary>
        private void ShowPage(int step)
        {
            if (this.previewControl == null)
                return;
            this.previewControl.StartPage = Math.Max(0, this.previewControl.StartPage + step);
            this.UpdatePageLabel();
        }

        private void UpdatePageLabel()
        {
            this.pageLabel.Text = this.previewControl == null ? string.Empty : (this.previewControl.StartPage + 1).ToString(CultureInfo.CurrentCulture);
        }

        private void PrintClick(object sender, EventArgs e)
        {
            if (this.Document == null)
                return;
            using (PrintDialog dialog = new PrintDialog { Document = this.Document, UseEXDialog = true })
            {
                if (dialog.ShowDialog(this.FormManagement ?? this.FindForm()) == DialogResult.OK)
                    this.Document.Print();
            }
        }

        private void PrintOptionsClick(object sender, EventArgs e)
        {
            if (this.Document == null)
                return;
            using (PageSetupDialog dialog = new PageSetupDialog { Document = this.Document })
            {
                if (dialog.ShowDialog(this.FormManagement ?? this.FindForm()) == DialogResult.OK && this.previewControl != null)
                    this.previewControl.InvalidatePreview();
            }
        }
    }
}
