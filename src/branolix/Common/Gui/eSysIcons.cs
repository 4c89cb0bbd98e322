namespace branolix.Common.Gui
{
    /// <summary>The system icons a TaskDialog can show.</summary>
    public enum eSysIcons
    {
        Information = 0,
        Info = Information,
        Asterisk = Information,
        Question = 1,
        Warning = 2,
        Error = 3
    }
}
