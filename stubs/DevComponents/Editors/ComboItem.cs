// Stand-in for the DevComponents AdvTree/Editors library (no registry serves it): ComboItem, an item of the combo boxes, shown by its Text.
using System.Drawing;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }

        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public FontStyle FontStyle { get; set; }

        public override string ToString() => Text ?? "";
    }
}
