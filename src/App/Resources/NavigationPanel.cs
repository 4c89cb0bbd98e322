/*
 * Draws four nested coloured panels, each ring carrying clickable caption labels on its sides,
 * plus two captions and a pair of crossed lines with end arrows inside the innermost panel,
 * fourteen captions in all. Clicking a label runs its handler, which opens
 * ValuePickerDialog.PickValue with the label's default text as prompt and the current caption as
 * starting value, then writes the result back through the matching public property. Each property
 * setter calls a private Set method that stores the string in its backing field and redraws the
 * label: a prefix plus the value in bold, or the default text in regular font when the value is
 * empty. Properties, Set methods, handlers, Dispose and InitializeComponent pass any exception to
 * ErrorReporter and then rethrow it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace App.Resources {
	/// <summary>
	/// The control is 487 by 305 and directly holds only outerPanel at its origin; AutoSize is on,
	/// so the control can grow to fit that panel.
	/// </summary>
	public class NavigationPanel : System.Windows.Forms.UserControl {
		/// <summary>
		/// Dispose releases this container only when it is not null; InitializeComponent never
		/// assigns it, so the null check is what keeps Dispose from failing.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// White, Fixed3D-bordered panel of 484 by 302 at the origin. Its four labels sit in a
		/// 30-pixel band around middlePanel at (30, 30). For example, topLabel spans y 9 to 21, and
		/// rightLabel spans x 460 to 472, past middlePanel's right edge at 30 + 421 = 451.
		/// </summary>
		private System.Windows.Forms.Panel outerPanel;
		/// <summary>
		/// LightSteelBlue ring of 421 by 241. Its labels hug the edges at offset 1, with the right
		/// one at 406 and the bottom one at 226, each 12 thick. They leave a 15-pixel band around
		/// innerPanel at (15, 15), which ends at 15 + 389 = 404 and 15 + 209 = 224.
		/// </summary>
		private System.Windows.Forms.Panel middlePanel;
		/// <summary>
		/// MediumAquamarine ring of 389 by 209. Its labels sit 9 pixels in from the edges and
		/// surround contentPanel at (30, 30). With contentPanel 328 wide, innerRightLabel at x 367
		/// to 379 clears contentPanel's right edge at 358.
		/// </summary>
		private System.Windows.Forms.Panel innerPanel;
		/// <summary>
		/// Pale yellow (255, 255, 192) panel of 328 by 148 holding the crossed lines, the four
		/// arrows and the two content captions.
		/// </summary>
		private System.Windows.Forms.Panel contentPanel;
		private branolix.Common.Gui.OrientedTextLabel bottomLabel;
		private branolix.Common.Gui.OrientedTextLabel topLabel;
		private branolix.Common.Gui.OrientedTextLabel middleBottomLabel;
		private branolix.Common.Gui.OrientedTextLabel middleTopLabel;
		private branolix.Common.Gui.OrientedTextLabel innerBottomLabel;
		private branolix.Common.Gui.OrientedTextLabel innerTopLabel;
		/// <summary>
		/// Placed at (285, 5) and 12 by 95, so it lies just right of verticalLine (x 281 to 283)
		/// and ends at y 100, above horizontalLine at 102.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel contentRightLabel;
		/// <summary>
		/// Placed at (15, 88) and 260 wide, so it ends at x 275, left of the vertical line's arrows
		/// at 276. It spans y 88 to 100, just above horizontalLine.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel contentBottomLabel;
		private branolix.Common.Gui.OrientedTextLabel leftLabel;
		private branolix.Common.Gui.OrientedTextLabel rightLabel;
		private branolix.Common.Gui.OrientedTextLabel middleLeftLabel;
		private branolix.Common.Gui.OrientedTextLabel middleRightLabel;
		private branolix.Common.Gui.OrientedTextLabel innerRightLabel;
		private branolix.Common.Gui.OrientedTextLabel innerLeftLabel;
		/// <summary>
		/// Black Label 2 pixels wide running from (281, 3) down 140 pixels to y 143. topArrow and
		/// bottomArrow sit at x 276 and are 12 wide, so they centre on 276 + 6 = 282, the line's
		/// middle.
		/// </summary>
		private System.Windows.Forms.Label verticalLine;
		/// <summary>
		/// Black Label 2 pixels high running from (3, 102) across 320 pixels to x 323. leftArrow
		/// and rightArrow sit at y 97 and are 12 high, so they centre on y 103, the line's middle.
		/// </summary>
		private System.Windows.Forms.Label horizontalLine;
		/// <summary>
		/// The four arrows cap the line ends. leftArrow at x 3 and rightArrow ending at 317 + 6 =
		/// 323 bound the horizontal line. topArrow at y 3 and bottomArrow ending at 137 + 6 = 143
		/// bound the vertical one. None of them is a tab stop.
		/// </summary>
		private System.Windows.Forms.PictureBox leftArrow;
		private System.Windows.Forms.PictureBox bottomArrow;
		private System.Windows.Forms.PictureBox rightArrow;
		private System.Windows.Forms.PictureBox topArrow;
		/// <summary>
		/// Backing values for the fourteen caption properties, one per label. They start empty,
		/// matching the default label texts set in InitializeComponent, and only the Set methods
		/// write them.
		/// </summary>
		private string topCaption="";
		private string rightCaption="";
		private string bottomCaption="";
		private string leftCaption="";
		private string middleTopCaption="";
		private string middleRightCaption="";
		private string middleBottomCaption="";
		private string middleLeftCaption="";
		private string innerTopCaption="";
		private string innerRightCaption="";
		private string innerBottomCaption="";
		private string innerLeftCaption="";
		private string contentBottomCaption="";
		private string contentRightCaption="";
		/// <summary>
		/// The only member without an ErrorReporter wrapper of its own; a failure inside
		/// InitializeComponent is reported there and then reaches the caller of this constructor.
		/// </summary>
		public NavigationPanel() {
			InitializeComponent();
		}
		/// <summary>
		/// The getter returns the stored field. The setter goes through SetTopCaption, so the
		/// label's text and font always follow the value. Both rethrow with a bare throw after
		/// reporting, which keeps the original stack trace. The other thirteen caption properties
		/// repeat this pattern for their own label.
		/// </summary>
		public string TopCaption {
			get {
				try {
					return topCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					// No equality check is made, so assigning the current value again still
					// rebuilds the label's text and font.
					SetTopCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string RightCaption {
			get {
				try {
					return rightCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetRightCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string BottomCaption {
			get {
				try {
					return bottomCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetBottomCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string LeftCaption {
			get {
				try {
					return leftCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetLeftCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		/// <summary>
		/// The four Middle captions belong to the labels around middlePanel's edges, inside the
		/// outer ring.
		/// </summary>
		public string MiddleTopCaption {
			get {
				try {
					return middleTopCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetMiddleTopCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string MiddleRightCaption {
			get {
				try {
					return middleRightCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetMiddleRightCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string MiddleBottomCaption {
			get {
				try {
					return middleBottomCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetMiddleBottomCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string MiddleLeftCaption {
			get {
				try {
					return middleLeftCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetMiddleLeftCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		/// <summary>
		/// The four Inner captions belong to the labels inside innerPanel, around contentPanel.
		/// </summary>
		public string InnerTopCaption {
			get {
				try {
					return innerTopCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetInnerTopCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string InnerRightCaption {
			get {
				try {
					return innerRightCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetInnerRightCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string InnerBottomCaption {
			get {
				try {
					return innerBottomCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetInnerBottomCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string InnerLeftCaption {
			get {
				try {
					return innerLeftCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetInnerLeftCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		/// <summary>
		/// The two Content captions are the only ones drawn inside contentPanel, beside the crossed
		/// lines.
		/// </summary>
		public string ContentBottomCaption {
			get {
				try {
					return contentBottomCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetContentBottomCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		public string ContentRightCaption {
			get {
				try {
					return contentRightCaption;
				} catch (System.Exception ex) {ErrorReporter.ReportError(ex, this);throw;}
			}
			set {
				try {
					SetContentRightCaption(value);
				} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, value);throw;}
			}
		}
		/// <summary>
		/// Stores the value first, then chooses the label's look. A non-empty value shows string
		/// 246893 followed by the value, in bold. An empty value restores string 246916, the same
		/// text InitializeComponent starts the label with and TopLabel_Click uses as its prompt, so
		/// change those together.
		/// </summary>
		private void SetTopCaption(string text){
			try {
      topCaption=text;
      // Only the empty string takes the default branch. A null value passes this test and is
      // stored as null, and since concatenating null adds nothing, the label shows only the prefix
      // in bold.
      if(text!=""){
        ((System.Windows.Forms.Control)topLabel).Text=StringTable.ReadString(246893)+text;
        ((System.Windows.Forms.Control)topLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)topLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)topLabel).Text=StringTable.ReadString(246916);
        ((System.Windows.Forms.Control)topLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)topLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps as SetTopCaption for rightLabel. The prefix is 246937; the default 246964 is
		/// shared with InitializeComponent and RightLabel_Click.
		/// </summary>
		private void SetRightCaption(string text){
			try {
      rightCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)rightLabel).Text=StringTable.ReadString(246937)+text;
        ((System.Windows.Forms.Control)rightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)rightLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)rightLabel).Text=StringTable.ReadString(246964);
        ((System.Windows.Forms.Control)rightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)rightLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for bottomLabel. The prefix is 246989; the default 247018 is shared with
		/// InitializeComponent and BottomLabel_Click.
		/// </summary>
		private void SetBottomCaption(string text){
			try {
      bottomCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)bottomLabel).Text=StringTable.ReadString(246989)+text;
        ((System.Windows.Forms.Control)bottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)bottomLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)bottomLabel).Text=StringTable.ReadString(247018);
        ((System.Windows.Forms.Control)bottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)bottomLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for leftLabel. The prefix is 247045; the default 247070 is shared with
		/// InitializeComponent and LeftLabel_Click.
		/// </summary>
		private void SetLeftCaption(string text){
			try {
      leftCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)leftLabel).Text=StringTable.ReadString(247045)+text;
        ((System.Windows.Forms.Control)leftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)leftLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)leftLabel).Text=StringTable.ReadString(247070);
        ((System.Windows.Forms.Control)leftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)leftLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for middleTopLabel. The default 247116 matches its initial text and click
		/// prompt.
		/// </summary>
		private void SetMiddleTopCaption(string text){
			try {
      middleTopCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)middleTopLabel).Text=StringTable.ReadString(247093)+text;
        ((System.Windows.Forms.Control)middleTopLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleTopLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)middleTopLabel).Text=StringTable.ReadString(247116);
        ((System.Windows.Forms.Control)middleTopLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleTopLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetMiddleRightCaption(string text){
			try {
      middleRightCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)middleRightLabel).Text=StringTable.ReadString(247137)+text;
        ((System.Windows.Forms.Control)middleRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleRightLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)middleRightLabel).Text=StringTable.ReadString(247164);
        ((System.Windows.Forms.Control)middleRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleRightLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetMiddleBottomCaption(string text){
			try {
      middleBottomCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)middleBottomLabel).Text=StringTable.ReadString(247189)+text;
        ((System.Windows.Forms.Control)middleBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleBottomLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)middleBottomLabel).Text=StringTable.ReadString(247218);
        ((System.Windows.Forms.Control)middleBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleBottomLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetMiddleLeftCaption(string text){
			try {
      middleLeftCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)middleLeftLabel).Text=StringTable.ReadString(247245)+text;
        ((System.Windows.Forms.Control)middleLeftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleLeftLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)middleLeftLabel).Text=StringTable.ReadString(247270);
        ((System.Windows.Forms.Control)middleLeftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)middleLeftLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for innerTopLabel. The default 247318 matches its initial text and click
		/// prompt.
		/// </summary>
		private void SetInnerTopCaption(string text){
			try {
      innerTopCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)innerTopLabel).Text=StringTable.ReadString(247293)+text;
        ((System.Windows.Forms.Control)innerTopLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerTopLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)innerTopLabel).Text=StringTable.ReadString(247318);
        ((System.Windows.Forms.Control)innerTopLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerTopLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetInnerRightCaption(string text){
			try {
      innerRightCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)innerRightLabel).Text=StringTable.ReadString(247341)+text;
        ((System.Windows.Forms.Control)innerRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerRightLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)innerRightLabel).Text=StringTable.ReadString(247370);
        ((System.Windows.Forms.Control)innerRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerRightLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetInnerBottomCaption(string text){
			try {
      innerBottomCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)innerBottomLabel).Text=StringTable.ReadString(247397)+text;
        ((System.Windows.Forms.Control)innerBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerBottomLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)innerBottomLabel).Text=StringTable.ReadString(247428);
        ((System.Windows.Forms.Control)innerBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerBottomLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		private void SetInnerLeftCaption(string text){
			try {
      innerLeftCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)innerLeftLabel).Text=StringTable.ReadString(247457)+text;
        ((System.Windows.Forms.Control)innerLeftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerLeftLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)innerLeftLabel).Text=StringTable.ReadString(247484);
        ((System.Windows.Forms.Control)innerLeftLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)innerLeftLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for contentBottomLabel, using prefix 69601 and default 247509. The default
		/// matches the label's initial text and the prompt in ContentBottomLabel_Click.
		/// </summary>
		private void SetContentBottomCaption(string text){
			try {
      contentBottomCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)contentBottomLabel).Text=StringTable.ReadString(69601)+text;
        ((System.Windows.Forms.Control)contentBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)contentBottomLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)contentBottomLabel).Text=StringTable.ReadString(247509);
        ((System.Windows.Forms.Control)contentBottomLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)contentBottomLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// Same steps for contentRightLabel. The default 247535 matches its initial text and click
		/// prompt.
		/// </summary>
		private void SetContentRightCaption(string text){
			try {
      contentRightCaption=text;
      if(text!=""){
        ((System.Windows.Forms.Control)contentRightLabel).Text=StringTable.ReadString(247520)+text;
        ((System.Windows.Forms.Control)contentRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)contentRightLabel).Font, System.Drawing.FontStyle.Bold);}
      else{
        ((System.Windows.Forms.Control)contentRightLabel).Text=StringTable.ReadString(247535);
        ((System.Windows.Forms.Control)contentRightLabel).Font= new System.Drawing.Font(((System.Windows.Forms.Control)contentRightLabel).Font, System.Drawing.FontStyle.Regular);
      }
    } catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, text);throw;}
		}
		/// <summary>
		/// picked is declared before the try so the catch can pass it to ErrorReporter; it is still
		/// null if PickValue itself throws. The prompt is the label's empty-caption text, and the
		/// current caption is the dialog's starting value.
		/// </summary>
		private void TopLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(246916), topCaption, ErrorKind.Zero, CodecKeys.Units);
				// The result is applied through the property rather than SetTopCaption, so a
				// failure is reported at both levels. An empty result resets the label to its
				// default text and regular font.
				TopCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		/// <summary>
		/// Same flow as TopLabel_Click for the outer right caption. All fourteen handlers pass
		/// ErrorKind.Zero and CodecKeys.Units unchanged.
		/// </summary>
		private void RightLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(246964), rightCaption, ErrorKind.Zero, CodecKeys.Units);
				RightCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void BottomLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247018), bottomCaption, ErrorKind.Zero, CodecKeys.Units);
				BottomCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void LeftLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247070), leftCaption, ErrorKind.Zero, CodecKeys.Units);
				LeftCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		/// <summary>
		/// Same flow for the middle ring's top caption, prompting with that label's default text.
		/// </summary>
		private void MiddleTopLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247116), middleTopCaption, ErrorKind.Zero, CodecKeys.Units);
				MiddleTopCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void MiddleRightLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247164), middleRightCaption, ErrorKind.Zero, CodecKeys.Units);
				MiddleRightCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void MiddleBottomLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247218), middleBottomCaption, ErrorKind.Zero, CodecKeys.Units);
				MiddleBottomCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void MiddleLeftLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247270), middleLeftCaption, ErrorKind.Zero, CodecKeys.Units);
				MiddleLeftCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		/// <summary>
		/// Same flow for the inner ring's top caption.
		/// </summary>
		private void InnerTopLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247318), innerTopCaption, ErrorKind.Zero, CodecKeys.Units);
				InnerTopCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void InnerRightLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247370), innerRightCaption, ErrorKind.Zero, CodecKeys.Units);
				InnerRightCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void InnerBottomLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247428), innerBottomCaption, ErrorKind.Zero, CodecKeys.Units);
				InnerBottomCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void InnerLeftLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247484), innerLeftCaption, ErrorKind.Zero, CodecKeys.Units);
				InnerLeftCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		/// <summary>
		/// Same flow for the content bottom caption. Like the others, it is attached only in
		/// InitializeComponent.
		/// </summary>
		private void ContentBottomLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247509), contentBottomCaption, ErrorKind.Zero, CodecKeys.Units);
				ContentBottomCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		private void ContentRightLabel_Click(object sender, System.EventArgs args){
			string picked=default(string);
			try {
				picked=ValuePickerDialog.PickValue(StringTable.ReadString(247535), contentRightCaption, ErrorKind.Zero, CodecKeys.Units);
				ContentRightCaption=picked;
			} catch (System.Exception ex) {ErrorReporter.ReportHandlerError(ex, this, sender, args, picked);throw;}
		}
		/// <summary>
		/// Releases components only when disposing is true. base.Dispose then runs in both cases,
		/// so the base class can release the nested panels, labels and picture boxes.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if(disposing) {
					if(components!=null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			} catch (System.Exception ex) {ErrorReporter.ReportDisposeError(ex, this, disposing);throw;}
		}
		/// <summary>
		/// Creates every child first, then suspends layout on the four panels and the control and
		/// calls BeginInit on the picture boxes before setting any property. Panels nest outer,
		/// middle, inner, content. At the end, layout resumes with false, so no layout pass is
		/// forced at that point, and EndInit closes the picture boxes. Right labels use
		/// RotationAngle 90 and left labels 270, each 12 wide and as tall as its ring. Top and
		/// bottom labels use 0 and are 12 high. Every caption label gets a Hand cursor, and this is
		/// the only place its Click handler is attached.
		/// </summary>
		private void InitializeComponent() {
			try {this.outerPanel=new System.Windows.Forms.Panel();
			this.rightLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.leftLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.bottomLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.topLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.middlePanel=new System.Windows.Forms.Panel();
			this.middleLeftLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.middleRightLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.middleBottomLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.middleTopLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.innerPanel=new System.Windows.Forms.Panel();
			this.innerRightLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.innerLeftLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.innerBottomLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.innerTopLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.contentPanel=new System.Windows.Forms.Panel();
			this.topArrow=new System.Windows.Forms.PictureBox();
			this.rightArrow=new System.Windows.Forms.PictureBox();
			this.bottomArrow=new System.Windows.Forms.PictureBox();
			this.leftArrow=new System.Windows.Forms.PictureBox();
			this.verticalLine=new System.Windows.Forms.Label();
			this.horizontalLine=new System.Windows.Forms.Label();
			this.contentRightLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.contentBottomLabel=new branolix.Common.Gui.OrientedTextLabel();
			this.outerPanel.SuspendLayout();
			this.middlePanel.SuspendLayout();
			this.innerPanel.SuspendLayout();
			this.contentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.topArrow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rightArrow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bottomArrow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.leftArrow).BeginInit();
			this.SuspendLayout();
			this.outerPanel.BackColor = System.Drawing.Color.White;
			this.outerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.outerPanel.Controls.Add((System.Windows.Forms.Control) this.rightLabel);
			this.outerPanel.Controls.Add((System.Windows.Forms.Control) this.leftLabel);
			this.outerPanel.Controls.Add((System.Windows.Forms.Control) this.bottomLabel);
			this.outerPanel.Controls.Add((System.Windows.Forms.Control) this.topLabel);
			this.outerPanel.Controls.Add((System.Windows.Forms.Control) this.middlePanel);
			this.outerPanel.Location = new System.Drawing.Point(0, 0);
			this.outerPanel.Name = StringTable.ReadString(247548);
			this.outerPanel.Size = new System.Drawing.Size(484, 302);
			this.outerPanel.TabIndex = 0;
			((System.Windows.Forms.Control)this.rightLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.rightLabel).Location = new System.Drawing.Point(460, 30);
			((System.Windows.Forms.Control)this.rightLabel).Name = StringTable.ReadString(247571);
			this.rightLabel.RotationAngle = 90.000000;
			((System.Windows.Forms.Control)this.rightLabel).Size = new System.Drawing.Size(12, 240);
			((System.Windows.Forms.Control)this.rightLabel).TabIndex = 4;
			((System.Windows.Forms.Control)this.rightLabel).Text = StringTable.ReadString(246964);
			this.rightLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.rightLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.rightLabel).Click += new System.EventHandler(this.RightLabel_Click);
			((System.Windows.Forms.Control)this.leftLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.leftLabel).Location = new System.Drawing.Point(9, 30);
			((System.Windows.Forms.Control)this.leftLabel).Name = StringTable.ReadString(247600);
			this.leftLabel.RotationAngle = 270.000000;
			((System.Windows.Forms.Control)this.leftLabel).Size = new System.Drawing.Size(12, 240);
			((System.Windows.Forms.Control)this.leftLabel).TabIndex = 3;
			((System.Windows.Forms.Control)this.leftLabel).Text = StringTable.ReadString(247070);
			this.leftLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.leftLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.leftLabel).Click += new System.EventHandler(this.LeftLabel_Click);
			((System.Windows.Forms.Control)this.bottomLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.bottomLabel).Location = new System.Drawing.Point(30, 279);
			((System.Windows.Forms.Control)this.bottomLabel).Name = StringTable.ReadString(247627);
			this.bottomLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.bottomLabel).Size = new System.Drawing.Size(420, 12);
			((System.Windows.Forms.Control)this.bottomLabel).TabIndex = 2;
			((System.Windows.Forms.Control)this.bottomLabel).Text = StringTable.ReadString(247018);
			this.bottomLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.bottomLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.bottomLabel).Click += new System.EventHandler(this.BottomLabel_Click);
			((System.Windows.Forms.Control)this.topLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.topLabel).Location = new System.Drawing.Point(30, 9);
			((System.Windows.Forms.Control)this.topLabel).Name = StringTable.ReadString(247658);
			this.topLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.topLabel).Size = new System.Drawing.Size(420, 12);
			((System.Windows.Forms.Control)this.topLabel).TabIndex = 1;
			((System.Windows.Forms.Control)this.topLabel).Text = StringTable.ReadString(246916);
			this.topLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.topLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.topLabel).Click += new System.EventHandler(this.TopLabel_Click);
			this.middlePanel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.middlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.middlePanel.Controls.Add((System.Windows.Forms.Control) this.middleLeftLabel);
			this.middlePanel.Controls.Add((System.Windows.Forms.Control) this.middleRightLabel);
			this.middlePanel.Controls.Add((System.Windows.Forms.Control) this.middleBottomLabel);
			this.middlePanel.Controls.Add((System.Windows.Forms.Control) this.middleTopLabel);
			this.middlePanel.Controls.Add((System.Windows.Forms.Control) this.innerPanel);
			this.middlePanel.Location = new System.Drawing.Point(30, 30);
			this.middlePanel.Name = StringTable.ReadString(247683);
			this.middlePanel.Size = new System.Drawing.Size(421, 241);
			this.middlePanel.TabIndex = 0;
			((System.Windows.Forms.Control)this.middleLeftLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.middleLeftLabel).Location = new System.Drawing.Point(1, 15);
			((System.Windows.Forms.Control)this.middleLeftLabel).Name = StringTable.ReadString(247706);
			this.middleLeftLabel.RotationAngle = 270.000000;
			((System.Windows.Forms.Control)this.middleLeftLabel).Size = new System.Drawing.Size(12, 209);
			((System.Windows.Forms.Control)this.middleLeftLabel).TabIndex = 4;
			((System.Windows.Forms.Control)this.middleLeftLabel).Text = StringTable.ReadString(247270);
			this.middleLeftLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.middleLeftLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.middleLeftLabel).Click += new System.EventHandler(this.MiddleLeftLabel_Click);
			((System.Windows.Forms.Control)this.middleRightLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.middleRightLabel).Location = new System.Drawing.Point(406, 15);
			((System.Windows.Forms.Control)this.middleRightLabel).Name = StringTable.ReadString(247733);
			this.middleRightLabel.RotationAngle = 90.000000;
			((System.Windows.Forms.Control)this.middleRightLabel).Size = new System.Drawing.Size(12, 209);
			((System.Windows.Forms.Control)this.middleRightLabel).TabIndex = 3;
			((System.Windows.Forms.Control)this.middleRightLabel).Text = StringTable.ReadString(247164);
			this.middleRightLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.middleRightLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.middleRightLabel).Click += new System.EventHandler(this.MiddleRightLabel_Click);
			((System.Windows.Forms.Control)this.middleBottomLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.middleBottomLabel).Location = new System.Drawing.Point(15, 226);
			((System.Windows.Forms.Control)this.middleBottomLabel).Name = StringTable.ReadString(247762);
			this.middleBottomLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.middleBottomLabel).Size = new System.Drawing.Size(389, 12);
			((System.Windows.Forms.Control)this.middleBottomLabel).TabIndex = 2;
			((System.Windows.Forms.Control)this.middleBottomLabel).Text = StringTable.ReadString(247218);
			this.middleBottomLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.middleBottomLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.middleBottomLabel).Click += new System.EventHandler(this.MiddleBottomLabel_Click);
			((System.Windows.Forms.Control)this.middleTopLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.middleTopLabel).Location = new System.Drawing.Point(15, 1);
			((System.Windows.Forms.Control)this.middleTopLabel).Name = StringTable.ReadString(247793);
			this.middleTopLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.middleTopLabel).Size = new System.Drawing.Size(389, 12);
			((System.Windows.Forms.Control)this.middleTopLabel).TabIndex = 1;
			((System.Windows.Forms.Control)this.middleTopLabel).Text = StringTable.ReadString(247116);
			this.middleTopLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.middleTopLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.middleTopLabel).Click += new System.EventHandler(this.MiddleTopLabel_Click);
			this.innerPanel.BackColor = System.Drawing.Color.MediumAquamarine;
			this.innerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.innerPanel.Controls.Add((System.Windows.Forms.Control) this.innerRightLabel);
			this.innerPanel.Controls.Add((System.Windows.Forms.Control) this.innerLeftLabel);
			this.innerPanel.Controls.Add((System.Windows.Forms.Control) this.innerBottomLabel);
			this.innerPanel.Controls.Add((System.Windows.Forms.Control) this.innerTopLabel);
			this.innerPanel.Controls.Add((System.Windows.Forms.Control) this.contentPanel);
			this.innerPanel.Location = new System.Drawing.Point(15, 15);
			this.innerPanel.Name = StringTable.ReadString(247818);
			this.innerPanel.Size = new System.Drawing.Size(389, 209);
			this.innerPanel.TabIndex = 0;
			((System.Windows.Forms.Control)this.innerRightLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.innerRightLabel).Location = new System.Drawing.Point(367, 30);
			((System.Windows.Forms.Control)this.innerRightLabel).Name = StringTable.ReadString(247843);
			this.innerRightLabel.RotationAngle = 90.000000;
			((System.Windows.Forms.Control)this.innerRightLabel).Size = new System.Drawing.Size(12, 148);
			((System.Windows.Forms.Control)this.innerRightLabel).TabIndex = 4;
			((System.Windows.Forms.Control)this.innerRightLabel).Text = StringTable.ReadString(247370);
			this.innerRightLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.innerRightLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.innerRightLabel).Click += new System.EventHandler(this.InnerRightLabel_Click);
			((System.Windows.Forms.Control)this.innerLeftLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.innerLeftLabel).Location = new System.Drawing.Point(9, 30);
			((System.Windows.Forms.Control)this.innerLeftLabel).Name = StringTable.ReadString(247874);
			this.innerLeftLabel.RotationAngle = 270.000000;
			((System.Windows.Forms.Control)this.innerLeftLabel).Size = new System.Drawing.Size(12, 148);
			((System.Windows.Forms.Control)this.innerLeftLabel).TabIndex = 3;
			((System.Windows.Forms.Control)this.innerLeftLabel).Text = StringTable.ReadString(247484);
			this.innerLeftLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.innerLeftLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.innerLeftLabel).Click += new System.EventHandler(this.InnerLeftLabel_Click);
			((System.Windows.Forms.Control)this.innerBottomLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.innerBottomLabel).Location = new System.Drawing.Point(30, 186);
			((System.Windows.Forms.Control)this.innerBottomLabel).Name = StringTable.ReadString(247903);
			this.innerBottomLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.innerBottomLabel).Size = new System.Drawing.Size(328, 12);
			((System.Windows.Forms.Control)this.innerBottomLabel).TabIndex = 2;
			((System.Windows.Forms.Control)this.innerBottomLabel).Text = StringTable.ReadString(247428);
			this.innerBottomLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.innerBottomLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.innerBottomLabel).Click += new System.EventHandler(this.InnerBottomLabel_Click);
			((System.Windows.Forms.Control)this.innerTopLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.innerTopLabel).Location = new System.Drawing.Point(30, 9);
			((System.Windows.Forms.Control)this.innerTopLabel).Name = StringTable.ReadString(247936);
			this.innerTopLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.innerTopLabel).Size = new System.Drawing.Size(328, 12);
			((System.Windows.Forms.Control)this.innerTopLabel).TabIndex = 1;
			((System.Windows.Forms.Control)this.innerTopLabel).Text = StringTable.ReadString(247318);
			this.innerTopLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.innerTopLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.innerTopLabel).Click += new System.EventHandler(this.InnerTopLabel_Click);
			this.contentPanel.BackColor = System.Drawing.Color.FromArgb((int)(255), (int)(255), (int)(192));
			this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.topArrow);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.rightArrow);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.bottomArrow);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.leftArrow);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.verticalLine);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.horizontalLine);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.contentRightLabel);
			this.contentPanel.Controls.Add((System.Windows.Forms.Control) this.contentBottomLabel);
			this.contentPanel.Location = new System.Drawing.Point(30, 30);
			this.contentPanel.Name = StringTable.ReadString(247963);
			this.contentPanel.Size = new System.Drawing.Size(328, 148);
			this.contentPanel.TabIndex = 0;
			this.topArrow.BackgroundImage = (System.Drawing.Image)ImageResources.arrowvertical2;
			this.topArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.topArrow.Location = new System.Drawing.Point(276, 3);
			this.topArrow.Name = StringTable.ReadString(247982);
			this.topArrow.Size = new System.Drawing.Size(12, 6);
			this.topArrow.TabIndex = 7;
			this.topArrow.TabStop = false;
			this.rightArrow.BackgroundImage = (System.Drawing.Image)ImageResources.arrowhorizontal2;
			this.rightArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.rightArrow.Location = new System.Drawing.Point(317, 97);
			this.rightArrow.Name = StringTable.ReadString(247999);
			this.rightArrow.Size = new System.Drawing.Size(6, 12);
			this.rightArrow.TabIndex = 6;
			this.rightArrow.TabStop = false;
			this.bottomArrow.BackgroundImage = (System.Drawing.Image)ImageResources.arrowvertical;
			this.bottomArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.bottomArrow.Location = new System.Drawing.Point(276, 137);
			this.bottomArrow.Name = StringTable.ReadString(248020);
			this.bottomArrow.Size = new System.Drawing.Size(12, 6);
			this.bottomArrow.TabIndex = 5;
			this.bottomArrow.TabStop = false;
			this.leftArrow.BackgroundImage = (System.Drawing.Image)ImageResources.arrowhorizontal;
			this.leftArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.leftArrow.Location = new System.Drawing.Point(3, 97);
			this.leftArrow.Name = StringTable.ReadString(248043);
			this.leftArrow.Size = new System.Drawing.Size(6, 12);
			this.leftArrow.TabIndex = 4;
			this.leftArrow.TabStop = false;
			this.verticalLine.BackColor = System.Drawing.Color.Black;
			this.verticalLine.Location = new System.Drawing.Point(281, 3);
			this.verticalLine.Name = StringTable.ReadString(248062);
			this.verticalLine.Size = new System.Drawing.Size(2, 140);
			this.verticalLine.TabIndex = 3;
			this.horizontalLine.BackColor = System.Drawing.Color.Black;
			this.horizontalLine.Location = new System.Drawing.Point(3, 102);
			this.horizontalLine.Name = StringTable.ReadString(248087);
			this.horizontalLine.Size = new System.Drawing.Size(320, 2);
			this.horizontalLine.TabIndex = 2;
			((System.Windows.Forms.Control)this.contentRightLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.contentRightLabel).Location = new System.Drawing.Point(285, 5);
			((System.Windows.Forms.Control)this.contentRightLabel).Name = StringTable.ReadString(24560);
			this.contentRightLabel.RotationAngle = 90.000000;
			((System.Windows.Forms.Control)this.contentRightLabel).Size = new System.Drawing.Size(12, 95);
			((System.Windows.Forms.Control)this.contentRightLabel).TabIndex = 1;
			((System.Windows.Forms.Control)this.contentRightLabel).Text = StringTable.ReadString(247535);
			this.contentRightLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.contentRightLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.contentRightLabel).Click += new System.EventHandler(this.ContentRightLabel_Click);
			((System.Windows.Forms.Control)this.contentBottomLabel).Cursor = System.Windows.Forms.Cursors.Hand;
			((System.Windows.Forms.Control)this.contentBottomLabel).Location = new System.Drawing.Point(15, 88);
			((System.Windows.Forms.Control)this.contentBottomLabel).Name = StringTable.ReadString(24579);
			this.contentBottomLabel.RotationAngle = 0.000000;
			((System.Windows.Forms.Control)this.contentBottomLabel).Size = new System.Drawing.Size(260, 12);
			((System.Windows.Forms.Control)this.contentBottomLabel).TabIndex = 0;
			((System.Windows.Forms.Control)this.contentBottomLabel).Text = StringTable.ReadString(247509);
			this.contentBottomLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
			this.contentBottomLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
			((System.Windows.Forms.Control)this.contentBottomLabel).Click += new System.EventHandler(this.ContentBottomLabel_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add((System.Windows.Forms.Control) this.outerPanel);
			this.Name = StringTable.ReadString(248116);
			this.Size = new System.Drawing.Size(487, 305);
			this.outerPanel.ResumeLayout(false);
			this.middlePanel.ResumeLayout(false);
			this.innerPanel.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.topArrow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rightArrow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bottomArrow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.leftArrow).EndInit();
			this.ResumeLayout(false);}catch(System.Exception ex){ErrorReporter.ReportError(ex, this);throw;}
		}
	}}
