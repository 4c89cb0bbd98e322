/*
 * Draws a smart tag's span indicator as a one-pixel, blue-violet dotted line along the bottom of
 * the marked bounds. A new pen is created and disposed on every paint call.
 */
using System;using System.Drawing;using System.Windows.Forms;
#pragma warning disable 0168, 0219, 0612, 1591, 108
namespace App.Resources {
	public class DottedUnderlineIndicator : ActiproSoftware.SyntaxEditor.SmartTagSpanIndicator {
		public DottedUnderlineIndicator(ActiproSoftware.SyntaxEditor.SmartTag smartTag) : base(smartTag) {}
		protected override void DrawMarks(PaintEventArgs e, ActiproSoftware.SyntaxEditor.EditorView view, Rectangle bounds, int displayLineIndex, ActiproSoftware.SyntaxEditor.TextRange textRange) {
			Pen m=default(Pen);
			m = new Pen(System.Drawing.Color.BlueViolet);
			m.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			m.Width = 1.0F;
			// Bottom - 1 keeps the line inside the bounds, because a Rectangle's Bottom lies one
			// pixel past its last row.
			e.Graphics.DrawLine(m, new System.Drawing.Point(bounds.Left, bounds.Bottom - 1), new System.Drawing.Point(bounds.Right, bounds.Bottom - 1));
			m.Dispose();
		}
	}
}
#pragma warning restore 0168, 0219, 0612, 1591, 108
