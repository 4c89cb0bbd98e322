/*
 * Lets the user edit a table in a FlexCell grid inside a modal dialog. ShowTableDialog builds the
 * dialog, fills the grid from an XML template or as an empty grid of the requested size, shows it
 * and, on OK, writes the XML, size and header flag back through its ref parameters. Row 0 and
 * column 0 of the grid are header cells, so stored sizes are one larger than the table sizes the
 * callers see. Every method reports its exceptions to ErrorReporter and then rethrows them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;
using System.IO;

using branolix.Common;
using branolix.Common.Gui;

namespace App.Resources {
	public class TableSizeDialog : DevComponents.DotNetBar.OfficeForm {

		#region Form initialization code

		//--------------------------------------
		// Constructors
		//--------------------------------------

		public TableSizeDialog() {
			InitializeComponent();
			FormFont.SetGuiFont(this);
			// Set language file from FlexCell
			if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() == StringTable.ReadString(12638)) {
				// The language config is loaded only when the UI culture's two-letter name matches
				// the string-table entry; otherwise the grid keeps its default language.
				flex.LoadLanguageConfig(Path.Combine(MainForm.ApplicationDirectory, StringTable.ReadString(27943)));
			}
		}

		//--------------------------------------
		// Methods
		//--------------------------------------

		// Open dialog
		public static DialogResult ShowTableDialog(IWin32Window parent, ref int rows, ref int cols, ref string xml, ref Boolean firstRowIsHeader) {
			TableSizeDialog dialog = null;
			DialogResult result = DialogResult.None;
			try {

				// Create dialog and save width
				dialog = new TableSizeDialog();
				// The width of column 1 is captured right after construction, before any template
				// is loaded, so it is the designer width; buttonAutoFit_Click resets columns to
				// this value.
				dialog.flexColumWidth = dialog.flex.Column(1).Width;

				// Ask the user if the first row of the table is a header row
				dialog.cbFirstRowIsHeader.Checked = firstRowIsHeader;

				// Create empty grid if there is no template
				if(String.IsNullOrEmpty(xml)) {
					dialog.SetDimensions(rows, cols);
				} // Load template to grid
				else {
					// The rows and cols arguments are not applied in this branch; the grid takes
					// its shape from the loaded XML.
					bool error = dialog.flex.LoadFromXMLString(xml);
				}

				// Open dialog
				result = dialog.ShowDialog(parent);

				// Save changes back to the passed variables
				if (result == DialogResult.OK) {

					// Save xml data
					xml = dialog.flex.ExportToXMLString();
					// This is the inverse of SetDimensions: flex.Rows 4 and flex.Cols 5 give back
					// rows 3 and cols 4, leaving out the header row and column.
					rows = dialog.flex.Rows - 1;
					cols = dialog.flex.Cols - 1;
					firstRowIsHeader = dialog.cbFirstRowIsHeader.Checked;
				} else {

					// Clear data if the user clicked cancel
					xml = String.Empty;
				}

				// Return result
				return result;
			} catch(Exception ex) {
				// The ref values are reported as they stand when the failure happens, so after an
				// OK they may already hold the new results.
				ErrorReporter.ReportOpenError(ex, parent, rows, cols, xml, firstRowIsHeader, dialog, result);
				throw;
			} finally {
				// dialog is still null if the constructor threw, and Dispose runs on every path
				// once the dialog exists.
				if (dialog != null) {
					dialog.Dispose();
				}
			}
		}

		
		//--------------------------------------
		// Methods
		//--------------------------------------

		// Create an empty grid
		public void SetDimensions(int rows, int cols) {
			try {
				// Example: rows 3 and cols 4 give a grid of 4 by 5 cells, with row 0 and column 0
				// used for labels.
				flex.Rows = rows + 1; //Include header
				flex.Cols = cols + 1; //Include header
				// CreateHeaders has to run after Cols is set, so that every column, including new
				// ones, gets a number.
				CreateHeaders();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, rows, cols);
				throw;
			}
		}

		// Create numbers
		private void CreateHeaders() {
			int i = 0;
			try {

				// number from 1 to cols (the first column displays line numbers)
				for(i=1; i < flex.Cols; i++) {
					// Row 0 is labelled 1 to Cols-1, so Cols 5 gives 1, 2, 3, 4. Column 0 is
					// skipped because the designer turns on DisplayRowNumber for it.
					flex.Cell(0, i).Text = i.ToString();
				}
			} catch(Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, i);
				throw;
			}
		}

		//--------------------------------------
		// Event handler
		//--------------------------------------

		// Merge cells
		private void buttonMergeCells_Click(object sender, EventArgs e) {
			try {
				flex.Selection.Merge();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		// Unmerge cells
		private void buttonUnmergeCells_Click(object sender, EventArgs e) {
			try {
				// Clearing MergeCells on the selection splits the merged cells that lie inside it.
				flex.Selection.MergeCells = false;
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		
		// AutoFit
		private void buttonAutoFit_Click(object sender, EventArgs e) {
			int row = 0, col = 0;
			try {

				// Reset the row height
				for(row=1; row < flex.Rows; row++) {
					// Both loops start at 1, so the header row and header column keep their sizes.
					flex.Row(row).Height = flex.DefaultRowHeight;
				}

				// Reset the column width
				for(col=1; col < flex.Cols; col++) {
					flex.Column(col).Width = flexColumWidth;
				} 

			} catch(Exception ex) {
				ErrorReporter.ReportLayoutError(ex, this, sender, e, row, col);
				throw;
			}
		}

		// Insert a new row
		private void buttonInsertRow_Click(object sender, EventArgs e) {
			try {
				flex.Selection.InsertRows();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		// Insert a new column
		private void buttonInsertColumn_Click(object sender, EventArgs e) {
			try {
				flex.Selection.InsertCols();
				// Inserting a column moves the columns after it, so every header is renumbered to
				// keep the labels running 1 to Cols-1.
				CreateHeaders();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		
		// Delete a row
		private void buttonDeleteRow_Click(object sender, EventArgs e) {
			try {
				flex.Selection.DeleteByRow();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		// Delete a column
		private void buttonDeleteColumn_Click(object sender, EventArgs e) {
			try {
				flex.Selection.DeleteByCol();
				// Headers are renumbered after a deletion so no gap is left in the labels.
				CreateHeaders();
			} catch(Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		//--------------------------------------
		// Form overrides
		//--------------------------------------

		// Overrides Dispose to clean up the component list.
		protected override void Dispose( bool disposing ) {
			try {
				if( disposing ) {
					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			} catch(Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		#endregion

		//--------------------------------------
		// Form designer code
		//--------------------------------------

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			
			System.ComponentModel.ComponentResourceManager resources = null;
			try {
			
			// Create the resource manager 
			resources = new System.ComponentModel.ComponentResourceManager(typeof(TableSizeDialog));
			
			//
			// Form Designer generated controls
			//
			
			this.flex = new FlexCell.Grid();
			this.buttonMergeCells = new DevComponents.DotNetBar.ButtonX();
			this.buttonUnmergeCells = new DevComponents.DotNetBar.ButtonX();
			this.buttonAutoFit = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOk = new DevComponents.DotNetBar.ButtonX();
			this.cbFirstRowIsHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.buttonInsertRow = new DevComponents.DotNetBar.ButtonX();
			this.buttonInsertColumn = new DevComponents.DotNetBar.ButtonX();
			this.buttonDeleteRow = new DevComponents.DotNetBar.ButtonX();
			this.buttonDeleteColumn = new DevComponents.DotNetBar.ButtonX();
			this.SuspendLayout();
			
			// 
			// flex
			// 

			// Load resources
			resources.ApplyResources(this.flex, "flex");
			this.flex.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
			this.flex.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("flex.CheckedImage")));
			this.flex.Cols = 7;
			this.flex.DisplayErrorMessage = false;
			this.flex.DisplayRowNumber = true;
			this.flex.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.flex.Name = "flex";
			this.flex.Rows = 14;
			this.flex.ShowResizeTip = true;
			this.flex.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("flex.UncheckedImage")));
			
			// 
			// buttonMergeCells
			// 
			resources.ApplyResources(this.buttonMergeCells, "buttonMergeCells");
			this.buttonMergeCells.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonMergeCells.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonMergeCells.Image = ImageResources.MergeCells;
			this.buttonMergeCells.Name = "buttonMergeCells";
			this.buttonMergeCells.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonMergeCells.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonMergeCells.Click += new System.EventHandler(this.buttonMergeCells_Click);
			
			// 
			// buttonUnmergeCells
			// 

			resources.ApplyResources(this.buttonUnmergeCells, "buttonUnmergeCells");
			this.buttonUnmergeCells.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonUnmergeCells.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonUnmergeCells.Image = ImageResources.MergeOrSplitCells;
			this.buttonUnmergeCells.Name = "buttonUnmergeCells";
			this.buttonUnmergeCells.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonUnmergeCells.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonUnmergeCells.Click += new System.EventHandler(this.buttonUnmergeCells_Click);
			
			// 
			// buttonAutoFit
			// 

			resources.ApplyResources(this.buttonAutoFit, "buttonAutoFit");
			this.buttonAutoFit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonAutoFit.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonAutoFit.Image = ImageResources.TableAutoFitContents;
			this.buttonAutoFit.Name = "buttonAutoFit";
			this.buttonAutoFit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonAutoFit.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
			this.buttonAutoFit.Click += new System.EventHandler(this.buttonAutoFit_Click);
			
			// 
			// buttonCancel
			//

			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			
			// 
			// buttonOk
			// 

			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			
			// 
			// cbFirstRowIsHeader
			// 

			resources.ApplyResources(this.cbFirstRowIsHeader, "cbFirstRowIsHeader");
			this.cbFirstRowIsHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbFirstRowIsHeader.Name = "cbFirstRowIsHeader";
			this.cbFirstRowIsHeader.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			
			// 
			// buttonInsertRow
			// 

			resources.ApplyResources(this.buttonInsertRow, "buttonInsertRow");
			this.buttonInsertRow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonInsertRow.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonInsertRow.Image = ImageResources.TableRowsInsertWord;
			this.buttonInsertRow.Name = "buttonInsertRow";
			this.buttonInsertRow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonInsertRow.Click += new System.EventHandler(this.buttonInsertRow_Click);
			
			// 
			// buttonInsertColumn
			// 

			resources.ApplyResources(this.buttonInsertColumn, "buttonInsertColumn");
			this.buttonInsertColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonInsertColumn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonInsertColumn.Image = ImageResources.TableColumnsInsertWord;
			this.buttonInsertColumn.Name = "buttonInsertColumn";
			this.buttonInsertColumn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonInsertColumn.Click += new System.EventHandler(this.buttonInsertColumn_Click);
			
			// 
			// buttonDeleteRow
			// 

			resources.ApplyResources(this.buttonDeleteRow, "buttonDeleteRow");
			this.buttonDeleteRow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonDeleteRow.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonDeleteRow.Image = ImageResources.TableRowsDelete;
			this.buttonDeleteRow.Name = "buttonDeleteRow";
			this.buttonDeleteRow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonDeleteRow.Click += new System.EventHandler(this.buttonDeleteRow_Click);
			
			// 
			// buttonDeleteColumn
			// 

			resources.ApplyResources(this.buttonDeleteColumn, "buttonDeleteColumn");
			this.buttonDeleteColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonDeleteColumn.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.buttonDeleteColumn.Image = ImageResources.TableColumnsDelete;
			this.buttonDeleteColumn.Name = "buttonDeleteColumn";
			this.buttonDeleteColumn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.buttonDeleteColumn.Click += new System.EventHandler(this.buttonDeleteColumn_Click);
			
			// 
			// TableSizeDialog
			// 
			
			// Define accept and cancel buttons
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, StringTable.ReadString(12588));
			this.CancelButton = this.buttonCancel;
			
			// Add control to form
			this.Controls.Add(this.buttonDeleteColumn);
			this.Controls.Add(this.buttonDeleteRow);
			this.Controls.Add(this.buttonInsertColumn);
			this.Controls.Add(this.buttonInsertRow);
			this.Controls.Add(this.cbFirstRowIsHeader);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonAutoFit);
			this.Controls.Add(this.buttonUnmergeCells);
			this.Controls.Add(this.buttonMergeCells);
			this.Controls.Add(this.flex);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogTableEditor";
			this.ShowIcon = false;
			this.ResumeLayout(false);
			this.PerformLayout();
			} catch(Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, resources);
				throw;
			}
		}

		// Windows Form Designer generated variables
		
		private FlexCell.Grid flex;

		private DevComponents.DotNetBar.ButtonX buttonMergeCells;
		private DevComponents.DotNetBar.ButtonX buttonUnmergeCells;
		private DevComponents.DotNetBar.ButtonX buttonAutoFit;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOk;
		private DevComponents.DotNetBar.Controls.CheckBoxX cbFirstRowIsHeader;
		private DevComponents.DotNetBar.ButtonX buttonInsertRow;
		private DevComponents.DotNetBar.ButtonX buttonInsertColumn;
		private DevComponents.DotNetBar.ButtonX buttonDeleteRow;
		private DevComponents.DotNetBar.ButtonX buttonDeleteColumn;
		
		// Clean up any resources being used.
		private System.ComponentModel.IContainer components = null;
		#endregion

		// Default column width
		short flexColumWidth;
	}
}
