/*
 * Builds and manages the editing handles of a selected graph shape: an optional rotation handle, a
 * move handle per point, handles for inserting new points after each point and on each arc, and
 * eight resize handles. All of them live in the inherited handles list, which the constructor
 * fills through BuildHandles; RebuildNewPointHandles later replaces only the NewPointHandle
 * entries. The query methods scan that list for the selected handle, and the hide methods switch
 * handle visibility off while moving or drawing. Each method reports a failure to ErrorReporter
 * along with its local state, then rethrows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using App.Resources;

namespace branolix.Webarchitect.Shapes {

	[Serializable]
	public class SelGraph : AbstractSel {
		
		/// <summary>
		/// The element must be a Graph, because the cast here throws InvalidCastException for any
		/// other shape before any handle is built.
		/// </summary>
		public SelGraph(ShapeElement e) : base(e) {

			this.BuildHandles((Graph)e);
		}

		public void Validate() {
	
			try {
				
			}
			catch (Exception ex) {

				ErrorReporter.ShowError(ex, this);
				throw;
			}
		}

		/// <summary>
		/// Handles are appended in a fixed order: the rotation handle if rot is set, then a
		/// PointHandle and a NewPointHandle for each point, then one NewPointHandle per arc, then
		/// eight RedimHandles. The locals are declared outside the try so the catch can report how
		/// far the loops got.
		/// </summary>
		public void BuildHandles(Graph g) {

			int c = 0;				// Counter	
			PointWr p = null;		// point in editor
			PointWr pS = null;		// handle-point
			NewPointHandle h = null;	// NewPointHandle

			int minX = 0;			// Bounding-Box arc 
			int minY = 0;
			int maxX = 0;
			int maxY = 0;
			GraphArc a = null;		// ein Bogen
			PointWr pA = null;		// Point of arc - center
			NewPointHandle hArc = null;	// Handle for arc

			try {


				// Rot Handle (mod 3.6.14)
				if (rot) handles.Add(new RotHandle(this,@"0+2+20+5u2*6,4(2/2,4/5*3'1é3+0 5'1è3+0 2'1é6+0 7,3/5. 4·2 .0+,à.5/5,"));



				// Points (points are handled separately because of line numbering)
				// handles
				foreach (PointWr p2 in g.points) {

					p = p2;
					// c becomes the 1-based index of the point, so the first point's new-point
					// handle gets index 1.
					c++;
					handles.Add(new PointHandle(this,@"0+2+20+5u2*5,4(2/2,4/45<7,6.4·",p2));

					// point handles for adding new points
					pS = new PointWr(p2.X + 7, p2.Y + 7);
					// The insert handle sits 7 units right of and below its point, so a point at
					// (10,20) gets a handle at (17,27).
					h = new NewPointHandle(this,@"0+2+20+5u2*6,4(2/2,4/5*3'0é6+1 3'0è6+1 0'0é9+1 6,3/5. 5·7 .1+,à.5/5,",pS,c);	
				    h.SetBasePoint(p2);
					handles.Add(h);
			
				}

				// The counter restarts, so arc handles are numbered from 1 independently of the
				// point handles.
				c = 0;
				minX = 0;
				minY = 0;
				maxX = 0;
				maxY = 0;

				// arcs
				foreach (GraphArc b in g.arcs) {

					a = b;
					c++;
				
					minX = Math.Min(b.GetStartPoint().X,b.GetEndPoint().X);
					minY = Math.Min(b.GetStartPoint().Y,b.GetEndPoint().Y);
					maxX = Math.Max(b.GetStartPoint().X,b.GetEndPoint().X);
					maxY = Math.Max(b.GetStartPoint().Y,b.GetEndPoint().Y);
                    
					// The handle goes at the centre of the box spanned by the arc's end points.
					// For start (10,40) and end (30,20), min is (10,20) and max is (30,40), giving
					// (20,30); integer division truncates, so an x span of 10..15 gives 12.
					pA = new PointWr(minX + ((maxX - minX)/2), minY + ((maxY - minY)/2));
					hArc = new NewPointHandle(this,@"0+2+20+5u2*6,4(2/2,4/5*3'0é6+1 3'0è6+1 0'0é9+1 6,3/5. 5·7 .1+,à.5/5,",pA,c);
					hArc.SetArc(b);
					handles.Add(hArc);
				}



				// redim handles
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+64'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+49'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+36'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+37'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+2'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+1'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+66'7,,÷2,"));
				handles.Add(new RedimHandle(this,@"0,<+21:905(),:<:2+50'7,,÷2,"));


			}
			catch (Exception ex) {
				// The snapshot keeps the loop variables, so the report shows the last point or arc
				// handled.
				object[] o =  new object[13]{this,g,c,p,pS,h,minX,minY,maxX,maxY,a,pA,hArc};
            
				ErrorReporter.ShowError(ex,o);
				throw;
			}
		}
		
		/// <summary>
		/// The new-point handles are rebuilt the same way as in BuildHandles, but they are appended
		/// after the resize handles instead of before them.
		/// </summary>
		public void RebuildNewPointHandles(Graph g) {

			ArrayList remove = null;	// handles to delete
			Handle h1 = null;	// handle found
			Handle h2 = null;	// handles to remove
			int c = 0;			// Counter
			PointWr p1 = null;	// point in editor
			PointWr pS = null;	// point handle
			NewPointHandle h = null;	// handle
			int minX = 0;		// Arc handle
			int minY = 0;
			int maxX = 0;
			int maxY = 0;
			GraphArc a = null;	// an arc
			PointWr p = null;
			NewPointHandle h3 = null;			

			try {

				// NewArcHandle remove
				remove = new ArrayList();
				// Matches are collected first and removed in a second loop, so the list is not
				// changed while it is being enumerated.
				foreach (Handle hx in handles) {
					h1 = hx;
					if (h1 is NewPointHandle)
						remove.Add(h1);
				}

				foreach (Handle hx in remove) {
					h2 = hx;
					handles.Remove(h2);
				}

				c = 0;
				foreach (PointWr p2 in g.points) {
					p1 = p2;
					c++;
	
				pS = new PointWr(p2.X + 7, p2.Y + 7);
				h = new NewPointHandle(this,@"0+2+20+5u2*6,4(2/2,4/5*3'0é6+1 3'0è6+1 0'0é9+1 6,3/5. 5·7 .1+,à.5/5,",pS,c);
				h.SetBasePoint(p2);
				handles.Add(h);

				}
				
				c = 0;
				minX = 0;
				minY = 0;
				maxX = 0;
				maxY = 0;

				foreach (GraphArc b in g.arcs) {

					a = b;
					c++;
				
					minX = Math.Min(b.GetStartPoint().X,b.GetEndPoint().X);
					minY = Math.Min(b.GetStartPoint().Y,b.GetEndPoint().Y);
					maxX = Math.Max(b.GetStartPoint().X,b.GetEndPoint().X);
					maxY = Math.Max(b.GetStartPoint().Y,b.GetEndPoint().Y);

					p = new PointWr(minX + ((maxX - minX)/2), minY + ((maxY - minY)/2));
					h3 = new NewPointHandle(this,@"0+2+20+5u2*6,4(2/2,4/5*3'0é6+1 3'0è6+1 0'0é9+1 6,3/5. 5·7 .1+,à.5/5,",p,c);
					h3.SetArc(b);
					handles.Add(h3);

				}

			}
			catch (Exception ex) {
				object[] o =  new object[16]{this,g,remove,h1,h2,c,p1,pS,h,minX,minY,maxX,maxY,a,p,h3};
            
				ErrorReporter.ShowError(ex,o);
				throw;
			}

		}
		
		public ArrayList GetSelectedPoints() {

			ArrayList re = null;
			Handle h = null;
			
			try {

				re = new ArrayList();

				// if point handle selected -> ArrayList
				foreach (Handle h2 in handles) {
					h = h2;
					// The single & evaluates IsSelected on every handle, not only on point
					// handles. If nothing is selected, an empty list is returned rather than null.
					if (h2 is PointHandle & h2.IsSelected()) {
						re.Add(((PointHandle)h2).GetPoint());
					}
				}

				return re;

			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,re,h);
				throw;
			}
		}

		/// <summary>
		/// Returns the Index of the first selected NewPointHandle. Because these indices start at
		/// 1, a result of 0 means none is selected.
		/// </summary>
		public int GetSelectedIndex() {
		
			Handle h = null;

			try {
				
				foreach (Handle h1 in handles) {
					h = h1;
					if (h1 is NewPointHandle && h1.Selected)
						return ((NewPointHandle)h1).Index;
				}

				return 0;
			
			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,h);
				throw;
			}

		}

		/// <summary>
		/// Returns the position of the first selected NewPointHandle, or null if none is selected.
		/// </summary>
		public PointWr GetSelectedPoint() {
		
			Handle h = null;

			try {
				
				foreach (Handle h1 in handles) {
					h = h1;
					if (h1 is NewPointHandle && h1.Selected)
						return ((NewPointHandle)h1).GetPoint();
				}

				return null;

			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,h);
				throw;
			}
		}		

		/// <summary>
		/// Returns the first selected NewPointHandle itself, or null if none is selected.
		/// </summary>
		public NewPointHandle GetSelectedHandle() {
		
			Handle h = null;

			try {
				
				foreach (Handle h1 in handles) {
					h = h1;
					if (h1 is NewPointHandle && h1.Selected)
						return (NewPointHandle)h1;
				}

				return null;

			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,h);
				throw;
			}
		}		

		
		// Move-Mode: moves handles x/y
		public void MoveSelectedHandles(int x, int y)	{
		
			Handle h = null;

			try {
				
				// Only selected PointHandles move by (x, y); new-point and arc handles are left
				// where they are.
				foreach (Handle h1 in handles) {
					h = h1;
					if (h1 is PointHandle) {
						if (h1.IsSelected()) { 
							h1.Move(x, y); 
						}
					}
				}

			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,x,y,h);
				throw;
			}		
		}
		


		// hide on moving
		public override void HideNewPointHandles(int x, int y, string indWithStr) {

			Handle h = null;

			try {
					// The base class runs first. Afterwards every NewPointHandle is hidden,
					// whatever the arguments are.
					base.HideNewPointHandles(x,y,indWithStr);
					foreach (Handle h1 in handles) {
						h = h1;
						if (h1 is NewPointHandle) { h1.visible = false;  }
					}


			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,x,y,indWithStr,h);
				throw;
			}		
		}

		// hide Point-Handles on drawing 
		public override void HideHandles(float x, float y) {

			Handle h = null;

			try {
				
				base.HideHandles(x,y);
          
				foreach (Handle h1 in handles) {
					h = h1;
					// The single | on two bools has the same result as ||; both point and
					// new-point handles are hidden.
					if (h1 is PointHandle | h1 is NewPointHandle) {
						h1.visible = false;
					}
				}
				

			}
			catch (Exception ex) {
				ErrorReporter.ShowError(ex,this,x,y,h);
				throw;
			}		
		}
	
				//12.4.11
				public override void DrawOutline(Graphics g, int x, int y, float faktorx) {

					Pen p = null;

					try {

						base.DrawOutline(g,x,y,faktorx);
				
						// Draws a dashed blue box from (X,Y) to (X1,Y1), shifted by (x,y) and then
						// scaled by faktorx. For example, X=10, x=5 and faktorx=2 put the left
						// edge at 30.
						p = new Pen(Color.Blue,1);
						p.DashStyle = DashStyle.Dash;
						g.DrawRectangle(p, (((float)this.X + (float)x)* faktorx), (((float)this.Y + (float)y)* faktorx), (float)(((float)this.X1 - (float)this.X)* faktorx), (float)(((float)this.Y1 - (float)this.Y)* faktorx));
						p.Dispose();
					}
					catch (Exception ex) {
						ErrorReporter.ShowError(ex,this,g,x,y,faktorx,p);
						throw;
					}
				}
		
	}

}
