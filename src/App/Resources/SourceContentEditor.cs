namespace App.Resources
{
    /// <summary>
    /// The HTML source code element, under the name the project creates it by: the code editor
    /// of CeeHtmlCode.
    /// </summary>
    public class SourceContentEditor : CeeHtmlCode
    {
    }
}
