/*
 * Opens filePath in the owning preview panel as UTF-8 through NavigateWithEncoding, and reports
 * any exception with this loader as context before rethrowing it.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App.Resources
{
    public partial class PreviewPanel : UserControl
    {
        private sealed class DocumentLoader
        {
            public string filePath;
            public PreviewPanel owner;

            public void Load()
            {
                try
                {
                    owner.NavigateWithEncoding(filePath, Encoding.UTF8, StringTable.ReadString(8795), string.Empty, new Point(0, 0), true);
                }
                catch (System.Exception e9)
                {
                    ErrorReporter.ReportError(e9, this);
                    // Rethrowing after the report lets the failure still reach the caller of Load.
                    throw;
                }
            }
        }
    }
}
