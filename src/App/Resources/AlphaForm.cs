using System.Drawing;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>The splash window: a borderless form showing the splash image at the centre of the screen until the main form closes it.</summary>
    public class AlphaForm : Form
    {
        public AlphaForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }

        /// <summary>Shows the image as the splash screen; opacity is the extra transparency in percent (0 = opaque).</summary>
        public void ShowAsSplashScreen(Bitmap image, int opacity)
        {
            // The built-in splash image is read by a hidden resource name: without it there is no splash.
            if (image == null)
                return;
            BackgroundImage = image;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = image.Size;
            Opacity = (100 - opacity) / 100.0;
            Show();
            Refresh();
        }
    }
}
