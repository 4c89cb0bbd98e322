using System;

namespace branolix.Common.Gui
{
    /// <summary>The values a CustomProperty may take, offered as a drop-down list.</summary>
    public class CustomChoices
    {
        public CustomChoices(string[] choices, bool sort)
        {
            Items = (string[])choices.Clone();
            if (sort)
                Array.Sort(Items);
        }

        public string[] Items { get; private set; }
    }
}
