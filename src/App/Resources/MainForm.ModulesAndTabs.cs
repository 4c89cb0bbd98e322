using System;
using System.Drawing;
using System.IO;
using DevComponents.DotNetBar;

namespace App.Resources
{
    /// <summary>Members of MainForm that its other parts (and AboutControl, SourceEditorForm) call but no part held.</summary>
    public partial class MainForm
    {
        /// <summary>
        /// Applies a colour style and checks the scheme button that SaveSettings stores for it, the
        /// reverse of the ColorScheme switch in OnMainFormLoad (3..10; Office2010Blue is the default 6).
        /// </summary>
        private void ApplyStyle(eStyle style)
        {
            styleManager.ManagerStyle = style;
            ButtonItem[] schemes = { DarkButton, BlueButton, MetroButton, BlackButton, SkyblueButton, BurgunderButton, GreenButton, WhiteButton };
            eStyle[] styles = { eStyle.VisualStudio2010Blue, eStyle.Office2010Silver, eStyle.Windows7Blue, eStyle.Office2010Blue,
                                eStyle.Office2010Black, eStyle.Metro, eStyle.VisualStudio2012Dark, eStyle.VisualStudio2012Light };
            for (int i = 0; i < schemes.Length; i++)
                schemes[i].Checked = styles[i] == style;
        }

        /// <summary>Clears the colour shown by the picker that raised a discarded pick.</summary>
        private void ResetColorPicker(object sender, EventArgs e)
        {
            ColorPickerDropDown picker = sender as ColorPickerDropDown;
            if (picker != null)
                picker.SelectedColor = Color.Empty;
        }

        /// <summary>A module button of the tag palette opens its list of ways on click (AutoExpandOnClick is off).</summary>
        private void ModuleButtonClick(object sender, EventArgs e)
        {
            (sender as ButtonItem).Expanded = true;
        }

        /// <summary>A CSS category button of the style gallery opens its property list on click.</summary>
        private void button_ClickCSSItem(object sender, EventArgs e)
        {
            OnMouseEnterSubmenu(sender, e);
        }

        /// <summary>Opens the document a help menu item holds in its Tag (a URL, or a path under the program folder) in a browser tab.</summary>
        public void AddNewTab(object sender, EventArgs e)
        {
            string target = (string)(sender as BaseItem).Tag;
            if (!target.Contains("://") && !Path.IsPathRooted(target))
                target = Path.Combine(ApplicationDirectory, target);
            OpenWebPage(target);
        }

        /// <summary>
        /// Looks the text selected in a source editor (handed over in StatusMessage) up at the
        /// address the clicked menu item holds, whose {0} takes the text.
        /// </summary>
        public void LookUpSelectedText(object sender, EventArgs e)
        {
            string address = (string)(sender as System.Windows.Forms.MenuItem).Tag;
            OpenWebPage(string.Format(address.Trim(), Uri.EscapeDataString(StatusMessage)));
        }

        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico", ".tif", ".tiff" };

        /// <summary>Whether the file is an image, by its extension.</summary>
        public static bool IsImageFile(string path)
        {
            return Array.IndexOf(ImageExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0;
        }
    }
}
