using System;
using System.IO;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Content element that puts the text of a project file (a header, a footer, a snippet) into
    /// the page where the element stands.
    /// </summary>
    public class IncludeEditorControl : ContentInstaller
    {
        private const string FileProperty = "file";

        private readonly GroupBox gbInclude = new GroupBox();
        private readonly TextBox tbFile = new TextBox();

        public IncludeEditorControl()
        {
            tbFile.Dock = DockStyle.Top;
            tbFile.TextChanged += new EventHandler(tbFile_TextChanged);
            gbInclude.Text = ImageResources.strIncludeFileName;
            gbInclude.Dock = DockStyle.Top;
            gbInclude.Height = 48;
            gbInclude.Controls.Add(tbFile);
            Controls.Add(gbInclude);
            gbInclude.BringToFront();
        }

        public override string Key()
        {
            return StringTable.ReadString(22396);
        }

        public override string ElementTypeName()
        {
            return ImageResources.strCeeFileInclude;
        }

        public override void LoadConfiguration()
        {
            tbFile.Text = ContentElement.GetProperty(FileProperty);
        }

        public override void SaveConfiguration()
        {
            ContentElement.UpdateProperty(FileProperty, tbFile.Text);
        }

        /// <summary>The file's text, read below the project folder; empty when there is no such file.</summary>
        public override string Generate(bool xhtml)
        {
            string file = ContentElement.GetProperty(FileProperty);
            if (file == string.Empty)
                return string.Empty;
            string path = Path.Combine(Element.ProjectDirectory, file.Replace('/', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        private void tbFile_TextChanged(object sender, EventArgs e)
        {
            SignalModified();
        }
    }
}
