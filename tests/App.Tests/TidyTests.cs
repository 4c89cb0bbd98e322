using System;
using System.IO;
using System.Text;
using App.Resources;
using Xunit;

namespace App.Tests
{
    public class TidyTests
    {
        // The build places HTML Tidy's launcher and option list beside the program, as it does here.
        static ResourceCompiler HtmlTidy()
        {
            BlankStringTable.Hook();
            string folder = Ui.TestFolder;
            return new ResourceCompiler(Path.Combine(folder, "tidyhtml.dll"), Path.Combine(folder, "tidyhtml.chm"));
        }

        [Fact]
        public void PageIsCompiledThroughHtmlTidy()
        {
            ResourceCompiler tidy = HtmlTidy();
            tidy.Content = "<html><head><title>t</title></head><body><p>Hello <b>world</body></html>";
            tidy.FileEncoding = new UTF8Encoding(false);
            tidy.Build(false);
            Assert.Contains("<p>Hello <b>world</b></p>", tidy.Result);
            Assert.Contains("missing </b>", tidy.ErrorText);
        }

        [Fact]
        public void ImportedConfigurationExportsOnlyChangedValidValues()
        {
            ResourceCompiler tidy = HtmlTidy();
            tidy.ImportText("wrap: +0072\nvertical-space: sometimes\ndoctype: html5\nunknown: 1\nindent-spaces: 2");
            string exported = tidy.ExportText();
            Assert.Contains("wrap:72;", exported);
            Assert.Contains("doctype:html5;", exported);
            Assert.DoesNotContain("vertical-space", exported);
            Assert.DoesNotContain("indent-spaces", exported);
        }

        [Fact]
        public void AnExportedConfigurationImportsBackUnchanged()
        {
            // The tidy dialog keeps its profile as ExportText's "name:value;" lines and loads them
            // with ImportText; its Save and Open buttons do the same through a file.
            ResourceCompiler tidy = HtmlTidy();
            tidy.ImportText("wrap: 72\ndoctype: html5");
            string exported = tidy.ExportText();
            tidy.ImportText(exported);
            Assert.Equal(exported, tidy.ExportText());

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".conf");
            tidy.ExportFile(file);
            tidy.ImportFile(file);
            File.Delete(file);
            Assert.Equal(exported, tidy.ExportText());
        }
    }
}
