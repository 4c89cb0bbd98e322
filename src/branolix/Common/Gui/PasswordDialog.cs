namespace branolix.Common.Gui
{
    /// <summary>Asks the user for a password.</summary>
    public static class PasswordDialog
    {
        /// <summary>The password typed, or an empty text when the dialog was cancelled.</summary>
        public static string QueryPassword()
        {
            using (InputForm form = new InputForm("Password:", System.Windows.Forms.Application.ProductName, string.Empty, false, true))
            {
                form.Input.UseSystemPasswordChar = true;
                return form.Run(null) ? form.Input.Text : string.Empty;
            }
        }
    }
}
