namespace App.Resources
{
    /// <summary>
    /// Adds window size to server settings; both default to zero.
    /// </summary>
    public class WindowSettings : ServerSettings
    {
        public int Width;
        public int Height;
    }
}
