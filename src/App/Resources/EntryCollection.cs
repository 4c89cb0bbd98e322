/*
 * Holds the ConfigSetting list that a tool base fills from XML and reads during import, export and
 * builds.
 */
using System.Collections.Generic;

namespace App.Resources
{
    public class EntryCollection
    {
        List<ConfigSetting> items = new List<ConfigSetting>();

        public List<ConfigSetting> Items
        {
            get { return this.items; }
        }
        public void Clear()
        {
            this.items.Clear();
        }
    }
}
