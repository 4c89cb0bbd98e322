using System.Drawing;
using System.Windows.Forms;

namespace branolix.Common.Gui
{
    public static class FormFont
    {
        /// <summary>
        /// Gives the control and all its child controls the system's dialog font face, keeping
        /// each one's size and style.
        /// </summary>
        public static void SetGuiFont(Control control)
        {
            FontFamily family = SystemFonts.MessageBoxFont.FontFamily;
            control.Font = new Font(family, control.Font.Size, control.Font.Style);
            foreach (Control child in control.Controls)
                SetGuiFont(child);
        }
    }
}
