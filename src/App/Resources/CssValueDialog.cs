/*
 * A modal dialog that lets the user build a CSS value of one chosen kind and returns it as text.
 * EditValue creates the form, sets the embedded OptionsPanel to the requested mode, sizes the form
 * to fit it, and sets a matching description. It then shows the form and reads the panel's
 * Expression only when OK closes it.
 */
namespace App.Resources
{
	public class CssValueDialog : DevComponents.DotNetBar.OfficeForm
	{
			private System.ComponentModel.IContainer components;
			private DevComponents.DotNetBar.ButtonX okButton;
			private DevComponents.DotNetBar.ButtonX cancelButton;
			private DevComponents.DotNetBar.LabelX descriptionLabel;
			private System.Windows.Forms.Panel headerPanel;
			private DevComponents.DotNetBar.PanelEx buttonPanel;
			public OptionsPanel valueEditor;
		public CssValueDialog()
		{
			// 
			// Required for Windows Form Designer support
			// 
			this.InitializeComponent();
		}

		public static string EditValue(System.Windows.Forms.IWin32Window owner, Priority mode)
		{
			using (CssValueDialog e = new CssValueDialog())
			{
			e.valueEditor.SetMode(mode);
			// Grows the form by the editor's minimum height less 25; a minimum height of 80 adds
			// 55 pixels.
			e.Height += e.valueEditor.MinimumSize.Height - 30 + 5;
			// A mode not listed here keeps the label text loaded from resources.
			switch (mode)
			{
			case Priority.Zero:
				e.descriptionLabel.Text = ImageResources.strCssPropertyValueTypeLength;
				break;
			case Priority.One:
				e.descriptionLabel.Text = ImageResources.strCssPropertyValueTypeInteger;
				break;
			case Priority.Two:
				e.descriptionLabel.Text = ImageResources.strCssRealNumber;
				break;
			case Priority.Three:
				e.descriptionLabel.Text = ImageResources.strCssPropertyValueTypePercentage;
				break;
			case Priority.Four:
				e.descriptionLabel.Text = ImageResources.strCssPropertyValueTypeAngle;
				break;
			case Priority.Five:
				e.descriptionLabel.Text = ImageResources.strCssPropertyValueTypePosition;
				break;
			}
			// The string-table entry is appended to whichever text was set above.
			e.descriptionLabel.Text += StringTable.ReadString(10016);
			if(e.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
			{
				return e.valueEditor.Expression;
			}
			else
			{
				// Cancel, Escape or closing the window all return an empty string.
				return string.Empty;
			}
			}
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose, not during finalization.
			if( disposing )
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CssValueDialog));
				this.okButton = new DevComponents.DotNetBar.ButtonX();
				this.cancelButton = new DevComponents.DotNetBar.ButtonX();
				this.descriptionLabel = new DevComponents.DotNetBar.LabelX();
				this.headerPanel = new System.Windows.Forms.Panel();
				this.buttonPanel = new DevComponents.DotNetBar.PanelEx();
				this.valueEditor = new OptionsPanel();
				this.headerPanel.SuspendLayout();
				this.buttonPanel.SuspendLayout();
				this.SuspendLayout();
				// 
				// okButton
				// 
				this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
				resources.ApplyResources(this.okButton, "cd38852157d7239d104441bab1a8b104d");
				this.okButton.Name = "cd38852157d7239d104441bab1a8b104d";
				this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
				// 
				// cancelButton
				// 
				this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				resources.ApplyResources(this.cancelButton, "c59d3695afb0ab5268f2f458d92aa2886");
				this.cancelButton.Name = "c59d3695afb0ab5268f2f458d92aa2886";
				this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
				// 
				// descriptionLabel
				// 
				resources.ApplyResources(this.descriptionLabel, "c18808a9e7d27492fcdf86a562d722b1c");
				this.descriptionLabel.BackgroundStyle.Class = "";
				this.descriptionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
				this.descriptionLabel.Name = "c18808a9e7d27492fcdf86a562d722b1c";
				// 
				// headerPanel
				// 
				this.headerPanel.Controls.Add(this.descriptionLabel);
				resources.ApplyResources(this.headerPanel, "ce94cc6e1216bb3965e1d317352af06ac");
				this.headerPanel.Name = "ce94cc6e1216bb3965e1d317352af06ac";
				// 
				// buttonPanel
				// 
				this.buttonPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.buttonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
				this.buttonPanel.Controls.Add(this.okButton);
				this.buttonPanel.Controls.Add(this.cancelButton);
				resources.ApplyResources(this.buttonPanel, "cff8589089130f39c3ebc44ac49fd5c93");
				this.buttonPanel.Name = "cff8589089130f39c3ebc44ac49fd5c93";
				this.buttonPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
				this.buttonPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
				this.buttonPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
				this.buttonPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
				this.buttonPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
				this.buttonPanel.Style.GradientAngle = 90;
				// 
				// valueEditor
				// 
				resources.ApplyResources(this.valueEditor, "ceb684941fb4fba1436c3f319bd086c17");
				this.valueEditor.Name = "ceb684941fb4fba1436c3f319bd086c17";
				this.valueEditor.Expression = "px";
				// 
				// CssValueDialog
				// 
				this.AcceptButton = this.okButton;
				resources.ApplyResources(this, "$this");
				this.BackColor = System.Drawing.Color.White;
				this.CancelButton = this.cancelButton;
				this.Controls.Add(this.valueEditor);
				this.Controls.Add(this.buttonPanel);
				this.Controls.Add(this.headerPanel);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "c9ab8c14caec54d6654373ebcba0eeb3e";
				this.headerPanel.ResumeLayout(false);
				this.headerPanel.PerformLayout();
				this.buttonPanel.ResumeLayout(false);
				this.ResumeLayout(false);
		}
		#endregion
    }
}
