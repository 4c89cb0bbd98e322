using System;
using System.Drawing;

namespace App.Resources
{
    /// <summary>
    /// A colour button whose menu offers swatches (its SubItems, then the standard colours) and
    /// the colour dialog. PopupOpen is raised just before the menu opens, so its handler can put
    /// the items in.
    /// </summary>
    public class ColorSwatchPicker : DevComponents.DotNetBar.ColorPickerButton
    {
        /// <summary>The colour shown while the menu is open, before one is chosen.</summary>
        public Color ActiveColor { get; set; }

        public event EventHandler PopupOpen;

        protected override void OnClick(EventArgs e)
        {
            PopupOpen?.Invoke(this, EventArgs.Empty);
            base.OnClick(e);
        }
    }
}
