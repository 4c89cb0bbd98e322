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
        }
    }
}
