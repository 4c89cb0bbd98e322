/*
 * A dialog that previews an image after format conversion and optional resizing, then writes the
 * result where the user chose. The constructor stores SourcePath and TargetFolder. Form_Load and
 * every format, type or quality change call UpdateImage, which converts the source in memory
 * through ImageConverter, shows it, and sets AspectRatio and the size inputs. The width and height
 * handlers use AspectRatio to keep the two sizes in proportion. On OK, btnOK_Click builds
 * OutputPath from the selected destination and chosen extension, and SaveImage picks one of four
 * write paths depending on whether conversion and resizing are checked.
 */
namespace App.Resources
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Imaging;
	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Controls;
	using branolix.Common;
	using System.IO;
	using ImageConverter = branolix.Common.Gui.ImageConverter;

	/// <summary>
	/// Previews the source image as it would look after conversion, and on OK writes the result to
	/// one of three destinations: over the source, into the output folder, or to the named file.
	/// </summary>
	public class ImageExportForm : OfficeForm
	{
		#region Private Fields

		/// <summary>
		/// Setting width or height raises the other field's ValueChanged. This flag stops the two
		/// handlers from feeding each other.
		/// </summary>
		private bool isUpdatingImage = false;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Passes an empty output folder, so the constructor disables the output-folder
		/// destination.
		/// </summary>
		public ImageExportForm(string inputFileName) : this(inputFileName, string.Empty)
		{

		}

		/// <summary>
		/// Width divided by height of the last preview that loaded. For 800x600 it is about 1.333.
		/// </summary>
		public float AspectRatio = 1.0f;

		/// <summary>
		/// InitializeComponent must run first, because every later line here touches controls it
		/// creates.
		/// </summary>
		public ImageExportForm(string inputFileName, string outputDirectory)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			branolix.Common.Gui.FormFont.SetGuiFont(this);

			// Stored before the form is shown, so the first UpdateImage in Form_Load has a path to
			// load.
			this.SourcePath = inputFileName;

			this.TargetFolder = outputDirectory;

			// TargetFolder is kept non-null so that Path.Combine in btnOK_Click has a string to
			// work with.
			if (this.TargetFolder == null)
			{
				this.TargetFolder = string.Empty;
			}

			// Null and empty both disable the option, so the folder destination can only be picked
			// when a folder was supplied.
			if (string.IsNullOrEmpty(outputDirectory))
			{
				this.chbxSaveInOutputDirectory.Enabled = false;
			}
		}
		#endregion



		/// <summary>
		/// Until this runs, the preview is empty, AspectRatio is 1.0 and both size inputs hold
		/// their designer value of 1.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			UpdateImage();
		}


		#region Event Handling

		/// <summary>
		/// Enabling the type list raises cbxImageType_EnabledChanged, which sets the quality
		/// slider. When the index was -1, the preview is rebuilt twice: once through
		/// SelectedIndexChanged and once below.
		/// </summary>
		private void chbxConvertImageFormat_CheckedChanged(object sender, EventArgs e)
		{
			this.cbxImageType.Enabled = this.chbxConvertImageFormat.Checked;

			// Setting SelectedIndex raises SelectedIndexChanged, which already updates the file
			// name, so only the else branch calls it here.
			if (this.cbxImageType.SelectedIndex == -1)
			{
				this.cbxImageType.SelectedIndex = 0;
			}
			else
			{
				this.UpdateOutputFileName();
			}

			this.UpdateImage();
		}

		private void cbxImageType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 1 is the entry GetImageType maps to JPEG, the only format here that gets a
			// quality setting.
			this.trackBar1.Enabled = this.cbxImageType.SelectedIndex == 1;
			this.lblImageQuality.Enabled = this.cbxImageType.SelectedIndex == 1;
			this.UpdateOutputFileName();
			this.UpdateImage();
		}

		/// <summary>
		/// Each call rebuilds the name from the box's current text, so it can run repeatedly
		/// without stacking extensions.
		/// </summary>
		private void UpdateOutputFileName()
		{
			string newFileName;

			// The file-name box is rewritten only while the named-file destination is selected.
			if (!chbxSaveOutputFileName.Checked)
			{
				return;
			}

			newFileName = string.Empty;

			// For an empty or invalid path, the Path calls throw. The name then stays empty and
			// only the extension is written.
			try
			{
				// For "C:\img\a.png" this gives "C:\img\a", and with index 1 checked the result
				// becomes "C:\img\a.jpg".
				newFileName = Path.GetDirectoryName(this.tbxOutputFileName.Text) + @"\" + Path.GetFileNameWithoutExtension(this.tbxOutputFileName.Text);
			}
			catch
			{
				;
			}

			if (this.chbxConvertImageFormat.Checked)
			{
				// Any index outside 0 to 3 appends no extension.
				switch (this.cbxImageType.SelectedIndex)
				{
					case 0:
						newFileName += ".gif";
						break;
					case 1:
						newFileName += ".jpg";
						break;
					case 2:
						newFileName += ".png";
						break;
					case 3:
						newFileName += ".bmp";
						break;
				}
			}
			else
			{
				// Without conversion the source's extension is kept: for source "b.bmp" and box
				// text "C:\x\a.jpg" the box becomes "C:\x\a.bmp".
				newFileName += Path.GetExtension(SourcePath);
			}

			this.tbxOutputFileName.Text = newFileName;
		}

		private void cbxImageType_EnabledChanged(object sender, EventArgs e)
		{
			// The quality slider follows the selection only while the type list is enabled, and is
			// otherwise always disabled.
			if (this.cbxImageType.Enabled)
			{
				this.trackBar1.Enabled = this.cbxImageType.SelectedIndex == 1;
				this.lblImageQuality.Enabled = this.cbxImageType.SelectedIndex == 1;
				return;
			}

			this.trackBar1.Enabled = false;
			this.lblImageQuality.Enabled = false;
		}

		/// <summary>
		/// Each slider change reconverts the whole source to refresh the preview.
		/// </summary>
		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			UpdateImage();
		}

		/// <summary>
		/// On any failure in conversion or decoding, the warning text is set and the preview is
		/// cleared. The size inputs and AspectRatio then keep their previous values.
		/// </summary>
		private void UpdateImage()
		{
			int imageQuality;
			ImageConverter.ImageMIMETypes imageMimeType;
			ImageConverter previewImageConverter = null;
			System.Drawing.Image img = null;

			imageQuality = this.trackBar1.Value;
			// The type comes from the list even when the conversion box is unchecked, and
			// GetImageType yields PNG for index -1.
			imageMimeType = this.GetImageType();

			try
			{
				// An empty target path is passed because only the in-memory stream is used.
				previewImageConverter = new ImageConverter(this.SourcePath, string.Empty, imageMimeType, imageQuality);

				// GDI+ needs the stream given to Image.FromStream to stay open while the image is
				// in use, and it is not closed here.
				img = System.Drawing.Image.FromStream(previewImageConverter.ConvertToStream());

				this._warnung.Text = string.Empty;

				this._preview.Image = img;

				// Images that fit are shown at their own size. Larger ones are scaled down with
				// their proportions kept.
				if (this._preview.Image.Width <= this._preview.Width && this._preview.Image.Height <= this._preview.Height)
				{
					this._preview.SizeMode = PictureBoxSizeMode.CenterImage;
				}
				else
				{
					this._preview.SizeMode = PictureBoxSizeMode.Zoom;
				}

				// Any size the user typed is replaced by the converted image's size whenever the
				// format or quality changes.
				this._outputImageHeight.Value = this._preview.Image.Height;
				this._outputImageWidth.Value = this._preview.Image.Width;

				// The float casts keep the fraction: 800 and 600 give about 1.333 instead of the
				// integer 1.
				this.AspectRatio = (float)this._preview.Image.Width / (float)this._preview.Image.Height;
			}
			catch
			{
				// The preview panel's own text carries the error message. The success path clears
				// it.
				this._warnung.Text = ImageResources.strError;
				this._preview.Image = null;
			}
		}

		/// <summary>
		/// An index of -1, or one outside 0 to 3, yields PNG.
		/// </summary>
		private ImageConverter.ImageMIMETypes GetImageType()
		{
			// Starts as PNG so that any index the switch does not match still yields a format.
			ImageConverter.ImageMIMETypes retVal = ImageConverter.ImageMIMETypes.image_png;

			switch (this.cbxImageType.SelectedIndex)
			{
				case 0:
					retVal = ImageConverter.ImageMIMETypes.image_gif;
					break;
				case 1:
					retVal = ImageConverter.ImageMIMETypes.image_jpeg;
					break;
				case 2:
					retVal = ImageConverter.ImageMIMETypes.image_png;
					break;
				case 3:
					retVal = ImageConverter.ImageMIMETypes.image_bmp;
					break;
			}

			return retVal;
		}

		/// <summary>
		/// Matching is ordinal and case-sensitive. Any other ending, including an upper-case one,
		/// yields Png.
		/// </summary>
		private ImageFormat GetImageFormat(string fileName)
		{
			// For example "photo.jpeg" yields Jpeg, while "photo.JPG" falls through every test and
			// yields Png.
			if (fileName.EndsWith(".bmp"))
			{
				return ImageFormat.Bmp;
			}

			if (fileName.EndsWith(".gif"))
			{
				return ImageFormat.Gif;
			}

			if (fileName.EndsWith(".png"))
			{
				return ImageFormat.Png;
			}

			if (fileName.EndsWith(".jpg"))
			{
				return ImageFormat.Jpeg;
			}

			if (fileName.EndsWith(".jpeg"))
			{
				return ImageFormat.Jpeg;
			}

			return ImageFormat.Png;
		}

		/// <summary> 
		/// Saves image to file
		/// </summary>
		/// <param name="outputFileName">Absolute path and filename of ouput file</param>
		private void SaveImage(string outputFileName)
		{
			// The branches test both check boxes in turn: convert only, resize only, both, or
			// neither. Each branch returns, so exactly one write path runs.
			ImageConverter.ImageMIMETypes imageMimeType;
			int imageQuality;
			ImageConverter imageConverter;
			Image originalImage;
			Image resizedImage;
			ImageConverter.ImageMIMETypes resizedMimeType;
			int resizedQuality;
			ImageConverter resizedImageConverter;
			Exception ex;

			try
			{
				if (this.chbxConvertImageFormat.Checked)
				{
					if (this.chbxChangeImageSize.Checked == false)
					{
						imageMimeType = this.GetImageType();
						imageQuality = this.trackBar1.Value;
						// The converter reads SourcePath and writes straight to outputFileName
						// with the chosen type and slider quality.
						imageConverter = new ImageConverter(SourcePath, outputFileName, imageMimeType, imageQuality);
						bool success = imageConverter.Convert();
						return;
					}
				}

				if (this.chbxChangeImageSize.Checked)
				{
					if (this.chbxConvertImageFormat.Checked == false)
					{
						// The sizes come from the inputs, which have a minimum of 1. If
						// ResizeBitmap returns null, nothing is written and no message is shown.
						originalImage = ResizeBitmap(SourcePath, this._outputImageWidth.Value, this._outputImageHeight.Value);

						if (originalImage != null)
						{
							try
							{
								originalImage.Save(outputFileName, GetImageFormat(outputFileName));
							}
							catch
							{
								// If saving in the format of the output extension fails, this
								// retries at the same path using the source file's format.
								originalImage.Save(outputFileName, GetImageFormat(SourcePath));
							}
						}

						return;
					}
				}

				if (this.chbxChangeImageSize.Checked)
				{
					if (this.chbxConvertImageFormat.Checked)
					{
						// The resized image is written first in a format picked from the
						// extension, and then reconverted below to apply the chosen type and
						// quality.
						resizedImage = ResizeBitmap(SourcePath, this._outputImageWidth.Value, this._outputImageHeight.Value);

						if (resizedImage != null)
						{
							try
							{
								resizedImage.Save(outputFileName, GetImageFormat(outputFileName));
							}
							catch
							{
								resizedImage.Save(outputFileName, GetImageFormat(SourcePath));
							}

							resizedMimeType = this.GetImageType();
							resizedQuality = this.trackBar1.Value;
							// The resized file is converted in place, with outputFileName as both
							// the input and the output.
							resizedImageConverter = new ImageConverter(outputFileName, outputFileName, resizedMimeType, resizedQuality);
							bool result = resizedImageConverter.Convert();
						}

						return;
					}
				}

				// File.Copy throws when the source and target are the same file. With neither
				// option checked and the overwrite destination selected, nothing is written.
				if (this.SourcePath != outputFileName)
				{
					File.Copy(SourcePath, outputFileName, true);
				}
			}
			catch (Exception exception)
			{
				// The exception is not rethrown. Its message appears in a task dialog titled with
				// the product name.
				ex = exception;

				DialogResult dr;
				dr = branolix.Common.Gui.TaskDialog.MessageBox(Application.ProductName, ImageResources.strAnErrorOccuredCaption, ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
			}
		}

		/// <summary>
		/// Returns null when the source cannot be loaded. The caller owns the returned bitmap. The
		/// source image is disposed in the finally block, which releases the file lock
		/// Image.FromFile holds, so the caller can then save over the source path.
		/// </summary>
		public static System.Drawing.Bitmap ResizeBitmap(string imagepath, int imagewidth, int imageheight)
		{
			// Scales by stretching the whole source onto the requested size. The proportions are
			// kept only if the caller passes proportional sizes, as the aspect-ratio lock does.
			System.Drawing.Image tmpImage = null;
			System.Drawing.Bitmap cimage = null;
			System.Drawing.Graphics g = null;
			try
			{
				try
				{
					// Any load failure, such as a missing file or data that is not an image,
					// returns null before any bitmap is created.
					tmpImage = System.Drawing.Image.FromFile(imagepath);
				}
				catch
				{
					return null;
				}

				// This constructor already scales. The DrawImage below repaints the same area with
				// the high-quality settings.
				cimage = new Bitmap(tmpImage, new Size(imagewidth, imageheight));

				// The Graphics object is disposed in the inner finally, even if DrawImage throws.
				g = System.Drawing.Graphics.FromImage(cimage);
				try
				{
					g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

					g.DrawImage(tmpImage, 0, 0, cimage.Width, cimage.Height);
				}
				finally
				{
					if (g != null)
					{
						g.Dispose();
					}
				}

				// Returning here still runs the outer finally. Disposing tmpImage does not affect
				// cimage, which holds its own pixels.
				return cimage;
			}
			finally
			{
				if (tmpImage != null)
				{
					tmpImage.Dispose();
				}
			}
		}

		/// <summary>
		/// Builds OutputPath from the selected destination, rewrites its extension when converting,
		/// and then saves.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string newDirectory;
			string newFileName;

			string fileToSave;

			// The destination check boxes are radio-style, and they are tested in this order.
			if (this.chbxSaveCopy.Checked)
			{
				this.OutputPath = this.SourcePath;
			}
			else if (this.chbxSaveInOutputDirectory.Checked)
			{
				// With TargetFolder "C:\out" and source "D:\in\a.png", OutputPath becomes
				// "C:\out\a.png".
				this.OutputPath = Path.Combine(this.TargetFolder, Path.GetFileName(this.SourcePath));
			}
			else if (this.chbxSaveOutputFileName.Checked)
			{
				// The box text is used as entered, and UpdateOutputFileName has already set its
				// extension.
				this.OutputPath = this.tbxOutputFileName.Text;
			}

			if (this.OutputPath == string.Empty)
			{
				DialogResult dr;
				dr = branolix.Common.Gui.TaskDialog.MessageBox(
					this,
					System.Windows.Forms.Application.ProductName, 
					ImageResources.strOutputFileNameNotValid, 
					ImageResources.strSpecifyDestinationFolder, 
					branolix.Common.Gui.eTaskDialogButtons.OK, 
					branolix.Common.Gui.eSysIcons.Warning);
				// None keeps the dialog open even though the OK button carries DialogResult.OK.
				this.DialogResult = DialogResult.None;

				return;
			}

			// The extension is replaced to match the chosen format, so "a.png" saved as the second
			// entry becomes "a.jpg" in the same folder.
			if (this.chbxConvertImageFormat.Checked)
			{
				// GetDirectoryName and GetFileNameWithoutExtension split the path so the format's
				// extension can be added to the bare name.
				newDirectory = Path.GetDirectoryName(this.OutputPath);
				newFileName = Path.GetFileNameWithoutExtension(this.OutputPath);

				switch (this.cbxImageType.SelectedIndex)
				{
					case 0:
						newFileName += ".gif";
						break;
					case 1:
						newFileName += ".jpg";
						break;
					case 2:
						newFileName += ".png";
						break;
					case 3:
						newFileName += ".bmp";
						break;
				}

				this.OutputPath = Path.Combine(newDirectory, newFileName);
			}

			fileToSave = this.OutputPath;

			// SaveImage reports its own errors, so this handler does not check the result.
			this.SaveImage(fileToSave);
		}

		#endregion

		#region Model

		#region Fields

		public string SourcePath;
		public string OutputPath;
		public string TargetFolder;

		#endregion
		#endregion




		/// <summary>
		/// Opens the save dialog from the text box's custom button and copies the chosen path into
		/// the box.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			// When converting, the chosen name's extension is rewritten afterwards by
			// UpdateOutputFileName.
			this.saveFileDialog1.DefaultExt = Path.GetExtension(this.SourcePath);

			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.tbxOutputFileName.Text = this.saveFileDialog1.FileName;

				// Brings the chosen name's extension in line with the conversion settings. When
				// the named-file destination is not selected, it changes nothing.
				this.UpdateOutputFileName();
			}

		}

		private void tbxOutputImageWidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.chbxChangeImageSize.Checked == false)
				return;

			if (this.chbxLockAspectRatio.Checked == false)
				return;

			if (isUpdatingImage)
				return;

			// Set before the assignment, whose ValueChanged would otherwise run the height handler
			// and write the width back.
			isUpdatingImage = true;
			// With a ratio of 1.5, a width of 300 gives a height of 200.
			this._outputImageHeight.Value = (int)Math.Round(_outputImageWidth.Value / AspectRatio);
			isUpdatingImage = false;
		}

		private void tbxOutputImageHeight_ValueChanged(object sender, EventArgs e)
		{
			if (this.chbxChangeImageSize.Checked == false)
				return;

			if (this.chbxLockAspectRatio.Checked == false)
				return;

			if (isUpdatingImage)
				return;

			// Guards the assignment below in the same way the width handler does.
			isUpdatingImage = true;
			// With a ratio of 1.5, a height of 200 gives a width of 300.
			this._outputImageWidth.Value = (int)Math.Round(_outputImageHeight.Value * AspectRatio);
			isUpdatingImage = false;
		}

		/// <summary>
		/// Only the enabled state changes here. The sizes keep the values UpdateImage last set.
		/// </summary>
		private void chbxChangeImageSize_CheckedChanged(object sender, EventArgs e)
		{
			// The size inputs and the lock option are enabled only while resizing is on.
			this.labelX1.Enabled = this.labelX2.Enabled = this._outputImageHeight.Enabled = this._outputImageWidth.Enabled = this.chbxLockAspectRatio.Enabled = this.chbxChangeImageSize.Checked;
		}

		/// <summary>
		/// Disposes the designer's component container when called with disposing true, then lets
		/// the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
		private DevComponents.DotNetBar.LabelX lblDescription;
		private DevComponents.DotNetBar.LabelX lblTitle;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.Controls.TextBoxX tbxOutputFileName;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxSaveOutputFileName;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxSaveInOutputDirectory;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxSaveCopy;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.Editors.ComboItem comboItem5;
		private DevComponents.Editors.ComboItem comboItem6;
		private DevComponents.Editors.ComboItem comboItem7;
		private DevComponents.Editors.ComboItem comboItem8;
		private DevComponents.DotNetBar.LabelX lblImageQuality;
		/// <summary>
		/// Item order must match the index switches in GetImageType, UpdateOutputFileName and
		/// btnOK_Click: 0 GIF, 1 JPEG, 2 PNG, 3 BMP.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx cbxImageType;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxConvertImageFormat;
		/// <summary>
		/// Panel that hosts the preview picture box and shows the conversion error text.
		/// </summary>
		private DevComponents.DotNetBar.PanelEx _warnung;
		private System.Windows.Forms.PictureBox _preview;
		/// <summary>
		/// Quality slider passed to ImageConverter. It starts at 100 and moves in steps of 10.
		/// </summary>
		private DevComponents.DotNetBar.Controls.Slider trackBar1;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxChangeImageSize;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.Controls.CheckBoxX chbxLockAspectRatio;
		/// <summary>
		/// Size inputs with a minimum of 1. Their ValueChanged events drive the aspect-ratio
		/// handlers.
		/// </summary>
		private DevComponents.Editors.IntegerInput _outputImageHeight;
		private DevComponents.Editors.IntegerInput _outputImageWidth;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.Editors.ComboItem comboItem1;
		private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.Editors.ComboItem comboItem3;
		private DevComponents.Editors.ComboItem comboItem4;

		/// <summary>
		/// Creates the controls, wires the event handlers and sets the defaults the code relies on:
		/// named-file destination and aspect lock checked, slider at 100, sizes at 1, and the three
		/// destination boxes drawn as radio buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageExportForm));
			this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
			this.lblDescription = new DevComponents.DotNetBar.LabelX();
			this.lblTitle = new DevComponents.DotNetBar.LabelX();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.chbxSaveOutputFileName = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chbxSaveInOutputDirectory = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chbxSaveCopy = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.tbxOutputFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.chbxLockAspectRatio = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this._outputImageHeight = new DevComponents.Editors.IntegerInput();
			this._outputImageWidth = new DevComponents.Editors.IntegerInput();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.chbxChangeImageSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblImageQuality = new DevComponents.DotNetBar.LabelX();
			this.cbxImageType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.comboItem3 = new DevComponents.Editors.ComboItem();
			this.comboItem4 = new DevComponents.Editors.ComboItem();
			this.chbxConvertImageFormat = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this._warnung = new DevComponents.DotNetBar.PanelEx();
			this._preview = new System.Windows.Forms.PictureBox();
			this.trackBar1 = new DevComponents.DotNetBar.Controls.Slider();
			this.comboItem5 = new DevComponents.Editors.ComboItem();
			this.comboItem6 = new DevComponents.Editors.ComboItem();
			this.comboItem7 = new DevComponents.Editors.ComboItem();
			this.comboItem8 = new DevComponents.Editors.ComboItem();
			this.panelEx1.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._outputImageHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._outputImageWidth)).BeginInit();
			this._warnung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._preview)).BeginInit();
			this.SuspendLayout();
			// 
			// reflectionImage1
			// 
			this.reflectionImage1.BackgroundStyle.Class = "";
			this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.reflectionImage1.Image = ImageResources.drawing_utensils;
			resources.ApplyResources(this.reflectionImage1, StringTable.ReadString(35680));
			this.reflectionImage1.Name = StringTable.ReadString(35680);
			// 
			// lblDescription
			// 
			this.lblDescription.BackgroundStyle.Class = "";
			resources.ApplyResources(this.lblDescription, StringTable.ReadString(35701));
			this.lblDescription.Name = StringTable.ReadString(35701);
			this.lblDescription.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.lblDescription.WordWrap = true;
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, StringTable.ReadString(35730));
			this.lblTitle.BackgroundStyle.Class = "";
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Name = StringTable.ReadString(35730);
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.btnOK);
			this.panelEx1.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.panelEx1, StringTable.ReadString(28244));
			this.panelEx1.Name = StringTable.ReadString(28244);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, StringTable.ReadString(27762));
			this.btnOK.Name = StringTable.ReadString(27762);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, StringTable.ReadString(27743));
			this.btnCancel.Name = StringTable.ReadString(27743);
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.chbxSaveOutputFileName);
			this.groupPanel1.Controls.Add(this.chbxSaveInOutputDirectory);
			this.groupPanel1.Controls.Add(this.chbxSaveCopy);
			this.groupPanel1.Controls.Add(this.tbxOutputFileName);
			resources.ApplyResources(this.groupPanel1, StringTable.ReadString(51339));
			this.groupPanel1.Name = StringTable.ReadString(51339);
			this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.Class = "";
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.Class = "";
			this.groupPanel1.StyleMouseOver.Class = "";
			// 
			// chbxSaveOutputFileName
			// 
			resources.ApplyResources(this.chbxSaveOutputFileName, StringTable.ReadString(51356));
			this.chbxSaveOutputFileName.BackColor = System.Drawing.Color.Transparent;
			this.chbxSaveOutputFileName.BackgroundStyle.Class = "";
			this.chbxSaveOutputFileName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chbxSaveOutputFileName.Checked = true;
			this.chbxSaveOutputFileName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbxSaveOutputFileName.CheckValue = StringTable.ReadString(29249);
			this.chbxSaveOutputFileName.Name = StringTable.ReadString(51356);
			this.chbxSaveOutputFileName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// chbxSaveInOutputDirectory
			// 
			resources.ApplyResources(this.chbxSaveInOutputDirectory, StringTable.ReadString(51373));
			this.chbxSaveInOutputDirectory.BackColor = System.Drawing.Color.Transparent;
			this.chbxSaveInOutputDirectory.BackgroundStyle.Class = "";
			this.chbxSaveInOutputDirectory.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chbxSaveInOutputDirectory.Name = StringTable.ReadString(51373);
			this.chbxSaveInOutputDirectory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// chbxSaveCopy
			// 
			resources.ApplyResources(this.chbxSaveCopy, StringTable.ReadString(51412));
			this.chbxSaveCopy.BackColor = System.Drawing.Color.Transparent;
			this.chbxSaveCopy.BackgroundStyle.Class = "";
			this.chbxSaveCopy.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chbxSaveCopy.Name = StringTable.ReadString(51412);
			this.chbxSaveCopy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// tbxOutputFileName
			// 
			resources.ApplyResources(this.tbxOutputFileName, StringTable.ReadString(51451));
			this.tbxOutputFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tbxOutputFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.tbxOutputFileName.Border.Class = StringTable.ReadString(13930);
			this.tbxOutputFileName.ButtonCustom.Visible = true;
			this.tbxOutputFileName.Name = StringTable.ReadString(51451);
			this.tbxOutputFileName.ButtonCustomClick += new System.EventHandler(this.button7_Click);
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, StringTable.ReadString(51484));
			// 
			// groupPanel2
			// 
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.chbxLockAspectRatio);
			this.groupPanel2.Controls.Add(this._outputImageHeight);
			this.groupPanel2.Controls.Add(this._outputImageWidth);
			this.groupPanel2.Controls.Add(this.labelX1);
			this.groupPanel2.Controls.Add(this.labelX2);
			this.groupPanel2.Controls.Add(this.chbxChangeImageSize);
			this.groupPanel2.Controls.Add(this.lblImageQuality);
			this.groupPanel2.Controls.Add(this.cbxImageType);
			this.groupPanel2.Controls.Add(this.chbxConvertImageFormat);
			this.groupPanel2.Controls.Add(this._warnung);
			this.groupPanel2.Controls.Add(this.trackBar1);
			resources.ApplyResources(this.groupPanel2, StringTable.ReadString(51529));
			this.groupPanel2.Name = StringTable.ReadString(51529);
			this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.Class = "";
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel2.StyleMouseDown.Class = "";
			this.groupPanel2.StyleMouseOver.Class = "";
			// 
			// chbxLockAspectRatio
			// 
			resources.ApplyResources(this.chbxLockAspectRatio, StringTable.ReadString(51550));
			this.chbxLockAspectRatio.BackColor = System.Drawing.Color.Transparent;
			this.chbxLockAspectRatio.BackgroundStyle.Class = "";
			this.chbxLockAspectRatio.Checked = true;
			this.chbxLockAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chbxLockAspectRatio.CheckValue = StringTable.ReadString(29249);
			this.chbxLockAspectRatio.Name = StringTable.ReadString(51550);
			this.chbxLockAspectRatio.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// _outputImageHeight
			// 
			this._outputImageHeight.BackgroundStyle.Class = StringTable.ReadString(13598);
			this._outputImageHeight.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this._outputImageHeight.DisplayFormat = StringTable.ReadString(51585);
			resources.ApplyResources(this._outputImageHeight, StringTable.ReadString(24596));
			this._outputImageHeight.MinValue = 1;
			this._outputImageHeight.Name = StringTable.ReadString(24596);
			this._outputImageHeight.ShowUpDown = true;
			this._outputImageHeight.Value = 1;
			this._outputImageHeight.ValueChanged += new System.EventHandler(this.tbxOutputImageHeight_ValueChanged);
			// 
			// _outputImageWidth
			// 
			this._outputImageWidth.BackgroundStyle.Class = StringTable.ReadString(13598);
			this._outputImageWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this._outputImageWidth.DisplayFormat = StringTable.ReadString(51585);
			resources.ApplyResources(this._outputImageWidth, StringTable.ReadString(24613));
			this._outputImageWidth.MinValue = 1;
			this._outputImageWidth.Name = StringTable.ReadString(24613);
			this._outputImageWidth.ShowUpDown = true;
			this._outputImageWidth.Value = 1;
			this._outputImageWidth.ValueChanged += new System.EventHandler(this.tbxOutputImageWidth_ValueChanged);
			// 
			// labelX1
			// 
			resources.ApplyResources(this.labelX1, StringTable.ReadString(24560));
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.Name = StringTable.ReadString(24560);
			// 
			// labelX2
			// 
			resources.ApplyResources(this.labelX2, StringTable.ReadString(24579));
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundStyle.Class = "";
			this.labelX2.Name = StringTable.ReadString(24579);
			// 
			// chbxChangeImageSize
			// 
			resources.ApplyResources(this.chbxChangeImageSize, StringTable.ReadString(51598));
			this.chbxChangeImageSize.BackColor = System.Drawing.Color.Transparent;
			this.chbxChangeImageSize.BackgroundStyle.Class = "";
			this.chbxChangeImageSize.Name = StringTable.ReadString(51598);
			this.chbxChangeImageSize.CheckedChanged += new System.EventHandler(this.chbxChangeImageSize_CheckedChanged);
			// 
			// lblImageQuality
			// 
			resources.ApplyResources(this.lblImageQuality, StringTable.ReadString(51615));
			this.lblImageQuality.BackColor = System.Drawing.Color.Transparent;
			this.lblImageQuality.BackgroundStyle.Class = "";
			this.lblImageQuality.Name = StringTable.ReadString(51615);
			// 
			// cbxImageType
			// 
			resources.ApplyResources(this.cbxImageType, StringTable.ReadString(51640));
			this.cbxImageType.DisplayMember = StringTable.ReadString(51667);
			this.cbxImageType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxImageType.FormattingEnabled = true;
			this.cbxImageType.Items.AddRange(new object[] {
				this.comboItem1,
				this.comboItem2,
				this.comboItem3,
				this.comboItem4});
			this.cbxImageType.Name = StringTable.ReadString(51640);
			this.cbxImageType.EnabledChanged += new System.EventHandler(this.cbxImageType_EnabledChanged);
			this.cbxImageType.SelectedIndexChanged += new System.EventHandler(this.cbxImageType_SelectedIndexChanged);
			// 
			// comboItem1
			// 
			resources.ApplyResources(this.comboItem1, StringTable.ReadString(51676));
			// 
			// comboItem2
			// 
			resources.ApplyResources(this.comboItem2, StringTable.ReadString(51687));
			// 
			// comboItem3
			// 
			resources.ApplyResources(this.comboItem3, StringTable.ReadString(51700));
			// 
			// comboItem4
			// 
			resources.ApplyResources(this.comboItem4, StringTable.ReadString(51711));
			// 
			// chbxConvertImageFormat
			// 
			resources.ApplyResources(this.chbxConvertImageFormat, StringTable.ReadString(51722));
			this.chbxConvertImageFormat.BackColor = System.Drawing.Color.Transparent;
			this.chbxConvertImageFormat.BackgroundStyle.Class = "";
			this.chbxConvertImageFormat.Name = StringTable.ReadString(51722);
			this.chbxConvertImageFormat.CheckedChanged += new System.EventHandler(this.chbxConvertImageFormat_CheckedChanged);
			// 
			// _warnung
			// 
			this._warnung.CanvasColor = System.Drawing.SystemColors.Control;
			this._warnung.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this._warnung.Controls.Add(this._preview);
			resources.ApplyResources(this._warnung, StringTable.ReadString(51741));
			this._warnung.Name = StringTable.ReadString(51741);
			this._warnung.Style.Alignment = System.Drawing.StringAlignment.Center;
			this._warnung.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this._warnung.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this._warnung.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this._warnung.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this._warnung.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this._warnung.Style.GradientAngle = 90;
			// 
			// _preview
			// 
			resources.ApplyResources(this._preview, StringTable.ReadString(51766));
			this._preview.Name = StringTable.ReadString(51766);
			this._preview.TabStop = false;
			// 
			// trackBar1
			// 
			resources.ApplyResources(this.trackBar1, StringTable.ReadString(51787));
			this.trackBar1.BackColor = System.Drawing.Color.Transparent;
			this.trackBar1.BackgroundStyle.Class = "";
			this.trackBar1.FocusCuesEnabled = false;
			this.trackBar1.LabelVisible = false;
			this.trackBar1.LabelWidth = 48;
			this.trackBar1.Name = StringTable.ReadString(51787);
			this.trackBar1.Step = 10;
			this.trackBar1.TextColor = System.Drawing.Color.Black;
			this.trackBar1.Value = 100;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// comboItem5
			// 
			resources.ApplyResources(this.comboItem5, StringTable.ReadString(51824));
			// 
			// comboItem6
			// 
			resources.ApplyResources(this.comboItem6, StringTable.ReadString(51837));
			// 
			// comboItem7
			// 
			resources.ApplyResources(this.comboItem7, StringTable.ReadString(51850));
			// 
			// comboItem8
			// 
			resources.ApplyResources(this.comboItem8, StringTable.ReadString(51865));
			// 
			// ImageExportForm
			// 
			resources.ApplyResources(this, StringTable.ReadString(12588));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.groupPanel2);
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.reflectionImage1);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblTitle);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.ReadString(51878);
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_Load);
			this.panelEx1.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._outputImageHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._outputImageWidth)).EndInit();
			this._warnung.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._preview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
