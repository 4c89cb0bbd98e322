using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace App.Tests
{
    /// <summary>Dialogs that the program opens from its main window, driven through their own code.</summary>
    public class HtmlDialogMainFormTests : IDisposable
    {
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

        public void Dispose() => dialogs.Dispose();

        [Fact]
        public void TableDialogReturnsAGridOfTheChosenSize()
        {
            BlankStringTable.Hook();
            int rows = 3, cols = 4;
            string xml = null;
            bool header = true;
            dialogs.WhenShown<TableSizeDialog>(form => ((Button)typeof(TableSizeDialog).GetField("buttonOk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick());
            Assert.Equal(DialogResult.OK, TableSizeDialog.ShowTableDialog(null, ref rows, ref cols, ref xml, ref header));
            Assert.Equal(3, rows);
            Assert.Equal(4, cols);
            var grid = System.Xml.Linq.XElement.Parse(xml);
            Assert.Equal(4, grid.Elements("Row").Count());
            Assert.Equal(5, grid.Elements("Column").Count());
        }
    }
}
