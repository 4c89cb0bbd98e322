/*
 * Provides a WinForms editor for an image content element: it shows a list of project-relative
 * image paths together with size, link and wrapping options, and keeps them as string properties
 * on ContentElement. LoadConfiguration fills the controls from those properties and
 * SaveConfiguration writes them back under the same names and encodings, so the two methods must
 * change together. Control events mostly call SignalModified, and nothing is stored until
 * SaveConfiguration runs. Adding images can copy files from outside the project into a folder the
 * user picks. CreateThumbnail is a standalone static helper that scales an image file to fit given
 * bounds, and GenerateHeadCode emits document.write script only for wrap mode 3.
 */
namespace App.Resources
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;
    using branolix.Common.Gui;
    using DevComponents.AdvTree;
    using System.Collections.Generic;
    using Exception = System.Exception;

    /// <summary>
    /// Editor for image content elements.
    /// </summary>
    public class ImageElementEditor : ContentInstaller
    {
        /// <summary>
        /// Container disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbImage;
        /// <summary>
        /// Holds project-relative image paths; the list order is the order saved into the
        /// "imagePaths" property, and MultiExtended selection lets the move and delete helpers act
        /// on several entries.
        /// </summary>
        private System.Windows.Forms.ListBox lbImages;
        private System.Windows.Forms.Label lblImages;
        private System.Windows.Forms.Label lblMaxImages;
        /// <summary>
        /// Its selected index, not its text, is stored in the "target" property, so the order of
        /// its four resource items matters.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTarget;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.GroupBox gbWrap;
        private System.Windows.Forms.RadioButton rbWrapScript;
        private System.Windows.Forms.RadioButton rbWrapLink;
        private System.Windows.Forms.RadioButton rbWrapAnchor;
        private System.Windows.Forms.RadioButton rbNoWrap;
        private System.Windows.Forms.Label lblMaxWidth;
        private System.Windows.Forms.Label lblMaxHeight;
        private System.Windows.Forms.NumericUpDown nudMaxWidth;
        private System.Windows.Forms.NumericUpDown nudMaxHeight;
        /// <summary>
        /// The designer sets its minimum and initial value to 1, and LoadConfiguration also falls
        /// back to 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudMaxImages;
        private System.Windows.Forms.TextBox tbAnchorTitle;
        private System.Windows.Forms.TextBox tbAltText;
        private System.Windows.Forms.Label lblAnchorTitle;
        private System.Windows.Forms.Label lblAltText;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox tbUrl;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnApplyPrerequisites;
        private System.Windows.Forms.OpenFileDialog ofdImages;
        private System.Windows.Forms.Button btnChooseThumbnailFolder;
        private System.Windows.Forms.Label lblThumbnailFolder;
        /// <summary>
        /// Read-only in the designer; its text is stored in the "cssClass" property, which
        /// nudMaxSize_ValueChanged checks before allowing non-zero sizes.
        /// </summary>
        private System.Windows.Forms.TextBox tbThumbnailFolder;
        private System.Windows.Forms.Button btnChooseLink;

        /// <summary>
        /// The combo box items are added in InitializeComponent, so selecting index 0 only works
        /// after that call.
        /// </summary>
        public ImageElementEditor()
        {
            // This call is required by the V5.40 Windows Form Designer.
            this.InitializeComponent();

            // select the first comboBox item
            this.cbTarget.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets the CE key
        /// </summary>
        /// <returns>ContentElement.Image</returns>
        public override string Key()
        {
            // Fixed key string that identifies this element type.
            return "ContentElement.Image";
        }

        /// <summary>
        /// Gets the displayed name
        /// </summary>
        public override string ElementTypeName()
        {
            // Localized display name taken from the resource class.
            return ImageResources.strCeeImage;
        }

        /// <summary>
        /// Resizes the given image and preserves the aspect ratio.
        /// </summary>
        public static Bitmap CreateThumbnail(string originalImagePath, int destinationWidth, int destinationHeight)
        {
            Image originalImage = null;
            int destinationX = 0;
            int destinationY = 0;
            Bitmap destinationBitmap = null;
            Graphics destinationGraphics = null;

            // Any failure to load the file, such as a missing file or an unsupported format, makes
            // the method return null instead of throwing.
            try
            {
                // load the image from file
                originalImage = Image.FromFile(originalImagePath);
            }
            catch
            {
                return null;
            }

            // A zero bound means "not limited". Example with an 800x600 original and width 200,
            // height 0: the ratio 800/200 = 4 gives a height of 600/4 = 150, so the result is
            // 200x150.
            if (destinationWidth > 0 && destinationHeight == 0)
            {
                // use destinationWidth as base value
                destinationX = destinationWidth;
                destinationY = (int)(System.Math.Round((double)((double)originalImage.Height / ((double)originalImage.Width / (double)destinationWidth))));
            }
            else if (destinationWidth == 0 && destinationHeight > 0)
            {
                // use destinationHeight as base value
                destinationY = destinationHeight;
                // Example with an 800x600 original and height 150, width 0: 600/150 = 4, so the
                // width is 800/4 = 200.
                destinationX = (int)(System.Math.Round((double)(originalImage.Width / ((double)originalImage.Height / (double)destinationHeight))));
            }
            else
            {
                //set destinationWidth as base value and check if height is ok
                destinationX = destinationWidth;
                // With both bounds set, the image is first scaled to the width and then, if it is
                // too tall, to the height. For 800x600 into 200x100, the width pass gives 150 >
                // 100, so the height pass gives 800/(600/100) = 133.33, rounded to 133, and the
                // result is 133x100.
                destinationY = (int)(System.Math.Round((double)(originalImage.Height / ((double)originalImage.Width / (double)destinationWidth))));
                if (destinationY > destinationHeight)
                {
                    // use destinationHeight as base value
                    destinationY = destinationHeight;
                    destinationX = (int)(System.Math.Round((double)(originalImage.Width / ((double)originalImage.Height / (double)destinationHeight))));
                }
            }

            // create a new Bitmap and load the original image into it
            destinationBitmap = new Bitmap(originalImage, new Size(destinationX, destinationY));
            // create the destinationGraphics object and set the quality
            destinationGraphics = Graphics.FromImage(destinationBitmap);

            // The Bitmap constructor above already resizes the image; the high-quality settings
            // apply to the second draw of the original over the whole new bitmap.
            try
            {
                destinationGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                destinationGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                destinationGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                //draw the original image into the destinationBitmap with new sizes
                destinationGraphics.DrawImage(originalImage, 0, 0, destinationBitmap.Width, destinationBitmap.Height);
            }
            finally
            {
                // The Graphics and the source image are disposed here; the returned bitmap belongs
                // to the caller, who must dispose it.
                destinationGraphics.Dispose();
                // The returned bitmap does not depend on originalImage, so the source file handle
                // can be released here.
                originalImage.Dispose();
            }

            // return the resized Bitmap object
            return destinationBitmap;
        }

        /// <summary>
        /// Generates the head code.
        /// </summary>
        public override string GenerateHeadCode(bool xhtml)
        {
            string elementPath = null;
            string headCode = null;

            // Script output is produced only when the stored wrap mode is 3 (the script radio
            // button); each other mode yields an empty string.
            if ((int)ContentElement.GetProperty("wrapContentType", 0) == 3)
            {
                // Builds "/" + prefix + "/" and joins the element name onto it; every
                // document.write line below starts with this path.
                elementPath = "/" + ContentSigner.Prefix + "/";
                elementPath = ContentSigner.CombinePath(elementPath, ElementName);

                headCode = "document.write('" + elementPath + "<div>');" + System.Environment.NewLine;
                headCode = headCode + "document.write('" + elementPath + "<a>');" + System.Environment.NewLine;
                headCode = headCode + "document.write('" + elementPath + "<img />');" + System.Environment.NewLine;
                headCode = headCode + "document.write('" + elementPath + "</a>');" + System.Environment.NewLine;
                headCode = headCode + "document.write('</div>" + elementPath + "');";

                return headCode;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        public override void SaveConfiguration()
        {
            // combine all imagepaths of the listbox to a string
            // and save it in the imagePath property
            string imPaths = string.Empty;
            // Joins the entries with ";" and trims the trailing separator, so "/a.png" and
            // "/b.png" become "/a.png;/b.png", and an empty list gives an empty string.
            foreach (string path in this.lbImages.Items)
            {
                imPaths = imPaths + path + ";";
            }
            this.ContentElement.UpdateProperty("imagePaths", imPaths.TrimEnd(";".ToCharArray()));

            // NumericUpDown values are decimals, and they are stored as their ToString form;
            // LoadConfiguration reads them back as ints.
            this.ContentElement.UpdateProperty("maxHeight", nudMaxHeight.Value.ToString());
            this.ContentElement.UpdateProperty("maxWidth", nudMaxWidth.Value.ToString());
            this.ContentElement.UpdateProperty("maxImages", nudMaxImages.Value.ToString());
            this.ContentElement.UpdateProperty("altTag", tbAltText.Text);
            this.ContentElement.UpdateProperty("anchorTitle", tbAnchorTitle.Text);
            this.ContentElement.UpdateProperty("url", tbUrl.Text);
            this.ContentElement.UpdateProperty("target", cbTarget.SelectedIndex.ToString());

            // Radio buttons map to 0 none, 1 anchor, 2 link and 3 script; LoadConfiguration's
            // switch uses the same numbers.
            int wrapContentType = 0;
            if (rbWrapAnchor.Checked == true)
            {
                wrapContentType = 1;
            }
            else if (rbWrapLink.Checked == true)
            {
                // In script mode the prerequisites are installed with false before the mode is
                // stored.
                wrapContentType = 2;
            }
            else if (rbWrapScript.Checked == true)
            {
                // write image using js
                wrapContentType = 3;

                // we need the updated prerequisites for this
                bool prereqChanged = this.InstallPrerequisites(false);
            }

            this.ContentElement.UpdateProperty("wrapContentType", wrapContentType.ToString());
            // The thumbnail folder text is stored under the "cssClass" name, which
            // nudMaxSize_ValueChanged reads.
            this.ContentElement.UpdateProperty("cssClass", tbThumbnailFolder.Text);
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        public override void LoadConfiguration()
        {
            // parse the properties
            string[] arrImgPath = null;
            // The list entries are appended to what lbImages already holds, and RemoveEmptyEntries
            // makes an empty stored string produce no entries.
            int targetType = 0;

            // split the imagepath storage to the listbox entries
            arrImgPath = this.ContentElement.GetProperty("imagePaths").Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            this.lbImages.Items.AddRange(arrImgPath);

            // The second argument is the value used when the property is absent. Setting these
            // values raises nudMaxSize_ValueChanged, which checks the stored cssClass property.
            this.nudMaxHeight.Value = (int)this.ContentElement.GetProperty("maxHeight", 0);
            this.nudMaxWidth.Value = (int)this.ContentElement.GetProperty("maxWidth", 0);
            this.nudMaxImages.Value = (int)this.ContentElement.GetProperty("maxImages", 1);
            this.tbAltText.Text = this.ContentElement.GetProperty("altTag");
            this.tbAnchorTitle.Text = this.ContentElement.GetProperty("anchorTitle");
            this.tbUrl.Text = this.ContentElement.GetProperty("url");
            // Reads back the index written by SaveConfiguration, so it must lie within the four
            // combo box items.
            this.cbTarget.SelectedIndex = (int)this.ContentElement.GetProperty("target", 0);

            targetType = (int)this.ContentElement.GetProperty("wrapContentType", 0);
            // A value outside 0 to 3 checks no button here, leaving the current radio state, which
            // the designer starts on rbNoWrap.
            switch (targetType)
            {
                case 0:
                    this.rbNoWrap.Checked = true;
                    break;
                case 1:
                    this.rbWrapAnchor.Checked = true;
                    break;
                case 2:
                    this.rbWrapLink.Checked = true;
                    break;
                case 3:
                    this.rbWrapScript.Checked = true;
                    break;
            }

            // Set last; the size check in nudMaxSize_ValueChanged reads the stored property, not
            // this text box.
            this.tbThumbnailFolder.Text = this.ContentElement.GetProperty("cssClass");
        }

        /// <summary>
        /// Init the CE localization
        /// </summary>
        public override void Init()
        {
            // Sets the key under which this element's localizations are installed.
            this.InstallKey = "ce_image_locs";
        }

        /// <summary>
        /// Deletes the selected entries.-Event
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // The empty-selection check keeps a click with nothing selected from marking the
            // element modified.
            if (this.lbImages.SelectedItems.Count > 0)
            {
                DeleteSelectedItems(this.lbImages);
                this.SignalModified();
            }
        }

        /// <summary>
        /// Adds entries to the listbox.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Several files can be picked because the dialog has Multiselect set.
            string str = null;
            string relPath = null;
            Node objNode = null;
            string newPath = null;
            Exception fileCopyException = null;

            ofdImages.InitialDirectory = ContentSigner.ProjectPath;


            DialogResult result = ofdImages.ShowDialog(this);
            if (result == DialogResult.OK)
            {

                foreach (string file in ofdImages.FileNames)
                {
                    str = file;
                    // Files under the project path (compared case-insensitively) are listed
                    // directly. Their relative path gets its slashes corrected and a leading "/",
                    // so a project file in img\a.png is listed with a leading "/" before the img
                    // folder.
                    if (str.ToLower().StartsWith(ContentSigner.ProjectPath.ToLower()))
                    {
                        // it's a path within the project path
                        relPath = branolix.Common.Helper.EvaluateRelativePath(ContentSigner.ProjectPath, str);
                        relPath = branolix.Common.Helper.CorrectSlashes(relPath, true);
                        if (!relPath.StartsWith("/"))
                        {
                            relPath = "/" + relPath;
                        }

                        int index1 = this.lbImages.Items.Add(relPath);
                    }
                    else
                    {
                        // out of project path
                        if (MessageBox.Show(this, ImageResources.strImportImage, ImageResources.strImportImageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // import it to our project folder
                            objNode = new Node();
                            if (FolderPickerForm.PickFolder(ContentSigner.MainForm, ref objNode, ContentSigner.MainForm))
                            {
                                try
                                {
                                    // The leading and trailing "/" are trimmed so that
                                    // Path.Combine below does not treat this part as rooted and
                                    // drop ProjectPath.
                                    newPath = Path.Combine(ContentSigner.GetPathOfNode(objNode), Path.GetFileName(str)).Trim("/".ToCharArray());
                                    newPath = Path.Combine(ContentSigner.ProjectPath, newPath);

                                    // copy the file into the project folder
                                    File.Copy(str, newPath);

                                    bool success = ContentSigner.AddFileToProject(newPath);

                                    // get the relpath to add it to the listbox
                                    newPath = branolix.Common.Helper.EvaluateRelativePath(ContentSigner.ProjectPath, newPath);
                                    newPath = branolix.Common.Helper.CorrectSlashes(newPath, true);
                                    if (!newPath.StartsWith("/"))
                                    {
                                        newPath = "/" + newPath;
                                    }

                                    int index2 = this.lbImages.Items.Add(newPath);
                                }
                                catch (Exception exc)
                                {
                                    // After an error the method returns at once: the remaining
                                    // files are not processed and SignalModified is not called,
                                    // although entries added earlier in this loop stay in the
                                    // list.
                                    fileCopyException = exc;
                                    DialogResult fileImportResult = TaskDialog.MessageBox(this,
                                        Application.ProductName,
                                        ImageResources.strErrorImageImport,
                                        fileCopyException.Message,
                                        eTaskDialogButtons.OK,
                                        eSysIcons.Error);
                                    return;
                                }
                            }
                        }
                    }

                }
                // Reached after every file was handled without error, even if the user declined
                // every import.
                this.SignalModified();
            }
        }


        /// <summary>
        /// Moves the selected entries up.-Event
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            // Same empty-selection guard as btnDelete_Click; the move helper checks it again.
            if (this.lbImages.SelectedItems.Count > 0)
            {
                MoveSelectedItemsUp(this.lbImages);
                this.SignalModified();
            }
        }

        /// <summary>
        /// Moves the selected entries down.-Event
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            // Same pattern as btnUp_Click, moving toward the end of the list.
            if (this.lbImages.SelectedItems.Count > 0)
            {
                MoveSelectedItemsDown(this.lbImages);
                this.SignalModified();
            }
        }

        /// <summary>
        /// Changes one item with the next item above.
        /// </summary>
        private void MoveSelectedItemsUp(System.Windows.Forms.ListBox olb)
        {
            // BeginUpdate and EndUpdate around the loop suppress repainting while items are
            // removed and reinserted.
            ListBox.SelectedIndexCollection objSelection = null;
            int intCount = 0;
            object objTemp = null;

            if (olb.SelectedItems.Count > 0)
            {
                olb.BeginUpdate();
                objSelection = olb.SelectedIndices;
                // Visits indices top to bottom, moves each selected item other than the one at
                // index 0 one place up, and reselects it at its new index.
                for (intCount = 0; intCount <= olb.Items.Count - 1; intCount++)
                {
                    if (objSelection.Contains(intCount))
                    {
                        if (intCount > 0)
                        {
                            objTemp = olb.Items[intCount];
                            olb.Items.RemoveAt(intCount);
                            olb.Items.Insert(intCount - 1, objTemp);
                            olb.SetSelected(intCount - 1, true);
                        }
                    }
                }
                olb.EndUpdate();
            }
        }

        /// <summary>
        /// Changes one item with the next item underneath.
        /// </summary>
        private void MoveSelectedItemsDown(System.Windows.Forms.ListBox olb)
        {
            ListBox.SelectedIndexCollection objSelection = null;
            int intCount = 0;
            object objTemp = null;

            if (olb.SelectedItems.Count > 0)
            {
                olb.BeginUpdate();
                objSelection = olb.SelectedIndices;
                // Mirrors MoveSelectedItemsUp: indices are visited bottom to top, and the last
                // item cannot move further down.
                for (intCount = olb.Items.Count - 1; intCount >= 0; intCount--)
                {
                    if (objSelection.Contains(intCount))
                    {
                        if (intCount < olb.Items.Count - 1)
                        {
                            objTemp = olb.Items[intCount];
                            olb.Items.RemoveAt(intCount);
                            olb.Items.Insert(intCount + 1, objTemp);
                            olb.SetSelected(intCount + 1, true);
                        }
                    }
                }
                olb.EndUpdate();
            }
        }

        /// <summary>
        /// Deletes the selected item/-s of the listbox.
        /// </summary>
        private void DeleteSelectedItems(System.Windows.Forms.ListBox olb)
        {
            ListBox.SelectedIndexCollection objSelection = null;
            int intCount = 0;

            if (olb.SelectedItems.Count > 0)
            {
                olb.BeginUpdate();
                objSelection = olb.SelectedIndices;
                // Walking from the end means each removal only shifts items that have already been
                // checked. The first index tested, Items.Count, lies past the end and is never
                // selected.
                for (intCount = olb.Items.Count; intCount >= 0; intCount--)
                {
                    if (objSelection.Contains(intCount))
                    {
                        olb.Items.RemoveAt(intCount);
                    }
                }
                olb.EndUpdate();
            }
        }

        /// <summary>
        /// Defines, if configuration changed
        /// </summary>
        private void Control_Changed(object sender, System.EventArgs e)
        {
            // Shared handler for text, radio, combo and image-count changes; it only flags the
            // element as modified.
            this.SignalModified();
        }

        /// <summary>
        /// Chooses the thumbnail folder.-Event
        /// </summary>
        private void btnChooseThumbnailFolder_Click(object sender, System.EventArgs e)
        {
            Node objNode = null;

            objNode = new Node();
            if (FolderPickerForm.PickFolder(ContentSigner.MainForm, ref objNode, ContentSigner.MainForm))
            {
                // Stores the picked folder with a leading and trailing "/"; the text box is
                // read-only, so this button and LoadConfiguration are the only places that fill
                // it.
                this.tbThumbnailFolder.Text = "/" + branolix.Common.Helper.CorrectSlashes(ContentSigner.GetPathOfNode(objNode), true) + "/";
                this.SignalModified();
            }
        }

        /// <summary>
        /// Chooses a link target.-Event
        /// </summary>
        private void btnChooseLink_Click(object sender, System.EventArgs e)
        {
            Node objNode = null;
            string strTag = null;

            objNode = new Node();
            if (FolderPickerForm.PickFolderOrPage(ContentSigner.MainForm, ref objNode, ContentSigner.MainForm, true))
            {
                // Appends the picked path on a new line after any existing URL text, and Trim
                // removes the surrounding line breaks; with an empty box, only the path is left.
                strTag = this.tbUrl.Text + System.Environment.NewLine + "/" + branolix.Common.Helper.CorrectSlashes(ContentSigner.GetPathOfNode(objNode), true) + System.Environment.NewLine;
                this.tbUrl.Text = (strTag.Trim());
            }
        }

        /// <summary>
        /// Applies the prerequisites.-Event
        /// </summary>
        private void btnApplyPrerequisites_Click(object sender, System.EventArgs e)
        {
            // The argument is true here, while SaveConfiguration passes false; the message shows
            // only when the call returns true.
            if (this.InstallPrerequisites(true))
            {
                DialogResult result = MessageBox.Show(this, ImageResources.strPrerequisitesHaveBeenUpdated, Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Notify changed configuration.-Event.
        /// </summary>
        private void nudMaxSize_ValueChanged(object sender, System.EventArgs e)
        {
            // ContentElement can be null while the control is being set up, so size changes then
            // are ignored.
            if (this.ContentElement != null)
            {
                if (this.nudMaxHeight.Value != 0 || this.nudMaxWidth.Value != 0)
                {
                    // Non-zero sizes need a stored thumbnail folder ("cssClass"); otherwise both
                    // sizes are reset to zero after the warning.
                    if (this.ContentElement.GetProperty("cssClass") == string.Empty)
                    {
                        DialogResult result = System.Windows.Forms.MessageBox.Show(ImageResources.strPleaseProvideCSSClass);
                        // Resetting raises this handler again; once both values are zero the check
                        // passes and only SignalModified runs.
                        this.nudMaxWidth.Value = this.nudMaxHeight.Value = 0;
                        return;
                    }
                }
                this.SignalModified();
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageElementEditor));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbImage = new System.Windows.Forms.GroupBox();
            this.btnChooseThumbnailFolder = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblThumbnailFolder = new System.Windows.Forms.Label();
            this.tbThumbnailFolder = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblAnchorTitle = new System.Windows.Forms.Label();
            this.lblAltText = new System.Windows.Forms.Label();
            this.tbAnchorTitle = new System.Windows.Forms.TextBox();
            this.tbAltText = new System.Windows.Forms.TextBox();
            this.gbWrap = new System.Windows.Forms.GroupBox();
            this.btnChooseLink = new System.Windows.Forms.Button();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.rbWrapScript = new System.Windows.Forms.RadioButton();
            this.rbWrapLink = new System.Windows.Forms.RadioButton();
            this.rbWrapAnchor = new System.Windows.Forms.RadioButton();
            this.rbNoWrap = new System.Windows.Forms.RadioButton();
            this.lblMaxWidth = new System.Windows.Forms.Label();
            this.lblMaxHeight = new System.Windows.Forms.Label();
            this.nudMaxWidth = new System.Windows.Forms.NumericUpDown();
            this.nudMaxHeight = new System.Windows.Forms.NumericUpDown();
            this.nudMaxImages = new System.Windows.Forms.NumericUpDown();
            this.lblMaxImages = new System.Windows.Forms.Label();
            this.cbTarget = new System.Windows.Forms.ComboBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lbImages = new System.Windows.Forms.ListBox();
            this.lblImages = new System.Windows.Forms.Label();
            this.btnApplyPrerequisites = new System.Windows.Forms.Button();
            this.ofdImages = new System.Windows.Forms.OpenFileDialog();
            this.gbGeneral.SuspendLayout();
            this.gbImage.SuspendLayout();
            this.gbWrap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxImages)).BeginInit();
            this.SuspendLayout();

            // 
            // gbGeneral
            // 
            this.gbGeneral.AccessibleDescription = null;
            this.gbGeneral.AccessibleName = null;
            resources.ApplyResources(this.gbGeneral, "gbGeneral");
            this.gbGeneral.BackgroundImage = null;
            this.gbGeneral.Controls.Add(this.btnApplyPrerequisites);
            this.gbGeneral.Font = null;
            this.gbGeneral.Controls.SetChildIndex(this.tbType, 0);
            this.gbGeneral.Controls.SetChildIndex(this.lblType, 0);
            this.gbGeneral.Controls.SetChildIndex(this.cbWrapContent, 0);
            this.gbGeneral.Controls.SetChildIndex(this.lblName, 0);
            this.gbGeneral.Controls.SetChildIndex(this.tbWrapContent, 0);
            this.gbGeneral.Controls.SetChildIndex(this.tbName, 0);
            this.gbGeneral.Controls.SetChildIndex(this.btnApplyPrerequisites, 0);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            // 
            // lblType
            // 
            this.lblType.AccessibleDescription = null;
            this.lblType.AccessibleName = null;
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Font = null;
            // 
            // tbName
            // 
            this.tbName.AccessibleDescription = null;
            this.tbName.AccessibleName = null;
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.BackgroundImage = null;
            this.tbName.Font = null;
            // 
            // tbType
            // 
            this.tbType.AccessibleDescription = null;
            this.tbType.AccessibleName = null;
            resources.ApplyResources(this.tbType, "tbType");
            this.tbType.BackgroundImage = null;
            this.tbType.Font = null;
            // 
            // cbWrapContent
            // 
            this.cbWrapContent.AccessibleDescription = null;
            this.cbWrapContent.AccessibleName = null;
            resources.ApplyResources(this.cbWrapContent, "cbWrapContent");
            this.cbWrapContent.BackgroundImage = null;
            this.cbWrapContent.Font = null;
            // 
            // tbWrapContent
            // 
            this.tbWrapContent.AccessibleDescription = null;
            this.tbWrapContent.AccessibleName = null;
            resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
            this.tbWrapContent.BackgroundImage = null;
            this.tbWrapContent.Font = null;
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = null;
            this.pnlMain.AccessibleName = null;
            resources.ApplyResources(this.pnlMain, "cbb8cc085780e62f85520bd4e72828a66");
            this.pnlMain.BackgroundImage = null;
            this.pnlMain.Font = null;
            this.pnlMain.Name = "cbb8cc085780e62f85520bd4e72828a66";
            // 
            // gbImage
            // 
            this.gbImage.AccessibleDescription = null;
            this.gbImage.AccessibleName = null;
            resources.ApplyResources(this.gbImage, "ce7447850c097607e7c4d21b498ec1c59");
            this.gbImage.BackgroundImage = null;
            this.gbImage.Controls.Add(this.btnChooseThumbnailFolder);
            this.gbImage.Controls.Add(this.btnUp);
            this.gbImage.Controls.Add(this.btnDown);
            this.gbImage.Controls.Add(this.lblThumbnailFolder);
            this.gbImage.Controls.Add(this.tbThumbnailFolder);
            this.gbImage.Controls.Add(this.btnDelete);
            this.gbImage.Controls.Add(this.btnAdd);
            this.gbImage.Controls.Add(this.lblAnchorTitle);
            this.gbImage.Controls.Add(this.lblAltText);
            this.gbImage.Controls.Add(this.tbAnchorTitle);
            this.gbImage.Controls.Add(this.tbAltText);
            this.gbImage.Controls.Add(this.gbWrap);
            this.gbImage.Controls.Add(this.lblMaxWidth);
            this.gbImage.Controls.Add(this.lblMaxHeight);
            this.gbImage.Controls.Add(this.nudMaxWidth);
            this.gbImage.Controls.Add(this.nudMaxHeight);
            this.gbImage.Controls.Add(this.nudMaxImages);
            this.gbImage.Controls.Add(this.lblMaxImages);
            this.gbImage.Controls.Add(this.cbTarget);
            this.gbImage.Controls.Add(this.lblTarget);
            this.gbImage.Controls.Add(this.lbImages);
            this.gbImage.Controls.Add(this.lblImages);
            this.gbImage.Font = null;
            this.gbImage.Name = "ce7447850c097607e7c4d21b498ec1c59";
            this.gbImage.TabStop = false;
            // 
            // btnChooseThumbnailFolder
            // 
            this.btnChooseThumbnailFolder.AccessibleDescription = null;
            this.btnChooseThumbnailFolder.AccessibleName = null;
            resources.ApplyResources(this.btnChooseThumbnailFolder, "cf5a869fa5f79c31a2869250764587ac7");
            this.btnChooseThumbnailFolder.BackgroundImage = null;
            this.btnChooseThumbnailFolder.Font = null;
            this.btnChooseThumbnailFolder.Name = "cf5a869fa5f79c31a2869250764587ac7";
            this.btnChooseThumbnailFolder.UseVisualStyleBackColor = true;
            this.btnChooseThumbnailFolder.Click += new System.EventHandler(this.btnChooseThumbnailFolder_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleDescription = null;
            this.btnUp.AccessibleName = null;
            resources.ApplyResources(this.btnUp, "cbc2a61b198f8ae2e4eb459d76a47344d");
            this.btnUp.BackgroundImage = null;
            this.btnUp.Font = null;
            this.btnUp.Image = ImageResources.arrow_up_blue;
            this.btnUp.Name = "cbc2a61b198f8ae2e4eb459d76a47344d";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleDescription = null;
            this.btnDown.AccessibleName = null;
            resources.ApplyResources(this.btnDown, "ca031d935299053fa7258a1d7740aea7f");
            this.btnDown.BackgroundImage = null;
            this.btnDown.Font = null;
            this.btnDown.Image = ImageResources.arrow_down_blue;
            this.btnDown.Name = "ca031d935299053fa7258a1d7740aea7f";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lblThumbnailFolder
            // 
            this.lblThumbnailFolder.AccessibleDescription = null;
            this.lblThumbnailFolder.AccessibleName = null;
            resources.ApplyResources(this.lblThumbnailFolder, "c915a3372bb35a08b501fa9c73b7a12f0");
            this.lblThumbnailFolder.Font = null;
            this.lblThumbnailFolder.Name = "c915a3372bb35a08b501fa9c73b7a12f0";
            // 
            // tbThumbnailFolder
            // 
            this.tbThumbnailFolder.AccessibleDescription = null;
            this.tbThumbnailFolder.AccessibleName = null;
            resources.ApplyResources(this.tbThumbnailFolder, "cab60c71d38d8e9897774203733eb8685");
            this.tbThumbnailFolder.BackgroundImage = null;
            this.tbThumbnailFolder.Font = null;
            this.tbThumbnailFolder.Name = "cab60c71d38d8e9897774203733eb8685";
            this.tbThumbnailFolder.ReadOnly = true;
            this.tbThumbnailFolder.TextChanged += new System.EventHandler(this.Control_Changed);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "c707ab1cdb8d40dae28d8cb37ef66cc1d");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.Image = ImageResources.delete;
            this.btnDelete.Name = "c707ab1cdb8d40dae28d8cb37ef66cc1d";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = null;
            this.btnAdd.AccessibleName = null;
            resources.ApplyResources(this.btnAdd, "c1613277dc9de33bcb72c48adb70ddcf8");
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Font = null;
            this.btnAdd.Image = ImageResources.add21;
            this.btnAdd.Name = "c1613277dc9de33bcb72c48adb70ddcf8";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblAnchorTitle
            // 
            this.lblAnchorTitle.AccessibleDescription = null;
            this.lblAnchorTitle.AccessibleName = null;
            resources.ApplyResources(this.lblAnchorTitle, "c95bf81a4e8d5bc3f5be04b357058221b");
            this.lblAnchorTitle.Font = null;
            this.lblAnchorTitle.Name = "c95bf81a4e8d5bc3f5be04b357058221b";
            // 
            // lblAltText
            // 
            this.lblAltText.AccessibleDescription = null;
            this.lblAltText.AccessibleName = null;
            resources.ApplyResources(this.lblAltText, "ce537aa0c33d52ee92a4707a4a13d0dd1");
            this.lblAltText.Font = null;
            this.lblAltText.Name = "ce537aa0c33d52ee92a4707a4a13d0dd1";
            // 
            // tbAnchorTitle
            // 
            this.tbAnchorTitle.AccessibleDescription = null;
            this.tbAnchorTitle.AccessibleName = null;
            resources.ApplyResources(this.tbAnchorTitle, "c8941a6ca8f9d0a27a5e158aa41e996c9");
            this.tbAnchorTitle.BackgroundImage = null;
            this.tbAnchorTitle.Font = null;
            this.tbAnchorTitle.Name = "c8941a6ca8f9d0a27a5e158aa41e996c9";
            this.tbAnchorTitle.TextChanged += new System.EventHandler(this.Control_Changed);
            // 
            // tbAltText
            // 
            this.tbAltText.AccessibleDescription = null;
            this.tbAltText.AccessibleName = null;
            resources.ApplyResources(this.tbAltText, "ced55fa31f15db927bd4af5b893a7d4a6");
            this.tbAltText.BackgroundImage = null;
            this.tbAltText.Font = null;
            this.tbAltText.Name = "ced55fa31f15db927bd4af5b893a7d4a6";
            this.tbAltText.TextChanged += new System.EventHandler(this.Control_Changed);
            // 
            // gbWrap
            // 
            this.gbWrap.AccessibleDescription = null;
            this.gbWrap.AccessibleName = null;
            resources.ApplyResources(this.gbWrap, "cc70c5c23615358ca51763e748918d09a");
            this.gbWrap.BackgroundImage = null;
            this.gbWrap.Controls.Add(this.btnChooseLink);
            this.gbWrap.Controls.Add(this.tbUrl);
            this.gbWrap.Controls.Add(this.rbWrapScript);
            this.gbWrap.Controls.Add(this.rbWrapLink);
            this.gbWrap.Controls.Add(this.rbWrapAnchor);
            this.gbWrap.Controls.Add(this.rbNoWrap);
            this.gbWrap.Font = null;
            this.gbWrap.Name = "cc70c5c23615358ca51763e748918d09a";
            this.gbWrap.TabStop = false;
            // 
            // btnChooseLink
            // 
            this.btnChooseLink.AccessibleDescription = null;
            this.btnChooseLink.AccessibleName = null;
            resources.ApplyResources(this.btnChooseLink, "c3ec67699644c82f23218c591d09aad1a");
            this.btnChooseLink.BackgroundImage = null;
            this.btnChooseLink.Font = null;
            this.btnChooseLink.Name = "c3ec67699644c82f23218c591d09aad1a";
            this.btnChooseLink.UseVisualStyleBackColor = true;
            this.btnChooseLink.Click += new System.EventHandler(this.btnChooseLink_Click);
            // 
            // tbUrl
            // 
            this.tbUrl.AccessibleDescription = null;
            this.tbUrl.AccessibleName = null;
            resources.ApplyResources(this.tbUrl, "cffb688714ab9a84bd61c39e6bd2f96fd");
            this.tbUrl.BackgroundImage = null;
            this.tbUrl.Font = null;
            this.tbUrl.Name = "cffb688714ab9a84bd61c39e6bd2f96fd";
            this.tbUrl.TextChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbWrapScript
            // 
            this.rbWrapScript.AccessibleDescription = null;
            this.rbWrapScript.AccessibleName = null;
            resources.ApplyResources(this.rbWrapScript, "c63571a0ffce6cfd4c8da6df54076d803");
            this.rbWrapScript.BackgroundImage = null;
            this.rbWrapScript.Font = null;
            this.rbWrapScript.Name = "c63571a0ffce6cfd4c8da6df54076d803";
            this.rbWrapScript.TabStop = true;
            this.rbWrapScript.UseVisualStyleBackColor = true;
            this.rbWrapScript.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbWrapLink
            // 
            this.rbWrapLink.AccessibleDescription = null;
            this.rbWrapLink.AccessibleName = null;
            resources.ApplyResources(this.rbWrapLink, "c24cb5bd675f921650f62849dbf88b7ad");
            this.rbWrapLink.BackgroundImage = null;
            this.rbWrapLink.Font = null;
            this.rbWrapLink.Name = "c24cb5bd675f921650f62849dbf88b7ad";
            this.rbWrapLink.TabStop = true;
            this.rbWrapLink.UseVisualStyleBackColor = true;
            this.rbWrapLink.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbWrapAnchor
            // 
            this.rbWrapAnchor.AccessibleDescription = null;
            this.rbWrapAnchor.AccessibleName = null;
            resources.ApplyResources(this.rbWrapAnchor, "c5f2bf73b49e095bf0f774d34fe19a9cc");
            this.rbWrapAnchor.BackgroundImage = null;
            this.rbWrapAnchor.Font = null;
            this.rbWrapAnchor.Name = "c5f2bf73b49e095bf0f774d34fe19a9cc";
            this.rbWrapAnchor.TabStop = true;
            this.rbWrapAnchor.UseVisualStyleBackColor = true;
            this.rbWrapAnchor.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // rbNoWrap
            // 
            this.rbNoWrap.AccessibleDescription = null;
            this.rbNoWrap.AccessibleName = null;
            resources.ApplyResources(this.rbNoWrap, "cbabb1c7ca1877e1ac2069b8463c95e6a");
            this.rbNoWrap.BackgroundImage = null;
            this.rbNoWrap.Checked = true;
            this.rbNoWrap.Font = null;
            this.rbNoWrap.Name = "cbabb1c7ca1877e1ac2069b8463c95e6a";
            this.rbNoWrap.TabStop = true;
            this.rbNoWrap.UseVisualStyleBackColor = true;
            this.rbNoWrap.CheckedChanged += new System.EventHandler(this.Control_Changed);
            // 
            // lblMaxWidth
            // 
            this.lblMaxWidth.AccessibleDescription = null;
            this.lblMaxWidth.AccessibleName = null;
            resources.ApplyResources(this.lblMaxWidth, "c9386b74ca641ebb017f255a47740819f");
            this.lblMaxWidth.Font = null;
            this.lblMaxWidth.Name = "c9386b74ca641ebb017f255a47740819f";
            // 
            // lblMaxHeight
            // 
            this.lblMaxHeight.AccessibleDescription = null;
            this.lblMaxHeight.AccessibleName = null;
            resources.ApplyResources(this.lblMaxHeight, "c98651dc58a5635920b898061093b6800");
            this.lblMaxHeight.Font = null;
            this.lblMaxHeight.Name = "c98651dc58a5635920b898061093b6800";
            // 
            // nudMaxWidth
            // 
            this.nudMaxWidth.AccessibleDescription = null;
            this.nudMaxWidth.AccessibleName = null;
            resources.ApplyResources(this.nudMaxWidth, "c86fec5850902cdd77c99c554183ed580");
            this.nudMaxWidth.Font = null;
            this.nudMaxWidth.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudMaxWidth.Name = "c86fec5850902cdd77c99c554183ed580";
            this.nudMaxWidth.ValueChanged += new System.EventHandler(this.nudMaxSize_ValueChanged);
            // 
            // nudMaxHeight
            // 
            this.nudMaxHeight.AccessibleDescription = null;
            this.nudMaxHeight.AccessibleName = null;
            resources.ApplyResources(this.nudMaxHeight, "c5c6a86ed9ab1313a3b4a6fdf60a013ef");
            this.nudMaxHeight.Font = null;
            this.nudMaxHeight.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudMaxHeight.Name = "c5c6a86ed9ab1313a3b4a6fdf60a013ef";
            this.nudMaxHeight.ValueChanged += new System.EventHandler(this.nudMaxSize_ValueChanged);
            // 
            // nudMaxImages
            // 
            this.nudMaxImages.AccessibleDescription = null;
            this.nudMaxImages.AccessibleName = null;
            resources.ApplyResources(this.nudMaxImages, "c21f38bce023370e2136ea70e089097b6");
            this.nudMaxImages.Font = null;
            this.nudMaxImages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxImages.Name = "c21f38bce023370e2136ea70e089097b6";
            this.nudMaxImages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxImages.ValueChanged += new System.EventHandler(this.Control_Changed);
            // 
            // lblMaxImages
            // 
            this.lblMaxImages.AccessibleDescription = null;
            this.lblMaxImages.AccessibleName = null;
            resources.ApplyResources(this.lblMaxImages, "ca29f949e3fa6a32ea4738e2bd04e2fc1");
            this.lblMaxImages.Font = null;
            this.lblMaxImages.Name = "ca29f949e3fa6a32ea4738e2bd04e2fc1";
            // 
            // cbTarget
            // 
            this.cbTarget.AccessibleDescription = null;
            this.cbTarget.AccessibleName = null;
            resources.ApplyResources(this.cbTarget, "cb2639e63292382e7f60f1d372d965bcd");
            this.cbTarget.BackgroundImage = null;
            this.cbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTarget.Font = null;
            this.cbTarget.FormattingEnabled = true;
            this.cbTarget.Items.AddRange(new object[] {
            resources.GetString("cb2639e63292382e7f60f1d372d965bcd.Items"),
            resources.GetString("cb2639e63292382e7f60f1d372d965bcd.Items1"),
            resources.GetString("cb2639e63292382e7f60f1d372d965bcd.Items2"),
            resources.GetString("cb2639e63292382e7f60f1d372d965bcd.Items3")});
            this.cbTarget.Name = "cb2639e63292382e7f60f1d372d965bcd";
            this.cbTarget.SelectedIndexChanged += new System.EventHandler(this.Control_Changed);
            // 
            // lblTarget
            // 
            this.lblTarget.AccessibleDescription = null;
            this.lblTarget.AccessibleName = null;
            resources.ApplyResources(this.lblTarget, "cdd05beccb2ba49aee62c64778072d0f2");
            this.lblTarget.Font = null;
            this.lblTarget.Name = "cdd05beccb2ba49aee62c64778072d0f2";
            // 
            // lbImages
            // 
            this.lbImages.AccessibleDescription = null;
            this.lbImages.AccessibleName = null;
            resources.ApplyResources(this.lbImages, "c4613721f9e69b701cce5c90689bd86b8");
            this.lbImages.BackgroundImage = null;
            this.lbImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImages.Font = null;
            this.lbImages.FormattingEnabled = true;
            this.lbImages.Name = "c4613721f9e69b701cce5c90689bd86b8";
            this.lbImages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // lblImages
            // 
            this.lblImages.AccessibleDescription = null;
            this.lblImages.AccessibleName = null;
            resources.ApplyResources(this.lblImages, "c68326aa3c56f7dde7d5b70b1b50e6112");
            this.lblImages.Font = null;
            this.lblImages.Name = "c68326aa3c56f7dde7d5b70b1b50e6112";
            // 
            // btnApplyPrerequisites
            // 
            this.btnApplyPrerequisites.AccessibleDescription = null;
            this.btnApplyPrerequisites.AccessibleName = null;
            resources.ApplyResources(this.btnApplyPrerequisites, "cbee61b5796dba7227c58b60d38c1e1c7");
            this.btnApplyPrerequisites.BackgroundImage = null;
            this.btnApplyPrerequisites.Font = null;
            this.btnApplyPrerequisites.Name = "cbee61b5796dba7227c58b60d38c1e1c7";
            this.btnApplyPrerequisites.UseVisualStyleBackColor = true;
            this.btnApplyPrerequisites.Click += new System.EventHandler(this.btnApplyPrerequisites_Click);
            // 
            // ofdImages
            // 
            resources.ApplyResources(this.ofdImages, "c4ce276721e48b66b59e627932cfbcee5");
            this.ofdImages.Multiselect = true;
            // 
            // ImageElementEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.gbImage);
            this.Controls.Add(this.pnlMain);
            this.Font = null;
            this.Name = "c9b690688270c844825a4eb543a18deea";
            this.Controls.SetChildIndex(this.gbGeneral, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.gbImage, 0);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbImage.ResumeLayout(false);
            this.gbImage.PerformLayout();
            this.gbWrap.ResumeLayout(false);
            this.gbWrap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxImages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
