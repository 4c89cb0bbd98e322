/*
 * Holds a resource's name, URL, label and summary text.
 */
namespace App.Resources
{
    public class ResourceInfo
    {
        public string Name;
        public string Url;
        public string Label;
        public string Summary;
    }
}
