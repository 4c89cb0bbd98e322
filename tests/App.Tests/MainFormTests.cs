using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using DevComponents.DotNetBar;
using Xunit;

namespace App.Tests
{
	public class MainFormTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "MainFormTests" + Guid.NewGuid().ToString("N"));
		private static readonly FieldInfo LicenseInstance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);

		public MainFormTests()
		{
			// A fresh licence store: the first start is a trial, as on a new machine.
			LicenseInstance.SetValue(null, new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now));
		}

		public void Dispose()
		{
			LicenseInstance.SetValue(null, null);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		[Fact]
		public void MainWindowOpensAsATrialWithRibbonAndPanels()
		{
			BlankStringTable.Hook();
			MainForm form = new MainForm(new string[0]);
			try
			{
				form.Show();
				Application.DoEvents();

				Assert.Equal(LicenseState.Trial, LicenseManager.Instance.State);
				Assert.True(form.Ribbon.Visible);
				Assert.NotNull(form.Ribbon.SelectedRibbonTabItem);
				Assert.True(form.Ribbon.Items.Count > 5);
				Assert.True(form.FileTree.Visible);
				Assert.Same(form, form.FileTree.FindForm());
			}
			finally
			{
				form.Close();
				form.Dispose();
			}
		}
	}
}
