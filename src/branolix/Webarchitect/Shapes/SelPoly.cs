/*
 * Builds and manages the editing handles of a selected point set. Each point gets a point handle,
 * each pair of consecutive points gets a new-point handle at their midpoint, one more new-point
 * handle trails the last point, and eight resize handles follow. RebuildMidpointHandles replaces
 * only the new-point handles and leaves the point and resize handles in place. The query and move
 * methods scan the shared handles list and act on marked or selected entries.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Resources;

namespace branolix.Webarchitect.Shapes {
    [Serializable]
    public class SelPoly : AbstractSel {
        public SelPoly(ShapeElement pointSet) : base(pointSet) {
            BuildHandles((PointSet)pointSet);
        }

        /// <summary>
        /// Adds the rotation handle only when the base flag rot is set. The index given to each
        /// new-point handle is the 1-based position of the point that ends its segment. For points
        /// (0,0),(10,4) the midpoint handle sits at (5,2) with index 2. A three-point set gives
        /// midpoint indices 2 and 3 and a trailing index of 4.
        /// </summary>
        public void BuildHandles(PointSet pointSet) {
            if (rot) {
                handles.Add(new RotHandle(this, StringTable.ReadString(252170)));
            }

            PointWr lastPoint = null;
            int index = 0;
            int minx = 0;
            int miny = 0;
            int maxx = 0;
            int maxy = 0;
            PointWr midPoint;
            PointWr trainingPoint;

            foreach (PointWr point in pointSet.points) {
                index++;
                handles.Add(new PointHandle(this, StringTable.ReadString(68883), point));
                if (lastPoint != null) {
                    minx = Math.Min(point.X, lastPoint.X);
                    miny = Math.Min(point.Y, lastPoint.Y);
                    maxx = Math.Max(point.X, lastPoint.X);
                    maxy = Math.Max(point.Y, lastPoint.Y);
                    // Integer division floors the half-span, so points (0,0),(5,3) give a midpoint
                    // of (2,1).
                    midPoint = new PointWr(minx + (maxx - minx) / 2, miny + (maxy - miny) / 2);
                    handles.Add(new NewPointHandle(this, StringTable.ReadString(252186), midPoint, index));
                }
                lastPoint = point;
            }

            // The index check keeps an empty set from dereferencing lastPoint, which stays null
            // when there are no points.
            if (index > 0) {
                trainingPoint = new PointWr(lastPoint.X + 7, lastPoint.Y + 7);
                handles.Add(new NewPointHandle(this, StringTable.ReadString(252186), trainingPoint, index + 1));
            }

            // Adds eight resize handles, each labelled by its own string-table entry.
            handles.Add(new RedimHandle(this, StringTable.ReadString(252155)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(219644)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(219395)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(222987)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(252160)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(252145)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(221586)));
            handles.Add(new RedimHandle(this, StringTable.ReadString(252150)));
        }

        /// <summary>
        /// The stale handles are gathered first and removed afterwards, because removing from an
        /// ArrayList while enumerating it makes the enumerator throw. The rebuilt handles are
        /// appended at the end of the list, after the resize handles.
        /// </summary>
        public void RebuildMidpointHandles(PointSet pointSet) {
            ArrayList color = new ArrayList();
            foreach (Handle handle in handles) {
                if (handle is NewPointHandle) {
                    color.Add(handle);
                }
            }

            foreach (Handle handle in color) {
                handles.Remove(handle);
            }

            PointWr lastPoint = null;
            int index = 0;
            int minx = 0;
            int miny = 0;
            int maxx = 0;
            int maxy = 0;
            PointWr midPoint;
            PointWr trainingPoint;

            foreach (PointWr point in pointSet.points) {
                index++;
                if (lastPoint != null) {
                    minx = Math.Min(point.X, lastPoint.X);
                    miny = Math.Min(point.Y, lastPoint.Y);
                    maxx = Math.Max(point.X, lastPoint.X);
                    maxy = Math.Max(point.Y, lastPoint.Y);
                    midPoint = new PointWr(minx + (maxx - minx) / 2, miny + (maxy - miny) / 2);
                    handles.Add(new NewPointHandle(this, StringTable.ReadString(252186), midPoint, index));
                }

                lastPoint = point;
            }

            if (index > 0) {
                trainingPoint = new PointWr(lastPoint.X + 7, lastPoint.Y + 7);
                handles.Add(new NewPointHandle(this, StringTable.ReadString(252186), trainingPoint, index + 1));
            }
        }

        /// <summary>
        /// Returns the points of marked point handles in handle-list order, and an empty list if
        /// none are marked.
        /// </summary>
        public ArrayList GetPointPositions() {
            ArrayList points = new ArrayList();
            foreach (Handle handle in handles) {
                if (handle is PointHandle & handle.IsMarked()) {
                    points.Add(((PointHandle)handle).GetPoint());
                }
            }

            return points;
        }

        /// <summary>
        /// Returns 0 when no new-point handle is selected. Real indices start at 2, so 0 cannot be
        /// mistaken for one of them. Only the first selected handle in list order counts.
        /// </summary>
        public int GetSelectedNewPointIndex() {
            foreach (Handle handle in handles) {
                if (handle is NewPointHandle) {
                    if (handle.Selected) {
                        return ((NewPointHandle)handle).Index;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the position of the first selected new-point handle in list order, or null when
        /// none is selected.
        /// </summary>
        public PointWr GetSelectedNewPoint() {
            foreach (Handle handle in handles) {
                if (handle is NewPointHandle) {
                    if (handle.Selected) {
                        return ((NewPointHandle)handle).GetPoint();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only marked point handles move, so unmarked vertices stay where they are.
        /// </summary>
        public void MovePointHandles(int offsetX, int offsetY) {
            foreach (Handle handle in handles) {
                if (handle is PointHandle) {
                    if (handle.IsMarked()) {
                        handle.Move(offsetX, offsetY);
                    }
                }
            }
        }

        /// <summary>
        /// The mouse deltas and the type are passed only to the base method. Every new-point handle
        /// is then hidden regardless of them.
        /// </summary>
        public override void HideNewPointHandles(int mouseChangeX, int mouseChangeY, string type) {
            base.HideNewPointHandles(mouseChangeX, mouseChangeY, type);
            foreach (Handle handle in handles) {
                if (handle is NewPointHandle) {
                    handle.visible = false;
                }
            }
        }

        /// <summary>
        /// Hides both the vertex handles and the new-point handles after the base has hidden its
        /// own.
        /// </summary>
        public override void HideEditHandles(float mouseChangeX, float mouseChangeY) {
            base.HideEditHandles(mouseChangeX, mouseChangeY);
            foreach (Handle handle in handles) {
                if (handle is PointHandle | handle is NewPointHandle) {
                    handle.visible = false;
                }
            }
        }

        /// <summary>
        /// The offset is added before scaling by zoom. For example, X=10, offsetX=5 and zoom 2 draw
        /// the left edge at 30. Width and height are scaled but not offset.
        /// </summary>
        public override void DrawSelectionBox(Graphics g, int offsetX, int offsetY, float zoomFactor) {
            base.DrawSelectionBox(g, offsetX, offsetY, zoomFactor);
            Pen linePen = new Pen(Color.Blue, 1.0f);
            linePen.DashStyle = DashStyle.Dash;
            g.DrawRectangle(linePen, (X + offsetX) * zoomFactor, (Y + offsetY) * zoomFactor, (X1 - X) * zoomFactor, (Y1 - Y) * zoomFactor);
            linePen.Dispose();
        }
    }
}
