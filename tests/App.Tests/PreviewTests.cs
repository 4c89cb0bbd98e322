using System;
using System.Drawing;
using System.IO;
using App.Resources;
using branolix.Webarchitect;
using Xunit;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Tests
{
	/// <summary>Snapshots of pages and the user tags dialog.</summary>
	public class PreviewTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "PreviewTests" + Guid.NewGuid().ToString("N"));

		public PreviewTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
			Settings.Default.Reset();
		}

		[Fact]
		public void SnapshotOfAPageIsAThumbnailOfTheRenderedPage()
		{
			string page = Path.Combine(folder, "page.html");
			File.WriteAllText(page, "<html><head><title>Snapshot page</title></head><body>Hello</body></html>");
			Settings.Default.PreviewBrowserEngine = (byte)PreviewBrowserEngine.MozillaGecko;

			using (Bitmap snapshot = BrowserSnapshot.GetSnapshot(page, 74, 56))
			{
				Assert.Equal(new Size(74, 56), snapshot.Size);
				bool drawn = false;
				for (int x = 0; x < 74 && !drawn; x++)
					for (int y = 0; y < 56 && !drawn; y++)
						drawn = snapshot.GetPixel(x, y).GetBrightness() < 0.9f;
				Assert.True(drawn);
			}
		}

		[Fact]
		public void UserTagsAreStoredWhenTheOptionsDialogIsConfirmed()
		{
			using (OptionsDialog dialog = new OptionsDialog())
			{
				dialog.Show();
				dialog.tagsBox.Text = "<b>\r\n<em>";
				dialog.okButton.PerformClick();
			}
			Assert.Equal("<b>\r\n<em>", Settings.Default.UserTags);
		}

		[Fact]
		public void CancelledOptionsDialogKeepsTheUserTags()
		{
			Settings.Default.UserTags = "<b>";
			using (OptionsDialog dialog = new OptionsDialog())
			{
				dialog.Show();
				dialog.tagsBox.Text = "<i>";
				dialog.cancelButton.PerformClick();
			}
			Assert.Equal("<b>", Settings.Default.UserTags);
		}
	}
}
