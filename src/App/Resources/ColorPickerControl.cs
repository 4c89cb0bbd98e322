using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Shows the current colour as a swatch and its hex value; SelectedColor is the colour the
    /// colour commands start from and put back.
    /// </summary>
    public class ColorPickerControl : Control
    {
        private Color selectedColor = Color.Black;

        public ColorPickerControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(90, 22);
            Text = ColorTranslator.ToHtml(Color.FromArgb(selectedColor.ToArgb()));
        }

        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (selectedColor == value)
                    return;
                selectedColor = value;
                Text = ColorTranslator.ToHtml(Color.FromArgb(value.ToArgb()));
                Invalidate();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle swatch = new Rectangle(2, 2, Height - 5, Height - 5);
            using (SolidBrush b = new SolidBrush(selectedColor))
                e.Graphics.FillRectangle(b, swatch);
            e.Graphics.DrawRectangle(Pens.Gray, swatch);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(Height + 2, 3), ForeColor);
        }
    }
}
