using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using App.Resources;
using branolix.Webarchitect.Shapes;
using Xunit;

namespace App.Tests
{
    public class ImagingTests : IDisposable
    {
        private readonly Ui.Dialogs dialogs = new Ui.Dialogs();

        public ImagingTests()
        {
            BlankStringTable.Hook();
        }

        public void Dispose() => dialogs.Dispose();

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        [Fact]
        public void ExportWritesTheImageInTheChosenFormatAndSize()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imaging-export-" + Guid.NewGuid().ToString("N"));
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            string source = Path.Combine(dir, "photo.png");
            using (Bitmap b = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(Color.Orange);
                b.Save(source, ImageFormat.Png);
            }
            using (ImageExportForm form = new ImageExportForm(source, outDir))
            {
                form.Show();
                Field<CheckBox>(form, "chbxConvertImageFormat").Checked = true;
                Field<ComboBox>(form, "cbxImageType").SelectedIndex = 1;
                Field<CheckBox>(form, "chbxChangeImageSize").Checked = true;
                Field<CheckBox>(form, "chbxLockAspectRatio").Checked = true;
                Field<CheckBox>(form, "chbxSaveCopy").Checked = false;
                Field<CheckBox>(form, "chbxSaveInOutputDirectory").Checked = true;
                Field<DevComponents.Editors.IntegerInput>(form, "_outputImageWidth").Value = 20;
                Call(form, "btnOK_Click");
                form.Close();
                Assert.Equal(Path.Combine(outDir, "photo.jpg"), form.OutputPath);
            }
            using (Image result = Image.FromFile(Path.Combine(outDir, "photo.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, result.RawFormat.Guid);
                Assert.Equal(new Size(20, 10), result.Size);
            }
        }

        /// <summary>A polygon is edited through its selection's handles: a point moved, then the whole resized and turned.</summary>
        [Fact]
        public void PolygonPointsMoveResizeAndRotateThroughTheSelection()
        {
            ArrayList points = new ArrayList { new PointWr(0, 0), new PointWr(40, 0), new PointWr(40, 20) };
            PointSet polygon = new PointSet(100, 50, 0, 0, points);
            polygon.rot = true;
            SelPoly selection = new SelPoly(polygon);
            Assert.Equal(1, selection.handles.OfType<RotHandle>().Count());
            Assert.Equal(3, selection.handles.OfType<PointHandle>().Count());
            Assert.Equal(8, selection.handles.OfType<RedimHandle>().Count());

            PointHandle last = selection.handles.OfType<PointHandle>().Last();
            last.Selected = true;
            selection.MovePointHandles(0, 10);
            Assert.Equal(new Point(40, 30), ((PointWr)polygon.points[2]).point);

            polygon.UpdateBounds();
            polygon.RefreshPoints();
            polygon.Resize(40, 0, string.Empty);
            Assert.Equal(180, polygon.X1);
            Assert.Equal(new Point(80, 30), ((PointWr)polygon.points[2]).point);

            polygon.Rotation = 180;
            polygon.RotatePoints(0, 0);
            Assert.Equal(0, polygon.Rotation);
            // Turned half round about the centre (40, 15): (0, 0) lands on (80, 30).
            Assert.Equal(new Point(80, 30), ((PointWr)polygon.points[0]).point);
        }

        [Fact]
        public void CircleStaysRoundAndIsHitOnlyInside()
        {
            Circle circle = new Circle(10, 20, 40, 30);
            Assert.Equal(30, circle.Width);
            Assert.Equal(30, circle.Height);
            Assert.True(circle.HitTest(25, 35));
            Assert.False(circle.HitTest(11, 21));
            circle.RefreshPoints();
            circle.Resize(10, -5, string.Empty);
            Assert.Equal(40, circle.Width);
            Assert.Equal(40, circle.Height);
        }

        [Fact]
        public void RectangleNormalisesItsCornersAndMoves()
        {
            Rect rect = new Rect(60, 40, 10, 5);
            rect.Move(5, 5);
            Assert.Equal(new[] { 15, 10, 65, 45 }, new[] { rect.GetLeft(), rect.GetTop(), rect.GetRight(), rect.GetBottom() });
            AbstractSel selection = AbstractSel.ForBox(rect);
            Handle corner = selection.handles.OfType<RedimHandle>().Single();
            Assert.Same(corner, selection.HandleAt(65, 45));
            Assert.Null(selection.HandleAt(30, 30));
        }

        [Fact]
        public void HsvColorGivesTheRgbColour()
        {
            Assert.Equal(Color.FromArgb(0, 255, 0), HsvColor.ToColor(new HsvColor(120, 360, 360)));
            Assert.Equal(Color.FromArgb(255, 0, 0), HsvColor.ToColor(new HsvColor(360, 360, 360)));
            Assert.Equal(Color.FromArgb(128, 128, 128), HsvColor.ToColor(new HsvColor(200, 0, 180)));
        }

        [Fact]
        public void ColorPickerControlShowsTheHexOfTheSelectedColour()
        {
            using (ColorPickerControl control = new ColorPickerControl())
            {
                int changes = 0;
                control.SelectedColorChanged += delegate { changes++; };
                control.SelectedColor = Color.FromArgb(0x12, 0xAB, 0xEF);
                control.SelectedColor = Color.FromArgb(0x12, 0xAB, 0xEF);
                Assert.Equal("#12ABEF", control.Text);
                Assert.Equal(1, changes);
            }
        }

        private static SyntaxEditor EditorWithStyle(out HighlightingStyle style)
        {
            SyntaxEditor editor = new SyntaxEditor();
            SyntaxLanguage language = new SyntaxLanguage("Css");
            style = new HighlightingStyle("Comment", Color.Green);
            language.HighlightingStyles.Add(style);
            editor.Document.Language = language;
            return editor;
        }

        [Fact]
        public void FontColorsFormAppliesTheChosenStyleOnOk()
        {
            HighlightingStyle style;
            SyntaxEditor editor = EditorWithStyle(out style);
            using (FontColorsForm form = new FontColorsForm(editor))
            {
                dialogs.WhenShown<FontColorsForm>(f =>
                {
                    Field<CheckBox>(f, "boldCheck").Checked = true;
                    // Fore color's menu lists the colours; choosing one changes the style.
                    ColorSwatchPicker picker = Field<ColorSwatchPicker>(f, "foreColorPicker");
                    picker.PerformClick();
                    var popup = (DevComponents.DotNetBar.PopupItem)typeof(DevComponents.DotNetBar.ButtonX).GetProperty("PopupItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
                    ((ToolStrip)popup.PopupControl).Items.Cast<ToolStripItem>().Single(i => i.Text == "Red").PerformClick();
                    Field<Button>(f, "okButton").PerformClick();
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.True(style.Bold);
            Assert.Equal(Color.Red, style.ForeColor);
        }

        [Fact]
        public void FontColorsFormPutsTheStylesBackOnCancel()
        {
            HighlightingStyle style;
            SyntaxEditor editor = EditorWithStyle(out style);
            using (FontColorsForm form = new FontColorsForm(editor))
            {
                dialogs.WhenShown<FontColorsForm>(f =>
                {
                    Field<CheckBox>(f, "italicCheck").Checked = true;
                    Field<Button>(f, "cancelButton").PerformClick();
                });
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
            Assert.False(editor.Document.Language.HighlightingStyles["Comment"].Italic);
        }
    }
}
