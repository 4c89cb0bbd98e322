namespace App.Resources
{
    /// <summary>
    /// Notes starts empty rather than null, unlike the inherited Label.
    /// </summary>
    public class NamedRecord : BaseRecord
    {
        public string Notes = string.Empty;
    }
}
