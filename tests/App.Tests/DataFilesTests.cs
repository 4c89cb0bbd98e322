using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace App.Tests
{
    // The data files the build places beside the program, each read by its own reader.
    public class DataFilesTests
    {
        static string Shipped(string name)
        {
            return Path.Combine(Ui.TestFolder, name);
        }

        [Fact]
        public void CssTidyOptionsLoadIntoTheTidyDialogsList()
        {
            BlankStringTable.Hook();
            var tidy = new ResourceBuilder(Shipped("csstidy.dll"), Shipped("csstidy.chm"));
            tidy.ImportText("template: highest\nsilent: true");
            Assert.Equal("template:highest;" + Environment.NewLine, tidy.ExportText());
        }

        [Fact]
        public void HtmlElementListLoadsOneElementALine()
        {
            var form = (ListEditorForm)FormatterServices.GetUninitializedObject(typeof(ListEditorForm));
            var list = new ListBox();
            typeof(ListEditorForm).GetMethod("LoadListFromFile", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { list, Shipped(Path.Combine("Lib", "html_elements.txt")) });
            Assert.Equal("a", list.Items[0]);
            Assert.Equal("ul", list.Items[list.Items.Count - 1]);
        }
    }
}
