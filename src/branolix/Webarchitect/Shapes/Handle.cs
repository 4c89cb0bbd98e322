using System;
using System.Drawing;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>
    /// A small square on a selection that the user drags. Type is the name the selection gave it;
    /// the handle sits at X..X1, Y..Y1 in canvas coordinates.
    /// </summary>
    [Serializable]
    public class Handle : ShapeElement
    {
        public string Type;
        public bool visible = true;
        /// <summary>The selection (or shape) the handle belongs to.</summary>
        protected ShapeElement owner;

        public Handle(ShapeElement owner, string type)
        {
            this.owner = owner;
            Type = type;
            Reposition(owner);
        }

        public ShapeElement Owner { get { return owner; } }

        /// <summary>Marked: selected and shown.</summary>
        public bool IsMarked() { return Selected && visible; }
        public bool IsSelected() { return Selected; }

        /// <summary>A visible handle is hit a pixel beyond its box, so small boxes stay easy to grab.</summary>
        public override bool HitTest(int x, int y)
        {
            return visible && x >= X - 1 && x <= X1 + 1 && y >= Y - 1 && y <= Y1 + 1;
        }

        /// <summary>Places a 5 by 5 box centred on the point.</summary>
        protected void CenterOn(int x, int y)
        {
            X = x - 2; Y = y - 2; X1 = X + 5; Y1 = Y + 5;
        }

        public virtual void Reposition(ShapeElement e) { }

        /// <summary>Turns a point about the origin by angle degrees (clockwise on screen).</summary>
        public PointF BerechnePunktdrehung(PointF point, int angle)
        {
            double radians = angle * Math.PI / 180;
            return new PointF((float)(point.X * Math.Cos(radians) - point.Y * Math.Sin(radians)),
                (float)(point.X * Math.Sin(radians) + point.Y * Math.Cos(radians)));
        }

        public override void Draw(Graphics g, int x, int y, float factor)
        {
            if (!visible)
                return;
            using (SolidBrush b = new SolidBrush(Selected ? Color.Red : Color.White))
            {
                g.FillRectangle(b, (X + x) * factor, (Y + y) * factor, (X1 - X) * factor, (Y1 - Y) * factor);
                g.DrawRectangle(Pens.Black, (X + x) * factor, (Y + y) * factor, (X1 - X) * factor, (Y1 - Y) * factor);
            }
        }
    }

    /// <summary>A handle on one point of a polygon or graph; moving it moves the point.</summary>
    [Serializable]
    public class PointHandle : Handle
    {
        private PointWr point;

        public PointHandle(ShapeElement owner, string type, PointWr point) : base(owner, type)
        {
            this.point = point;
            Reposition(owner);
        }

        public PointWr GetPoint() { return point; }

        public override void Reposition(ShapeElement e)
        {
            if (point != null)
                CenterOn(e.X + point.X, e.Y + point.Y);
        }

        public override void Move(int dx, int dy)
        {
            base.Move(dx, dy);
            point.X += dx;
            point.Y += dy;
        }
    }

    /// <summary>
    /// A handle that inserts a point: Index is where the new point goes in the point list. On a
    /// graph it may stand for a point it was built from (SetBasePoint) or an arc (SetArc).
    /// </summary>
    [Serializable]
    public class NewPointHandle : Handle
    {
        private PointWr point;
        private PointWr basePoint;
        private GraphArc arc;
        public int Index;

        public NewPointHandle(ShapeElement owner, string type, PointWr point, int index) : base(owner, type)
        {
            this.point = point;
            Index = index;
            Reposition(owner);
        }

        public PointWr GetPoint() { return point; }
        public PointWr GetBasePoint() { return basePoint; }
        public GraphArc GetArc() { return arc; }
        public void SetBasePoint(PointWr p) { basePoint = p; }
        public void SetArc(GraphArc a) { arc = a; }

        public override void Reposition(ShapeElement e)
        {
            if (point != null)
                CenterOn(e.X + point.X, e.Y + point.Y);
        }

        public override void Draw(Graphics g, int x, int y, float factor)
        {
            if (!visible)
                return;
            using (SolidBrush b = new SolidBrush(Selected ? Color.Red : Color.LightGreen))
                g.FillEllipse(b, (X + x) * factor, (Y + y) * factor, (X1 - X) * factor, (Y1 - Y) * factor);
        }
    }

    /// <summary>A resize handle, at the bottom-right corner of its selection (see ShapeElement.Resize).</summary>
    [Serializable]
    public class RedimHandle : Handle
    {
        public RedimHandle(ShapeElement owner, string type) : base(owner, type) { }

        public override void Reposition(ShapeElement e)
        {
            CenterOn(e.GetRight(), e.GetBottom());
        }
    }
}
