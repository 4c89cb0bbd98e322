/*
 * Copies template folders shipped in the application directory into the per-user data directory,
 * then reads each data-directory template's XML description and adds one button per template to a
 * gallery container, grouped by a group value from that XML. LoadGalleryTemplates clears the
 * container, makes sure both directories exist, copies only the subfolders missing from the data
 * directory, and hands the data directory's subfolders to fillTemplateMenues. The container is
 * kept in the static field tb, so the click handler only works after a load has run. A template is
 * skipped if its type attribute does not match or its name is already listed, and a template whose
 * file fails to read produces an error dialog while the loop moves on.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common;
using branolix.Common.Gui;
using System.Drawing;

namespace App.Resources
{
    /// <summary>
    /// helper class for generating template gallery control entries
    /// </summary>
    public static class GalleryTemplateLoader
    {
        /// <summary>
        /// Set on every load and read by btnItm_Click, so a later load with another container
        /// changes where clicks are looked up.
        /// </summary>
        static GalleryContainer tb;

        /// <summary>
        /// set up the template-browse-controls and the predefs folder structure<br/>
        /// entries in the template data file (xml) are grouped by their group values
        /// </summary>
        /// <param name="tb">the gallery control to add the templates to</param>
        public static void LoadGalleryTemplates(GalleryContainer tb)
        {
            string workingFileFolder;
            string predefsFolder = string.Empty;
            string[] folders, subFolders =new string[0];
            int i;
            string subDirName;
            try
	        {	    
		        GalleryTemplateLoader.tb=tb;
                // Clearing both lists makes a repeated call rebuild the gallery instead of
                // appending, and it means the duplicate-name check only sees items added during
                // this run.
                tb.SubItems.Clear();
                tb.GalleryGroups.Clear();

                // Both paths add the same string-table suffix to different base directories, so
                // the data directory mirrors the application directory's layout.
                workingFileFolder = MainForm.ApplicationDirectory + StringTable.ReadString(245607);
                predefsFolder = MainForm.AppDataDirectory + StringTable.ReadString(245607);
                folders =new string[0];
                subFolders = new string[0];
                try
                {
                    // A folder that had to be created here is empty, so the copy loop below finds
                    // nothing to copy.
                    if (!Directory.Exists(workingFileFolder))
                    {
                        DirectoryInfo workingFileFolders = Directory.CreateDirectory(workingFileFolder);
                    }

                    // Any exception from here on, including one rethrown by fillTemplateMenues,
                    // ends in the empty catch below, so the gallery can stay empty without any
                    // message.
                    try
                    {
                        if (!Directory.Exists(predefsFolder))
                        {
                            DirectoryInfo predefsFolders = Directory.CreateDirectory(predefsFolder);
                        }

                        folders = Directory.GetDirectories(workingFileFolder);

                        for (i = 0; i < folders.Length; i++)
                        {
                            // Maps each application subfolder to a same-named one under the data
                            // directory, for example appFolder/X to predefsFolder/X. It is copied
                            // only if missing, so a folder already in the data directory is left
                            // as it is.
                            subDirName = Path.Combine(predefsFolder, Path.GetFileName(folders[i]));
                            if (!Directory.Exists(subDirName))
                            {
                                Helper.CopyFolder(folders[i], subDirName);
                            }
                        }

                        // The gallery is filled from the data directory, so templates that exist
                        // only there are listed as well.
                        subFolders = Directory.GetDirectories(predefsFolder);
                        fillTemplateMenues(tb, subFolders);
                    }
                    catch { /* no folders found, nothing to do */ }

                }
                catch { /* no folder found, nothing to do */ }
	        }
	        catch (Exception)
	        {
		        throw;
	        }
        }

        /// <summary>
        /// Each folder gets its own try block, so a broken template shows one dialog and the
        /// remaining folders are still processed.
        /// </summary>
        static void fillTemplateMenues(GalleryContainer tb, string[] subFolders)
        {
            string ctName;
            GalleryGroup gg = null;
            ButtonItem btnItm = null;
            bool foundItem;
            string rootDir = null, xmlFilePath;
            XmlDocument xmlLayout;
            XmlNode xmlElementSlide;
            Image img, img1, img2;
            Graphics g;
            Exception ex;

            try
            {
                gg = null;
                btnItm = null;
                foundItem = false;

                foreach (string dir in subFolders)
                {
                    rootDir = dir;
                    try
                    {
                        xmlFilePath = rootDir + StringTable.ReadString(245628);
                        if (File.Exists(xmlFilePath))
                        {
                            xmlLayout = new XmlDocument();
                            // With no resolver, Load does not fetch external DTDs or entities that
                            // the file references.
                            xmlLayout.XmlResolver = null;
                            xmlLayout.Load(xmlFilePath);
                            xmlElementSlide = xmlLayout.SelectSingleNode(StringTable.ReadString(245659));
                            
                            // A missing attribute makes Value throw, which leads to the error
                            // dialog; a present but different value skips the folder silently.
                            string xmlTypes = xmlLayout.DocumentElement.Attributes[StringTable.ReadString(35649)].Value;
                            if (xmlTypes != StringTable.ReadString(77944))
                                continue;

                            // Each of these lookups expects its child node to exist; a missing
                            // node throws and sends this folder to the error dialog.
                            ctName = xmlElementSlide.SelectSingleNode(StringTable.ReadString(20590)).InnerText;

                            string predefsDesignPath = xmlFilePath;
                            string predefsDesignPathGroup = xmlElementSlide.SelectSingleNode(StringTable.ReadString(89357)).InnerText;
                            string templateCtDescription = xmlElementSlide.SelectSingleNode(StringTable.ReadString(73593)).InnerText;
                            string templateCtResourcesFolderName = xmlElementSlide.SelectSingleNode(StringTable.ReadString(245712)).InnerText;
                            string templateCtIconName = xmlElementSlide.SelectSingleNode(StringTable.ReadString(245731)).InnerText;

                            foundItem = false;
                            // Matching is by displayed name, so when two folders declare the same
                            // name, only the one met first in directory order is added.
                            foreach (BaseItem item in tb.SubItems)
                            {
                                if ((item as BaseItem).Text == ctName)
                                    foundItem = true;
                            }
                            if (foundItem) continue; //dont add this template as its already in the list

                            //find group 
                            gg = getTBGroup(tb, predefsDesignPathGroup);
                            // Groups are reused by exact text, so templates with equal group
                            // values end up together.
                            if (gg == null)
                            {
                                //add new group
                                gg = new GalleryGroup();
                                gg.Text = predefsDesignPathGroup;
                                int i = tb.GalleryGroups.Add(gg);
                            }

                            //Item erstellen & fertigmachen
                            btnItm = new ButtonItem();
                            btnItm.Text = ctName;
                            // The tooltip joins name, group, description and resources folder
                            // name, using string-table separators.
                            btnItm.Tooltip = ctName + StringTable.ReadString(125714) + predefsDesignPathGroup + StringTable.ReadString(245750) + templateCtDescription + StringTable.ReadString(36527) + templateCtResourcesFolderName;
                            // The Tag holds the XML file path, which btnItm_Click uses to identify
                            // the item.
                            btnItm.Tag = predefsDesignPath;
                            // Every button gets the same option group name, which together with
                            // AutoCheckOnClick lets a click check the button.
                            btnItm.OptionGroup = StringTable.ReadString(245757);
                            btnItm.CanCustomize = false;
                            btnItm.AutoCheckOnClick = true;
                            btnItm.Click += new EventHandler(btnItm_Click);

                            //icon
                            if (!Path.IsPathRooted(templateCtIconName))
                            {
                                // A relative icon name is resolved against the template's own
                                // folder.
                                templateCtIconName = rootDir + StringTable.ReadString(20669) + templateCtIconName;
                            }

                            if(File.Exists(templateCtIconName))
                            {
                                img=new Bitmap(templateCtIconName);
                                // Scales the icon to 74 by 56 and draws it at offset (6, 4), so it
                                // covers x 6 to 80 and y 4 to 60 of the blank background.
                                img1=img.GetThumbnailImage(74, 56, null, IntPtr.Zero);
                                img2 = ImageResources.gallery_item_blank;

                                g=Graphics.FromImage(img2);
                                g.DrawImage(img1,6,4, 74,56);
                                // The graphics object is released before the images that were
                                // drawn.
                                g.Dispose();
                                img1.Dispose();
                                img.Dispose();
                                btnItm.Image = img2;
                            }
                            else
                            {
                                btnItm.Image = ImageResources.gallery_item_blank;
                            }

                            //add this item
                            int adsub = tb.SubItems.Add(btnItm);
                            gg.Items.Add(btnItm);
                        }
                    }
                    catch (Exception ex1)
                    {
                        ex=ex1;
                        // The message names the failing folder, and then the loop continues with
                        // the next folder.
                        DialogResult tdRes = TaskDialog.MessageBox(ImageResources.strError, string.Format(ImageResources.strErrorLoadTemplate, rootDir), ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                    }
                }
            }
            catch (Exception)
	        {
		        throw;
	        }
        }

        /// <summary>
        /// Walks tb's items and checks the first one whose Tag, the template file path, equals the
        /// sender's Tag.
        /// </summary>
        static void btnItm_Click(object sender, EventArgs e)
        {

            try
            {
                foreach (ButtonItem bi in tb.SubItems)
                {
                    // Both sides are cast to string, so == compares the path text and not the
                    // object references.
                    if ((string) bi.Tag == (string)(sender as ButtonItem).Tag)
                    {
                        bi.Checked = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Does a linear, case-sensitive search by group text, so "Basic" and "basic" are different
        /// groups; null tells the caller to create a new group.
        /// </summary>
        private static GalleryGroup getTBGroup(GalleryContainer tb, string rolle)
        {

            try
            {
                foreach (GalleryGroup gg in tb.GalleryGroups)
                {
                    if (gg.Text == rolle)
                    {
                        return gg;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
