using System.Drawing;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>A label whose text is drawn turned by RotationAngle degrees around its centre.</summary>
    public class OrientedTextLabel : Label
    {
        private double rotationAngle;

        public double RotationAngle
        {
            get { return rotationAngle; }
            set { rotationAngle = value; Invalidate(); }
        }

        public Direction TextDirection { get; set; }

        public Orientation TextOrientation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background: the text is drawn turned below.
            using (Brush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            SizeF size = e.Graphics.MeasureString(Text, Font);
            e.Graphics.TranslateTransform(Width / 2f, Height / 2f);
            e.Graphics.RotateTransform((float)rotationAngle);
            using (Brush fore = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, fore, -size.Width / 2f, -size.Height / 2f);
            e.Graphics.ResetTransform();
        }
    }
}
