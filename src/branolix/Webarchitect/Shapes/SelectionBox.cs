/*
 * Builds a rectangle from another shape element's left, top, right and bottom edges and its
 * rotation values, then draws it as a dashed blue outline, offset and scaled by the caller. It can
 * be marked as a group and can report, as a table string, whether a point lies inside it. It can
 * also keep a copy of itself as undo state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using DevComponents.Editors;
using System.Drawing.Drawing2D;
using branolix.Common;
using App.Resources;

namespace branolix.Webarchitect.Shapes
{
    [Serializable]
    public class SelectionBox : ShapeElement
    {
        /// <summary>
        /// X,Y becomes the source element's top-left corner and X1,Y1 its bottom-right. The
        /// rotation values are copied after UpdateState runs.
        /// </summary>
        public SelectionBox(ShapeElement p)
        {
            X = p.GetLeft();
            Y = p.GetTop();
            X1 = p.GetRight();
            Y1 = p.GetBottom();
            Selected = false;
            UpdateState();
            rot = p.GetRot();
            _rotation = p.GetRotation();
        }
        public void SetIsGroup(bool p)
        {
            try
            {
                IamGroup = p;
            }
            catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, p); throw; }
        }
        public string DescribeHit(int p1, int p2)
        {
            try
            {
                // ContainsPoint picks the entry: the first when the point is inside, the second
                // otherwise.
                return ContainsPoint(p1, p2) ? StringTable.ReadString(219477) : StringTable.ReadString(252165);
            }
            catch (Exception ex) { ErrorReporter.ReportWith2(ex, this, p1, p2); throw; }
        }
        public override void SaveUndoState()
        {
            try
            {
                // Overwrites any earlier copy, so this field holds only the most recent saved
                // state.
                undoEle = CopyElement();
            }
            catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
        }

        public override void Draw(Graphics graph, int xx, int yy, float w)
        {
            SolidBrush b = null;
            Pen p = null;
            try
            {
                b = new SolidBrush(Color.Black);
                b.Color = ApplyAlpha(Color.Black, 80);
                p = new Pen(Color.Blue, 1.5F);
                p.DashStyle = DashStyle.Dash;
                var p1 = new Pen(Color.White);
                // The offset is added before scaling. With X=10, xx=5 and w=2 the left edge is
                // drawn at 30, and the width is (X1-X)*w.
                graph.DrawRectangle(p, (X + xx) * w, (Y + yy) * w, (X1 - X) * w, (Y1 - Y) * w);
                p.Dispose();
                p1.Dispose();
                b.Dispose();
            }
            catch (Exception ex) { ErrorReporter.ReportWith6(ex, this, graph, xx, yy, w, b, p); throw; }
        }
    }
}
