using System;

namespace App.Resources
{
    public partial class AboutControl
    {
        /// <summary>Shows the help page that lists the keyboard shortcuts (Ctrl+Shift+F1).</summary>
        private void OnShortcutsClick(object sender, EventArgs e)
        {
            MainForm.OpenHelp("Shortcuts");
        }
    }
}
