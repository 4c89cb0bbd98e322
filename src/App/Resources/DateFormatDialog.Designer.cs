namespace App.Resources
{
    partial class DateFormatDialog
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX buttonXOk;
        private DevComponents.DotNetBar.ButtonX buttonXCancel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputConverterDate;
        private DevComponents.DotNetBar.LabelX clabelXCulture;
        private DevComponents.DotNetBar.LabelX clabelXConvertDate;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFormat;
        private DevComponents.DotNetBar.LabelX labelXFormat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExCulture;
        private DevComponents.DotNetBar.LabelX labelXResult;
        private DevComponents.DotNetBar.LabelX labelXDate;
        private DevComponents.Editors.ComboItem comboItemLocalCulture;
        private DevComponents.Editors.ComboItem comboItemInvariantCulture;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.LinkLabel linkLabelFormattingLegend;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
