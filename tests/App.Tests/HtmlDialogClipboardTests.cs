using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace App.Tests
{
    /// <summary>The clipboard history (ClipboardHistoryControl), through its own list and buttons.</summary>
    public class HtmlDialogClipboardTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void WaitFor(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < 5000) Application.DoEvents();
        }

        [Fact]
        public void CopiedTextIsKeptAndAnOlderEntryIsHandedBack()
        {
            BlankStringTable.Hook();
            using (var history = new ClipboardHistoryControl())
            {
                try
                {
                    ListBox list = Field<ListBox>(history, "listBox1");
                    Clipboard.SetText("<p>first</p>");
                    WaitFor(() => list.Items.Count > 0 && (string)list.Items[0] == "<p>first</p>");
                    Clipboard.SetText("<p>second</p>");
                    WaitFor(() => (string)list.Items[0] == "<p>second</p>");
                    Assert.Equal(new object[] { "<p>second</p>", "<p>first</p>" }, new object[] { list.Items[0], list.Items[1] });
                    // Each entry is drawn by the list's own handler (its icon is read by a hidden name, 86695).
                    using (var bitmap = new System.Drawing.Bitmap(200, 20))
                    using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                        typeof(ListBox).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new DrawItemEventArgs(graphics, list.Font, new System.Drawing.Rectangle(0, 0, 200, 20), 0, DrawItemState.None) });

                    string inserted = null;
                    history.TextSelected += (s, e) => inserted = e.Text;
                    list.SelectedIndex = 1;
                    // Nothing is handed on until the host allows pasting, as the main window does with an editor open.
                    Field<DevComponents.DotNetBar.ButtonItem>(history, "buttonItemInsert").RaiseClick();
                    Assert.Null(inserted);
                    history.PasteEnabled = true;
                    Field<DevComponents.DotNetBar.ButtonItem>(history, "buttonItemInsert").RaiseClick();
                    Assert.Equal("<p>first</p>", inserted);

                    // Copying an entry back puts it on the clipboard without adding it again.
                    Field<DevComponents.DotNetBar.ButtonItem>(history, "buttonItemCopy").RaiseClick();
                    WaitFor(() => list.Items.Count > 2);
                    Assert.Equal("<p>first</p>", Clipboard.GetText());
                    Assert.Equal(2, list.Items.Count);
                }
                finally
                {
                    // A later main window's history would list the text and draw it with that null image.
                    Clipboard.Clear();
                }
            }
        }
    }
}
