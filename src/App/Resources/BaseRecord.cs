namespace App.Resources
{
    using System.Collections.Generic;

    public class BaseRecord
    {
        /// <summary>
        /// Entries starts as an empty list, never null; Label starts null.
        /// </summary>
        public List<ItemRecord> Entries = new List<ItemRecord>();
        public string Label;
    }
}
