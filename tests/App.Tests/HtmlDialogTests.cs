using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using PasteService;
using Xunit;

namespace App.Tests
{
    /// <summary>The HTML-building dialogs, each driven through its own controls and handlers.</summary>
    public class HtmlDialogTests
    {
        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void PasteDialogSendsTheTextToThePasteService()
        {
            BlankStringTable.Hook();
            using (var service = new PasteServer(Ports.Free()))
            using (var form = new PasteBinForm())
            {
                PastebinApi.ServiceAddress = service.Address;
                form.Show();
                Field<TextBox>(form, "txtTitle").Text = "page";
                Field<TextBox>(form, "txtPaste").Text = "<ul><li>one</li></ul>";
                Field<Button>(form, "btnExport").PerformClick();

                string url = Field<TextBox>(form, "txtPasteCreated").Text;
                Assert.StartsWith(service.Address, url);
                Assert.Equal("<ul><li>one</li></ul>", PastebinApi.PostRequest(url.Substring(service.Address.Length), string.Empty));
            }
        }
    }
}
