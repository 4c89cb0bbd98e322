using System;
using System.Drawing;

namespace App.Resources
{
    /// <summary>
    /// A colour as hue, saturation and value, each on a 0–360 scale, as the colour wheel builds
    /// them (saturation and value 360 are full).
    /// </summary>
    public class HsvColor
    {
        public double Hue;
        public double Saturation;
        public double Value;

        public HsvColor(double hue, double saturation, double value)
        {
            Hue = hue;
            Saturation = saturation;
            Value = value;
        }

        /// <summary>The opaque RGB colour; hue wraps around 360, saturation and value are clamped to 0–360.</summary>
        public static Color ToColor(HsvColor hsv)
        {
            try
            {
                double h = ((hsv.Hue % 360) + 360) % 360 / 60.0;
                double s = Math.Min(Math.Max(hsv.Saturation, 0), 360) / 360.0;
                double v = Math.Min(Math.Max(hsv.Value, 0), 360) / 360.0;
                int sector = (int)Math.Floor(h) % 6;
                double f = h - Math.Floor(h);
                double p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
                double r, g, b;
                switch (sector)
                {
                    case 0: r = v; g = t; b = p; break;
                    case 1: r = q; g = v; b = p; break;
                    case 2: r = p; g = v; b = t; break;
                    case 3: r = p; g = q; b = v; break;
                    case 4: r = t; g = p; b = v; break;
                    default: r = v; g = p; b = q; break;
                }
                return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
            }
            catch (Exception ex) { ErrorReporter.Report(ex, hsv); throw; }
        }
    }
}
