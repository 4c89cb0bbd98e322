/*
 * A WinForms user control that edits four slots (top, right, bottom and left) placed around a
 * central preview panel. The Mode property picks one of three input sets for every slot: a value
 * text box with an option drop-down, a color picker, or a list drop-down. The Mode setter runs
 * ApplyMode, which stores currentMode and shows only that set; IsSlotFilled, EnableSlot and
 * ApplyChainRules then read currentMode to decide which controls count. Each slot input's change
 * event goes to that slot's handler. When chainCheckBox is checked, the handler runs
 * ApplyChainRules, so a slot opens only once every slot before it in the order top, right, bottom,
 * left is filled; it then always runs UpdateDisplay to refresh highlights and guide arrows. Every
 * method reports a caught exception through ErrorReporter and rethrows it with `throw;`, keeping
 * the original stack.
 */
namespace App.Resources
{
	using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using branolix.Common.Gui;

	/// <summary>
	/// All behaviour is steered by currentMode and chainCheckBox.Checked; no method receives slot
	/// values as arguments, and each reads them straight from the child controls.
	/// </summary>
	public class SlotEditorControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Type of boxes this strip contains.
		/// </summary>
		private LoadState currentMode;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Value of the top slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX topValueTextBox;

		/// <summary>
		/// Option of the top slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx topOptionComboBox;

		/// <summary>
		/// Clears the top slot.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX topClearButton;

        /// <summary>
        /// Preview text.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx previewPanel;

        /// <summary>
        /// Top slot indicator.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx topPanel;

        /// <summary>
        /// Left slot indicator.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx leftPanel;

        /// <summary>
        /// Bottom slot indicator.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx bottomPanel;

        /// <summary>
        /// Right slot indicator.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx rightPanel;

		/// <summary>
		/// Clears the bottom slot.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX bottomClearButton;

		/// <summary>
		/// Option of the bottom slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx bottomOptionComboBox;

		/// <summary>
		/// Value of the bottom slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX bottomValueTextBox;

		/// <summary>
		/// Clears the left slot.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX leftClearButton;

		/// <summary>
		/// Option of the left slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx leftOptionComboBox;

		/// <summary>
		/// Value of the left slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX leftValueTextBox;

		/// <summary>
		/// Clears the right slot.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX rightClearButton;

		/// <summary>
		/// Option of the right slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx rightOptionComboBox;

		/// <summary>
		/// Value of the right slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX rightValueTextBox;

		/// <summary>
		/// Caption of the top slot.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel topLabel;

		/// <summary>
		/// Caption of the bottom slot.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel bottomLabel;

		/// <summary>
		/// Caption of the left slot.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel leftLabel;

		/// <summary>
		/// Caption of the right slot.
		/// </summary>
		private branolix.Common.Gui.OrientedTextLabel rightLabel;

		/// <summary>
		/// Switches the chained slot rules on or off.
		/// </summary>
		private DevComponents.DotNetBar.Controls.CheckBoxX chainCheckBox;

		/// <summary>
		/// List selector of the top slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx topListComboBox;

		/// <summary>
		/// List selector of the right slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx rightListComboBox;

		/// <summary>
		/// List selector of the bottom slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx bottomListComboBox;

		/// <summary>
		/// List selector of the left slot.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx leftListComboBox;

		/// <summary>
		/// Picks the color of the top slot.
		/// </summary>
		private DevComponents.DotNetBar.ColorPickerButton topColorPicker;

		/// <summary>
		/// Picks the color of the left slot.
		/// </summary>
		private DevComponents.DotNetBar.ColorPickerButton leftColorPicker;

		/// <summary>
		/// Picks the color of the bottom slot.
		/// </summary>
		private DevComponents.DotNetBar.ColorPickerButton bottomColorPicker;

		/// <summary>
		/// Picks the color of the right slot.
		/// </summary>
		private DevComponents.DotNetBar.ColorPickerButton rightColorPicker;

		/// <summary>
		/// Arrow at the top right corner.
		/// </summary>
		private System.Windows.Forms.PictureBox topRightArrow;

		/// <summary>
		/// Arrow at the top left corner.
		/// </summary>
		private System.Windows.Forms.PictureBox topLeftArrow;

		/// <summary>
		/// Arrow below the top slot.
		/// </summary>
		private System.Windows.Forms.PictureBox topArrow;

		/// <summary>
		/// Arrow above the bottom slot.
		/// </summary>
		private System.Windows.Forms.PictureBox bottomArrow;

		/// <summary>
		/// Arrow beside the right slot.
		/// </summary>
		private System.Windows.Forms.PictureBox rightArrow;

		/// <summary>
		/// Arrow beside the left slot.
		/// </summary>
		private System.Windows.Forms.PictureBox leftArrow;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SlotEditorControl()
		{
			// InitializeComponent creates the controls and wires their events. Until Mode is set,
			// the value text boxes and option drop-downs are visible and the color pickers and
			// list drop-downs start hidden, which is the same set ApplyMode shows for
			// LoadState.Zero.
			InitializeComponent();
		}

		/// <summary>
		/// Click event for clearing the top slot
		/// </summary>
		/// <param name="sender">Button firing event</param>
		/// <param name="e">Event Params</param>
		private void topClearButton_Click( object sender, EventArgs e )
		{
			// Runs on the top clear button's Click; EnableSlot and ApplyChainRules also call
			// PerformClick on this button when they shut the slot.
			try
			{
				// All four inputs are reset whatever the mode, so values hidden under another mode
				// are emptied too. SelectedIndex -1 means no selection, and Color.Empty is the
				// value IsSlotFilled treats as no color. Each reset can raise that input's change
				// event, which re-enters topSlot_Changed.
				this.topOptionComboBox.SelectedIndex = -1;
				this.topValueTextBox.Text = "";
				this.topListComboBox.SelectedIndex = -1;
				this.topColorPicker.SelectedColor = System.Drawing.Color.Empty;
			}
			catch ( System.Exception ex )
			{
                // The error is reported with the sender and event args, then rethrown with
                // `throw;` so the original stack trace is kept.
                ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Click Event for clearing the right slot.
		/// </summary>
		/// <param name="sender">Button firing event.</param>
		/// <param name="e">Event Params</param>
		private void rightClearButton_Click( object sender, EventArgs e )
		{
			try
			{
				// Same reset as the top slot, applied to the right slot's four inputs; their
				// change events lead to rightSlot_Changed.
				this.rightOptionComboBox.SelectedIndex = -1;
				this.rightValueTextBox.Text = "";
				this.rightListComboBox.SelectedIndex = -1;
				this.rightColorPicker.SelectedColor = System.Drawing.Color.Empty;
			}
			catch ( System.Exception ex )
			{
                ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Click Event for clearing the bottom slot.
		/// </summary>
		/// <param name="sender">Button firing event.</param>
		/// <param name="e">Event Params</param>
		private void bottomClearButton_Click( object sender, EventArgs e )
		{
			try
			{
				// Same reset for the bottom slot; its change events lead to bottomSlot_Changed.
				this.bottomOptionComboBox.SelectedIndex = -1;
				this.bottomValueTextBox.Text = "";
				this.bottomListComboBox.SelectedIndex = -1;
				this.bottomColorPicker.SelectedColor = System.Drawing.Color.Empty;
			}
			catch ( System.Exception ex )
			{
                ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Click Event for clearing the left slot.
		/// </summary>
		/// <param name="sender">Button firing event.</param>
		/// <param name="e">Event Params</param>
		private void leftClearButton_Click( object sender, EventArgs e )
		{
			try
			{
				// Same reset for the left slot; its change events lead to leftSlot_Changed.
				this.leftOptionComboBox.SelectedIndex = -1;
				this.leftValueTextBox.Text = "";
				this.leftListComboBox.SelectedIndex = -1;
				this.leftColorPicker.SelectedColor = System.Drawing.Color.Empty;
			}
			catch ( System.Exception ex )
			{
                ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Highlights or resets the indicator of a slot.
		/// </summary>
		/// <param name="mode">Slot</param>
		/// <param name="state">True to highlight false to reset</param>
		private void HighlightSlot( Theme mode, bool state )
		{
			try
			{
				// Theme.Zero, One, Two and Three select the top, right, bottom and left slot; any
				// other value matches no case and changes nothing.
				switch ( mode )
				{
					case Theme.Zero: //Top
					if ( state )
					{
						// Both gradient colors get the same scheme part, so the panel shows one
						// flat checked color. The label's ForeColor is black in either state, so
						// only the panel background shows the difference.
						this.topPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
                        this.topPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
                        this.topLabel.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						// PanelBackground is the unhighlighted scheme part that
						// InitializeComponent gives the slot panels.
						this.topPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
                        this.topPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.topLabel.ForeColor = System.Drawing.Color.Black;
					}
					break;

					case Theme.One: //Right
					if ( state )
					{
						this.rightPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
                        this.rightPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
						this.rightLabel.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.rightPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
                        this.rightPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.rightLabel.ForeColor = System.Drawing.Color.Black;
					}
					break;

					case Theme.Two: //Bottom
					if ( state )
					{
						this.bottomPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
                        this.bottomPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
						this.bottomLabel.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.bottomPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.bottomPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.bottomLabel.ForeColor = System.Drawing.Color.Black;
					}
					break;

					case Theme.Three: //Left
					if ( state )
					{
						this.leftPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
                        this.leftPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.ItemCheckedBackground;
						this.leftLabel.ForeColor = System.Drawing.Color.Black;
					}
					else
					{
						this.leftPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.leftPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground;
						this.leftLabel.ForeColor = System.Drawing.Color.Black;
					}
					break;
				}
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, mode, state );
				throw;
			}
		}

		/// <summary>
		/// Tells whether a slot holds a complete value.
		/// </summary>
		private bool IsSlotFilled( Theme mode)
		{
			try
			{
                // The test depends on currentMode. LoadState.Zero needs both a non-empty value and
                // a chosen option, One needs a color other than Color.Empty, and Two needs a list
                // selection.
                switch (mode)
                {
                    case Theme.Zero: //Top
                        if (currentMode == LoadState.Zero)
                        {
                            // Example: value "12" with option index 0 gives true; value "12" with
                            // no option (-1), or an empty value with any option, gives false. A
                            // value of only spaces counts as filled, since only the empty string
                            // is rejected.
                            return ((!this.topValueTextBox.Text.Equals("")) && (topOptionComboBox.SelectedIndex > -1));
                        }
                        else if (currentMode == LoadState.One)
                        {
                            return !(this.topColorPicker.SelectedColor == System.Drawing.Color.Empty);
                        }
                        else if (currentMode == LoadState.Two)
                        {
                            return (this.topListComboBox.SelectedIndex > -1);
                        }
                        // Reached when currentMode is none of the three modes; control then falls
                        // to the `return false` after the switch.
                        break;

                    case Theme.One: //Right
                        if (currentMode == LoadState.Zero)
                        {
                            return ((!this.rightValueTextBox.Text.Equals("")) && (rightOptionComboBox.SelectedIndex > -1));
                        }
                        else if (currentMode == LoadState.One)
                        {
                            return !(this.rightColorPicker.SelectedColor == System.Drawing.Color.Empty);
                        }
                        else if (currentMode == LoadState.Two)
                        {
                            return (this.rightListComboBox.SelectedIndex > -1);
                        }
                        break;
                    
                    case Theme.Two: //Bottom
                        if (currentMode == LoadState.Zero)
                        {
                            return ((this.bottomValueTextBox.Text != "") && (this.bottomOptionComboBox.SelectedIndex > -1));
                        }
                        else if (currentMode == LoadState.One)
                        {
                            return !(this.bottomColorPicker.SelectedColor == System.Drawing.Color.Empty);
                        }
                        else if (currentMode == LoadState.Two)
                        {
                            return (this.bottomListComboBox.SelectedIndex > -1);
                        }
                        break;
                    
                    case Theme.Three: //Left
                        if (currentMode == LoadState.Zero)
                        {
                            return ((this.leftValueTextBox.Text != "") && (this.leftOptionComboBox.SelectedIndex > -1));
                        }
                        else if (currentMode == LoadState.One)
                        {
                            return !(this.leftColorPicker.SelectedColor == System.Drawing.Color.Empty);
                        }
                        else if (currentMode == LoadState.Two)
                        {
                            return (this.leftListComboBox.SelectedIndex > -1);
                        }
                        break;
                    
                    // A Theme value outside the four slots is never filled.
                    default:
                        return false;
                }
				return false;
			}
			catch ( System.Exception ex )
			{
				// Reported with the slot that was asked about, then rethrown.
				ErrorReporter.ReportDisposeError( ex, this, mode );
				throw;
			}
		}

		/// <summary>
		/// Enables or disables the components of a slot; disabling also clears it.
		/// </summary>
		/// <param name="mode">Slot</param>
		/// <param name="state">True to enable false to disable</param>
		private void EnableSlot( Theme mode, bool state )
		{
			try
			{
				switch ( mode )
				{
					case Theme.Zero: //Top
					// Only the current mode's input set is toggled; inputs that belong to other
					// modes keep whatever Enabled value they had.
					if ( this.currentMode == LoadState.Zero )
					{
						this.topValueTextBox.Enabled = state;
						this.topOptionComboBox.Enabled = state;
					}
					else if ( this.currentMode == LoadState.One )
					{
						this.topColorPicker.Enabled = state;
					}
					else if ( this.currentMode == LoadState.Two )
					{
						this.topListComboBox.Enabled = state;
					}

					// The clear button is toggled in every mode, not only in LoadState.Zero.
					this.topClearButton.Enabled = state;

					// After the button is disabled, PerformClick is called on it. If that raises
					// Click, the clear handler empties the slot, and the resulting change events
					// can re-enter the slot handlers and ApplyChainRules while this call is still
					// running.
					if ( !state )
						this.topClearButton.PerformClick();
					break;

					case Theme.One: //Right
					if ( this.currentMode == LoadState.Zero )
					{
						this.rightValueTextBox.Enabled = state;
						this.rightOptionComboBox.Enabled = state;
					}
					else if ( this.currentMode == LoadState.One )
					{
						this.rightColorPicker.Enabled = state;
					}
					else if ( this.currentMode == LoadState.Two )
					{
						this.rightListComboBox.Enabled = state;
					}

					this.rightClearButton.Enabled = state;

					if ( !state )
						this.rightClearButton.PerformClick();

					break;

					case Theme.Two: //Bottom
					if ( this.currentMode == LoadState.Zero )
					{
						this.bottomValueTextBox.Enabled = state;
						this.bottomOptionComboBox.Enabled = state;
					}
					else if ( this.currentMode == LoadState.One )
					{
						this.bottomColorPicker.Enabled = state;
					}
					else if ( this.currentMode == LoadState.Two )
					{
						this.bottomListComboBox.Enabled = state;
					}

					this.bottomClearButton.Enabled = state;

					if ( !state )
						this.bottomClearButton.PerformClick();
					break;

					case Theme.Three: //Left
					if ( this.currentMode == LoadState.Zero )
					{
						this.leftValueTextBox.Enabled = state;
						this.leftOptionComboBox.Enabled = state;
					}
					else if ( this.currentMode == LoadState.One )
					{
						this.leftColorPicker.Enabled = state;
					}
					else if ( this.currentMode == LoadState.Two )
					{
						this.leftListComboBox.Enabled = state;
					}

					this.leftClearButton.Enabled = state;

					if ( !state )
						this.leftClearButton.PerformClick();
					break;
				}
			}
			catch ( System.Exception ex )
			{
				// Reported with the slot and requested state, then rethrown.
				ErrorReporter.ReportDialogError( ex, this, mode, state );
				throw;
			}
		}

		/// <summary>
		/// Applies the chained rules: a slot is only available once the slots before it are filled.
		/// </summary>
		private void ApplyChainRules()
		{
			try
			{
				// Chain off: every input of the current mode is enabled. In modes One and Two the
				// clear buttons are left as they are.
				if ( this.chainCheckBox.Checked == false )
				{
					if ( this.currentMode == LoadState.Zero )
					{
						this.topValueTextBox.Enabled = this.rightValueTextBox.Enabled = this.bottomValueTextBox.Enabled = this.leftValueTextBox.Enabled = true;
						this.topOptionComboBox.Enabled = this.rightOptionComboBox.Enabled = this.bottomOptionComboBox.Enabled = this.leftOptionComboBox.Enabled = true;
						this.topClearButton.Enabled = this.rightClearButton.Enabled = this.bottomClearButton.Enabled = this.leftClearButton.Enabled = true;
					}
					else if ( this.currentMode == LoadState.One )
					{
						this.topColorPicker.Enabled = this.rightColorPicker.Enabled = this.bottomColorPicker.Enabled = this.leftColorPicker.Enabled = true;
					}
					else if ( this.currentMode == LoadState.Two )
					{
						this.topListComboBox.Enabled = this.rightListComboBox.Enabled = this.bottomListComboBox.Enabled = this.leftListComboBox.Enabled = true;
					}
				}
				else
				{
					// Chain on: a slot opens only when all slots before it are filled, in the
					// order top, right, bottom, left, and this method never disables the top slot.
					// Example: top filled, right empty gives right enabled, while bottom and left
					// are disabled and their clear buttons are clicked.
					if ( IsSlotFilled( Theme.Zero ) ) //Top
					{
						EnableSlot( Theme.One, true ); //Right
						if ( IsSlotFilled( Theme.One ) ) //Right
						{
							EnableSlot( Theme.Two, true ); //Bottom
							// Left opens only when top, right and bottom are all filled.
							if ( IsSlotFilled( Theme.Two ) ) //Bottom
							{
								EnableSlot( Theme.Three, true ); //Left
							}
							else
							{
								EnableSlot( Theme.Three, false ); //Left
								this.leftClearButton.PerformClick();
							}
						}
						else
						{
							// The clears here can raise change events on the bottom and left
							// inputs, and those events run ApplyChainRules again.
							EnableSlot( Theme.Two, false ); //Bottom
							this.bottomClearButton.PerformClick();

							EnableSlot( Theme.Three, false ); //Left
							this.leftClearButton.PerformClick();
						}
					}
					else
					{
						// With top empty, right, bottom and left are all disabled and their clear
						// buttons clicked, so entries in them do not survive.
						EnableSlot( Theme.One, false ); //Right
						this.rightClearButton.PerformClick();

						EnableSlot( Theme.Two, false ); //Bottom
						bottomClearButton.PerformClick();

						EnableSlot( Theme.Three, false ); //Left
						leftClearButton.PerformClick();
					}
				}
			}
			catch ( System.Exception ex )
			{
				// Reported through ReportError with the control only, then rethrown.
				ErrorReporter.ReportError( ex, this );
				throw;
			}
		}

		/// <summary>
		/// Handles chainCheckBox.CheckedChanged. Turning the chain on enforces the cascade at once;
		/// turning it off re-enables slots through EnableSlot.
		/// </summary>
		private void chainCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				if ( this.chainCheckBox.Checked )
				{
					ApplyChainRules();
				}
				else
				{
					// EnableSlot with true enables the current mode's inputs and the clear button
					// of each slot named here; enabling never clears anything.
					EnableSlot( Theme.One, true );
					EnableSlot( Theme.One, true );
					EnableSlot( Theme.Two, true );
					EnableSlot( Theme.Three, true );
				}

				// Runs after the enable changes so highlights and arrows match the new check state
				// and the slots' current fill.
				UpdateDisplay( chainCheckBox.Checked );
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}
		
		/// <summary>
		/// Updates the slot highlights and guide arrows
		/// </summary>
		/// <param name="state">True when the chained rules are on</param>
		private void UpdateDisplay( bool state )
		{
			try
			{
				// Chain off: each slot is highlighted from its own fill state alone, and the
				// arrows are left as they were.
				if ( state == false )
				{
					HighlightSlot( Theme.Zero, IsSlotFilled( Theme.Zero ) ); //Top
					HighlightSlot( Theme.One, IsSlotFilled( Theme.One ) ); //Right
					HighlightSlot( Theme.Two, IsSlotFilled( Theme.Two ) ); //Bottom
					HighlightSlot( Theme.Three, IsSlotFilled( Theme.Three ) ); //Left
				}
				else
				{
					// Chain on: once the top slot is filled all four panels are highlighted, and
					// the arrows show how far the chain has got. Example: top and right filled
					// with bottom empty hides the two top corner arrows and shows the top, bottom,
					// right and left arrows.
					if ( IsSlotFilled( Theme.Zero ) ) //Top
					{
						if ( IsSlotFilled( Theme.One ) ) //Right
						{
							if ( IsSlotFilled( Theme.Two ) ) //Bottom
							{
								if ( IsSlotFilled( Theme.Three ) ) //Left
								{
									HighlightSlot( Theme.Zero, true ); //Top
									HighlightSlot( Theme.One, true ); //Right
									HighlightSlot( Theme.Two, true ); //Bottom
									HighlightSlot( Theme.Three, true ); //Left
									// All four slots filled: every arrow is hidden.
									topLeftArrow.Visible = topRightArrow.Visible = topArrow.Visible = bottomArrow.Visible = rightArrow.Visible = leftArrow.Visible = false;
								}
								else
								{
									HighlightSlot( Theme.Zero, true ); //Top
									HighlightSlot( Theme.One, true ); //Right
									HighlightSlot( Theme.Two, true ); //Bottom
									HighlightSlot( Theme.Three, true ); //Left
									// Top, right and bottom filled: only the right and left arrows
									// show.
									topLeftArrow.Visible = topRightArrow.Visible = topArrow.Visible = bottomArrow.Visible = false;
									rightArrow.Visible = leftArrow.Visible = true;
								}
							}
							else
							{
								HighlightSlot( Theme.Zero, true ); //Top
								HighlightSlot( Theme.One, true ); //Right
								HighlightSlot( Theme.Two, true ); //Bottom
								HighlightSlot( Theme.Three, true ); //Left
								topLeftArrow.Visible = topRightArrow.Visible = false;
								topArrow.Visible = bottomArrow.Visible = rightArrow.Visible = leftArrow.Visible = true;
							}
						}
						else
						{
							HighlightSlot( Theme.Zero, true ); //Top
							HighlightSlot( Theme.One, true ); //Right
							HighlightSlot( Theme.Two, true ); //Bottom
							HighlightSlot( Theme.Three, true ); //Left
							// Only top filled: the two top corner arrows and the top and bottom
							// arrows show, and the side arrows hide.
							topLeftArrow.Visible = topRightArrow.Visible = topArrow.Visible = bottomArrow.Visible = true;
							rightArrow.Visible = leftArrow.Visible = false;
						}
					}
					else
					{
						// Top empty: nothing is highlighted and every arrow is hidden, even if
						// later slots still hold values.
						HighlightSlot( Theme.Zero, false ); //Top
						HighlightSlot( Theme.One, false ); //Right
						HighlightSlot( Theme.Two, false ); //Bottom
						HighlightSlot( Theme.Three, false ); //Left
						topLeftArrow.Visible = topRightArrow.Visible = topArrow.Visible = bottomArrow.Visible = rightArrow.Visible = leftArrow.Visible = false;
					}
				}
			}
			catch ( System.Exception ex )
			{
				// Reported with the chain state that was passed in, then rethrown.
				ErrorReporter.ReportDisposeError( ex, this, state );
				throw;
			}
		}

		/// <summary>
		/// Value of the top slot changed
		/// </summary>
		private void topSlot_Changed( object sender, EventArgs e )
		{
			// InitializeComponent wires this to the top value box's TextChanged, the top option
			// and list drop-downs' SelectedValueChanged, and the top color picker's
			// SelectedColorChanged.
			try
			{
				// Chain rules run before UpdateDisplay so the display reads the slots after any
				// later ones have been shut and cleared.
				if ( this.chainCheckBox.Checked )
				{
					ApplyChainRules();
				}

				UpdateDisplay( chainCheckBox.Checked );
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Value of the right slot changed
		/// </summary>
		private void rightSlot_Changed( object sender, EventArgs e )
		{
			// Wired to the same four kinds of change event as the top handler, on the right slot's
			// inputs; it follows the same order of chain rules, then display.
			try
			{
				if ( this.chainCheckBox.Checked )
				{
					ApplyChainRules();
				}

				UpdateDisplay( chainCheckBox.Checked );
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Handles every change event of the bottom slot's inputs, with the same order of chain
		/// rules, then display.
		/// </summary>
		private void bottomSlot_Changed( object sender, EventArgs e )
		{
			try
			{
				if ( this.chainCheckBox.Checked )
				{
					ApplyChainRules();
				}

				UpdateDisplay( chainCheckBox.Checked );
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Handles every change event of the left slot's inputs, with the same order of chain
		/// rules, then display.
		/// </summary>
		private void leftSlot_Changed( object sender, EventArgs e )
		{
			try
			{
				if ( this.chainCheckBox.Checked )
				{
					ApplyChainRules();
				}

				UpdateDisplay( chainCheckBox.Checked );
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, sender, e );
				throw;
			}
		}

		/// <summary>
		/// Loads the given options into the option selectors of all slots
		/// </summary>
		/// <param name="options"></param>
		public void PopulateSlotOptions( string[] options )
		{
			// `i` is declared outside the try so the catch can report how far the loop got when it
			// failed.
			int i = 0;
			try
			{
				// Clearing drops any current option selection, so every slot in LoadState.Zero
				// counts as unfilled until a new option is chosen.
				this.topOptionComboBox.Items.Clear();
				this.rightOptionComboBox.Items.Clear();
				this.bottomOptionComboBox.Items.Clear();
				this.leftOptionComboBox.Items.Clear();

				// Each option is added to all four drop-downs in the same order, so a given index
				// means the same option in every slot. A null array throws at options.Length, and
				// an empty array leaves all four lists empty.
				for ( i = 0; i < options.Length; i++ )
				{
					int index = this.topOptionComboBox.Items.Add( options[ i ] );
					int index2 = this.rightOptionComboBox.Items.Add( options[ i ] );
					int index3 = this.bottomOptionComboBox.Items.Add( options[ i ] );
					int index4 = this.leftOptionComboBox.Items.Add( options[ i ] );
				}
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, options, i );
				throw;
			}
		}

		/// <summary>
		/// Loads the given entries into the list selectors of all slots
		/// </summary>
		public void PopulateListOptions( string[] files )
		{
			// Works like PopulateSlotOptions but fills the list drop-downs used in LoadState.Two;
			// `i` sits outside the try for the error report.
			int i = 0;
			try
			{
				// Clearing drops current list selections, so every slot in LoadState.Two counts as
				// unfilled afterwards.
				this.topListComboBox.Items.Clear();
				this.rightListComboBox.Items.Clear();
				this.bottomListComboBox.Items.Clear();
				this.leftListComboBox.Items.Clear();

				// Entries go into all four list drop-downs in the same order, so an index means
				// the same entry in every slot.
				for ( i = 0; i < files.Length; i++ )
				{
					int index = this.topListComboBox.Items.Add( files[ i ] );
					int index2 = this.rightListComboBox.Items.Add( files[ i ] );
					int index3 = this.bottomListComboBox.Items.Add( files[ i ] );
					int index4 = this.leftListComboBox.Items.Add( files[ i ] );
				}
			}
			catch ( System.Exception ex )
			{
				ErrorReporter.ReportDialogError( ex, this, files, i );
				throw;
			}
		}

		/// <summary>
		/// Preview text;
		/// </summary>
		public string Caption
		{
			// Reads previewPanel.Text, which InitializeComponent starts as "Preview".
			get
			{
				try
				{
					return this.previewPanel.Text;
				}
				catch ( System.Exception ex )
				{
                    ErrorReporter.ReportError( ex, this );
					throw;
				}
			}
			// Writes straight to previewPanel.Text; no slot logic reacts to it.
			set
			{
				try
				{
					this.previewPanel.Text = value;
				}
				catch ( System.Exception ex )
				{
                    ErrorReporter.ReportDisposeError( ex, this, value );
					throw;
				}
			}
		}

		/// <summary>
		/// Type of box this strip contains
		/// </summary>
		public LoadState Mode
		{
			get
			{
				try
				{
					// Returns currentMode as last stored by ApplyMode.
					return currentMode;
				}
				catch ( System.Exception ex )
				{
                    ErrorReporter.ReportError( ex, this );
					throw;
				}
			}
			set
			{
				try
				{
					// Setting Mode only switches which inputs are visible. It does not run
					// ApplyChainRules or UpdateDisplay, so enabled states and highlights stay as
					// they were until the next slot change or chain toggle.
					this.ApplyMode( value );
				}
				catch ( System.Exception ex )
				{
                    ErrorReporter.ReportDisposeError( ex, this, value );
					throw;
				}
			}
		}

		/// <summary>
		/// Hide and display fields based on option box type.
		/// </summary>
		private void ApplyMode( LoadState boxType )
		{
			try
			{
				// All sixteen inputs are hidden first so no control of the previous mode stays on
				// screen. The clear buttons are never hidden and show in every mode.
				this.topValueTextBox.Hide();
				this.topOptionComboBox.Hide();
				this.topColorPicker.Hide();
				this.topListComboBox.Hide();

				this.rightValueTextBox.Hide();
				this.rightOptionComboBox.Hide();
				this.rightColorPicker.Hide();
				this.rightListComboBox.Hide();

				this.bottomValueTextBox.Hide();
				this.bottomOptionComboBox.Hide();
				this.bottomColorPicker.Hide();
				this.bottomListComboBox.Hide();

				this.leftValueTextBox.Hide();
				this.leftOptionComboBox.Hide();
				this.leftColorPicker.Hide();
				this.leftListComboBox.Hide();

				// Stored before the switch, so currentMode changes even for a value that matches
				// no case; in that case every input stays hidden.
				currentMode = boxType;

				// The input sets share screen positions: for example, the top text box, list
				// drop-down and color picker all start at (190, 3). Only one set can therefore be
				// shown at a time.
				switch ( boxType )
				{
					case LoadState.Zero:
					this.topValueTextBox.Show();
					this.topOptionComboBox.Show();

					this.rightValueTextBox.Show();
					this.rightOptionComboBox.Show();

					this.bottomValueTextBox.Show();
					this.bottomOptionComboBox.Show();

					this.leftValueTextBox.Show();
					this.leftOptionComboBox.Show();
					break;

					case LoadState.One:
					this.topColorPicker.Show();

					this.rightColorPicker.Show();
					this.bottomColorPicker.Show();
					this.leftColorPicker.Show();
					break;

					case LoadState.Two:
					this.topListComboBox.Show();

					this.rightListComboBox.Show();
					this.bottomListComboBox.Show();
					this.leftListComboBox.Show();
					break;
				}
			}
			catch ( System.Exception ex )
			{
                ErrorReporter.ReportDisposeError( ex, this, boxType );
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// components is disposed only on an explicit Dispose, not when called from a
				// finalizer; base.Dispose runs in both cases.
				if ( disposing )
				{
					if ( components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch ( System.Exception ex )
			{
                // Reported with the disposing flag, then rethrown.
                ErrorReporter.ReportDisposeError( ex, this, disposing );
				throw;
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{


            System.ComponentModel.ComponentResourceManager resources = null;

			try
			{
                resources = new System.ComponentModel.ComponentResourceManager( typeof( SlotEditorControl ) );

				this.topValueTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.topOptionComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.topClearButton = new DevComponents.DotNetBar.ButtonX();
				this.previewPanel = new DevComponents.DotNetBar.PanelEx();
				this.topPanel = new DevComponents.DotNetBar.PanelEx();
				this.topLabel = new branolix.Common.Gui.OrientedTextLabel();
				this.leftPanel = new DevComponents.DotNetBar.PanelEx();
				this.leftLabel = new branolix.Common.Gui.OrientedTextLabel();
				this.bottomPanel = new DevComponents.DotNetBar.PanelEx();
				this.bottomLabel = new branolix.Common.Gui.OrientedTextLabel();
				this.rightPanel = new DevComponents.DotNetBar.PanelEx();
				this.rightLabel = new branolix.Common.Gui.OrientedTextLabel();
				this.bottomClearButton = new DevComponents.DotNetBar.ButtonX();
				this.bottomOptionComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.bottomValueTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.leftClearButton = new DevComponents.DotNetBar.ButtonX();
				this.leftOptionComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.leftValueTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.rightClearButton = new DevComponents.DotNetBar.ButtonX();
				this.rightOptionComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.rightValueTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
				this.chainCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
				this.topListComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.rightListComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.bottomListComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.leftListComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
				this.topColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
				this.leftColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
				this.bottomColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
				this.rightColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
				this.topRightArrow = new System.Windows.Forms.PictureBox();
				this.topLeftArrow = new System.Windows.Forms.PictureBox();
				this.topArrow = new System.Windows.Forms.PictureBox();
				this.bottomArrow = new System.Windows.Forms.PictureBox();
				this.rightArrow = new System.Windows.Forms.PictureBox();
				this.leftArrow = new System.Windows.Forms.PictureBox();

                this.topPanel.SuspendLayout();
                this.leftPanel.SuspendLayout();
                this.bottomPanel.SuspendLayout();
                this.rightPanel.SuspendLayout();

                ((System.ComponentModel.ISupportInitialize)(this.topRightArrow)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.topLeftArrow)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.topArrow)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.bottomArrow)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.rightArrow)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.leftArrow)).BeginInit();
                this.SuspendLayout();
				// 
				// topValueTextBox
				// 
                this.topValueTextBox.Border.Class = "TextBoxBorder";


                this.topValueTextBox.Location = new System.Drawing.Point(190, 3);
				this.topValueTextBox.Name = "topValueTextBox";
				this.topValueTextBox.Size = new System.Drawing.Size(41, 20);
				this.topValueTextBox.TabIndex = 0;
				this.topValueTextBox.TextChanged += new System.EventHandler( this.topSlot_Changed );
				// 
				// topOptionComboBox
				// 
                this.topOptionComboBox.DisplayMember = "Text";
				this.topOptionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.topOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.topOptionComboBox.FormattingEnabled = true;
				this.topOptionComboBox.ItemHeight = 14;
				this.topOptionComboBox.Location = new System.Drawing.Point(232, 3);
				this.topOptionComboBox.Name = "topOptionComboBox";
				this.topOptionComboBox.Size = new System.Drawing.Size(43, 20);
				this.topOptionComboBox.TabIndex = 1;
				this.topOptionComboBox.SelectedValueChanged += new System.EventHandler( this.topSlot_Changed );
				// 
				// topClearButton
				// 
				this.topClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.topClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.topClearButton.Location = new System.Drawing.Point(277, 3);
				this.topClearButton.Name = "topClearButton";
				this.topClearButton.Size = new System.Drawing.Size(20, 20);
				this.topClearButton.TabIndex = 2;
				this.topClearButton.Text = "X";
				this.topClearButton.Click += new System.EventHandler( this.topClearButton_Click );
				// 
				// previewPanel
				// 
                this.previewPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.previewPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
                this.previewPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
                this.previewPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.previewPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.previewPanel.Style.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
                this.previewPanel.Style.ForeColor.Color = System.Drawing.Color.Black;
                this.previewPanel.Style.GradientAngle = 90;
                this.previewPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.previewPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.previewPanel.Location = new System.Drawing.Point(138, 50);
				this.previewPanel.Name = "previewPanel";
				this.previewPanel.Size = new System.Drawing.Size(212, 107);
				this.previewPanel.TabIndex = 3;
				this.previewPanel.Text = "Preview";
				// 
				// topPanel
				// 
                this.topPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.topPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.topPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.topPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.topPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.topPanel.Style.GradientAngle = 90;
                this.topPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.topPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.topPanel.Controls.Add( this.topLabel );
				this.topPanel.Location = new System.Drawing.Point(138, 29);
				this.topPanel.Name = "topPanel";
				this.topPanel.Size = new System.Drawing.Size(212, 15);
				this.topPanel.TabIndex = 0;
				// 
				// topLabel
				// 
				this.topLabel.ForeColor = System.Drawing.Color.Black;
				this.topLabel.Location = new System.Drawing.Point(0, 0);
				this.topLabel.Name = "topLabel";
				this.topLabel.RotationAngle = 0;
				this.topLabel.Size = new System.Drawing.Size(212, 15);
				this.topLabel.TabIndex = 19;
				this.topLabel.Text = "IMAGE";
				this.topLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
				this.topLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
				// 
				// leftPanel
				// 
                this.leftPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.leftPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.leftPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.leftPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.leftPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.leftPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.leftPanel.Style.GradientAngle = 90;
                this.leftPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.leftPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.leftPanel.Controls.Add( this.leftLabel );
				this.leftPanel.Location = new System.Drawing.Point(117, 50);
				this.leftPanel.Name = "leftPanel";
				this.leftPanel.Size = new System.Drawing.Size(15, 107);
				this.leftPanel.TabIndex = 4;
				// 
				// leftLabel
				// 
				this.leftLabel.ForeColor = System.Drawing.Color.Black;
				this.leftLabel.Location = new System.Drawing.Point(1, 2);
				this.leftLabel.Name = "leftLabel";
				this.leftLabel.RotationAngle = 270;
				this.leftLabel.Size = new System.Drawing.Size(13, 105);
				this.leftLabel.TabIndex = 0;
				this.leftLabel.Text = "PADDING";
				this.leftLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
				this.leftLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
				// 
				// bottomPanel
				// 
                this.bottomPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.bottomPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.bottomPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.bottomPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.bottomPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.bottomPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.bottomPanel.Style.GradientAngle = 90;
                this.bottomPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.bottomPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.bottomPanel.Controls.Add( this.bottomLabel );
				this.bottomPanel.Location = new System.Drawing.Point(138, 163);
				this.bottomPanel.Name = "bottomPanel";
				this.bottomPanel.Size = new System.Drawing.Size(212, 15);
				this.bottomPanel.TabIndex = 5;
				// 
				// bottomLabel
				// 
				this.bottomLabel.ForeColor = System.Drawing.Color.Black;
				this.bottomLabel.Location = new System.Drawing.Point(0, 0);
				this.bottomLabel.Name = "bottomLabel";
				this.bottomLabel.RotationAngle = 0;
				this.bottomLabel.Size = new System.Drawing.Size(212, 15);
				this.bottomLabel.TabIndex = 19;
				this.bottomLabel.Text = "BACKGROUND";
				this.bottomLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
				this.bottomLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
				// 
				// rightPanel
				// 
                this.rightPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
                this.rightPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.rightPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.rightPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.rightPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.rightPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.rightPanel.Style.GradientAngle = 90;
                this.rightPanel.CanvasColor = System.Drawing.SystemColors.Control;
				this.rightPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
				this.rightPanel.Controls.Add( this.rightLabel );
				this.rightPanel.Location = new System.Drawing.Point(356, 50);
				this.rightPanel.Name = "rightPanel";
				this.rightPanel.Size = new System.Drawing.Size(15, 107);
				this.rightPanel.TabIndex = 6;
				// 
				// rightLabel
				// 
				this.rightLabel.ForeColor = System.Drawing.Color.Black;
				this.rightLabel.Location = new System.Drawing.Point(0, 0);
				this.rightLabel.Name = "rightLabel";
				this.rightLabel.RotationAngle = 90;
				this.rightLabel.Size = new System.Drawing.Size(15, 107);
				this.rightLabel.TabIndex = 16;
				this.rightLabel.Text = "TEXT";
				this.rightLabel.TextDirection = branolix.Common.Gui.Direction.Clockwise;
				this.rightLabel.TextOrientation = branolix.Common.Gui.Orientation.Rotate;
				// 
				// bottomClearButton
				// 
				this.bottomClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.bottomClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.bottomClearButton.Location = new System.Drawing.Point(277, 184);
				this.bottomClearButton.Name = "bottomClearButton";
				this.bottomClearButton.Size = new System.Drawing.Size(20, 20);
				this.bottomClearButton.TabIndex = 9;
				this.bottomClearButton.Text = "X";
				this.bottomClearButton.Click += new System.EventHandler( this.bottomClearButton_Click );
				// 
				// bottomOptionComboBox
				// 
                this.bottomOptionComboBox.DisplayMember = "Text";
				this.bottomOptionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.bottomOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.bottomOptionComboBox.FormattingEnabled = true;
				this.bottomOptionComboBox.ItemHeight = 14;
				this.bottomOptionComboBox.Location = new System.Drawing.Point(232, 184);
				this.bottomOptionComboBox.Name = "bottomOptionComboBox";
				this.bottomOptionComboBox.Size = new System.Drawing.Size(43, 20);
				this.bottomOptionComboBox.TabIndex = 8;
				this.bottomOptionComboBox.SelectedValueChanged += new System.EventHandler( this.bottomSlot_Changed );
				// 
				// bottomValueTextBox
				// 
                this.bottomValueTextBox.Border.Class = "TextBoxBorder";


                this.bottomValueTextBox.Location = new System.Drawing.Point(190, 184);
				this.bottomValueTextBox.Name = "bottomValueTextBox";
				this.bottomValueTextBox.Size = new System.Drawing.Size(41, 20);
				this.bottomValueTextBox.TabIndex = 7;
				this.bottomValueTextBox.TextChanged += new System.EventHandler( this.bottomSlot_Changed );
				// 
				// leftClearButton
				// 
				this.leftClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.leftClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.leftClearButton.Location = new System.Drawing.Point(90, 93);
				this.leftClearButton.Name = "leftClearButton";
				this.leftClearButton.Size = new System.Drawing.Size(20, 20);
				this.leftClearButton.TabIndex = 12;
				this.leftClearButton.Text = "X";
				this.leftClearButton.Click += new System.EventHandler( this.leftClearButton_Click );
				// 
				// leftOptionComboBox
				// 
                this.leftOptionComboBox.DisplayMember = "Text";
				this.leftOptionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.leftOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.leftOptionComboBox.FormattingEnabled = true;
				this.leftOptionComboBox.ItemHeight = 14;
				this.leftOptionComboBox.Location = new System.Drawing.Point(45, 93);
				this.leftOptionComboBox.Name = "leftOptionComboBox";
				this.leftOptionComboBox.Size = new System.Drawing.Size(43, 20);
				this.leftOptionComboBox.TabIndex = 11;
				this.leftOptionComboBox.SelectedValueChanged += new System.EventHandler( this.leftSlot_Changed );
				// 
				// leftValueTextBox
				// 
                this.leftValueTextBox.Border.Class = "TextBoxBorder";


                this.leftValueTextBox.Location = new System.Drawing.Point(3, 93);
				this.leftValueTextBox.Name = "leftValueTextBox";
				this.leftValueTextBox.Size = new System.Drawing.Size(41, 20);
				this.leftValueTextBox.TabIndex = 10;
				this.leftValueTextBox.TextChanged += new System.EventHandler( this.leftSlot_Changed );
				// 
				// rightClearButton
				// 
				this.rightClearButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.rightClearButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.rightClearButton.Location = new System.Drawing.Point(464, 93);
				this.rightClearButton.Name = "rightClearButton";
				this.rightClearButton.Size = new System.Drawing.Size(20, 20);
				this.rightClearButton.TabIndex = 15;
				this.rightClearButton.Text = "X";
				this.rightClearButton.Click += new System.EventHandler( this.rightClearButton_Click );
				// 
				// rightOptionComboBox
				// 
                this.rightOptionComboBox.DisplayMember = "Text";
				this.rightOptionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.rightOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.rightOptionComboBox.FormattingEnabled = true;
				this.rightOptionComboBox.ItemHeight = 14;
				this.rightOptionComboBox.Location = new System.Drawing.Point(419, 93);
				this.rightOptionComboBox.Name = "rightOptionComboBox";
				this.rightOptionComboBox.Size = new System.Drawing.Size(43, 20);
				this.rightOptionComboBox.TabIndex = 14;
				this.rightOptionComboBox.SelectedValueChanged += new System.EventHandler( this.rightSlot_Changed );
				// 
				// rightValueTextBox
				// 
                this.rightValueTextBox.Border.Class = "TextBoxBorder";


                this.rightValueTextBox.Location = new System.Drawing.Point(377, 93);
				this.rightValueTextBox.Name = "rightValueTextBox";
				this.rightValueTextBox.Size = new System.Drawing.Size(41, 20);
				this.rightValueTextBox.TabIndex = 13;
				this.rightValueTextBox.TextChanged += new System.EventHandler( this.rightSlot_Changed );
				// 
				// chainCheckBox
				// 
				this.chainCheckBox.AutoSize = true;
				this.chainCheckBox.BackgroundStyle.Class = "";
				this.chainCheckBox.Location = new System.Drawing.Point(3, 189);
				this.chainCheckBox.Name = "chainCheckBox";
				this.chainCheckBox.Size = new System.Drawing.Size(136, 15);
				this.chainCheckBox.TabIndex = 16;
				this.chainCheckBox.Text = "Use Background Image";
				this.chainCheckBox.CheckedChanged += new System.EventHandler( this.chainCheckBox_CheckedChanged );
				// 
				// topListComboBox
				// 
                this.topListComboBox.DisplayMember = "Text";
				this.topListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.topListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.topListComboBox.FormattingEnabled = true;
				this.topListComboBox.ItemHeight = 14;
				this.topListComboBox.Location = new System.Drawing.Point(190, 3);
				this.topListComboBox.Name = "topListComboBox";
				this.topListComboBox.Size = new System.Drawing.Size(85, 20);
				this.topListComboBox.TabIndex = 17;
				this.topListComboBox.Visible = false;
				this.topListComboBox.SelectedValueChanged += new System.EventHandler( this.topSlot_Changed );
				// 
				// rightListComboBox
				// 
                this.rightListComboBox.DisplayMember = "Text";
				this.rightListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.rightListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.rightListComboBox.FormattingEnabled = true;
				this.rightListComboBox.ItemHeight = 14;
				this.rightListComboBox.Location = new System.Drawing.Point(377, 93);
				this.rightListComboBox.Name = "rightListComboBox";
				this.rightListComboBox.Size = new System.Drawing.Size(85, 20);
				this.rightListComboBox.TabIndex = 18;
				this.rightListComboBox.Visible = false;
				this.rightListComboBox.SelectedValueChanged += new System.EventHandler( this.rightSlot_Changed );
				// 
				// bottomListComboBox
				// 
                this.bottomListComboBox.DisplayMember = "Text";
				this.bottomListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.bottomListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.bottomListComboBox.FormattingEnabled = true;
				this.bottomListComboBox.ItemHeight = 14;
				this.bottomListComboBox.Location = new System.Drawing.Point(190, 184);
				this.bottomListComboBox.Name = "bottomListComboBox";
				this.bottomListComboBox.Size = new System.Drawing.Size(85, 20);
				this.bottomListComboBox.TabIndex = 19;
				this.bottomListComboBox.Visible = false;
				this.bottomListComboBox.SelectedValueChanged += new System.EventHandler( this.bottomSlot_Changed );
				// 
				// leftListComboBox
				// 
                this.leftListComboBox.DisplayMember = "Text";
				this.leftListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
				this.leftListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.leftListComboBox.FormattingEnabled = true;
				this.leftListComboBox.ItemHeight = 14;
				this.leftListComboBox.Location = new System.Drawing.Point(3, 93);
				this.leftListComboBox.Name = "leftListComboBox";
				this.leftListComboBox.Size = new System.Drawing.Size(85, 20);
				this.leftListComboBox.TabIndex = 20;
				this.leftListComboBox.Visible = false;
				this.leftListComboBox.SelectedValueChanged += new System.EventHandler( this.leftSlot_Changed );
				// 
				// topColorPicker
				// 
				this.topColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.topColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.topColorPicker.Image = ( (System.Drawing.Image)( resources.GetObject( "cdbddb310823d8e8ea0782f21622cbc1c" ) ) );
				this.topColorPicker.Location = new System.Drawing.Point(190, 3);
				this.topColorPicker.Name = "topColorPicker";
                this.topColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.topColorPicker.Size = new System.Drawing.Size(85, 20);
				this.topColorPicker.TabIndex = 21;
				this.topColorPicker.Visible = false;
				this.topColorPicker.SelectedColorChanged += new System.EventHandler( this.topSlot_Changed );
				// 
				// leftColorPicker
				// 
				this.leftColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.leftColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.leftColorPicker.Image = ( (System.Drawing.Image)( resources.GetObject( "cc490722a0fb5548f9d165c4823c016d6" ) ) );
				this.leftColorPicker.Location = new System.Drawing.Point(3, 93);
				this.leftColorPicker.Name = "leftColorPicker";
                this.leftColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.leftColorPicker.Size = new System.Drawing.Size(85, 20);
				this.leftColorPicker.TabIndex = 22;
				this.leftColorPicker.Visible = false;
				this.leftColorPicker.SelectedColorChanged += new System.EventHandler( this.leftSlot_Changed );
				// 
				// bottomColorPicker
				// 
				this.bottomColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.bottomColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.bottomColorPicker.Image = ( (System.Drawing.Image)( resources.GetObject( "c1a0feac7082d6b01da9d8e1f4c273082" ) ) );
				this.bottomColorPicker.Location = new System.Drawing.Point(190, 184);
				this.bottomColorPicker.Name = "bottomColorPicker";
                this.bottomColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.bottomColorPicker.Size = new System.Drawing.Size(85, 20);
				this.bottomColorPicker.TabIndex = 23;
				this.bottomColorPicker.Visible = false;
				this.bottomColorPicker.SelectedColorChanged += new System.EventHandler( this.bottomSlot_Changed );
				// 
				// rightColorPicker
				// 
				this.rightColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
				this.rightColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
				this.rightColorPicker.Image = ( (System.Drawing.Image)( resources.GetObject( "c91e22014000638566e082946f47084b5" ) ) );
				this.rightColorPicker.Location = new System.Drawing.Point(377, 93);
				this.rightColorPicker.Name = "rightColorPicker";
                this.rightColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
                this.rightColorPicker.Size = new System.Drawing.Size(85, 20);
				this.rightColorPicker.TabIndex = 24;
				this.rightColorPicker.Visible = false;
				this.rightColorPicker.SelectedColorChanged += new System.EventHandler( this.rightSlot_Changed );
				// 
				// topRightArrow
				// 
				this.topRightArrow.BackColor = System.Drawing.Color.Transparent;
				this.topRightArrow.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "c831da91765bcc57a1f40003d4ff024c8" ) ) );
				this.topRightArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.topRightArrow.Location = new System.Drawing.Point(350, 28);
				this.topRightArrow.Margin = new System.Windows.Forms.Padding(0);
				this.topRightArrow.Name = "topRightArrow";
				this.topRightArrow.Size = new System.Drawing.Size(22, 22);
				this.topRightArrow.TabIndex = 25;
				this.topRightArrow.TabStop = false;
				this.topRightArrow.Visible = false;
				// 
				// topLeftArrow
				// 
				this.topLeftArrow.BackColor = System.Drawing.Color.Transparent;
				this.topLeftArrow.BackgroundImage = ( (System.Drawing.Image)( ImageResources.arrowleft ) );
				this.topLeftArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.topLeftArrow.Location = new System.Drawing.Point(116, 28);
				this.topLeftArrow.Margin = new System.Windows.Forms.Padding(0);
				this.topLeftArrow.Name = "topLeftArrow";
				this.topLeftArrow.Size = new System.Drawing.Size(22, 22);
				this.topLeftArrow.TabIndex = 26;
				this.topLeftArrow.TabStop = false;
				this.topLeftArrow.Visible = false;
				// 
				// topArrow
				// 
				this.topArrow.BackColor = System.Drawing.Color.Transparent;
				this.topArrow.BackgroundImage = ( (System.Drawing.Image)( ImageResources.arrowvertical ) );
				this.topArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.topArrow.Location = new System.Drawing.Point(238, 44);
				this.topArrow.Margin = new System.Windows.Forms.Padding(0);
				this.topArrow.Name = "topArrow";
				this.topArrow.Size = new System.Drawing.Size(12, 6);
				this.topArrow.TabIndex = 27;
				this.topArrow.TabStop = false;
				this.topArrow.Visible = false;
				// 
				// bottomArrow
				// 
				this.bottomArrow.BackColor = System.Drawing.Color.Transparent;
				this.bottomArrow.BackgroundImage = ( (System.Drawing.Image)( ImageResources.arrowvertical ) );
				this.bottomArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.bottomArrow.Location = new System.Drawing.Point(238, 157);
				this.bottomArrow.Margin = new System.Windows.Forms.Padding(0);
				this.bottomArrow.Name = "bottomArrow";
				this.bottomArrow.Size = new System.Drawing.Size(12, 6);
				this.bottomArrow.TabIndex = 28;
				this.bottomArrow.TabStop = false;
				this.bottomArrow.Visible = false;
				// 
				// rightArrow
				// 
				this.rightArrow.BackColor = System.Drawing.Color.Transparent;
				this.rightArrow.BackgroundImage = ( (System.Drawing.Image)( ImageResources.arrowhorizontal ) );
				this.rightArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.rightArrow.Location = new System.Drawing.Point(350, 98);
				this.rightArrow.Margin = new System.Windows.Forms.Padding(0);
				this.rightArrow.Name = "rightArrow";
				this.rightArrow.Size = new System.Drawing.Size(6, 12);
				this.rightArrow.TabIndex = 29;
				this.rightArrow.TabStop = false;
				this.rightArrow.Visible = false;
				// 
				// leftArrow
				// 
				this.leftArrow.BackColor = System.Drawing.Color.Transparent;
				this.leftArrow.BackgroundImage = ( (System.Drawing.Image)( ImageResources.arrowhorizontal ) );
				this.leftArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				this.leftArrow.Location = new System.Drawing.Point(132, 98);
				this.leftArrow.Margin = new System.Windows.Forms.Padding(0);
				this.leftArrow.Name = "leftArrow";
				this.leftArrow.Size = new System.Drawing.Size(6, 12);
				this.leftArrow.TabIndex = 30;
				this.leftArrow.TabStop = false;
				this.leftArrow.Visible = false;
				// 
				// SlotEditorControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

				this.Controls.Add( this.leftArrow );
				this.Controls.Add( this.rightArrow );
				this.Controls.Add( this.bottomArrow );
				this.Controls.Add( this.topArrow );
				this.Controls.Add( this.topLeftArrow );
				this.Controls.Add( this.topRightArrow );
				this.Controls.Add( this.rightColorPicker );
				this.Controls.Add( this.bottomColorPicker );
				this.Controls.Add( this.leftColorPicker );
				this.Controls.Add( this.topColorPicker );
				this.Controls.Add( this.leftListComboBox );
				this.Controls.Add( this.bottomListComboBox );
				this.Controls.Add( this.rightListComboBox );
				this.Controls.Add( this.topListComboBox );
				this.Controls.Add( this.chainCheckBox );
				this.Controls.Add( this.rightClearButton );
				this.Controls.Add( this.rightOptionComboBox );
				this.Controls.Add( this.rightValueTextBox );
				this.Controls.Add( this.leftClearButton );
				this.Controls.Add( this.leftOptionComboBox );
				this.Controls.Add( this.leftValueTextBox );
				this.Controls.Add( this.bottomClearButton );
				this.Controls.Add( this.bottomOptionComboBox );
				this.Controls.Add( this.bottomValueTextBox );
				this.Controls.Add( this.rightPanel );
				this.Controls.Add( this.bottomPanel );
				this.Controls.Add( this.leftPanel );
				this.Controls.Add( this.topClearButton );
				this.Controls.Add( this.topOptionComboBox );
				this.Controls.Add( this.topValueTextBox );
				this.Controls.Add( this.topPanel );
				this.Controls.Add( this.previewPanel );
				this.Name = "SlotEditorControl";
				this.Size = new System.Drawing.Size(489, 206);

                this.topPanel.ResumeLayout(false);
                this.leftPanel.ResumeLayout(false);
                this.bottomPanel.ResumeLayout(false);
                this.rightPanel.ResumeLayout(false);

                ((System.ComponentModel.ISupportInitialize)(this.topRightArrow)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.topLeftArrow)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.topArrow)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.bottomArrow)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.rightArrow)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.leftArrow)).EndInit();
                this.ResumeLayout(false);
				this.PerformLayout();
			}
			catch ( System.Exception ex )
			{
                ErrorReporter.ReportDisposeError( ex, this, resources );
				throw;
			}
		}

		#endregion
	}
}
