using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ActiproSoftware.SyntaxEditor;
using branolix.Common.Gui;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
    public partial class ImageHtmlDialog : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Set by BuildImageHtml before fillCss runs, so fillCss and the image map dialog can read
        /// the editor's text.
        /// </summary>
        private SourceEditorForm textEditorInfo;

        /// <summary>
        /// Used only by the export button to find the current project's directory.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Stays empty unless the image map dialog closes with OK; BuildImageHtml then emits it as
        /// its own fragment.
        /// </summary>
        private string resizedImgName = string.Empty;

        /// <summary>
        /// HTML returned by the image map dialog; BuildImageHtml wraps it in fragment 8965 and
        /// places it before the image code.
        /// </summary>
        private string resizedImageURL = string.Empty;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageHtmlDialog()
        {
            //construct
            InitializeComponent();

            // Applies the application GUI font to every control before the initial values below
            // are set.
            FormFont.SetGuiFont(this);

            //init controls            
            this.numericInput2.Value = 0;
            // Only the mode is switched off by this setting; the source below is assigned either
            // way.
            if (!Settings.Default.UseAutoCompleteSource) { this.textBoxX1.AutoCompleteMode = AutoCompleteMode.None; }
            this.textBoxX1.AutoCompleteSource = AutoCompleteSource.AllSystemSources;
            // Every LoadAsync started from textBoxX1_Leave reports back through this handler, both
            // on success and on failure.
            this.pictureBox1.LoadCompleted += new AsyncCompletedEventHandler(pictureBox1_LoadCompleted);
        }

        #endregion Constructor


        #region fillCss

        /// <summary>
        /// Creates the styles drop down.
        /// </summary>
        private void fillCss()
        {
            // Local Decalarations
            HtmlAgilityPack.HtmlDocument document;
            // Receives the text of all style elements joined together, so the regex scans them as
            // one block.
            string cssContent;
            HtmlAgilityPack.HtmlNodeCollection nodes;
            System.Text.RegularExpressions.MatchCollection cssClasses;
            string cssClass;

            //Reset all
            this.comboBoxClasses.Items.Clear();

            //Load in the HtmlDocument
            document = new HtmlAgilityPack.HtmlDocument();
            try
            {
                // The editor text is read with CRLF line ends; any failure from here on, including
                // finding no style element at all, is swallowed by the empty catch and leaves the
                // list empty.
                document.LoadHtml(this.textEditorInfo.Editor.Document.GetText(LineTerminator.CarriageReturnNewline));

                //Construct blank String
                cssContent = string.Empty;

                //Fetch all style tags
                nodes = document.DocumentNode.SelectNodes("//style");

                //Concatenate all InnerText to one document
                foreach (HtmlAgilityPack.HtmlNode node2 in nodes)
                {
                    // Joined with nothing in between, so a rule at the end of one block and one at
                    // the start of the next run together.
                    cssContent += node2.InnerText;
                }

                //Capture all css class selectors
                cssClasses = System.Text.RegularExpressions.Regex.Matches(cssContent, "\\.[^.\n\r]*?{");

                //Iterate each match
                foreach (System.Text.RegularExpressions.Match match2 in cssClasses)
                {
                    //Trim ending { and starting .
                    cssClass = match2.Value.TrimEnd("{".ToCharArray()).TrimStart(".".ToCharArray());

                    //Add CSS class
                    this.comboBoxClasses.Items.Add(new DevComponents.DotNetBar.ComboBoxItem(cssClass, cssClass));
                }

                //Remove doc
                document = null;
            }
            catch { }
        }

        #endregion


        /// <summary>
        /// Works out the file size in kilobytes and fills the info label and size fields, or resets
        /// them when the load failed.
        /// </summary>
        private void pictureBox1_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Local Declarations
            long fileSize;
            System.Net.HttpWebRequest request;
            System.Net.HttpWebResponse response;
            System.IO.FileInfo fileInfo;

            fileSize = 0;
            // ReSharper disable EmptyGeneralCatchClause
            try
            {
                // Any other text is treated as a local path and, if the file exists, also enables
                // the export button that textBoxX1_Leave disabled.
                if (this.textBoxX1.Text.StartsWith("http://"))
                {
                    request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(this.textBoxX1.Text);
                    response = (System.Net.HttpWebResponse)request.GetResponse();
                    fileSize = response.ContentLength;
                    response.Close();
                }
                else if (System.IO.File.Exists(this.textBoxX1.Text))
                {
                    fileInfo = new System.IO.FileInfo(this.textBoxX1.Text);
                    fileSize = fileInfo.Length;
                    this.buttonX4.Enabled = true;
                }
            }
            catch
            {
                // Any network or file error yields a size of 0 and does not stop the label from
                // being filled.
                fileSize = 0;
            }
            // ReSharper restore EmptyGeneralCatchClause
            fileSize = fileSize / 1024;

            // Integer division truncates toward zero: 2047 bytes gives 1, and an unknown
            // ContentLength of -1 gives 0.
            if (e.Error == null)
            {
                this.labelX8.Text = string.Format(ImageResources.strImageParameters, this.pictureBox1.Image.Width, this.pictureBox1.Image.Height, fileSize);
                // The image map button is enabled only for images that ImageAnimator cannot
                // animate.
                this.buttonX6.Enabled = !ImageAnimator.CanAnimate(this.pictureBox1.Image);
                // PhysicalDimension is a float size and is truncated to int for the numeric
                // fields.
                this.numWidth.Value = (int)this.pictureBox1.Image.PhysicalDimension.Width;
                this.numHeight.Value = (int)this.pictureBox1.Image.PhysicalDimension.Height;
            }
            else
            {
                this.labelX8.Text = ImageResources.strNoPictureSelected;
                this.buttonX6.Enabled = false;
                this.pictureBox1.Image = null;
                // Clearing ValueObject rather than setting 0 makes BuildImageHtml skip width and
                // height output.
                this.numWidth.ValueObject = null;
                this.numHeight.ValueObject = null;
            }
        }



        // ReSharper disable UnusedMethodReturnValue.Global
        public static bool InsertImage(MainForm mainForm, SourceEditorForm editor)
            // ReSharper restore UnusedMethodReturnValue.Global
        {
            // After OK the result always ends with a newline or "?>", so it is never empty; this
            // returns true exactly when the dialog was confirmed.
            return BuildImageHtml(mainForm, editor, string.Empty, true) != string.Empty;
        }

        // ReSharper disable UnusedMethodReturnValue.Global
        public static string BuildImageHtml(MainForm mainForm, SourceEditorForm editor, string uri, bool updateTextEditor)
            // ReSharper restore UnusedMethodReturnValue.Global
        {
            // Local Declarations
            ImageHtmlDialog window;
            // Keeps the processed image location, assembled in the steps below.
            string fileTag;
            string formCode;
            string imageStyle;
            string imageMargin;
            string openTag;
            string closeTag;

            //Show dialog and return desc string if ok
            window = new ImageHtmlDialog();
            // Seeds the CSS-output checkbox from settings; when checked, size, height and margin
            // are collected into one style value instead of separate fragments.
            window.checkBoxX4.Checked = Settings.Default.UseCssForFontSizeColor;

            //Init vars
            window.textEditorInfo = editor;
            window.mainForm = mainForm;

            //Fill stylesheet drop down
            window.fillCss();

            //Init GUI with existing parameters in uri
            if (uri != string.Empty)
            {
                // A supplied uri is shown and loaded at once by calling the Leave handler
                // directly, so the preview starts before the dialog appears.
                window.textBoxX1.Text = uri;
                window.textBoxX1_Leave(null, null);
            }

            //Show dialog                                    
            if (window.ShowDialog() == DialogResult.OK)
            {
                //Analyze filename
                fileTag = string.Empty;
                // Web addresses are used as typed, only trimmed.
                if (window.textBoxX1.Text.StartsWith("http://"))
                {
                    fileTag = window.textBoxX1.Text.Trim();
                }
                else
                {
                    if (System.IO.File.Exists(window.textBoxX1.Text))
                    {
                        // A relative path is computed only when both the image and the editor's
                        // own file exist on disk; otherwise the text is kept as entered.
                        if (System.IO.File.Exists(editor.FilePath))
                        {
                            fileTag = branolix.Common.Helper.EvaluateRelativePath(System.IO.Path.GetDirectoryName(editor.FilePath), window.textBoxX1.Text);
                        }
                        else
                        {
                            fileTag = window.textBoxX1.Text.Trim();
                        }
                    }
                    else
                    {
                        fileTag = window.textBoxX1.Text.Trim();
                    }
                }
                // Every case, web addresses included, passes through CorrectSlashes.
                fileTag = branolix.Common.Helper.CorrectSlashes(fileTag, true);

                //Create form code
                formCode = StringTable.ReadString(69535);

                //Img style
                imageStyle = string.Empty;


                // Upper-casing is applied to the opening fragment alone and before the path and
                // user values are appended, so those keep their case.
                if (Settings.Default.UpperCaseHtmlTags)
                {
                    if (editor.CaseMode != Phase.Two)
                    {
                        formCode = formCode.ToUpper();
                    }
                }

                // Each optional piece below follows the same shape: a table fragment, the value,
                // then fragment 9484.
                formCode = formCode + StringTable.ReadString(69544) + fileTag + StringTable.ReadString(9484);

                // Empty text fields add nothing; non-empty ones are trimmed first.
                if (window.padInputFile.Text != string.Empty)
                {
                    formCode = formCode + StringTable.ReadString(23000) + window.padInputFile.Text.Trim() + StringTable.ReadString(9484);
                }

                if (window.textBoxX2.Text != string.Empty)
                {
                    formCode = formCode + StringTable.ReadString(69557) + window.textBoxX2.Text.Trim() + StringTable.ReadString(9484);
                }

                if (window.padTextFilenameOnServer.Text != string.Empty)
                {
                    formCode = formCode + StringTable.ReadString(23013) + window.padTextFilenameOnServer.Text.Trim() + StringTable.ReadString(9484);
                }

                // Only present after a confirmed image map dialog.
                if (window.resizedImgName != string.Empty)
                {
                    formCode = formCode + StringTable.ReadString(69580) + window.resizedImgName + StringTable.ReadString(9484);
                }

                // Size is written only when the checkbox is on and both width and height hold
                // values; one empty field suppresses both.
                if (window.checkBoxX5.Checked)
                {
                    if (window.numWidth.ValueObject != null)
                    {
                        if (window.numHeight.ValueObject != null)
                        {
                            if (window.checkBoxX4.Checked)
                            {
                                // In CSS mode the pair goes into imageStyle, with "px;" closing
                                // the height value.
                                imageStyle = imageStyle + StringTable.ReadString(69601) + window.numWidth.Value + StringTable.ReadString(69614) + window.numHeight.Value + "px;";
                            }
                            else
                            {
                                formCode = formCode + StringTable.ReadString(69642) + window.numWidth.Value + StringTable.ReadString(69659) + window.numHeight.Value + StringTable.ReadString(9484);
                            }
                        }
                    }
                }

                // In CSS mode a value of 0 adds "height:auto;" only when no size was written
                // before, while 12 appends "height:12px;" even after a size pair.
                if (!window.numericInput2.IsEmpty)
                {
                    if (window.checkBoxX4.Checked)
                    {
                        if (window.numericInput2.Value == 0)
                        {
                            if (imageStyle == string.Empty) { imageStyle += "height:auto;"; }
                        }
                        else
                        {
                            imageStyle = imageStyle + "height:" + window.numericInput2.Value + "px;";
                        }
                    }
                    else
                    {
                        formCode = formCode + StringTable.ReadString(69720) + window.numericInput2.Value + StringTable.ReadString(9484);
                    }
                }

                //Margins
                imageMargin = string.Empty;
                // The first checked of NW, N and NE wins; with none checked no margin is written.
                if (window.buttonItemNW.Checked)
                {
                    imageMargin = StringTable.ReadString(23051);
                }
                else if (window.buttonItemN.Checked)
                {
                    imageMargin = StringTable.ReadString(69739);
                }
                else if (window.buttonItemNE.Checked)
                {
                    imageMargin = StringTable.ReadString(23073);
                }


                if (imageMargin != string.Empty)
                {
                    if (window.checkBoxX4.Checked)
                    {
                        // A margin only becomes a CSS left margin with display block; other
                        // alignment properties are not written.
                        imageStyle = imageStyle + "display: block; margin-left: " + imageMargin + ";";
                    }
                    else
                    {
                        formCode = formCode + StringTable.ReadString(69803) + imageMargin + StringTable.ReadString(9484);
                    }
                }

                // All style parts gathered above are emitted once, in the order size, height,
                // margin.
                if (imageStyle != string.Empty)
                {
                    formCode = formCode + StringTable.ReadString(69820) + imageStyle + StringTable.ReadString(9484);
                }

                if (window.checkBoxX6.Checked)
                {
                    // The class text is taken as it stands, without trimming and even when empty.
                    formCode = formCode + StringTable.ReadString(69837) + window.comboBoxClasses.Text + StringTable.ReadString(9484);
                }

                if (window.checkBoxX7.Checked)
                {
                    formCode = formCode + StringTable.ReadString(69854) + window.textBoxClasses.Text + StringTable.ReadString(9484);
                }

                // When the editor's CaseMode is Phase.Two the code ends with "?>" instead of a
                // line break.
                if (editor.CaseMode == Phase.Two)
                {
                    formCode += "?>";
                }
                else { formCode += System.Environment.NewLine; }

                // The map HTML is wrapped on both sides with fragment 8965 before being placed
                // ahead of the image code.
                if (window.resizedImageURL != string.Empty)
                {
                    window.resizedImageURL = StringTable.ReadString(8965) + window.resizedImageURL + StringTable.ReadString(8965);
                }

                // The wrap happens after the ending was added, so the closing tag comes after the
                // line break; the map HTML stays outside the wrap.
                if (window.checkBoxX8.Checked)
                {
                    openTag = StringTable.ReadString(69872);
                    closeTag = StringTable.ReadString(23224);
                    // Same upper-case rule as the opening fragment: setting on and CaseMode not
                    // Phase.Two.
                    if (Settings.Default.UpperCaseHtmlTags)
                    {
                        if (editor.CaseMode != Phase.Two)
                        {
                            openTag = openTag.ToUpper();
                            closeTag = closeTag.ToUpper();
                        }
                    }
                    formCode = openTag + formCode + closeTag;
                }

                //Add code
                if (updateTextEditor)
                {
                    // Replaces the current selection; with updateTextEditor false the string is
                    // only returned.
                    editor.Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, window.resizedImageURL + formCode);
                }

                // The preview image is released before the form is disposed on both the OK and
                // cancel paths.
                Cleanup(window.pictureBox1);
                window.Dispose();

                //return
                return window.resizedImageURL + formCode;
            }
            else
            {
                Cleanup(window.pictureBox1);
                window.Dispose();
                return string.Empty;
            }
        }

        /// <summary>
        /// Stops any running animation before disposing the image, then clears the box; any
        /// exception is ignored.
        /// </summary>
        private static void Cleanup(PictureBox pictureBox)
        {
            // ReSharper disable EmptyGeneralCatchClause
            try
            {
                if (ImageAnimator.CanAnimate(pictureBox.Image)) { ImageAnimator.StopAnimate(pictureBox.Image, null); }
                if (pictureBox.Image != null) { pictureBox.Image.Dispose(); }
                pictureBox.Image = null;
            }
            catch
            {
            }
            // ReSharper restore EmptyGeneralCatchClause
        }

        /// <summary>
        /// Picking a file behaves like leaving the path box, so the preview reloads at once.
        /// </summary>
        private void textBoxX1_ButtonCustomClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxX1.Text = openFileDialog1.FileName;
                this.textBoxX1_Leave(sender, e);
            }
        }

        /// <summary>
        /// Opens the image map dialog sized to the entered width and height, falling back to the
        /// image's pixel size for any empty field.
        /// </summary>
        private void buttonX6_Click(object sender, EventArgs e)
        {
            int virtualHeight;
            int virtualWidth;
            ImageMapDialog imageRisingDialog;
            if (this.pictureBox1.Image != null)
            {
                // Example: a 400 by 300 image with width 200 and no height gives virtualWidth 200
                // and virtualHeight 300.
                virtualHeight = this.pictureBox1.Image.Height;
                virtualWidth = this.pictureBox1.Image.Width;
                if (this.numHeight.ValueObject != null)
                {
                    virtualHeight = this.numHeight.Value;
                }
                if (this.numWidth.ValueObject != null)
                {
                    virtualWidth = this.numWidth.Value;
                }
                // Note the argument order: height comes before width.
                imageRisingDialog = new ImageMapDialog(this.pictureBox1.Image, virtualHeight, virtualWidth, this.textEditorInfo);
                if (imageRisingDialog.ShowDialog() == DialogResult.OK)
                {
                    // Both results persist in fields until BuildImageHtml reads them after OK.
                    this.resizedImgName = imageRisingDialog.MapName;
                    this.resizedImageURL = imageRisingDialog.ResultHtml;
                }
                imageRisingDialog.Dispose();
            }
        }

        /// <summary>
        /// Opens the export form with the current path and, for an open project, its directory,
        /// then takes the exported file's path.
        /// </summary>
        private void buttonX4_Click_1(object sender, EventArgs e)
        {
            ImageExportForm sel;
            string initialName = string.Empty;


            // A target folder is suggested only while a project is open (its State is not 0).
            if ((int)mainForm.CurrentDocument.State != 0)
            {
                initialName = mainForm.CurrentDocument.ProjectDirectory;
            }
            sel = new ImageExportForm(this.textBoxX1.Text, initialName);
            if (sel.ShowDialog() == DialogResult.OK)
            {
                // Clearing first makes the next assignment a real text change even when OutputPath
                // equals the current text.
                this.textBoxX1.Text = string.Empty;
                this.textBoxX1.Text = sel.OutputPath;
            }
            sel.Dispose();
        }

        /// <summary>
        /// Paired with comboBoxClasses_TextChanged: typing a class checks the box, which enables
        /// the list.
        /// </summary>
        private void checkBoxX6_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxClasses.Enabled = this.checkBoxX6.Checked;
        }

        /// <summary>
        /// Same pairing with textBoxClasses_TextChanged for free-form class names.
        /// </summary>
        private void checkBoxX7_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxClasses.Enabled = this.checkBoxX7.Checked;
        }

        /// <summary>
        /// Starts a non-blocking preview load; the export button stays off until LoadCompleted
        /// finds an existing local file.
        /// </summary>
        private void textBoxX1_Leave(object sender, EventArgs e)
        {
            this.buttonX4.Enabled = false;
            // ReSharper disable EmptyGeneralCatchClause
            try
            {
                // Without WaitOnLoad false the load could block the dialog instead of raising
                // LoadCompleted later.
                this.pictureBox1.WaitOnLoad = false;
                this.pictureBox1.LoadAsync(this.textBoxX1.Text);
            }
            catch
            {
                // Only errors thrown at the start of LoadAsync land here; errors during loading
                // arrive in LoadCompleted as e.Error.
                this.pictureBox1.Image = null;
                this.labelX8.Text = ImageResources.strNoPictureSelected;
                this.buttonX6.Enabled = false;
            }
            // ReSharper restore EmptyGeneralCatchClause
        }



        private void textBoxClasses_TextChanged(object sender, EventArgs e)
        {
            // Any text checks the box, empty text unchecks it, which through
            // checkBoxX7_CheckedChanged also sets the box's Enabled state.
            this.checkBoxX7.Checked = this.textBoxClasses.Text != string.Empty;
        }

        private void comboBoxClasses_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the stylesheet class list and checkBoxX6.
            this.checkBoxX6.Checked = this.comboBoxClasses.Text != string.Empty;
        }

        private void numHeight_TextChanged(object sender, EventArgs e)
        {
            // The size checkbox follows whether numHeight holds a value, so clearing the height
            // turns size output off.
            this.checkBoxX5.Checked = this.numHeight.ValueObject != null;
        }
    }
}
