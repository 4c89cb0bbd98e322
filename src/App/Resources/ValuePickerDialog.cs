/*
 * Shows a small modal editor for one style value and returns the resulting text. PickValue builds
 * the dialog and shows only the controls for the given ErrorKind. It fills their lists from
 * strAvailableValues and preselects the entry that matches originalValue. OKBtn_Click copies the
 * choice into static fields, picking the field by which control is visible. Once ShowDialog
 * returns OK, PickValue reads those fields; any other result returns originalValue unchanged, and
 * a dialog that was created is disposed on every path.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

namespace App.Resources
{
    public class ValuePickerDialog : OfficeForm
    {
        /// <summary>
        /// Set by OKBtn_Click and read by the static PickValue after ShowDialog returns; holds the
        /// text for the numeric and list modes.
        /// </summary>
        private static string styleValue;
        /// <summary>
        /// Color chosen in the ErrorKind.One mode, which PickValue converts to HTML form.
        /// </summary>
        private static Color colorValue;

        private IContainer components;
        private GroupPanel groupPanel1;
        private ButtonX btnClear;
        private ComboBoxEx cbNumericUnit;
        private TextBoxX txtNumericValue;
        private ColorPickerButton colorPickerButton1;
        private ComboBoxEx cbText;
        private ButtonX okBtn;
        private ButtonX cancelBtn;

        public ValuePickerDialog()
        {
            InitializeComponent();
        }

		#region public methods

		/// <summary>
		/// Displays the modal dialog
		/// </summary>
		/// <returns>Returns the value that the user selected.</returns>
		public static string PickValue(string strValue, string originalValue, ErrorKind nEditorType , string[] strAvailableValues)
		{
		    // Declared outside try so finally can dispose it; it stays null if construction
		    // throws.
		    ValuePickerDialog formStylePropertyEditor = null;
		    // Kept at method scope so the error report can show how far list filling got.
		    int i = 0, k = 0;
		    try
		    {
		        formStylePropertyEditor = new ValuePickerDialog();
		        formStylePropertyEditor.groupPanel1.Text = strValue;

		        switch (nEditorType )
		        {
		            case ErrorKind.Zero:
		                formStylePropertyEditor.txtNumericValue.Show();
		                formStylePropertyEditor.cbNumericUnit.Show();
		                formStylePropertyEditor.colorPickerButton1.Hide() ;
		                formStylePropertyEditor.cbText.Hide();

		                formStylePropertyEditor.cbNumericUnit.Items.Clear();
		                for ( i=0 ; i< strAvailableValues.Length ; i ++ )
		                    formStylePropertyEditor.cbNumericUnit.Items.Add( strAvailableValues[i] )   ;
                        

		                // The number part goes to the text box and the unit is looked up in the
		                // list; IndexOf gives -1 for an unknown unit, leaving none selected.
		                formStylePropertyEditor.txtNumericValue.Text = CodecKeys.GetValueFromStyleProperty(originalValue, true);
		                // Both this assignment and the Text above fire
		                // txtNumericValue_TextChanged, which re-evaluates whether OK is enabled.
		                formStylePropertyEditor.cbNumericUnit.SelectedIndex = formStylePropertyEditor.cbNumericUnit.Items.IndexOf(CodecKeys.GetValueFromStyleProperty( originalValue, false ) );
		                break;
		            case ErrorKind.One:
		                formStylePropertyEditor.txtNumericValue.Hide();
		                formStylePropertyEditor.cbNumericUnit.Hide();
		                formStylePropertyEditor.colorPickerButton1.Show() ;
		                formStylePropertyEditor.cbText.Hide();

                        // Color mode shows only the color button, preset from originalValue.
                        formStylePropertyEditor.colorPickerButton1.SelectedColor = ColorPickerForm2.ParseColor(originalValue);
		                break;
		            case ErrorKind.Two:
		                formStylePropertyEditor.txtNumericValue.Hide();
		                formStylePropertyEditor.cbNumericUnit.Hide();
		                formStylePropertyEditor.colorPickerButton1.Hide() ;
		                formStylePropertyEditor.cbText.Show();
     
		                formStylePropertyEditor.cbText.Items.Clear();
		                for ( k=0 ; k< strAvailableValues.Length ; k ++ )
		                    formStylePropertyEditor.cbText.Items.Add( strAvailableValues[k] )   ;

		                // List mode preselects originalValue, or nothing when it is not among the
		                // items.
		                formStylePropertyEditor.cbText.SelectedIndex = formStylePropertyEditor.cbText.Items.IndexOf(originalValue );
		                break;
		        }


		        // Blocks until OKBtn_Click sets OK, or the cancel button or Escape closes the
		        // dialog with Cancel.
		        if (formStylePropertyEditor.ShowDialog() == DialogResult.OK)
		        { 
		            switch (nEditorType)
		            {
		                case ErrorKind.One:
		                    // ColorTranslator.ToHtml gives a name for known colors such as Red,
		                    // and a #RRGGBB form otherwise.
		                    return System.Drawing.ColorTranslator.ToHtml(colorValue) ;
		                default :
		                    return styleValue ;
		            }
		        }
		        else
		        {
		            // A cancelled dialog keeps the caller's value.
		            return originalValue;
		        }
		    }
		    catch ( System.Exception e12 )
		    {
		        ErrorReporter.ReportMethodError( e12, strValue, originalValue, nEditorType, strAvailableValues, formStylePropertyEditor, i, k );
		        throw ;
		    }
		    finally
		    {
		        if (formStylePropertyEditor != null)
		            formStylePropertyEditor.Dispose();
		    }
		}

		#endregion
		#region event handlers

		private void OKBtn_Click(object sender, EventArgs e)
		{
		    try
		    {
                // The visible control tells the mode, with numeric as the fallback; for example,
                // "12" with the unit "px" gives "12px", and an empty number gives "" whatever the
                // unit.
                if( colorPickerButton1.Visible == true )
                    colorValue = colorPickerButton1.SelectedColor;
                else if ( cbText.Visible == true )
                    styleValue = cbText.Text;
                else if (txtNumericValue.Text == "")
                    styleValue = "";
                else
                    styleValue = txtNumericValue.Text + cbNumericUnit.Text;

                // Setting DialogResult before Close makes ShowDialog in PickValue return OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
		    }
		    catch ( System.Exception e13 )
		    {
		        ErrorReporter.ReportDialogError( e13, this , sender, e );
		        throw ;
		    }
		}

		#endregion

		/// <summary>
		/// Runs on btnClear; it empties every input and leaves the dialog open.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
		    try
		    {
                colorPickerButton1.SelectedColor = Color.Empty ;
                cbText.SelectedIndex = -1;
                txtNumericValue.Text = "";
                cbNumericUnit.SelectedIndex = -1;
            }
		    catch ( System.Exception e14 )
		    {
		        ErrorReporter.ReportDialogError( e14, this , sender, e );
		        throw ;
		    }
		}

		private void txtNumericValue_TextChanged(object sender, EventArgs e)
		{
		    try
		    {
                // Also runs on unit selection changes, so OK needs both a number and a unit.
                okBtn.Enabled = cbNumericUnit.Text != "" && txtNumericValue.Text != "" ;
            }
		    catch ( System.Exception e15 )
		    {
		        ErrorReporter.ReportDialogError( e15, this , sender, e );
		        throw ;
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
            }
            catch (System.Exception e16)
            {
                ErrorReporter.ReportDisposeError(e16, this, disposing);
                throw;
            }
        }

        /// <summary>
        /// The three value editors share the point (43, 22) inside groupPanel1, so PickValue shows
        /// exactly one of them. cancelBtn carries DialogResult.Cancel and is the form's
        /// CancelButton, which lets Escape close the dialog without OKBtn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            try
            {
                resources = new ComponentResourceManager(typeof(ValuePickerDialog));
                this.groupPanel1 = new GroupPanel();
                this.btnClear = new ButtonX();
                this.cbNumericUnit = new ComboBoxEx();
                this.txtNumericValue = new TextBoxX();
                this.okBtn = new ButtonX();
                this.cancelBtn = new ButtonX();
                this.cbText = new ComboBoxEx();
                this.colorPickerButton1 = new ColorPickerButton();
                this.groupPanel1.SuspendLayout();
                this.SuspendLayout();
                //
                // groupPanel1
                //
                this.groupPanel1.CanvasColor = SystemColors.Control;
                this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
                this.groupPanel1.Controls.Add(this.colorPickerButton1);
                this.groupPanel1.Controls.Add(this.cbText);
                this.groupPanel1.Controls.Add(this.btnClear);
                this.groupPanel1.Controls.Add(this.cbNumericUnit);
                this.groupPanel1.Controls.Add(this.txtNumericValue);
                this.groupPanel1.Location = new Point(12, 12);
                this.groupPanel1.Name = StringTable.ReadString(266065);
                this.groupPanel1.Size = new Size(200, 85);
                this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
                this.groupPanel1.Style.BackColorGradientAngle = 90;
                this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
                this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderBottomWidth = 1;
                this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
                this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderLeftWidth = 1;
                this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderRightWidth = 1;
                this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
                this.groupPanel1.Style.BorderTopWidth = 1;
                this.groupPanel1.Style.CornerDiameter = 4;
                this.groupPanel1.Style.CornerType = eCornerType.Rounded;
                this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
                this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
                this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
                this.groupPanel1.TabIndex = 0;
                this.groupPanel1.Text = StringTable.ReadString(266090);
                //
                // btnClear
                //
                this.btnClear.AccessibleRole = AccessibleRole.PushButton;
                this.btnClear.ColorTable = eButtonColor.OrangeWithBackground;
                this.btnClear.Location = new Point(131, 22);
                this.btnClear.Name = StringTable.ReadString(266119);
                this.btnClear.Size = new Size(20, 20);
                this.btnClear.TabIndex = 2;
                this.btnClear.Text = StringTable.ReadString(218286);
                this.btnClear.Click += new EventHandler(this.Cancel_Click);
                //
                // cbNumericUnit
                //
                this.cbNumericUnit.DisplayMember = StringTable.ReadString(17070);
                this.cbNumericUnit.DrawMode = DrawMode.OwnerDrawFixed;
                this.cbNumericUnit.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cbNumericUnit.FormattingEnabled = true;
                this.cbNumericUnit.ItemHeight = 14;
                this.cbNumericUnit.Location = new Point(85, 22);
                this.cbNumericUnit.Name = StringTable.ReadString(266136);
                this.cbNumericUnit.Size = new Size(43, 20);
                this.cbNumericUnit.TabIndex = 1;
                this.cbNumericUnit.SelectedValueChanged += new EventHandler(this.txtNumericValue_TextChanged);
                //
                // txtNumericValue
                //
                this.txtNumericValue.Border.Class = StringTable.ReadString(13930);
                this.txtNumericValue.Location = new Point(43, 22);
                this.txtNumericValue.Name = StringTable.ReadString(266145);
                this.txtNumericValue.Size = new Size(41, 20);
                this.txtNumericValue.TabIndex = 0;
                this.txtNumericValue.TextChanged += new EventHandler(this.txtNumericValue_TextChanged);
                //
                // okBtn
                //
                this.okBtn.AccessibleRole = AccessibleRole.PushButton;
                this.okBtn.ColorTable = eButtonColor.OrangeWithBackground;
                this.okBtn.Location = new Point(12, 103);
                this.okBtn.Name = StringTable.ReadString(27762);
                this.okBtn.Size = new Size(75, 23);
                this.okBtn.TabIndex = 1;
                this.okBtn.Text = StringTable.ReadString(237746);
                this.okBtn.Click += new EventHandler(this.OKBtn_Click);
                //
                // cancelBtn
                //
                this.cancelBtn.AccessibleRole = AccessibleRole.PushButton;
                this.cancelBtn.ColorTable = eButtonColor.OrangeWithBackground;
                this.cancelBtn.DialogResult = DialogResult.Cancel;
                this.cancelBtn.Location = new Point(137, 103);
                this.cancelBtn.Name = StringTable.ReadString(27743);
                this.cancelBtn.Size = new Size(75, 23);
                this.cancelBtn.TabIndex = 2;
                this.cancelBtn.Text = StringTable.ReadString(240800);
                //
                // cbText
                //
                this.cbText.DisplayMember = StringTable.ReadString(17070);
                this.cbText.DrawMode = DrawMode.OwnerDrawFixed;
                this.cbText.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cbText.FormattingEnabled = true;
                this.cbText.ItemHeight = 14;
                this.cbText.Location = new Point(43, 22);
                this.cbText.Name = StringTable.ReadString(266156);
                this.cbText.Size = new Size(85, 20);
                this.cbText.TabIndex = 3;
                //
                // colorPickerButton1
                //
                this.colorPickerButton1.AccessibleRole = AccessibleRole.PushButton;
                this.colorPickerButton1.ColorTable = eButtonColor.OrangeWithBackground;
                this.colorPickerButton1.Image = (Image)resources.GetObject(StringTable.ReadString(266175));
                this.colorPickerButton1.Location = new Point(43, 22);
                this.colorPickerButton1.Name = StringTable.ReadString(266208);
                this.colorPickerButton1.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
                this.colorPickerButton1.Size = new Size(85, 20);
                this.colorPickerButton1.TabIndex = 4;
                //
                // ValuePickerDialog
                //
                this.AutoScaleDimensions = new SizeF(6f, 13f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.CancelButton = this.cancelBtn;
                this.ClientSize = new Size(224, 140);
                this.Controls.Add(this.cancelBtn);
                this.Controls.Add(this.okBtn);
                this.Controls.Add(this.groupPanel1);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = StringTable.ReadString(266229);
                this.Office2007ColorTable = eOffice2007ColorScheme.Black;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = StringTable.ReadString(266258);
                this.groupPanel1.ResumeLayout(false);
                this.ResumeLayout(false);
            }
            catch (System.Exception e17)
            {
                ErrorReporter.ReportDisposeError(e17, this, resources);
                throw;
            }
        }

    }
}
