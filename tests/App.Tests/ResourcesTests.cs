using System.Drawing;
using App.Resources;
using Xunit;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ImageResourcesReadsStringsAndImagesByPlainName()
        {
            // A format string keeps the placeholder its caller fills (ToggleState's line count label).
            Assert.Equal("Lines: 12", string.Format(ImageResources.strLineNumberLabel, 12));
            using (Bitmap image = ImageResources.add21)
                Assert.Equal(new Size(16, 16), image.Size);
            using (Icon icon = ImageResources.application_icon)
                Assert.Equal(16, icon.Width);
        }

        [Fact]
        public void SettingsSurviveSaveAndReload()
        {
            Settings settings = Settings.Default;
            settings.SelectedDictionary = "en_US";
            settings.EditorFont = new Font(FontFamily.GenericMonospace, 12f);
            settings.MergeLangBgCss = Color.FromArgb(250, 240, 230);
            settings.FileExtSyntaxSchemes.Add(".tpl:Html");
            // Page setup's OK stores a PageSettings: landscape, 20 mm margins.
            System.Drawing.Printing.PageSettings page = new System.Drawing.Printing.PageSettings { Landscape = true, Margins = new System.Drawing.Printing.Margins(79, 79, 79, 79) };
            settings.PrintSettings = page;
            settings.Save();

            settings.SelectedDictionary = "changed";
            settings.FileExtSyntaxSchemes.Clear();
            settings.Reload();
            try
            {
                Assert.Equal("en_US", settings.SelectedDictionary);
                Assert.Equal(12f, settings.EditorFont.Size);
                Assert.Equal(Color.FromArgb(250, 240, 230).ToArgb(), settings.MergeLangBgCss.ToArgb());
                Assert.Equal(new[] { ".tpl:Html" }, System.Linq.Enumerable.Cast<string>(settings.FileExtSyntaxSchemes));
                // With no printer its getters throw; its text shows orientation and margins.
                Assert.Equal(page.ToString(), settings.PrintSettings.ToString());
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void DefaultsSurviveUpgradeSaveAndReload()
        {
            // A new user: the settings provider's user.config is removed (its path is known once the
            // settings are read). Then the start upgrades, as CallUpgrade asks, and Exit saves.
            Settings settings = Settings.Default;
            Assert.NotNull(settings.IndexFilename);
            System.IO.File.Delete((string)typeof(System.Configuration.LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
                .GetProperty("UserLocalFullPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
            settings.Upgrade();
            settings.CallUpgrade = false;
            settings.Save();
            settings.Reload();
            try
            {
                Assert.Equal("https://validator.w3.org/check", settings.W3CMarkupValidatorUrl);
                Assert.True(settings.AutoCompleteEndTags);
                Assert.Equal(5, settings.AutoSaveFilesInterval);
            }
            finally
            {
                settings.Reset();
            }
        }
    }
}
