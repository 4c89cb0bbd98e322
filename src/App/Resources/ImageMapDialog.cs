/*
 * Shows a scaled image on a drawing canvas with pixel rulers along the top and left edges, and
 * lets the user draw areas with three tool buttons. When an area is selected, two text boxes are
 * enabled. Edits in them are stored in a TextPair kept in that area's Tag. On OK, OnOkClick reads
 * each area's geometry and its TextPair and builds ResultHtml from them. A 50 ms timer copies the
 * screen cursor into lastCursorPosition and invalidates both rulers, whose Paint handlers draw
 * tick marks and a red cursor line. The updatingFields flag stops text the code sets itself from
 * overwriting the stored text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Webarchitect.Shapes;

namespace App.Resources
{
	/// <summary>
	/// Dialog that collects drawn areas with link and alternative text and turns them into
	/// image-map markup. Read ResultHtml and MapName after it returns OK.
	/// </summary>
	public class ImageMapDialog : OfficeForm
	{
		/// <summary>
		/// Built in the constructor from the form font's family at 5 points and disposed in
		/// Dispose. Both ruler Paint handlers draw their tick labels with it.
		/// </summary>
		private Font rulerFont = null;

		/// <summary>
		/// While true, text changes come from code, not the user, so the TextChanged handlers must
		/// not copy the boxes into the selected element's TextPair. Without it, clearing the fields
		/// would blank the stored link and alternative text.
		/// </summary>
		private bool updatingFields = false;

		/// <summary>
		/// OnOkClick reads its CaseMode and calls GetIndentUnit while formatting, so a non-null
		/// editor must be passed in before OK is pressed.
		/// </summary>
		private SourceEditorForm editor = null;

		private System.ComponentModel.IContainer components = null;

		private Bar toolBar;

		private ButtonItem okButton;

		private ButtonItem closeButton;

		private ItemContainer toolsContainer;

		private ButtonItem rectangleButton;

		private ButtonItem polygonButton;

		private ButtonItem circleButton;

		private LabelItem spacerLabel;

		private ButtonItem deleteButton;

		private ItemContainer fieldsContainer;

		private ItemContainer linkContainer;

		private LabelItem linkLabel;

		private TextBoxItem linkTextBox;

		private ItemContainer altContainer;

		private LabelItem altLabel;

		private TextBoxItem altTextBox;

		private PanelEx canvasPanel;

		private ImageCanvas imageCanvas;

		private PanelEx topPanel;

		private PanelEx horizontalRuler;

		private PanelEx cornerPanel;

		private PanelEx verticalRuler;

		private System.Windows.Forms.Timer cursorTimer;

		/// <summary>
		/// Screen coordinates of the cursor. Each ruler converts it to its own client space when
		/// painting.
		/// </summary>
		private System.Drawing.Point lastCursorPosition = default(System.Drawing.Point);

		/// <summary>
		/// Holds a string-table default at first. OnOkClick passes this field by reference to the
		/// name prompt, and MapName returns whatever it holds afterwards.
		/// </summary>
		private string mapName = StringTable.ReadString(69462);

		/// <summary>
		/// Stays empty until an OK attempt has at least one area and the name prompt is accepted.
		/// Each such attempt replaces it entirely.
		/// </summary>
		private string resultHtml = string.Empty;

		/// <summary>
		/// height and width size both the scaled bitmap and the canvas, so the canvas covers
		/// exactly the resized image rather than the original.
		/// </summary>
		public ImageMapDialog(Image image, int height, int width, SourceEditorForm editor)
		{
			InitializeComponent();
			// Must run before the ruler font is built, since that font takes its family from the
			// form font.
			FormFont.SetGuiFont(this);
			// The canvas is sized to the same width and height as the scaled bitmap.
			Image resizedImage = ResizeImage(image, height, width);
			imageCanvas.BackgroundImage = resizedImage;
			imageCanvas.Height = height;
			imageCanvas.Width = width;
			imageCanvas.SetRefs(Color.Red);
			rulerFont = new Font(Font.FontFamily.Name, 5f);
			// Starts cursor polling for the rulers. OnFormClosed turns it off again.
			cursorTimer.Enabled = true;
			this.editor = editor;
		}

		/// <summary>
		/// Useful after an OK result. Before that it returns the string-table default or a name
		/// entered in an earlier attempt.
		/// </summary>
		public string MapName
		{
			get
			{
				try
				{
					return mapName;
				}
				catch (Exception ex)
				{
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
		}

		public string ResultHtml
		{
			get
			{
				try
				{
					return resultHtml;
				}
				catch (Exception ex)
				{
					ErrorReporter.ReportPropertyError(ex, this);
					throw;
				}
			}
		}

		/// <summary>
		/// OnSelectionChanged calls this on both selection and deselection. Either way the boxes
		/// end up empty, so a caller that selected an area must refill them afterwards.
		/// </summary>
		private void SetFieldsEnabled(bool enabled)
		{
			try
			{
				// The flag is raised before the boxes are cleared, because setting Text fires
				// TextChanged synchronously.
				updatingFields = true;
				// The two labels and two boxes always share one enabled state.
				linkLabel.Enabled = (linkTextBox.Enabled = (altLabel.Enabled = (altTextBox.Enabled = enabled)));
				linkTextBox.TextBox.Text = (altTextBox.TextBox.Text = string.Empty);
				// Lowered here so that text typed by the user from now on reaches the selected
				// element's TextPair.
				updatingFields = false;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, enabled);
				throw;
			}
		}

		/// <summary>
		/// Maps the button's Checked state to a tool name read from the string table. The polygon
		/// and circle handlers below follow the same pattern, each with its own string-table entry.
		/// </summary>
		private void OnRectangleToolClick(object sender, EventArgs e)
		{
			try
			{
				// Unchecking a tool button leaves the canvas with an empty tool name.
				if ((sender as ButtonItem).Checked)
				{
					imageCanvas.ActiveTool = StringTable.ReadString(68878);
				}
				else
				{
					imageCanvas.ActiveTool = string.Empty;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnPolygonToolClick(object sender, EventArgs e)
		{
			try
			{
				if ((sender as ButtonItem).Checked)
				{
					imageCanvas.ActiveTool = StringTable.ReadString(68883);
				}
				else
				{
					imageCanvas.ActiveTool = string.Empty;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnCircleToolClick(object sender, EventArgs e)
		{
			try
			{
				if ((sender as ButtonItem).Checked)
				{
					imageCanvas.ActiveTool = StringTable.ReadString(68892);
				}
				else
				{
					imageCanvas.ActiveTool = string.Empty;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Calls the canvas's Clear rather than anything tied to selEle. The button then stays
		/// disabled until a selection change enables it again.
		/// </summary>
		private void OnDeleteClick(object sender, EventArgs e)
		{
			try
			{
				imageCanvas.Clear();
				deleteButton.Enabled = false;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Drives the delete button and the fields from selEle alone. The event arguments are not
		/// read.
		/// </summary>
		private void OnSelectionChanged(object sender, ElementsChangedEventArgs e)
		{
			try
			{
				if (imageCanvas.Elements.selEle != null)
				{
					// Selecting an area unchecks every drawing tool button.
					rectangleButton.Checked = (circleButton.Checked = (polygonButton.Checked = false));
					deleteButton.Enabled = true;
					SetFieldsEnabled(true);
					// These assignments run after the flag is lowered, so they round-trip through
					// the TextChanged handlers into the same TextPair. An area with no Tag keeps
					// the empty fields left by SetFieldsEnabled.
					if (imageCanvas.Elements.selEle.Tag != null)
					{
						// Any non-null Tag is treated as a TextPair, which is the type the text
						// handlers and OnOkClick create.
						linkTextBox.TextBox.Text = (imageCanvas.Elements.selEle.Tag as TextPair).FirstText;
						altTextBox.TextBox.Text = (imageCanvas.Elements.selEle.Tag as TextPair).SecondText;
					}
				}
				else
				{
					deleteButton.Enabled = false;
					SetFieldsEnabled(false);
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Redraws every row of the ruler on each paint, then draws the cursor line on top. y and
		/// position are declared outside the try so the error report can include them.
		/// </summary>
		private void OnVerticalRulerPaint(object sender, PaintEventArgs e)
		{
			int y = 0;
			int position = 0;
			try
			{
				for (y = 0; y < verticalRuler.Height; y++)
				{
					// Tests run from the coarsest step down, since every multiple of 50 is also a
					// multiple of 10 and 2. Ticks are 8 px every 50 with a label, 5 px every 10,
					// and 3 px every 2.
					if (y % 50 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(verticalRuler.Width - 8, y), new System.Drawing.Point(verticalRuler.Width, y));
						// The label goes at x = 0, 2 px below its tick. For example, y = 100 gets
						// an 8 px tick at the right edge and the label 100 drawn from (0, 102).
						e.Graphics.DrawString(y.ToString(), rulerFont, Brushes.Black, new System.Drawing.Point(0, y + 2));
					}
					else if (y % 10 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(verticalRuler.Width - 5, y), new System.Drawing.Point(verticalRuler.Width, y));
					}
					else if (y % 2 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(verticalRuler.Width - 3, y), new System.Drawing.Point(verticalRuler.Width, y));
					}
				}
				// Measured from the bottom edge of the horizontal ruler. For example, a cursor 30
				// px below that ruler's top with a 20 px ruler height gives a red line at y = 10.
				// A negative result means the cursor is above that edge, and no line is drawn.
				position = horizontalRuler.PointToClient(lastCursorPosition).Y - horizontalRuler.Height;
				if (position >= 0)
				{
					// The line's length comes from horizontalRuler.Width. What is visible is
					// bounded by this ruler's own paint area.
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(0, position), new System.Drawing.Point(horizontalRuler.Width, position));
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportHandlerError(ex, this, sender, e, y, position);
				throw;
			}
		}

		/// <summary>
		/// Mirrors the vertical ruler: ticks rise from the bottom edge, and labels sit 2 px below
		/// the top at the tick's x. For example, x = 150 gets an 8 px tick and the label 150.
		/// </summary>
		private void OnHorizontalRulerPaint(object sender, PaintEventArgs e)
		{
			int x = 0;
			int position = 0;
			try
			{
				for (x = 0; x < horizontalRuler.Width; x++)
				{
					if (x % 50 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(x, horizontalRuler.Height - 8), new System.Drawing.Point(x, horizontalRuler.Height));
						e.Graphics.DrawString(x.ToString(), rulerFont, Brushes.Black, new System.Drawing.Point(x, 2));
					}
					else if (x % 10 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(x, horizontalRuler.Height - 5), new System.Drawing.Point(x, horizontalRuler.Height));
					}
					else if (x % 2 == 0)
					{
						e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(x, horizontalRuler.Height - 3), new System.Drawing.Point(x, horizontalRuler.Height));
					}
				}
				// A negative X means the cursor is left of the ruler, and then no cursor line is
				// drawn.
				position = horizontalRuler.PointToClient(lastCursorPosition).X;
				if (position >= 0)
				{
					// The length comes from verticalRuler.Height, and only the part inside this
					// ruler's paint area shows.
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(position, 0), new System.Drawing.Point(position, verticalRuler.Height));
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportHandlerError(ex, this, sender, e, x, position);
				throw;
			}
		}

		/// <summary>
		/// The bounds test compares the screen cursor with the form's Location and size, and both
		/// edges count as inside. For a form at (100, 50) sized 800 × 600, X from 100 to 900 and Y
		/// from 50 to 650 pass the test.
		/// </summary>
		private void OnCursorTimerTick(object sender, EventArgs e)
		{
			try
			{
				// Polled every 50 ms. The rulers repaint only when the cursor is inside the
				// checked bounds and has moved. Outside them, lastCursorPosition keeps the last
				// inside point, so the red lines stay there.
				if (Visible && Cursor.Position.X >= Location.X && Cursor.Position.Y >= Location.Y && Cursor.Position.X <= Location.X + Width && Cursor.Position.Y <= Location.Y + Height && (Cursor.Position.X != lastCursorPosition.X || Cursor.Position.Y != lastCursorPosition.Y))
				{
					lastCursorPosition = Cursor.Position;
					verticalRuler.Invalidate();
					horizontalRuler.Invalidate();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				// Stops ticks from invalidating the rulers after the form has closed.
				cursorTimer.Enabled = false;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Creates the TextPair the first time the user edits a field, so an area gets a Tag only
		/// once its text is typed or once OnOkClick fills it in.
		/// </summary>
		private void OnLinkTextChanged(object sender, EventArgs e)
		{
			try
			{
				// Both conditions matter. With no selection there is nowhere to store the text.
				// While SetFieldsEnabled is clearing the boxes, the empty text must not reach the
				// pair.
				if (imageCanvas.Elements.selEle != null && !updatingFields)
				{
					if (imageCanvas.Elements.selEle.Tag == null)
					{
						imageCanvas.Elements.selEle.Tag = new TextPair();
					}
					(imageCanvas.Elements.selEle.Tag as TextPair).FirstText = linkTextBox.TextBox.Text;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Builds the markup in three parts: an opening tag with the map name, one indented line
		/// per area in list order, and a closing tag, each followed by the same string-table
		/// suffix. The locals are declared before the try so the error report shows the area being
		/// processed.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			int index = 0;
			string shape = null;
			string coords = null;
			string linkPart = null;
			Rect rect = null;
			Circle circle = null;
			int radius = 0;
			PointSet pointSet = null;
			PointWr point = null;
			try
			{
				// With no areas, DialogResult None keeps the dialog open instead of closing on OK.
				if (imageCanvas.Elements.List.Count <= 0)
				{
					DialogResult dialogResult = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoAreasCreated, ImageResources.strNoAreasCreatedDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
					DialogResult = DialogResult.None;
					return;
				}
				// mapName is passed by ref, so the entered name persists for a later attempt and
				// for MapName. Cancelling keeps the dialog open and leaves ResultHtml unchanged.
				if (branolix.Common.Gui.InputDialog.ShowDialog(ImageResources.strImageMapName, ImageResources.strEnterImageMapName, ref mapName))
				{
					// The markup is rebuilt from scratch on each accepted OK, opening with the map
					// tag that carries the entered name.
					resultHtml = MainForm.FormatTagMarkup(StringTable.ReadString(68905), StringTable.ReadString(55773) + mapName + StringTable.ReadString(9484), 1, editor.CaseMode == Phase.Two, editor.CaseMode != Phase.Two && branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, true, false) + StringTable.ReadString(8965);
					for (index = 0; index < imageCanvas.Elements.List.Count; index++)
					{
						// Reset for each element, so an element that matches no branch gets an
						// empty shape and coords instead of the previous element's values.
						shape = string.Empty;
						coords = string.Empty;
						linkPart = string.Empty;
						if (imageCanvas.Elements.List[index] as ShapeElement is Rect)
						{
							shape = StringTable.ReadString(68912);
							rect = imageCanvas.Elements.List[index] as Rect;
							// Rectangle coords are left, top, right and bottom, joined by the same
							// string-table separator. For example, left 10, top 20, right 110 and
							// bottom 70 give those four numbers in that order.
							coords = rect.GetLeft().ToString() + StringTable.ReadString(26057) + rect.GetTop().ToString() + StringTable.ReadString(26057) + rect.GetRight().ToString() + StringTable.ReadString(26057) + rect.GetBottom().ToString();
						}
						else if (imageCanvas.Elements.List[index] as ShapeElement is Circle)
						{
							shape = StringTable.ReadString(68921);
							circle = imageCanvas.Elements.List[index] as Circle;
							// Integer division, so the centre is left/top plus half the width. For
							// example, left 10, top 20 and width 31 give radius 15 and the values
							// 25, 35, 15.
							radius = circle.Width / 2;
							coords = (circle.GetLeft() + radius).ToString() + StringTable.ReadString(26057) + (circle.GetTop() + radius).ToString() + StringTable.ReadString(26057) + radius;
						}
						// This test runs separately from the two branches above. If an element
						// also matched one of them, the shape name is replaced and the points are
						// appended to the coords already built.
						if (imageCanvas.Elements.List[index] as ShapeElement is PointSet)
						{
							shape = StringTable.ReadString(68934);
							pointSet = imageCanvas.Elements.List[index] as PointSet;
							// Each point is written as X, separator, Y, separator. The trailing
							// separator is trimmed after the loop, so two points yield four
							// numbers with none at the end. A set with no points leaves coords
							// empty.
							foreach (PointWr item in pointSet.GetAbsolutePoints())
							{
								point = item;
								coords = coords + point.X.ToString() + StringTable.ReadString(26057) + point.Y.ToString() + StringTable.ReadString(26057);
							}
							coords = coords.TrimEnd(StringTable.ReadString(26057).ToCharArray());
						}
						// An area whose fields were never edited has no Tag. It gets an empty
						// TextPair here, stored on the element, so the lookups below are never
						// null.
						if ((imageCanvas.Elements.List[index] as ShapeElement).Tag == null)
						{
							(imageCanvas.Elements.List[index] as ShapeElement).Tag = new TextPair();
						}
						// An empty link selects a different attribute fragment than a filled one.
						if (((imageCanvas.Elements.List[index] as ShapeElement).Tag as TextPair).FirstText == string.Empty)
						{
							// Chosen only when FirstText equals string.Empty exactly. Any other
							// value, including whitespace, is wrapped as a link.
							linkPart = StringTable.ReadString(68949);
						}
						else
						{
							// Places the typed link, exactly as entered, between two string-table
							// literals.
							linkPart = StringTable.ReadString(68962) + ((imageCanvas.Elements.List[index] as ShapeElement).Tag as TextPair).FirstText + StringTable.ReadString(9484);
						}
						// Each area line starts with the editor's indent unit. It then holds, in
						// order, the link fragment, the alternative text, the shape name and the
						// coords, with string-table literals between them.
						resultHtml = resultHtml + editor.GetIndentUnit() + MainForm.FormatTagMarkup(StringTable.ReadString(68975), linkPart + StringTable.ReadString(23000) + ((imageCanvas.Elements.List[index] as ShapeElement).Tag as TextPair).SecondText + StringTable.ReadString(68984) + shape + StringTable.ReadString(69003) + coords + StringTable.ReadString(9484), 0, editor.CaseMode == Phase.Two, editor.CaseMode != Phase.Two && branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, false, false) + StringTable.ReadString(8965);
					}
					// Uses the same case flags as the opening tag. One flag is true only in
					// Phase.Two; the other is true only outside Phase.Two and only when the
					// UpperCaseHtmlTags setting is on, so the two flags are never both true. The
					// closing call differs from the opening one in its empty attribute string and
					// its last flag.
					resultHtml = resultHtml + MainForm.FormatTagMarkup(StringTable.ReadString(68905), string.Empty, 1, editor.CaseMode == Phase.Two, editor.CaseMode != Phase.Two && branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags, true, true) + StringTable.ReadString(8965);
					// Reached only after every area has been appended, so the caller sees the
					// finished string.
					base.DialogResult = DialogResult.OK;
				}
				else
				{
					base.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, new object[] { this, sender, e, index, shape, coords, linkPart, rect, circle, radius, pointSet, point });
				throw;
			}
		}

		/// <summary>
		/// Close never builds markup. It only chooses between DialogResult.Cancel and
		/// DialogResult.None.
		/// </summary>
		private void OnCloseClick(object sender, EventArgs e)
		{
			try
			{
				// Only the first command (index 0) discards and closes. Any other choice keeps the
				// dialog open.
				if (branolix.Common.Gui.TaskDialog.ShowCommandBox(this, Application.ProductName, ImageResources.strAllChangesWillGetLost, ImageResources.strAllChangesWillGetLostDescription, ImageResources.strDiscardAllChangesCommands, true) == 0)
				{
					base.DialogResult = DialogResult.Cancel;
				}
				else
				{
					base.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Clearing the text fires TextChanged. When an area is selected and updatingFields is
		/// false, the stored link becomes empty as well.
		/// </summary>
		private void OnLinkClearClick(object sender, EventArgs e)
		{
			try
			{
				linkTextBox.TextBox.Text = string.Empty;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Uses the same guard and the same first-edit TextPair creation as OnLinkTextChanged, but
		/// writes SecondText.
		/// </summary>
		private void OnAltTextChanged(object sender, EventArgs e)
		{
			try
			{
				if (imageCanvas.Elements.selEle != null && !updatingFields)
				{
					if (imageCanvas.Elements.selEle.Tag == null)
					{
						imageCanvas.Elements.selEle.Tag = new TextPair();
					}
					(imageCanvas.Elements.selEle.Tag as TextPair).SecondText = altTextBox.TextBox.Text;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Scales the image to exactly width × height, without keeping its aspect ratio. The
		/// returned bitmap is new and belongs to the caller.
		/// </summary>
		private Image ResizeImage(Image image, int height, int width)
		{
			int targetWidth = 0;
			int targetHeight = 0;
			Bitmap bitmap = null;
			Graphics graphics = null;
			try
			{
				_ = image.Width;
				_ = image.Height;
				targetWidth = width;
				targetHeight = height;
				// new Bitmap throws ArgumentException for a zero or negative size. That exception
				// is reported and rethrown below.
				bitmap = new Bitmap(targetWidth, targetHeight);
				graphics = Graphics.FromImage(bitmap);
				// Because the aspect ratio is not kept, a 400 × 300 source asked for 200 × 300 is
				// squeezed horizontally only, with bicubic smoothing.
				graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(image, 0, 0, targetWidth, targetHeight);
				// Disposing the Graphics before returning finishes drawing into the bitmap.
				graphics.Dispose();
				return bitmap;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportMethodError(ex, this, image, height, width, targetWidth, targetHeight, bitmap, graphics);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
				// The font and the canvas background bitmap are released after base.Dispose. That
				// bitmap is the one ResizeImage created for this form.
				if (disposing)
				{
					rulerFont?.Dispose();
					imageCanvas?.BackgroundImage?.Dispose();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		/// <summary>
		/// Creates the toolbar, rulers, timer and canvas, and wires every event handler above. The
		/// constructor calls it first because all control fields stay null until it has run.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			try
			{
				components = new System.ComponentModel.Container();
				resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageMapDialog));
				toolBar = new Bar();
				toolsContainer = new ItemContainer();
				rectangleButton = new ButtonItem();
				polygonButton = new ButtonItem();
				circleButton = new ButtonItem();
				deleteButton = new ButtonItem();
				fieldsContainer = new ItemContainer();
				linkContainer = new ItemContainer();
				linkLabel = new LabelItem();
				linkTextBox = new TextBoxItem();
				altContainer = new ItemContainer();
				altLabel = new LabelItem();
				altTextBox = new TextBoxItem();
				okButton = new ButtonItem();
				spacerLabel = new LabelItem();
				closeButton = new ButtonItem();
				canvasPanel = new PanelEx();
				verticalRuler = new PanelEx();
				topPanel = new PanelEx();
				horizontalRuler = new PanelEx();
				cornerPanel = new PanelEx();
				cursorTimer = new System.Windows.Forms.Timer(components);
				imageCanvas = new ImageCanvas();
				((ISupportInitialize)toolBar).BeginInit();
				canvasPanel.SuspendLayout();
				topPanel.SuspendLayout();
				SuspendLayout();
				resources.ApplyResources(toolBar, StringTable.ReadString(69024));
				toolBar.Items.AddRange(new BaseItem[] { toolsContainer, fieldsContainer, okButton, spacerLabel, closeButton });
				toolBar.Name = StringTable.ReadString(69024);
				toolBar.PaddingBottom = 2;
				toolBar.PaddingLeft = 2;
				toolBar.PaddingRight = 2;
				toolBar.PaddingTop = 2;
				toolBar.RoundCorners = false;
				toolBar.Stretch = true;
				toolBar.Style = eDotNetBarStyle.StyleManagerControlled;
				toolBar.TabStop = false;
				toolsContainer.BackgroundStyle.Class = "";
				toolsContainer.BackgroundStyle.CornerType = eCornerType.Square;
				toolsContainer.Name = StringTable.ReadString(69039);
				toolsContainer.SubItems.AddRange(new BaseItem[] { rectangleButton, polygonButton, circleButton, deleteButton });
				toolsContainer.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
				rectangleButton.AutoCheckOnClick = true;
				rectangleButton.ButtonStyle = eButtonStyle.ImageAndText;
				rectangleButton.Image = ImageResources.shape_rectangle;
				rectangleButton.Name = StringTable.ReadString(69056);
				rectangleButton.OptionGroup = StringTable.ReadString(69071);
				resources.ApplyResources(rectangleButton, StringTable.ReadString(69056));
				rectangleButton.Click += new EventHandler(OnRectangleToolClick);
				polygonButton.AutoCheckOnClick = true;
				polygonButton.ButtonStyle = eButtonStyle.ImageAndText;
				polygonButton.Image = ImageResources.shape_pentagon;
				polygonButton.Name = StringTable.ReadString(69088);
				polygonButton.OptionGroup = StringTable.ReadString(69071);
				resources.ApplyResources(polygonButton, StringTable.ReadString(69088));
				polygonButton.Click += new EventHandler(OnPolygonToolClick);
				circleButton.AutoCheckOnClick = true;
				circleButton.ButtonStyle = eButtonStyle.ImageAndText;
				circleButton.Image = ImageResources.shape_circle;
				circleButton.Name = StringTable.ReadString(69103);
				circleButton.OptionGroup = StringTable.ReadString(69071);
				resources.ApplyResources(circleButton, StringTable.ReadString(69103));
				circleButton.Click += new EventHandler(OnCircleToolClick);
				deleteButton.BeginGroup = true;
				deleteButton.ButtonStyle = eButtonStyle.ImageAndText;
				deleteButton.Enabled = false;
				deleteButton.Image = ImageResources.eraser;
				deleteButton.Name = StringTable.ReadString(24282);
				resources.ApplyResources(deleteButton, StringTable.ReadString(24282));
				deleteButton.Click += new EventHandler(OnDeleteClick);
				fieldsContainer.BackgroundStyle.Class = "";
				fieldsContainer.BackgroundStyle.CornerType = eCornerType.Square;
				fieldsContainer.BeginGroup = true;
				fieldsContainer.LayoutOrientation = eOrientation.Vertical;
				fieldsContainer.Name = StringTable.ReadString(69122);
				fieldsContainer.SubItems.AddRange(new BaseItem[] { linkContainer, altContainer });
				linkContainer.BackgroundStyle.Class = "";
				linkContainer.BackgroundStyle.CornerType = eCornerType.Square;
				linkContainer.ItemSpacing = 0;
				linkContainer.Name = StringTable.ReadString(69147);
				linkContainer.SubItems.AddRange(new BaseItem[] { linkLabel, linkTextBox });
				linkLabel.ForeColor = SystemColors.InfoText;
				linkLabel.Name = StringTable.ReadString(69160);
				linkLabel.PaddingLeft = 5;
				resources.ApplyResources(linkLabel, StringTable.ReadString(69160));
				linkLabel.Width = 55;
				linkTextBox.ButtonCustom.Text = resources.GetString(StringTable.ReadString(69175));
				linkTextBox.ButtonCustom.Visible = true;
				linkTextBox.Name = StringTable.ReadString(69224);
				linkTextBox.TextBoxWidth = 200;
				linkTextBox.WatermarkColor = SystemColors.GrayText;
				linkTextBox.ButtonCustomClick += new EventHandler(OnLinkClearClick);
				linkTextBox.TextChanged += new EventHandler(OnLinkTextChanged);
				altContainer.BackgroundStyle.Class = "";
				altContainer.BackgroundStyle.CornerType = eCornerType.Square;
				altContainer.ItemSpacing = 0;
				altContainer.Name = StringTable.ReadString(69237);
				altContainer.SubItems.AddRange(new BaseItem[] { altLabel, altTextBox });
				altLabel.ForeColor = SystemColors.InfoText;
				altLabel.Name = StringTable.ReadString(24314);
				altLabel.PaddingLeft = 5;
				resources.ApplyResources(altLabel, StringTable.ReadString(24314));
				altLabel.Width = 55;
				altTextBox.Name = StringTable.ReadString(24366);
				altTextBox.TextBoxWidth = 200;
				altTextBox.WatermarkColor = SystemColors.GrayText;
				altTextBox.TextChanged += new EventHandler(OnAltTextChanged);
				okButton.ButtonStyle = eButtonStyle.ImageAndText;
				okButton.ColorTable = eButtonColor.OrangeWithBackground;
				okButton.Image = ImageResources.check;
				okButton.ItemAlignment = eItemAlignment.Far;
				okButton.Name = StringTable.ReadString(27762);
				resources.ApplyResources(okButton, StringTable.ReadString(27762));
				okButton.Click += new EventHandler(OnOkClick);
				spacerLabel.ItemAlignment = eItemAlignment.Far;
				spacerLabel.Name = StringTable.ReadString(69256);
				spacerLabel.PaddingLeft = 3;
				closeButton.ButtonStyle = eButtonStyle.ImageAndText;
				closeButton.ColorTable = eButtonColor.OrangeWithBackground;
				closeButton.Image = ImageResources.GroupHeaderFooterClose;
				closeButton.ItemAlignment = eItemAlignment.Far;
				closeButton.Name = StringTable.ReadString(27743);
				resources.ApplyResources(closeButton, StringTable.ReadString(27743));
				closeButton.Click += new EventHandler(OnCloseClick);
				resources.ApplyResources(canvasPanel, StringTable.ReadString(69275));
				canvasPanel.CanvasColor = SystemColors.Control;
				canvasPanel.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
				canvasPanel.Controls.Add(verticalRuler);
				canvasPanel.Controls.Add(topPanel);
				canvasPanel.Controls.Add(imageCanvas);
				canvasPanel.Cursor = Cursors.Default;
				canvasPanel.Name = StringTable.ReadString(69275);
				canvasPanel.Style.Alignment = StringAlignment.Center;
				canvasPanel.Style.BackColor1.Color = SystemColors.Window;
				canvasPanel.Style.BackColor2.Color = SystemColors.Window;
				canvasPanel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
				canvasPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
				canvasPanel.Style.GradientAngle = 90;
				verticalRuler.CanvasColor = SystemColors.Control;
				verticalRuler.ColorSchemeStyle = eDotNetBarStyle.Office2007;
				resources.ApplyResources(verticalRuler, StringTable.ReadString(69298));
				verticalRuler.Name = StringTable.ReadString(69298);
				verticalRuler.Style.Alignment = StringAlignment.Center;
				verticalRuler.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
				verticalRuler.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
				verticalRuler.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
				verticalRuler.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
				verticalRuler.Style.GradientAngle = 180;
				verticalRuler.Paint += new PaintEventHandler(OnVerticalRulerPaint);
				topPanel.CanvasColor = SystemColors.Control;
				topPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
				topPanel.Controls.Add(horizontalRuler);
				topPanel.Controls.Add(cornerPanel);
				resources.ApplyResources(topPanel, StringTable.ReadString(69321));
				topPanel.Name = StringTable.ReadString(69321);
				topPanel.Style.Alignment = StringAlignment.Center;
				topPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
				topPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
				topPanel.Style.Border = eBorderType.SingleLine;
				topPanel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
				topPanel.Style.BorderSide = eBorderSide.None;
				topPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
				topPanel.Style.GradientAngle = 90;
				horizontalRuler.CanvasColor = SystemColors.Control;
				horizontalRuler.ColorSchemeStyle = eDotNetBarStyle.Office2007;
				resources.ApplyResources(horizontalRuler, StringTable.ReadString(69360));
				horizontalRuler.Name = StringTable.ReadString(69360);
				horizontalRuler.Style.Alignment = StringAlignment.Center;
				horizontalRuler.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
				horizontalRuler.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
				horizontalRuler.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
				horizontalRuler.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
				horizontalRuler.Style.GradientAngle = 270;
				horizontalRuler.Paint += new PaintEventHandler(OnHorizontalRulerPaint);
				cornerPanel.CanvasColor = SystemColors.Control;
				cornerPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
				resources.ApplyResources(cornerPanel, StringTable.ReadString(69381));
				cornerPanel.Name = StringTable.ReadString(69381);
				cornerPanel.Style.Alignment = StringAlignment.Center;
				cornerPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
				cornerPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
				cornerPanel.Style.Border = eBorderType.SingleLine;
				cornerPanel.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
				cornerPanel.Style.BorderSide = eBorderSide.None;
				cornerPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
				cornerPanel.Style.GradientAngle = 225;
				cursorTimer.Interval = 50;
				cursorTimer.Tick += new EventHandler(OnCursorTimerTick);
				imageCanvas.ShowGrid = false;
				imageCanvas.AllowDrop = true;
				imageCanvas.BackColor = Color.FromArgb(192, 255, 255);
				resources.ApplyResources(imageCanvas, StringTable.ReadString(69404));
				imageCanvas.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
				imageCanvas.Cursor = Cursors.Arrow;
				imageCanvas.OffsetX = 0;
				imageCanvas.OffsetY = 0;
				imageCanvas.Rotation = 0;
				imageCanvas.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
				imageCanvas.Name = StringTable.ReadString(69404);
				imageCanvas.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
				imageCanvas.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
				imageCanvas.ZoomFactor = 1f;
				imageCanvas.SelectionChanged += new ValueChangedEventHandler(OnSelectionChanged);
				BackColor = SystemColors.Window;
				resources.ApplyResources(this, StringTable.ReadString(12588));
				Controls.Add(canvasPanel);
				Controls.Add(toolBar);
				DoubleBuffered = true;
				MinimizeBox = false;
				Name = StringTable.ReadString(69425);
				ShowIcon = false;
				ShowInTaskbar = false;
				SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
				WindowState = FormWindowState.Maximized;
				FormClosed += new FormClosedEventHandler(OnFormClosed);
				((ISupportInitialize)toolBar).EndInit();
				canvasPanel.ResumeLayout(false);
				topPanel.ResumeLayout(false);
				ResumeLayout(false);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, resources);
				throw;
			}
		}
	}
}
