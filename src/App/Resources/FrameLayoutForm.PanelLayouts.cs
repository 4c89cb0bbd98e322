namespace App.Resources
{
    #region Using directives

    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Validator;
    using branolix.Common;
    using branolix.Common.Gui;

    #endregion

    public partial class FrameLayoutForm : OfficeForm
    {
        #region UI Handling

        #region Event methods
        private void ApplyFourPanelLayout(object sender, EventArgs e)
        {
            try
            {
                // The handler acts only on the item that is now checked; an item being unchecked
                // is ignored. The sender must be a ButtonItem, because the as-cast gives null
                // otherwise and the Checked access throws, which is reported and rethrown.
                if((sender as ButtonItem).Checked)
                {
                    // Update panel visibilities
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = noFramesGroup.Visible = true;

                    // Set left label to top Text
                    optionsGroup.Text = ImageResources.strTopFrame;

                    // Set second label to left Text
                    leftFramePanel.Text = ImageResources.strLeftFrame;

                    // Set third label to middle Text
                    frameGroup.Text = ImageResources.strMiddleFrame;

                    // Set right label to right Text
                    noFramesGroup.Text = ImageResources.strRightFrame;

                    // Reset and pre-select unit and value in all panels
                    indentInput.Value = 20;
                    // Index 1 is the default unit. The layout handlers and the Default*FrameChoice
                    // handlers all use it, so a change must be made in every one of them.
                    encodingComboBox.SelectedIndex = 1;
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;
                    noFramesWidthInput.Value = 20;
                    noFramesStyleComboBox.SelectedIndex = 1;

                    // Enable and make controls visible
                    ApplyFrameCaptions(0, true);
                    // The two four-panel layouts differ only in the flag passed for index 2.
                    ApplyFrameCaptions(1, false);
                    ApplyFrameCaptions(2, false);
                    ApplyFrameCaptions(3, false);

                    // Highlight the size inputs in orange
                    sizeHighlighter.SetHighlightColor(indentInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameSize, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(noFramesWidthInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(noFramesStyleComboBox, eHighlightColor.Orange);
                }
            }
            catch(Exception _e)
            {
                // The error is reported and then rethrown with throw; so the original stack trace
                // is kept for callers.
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ApplyThreePanelLayout(object sender, EventArgs e)
        {
            try
            {
                if((sender as ButtonItem).Checked)
                {
                    // Update panel visibilities
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    // The fourth panel is hidden here and its size and unit are neither reset nor
                    // highlighted.
                    noFramesGroup.Visible = false;

                    // Set left label to left Text
                    optionsGroup.Text = ImageResources.strLeftFrame;

                    // Set middle label to top Text
                    leftFramePanel.Text = ImageResources.strTopFrame;

                    // Set right label to middle Text
                    frameGroup.Text = ImageResources.strMiddleFrame;

                    // Reset and pre-select unit and value in all panels
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;

                    // Enable and make controls visible
                    ApplyFrameCaptions(0, false);
                    ApplyFrameCaptions(1, true);
                    ApplyFrameCaptions(2, true);

                    // Highlight the size inputs in orange
                    sizeHighlighter.SetHighlightColor(indentInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameSize, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, eHighlightColor.Orange);
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ApplyThreePanelAltLayout(object sender, EventArgs e)
        {
            try
            {
                if((sender as ButtonItem).Checked)
                {
                    // Update panel visibilities
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = true;
                    noFramesGroup.Visible = false;

                    // Set left label to top Text
                    optionsGroup.Text = ImageResources.strTopFrame;

                    // Set middle label to middle Text
                    leftFramePanel.Text = ImageResources.strMiddleFrame;

                    // Set right label to right Text
                    frameGroup.Text = ImageResources.strRightFrame;

                    // Reset and pre-select unit and value in all panels
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;

                    // Highlight the size input in orange
                    sizeHighlighter.SetHighlightColor(indentInput, eHighlightColor.Orange);

                    // Reset and pre-select unit and value in all panels
                    frameBorderInput.Value = 20;
                    // This layout fills the middle size and unit instead of leftFrameSize and
                    // leftFrameCombo, so frameBorderInput is the second required size.
                    frameTargetComboBox.SelectedIndex = 1;

                    // Enable and make controls visible
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, true);
                    ApplyFrameCaptions(2, false);

                    // Highlight the size inputs in orange
                    sizeHighlighter.SetHighlightColor(indentInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameBorderInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(frameTargetComboBox, eHighlightColor.Orange);
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ApplyFourPanelAltLayout(object sender, EventArgs e)
        {
            try
            {
                if((sender as ButtonItem).Checked)
                {
                    // Update panel visibilities
                    ClearInputs();
                    optionsGroup.Visible = leftFramePanel.Visible = frameGroup.Visible = noFramesGroup.Visible = true;

                    // Set left label to top Text
                    optionsGroup.Text = ImageResources.strTopFrame;

                    // Set second label to left Text
                    leftFramePanel.Text = ImageResources.strLeftFrame;

                    // Set third label to middle Text
                    frameGroup.Text = ImageResources.strMiddleFrame;

                    // Set right label to right Text
                    noFramesGroup.Text = ImageResources.strRightFrame;

                    // Reset and pre-select unit and value in all panels
                    indentInput.Value = 20;
                    encodingComboBox.SelectedIndex = 1;
                    leftFrameSize.Value = 20;
                    leftFrameCombo.SelectedIndex = 1;
                    noFramesWidthInput.Value = 20;
                    noFramesStyleComboBox.SelectedIndex = 1;

                    // Enable and make controls visible
                    ApplyFrameCaptions(0, true);
                    ApplyFrameCaptions(1, false);
                    ApplyFrameCaptions(2, true);
                    ApplyFrameCaptions(3, false);

                    // Highlight the size inputs in orange
                    sizeHighlighter.SetHighlightColor(indentInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(encodingComboBox, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameSize, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(leftFrameCombo, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(noFramesWidthInput, eHighlightColor.Orange);
                    sizeHighlighter.SetHighlightColor(noFramesStyleComboBox, eHighlightColor.Orange);
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Gives the layout items radio behaviour. Every item is cleared first and the sender is
        /// checked last, because the sender is one of the cleared items and would otherwise end up
        /// unchecked.
        /// </summary>
        private void SelectLayoutItem(object sender, EventArgs e)
        {
            try
            {
                // Uncheck all radio buttons
                fileMenuItem.Checked = layoutItem2.Checked = exitItem.Checked = editMenuItem.Checked = copyItem.Checked = helpMenuItem.Checked = layoutItem6.Checked = helpItem.Checked = languageItem.Checked = htmlVersionItem.Checked = doctypeItem.Checked = aboutItem.Checked = false;
                // Set current sender to checked
                (sender as ButtonItem).Checked = true;
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Leaves the unit combobox with no selection (-1). The handler never sets e.Cancel, so the
        /// event it handles still goes ahead. DefaultTopFrameChoice selects a unit again once a
        /// size is entered.
        /// </summary>
        private void ClearTopFrameChoice(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Reset selection in unit combobox
                encodingComboBox.SelectedIndex = -1;
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ClearLeftFrameChoice(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Reset selection in unit combobox
                leftFrameCombo.SelectedIndex = -1;
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ClearMiddleFrameChoice(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Reset selection in unit combobox
                frameTargetComboBox.SelectedIndex = -1;
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ClearRightFrameChoice(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Reset selection in unit combobox
                noFramesStyleComboBox.SelectedIndex = -1;
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void ValidateOnClose(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs only when the dialog is closing with OK, so closing with Cancel skips the
                // size check. An input counts as required when its highlight colour is anything
                // but None, and as empty when its ValueObject is null. An empty input with no
                // highlight is accepted.
                if(DialogResult == DialogResult.OK)
                {
                    // Check if a highlighted size input is empty
                    if((indentInput.ValueObject == null && sizeHighlighter.GetHighlightColor(indentInput) != eHighlightColor.None) 
                        || (leftFrameSize.ValueObject == null && sizeHighlighter.GetHighlightColor(leftFrameSize) != eHighlightColor.None) 
                        || (frameBorderInput.ValueObject == null && sizeHighlighter.GetHighlightColor(frameBorderInput) != eHighlightColor.None) 
                        || (noFramesWidthInput.ValueObject == null && sizeHighlighter.GetHighlightColor(noFramesWidthInput) != eHighlightColor.None))
                    {
                        // The button the user picks is stored in _dr; Ignore lets the dialog close.
                        DialogResult _dr = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoSizeSpecified, ImageResources.strNoSizeSpecifiedDescription, eTaskDialogButtons.Ignore | eTaskDialogButtons.Cancel, eSysIcons.Warning);
                        // Cancels the close unless the user picked Ignore, so the dialog
                        // stays open for the user to fill it in.
                        e.Cancel = _dr != DialogResult.Ignore;
                    }
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Restores the default unit only when a size exists and no unit is selected. A unit the
        /// user picked is kept, and an empty size leaves the combobox empty.
        /// </summary>
        private void DefaultTopFrameChoice(object sender, EventArgs e)
        {
            try
            {
                if(indentInput.ValueObject != null)
                {
                    // Check if unit combobox is selected, otherwise preselect one
                    if(encodingComboBox.SelectedIndex == -1) encodingComboBox.SelectedIndex = 1;
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void DefaultLeftFrameChoice(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the top frame: a unit is selected only when the left size holds a
                // value and no unit is chosen.
                if(leftFrameSize.ValueObject != null)
                {
                    // Check if unit combobox is selected, otherwise preselect one
                    if(leftFrameCombo.SelectedIndex == -1) leftFrameCombo.SelectedIndex = 1;
                }
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void DefaultMiddleFrameChoice(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the middle frame's size and unit pair.
                if (frameBorderInput.ValueObject != null)
                {
                    // Check if unit combobox is selected, otherwise preselect one
                    if (frameTargetComboBox.SelectedIndex == -1) frameTargetComboBox.SelectedIndex = 1;
                }
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void DefaultRightFrameChoice(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the right frame's size and unit pair.
                if (noFramesWidthInput.ValueObject != null)
                {
                    // Check if unit combobox is selected, otherwise preselect one
                    if (noFramesStyleComboBox.SelectedIndex == -1) noFramesStyleComboBox.SelectedIndex = 1;
                }
            }
            catch (Exception _e)
            {
                ErrorReporter.ReportDialogError(_e, this, sender, e);
                throw;
            }
        }

        private void BrowseForFile(object sender, EventArgs e)
        {
            // Declared outside the try so the error report can include it. It is still null if the
            // dialog itself fails, and holds the absolute name if the relative-path step fails.
            string _fileName = default(string);

            try
            {
                if(openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Set default file name
                    _fileName = openFileDialog.FileName;

                    // Check if a document is defined
                    if (currentDocument != null)
                    {
                        // Check if the document is a source editor
                        if ((currentDocument as SourceEditorForm) is SourceEditorForm)
                        {
                            // Check if the document has a non-empty base directory
                            if((currentDocument as SourceEditorForm).BaseDirectory != string.Empty)
                            {
                                // Get a relative file name
                                _fileName = Helper.EvaluateRelativePath((currentDocument as SourceEditorForm).BaseDirectory, _fileName);
                            }
                        }
                    }

                    // Update text box accordingly
                    (sender as TextBoxX).Text = Helper.CorrectSlashes(_fileName, true);
                }
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDialogErrorWithDetail(_e, this, sender, e, _fileName);
                throw;
            }
        }
        #endregion
        #endregion

        #region Destructor
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Components are disposed only on an explicit Dispose, not when called from a
                    // finalizer, and only if the designer created the container.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // The base form is disposed in both cases, and before the catch, so a failure here
                // is reported and then rethrown.
                base.Dispose(disposing);
            }
            catch(Exception _e)
            {
                ErrorReporter.ReportDisposeError(_e, this, disposing);
                throw;
            }
        }
        #endregion
    }
}
