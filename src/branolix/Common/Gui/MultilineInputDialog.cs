using System.Windows.Forms;

namespace branolix.Common.Gui
{
    /// <summary>Asks the user for a text of several lines.</summary>
    public static class MultilineInputDialog
    {
        /// <summary>True and the typed text when confirmed; the value stays unchanged otherwise.</summary>
        public static bool ShowDialog(IWin32Window owner, string prompt, string caption, ref string value)
        {
            using (InputForm form = new InputForm(prompt, caption, value, true, true))
            {
                if (!form.Run(owner))
                    return false;
                value = form.Input.Text;
                return true;
            }
        }
    }
}
