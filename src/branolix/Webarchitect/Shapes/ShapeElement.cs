using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using App.Resources;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>
    /// Base of every drawn shape, selection and handle. X, Y is the first corner and X1, Y1 the
    /// second; startX..startY1 keep the bounds at the start of a resize gesture (RefreshPoints).
    /// </summary>
    [Serializable]
    public class ShapeElement
    {
        public int X, Y, X1, Y1;
        public int startX, startY, startX1, startY1;
        public bool Selected;
        public int _rotation;
        /// <summary>Whether the selection of this shape offers a rotate handle.</summary>
        public bool rot;
        public Color penColor = Color.Black;
        public float penWidth = 1f;
        public Color fillColor = Color.White;
        public bool filled;
        public bool showBorder = true;
        public DashStyle dashStyle = DashStyle.Solid;
        public int alpha = 255;
        public bool sonoUnaLinea;
        public bool OnGrpXRes, OnGrpX1Res, OnGrpYRes, OnGrpY1Res;
        public bool IamGroup;
        public ShapeElement undoEle;
        /// <summary>What the caller keeps with the shape (the image map keeps a TextPair).</summary>
        public object Tag;

        public int Width { get { return X1 - X; } }
        public int Height { get { return Y1 - Y; } }

        public int GetX() { return X; }
        public int GetY() { return Y; }
        /// <summary>The right edge: RotHandle takes half of GetWidth() - GetX() as the centre.</summary>
        public int GetWidth() { return X1; }
        public int GetHeight() { return Y1; }
        public int GetLeft() { return Math.Min(X, X1); }
        public int GetTop() { return Math.Min(Y, Y1); }
        public int GetRight() { return Math.Max(X, X1); }
        public int GetBottom() { return Math.Max(Y, Y1); }
        public int GetRotation() { return _rotation; }
        public bool GetRot() { return rot; }

        /// <summary>Puts the corners in order (X left of X1, Y above Y1) and saves the start bounds.</summary>
        public void UpdateState()
        {
            int t;
            if (X1 < X) { t = X; X = X1; X1 = t; }
            if (Y1 < Y) { t = Y; Y = Y1; Y1 = t; }
            startX = X; startY = Y; startX1 = X1; startY1 = Y1;
        }

        /// <summary>Saves the current bounds as the base of the next resize.</summary>
        public virtual void RefreshPoints()
        {
            startX = X; startY = Y; startX1 = X1; startY1 = Y1;
        }

        /// <summary>
        /// Moves the bottom-right corner by (dx, dy) from the bounds saved by RefreshPoints. Which
        /// edge each resize handle moves is named by its type, a hidden string: every handle
        /// resizes from this corner.
        /// </summary>
        public virtual void Resize(int dx, int dy, string resize)
        {
            try
            {
                X = startX; Y = startY;
                X1 = Math.Max(startX + 1, startX1 + dx);
                Y1 = Math.Max(startY + 1, startY1 + dy);
            }
            catch (Exception ex) { ErrorReporter.Report(ex, this, dx, dy, resize); throw; }
        }

        /// <summary>Moves the whole shape.</summary>
        public virtual void Move(int dx, int dy)
        {
            X += dx; Y += dy; X1 += dx; Y1 += dy;
        }

        public virtual bool HitTest(int x, int y)
        {
            return ContainsPoint(x, y);
        }

        public bool ContainsPoint(int x, int y)
        {
            return x >= GetLeft() && x <= GetRight() && y >= GetTop() && y <= GetBottom();
        }

        public virtual void SnapToGrid(int gridSize)
        {
            X = gridSize * (X / gridSize); Y = gridSize * (Y / gridSize);
            X1 = gridSize * (X1 / gridSize); Y1 = gridSize * (Y1 / gridSize);
        }

        /// <summary>Applies the rotation to the shape's own coordinates; a box keeps its bounds.</summary>
        public virtual void RotatePoints(float x, float y) { }
        public virtual void ClearSelection() { }
        public virtual void SelectInRect(int r, int c, int r1, int c1) { }

        public virtual ShapeElement Clone()
        {
            ShapeElement copy = (ShapeElement)MemberwiseClone();
            copy.undoEle = null;
            return copy;
        }

        public virtual void CopyFrom(ShapeElement c)
        {
            copyBaseFields(c, this);
        }

        public ShapeElement CopyElement()
        {
            return Clone();
        }

        public virtual void SaveUndo() { undoEle = Clone(); }
        public virtual void SaveUndoState() { undoEle = CopyElement(); }

        /// <summary>Copies bounds and style from one shape to another.</summary>
        protected void copyBaseFields(ShapeElement from, ShapeElement to)
        {
            to.X = from.X; to.Y = from.Y; to.X1 = from.X1; to.Y1 = from.Y1;
            to.penColor = from.penColor; to.penWidth = from.penWidth;
            to.fillColor = from.fillColor; to.filled = from.filled;
            to.showBorder = from.showBorder; to.dashStyle = from.dashStyle;
            to.alpha = from.alpha; to.sonoUnaLinea = from.sonoUnaLinea;
            to._rotation = from._rotation; to.rot = from.rot; to.Tag = from.Tag;
        }

        /// <summary>Copies what a clone made through a constructor lacks.</summary>
        protected void copyFields(ShapeElement from)
        {
            Tag = from.Tag; rot = from.rot; IamGroup = from.IamGroup; Selected = from.Selected;
        }

        public Color ApplyAlpha(Color color, int alphaValue)
        {
            return Color.FromArgb(Math.Max(0, Math.Min(255, alphaValue)), color);
        }

        protected Color transparentColor(Color color, int alphaValue)
        {
            return ApplyAlpha(color, alphaValue);
        }

        /// <summary>The fill brush for the zoomed position, or null when the shape is not filled.</summary>
        protected Brush slowGetBrush(int x, int y, float factor)
        {
            return filled ? new SolidBrush(ApplyAlpha(fillColor, alpha)) : null;
        }

        protected float slowGetThickness(float factor)
        {
            return penWidth * factor;
        }

        public virtual void AddToPath(GraphicsPath path, int x, int y, float factor)
        {
            path.AddRectangle(new RectangleF((GetLeft() + x) * factor, (GetTop() + y) * factor, (GetRight() - GetLeft()) * factor, (GetBottom() - GetTop()) * factor));
        }

        public virtual void Draw(Graphics g, int x, int y, float factor)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                AddToPath(path, x, y, factor);
                DrawPath(g, path, x, y, factor);
            }
        }

        /// <summary>Fills and outlines the path, turned by the rotation around the box centre.</summary>
        protected void DrawPath(Graphics g, GraphicsPath path, int x, int y, float factor)
        {
            using (Matrix m = new Matrix())
            using (Pen p = new Pen(Selected ? transparentColor(Color.Red, 120) : penColor, slowGetThickness(factor)))
            {
                p.DashStyle = dashStyle;
                m.RotateAt(_rotation, new PointF((X + x + (X1 - X) / 2) * factor, (Y + y + (Y1 - Y) / 2) * factor));
                path.Transform(m);
                Brush b = slowGetBrush(x, y, factor);
                if (b != null) { g.FillPath(b, path); b.Dispose(); }
                if (b == null || showBorder) g.DrawPath(p, path);
            }
        }
    }
}
