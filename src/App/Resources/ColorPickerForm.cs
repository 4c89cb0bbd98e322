using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// The eyedropper: covers the screen with a picture of it; the pixel under the cursor is
    /// shown in a loupe, a click hands it to the colour dialog and closes, Escape cancels. With
    /// minimize set, the main window is minimised while the user picks.
    /// </summary>
    public class ColorPickerForm : Form
    {
        private readonly ColorPickerForm2 owner;
        private readonly bool minimize;
        private readonly Form mainForm;
        private Bitmap screen;
        private Point cursor;

        public ColorPickerForm(ColorPickerForm2 owner, bool minimize, MainForm mainForm)
        {
            this.owner = owner;
            this.minimize = minimize;
            this.mainForm = mainForm;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            Bounds = SystemInformation.VirtualScreen;
        }

        /// <summary>Hides the windows that would cover the screen and takes its picture.</summary>
        public void BeginPick()
        {
            try
            {
                if (minimize && mainForm != null)
                    mainForm.WindowState = FormWindowState.Minimized;
                owner.Opacity = 0;
                Rectangle area = SystemInformation.VirtualScreen;
                screen = new Bitmap(Math.Max(1, area.Width), Math.Max(1, area.Height));
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                BackgroundImage = screen;
            }
            catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
        }

        /// <summary>The colour of the pixel at a point of this form.</summary>
        public Color ColorAt(Point p)
        {
            if (screen == null || p.X < 0 || p.Y < 0 || p.X >= screen.Width || p.Y >= screen.Height)
                return Color.Empty;
            return Color.FromArgb(screen.GetPixel(p.X, p.Y).ToArgb());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            cursor = e.Location;
            Invalidate(new Rectangle(cursor.X - 80, cursor.Y - 80, 200, 200));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Color c = ColorAt(e.Location);
            if (e.Button == MouseButtons.Left && !c.IsEmpty)
                owner.SetSelectedColor(c);
            Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            owner.Opacity = 1;
            if (minimize && mainForm != null)
                mainForm.WindowState = FormWindowState.Normal;
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (screen == null)
                return;
            // A loupe: the 9 by 9 pixels around the cursor, 8 times enlarged, and the colour.
            Rectangle loupe = new Rectangle(cursor.X + 16, cursor.Y + 16, 72, 72);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.DrawImage(screen, loupe, new Rectangle(cursor.X - 4, cursor.Y - 4, 9, 9), GraphicsUnit.Pixel);
            e.Graphics.DrawRectangle(Pens.Black, loupe);
            using (SolidBrush b = new SolidBrush(ColorAt(cursor)))
                e.Graphics.FillRectangle(b, loupe.X, loupe.Bottom + 2, loupe.Width, 12);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && screen != null)
                screen.Dispose();
            base.Dispose(disposing);
        }
    }
}
