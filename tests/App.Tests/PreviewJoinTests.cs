using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using branolix.LicenseManager;
using Xunit;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Tests
{
	/// <summary>
	/// The external browsers and the About page (DictionarySettingsControl and AboutControl come
	/// into the build with MainForm, EditorFormBase and the colour pickers).
	/// </summary>
	public class PreviewJoinTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "PreviewJoinTests" + Guid.NewGuid().ToString("N"));
		private readonly string browsersXml;

		public PreviewJoinTests()
		{
			BlankStringTable.Hook();
			browsersXml = Path.Combine(MainForm.ApplicationDirectory, "Browsers.xml");
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			File.Delete(browsersXml);
			Directory.Delete(folder, true);
			Settings.Default.Reset();
		}

		/// <summary>A "browser": a script that writes its arguments to a file beside it.</summary>
		private string Browser(string name)
		{
			string script = Path.Combine(folder, name);
			File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			return script;
		}

		[Fact]
		public void ExternalBrowsersAreReadFromBrowsersXmlQuotedWithTheirArgument()
		{
			string first = Browser("first browser.sh");
			string second = Browser("second.sh");
			File.WriteAllText(browsersXml, "<Browsers><Browser argument=\"--new-window {0}\">" + first + "</Browser>"
				+ "<Browser>" + Path.Combine(folder, "missing.sh") + "</Browser><Browser> " + second + " </Browser></Browsers>");

			Assert.Equal(2, DictionarySettingsControl.LoadExternalBrowsers());
			Assert.Equal("\"" + first + "\" --new-window {0}", Settings.Default.ExtBrowser1);
			Assert.Equal("\"" + second + "\"", Settings.Default.ExtBrowser2);
		}

		[Fact]
		public void WithoutBrowsersXmlNoBrowserSettingIsTouched()
		{
			Settings.Default.ExtBrowser1 = "kept";
			Assert.Equal(0, DictionarySettingsControl.LoadExternalBrowsers());
			Assert.Equal("kept", Settings.Default.ExtBrowser1);
		}

		[Fact]
		public void ABrowserSettingIsSplitIntoItsPathAndItsQuotedArguments()
		{
			MainForm form = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
			string[] command = (string[])typeof(MainForm).GetMethod("SplitCommandLine", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form, new object[] { "\"/opt/b/browser\" \"{0}\" --profile /opt/b/browser" });
			Assert.Equal(new[] { "/opt/b/browser", "\"{0}\" --profile /opt/b/browser" }, command);
		}

		[Fact]
		public void AboutPageShowsTheTrial()
		{
			LicenseManager license = new LicenseManager(Path.Combine(folder, "license.dat"), "http://localhost:1/", () => DateTime.Now);
			license.TrialPeriodLength = 14;
			license.StartSession(BuildDateAttribute.GetAssemblyBuildDate());
			FieldInfo instance = typeof(LicenseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
			object previous = instance.GetValue(null);
			instance.SetValue(null, license);
			try
			{
				using (AboutControl about = new AboutControl())
				{
					about.RefreshLicenseInfo();
					Label licenceLabel = (Label)typeof(AboutControl).GetField("labelX5", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(about);
					Assert.Contains(ImageResources.strTrial + ImageResources.strLicense, licenceLabel.Text);
				}
			}
			finally
			{
				instance.SetValue(null, previous);
			}
		}
	}
}
