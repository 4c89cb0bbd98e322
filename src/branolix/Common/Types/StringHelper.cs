using branolix.Common.Gui;

namespace branolix.Common.Types
{
    public static class StringHelper
    {
        /// <summary>Asks for a line of text; true when the user confirmed.</summary>
        public static bool ShowInputBox(string caption, string prompt, ref string value)
        {
            return InputDialog.ShowDialog(prompt, caption, ref value);
        }
    }
}
