using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace App.Tests
{
    /// <summary>Dialogs that the program opens from its main window, driven through their own code.</summary>
    public class HtmlDialogMainFormTests
    {
        /// <summary>Presses the named button of the first open form of type T once it is shown.</summary>
        static void PressWhenShown<T>(string button, Action<T> fill = null) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                Application.Idle -= idle;
                fill?.Invoke(form);
                ((Button)typeof(T).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void TableDialogReturnsAGridOfTheChosenSize()
        {
            BlankStringTable.Hook();
            int rows = 3, cols = 4;
            string xml = null;
            bool header = true;
            PressWhenShown<TableSizeDialog>("buttonOk");
            Assert.Equal(DialogResult.OK, TableSizeDialog.ShowTableDialog(null, ref rows, ref cols, ref xml, ref header));
            Assert.Equal(3, rows);
            Assert.Equal(4, cols);
            var grid = System.Xml.Linq.XElement.Parse(xml);
            Assert.Equal(4, grid.Elements("Row").Count());
            Assert.Equal(5, grid.Elements("Column").Count());
        }
    }
}
