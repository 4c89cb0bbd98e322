using System;
using System.Drawing;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>A rectangle from the corner X, Y to the corner X1, Y1.</summary>
    [Serializable]
    public class Rect : ShapeElement
    {
        public Rect(int x, int y, int x1, int y1)
        {
            X = x; Y = y; X1 = x1; Y1 = y1;
            UpdateState();
        }
    }

    /// <summary>A circle inside the square X..X1; the map writes its centre and half its width.</summary>
    [Serializable]
    public class Circle : ShapeElement
    {
        public Circle(int x, int y, int x1, int y1)
        {
            X = x; Y = y; X1 = x1; Y1 = y1;
            UpdateState();
            MakeRound();
        }

        /// <summary>Keeps the bounds square, on the larger side.</summary>
        private void MakeRound()
        {
            int side = Math.Max(X1 - X, Y1 - Y);
            X1 = X + side; Y1 = Y + side;
        }

        public override void Resize(int dx, int dy, string resize)
        {
            base.Resize(dx, dy, resize);
            MakeRound();
        }

        public override bool HitTest(int x, int y)
        {
            double r = Width / 2.0, cx = X + r, cy = Y + r;
            return (x - cx) * (x - cx) + (y - cy) * (y - cy) <= r * r;
        }

        public override void AddToPath(System.Drawing.Drawing2D.GraphicsPath path, int x, int y, float factor)
        {
            path.AddEllipse((X + x) * factor, (Y + y) * factor, Width * factor, Height * factor);
        }
    }
}
