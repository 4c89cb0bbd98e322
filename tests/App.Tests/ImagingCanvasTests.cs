using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.Webarchitect.Shapes;
using Xunit;

namespace App.Tests
{
    /// <summary>The image map canvas, driven with the mouse as the user draws on it.</summary>
    public class ImagingCanvasTests
    {
        public ImagingCanvasTests()
        {
            BlankStringTable.Hook();
        }

        private static void Mouse(ImageCanvas canvas, string what, int x, int y)
        {
            typeof(ImageCanvas).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static void Drag(ImageCanvas canvas, int x, int y, int x1, int y1)
        {
            Mouse(canvas, "Down", x, y);
            Mouse(canvas, "Move", x1, y1);
            Mouse(canvas, "Up", x1, y1);
        }

        [Fact]
        public void AreasAreSelectedMovedResizedAndDeleted()
        {
            using (ImageCanvas canvas = new ImageCanvas { Width = 200, Height = 200 })
            {
                ShapeElement selected = null;
                canvas.SelectionChanged += (s, e) => selected = e.Elements.FirstOrDefault();
                Rect rect = new Rect(10, 10, 50, 40);
                canvas.Elements.List.Add(rect);

                Drag(canvas, 20, 20, 30, 25);
                Assert.Same(rect, selected);
                Assert.Equal(new[] { 20, 15, 60, 45 }, new[] { rect.X, rect.Y, rect.X1, rect.Y1 });

                Drag(canvas, 60, 45, 70, 55);
                Assert.Equal(new[] { 20, 15, 70, 55 }, new[] { rect.X, rect.Y, rect.X1, rect.Y1 });

                canvas.Clear();
                Assert.Empty(canvas.Elements.List);
                Assert.Null(selected);
            }
        }

        [Fact]
        public void PolygonTurnsWithItsRotateHandle()
        {
            using (ImageCanvas canvas = new ImageCanvas { Width = 300, Height = 300 })
            {
                PointSet polygon = new PointSet(100, 100, 0, 0, new ArrayList { new PointWr(0, 0), new PointWr(40, 0), new PointWr(40, 40) });
                polygon.rot = true;
                canvas.Elements.List.Add(polygon);
                Mouse(canvas, "Down", 110, 105);
                Mouse(canvas, "Up", 110, 105);
                RotHandle handle = canvas.Elements.Selection.handles.OfType<RotHandle>().Single();
                // Dragged from above the centre (120, 120) to its right: a quarter turn.
                Drag(canvas, handle.X + 2, handle.Y + 2, 170, 120);
                Assert.Equal(0, polygon.Rotation);
                Assert.Equal(new Point(140, 100), new Point(polygon.X + ((PointWr)polygon.points[0]).X, polygon.Y + ((PointWr)polygon.points[0]).Y));
            }
        }

        [Fact]
        public void PolygonPointIsDraggedByItsHandle()
        {
            using (ImageCanvas canvas = new ImageCanvas { Width = 300, Height = 300 })
            {
                PointSet polygon = new PointSet(100, 100, 0, 0, new ArrayList { new PointWr(0, 0), new PointWr(40, 0), new PointWr(40, 40) });
                canvas.Elements.List.Add(polygon);
                Mouse(canvas, "Down", 110, 105);
                Mouse(canvas, "Up", 110, 105);
                Drag(canvas, 140, 140, 150, 160);
                ArrayList absolute = polygon.GetAbsolutePoints();
                Assert.Equal(new Point(150, 160), ((PointWr)absolute[2]).point);
                Assert.Equal(160, polygon.Y1);
            }
        }
    }
}
