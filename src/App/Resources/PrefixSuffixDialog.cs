/*
 * Shows a modal dialog that adds a prefix and a suffix to each line of an editor's text, then
 * rewrites those lines as a single undo step. When saving is turned on, the constructor restores
 * the options and a list of remembered prefix|suffix pairs from application settings. It fills
 * prefixSuffixPairs and the prefix combo box in the same order, so a selected index also finds its
 * suffix. ApplyPrefixSuffix shows the dialog and edits lines only when the user clicks OK. The OK
 * click handler runs before the dialog closes and writes the options and the pair list back to
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace App.Resources {
    public class PrefixSuffixDialog : DevComponents.DotNetBar.OfficeForm {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX prefixLabel;
        private DevComponents.DotNetBar.LabelX suffixLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX suffixTextBox;
        private DevComponents.DotNetBar.Controls.GroupPanel optionsGroupPanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX quoteTextCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX ignoreEmptyLinesCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX keepLeftWhitespaceCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX trimWhitespacesCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX saveSettingsCheckBox;
        private DevComponents.DotNetBar.ButtonX okButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.Controls.ComboBoxEx prefixComboBox;
        private DevComponents.DotNetBar.ButtonX deleteButton;
        /// <summary>
        /// Each entry is {prefix, suffix}, and entry i matches item i of prefixComboBox;
        /// prefixComboBox_SelectedIndexChanged depends on this order.
        /// </summary>
        private List<string[]> prefixSuffixPairs = new List<string[]>();

        public PrefixSuffixDialog() {
            InitializeComponent();

            branolix.Common.Gui.FormFont.SetGuiFont(this);

            saveSettingsCheckBox.Checked = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixSaveSettings;
            if (saveSettingsCheckBox.Checked) {
                quoteTextCheckBox.Checked = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixQuoteText;
                trimWhitespacesCheckBox.Checked = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixTrimWhitespaces;
                keepLeftWhitespaceCheckBox.Checked = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixKeepLeftWhitespace;
                ignoreEmptyLinesCheckBox.Checked = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixIgnoreEmptyLines;

                foreach (string entry in branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixList) {
                    // Stored entries use '|' as the separator, so "<b>|</b>" becomes {"<b>",
                    // "</b>"}.
                    string[] pair = entry.Split('|');
                    prefixSuffixPairs.Add(pair);
                    int index = prefixComboBox.Items.Add(pair[0]);
                }
                // Set after the items are filled, so the last-used prefix comes back even if it is
                // not in the list.
                prefixComboBox.Text = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixPrefix;
                suffixTextBox.Text = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixSuffix;
            }
        }

        /// <summary>
        /// Returns true after the lines are rewritten, or false on cancel with the editor
        /// unchanged; the using block keeps the dialog alive while its controls are read after
        /// ShowDialog returns.
        /// </summary>
        public static bool ApplyPrefixSuffix(ActiproSoftware.SyntaxEditor.SyntaxEditor editor) {
            using (PrefixSuffixDialog dialog = new PrefixSuffixDialog())
            if (dialog.ShowDialog() == DialogResult.OK) {
                Cursor.Current = Cursors.WaitCursor;
                // Paired with EndGroup below so that every line edit can be undone in one step.
                editor.Document.UndoRedo.StartGroup(ActiproSoftware.SyntaxEditor.DocumentModificationType.FormatCode);

                int firstLine;
                int endLine;
                if (editor.SelectedView.Selection.IsZeroLength) {
                    firstLine = 0;
                    endLine = editor.Document.Lines.Count;
                } else {
                    firstLine = editor.SelectedView.Selection.FirstDocumentPosition.Line;
                    endLine = editor.SelectedView.Selection.LastDocumentPosition.Line + 1;
                }

                string leadingWhitespace;
                string lineText;
                for (int line = firstLine; line < endLine; line++) {
                    // Whitespace-only lines count as empty; they are skipped only when that option
                    // is checked, otherwise they also get the prefix and suffix.
                    if (editor.Document.Lines[line].Text.Trim() == string.Empty) {
                        if (dialog.ignoreEmptyLinesCheckBox.Checked == true) {
                            continue;
                        }
                    }

                    lineText = editor.Document.Lines[line].Text;
                    if (dialog.quoteTextCheckBox.Checked == true) {
                        // Doubles every quote, so say "hi" becomes say ""hi"".
                        lineText = lineText.Replace("\"", "\"\"");
                    }

                    // Computed from the line before any trimming, and placed in front of the
                    // prefix when the line is rebuilt.
                    if (dialog.keepLeftWhitespaceCheckBox.Checked == true) {
                        leadingWhitespace = MainForm.TrimTrailingWhitespace(lineText);
                    } else {
                        leadingWhitespace = string.Empty;
                    }

                    if (dialog.trimWhitespacesCheckBox.Checked == true) {
                        lineText = lineText.Trim();
                    }

                    // Builds leading whitespace, then prefix, text and suffix; for example, prefix
                    // "<li>", suffix "</li>" and the line "item" give "<li>item</li>" when no
                    // whitespace is kept.
                    editor.Document.Lines[line].Text = leadingWhitespace +
                        dialog.prefixComboBox.Text +
                        lineText +
                        dialog.suffixTextBox.Text;
                }

                editor.Document.UndoRedo.EndGroup();
                Cursor.Current = Cursors.Default;

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// okButton has DialogResult OK, so this runs before ShowDialog returns; it only changes
        /// Settings.Default in memory and does not call Save.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            bool found = false;
            branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixSaveSettings = saveSettingsCheckBox.Checked;
            if (saveSettingsCheckBox.Checked == true) {

                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixQuoteText = quoteTextCheckBox.Checked;
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixTrimWhitespaces = trimWhitespacesCheckBox.Checked;
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixKeepLeftWhitespace = keepLeftWhitespaceCheckBox.Checked;
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixIgnoreEmptyLines = ignoreEmptyLinesCheckBox.Checked;
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixPrefix = prefixComboBox.Text;
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixSuffix = suffixTextBox.Text;

                // Adds the current pair only if that exact prefix and suffix combination is not
                // already listed; the same prefix with a different suffix becomes a new entry.
                foreach (string[] pair in prefixSuffixPairs) {
                    if (pair[0] == prefixComboBox.Text) {
                        if (pair[1] == suffixTextBox.Text) {
                            found = true;
                            break;
                        }
                    }
                }
                if (!found) {
                    prefixSuffixPairs.Add(new string[] { prefixComboBox.Text, suffixTextBox.Text });
                }

                // Rebuilds the stored list from prefixSuffixPairs, joined with '|', so deletions
                // made with deleteButton are also stored.
                branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixList.Clear();
                foreach (string[] pair in prefixSuffixPairs) {
                    int index = branolix.Webarchitect.Properties.Settings.Default.PrefixSuffixList.Add(string.Join("|", pair));
                }
            }
        }

        private void prefixComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Reads the suffix from the same index in prefixSuffixPairs, which relies on the two
            // lists keeping the same order.
            suffixTextBox.Text = prefixSuffixPairs[prefixComboBox.SelectedIndex][1];
        }

        private void deleteButton_Click(object sender, EventArgs e) {
            // Clears every remembered pair; the change reaches settings only if OK is then clicked
            // with saving checked.
            prefixSuffixPairs.Clear();
            prefixComboBox.Items.Clear();
            prefixComboBox.Text = suffixTextBox.Text = string.Empty;
        }

        private void trimWhitespacesCheckBox_CheckedChanged(object sender, EventArgs e) {
            // The keep-left option can be changed only while trimming is turned on.
            keepLeftWhitespaceCheckBox.Enabled = trimWhitespacesCheckBox.Checked;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies the localized resources, links the OK, Cancel and Delete
        /// buttons and the change handlers, and binds the save checkbox to a settings property.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(PrefixSuffixDialog));
            prefixLabel = new DevComponents.DotNetBar.LabelX();
            suffixLabel = new DevComponents.DotNetBar.LabelX();
            suffixTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            optionsGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            ignoreEmptyLinesCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            keepLeftWhitespaceCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            trimWhitespacesCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            quoteTextCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            okButton = new DevComponents.DotNetBar.ButtonX();
            cancelButton = new DevComponents.DotNetBar.ButtonX();
            saveSettingsCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            prefixComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            deleteButton = new DevComponents.DotNetBar.ButtonX();
            optionsGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // prefixLabel
            // 
            resources.ApplyResources(prefixLabel, "c27619d2c229d151b237ee66ace67ec4a");
            // 
            // 
            // 
            this.prefixLabel.BackgroundStyle.Class = "";
            this.prefixLabel.Name = "c27619d2c229d151b237ee66ace67ec4a";
            // 
            // suffixLabel
            // 
            resources.ApplyResources(suffixLabel, "c010b7eddd9e7014dc0b6a5a2d67bc950");
            // 
            // 
            // 
            this.suffixLabel.BackgroundStyle.Class = "";
            this.suffixLabel.Name = "c010b7eddd9e7014dc0b6a5a2d67bc950";
            // 
            // suffixTextBox
            // 
            // 
            // 
            // 
            this.suffixTextBox.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.suffixTextBox, "c8d248717296106716959d79649b82e0a");
            this.suffixTextBox.Name = "c8d248717296106716959d79649b82e0a";
            // 
            // optionsGroupPanel
            // 
            this.optionsGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.optionsGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.optionsGroupPanel.Controls.Add(this.ignoreEmptyLinesCheckBox);
            this.optionsGroupPanel.Controls.Add(this.keepLeftWhitespaceCheckBox);
            this.optionsGroupPanel.Controls.Add(this.trimWhitespacesCheckBox);
            this.optionsGroupPanel.Controls.Add(this.quoteTextCheckBox);
            resources.ApplyResources(this.optionsGroupPanel, "cad6fd715958be86ed8e1db9ed7839a39");
            this.optionsGroupPanel.Name = "cad6fd715958be86ed8e1db9ed7839a39";
            // 
            // 
            // 
            this.optionsGroupPanel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.optionsGroupPanel.Style.BackColorGradientAngle = 90;
            this.optionsGroupPanel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.optionsGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroupPanel.Style.BorderBottomWidth = 1;
            this.optionsGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.optionsGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroupPanel.Style.BorderLeftWidth = 1;
            this.optionsGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroupPanel.Style.BorderRightWidth = 1;
            this.optionsGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.optionsGroupPanel.Style.BorderTopWidth = 1;
            this.optionsGroupPanel.Style.Class = "";
            this.optionsGroupPanel.Style.CornerDiameter = 4;
            this.optionsGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.optionsGroupPanel.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.optionsGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.optionsGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.optionsGroupPanel.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.optionsGroupPanel.StyleMouseOver.Class = "";
            // 
            // ignoreEmptyLinesCheckBox
            // 
            resources.ApplyResources(this.ignoreEmptyLinesCheckBox, "c1066752ef3e1ba0ada68d04539d9c7c2");
            this.ignoreEmptyLinesCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ignoreEmptyLinesCheckBox.BackgroundStyle.Class = "";
            this.ignoreEmptyLinesCheckBox.Name = "c1066752ef3e1ba0ada68d04539d9c7c2";
            // 
            // keepLeftWhitespaceCheckBox
            // 
            resources.ApplyResources(this.keepLeftWhitespaceCheckBox, "cc8e5712d7a0b49b79f8a9944e7d63b69");
            this.keepLeftWhitespaceCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.keepLeftWhitespaceCheckBox.BackgroundStyle.Class = "";
            this.keepLeftWhitespaceCheckBox.Name = "cc8e5712d7a0b49b79f8a9944e7d63b69";
            // 
            // trimWhitespacesCheckBox
            // 
            resources.ApplyResources(this.trimWhitespacesCheckBox, "c57f1a3b3fb38a577e15b785c5384b444");
            this.trimWhitespacesCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.trimWhitespacesCheckBox.BackgroundStyle.Class = "";
            this.trimWhitespacesCheckBox.Name = "c57f1a3b3fb38a577e15b785c5384b444";
            this.trimWhitespacesCheckBox.CheckedChanged += new System.EventHandler(this.trimWhitespacesCheckBox_CheckedChanged);
            // 
            // quoteTextCheckBox
            // 
            resources.ApplyResources(this.quoteTextCheckBox, "ce1db8586767361883e202c8860b632e7");
            this.quoteTextCheckBox.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.quoteTextCheckBox.BackgroundStyle.Class = "";
            this.quoteTextCheckBox.Name = "ce1db8586767361883e202c8860b632e7";
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "cd38852157d7239d104441bab1a8b104d");
            this.okButton.Name = "cd38852157d7239d104441bab1a8b104d";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "c59d3695afb0ab5268f2f458d92aa2886");
            this.cancelButton.Name = "c59d3695afb0ab5268f2f458d92aa2886";
            // 
            // saveSettingsCheckBox
            // 
            resources.ApplyResources(this.saveSettingsCheckBox, "cab47da7075341dcae4ebb1c471683dae");
            // 
            // 
            // 
            this.saveSettingsCheckBox.BackgroundStyle.Class = "";
            this.saveSettingsCheckBox.Checked = global::branolix.Webarchitect.Properties.Settings.Default.SavePrefixSuffixOptions;
            this.saveSettingsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveSettingsCheckBox.CheckValue = "Y";
            this.saveSettingsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::branolix.Webarchitect.Properties.Settings.Default, "SavePrefixSuffixOptions", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.saveSettingsCheckBox.Name = "cab47da7075341dcae4ebb1c471683dae";
            // 
            // prefixComboBox
            // 
            this.prefixComboBox.DisplayMember = "Text";
            this.prefixComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.prefixComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.prefixComboBox, "c9a9ed591466941f7d01c32e97e4948db");
            this.prefixComboBox.Name = "c9a9ed591466941f7d01c32e97e4948db";
            this.prefixComboBox.SelectedIndexChanged += new System.EventHandler(this.prefixComboBox_SelectedIndexChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.deleteButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.deleteButton.Image = ImageResources.delete;
            resources.ApplyResources(this.deleteButton, "c98d06b397a1c3817711d774129eddf43");
            this.deleteButton.Name = "c98d06b397a1c3817711d774129eddf43";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // Prefix_Suffix
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.prefixComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveSettingsCheckBox);
            this.Controls.Add(this.optionsGroupPanel);
            this.Controls.Add(this.suffixTextBox);
            this.Controls.Add(this.suffixLabel);
            this.Controls.Add(this.prefixLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Prefix_Suffix";
            this.ShowInTaskbar = false;
            this.optionsGroupPanel.ResumeLayout(false);
            this.optionsGroupPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
