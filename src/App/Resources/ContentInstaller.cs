using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using branolix.Common;

namespace App.Resources
{
    public class ContentInstaller : branolix.Webarchitect.Content.ContentElementEditor
    {
        public WebsiteProject Element;
        private IContainer m_Components = null;

        public string InstallKey = string.Empty;
        public string ElementName = string.Empty;

        public ContentInstaller()
        {
            this.InitializeComponent();
        }

        public bool InstallPrerequisites(bool ForceOverwrite)
        {
            string key, destinationFolder, DataFolderName, sourceFolder;

            try
            {
                // Destination directory
                key = this.InstallKey; 

                // An empty InstallKey falls back to Key(). The same key names both the source and
                // the destination folder.
                if (key == string.Empty)
                {
                    key = Key();
                }

                // The destination is ProjectDirectory\SkinName\key.
                destinationFolder = Path.Combine(Path.Combine(Element.ProjectDirectory, Element.SkinName), key);
                
                // Source directory
                DataFolderName = Path.Combine(MainForm.ApplicationDirectory, @"Sections\Presentation\Prelipro\Resources\");
                sourceFolder = Path.Combine(DataFolderName, Helper.GetLanguage(true) + "\\" + key);
                // The folder for the current language is tried first and en-us is the fallback.
                // The fallback is not checked, so a missing folder fails in CopyFolder and lands
                // in the catch.
                if (!Directory.Exists(sourceFolder))
                {
                    sourceFolder = Path.Combine(DataFolderName, @"en-us\") + key;
                }

                // Overwrite
                if (ForceOverwrite)
                {
                    // A forced overwrite removes the whole folder so the copy below runs. Without
                    // it, an existing folder is kept as is and true is still returned.
                    if (Directory.Exists(destinationFolder))
                    {
                        Directory.Delete(destinationFolder, true);
                    }
                }

                // Create
                if (!Directory.Exists(destinationFolder))
                {
                    Helper.CopyFolder(sourceFolder, destinationFolder);
                }

                return true; 
            }
            catch (Exception exc)
            {
                // Every failure is shown to the user and reported as false. Nothing is rethrown.
                System.Windows.Forms.MessageBox.Show(ImageResources.strCannotInstallPrerequisites + ": " + exc.Message, ImageResources.strError);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_Components != null)
                {
                    this.m_Components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_Components = new Container();
        }
    }
}
