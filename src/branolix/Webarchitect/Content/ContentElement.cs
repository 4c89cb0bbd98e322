namespace branolix.Webarchitect.Content {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Raised by a ContentElementEditor when one of its values changes.
    /// </summary>
    public delegate void ValueChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// One content element of a page: its name, the key of its type (which picks the editor),
    /// the container it is placed in, and its settings as text properties by key.
    /// </summary>
    public class ContentElement {
        /// <summary>
        /// XPath of the nodes whose href, src, style or name attributes may hold a path (an
        /// instance member: the editors reach it through their ContentElement field).
        /// </summary>
        public string xp {
            get { return "//*[@href or @src or @style or @name]"; }
        }

        public string Name = string.Empty;

        public string Key = string.Empty;

        public string Container = string.Empty;

        public Dictionary<string, string> Properties = new Dictionary<string, string>();

        /// <summary>
        /// The property's text, or an empty string when it was never set.
        /// </summary>
        public string GetProperty(string key) {
            string value;
            return Properties.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The property converted to the type of the default value, or the default value when
        /// the property was never set.
        /// </summary>
        public object GetProperty(string key, object defaultValue) {
            string value;
            if (!Properties.TryGetValue(key, out value))
                return defaultValue;
            return Convert.ChangeType(value, defaultValue.GetType());
        }

        /// <summary>
        /// Sets the property, adding it when it is new.
        /// </summary>
        public void UpdateProperty(string key, string value) {
            Properties[key] = value;
        }
    }
}
