/*
 * A serializable point that adds a Color to the coordinates from PointWr and can be copied through
 * Clone.
 */
using System;
using System.Drawing;
namespace branolix.Webarchitect.Shapes
{
    [Serializable]
    public class PointColor : PointWr
    {
        public Color col;
        public PointColor(Point PointCoordenates) : base(PointCoordenates) {
			
        }
        public PointColor(int X, int Y) : base(X, Y) {
			
        }
        
        public PointColor Clone()
		{
			try {
				// Clone copies X, Y and col; because Color is a struct, the copy's color is
				// independent of this one.
				return new PointColor (X, Y) { col = col };
			} catch (Exception Error) {
				// The error is reported with this instance, then the bare throw rethrows it with
				// its original stack trace.
				global::Diagnostics2.ErrorReporter.Report(Error, this);
				throw;
			}
		}
	}
}
