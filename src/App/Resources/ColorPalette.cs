using System.Collections.Generic;

namespace App.Resources
{
    /// <summary>A named colour wheel read from a palette file: the swatches it derives from the base colour.</summary>
    public class ColorPalette
    {
        public string paletteName = string.Empty;
        public List<PaletteSwatch> wheelList = new List<PaletteSwatch>();

        public override string ToString() { return paletteName; }
    }

    /// <summary>
    /// One swatch of a colour wheel: the hue is turned by hueOffset degrees (0–360) and the
    /// saturation set to saturationOffset percent (0–100).
    /// </summary>
    public class PaletteSwatch
    {
        public double hueOffset;
        public double saturationOffset = 100;
    }
}
