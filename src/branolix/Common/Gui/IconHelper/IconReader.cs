using System.Drawing;

namespace branolix.Common.Gui.IconHelper
{
    public static class IconReader
    {
        /// <summary>Icon sizes in pixels.</summary>
        public enum IconSize
        {
            Small = 16
        }

        /// <summary>
        /// The icon the system associates with the file, at the size asked for. The link
        /// overlay needs the Windows shell; the associated icon is returned without it.
        /// </summary>
        public static Icon GetFileIcon(string path, IconSize size, bool linkOverlay)
        {
            Icon icon = Icon.ExtractAssociatedIcon(path) ?? SystemIcons.Application;
            return new Icon(icon, (int)size, (int)size);
        }
    }
}
