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

        [Fact]
        public void ASavedAccountPasswordIsEncryptedForTheUserAndAnOldOneStillReads()
        {
            BlankStringTable.Hook();
            var settings = branolix.Webarchitect.Properties.Settings.Default;
            settings.UsePasteBinAccount = true;
            settings.PasteBinPassword = branolix.Common.Helper.Encrypt("old", StringTable.ReadString(79607), StringTable.ReadString(79624));
            try
            {
                using (var form = new PasteBinForm())
                {
                    form.Show();
                    Assert.Equal("old", Field<Control>(form, "txtPasteBINPassword").Text);
                    Field<Control>(form, "txtPasteBINPassword").Text = "s3cret!";
                    form.Close();
                }
                Assert.Equal("s3cret!", System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(settings.PasteBinPassword), null, System.Security.Cryptography.DataProtectionScope.CurrentUser)));
                using (var form = new PasteBinForm())
                {
                    form.Show();
                    Assert.Equal("s3cret!", Field<Control>(form, "txtPasteBINPassword").Text);
                }
            }
            finally
            {
                // The other paste test sends without an account.
                settings.UsePasteBinAccount = false;
            }
        }
    }
}
