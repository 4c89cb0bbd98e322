/*
 * Places and draws a rotation handle for a shape element. Reposition offsets the handle from the
 * shape's position by half of (width minus X) and (height minus Y) plus a 25-unit offset rotated
 * by the shape's rotation through BerechnePunktdrehung. It stores X, Y, X1, Y1 and _rotation,
 * which Draw reads, so Reposition must run first. Both methods pass their locals to the error
 * reporter and rethrow.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace branolix.Webarchitect.Shapes
{
	[Serializable]
	public class RotHandle:Handle
	{
		public RotHandle(ShapeElement veCaller,string sType):base(veCaller,sType)
		{


		}

		public override void Reposition(ShapeElement veCaller)
		{
            float fOffWidth = 0;
            float fOffHeigth = 0;
            PointF pfBasic = default(PointF);
            PointF pfCorrected = default(PointF);

			try
			{
				//Startwerte setzen
                fOffWidth = (veCaller.GetWidth() - veCaller.GetX()) / 2;
                fOffHeigth = (veCaller.GetHeight() - veCaller.GetY())/2;

                // Negative Y points up on screen, so before rotation the handle sits 25 units
                // above the reference point.
                pfBasic = new PointF(0,(-1.0f)*25);
                pfCorrected = BerechnePunktdrehung(pfBasic,  veCaller.GetRotation());

                fOffWidth += pfCorrected.X;
                fOffHeigth += pfCorrected.Y;

                // Subtracting 2 roughly centres the 5-unit box on the computed point; the int cast
                // drops the fraction.
                X = veCaller.GetX() + (int)fOffWidth - 2;
                Y = veCaller.GetY() + (int)fOffHeigth - 2;

				_rotation = veCaller.GetRotation();

                // For example, X = 100 gives X1 = 105, so the handle box is 5 by 5.
                X1 = X + 5;
                Y1 = Y + 5;

                 
			}
			catch(Exception ex)
			{
                App.Resources.ErrorReporter.HandleError(ex, this, veCaller, fOffWidth, fOffHeigth, pfBasic, pfCorrected);
				throw;
			}
		}

        public override void Draw(Graphics grpCaller, int iOffsetX, int iOffsetY, float iScaling)
		{
			SolidBrush sbBlack = null;
			Pen pPen = null;
			Pen pBlue = null;
            float fOffWidth = 0;
            float fOffHeigth = 0;
            PointF pfBasic = default(PointF);
            PointF pfCorrected = default(PointF);

			try 
			{
                //grafische Darstellung erstellen
                sbBlack = new SolidBrush(Color.Black);
                // Draw's coordinates are each shifted by the offset and then multiplied by
                // iScaling.
                sbBlack.Color = ApplyAlpha(Color.Black, 80);
                pPen = new Pen(Color.White);

                //Rahmen
                pBlue = new Pen(Color.Blue, 1.5F);
                pBlue.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                grpCaller.FillRectangle(sbBlack, new RectangleF((this.X + iOffsetX) * iScaling, (this.Y + iOffsetY) * iScaling, (X1 - X) * iScaling, (Y1 - Y) * iScaling));
                grpCaller.DrawRectangle(pPen, (this.X + iOffsetX) * iScaling, (this.Y + iOffsetY) * iScaling, (X1 - X) * iScaling, (Y1 - Y) * iScaling);
   
                //Berechne Korrurfaktor bei Drehung
				fOffWidth = (X1 - X)/2;
				fOffHeigth = (Y1 - Y)/2;
                // This offset is added to the box corner, and Draw adds half the box size later.
                pfBasic = new PointF(0, 25);
                pfCorrected = BerechnePunktdrehung(pfBasic,  _rotation);

                pfCorrected.X += X;
                pfCorrected.Y += Y;
				
                //Kreis zeichnen
				grpCaller.FillEllipse(sbBlack, (float)(pfCorrected.X + fOffWidth + iOffsetX- 3) * iScaling, (float)(pfCorrected.Y + iOffsetY -3 + fOffHeigth)* iScaling, (float)( 6) * iScaling, (float)( 6) * iScaling);
				grpCaller.DrawEllipse(pPen, (float)(pfCorrected.X + fOffWidth + iOffsetX- 3) * iScaling, (float)(pfCorrected.Y + iOffsetY -3 + fOffHeigth)* iScaling, (float)(  6) * iScaling, (float)( 6) * iScaling); 
                // The dashed line joins the middle of the box to the middle of the circle.
                grpCaller.DrawLine(pBlue, (X + fOffWidth + iOffsetX) * iScaling, (Y + fOffHeigth + iOffsetY) * iScaling, (pfCorrected.X + fOffWidth + iOffsetX) * iScaling, (pfCorrected.Y + fOffHeigth + iOffsetY) * iScaling);
				
                pBlue.Dispose() ;
				sbBlack.Dispose(); 
				pPen.Dispose();
			}
			catch(Exception ex)
			{
                App.Resources.ErrorReporter.HandleError(ex, this, grpCaller, iOffsetX, iOffsetY, iScaling, sbBlack, pPen, pBlue, fOffWidth, fOffHeigth, pfBasic, pfCorrected);
				throw;
			}

		}
	}
}
