/*
 * Event data naming the shape elements affected by a change, plus two flags: additive and
 * select-all.
 */
using System;
using branolix.Webarchitect.Shapes;

namespace App.Resources
{
    public class ElementsChangedEventArgs : EventArgs
    {
        public ShapeElement[] Elements;
        public bool SelectAll;
        public bool Additive;
        /// <summary>
        /// The constructor takes additive before selectAll, which is the reverse of the field
        /// order.
        /// </summary>
        public ElementsChangedEventArgs(ShapeElement[] elements, bool additive, bool selectAll)
        {
            Elements = elements;
            SelectAll = selectAll;
            Additive = additive;
        }
    }
}
