namespace App.Resources
{
    using DevComponents.DotNetBar;

    public partial class ListEditorForm : OfficeForm
    {
        /// <summary>
        /// Members take implicit values 0 to 3 in order; reordering renumbers them.
        /// </summary>
        public enum DialogOption
        {
            Option0,

            Option1,

            Option2,

            Option3,

            // The names ListEditorForm's own switches use for the same four values (MainForm
            // passes Option0..3): element, ID, class and compound selectors, in that order.
            Element = Option0,

            Id = Option1,

            Class = Option2,

            Complex = Option3,
        }
    }
}
