/*
 * Sets up the frame layout dialog for each frameset layout the user can check. Each layout handler
 * first calls ClearInputs to return all text boxes, size inputs, combo boxes, check boxes,
 * captions and highlights to a blank state. It then shows the groups the layout needs and titles
 * them after their frames. For each frame that gets an explicit size, it puts 20 in the size input
 * and selects the second combo entry. Finally it sets the size captions to width or height through
 * ApplyFrameCaptions and marks the prefilled controls orange. Each method reports an exception
 * through ErrorReporter with the form and its arguments, then rethrows it.
 */
using System;

using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace App.Resources
{
    
    /// <summary>   Form which lets the user pick a frameset layout and set up its frames. </summary>
    public partial class FrameLayoutForm : DevComponents.DotNetBar.OfficeForm
    {
        #region Helper methods
        
        /// <summary>   Sets a size label to the width or the height caption. </summary>
        /// <param name="LeftFrame">    index of the label. </param>
        /// <param name="err">          true for the height caption, false for the width caption. </param>
        private void ApplyFrameCaptions(int LeftFrame, bool err)
        {
            try
            {
                // Indexes 0 to 3 select indentLabel, lowerCaseLabel, frameBorderLabel and
                // noFramesWidthLabel. Any other index matches no case and leaves every label
                // unchanged without an error.
                switch(LeftFrame)
                {
                    case 0:
                        // Each caption is the height or width prefix followed by string-table
                        // entry 10016. For example, ApplyFrameCaptions(2, true) sets
                        // frameBorderLabel to ImageResources.strHeight plus that entry.
                        if(err)
                            indentLabel.Text = ImageResources.strHeight + StringTable.ReadString(10016);
                        else
                            indentLabel.Text = ImageResources.strWidth + StringTable.ReadString(10016);
                        break;
                    case 1:
                        if(err)
                            lowerCaseLabel.Text = ImageResources.strHeight + StringTable.ReadString(10016);
                        else
                            lowerCaseLabel.Text = ImageResources.strWidth + StringTable.ReadString(10016);
                        break;
                    case 2:
                        if(err)
                            frameBorderLabel.Text = ImageResources.strHeight + StringTable.ReadString(10016);
                        else
                            frameBorderLabel.Text = ImageResources.strWidth + StringTable.ReadString(10016);
                        break;
                    case 3:
                        if(err)
                            noFramesWidthLabel.Text = ImageResources.strHeight + StringTable.ReadString(10016);
                        else
                            noFramesWidthLabel.Text = ImageResources.strWidth + StringTable.ReadString(10016);
                        break;
                }
            }
            catch(Exception Err)
            {
                // The index and flag go into the report so the failing call can be traced; the
                // bare throw keeps the original stack trace for the caller.
                ErrorReporter.ReportDialogError(Err, this, LeftFrame, err);
                throw;
            }
        }

        /// <summary>   Raises the click of the file menu item. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void RaiseItemClick(object sender, EventArgs e)
        {
            try
            {
                // Forwards to fileMenuItem so its click handlers run as if the item itself were
                // clicked; sender and e are used here only for the error report.
                fileMenuItem.RaiseClick();
            }
            catch(Exception Ex)
            {
                ErrorReporter.ReportDialogError(Ex, this, sender, e);
                throw;
            }
        }

        /// <summary>   Resets all inputs, captions and highlights. </summary>
        private void ClearInputs()
        {
            try
            {
                // The chained assignment passes string.Empty from right to left, emptying all
                // eight text boxes in one statement.
                xmlPrologueTextBox.Text = linkPrefixTextBox.Text = frameNameTextBox.Text = noFramesBodyTextBox.Text = doctypeTextBox.Text = charsetTextBox.Text = frameSourceTextBox.Text = noFramesTextBox.Text = string.Empty;
                // The local array only shortens the next statement by naming the four size inputs.
                IntegerInput[] MarginInputs = { indentInput, leftFrameSize, frameBorderInput, noFramesWidthInput };
                // A null ValueObject leaves each IntegerInput without a value instead of zero, so
                // any size a layout does not prefill shows as empty.
                MarginInputs[0].ValueObject = MarginInputs[1].ValueObject = MarginInputs[2].ValueObject = MarginInputs[3].ValueObject = null;
                // SelectedIndex -1 leaves each of the four combo boxes with no selection; layouts
                // later pick index 1 only for the frames they size.
                encodingComboBox.SelectedIndex = leftFrameCombo.SelectedIndex = frameTargetComboBox.SelectedIndex = noFramesStyleComboBox.SelectedIndex = -1;
                // The eight option check boxes are reset to checked, not cleared, so every layout
                // starts from the same checked defaults.
                xmlPrologueCheckBox.Checked = lowerCaseCheckBox.Checked = frameNoResizeCheckBox.Checked = noFramesBorderCheckBox.Checked = true;
                uppercaseTagsCheckBox.Checked = absoluteLinksCheckBox.Checked = closeTagsCheckBox.Checked = noFramesScrollCheckBox.Checked = true;
                // All four size labels fall back to string-table entry 55917 until a layout
                // handler sets width or height captions on them.
                indentLabel.Text = lowerCaseLabel.Text = frameBorderLabel.Text = noFramesWidthLabel.Text = StringTable.ReadString(55917);

                // Clears the highlight on each of the eight controls that any layout handler may
                // mark orange, so no mark from a previously chosen layout survives the switch.
                sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(leftFrameSize, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(leftFrameCombo, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(frameBorderInput, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(frameTargetComboBox, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(noFramesWidthInput, Validator.eHighlightColor.None);
                sizeHighlighter.SetHighlightColor(noFramesStyleComboBox, Validator.eHighlightColor.None);
                // Applies the cleared colours once, after all eight SetHighlightColor calls.
                sizeHighlighter.UpdateHighlights();
            }
            catch(Exception E)
            {
                // No arguments are passed to the report because this method takes none.
                ErrorReporter.ReportError(E, this);
                throw;
            }
        }

        /// <summary>   Sets up the left/right layout, sizing the left frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnLeftRightLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the item has become checked; an unchecked item leaves the form
                // unchanged. The sender must be a ButtonItem, because any other type makes the
                // as-cast yield null and the Checked read throw, which is then reported and
                // rethrown.
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    // Clearing must come first. ClearInputs resets every value, caption and
                    // highlight, so calling it after the setup below would erase the prefilled
                    // sizes and orange marks.
                    ClearInputs();
                    // A two-frame layout needs only optionsGroup and leftFramePanel; frameGroup
                    // and noFramesGroup are hidden.
                    optionsGroup.Visible = leftFramePanel.Visible = true;
                    frameGroup.Visible = noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strLeftFrame;
                    leftFramePanel.Text = ImageResources.strRightFrame;
                    // The first frame gets the explicit size: 20 in indentInput and the second
                    // entry in encodingComboBox. leftFrameSize and leftFrameCombo stay empty from
                    // ClearInputs.
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    // The frames sit side by side, so both captions read width (err false).
                    ApplyFrameCaptions(0, false);
                    ApplyFrameCaptions(1, false);
                    // Orange marks exactly the two controls prefilled above; the empty pair stays
                    // unmarked.
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                // Passing sender and e lets the report show which layout item failed.
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the left/right layout, sizing the right frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnLeftRightAltLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    // Clears first for the same reason as the other layout handlers, so nothing
                    // from the previous layout remains.
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = true;
                    frameGroup.Visible = noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strLeftFrame;
                    leftFramePanel.Text = ImageResources.strRightFrame;
                    // Unlike OnLeftRightLayoutChecked, the second frame gets the size here:
                    // leftFrameSize is 20 and leftFrameCombo is index 1. indentInput and
                    // encodingComboBox stay empty.
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;
                    // The frames are side by side as in the other left/right layout, so both
                    // captions read width.
                    ApplyFrameCaptions(0, false);
                    ApplyFrameCaptions(1, false);     
                    // The orange marks move to the second pair to match the prefilled controls.
                    sizeHighlighter.SetHighlightColor(leftFrameSize, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the left/middle/right layout. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnThreeFrameLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    // All three frame groups are shown; only noFramesGroup stays hidden.
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strLeftFrame;
                    leftFramePanel.Text = ImageResources.strMiddleFrame;
                    frameGroup.Text = ImageResources.strRightFrame;
                    // The left and right frames get 20 and index 1 through the first and third
                    // input pairs. The middle pair, leftFrameSize and leftFrameCombo, is left
                    // empty.
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    frameBorderInput.Value = 20;
                    frameTargetComboBox.SelectedIndex = 1;
                    // All three frames are side by side, so captions 0, 1 and 2 read width;
                    // caption 3 keeps its value from ClearInputs.
                    ApplyFrameCaptions(0, false);
                    ApplyFrameCaptions(1, false);
                    ApplyFrameCaptions(2, false);
                    // Four controls are marked orange, two for each sized frame.
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameBorderInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameTargetComboBox, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the top/bottom layout, sizing the top frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnTopBottomLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = true;
                    frameGroup.Visible = noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strTopFrame;
                    leftFramePanel.Text = ImageResources.strBottomFrame;
                    // As in the left/right layout, the first frame is sized through indentInput
                    // and encodingComboBox; only the group titles and captions differ.
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    // The frames are stacked, so err true turns both captions into height.
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, true);
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the top/bottom layout, sizing the bottom frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnTopBottomAltLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = true;
                    frameGroup.Visible = noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strTopFrame;
                    leftFramePanel.Text = ImageResources.strBottomFrame;
                    // The bottom frame is sized here through leftFrameSize and leftFrameCombo,
                    // while the top frame's pair stays empty.
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;
                    // Both frames are stacked, so both captions read height, as in
                    // OnTopBottomLayoutChecked.
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, true);
                    sizeHighlighter.SetHighlightColor(leftFrameSize, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the top/middle/bottom layout. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnTopMiddleBottomLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    // Three stacked frames use all three groups, with noFramesGroup hidden.
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strTopFrame;
                    leftFramePanel.Text = ImageResources.strMiddleFrame;
                    frameGroup.Text = ImageResources.strBottomFrame;
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    // The top and bottom frames are prefilled through the first and third pairs,
                    // leaving the middle frame's pair empty, as in OnThreeFrameLayoutChecked.
                    frameBorderInput.Value = 20;
                    frameTargetComboBox.SelectedIndex = 1;
                    // All three stacked frames get height captions, the only change from the
                    // left/middle/right setup besides the titles.
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, true);
                    ApplyFrameCaptions(2, true);
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameBorderInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameTargetComboBox, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the layout with a top frame above a left and a middle frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnTopLeftMiddleLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strTopFrame;
                    leftFramePanel.Text = ImageResources.strLeftFrame;
                    // The middle frame takes the third group here, while leftFramePanel now holds
                    // the left frame.
                    frameGroup.Text = ImageResources.strMiddleFrame;
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    // The first two pairs are prefilled: the top frame through indentInput and
                    // encodingComboBox, the left frame through leftFrameSize and leftFrameCombo.
                    // frameBorderInput and frameTargetComboBox stay empty.
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;
                    // The captions are mixed. The top frame is sized by height (index 0, true),
                    // while the two frames below it sit side by side and are sized by width
                    // (indexes 1 and 2, false).
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, false);
                    ApplyFrameCaptions(2, false);
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                    // Orange follows the two prefilled pairs, so the middle frame's empty pair
                    // stays unmarked.
                    sizeHighlighter.SetHighlightColor(leftFrameSize, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }

        /// <summary>   Sets up the layout with a top frame above a middle and a right frame. </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void OnTopMiddleRightLayoutChecked(object sender, EventArgs e)
        {
            try
            {
                if ((sender as DevComponents.DotNetBar.ButtonItem).Checked)
                {
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    noFramesGroup.Visible = false;
                    optionsGroup.Text = ImageResources.strTopFrame;
                    leftFramePanel.Text = ImageResources.strMiddleFrame;
                    frameGroup.Text = ImageResources.strRightFrame;
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    // Compared with OnTopLeftMiddleLayoutChecked, the prefilled pairs shift. The
                    // top and right frames get sizes through the first and third pairs, and the
                    // middle frame's pair in leftFramePanel stays empty.
                    frameBorderInput.Value = 20;
                    frameTargetComboBox.SelectedIndex = 1;
                    // The top frame is sized by height and the two lower side-by-side frames by
                    // width, matching OnTopLeftMiddleLayoutChecked.
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, false);
                    ApplyFrameCaptions(2, false);
                    sizeHighlighter.SetHighlightColor(indentInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameBorderInput, Validator.eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameTargetComboBox, Validator.eHighlightColor.Orange);
                }
            }
            catch(Exception E)
            {
                // The exception is reported with this handler's sender and e, then rethrown
                // unchanged, like every other method here.
                ErrorReporter.ReportDialogError(E, this, sender, e);
                throw;
            }
        }
        #endregion
    }
}
