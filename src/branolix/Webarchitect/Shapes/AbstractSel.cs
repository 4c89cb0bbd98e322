using System;
using System.Collections;
using System.Drawing;

namespace branolix.Webarchitect.Shapes
{
    /// <summary>
    /// The selection of one shape: its bounds and rotation, copied from the shape, and the handles
    /// the user drags to resize, rotate or edit it.
    /// </summary>
    [Serializable]
    public class AbstractSel : ShapeElement
    {
        public ArrayList handles = new ArrayList();
        private ShapeElement element;

        public AbstractSel(ShapeElement e)
        {
            element = e;
            X = e.GetLeft();
            Y = e.GetTop();
            X1 = e.GetRight();
            Y1 = e.GetBottom();
            rot = e.GetRot();
            _rotation = e.GetRotation();
        }

        /// <summary>A selection of a rectangle or circle: a rotate handle when allowed, and a resize handle.</summary>
        public static AbstractSel ForBox(ShapeElement e)
        {
            AbstractSel sel = new AbstractSel(e);
            if (sel.rot)
                sel.handles.Add(new RotHandle(sel, string.Empty));
            sel.handles.Add(new RedimHandle(sel, string.Empty));
            return sel;
        }

        public ShapeElement Element { get { return element; } }

        /// <summary>The visible handle at the point, or null.</summary>
        public Handle HandleAt(int x, int y)
        {
            foreach (Handle h in handles)
                if (h.HitTest(x, y))
                    return h;
            return null;
        }

        /// <summary>Follows the shape after it moved or changed size, and puts every handle back in place.</summary>
        public void Follow()
        {
            X = element.GetLeft(); Y = element.GetTop(); X1 = element.GetRight(); Y1 = element.GetBottom();
            _rotation = element.GetRotation();
            foreach (Handle h in handles)
                h.Reposition(this);
        }

        /// <summary>Shows every handle again; derived selections then hide their insert handles.</summary>
        public virtual void HideNewPointHandles(int x, int y, string type)
        {
            foreach (Handle h in handles)
                h.visible = true;
        }

        /// <summary>While a shape is edited, its rotate and resize handles are hidden.</summary>
        public virtual void HideEditHandles(float x, float y)
        {
            foreach (Handle h in handles)
                if (h is RotHandle || h is RedimHandle)
                    h.visible = false;
        }

        public virtual void HideHandles(float x, float y)
        {
            HideEditHandles(x, y);
        }

        public virtual void DrawOutline(Graphics g, int x, int y, float factor) { }

        public virtual void DrawSelectionBox(Graphics g, int x, int y, float factor) { }

        public override void Draw(Graphics g, int x, int y, float factor)
        {
            DrawSelectionBox(g, x, y, factor);
            DrawOutline(g, x, y, factor);
            foreach (Handle h in handles)
                h.Draw(g, x, y, factor);
        }
    }
}
