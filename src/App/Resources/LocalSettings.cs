namespace App.Resources
{
    /// <summary>
    /// Adds no members; carries every ServerSettings field unchanged.
    /// </summary>
    public class LocalSettings : ServerSettings
    {
    }
}
