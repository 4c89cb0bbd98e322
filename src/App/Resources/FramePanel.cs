using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace App.Resources {
	public class FramePanel : Panel {
		#region Public Properties
		public int PaddingLeft {
			get { return Padding.Left; }
		}

		public int PaddingTop {
			get { return Padding.Top; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sets the folder path for where the border images are and
		/// Sets the anchor location for where the borders should appear
		/// </summary>
		/// <param name="resourcePath">The parent directory path of the folder containing the border images</param>
		public void SetImageFolder(string resourcePath) {
			SetImageFolder(resourcePath, AnchorStyles.None);
		}

		/// <summary>
		/// Sets the folder path for where the border images are and
		/// Sets the anchor location for where the borders should appear
		/// </summary>
		/// <param name="resourcePath">The parent directory path of the folder containing the border images</param>
		/// <param name="anchor">The edge that the highest quadrant borders should appear 
		/// (If the primary border is on the top edge, the border would be on the top)</param>
		/// <remarks>The image borders should be in a folder on their own. The names of the images are very specific!</remarks>
		public void SetImageFolder(string resourcePath, AnchorStyles anchor) {
			// A null, empty or missing path clears the frame, so nothing is painted and
			// SetSizeWithPadding adds no padding.
			if (resourcePath == string.Empty || !Directory.Exists(resourcePath)) {
				activeAnchor = AnchorStyles.None;
				borderSource = null;
				borderImage = null;
				Padding = new Padding();
				MinimumSize = new Size(0, 0);
				return;
			}
			//if the anchor isn't provided, default to an anchor at the bottom
			if (anchor == AnchorStyles.None)
				activeAnchor = AnchorStyles.Bottom;
			else
				activeAnchor = anchor;
			borderSource = resourcePath;
			borderImage = ConstructImageBorders(this.Size, resourcePath);
		}

		/// <summary>
		/// Sets the size of the border wrapper so that the area inside the borders has the given size
		/// </summary>
		/// <param name="size">The size of the content inside the borders</param>
		/// <remarks>The padding used is the one from the last time the borders were built</remarks>
		public void SetSizeWithPadding(Size size) {
			// For example, 8/12/8/12 padding around 200x100 content gives a 216x124 panel. Setting
			// Width and Height triggers OnResize, which rebuilds the frame.
			int desiredHorizontalPadding = Padding.Left + Padding.Right;
			int desiredVerticalPadding = Padding.Top + Padding.Bottom;
			Width = size.Width + desiredHorizontalPadding;
			Height = size.Height + desiredVerticalPadding;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Takes a source directory containing the appropriate images to create borders, and combines them with a desired size
		/// </summary>
		/// <param name="size">Desired dimensions of the Border Image</param>
		/// <param name="resourcePath">The directory where the border images are stored</param>
		/// <returns>A Border Image within the specified dimensions</returns>
		/// <remarks>The directory <paramref name="resourcePath"/> needs to contain the border images
		/// 'tl.png','t.png','tr.png','l.png', 'c.png','r.png','bl.png','b.png', 'br.png' and the bottom center image</remarks>
		private Bitmap ConstructImageBorders(Size size, string resourcePath) {
			if (Directory.Exists(resourcePath)) {
				Bitmap returnImage;
				try {
					// Left and Right frames are built with width and height swapped, because the
					// quarter-turn rotation below swaps them back to the panel's size.
					if (activeAnchor == AnchorStyles.Left || activeAnchor == AnchorStyles.Right) {
						returnImage = new Bitmap(size.Height, size.Width);
					} else {
						returnImage = new Bitmap(size.Width, size.Height);
					}

					Bitmap tl = Image.FromFile(Path.Combine(resourcePath, "tl.png")) as Bitmap;
					Bitmap t = Image.FromFile(Path.Combine(resourcePath, "t.png")) as Bitmap;
					Bitmap tr = Image.FromFile(Path.Combine(resourcePath, "tr.png")) as Bitmap;
					Bitmap bl = Image.FromFile(Path.Combine(resourcePath, "bl.png")) as Bitmap;
					Bitmap b = Image.FromFile(Path.Combine(resourcePath, "b.png")) as Bitmap;
					Bitmap br = Image.FromFile(Path.Combine(resourcePath, "br.png")) as Bitmap;
					Bitmap l = Image.FromFile(Path.Combine(resourcePath, "l.png")) as Bitmap;
					Bitmap r = Image.FromFile(Path.Combine(resourcePath, "r.png")) as Bitmap;
					Bitmap c = Image.FromFile(Path.Combine(resourcePath, "c.png")) as Bitmap;
					Bitmap bc = Image.FromFile(Path.Combine(resourcePath, StringTable.ReadString(254028))) as Bitmap;

					Graphics g = Graphics.FromImage(returnImage);

					// Each tile is drawn at the first slot and then at every multiple of its size.
					// For example, with tl 10 wide, t 8 wide and a 100-wide image, t lands at 10,
					// 16, 24 … 88. Overruns past the edge strips are covered by the corners drawn
					// afterwards.
					for (int i = tl.Width; i < returnImage.Width - tr.Width; i++) {
						if (i % t.Width == 0 || i <= tl.Width) {
							g.DrawImage(t, new Point(i, 0));
						}
					}
					for (int i = bl.Width; i < returnImage.Width - br.Width; i++) {
						if (i % b.Width == 0 || i <= bl.Width) {
							g.DrawImage(b, new Point(i, returnImage.Height - b.Height));
						}
					}
					for (int i = tl.Height; i < returnImage.Height - bl.Height; i++) {
						if (i % l.Height == 0 || i <= tl.Height) {
							g.DrawImage(l, new Point(0, i));
						}
					}
					for (int i = tr.Height; i < returnImage.Height - br.Height; i++) {
						if (i % r.Height == 0 || i <= tr.Height) {
							g.DrawImage(r, new Point(returnImage.Width - r.Width, i));
						}
					}

					// Corners must be drawn after the edge strips so they cover tiles that overrun
					// into the corner areas.
					g.DrawImage(tl, new Point(0, 0));
					g.DrawImage(tr, new Point(returnImage.Width - tr.Width, 0));
					g.DrawImage(bl, new Point(0, returnImage.Height - bl.Height));
					g.DrawImage(br, new Point(returnImage.Width - br.Width, returnImage.Height - br.Height));
					// The centre piece sits centred horizontally and centred vertically within the
					// height of the top strip.
					g.DrawImage(c, new Point((returnImage.Width - c.Width) / 2, (t.Height - c.Height) / 2));
					g.DrawImage(bc, new Point((returnImage.Width - bc.Width) / 2,
						returnImage.Height - b.Height + (b.Height - bc.Height) / 2));

					// Padding and MinimumSize are given in the rotated frame's edges. For example,
					// for Left the bottom strip ends up on the left edge, so b.Height becomes the
					// left padding.
					switch (activeAnchor) {
						case AnchorStyles.None:
						case AnchorStyles.Bottom:
							Padding = new Padding(l.Width, t.Height, r.Width, b.Height);
							MinimumSize = new Size(l.Width + r.Width, t.Height + b.Height);
							break;
						case AnchorStyles.Left:
							Padding = new Padding(b.Height, l.Width, t.Height, r.Width);
							MinimumSize = new Size(b.Height + t.Height, l.Width + r.Width);
							returnImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
							break;
						case AnchorStyles.Right:
							Padding = new Padding(t.Height, r.Width, b.Height, l.Width);
							MinimumSize = new Size(t.Height + b.Height, r.Width + l.Width);
							returnImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
							break;
						case AnchorStyles.Top:
							Padding = new Padding(r.Width, b.Height, l.Width, t.Height);
							MinimumSize = new Size(l.Width + r.Width, t.Height + b.Height);
							returnImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
							break;
					}

					g.Dispose();
					tl.Dispose(); t.Dispose(); tr.Dispose(); bl.Dispose(); b.Dispose();
					br.Dispose(); l.Dispose(); r.Dispose(); c.Dispose(); bc.Dispose();

					return returnImage;
				} catch {
					return null;
				}
			} else {
				// This branch is also reached when a resize happens before any folder is set,
				// because borderSource is still null.
				Padding = new Padding();
				MinimumSize = new Size(0, 0);
				return null;
			}
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Events
		protected override void OnResize(EventArgs eventargs) {
			// Every resize reloads all tiles from disk and rebuilds the frame.
			if (borderImage != null)
				borderImage.Dispose();
			borderImage = ConstructImageBorders(this.Size, borderSource);
			// Forces the whole frame to repaint, not only the newly exposed area.
			Invalidate();
			base.OnResize(eventargs);
		}

		protected override void OnPaint(PaintEventArgs pe) {
			base.OnPaint(pe);
			if (borderImage != null) {
				pe.Graphics.DrawImage(borderImage, 0, 0);
			}
		}
		#endregion

		#region CTOR and Destructors
		public FramePanel() {
			InitializeComponent();
			// Double buffering keeps the full-frame redraw on each resize from flickering.
			DoubleBuffered = true;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Fields
		private Bitmap borderImage;
		private AnchorStyles activeAnchor;
		private string borderSource;
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
