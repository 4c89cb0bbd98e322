/*
 * Holds an integer point and a saved start position that scaling works from, so repeated Scale
 * calls all use the same baseline until SaveStart moves it. Rotation, the flips and the property
 * setters change the current position. The flips also reset the baseline to the result, while
 * rotation and the setters leave it alone. Every member passes any exception, with its arguments,
 * to ErrorReporter and then rethrows it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using App.Resources;
namespace branolix.Webarchitect.Shapes
{
    [Serializable]
    public class PointWr
    {
        private Point p;
        public bool selected;
        /// <summary>
        /// Baseline used by Scale. Both constructors set it to the initial point.
        /// </summary>
        private Point startp;
        public int Id;
        public PointWr(Point pt)
        {
            p = pt;
            startp = p;
        }
        public PointWr(int x,int y)
        {
            p.X = x;
            p.Y = y;
            startp = p;
        }
        /// <summary>
        /// Scales from the saved start, not from the current position. Start (10,20) with
        /// Scale(1.5,2) gives (15,40), and a later Scale(2,2) gives (20,40), not (30,80).
        /// </summary>
        public void Scale(float scaleX, float scaleY)
        {
            try
            {
                // The int cast truncates toward zero, so 10*1.55=15.5 becomes 15 and -3.5 becomes
                // -3.
                X = (int)(startp.X * scaleX);
                Y = (int)(startp.Y * scaleY);
            }
            catch (Exception ex) { ErrorReporter.ReportWith2(ex, this, scaleX, scaleY); throw; }
        }
        public void SaveStart()
        {
            try
            {
                startp = p;
            }
            catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
        }
        /// <summary>
        /// The copy's baseline is its current position. The selected and Id fields are not copied
        /// and keep their default values.
        /// </summary>
        public PointWr Clone()
        {
            try
            {
                return new PointWr(X, Y);
            }
            catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
        }
        public void RotateAround(float centerX, float centerY, int angle)
        {
            float x = 0;
            float y = 0;
            PointF v = PointF.Empty;
            try
            {
                // Shifts the point so the center becomes the origin, rotates it there, then shifts
                // it back.
                x = X - centerX;
                y = Y - centerY;
                v = RotatePoint(new PointF(x, y), angle);
                v.X += centerX;
                v.Y += centerY;
                // Results are truncated. Rotating (10,0) by 90 degrees about (0,0) gives roughly
                // (0.0000000000000006, 10), which becomes (0,10). The Scale baseline is not
                // updated here.
                X = (int)v.X;
                Y = (int)v.Y;
            }
            catch (Exception ex) { ErrorReporter.ReportWith6(ex, this, centerX, centerY, angle, x, y, v); throw; }
        }
        /// <summary>
        /// Mirrors X about xx/2 by computing xx - X, so X=30 with xx=100 becomes 70.
        /// </summary>
        public void FlipHorizontal(int xx)
        {
            try
            {
                X = -1 * p.X + xx;
                // Resets the baseline so that a later Scale works from the flipped position and
                // does not undo the flip.
                startp = p;
            }
            catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, xx); throw; }
        }
        public void FlipVertical(int yy)
        {
            try
            {
                Y = -1 * p.Y + yy;
                startp = p;
            }
            catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, yy); throw; }
        }
        protected PointF RotatePoint(PointF pointToRotate,  int angle)
        {
            double radians = 0;
            double sinTheta = 0;
            double cosTheta = 0;
            float resX = 0;
            float resY = 0;
            try
            {
                // The angle is in degrees and is converted to radians before the standard 2D
                // rotation formula is applied.
                radians = angle * Math.PI / 180;
                sinTheta = Math.Sin(radians);
                cosTheta = Math.Cos(radians);
                resX = (float)(pointToRotate.X * cosTheta - pointToRotate.Y * sinTheta);
                resY = (float)(pointToRotate.Y * cosTheta + pointToRotate.X * sinTheta);
                return new PointF(resX, resY);
            }
            catch (Exception ex) { ErrorReporter.ReportWith7(ex, this, pointToRotate, angle, radians, sinTheta, cosTheta, resX, resY); throw; }
        }
        [DescriptionAttribute("X ")]
        [CategoryAttribute("Position")]
        public int X
        {
            get
            {
                try
                {
                    return p.X;

                }
                catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
            }
            set
            {
                try
                {
                    p.X = value;
                }
                catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, value); throw; }
            }
        }

        [DescriptionAttribute("Y ")]
        [CategoryAttribute("Position")]
        public int Y
        {
            get
            {
                try
                {
                    return p.Y;
                }
                catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
            }
            set
            {
                try
                {
                    p.Y = value;
                }
                catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, value); throw; }
            }
        }
        [DescriptionAttribute(" ")]
        [CategoryAttribute("Position")]
        public Point point
        {
            get
            {
                try
                {
                    return p;
                }
                catch (Exception ex) { ErrorReporter.Report(ex, this); throw; }
            }
            // Replaces only the current point. The Scale baseline stays where it was until
            // SaveStart is called.
            set
            {
                try
                {
                    p = value;
                }
                catch (Exception ex) { ErrorReporter.ReportWith1(ex, this, value); throw; }
            }
        }
    }//class
}
