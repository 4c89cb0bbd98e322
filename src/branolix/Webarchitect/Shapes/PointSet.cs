/*
 * Models a polygon or polyline as a list of PointWr vertices stored as offsets from the shape's
 * X/Y origin, with X1/Y1 marking the far corner of its bounds. UpdateBounds sets X1/Y1 from the
 * largest offsets, then computeStartFromPoints shifts every point so the smallest offsets are zero
 * and moves X/Y by the same amount; other methods work on these offsets and add X and Y back when
 * they need absolute positions. Draw and AddToPath turn the points into zoomed PointF arrays and
 * choose lines, polygon or curve from the point count and the Curved and Closed flags. Resize,
 * SnapToGrid, RotatePoints and ApplyStretch edit the offsets in place, and the methods and
 * accessors log failures through ErrorReporter before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using App.Resources;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>
    /// The PointSet is used for drawing polygons and lines.
    /// </summary>
    [Serializable()]
    public class PointSet :ShapeElement   
    {

        #region Fields

        /// <summary>
        /// Every method casts each element to PointWr, so an element of any other type makes them
        /// throw InvalidCastException.
        /// </summary>
        public ArrayList points; // list of points (x and y coordinates)
        private bool _curved; // are lines curved?
        /// <summary>
        /// Starts true, so a new shape with at least three points draws as a closed polygon or
        /// closed curve.
        /// </summary>
        private bool _closed = true; // are shapes closed?

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a polygon or line given the startX, startY, endX, endY
        /// coordinates and the specified points list. Coordinates in the
        /// points list are relative to startX and startY; the points are
        /// shifted so that their smallest coordinates become 0.
        /// </summary>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        /// <param name="points"></param>
        public PointSet(int startX, int startY, int endX, int endY,
            ArrayList points)
        {
            // The end coordinates are provisional: UpdateBounds below overwrites X1 and Y1 from
            // the offsets whenever points is not null.
            X = startX; Y = startY; X1 = endX; Y1 = endY;
            // New shapes start out selected, which Draw shows as a translucent red outline.
            Selected = true;
            this.points = points;
            // Normalizing runs before RefreshPoints so the saved start positions already have zero
            // minimum offsets. Trace: X=10, Y=10 with points (5,7) and (20,3) ends with X=15,
            // Y=13, X1=30, Y1=17 and points (0,4) and (15,0).
            UpdateBounds();
            RefreshPoints();
            // Starting at zero means Draw applies no rotation to a fresh shape.
            Rotation = 0;
            rot = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Provides access to points array list.
        /// </summary>
        [Description("Points"), Category("Polygon")]
        public ArrayList Points
        {
            // Returns the live list rather than a copy, so a caller that adds or moves points must
            // call UpdateBounds to restore the bounds and the zero-minimum offsets.
            get
            {
                try
                {
                    return this.points;
                }
                catch (Exception er)
                {
                    // Each accessor here logs the object, plus the incoming value in setters, then
                    // rethrows with a bare throw, which keeps the original stack trace.
                    ErrorReporter.LogError(er, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    // Replaces the list without normalizing it or recomputing X1 and Y1.
                    this.points = value;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Are lines curved, of straight.
        /// </summary>
        [Category("Polygon"), Description("Curved")]
        public bool Curved
        {
            // Draw uses a curve only with three or more points, while AddToPath already uses one
            // at two points.
            get
            {
                try
                {
                    return this._curved;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this._curved = value;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// Are lines closed, or not.
        /// </summary>
        [Category("Polygon"), Description("Closed")]
        public bool Closed
        {
            // Of the two drawing paths only Draw reads Closed; AddToPath chooses between lines, an
            // open curve and a polygon without it.
            get
            {
                try
                {
                    return this._closed;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this._closed = value;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this, value);
                    throw;
                }
            }
        }

        [Description("Rectangle"), Category("1")]
        public string ObjectType
        {
            get
            {
                try
                {
                    // The display name comes from StringTable by numeric id rather than from a
                    // literal.
                    return StringTable.ReadString(267077);
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Accessor and mutator for the Rotation property.
        /// </summary>
        [Description("Rotation angle")]
        public int Rotation
        {
            // Angle in degrees applied by Draw through Matrix.RotateAt; RotatePoints bakes a
            // positive angle into the offsets and then resets it to zero.
            get
            {
                try
                {
                    return this._rotation;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    this._rotation = value;
                }
                catch (Exception er)
                {
                    ErrorReporter.LogError(er, this, value);
                    throw;
                }
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Computes the start (X and Y) points based on the end points 
        /// and the points array.
        /// </summary>
        private void computeStartFromPoints()
        {
            // The minimums are seeded from the first point rather than from zero, so they can be
            // positive; with an empty list both stay zero and nothing moves.
            int minX = 0, minY = 0;
            PointWr first = null, scan = null, p = null;

            try
            {
                if (points != null)
                {
                    minX = 0;
                    minY = 0;
                    foreach (object o in points)
                    {
                        first = (PointWr)o;
                        minX = first.X;
                        minY = first.Y;
                        break;
                    }

                    foreach (object o in points)
                    {
                        scan = (PointWr)o;
                        if (scan.X < minX)
                            minX = scan.X;
                        if (scan.Y < minY)
                            minY = scan.Y;
                    }

                    // Lowering every offset by the minimum while raising X/Y by the same amount
                    // keeps each absolute position (X + p.X, Y + p.Y) unchanged.
                    foreach (object o in points)
                    {
                        p = (PointWr)o;

                        p.X = p.X - minX;
                        p.Y = p.Y - minY;
                    }

                    // X1 and Y1 are left alone: UpdateBounds set them from the pre-shift offsets,
                    // which already give the absolute far edge.
                    X += minX;
                    Y += minY;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, minX, minY, first, scan, p);
                throw;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Return a list of the unrelativized points.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetAbsolutePoints()
        {
            ArrayList result = null;
            PointWr s = null;

            try
            {
                result = new ArrayList();

                foreach (object o in points)
                {
                    s = (PointWr) o;
                    // Builds new PointWr objects, so edits to the returned list or its points
                    // leave the stored offsets untouched; with X=100, Y=50, offset (5,3) gives
                    // (105,53).
                    result.Add(new PointWr(s.X + X, s.Y + Y));
                }
                return result;
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, result, s);
                throw;
            }
        }

        /// <summary>
        /// Computes the end points (X1 and Y1) based on the start points 
        /// and the points array.
        /// </summary>
        /// 
        public void UpdateBounds()
        {
            int minX = 0, minY = 0;
            PointWr p = null;

            try
            {
                if (points != null)
                {
                    minX = 0;
                    minY = 0;

                    // minX and minY hold the largest offsets in this loop; starting them at zero
                    // keeps X1 and Y1 no less than X and Y even when every offset is negative.
                    foreach (object o in points)
                    {
                        p = (PointWr)o;
                        if (p.X > minX)
                            minX = p.X;
                        if (p.Y > minY)
                            minY = p.Y;
                    }
                    Y1 = Y + minY;
                    X1 = X + minX;

                    // Runs only after the far edge is fixed; with a null list neither step runs
                    // and the bounds keep their old values.
                    this.computeStartFromPoints();
               }
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, minX, minY, p);
                throw;
            }
        }

        /// <summary>
        /// Adds a point.
        /// </summary>
        public void AddPoint(Point p)
        {
            try
            {
                // Appends p unchanged as an offset from X/Y; the bounds and the zero-minimum
                // offsets are not updated, so call UpdateBounds afterwards when they matter.
                int index = points.Add(new PointWr(p.X, p.Y));
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, p);
                throw;
            }
        }

        /// <summary>
        /// Removes a point.
        /// </summary>
        public void RemovePoint(Point p)
        {
            try
            {
                // ArrayList.Remove drops the first element that compares equal to the boxed p and
                // does nothing when no element does.
                points.Remove(p);
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, p);
                throw;
            }
        }

        /// <summary>
        /// Refreshes the base state and stores the start position of every point.
        /// </summary>
        public override void RefreshPoints()
        {
            PointWr p = null;

            try
            {
                // The base refresh runs first, then each point records its current offset through
                // SaveStart; the constructor calls this only after UpdateBounds has normalized the
                // offsets.
                base.RefreshPoints();
                foreach (object o in points)
                {
                    p = (PointWr)o;
                    p.SaveStart();
                }
            }
            catch (Exception er)
            {
                ErrorReporter.LogError(er, this, p);
                throw;
            }
        }

        /// <summary>
        /// Resizes a point set based on start and end positions.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="resize"></param>
        public override void Resize(int X, int Y, String resize)
        {
            float multiplierX = 0, multiplierY = 0;
            PointWr p = null;

            try
            {
                base.Resize(X, Y, resize);
                // The parameter X shadows the X property, hence this.X here. The factor is the
                // current width, read after base.Resize, divided by startX1 - startX; 100 dragged
                // to 150 gives 1.5. A zero start width or height is a float division by zero and
                // yields infinity or NaN instead of throwing.
                multiplierX = (float)(X1 - this.X) / (float)(startX1 - startX);
                multiplierY = (float)(Y1 - this.Y) / (float)(startY1 - startY);

                foreach (object o in points)
                {
                    p = (PointWr)o;
                    // Every point gets the same pair of factors through PointWr.Scale.
                    p.Scale(multiplierX, multiplierY);
                }
            }
            catch (Exception er)
            {
                ErrorReporter.LogError(er, this, X, Y, resize, multiplierX, multiplierY, p);
                throw;
            }
        }

        /// <summary>
        /// Tests whether the given position lies within the bounds of the
        /// polygon/line including all of its points.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public override bool HitTest(int x, int y)
        {
            int left = 0, top = 0, right = 0, bottom = 0;
            PointWr p = null;

            try
            {
                // Begins with the stored bounds and widens them to cover every absolute point, so
                // offsets outside X..X1 or Y..Y1 still count.
                left = X;
                top = Y;
                right = X1;
                bottom = Y1;

                foreach (object o in points)
                {
                    p = (PointWr)o;
                    if (left > X + p.X)
                        left = X + p.X;
                    if (top > Y + p.Y)
                        top = Y + p.Y;
                    if (right < X + p.X)
                        right = X + p.X;
                    if (bottom < Y + p.Y)
                        bottom = Y + p.Y;
                }

                System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(
                    left, top, right - left, bottom - top);
                // Tests the bounding box, not the outline, so a click in an empty corner of an
                // L-shaped line still hits. Rectangle.Contains excludes the right and bottom
                // edges, so x equal to right misses.
                return bounds.Contains(x, y);
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, x, y, left, top, right, bottom, p);
                throw;
            }
        }

        /// <summary>
        /// Aligns the points to the specified grid.
        /// </summary>
        /// <param name="gridSize"></param>
        public override void SnapToGrid(int gridSize)
        {
            PointWr p = null;

            try
            {
                base.SnapToGrid(gridSize);
                if (points != null)
                {
                    foreach (object o in points)
                    {
                        p = (PointWr)o;
                        // Only the offsets are snapped. Integer division truncates toward zero, so
                        // with gridSize 10 an offset of 27 becomes 20 and -7 becomes 0; a gridSize
                        // of zero throws DivideByZeroException, which is logged and rethrown.
                        p.X = gridSize * (p.X / gridSize);
                        p.Y = gridSize * (p.Y / gridSize);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, gridSize, p);
                throw;
            }
        }

        /// <summary>
        /// Rotates the polygon/line.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override void RotatePoints(float x, float y)
        {
            float rotationX = 0, rotationY = 0;
            PointWr p = null;

            try
            {
                // Zero and negative angles are skipped, so a negative Rotation is never baked into
                // the points.
                if (Rotation > 0)
                {
                    rotationY = 0F;
                    // The pivot is half the width and height as an offset from X/Y, taken by
                    // integer division before conversion to float, so a width of 15 gives 7.
                    rotationX = (this.X1 - this.X) / 2;
                    rotationY = (this.Y1 - this.Y) / 2;

                    foreach (object o in points)
                    {
                        p = ((PointWr)o);
                        p.RotateAround(rotationX, rotationY, Rotation);
                    }
                    // Resetting to zero stops Draw from rotating the already-rotated points a
                    // second time.
                    Rotation = 0;
                }
            }
            catch (Exception er)
            {
                ErrorReporter.LogError(er, this, x, y, rotationX, rotationY, p);
                throw;
            }
        }

        /// <summary>
        /// Flips the polygon according to the specified parameters.
        /// </summary>
        /// <param name="horizontal"></param>
        /// <param name="vertical"></param>
        public void ApplyStretch(bool horizontal, bool vertical)
        {
            PointWr p = null;

            try
            {
                foreach (object o in points)
                {
                    p = ((PointWr)o);
                    // Flips each offset within the current Width and Height; UpdateBounds
                    // afterwards brings the smallest offsets back to zero and recomputes X1/Y1.
                    if (horizontal)
                        p.FlipHorizontal(Width);
                    if (vertical)
                        p.FlipVertical(Height);
                }
                UpdateBounds();
            }
            catch (Exception er) 
            {
                ErrorReporter.LogError(er, this, horizontal, vertical, p);
                throw;
            }
        }

        /// <summary>
        /// deselects the points of the polyline/polygon.
        /// </summary>
        public override void ClearSelection()
        {
            PointWr p = null;

            try
            {
                foreach (object o in points)
                {
                    p = (PointWr)o;
                    // Only the per-point flags are cleared; the shape's own Selected flag is
                    // untouched.
                    p.selected = false;
                }
            }
            catch (Exception er)
            {
                ErrorReporter.LogError(er, this, p);
                throw;
            }
        }

        /// <summary>
        /// selects the points of the polyline/polygon inside the given rectangle.
        /// </summary>
        public override void SelectInRect(int r, int c, int r1, int c1)
        {
            System.Drawing.Rectangle selectR;
            PointWr p = null;

            try
            {
                foreach (object o in points)
                {
                    p = (PointWr)o;
                    // Each point is reset before the test, so points outside the rectangle lose
                    // any earlier selection.
                    p.selected = false;
                    // The rectangle runs from (r, c) to (r1, c1) in absolute coordinates; if r1 <
                    // r or c1 < c its size is negative and Contains matches nothing, so the
                    // top-left corner must come first.
                    selectR = new System.Drawing.Rectangle(r, c, r1 - r, c1 - c);

                    if (selectR.Contains(new System.Drawing.Point(p.X + X, p.Y + Y)))
                        p.selected = true;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, r, c, r1, c1, p);
                throw;
            }
        }

        /// <summary>
        /// Creates deep clone of our self.
        /// </summary>
        /// <returns></returns>
        public override ShapeElement Clone()
        {
            ArrayList alTmp = null;
            PointWr p = null;
            PointSet pcl = null;

            try
            {
                alTmp = new ArrayList();
                if (points != null)
                {
                    foreach (object vptmp in points)
                    {
                        p = (PointWr)vptmp;
                        // Each point is cloned so the copy can be edited without moving this
                        // shape's points.
                        alTmp.Add(p.Clone());
                    }
                }
                // The constructor reruns UpdateBounds, so X1 and Y1 are recomputed from the
                // offsets rather than copied; when the offsets already have zero minimums the
                // shift is zero and X and Y carry over unchanged.
                pcl = new PointSet(X, Y, X1, Y1, alTmp);
                pcl.penColor = this.penColor;
                pcl.penWidth = this.penWidth;
                pcl.fillColor = this.fillColor;
                pcl.filled = this.filled;
                pcl.dashStyle = this.dashStyle;
                pcl.alpha = this.alpha;
                pcl.sonoUnaLinea = this.sonoUnaLinea;
                // Set after construction because the constructor resets Rotation to zero.
                pcl.Rotation = this.Rotation;
                pcl.showBorder = this.showBorder;
                pcl.OnGrpXRes = this.OnGrpXRes;
                pcl.OnGrpX1Res = this.OnGrpX1Res;
                pcl.OnGrpYRes = this.OnGrpYRes;
                pcl.OnGrpY1Res = this.OnGrpY1Res;
                pcl.copyFields(this);
                pcl.Closed = this.Closed;
                pcl.Curved = this.Curved;
                return pcl;
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, alTmp, p, pcl);
                throw;
            }
        }

        /// <summary>
        /// Copies the fields of the specified PointSet into this PointSet.
        /// </summary>
        /// <param name="c"></param>
        public override void CopyFrom(ShapeElement c)
        {
            try
            {
                copyBaseFields(c, this);
                // Throws InvalidCastException, logged and rethrown, when c is not a PointSet.
                Rotation = ((PointSet)c).Rotation;
                Curved = ((PointSet)c).Curved;
                Closed = ((PointSet)c).Closed;
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, c);
                throw;
            }
        }

        public override void SaveUndo() 
        {
            try
            {
                // A deep copy goes into undoEle, so later edits to this shape's points do not
                // alter the saved state.
                undoEle = Clone();
            }
            catch (Exception er)
            {
                ErrorReporter.LogError(er, this);
                throw;
            }
        }
        /// <summary>
        /// Adds the points to the specified graphics path.
        /// </summary>
        /// <param name="path">GraphicsPath object to add points to</param>
        /// <param name="x">X adjustment value</param>
        /// <param name="y">Y adjustment value</param>
        /// <param name="factor">Zoom Factor</param>
        public override void AddToPath(GraphicsPath path, int x, int y,
            float factor)
        {
            PointF[] points = null;
            int index = 0;
            PointWr p = null;

            try
            {
                // The local points array shadows the field, so the list is reached through
                // this.points.
                points = new PointF[this.points.Count];
                index = 0;
                foreach (object o in this.points)
                {
                    p = (PointWr)o;
                    // Each vertex becomes absolute, is shifted by (x, y) and multiplied by factor:
                    // offset 5 with X 10, x 2 and factor 1.5 gives 25.5.
                    points[index++] = new PointF(
                        (p.X + X + x) * factor, (p.Y + Y + y) * factor);
                }

                // Zero or one point goes in as lines; from two points on, Curved picks an open
                // curve and otherwise a polygon, with no check of Closed and no rotation applied.
                if (index < 2)
                {
                    path.AddLines(points);
                }
                else if (Curved)
                {
                    path.AddCurve(points);
                }
                else
                {
                    path.AddPolygon(points);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, path, x, y, factor, points, index, p);
                throw;
            }
        }

        /// <summary>
        /// Draws this polygon/line in a transformed position.
        /// </summary>
        /// <param name="g">Graphics object to draw with.</param>
        /// <param name="x">X adjustment value.</param>
        /// <param name="y">Y adjustment value.</param>
        /// <param name="factor">Zoom (resize) factor.</param>
        public override void Draw(Graphics g, int x, int y, float factor)
        {
            Brush b = null;
            Pen p = null;
            GraphicsPath gp = null;
            PointF[] vppfTmp = null;
            int viTmp = 0;
            PointWr pw = null;
            Matrix m = null;

            try
            {
                // The brush comes from slowGetBrush and the pen width from slowGetThickness, both
                // given the zoom factor.
                b = slowGetBrush(x, y, factor);
                p = new Pen(penColor, slowGetThickness(factor)); ;
                p.DashStyle = dashStyle;

                // A selected shape draws in red passed through transparentColor with 120, one unit
                // wider than its normal stroke.
                if (Selected)
                {
                    p.Color = Color.Red;
                    p.Color = transparentColor(p.Color, 120);
                    p.Width++;
                }

                gp = new GraphicsPath();

                vppfTmp = new PointF[points.Count];
                viTmp = 0;
                foreach (object vptmp in points)
                {
                    pw = (PointWr)vptmp;
                    vppfTmp[viTmp++] = new PointF(
                    (pw.X + X + x) * factor, (pw.Y + Y + y) * factor);
                }

                // With fewer than three points or Curved off, a closed shape of three or more
                // points becomes a polygon and anything else open lines; otherwise Closed picks a
                // closed or open curve. Each else binds to the nearest if, as the indentation
                // shows.
                if (vppfTmp.Length < 3 || !Curved)
                    if (Closed == true && vppfTmp.Length >= 3)
                        gp.AddPolygon(vppfTmp);
                    else
                        gp.AddLines(vppfTmp);
                else
                    if (Closed == true)
                    gp.AddClosedCurve(vppfTmp);
                else
                    gp.AddCurve(vppfTmp);

                // Rotation
                m = new Matrix();
                // Rotates about the zoomed centre of the bounds, with the half size taken by
                // integer division; X=10, X1=30, Y=0, Y1=20, x=y=0 and factor 2 give the pivot
                // (40, 20).
                m.RotateAt(Rotation,
                    new PointF((X + x + (X1 - X) / 2) * factor,
                   (Y + y + (Y1 - Y) / 2) * factor)
                );

                gp.Transform(m);
                m.Dispose();

                // Filled shapes get an outline only when showBorder is set; unfilled shapes always
                // get one.
                if (filled)
                {
                    g.FillPath(b, gp);
                    if (showBorder)
                        g.DrawPath(p, gp);
                }
                else
                    g.DrawPath(p, gp);

                // The path, pen and brush are created on every call and disposed once drawing
                // finishes; the brush may be null, so it is checked first.
                gp.Dispose();
                p.Dispose();
                if (b != null)
                    if (b is LinearGradientBrush)
                        ((LinearGradientBrush)b).Dispose();
                    else
                        b.Dispose();
            }
            catch (Exception ex)
            {
                ErrorReporter.LogError(ex, this, g, x, y, factor, b, p, gp, vppfTmp, 
                    viTmp, pw, m);
                throw;
            }
        }

        #endregion
    }
}
