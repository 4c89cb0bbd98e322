using System;
using System.Collections;
using System.Drawing;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>Points joined by arcs; point coordinates are relative to X and Y.</summary>
    [Serializable]
    public class Graph : ShapeElement
    {
        public ArrayList points = new ArrayList();
        public ArrayList arcs = new ArrayList();

        public override void Draw(Graphics g, int x, int y, float factor)
        {
            using (Pen p = new Pen(Selected ? Color.Red : penColor, slowGetThickness(factor)))
            {
                foreach (GraphArc a in arcs)
                    g.DrawLine(p, (a.start.X + X + x) * factor, (a.start.Y + Y + y) * factor, (a.end.X + X + x) * factor, (a.end.Y + Y + y) * factor);
                foreach (PointWr pt in points)
                    g.FillEllipse(Brushes.Black, (pt.X + X + x - 2) * factor, (pt.Y + Y + y - 2) * factor, 4 * factor, 4 * factor);
            }
        }
    }
}
