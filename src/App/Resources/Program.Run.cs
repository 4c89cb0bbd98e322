using System.Windows.Forms;

namespace App.Resources
{
    internal static partial class Program
    {
        /// <summary>
        /// Runs the main window. MainForm's constructor and Load handlers do the rest as the
        /// program did: single instance, splash, licence session, settings upgrade or reset,
        /// files named on the command line.
        /// </summary>
        static partial void Run(string[] args)
        {
            Application.Run(new MainForm(args));
        }
    }
}
