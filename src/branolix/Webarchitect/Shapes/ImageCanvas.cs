using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using App.Resources;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>The shapes on a canvas, in drawing order, and the selected one.</summary>
    public class ShapeList
    {
        public ArrayList List = new ArrayList();
        public ShapeElement selEle;
        /// <summary>The handles of selEle.</summary>
        public AbstractSel Selection;
    }

    /// <summary>
    /// Draws areas over a background image. With a drawing tool (ActiveTool) a drag draws a
    /// rectangle or circle and clicks add polygon points (a double click closes the polygon); with
    /// no tool a click selects an area, a drag moves it, and its handles resize, rotate or move
    /// single points.
    /// </summary>
    public class ImageCanvas : Control
    {
        private readonly ShapeList elements = new ShapeList();
        private string activeTool = string.Empty;
        private Point dragStart;
        private Point lastPoint;
        private Handle dragHandle;
        private bool moving;
        private ShapeElement drawing;
        private PointSet polygon;
        private Color selectionColor = Color.Red;

        public ImageCanvas()
        {
            DoubleBuffered = true;
            ZoomFactor = 1f;
        }

        public event ValueChangedEventHandler SelectionChanged;

        public ShapeList Elements { get { return elements; } }
        public bool ShowGrid { get; set; }
        public int GridSize { get; set; } = 10;
        public float ZoomFactor { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        /// <summary>Degrees the background image is drawn turned by.</summary>
        public int Rotation { get; set; }
        public CompositingQuality CompositingQuality { get; set; }
        public InterpolationMode InterpolationMode { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }

        /// <summary>The drawing tool; empty selects and edits the areas. Changing it ends a polygon being drawn.</summary>
        public string ActiveTool
        {
            get { return activeTool; }
            set { FinishPolygon(); activeTool = value ?? string.Empty; }
        }

        /// <summary>The colour selection outlines are drawn in.</summary>
        public void SetRefs(Color color)
        {
            selectionColor = color;
        }

        private bool IsTool(int id)
        {
            return activeTool.Length > 0 && activeTool == StringTable.ReadString(id);
        }

        /// <summary>Removes the selected area.</summary>
        public void Clear()
        {
            if (elements.selEle != null)
                elements.List.Remove(elements.selEle);
            Select(null);
        }

        /// <summary>Selects the shape (null selects none), builds its handles and raises SelectionChanged.</summary>
        public void Select(ShapeElement e)
        {
            if (elements.selEle != null)
                elements.selEle.Selected = false;
            elements.selEle = e;
            elements.Selection = null;
            if (e != null)
            {
                e.Selected = true;
                elements.Selection = e is PointSet ? new SelPoly(e) : AbstractSel.ForBox(e);
            }
            Invalidate();
            SelectionChanged?.Invoke(this, new ElementsChangedEventArgs(e == null ? new ShapeElement[0] : new[] { e }, false, false));
        }

        private Point ToCanvas(Point p)
        {
            return new Point((int)(p.X / ZoomFactor) - OffsetX, (int)(p.Y / ZoomFactor) - OffsetY);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Point p = ToCanvas(e.Location);
            dragStart = lastPoint = p;
            if (IsTool(68878))
                drawing = new Rect(p.X, p.Y, p.X, p.Y);
            else if (IsTool(68892))
                drawing = new Circle(p.X, p.Y, p.X, p.Y);
            else if (IsTool(68883))
            {
                if (polygon == null)
                {
                    ArrayList points = new ArrayList();
                    points.Add(new PointWr(0, 0));
                    polygon = new PointSet(p.X, p.Y, p.X, p.Y, points);
                    elements.List.Add(polygon);
                }
                else if (e.Clicks > 1)
                {
                    FinishPolygon();
                    return;
                }
                else
                {
                    polygon.points.Add(new PointWr(p.X - polygon.X, p.Y - polygon.Y));
                    polygon.UpdateBounds();
                }
                Invalidate();
            }
            else
            {
                dragHandle = elements.Selection == null ? null : elements.Selection.HandleAt(p.X, p.Y);
                if (dragHandle != null)
                {
                    elements.selEle.SaveUndo();
                    elements.selEle.RefreshPoints();
                    return;
                }
                ShapeElement hit = null;
                for (int i = elements.List.Count - 1; i >= 0 && hit == null; i--)
                    if (((ShapeElement)elements.List[i]).HitTest(p.X, p.Y))
                        hit = (ShapeElement)elements.List[i];
                if (hit != elements.selEle)
                    Select(hit);
                moving = hit != null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
                return;
            Point p = ToCanvas(e.Location);
            ShapeElement sel = elements.selEle;
            if (drawing != null)
            {
                drawing.X1 = p.X;
                drawing.Y1 = p.Y;
            }
            else if (dragHandle is RotHandle)
            {
                // The handle starts above the centre, so pointing straight up is no turn.
                double angle = Math.Atan2(p.Y - (sel.Y + sel.Y1) / 2.0, p.X - (sel.X + sel.X1) / 2.0) * 180 / Math.PI + 90;
                sel._rotation = ((int)Math.Round(angle) % 360 + 360) % 360;
            }
            else if (dragHandle is PointHandle)
                MovePoint((PointHandle)dragHandle, p.X - lastPoint.X, p.Y - lastPoint.Y);
            else if (dragHandle != null)
                sel.Resize(p.X - dragStart.X, p.Y - dragStart.Y, dragHandle.Type);
            else if (moving && sel != null)
                sel.Move(p.X - lastPoint.X, p.Y - lastPoint.Y);
            lastPoint = p;
            if (elements.Selection != null)
                elements.Selection.Follow();
            Invalidate();
        }

        /// <summary>Moves one point of a polygon; the polygon's bounds follow.</summary>
        private void MovePoint(PointHandle handle, int dx, int dy)
        {
            PointSet set = (PointSet)elements.selEle;
            handle.Move(dx, dy);
            set.UpdateBounds();
            set.RefreshPoints();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (drawing != null)
            {
                ShapeElement shape = drawing;
                drawing = null;
                shape.UpdateState();
                if (shape is Circle)
                    shape = new Circle(shape.X, shape.Y, shape.X1, shape.Y1);
                // A click without a drag draws nothing.
                if (shape.Width > 1 && shape.Height > 1)
                {
                    if (ShowGrid)
                        shape.SnapToGrid(GridSize);
                    elements.List.Add(shape);
                }
            }
            else if (dragHandle != null && elements.selEle != null)
            {
                if (dragHandle is RotHandle)
                {
                    elements.selEle.RotatePoints(0, 0);
                    if (elements.selEle is PointSet)
                        ((PointSet)elements.selEle).UpdateBounds();
                }
                elements.selEle.RefreshPoints();
                ShapeElement sel = elements.selEle;
                elements.selEle = null;
                Select(sel);
            }
            dragHandle = null;
            moving = false;
            Invalidate();
        }

        /// <summary>Ends the polygon being drawn; one with fewer than three points is dropped.</summary>
        private void FinishPolygon()
        {
            if (polygon == null)
                return;
            if (polygon.points.Count < 3)
                elements.List.Remove(polygon);
            else
            {
                polygon.rot = true;
                polygon.RefreshPoints();
            }
            polygon = null;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode;
            g.InterpolationMode = InterpolationMode;
            g.CompositingQuality = CompositingQuality;
            g.TextRenderingHint = TextRenderingHint;
            g.Clear(BackColor);
            if (BackgroundImage != null)
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(BackgroundImage.Width * ZoomFactor / 2, BackgroundImage.Height * ZoomFactor / 2);
                g.RotateTransform(Rotation);
                g.TranslateTransform(-BackgroundImage.Width * ZoomFactor / 2, -BackgroundImage.Height * ZoomFactor / 2);
                g.DrawImage(BackgroundImage, OffsetX * ZoomFactor, OffsetY * ZoomFactor, BackgroundImage.Width * ZoomFactor, BackgroundImage.Height * ZoomFactor);
                g.Restore(state);
            }
            if (ShowGrid && GridSize > 0)
                for (int x = 0; x < Width; x += (int)Math.Max(1, GridSize * ZoomFactor))
                    for (int y = 0; y < Height; y += (int)Math.Max(1, GridSize * ZoomFactor))
                        g.FillRectangle(Brushes.Gray, x, y, 1, 1);
            foreach (ShapeElement s in elements.List)
                s.Draw(g, OffsetX, OffsetY, ZoomFactor);
            if (drawing != null)
                drawing.Draw(g, OffsetX, OffsetY, ZoomFactor);
            if (elements.Selection != null)
            {
                elements.Selection.Draw(g, OffsetX, OffsetY, ZoomFactor);
                using (Pen p = new Pen(selectionColor) { DashStyle = DashStyle.Dot })
                    g.DrawRectangle(p, (elements.selEle.GetLeft() + OffsetX) * ZoomFactor, (elements.selEle.GetTop() + OffsetY) * ZoomFactor, elements.selEle.Width * ZoomFactor, elements.selEle.Height * ZoomFactor);
            }
            base.OnPaint(e);
        }

        /// <summary>The background is drawn in OnPaint, turned and zoomed.</summary>
        protected override void OnPaintBackground(PaintEventArgs e) { }
    }
}
