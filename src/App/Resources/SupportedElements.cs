namespace App.Resources
{
    /// <summary>The element types keyed by number.</summary>
    public enum SupportedElements
    {
        HtmlCode
    }
}
