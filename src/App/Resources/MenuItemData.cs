namespace App.Resources
{
    /// <summary>
    /// One meta tag entry of message_headers.xml as MetaTagPickerForm keeps it: Name is the tag's
    /// name, Order the attribute kind (cmdfield), Shortcut the file's default value, Category the
    /// help text, Level 1 for a date value, and Description the user's value, which starts empty
    /// so that an entry left untouched writes no tag.
    /// </summary>
    public class MenuItemData
    {
        public string Name = string.Empty;
        public int Order;
        public string Shortcut = string.Empty;
        public string Category = string.Empty;
        public int Level;
        public string Description = string.Empty;
    }
}
