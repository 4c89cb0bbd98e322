/*
 * Runs a modal dialog where the user chooses either a body-text font name or an underline or
 * overline style with a size, and writes that choice into a SourceEditorForm as a tag.
 * ShowInsertDialog builds the dialog, shows it and, on OK, reads the controls to form the tag
 * argument. Every input control's change event goes to FontSelection_change_value, which rebuilds
 * an HTML sample in the embedded browser through updatePreview. The Load handler picks the first
 * unit in each list and collapses the preview panel, and pftSize_ExpandedChange grows or shrinks
 * the form by the stored panel height.
 */
using System;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace App.Resources
{
    public partial class InsertDialog : DevComponents.DotNetBar.OfficeForm
    {
        MainForm mdiParent;
        /// <summary>
        /// Height the form gains or loses when the preview panel opens or closes; set once in
        /// FontSelection_Load.
        /// </summary>
        int iMinHeight;
        public InsertDialog(MainForm mdiParent)
        {
            InitializeComponent();
            FormFont.SetGuiFont(this);
            this.mdiParent = mdiParent;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the dialog is disposed on every path,
        /// including when an exception is rethrown.
        /// </summary>
        public static bool ShowInsertDialog(SourceEditorForm doc)
        {
            InsertDialog selection = null;
            string font = null;

            try
            {
                selection = new InsertDialog(doc.MdiParent as MainForm);

                if (selection.ShowDialog() == DialogResult.OK)
                {
                    if (selection.rbBodyFont.Checked)
                    {
                        // Body-text mode ignores the size controls and passes only the trimmed
                        // font name.
                        doc.ApplyTagCase("editor_write_bodytext", "editor_write_font_name="
                            + selection.fontName.Text.Trim() + " ", 2, doc);
                    }
                    else
                    {
                        // Fixed size is the number followed by the unit item's text, e.g. a value
                        // of 10 followed directly by the selected unit's text.
                        font = selection.numericSize.Value.ToString()
                            + (selection.cbUnit.SelectedItem as DevComponents.Editors.ComboItem).Text;

                        // Percentage mode replaces the fixed string completely with the chosen
                        // list entry.
                        if (selection.rbProcentual.Checked)
                            font = (selection.cbProcUnit.SelectedItem as DevComponents.Editors.ComboItem).Text;

                        // If neither rbEtch nor rbEmboss is checked, no tag is applied, but the
                        // method still returns true.
                        if (selection.rbEtch.Checked)
                        {
                            doc.ApplyTagCase("editor_selection_underline", "editor_selection_underline=" + font + " ", 2, doc);
                        }
                        else if (selection.rbEmboss.Checked)
                        {
                            doc.ApplyTagCase("editor_selection_overline", "editor_selection_overline=" + font + " ", 2, doc);
                        }
                    }
                                    
      
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, doc, selection, font);
                throw;                
            }
            finally
            {
                if (selection != null)
                    selection.Dispose();
            }
        }

        /// <summary>
        /// Wraps the shared sample text in a table cell whose inline style begins with newSize,
        /// underlined when imitateEtched is set and overlined otherwise.
        /// </summary>
        void updatePreview(string newSize, bool imitateEtched)
        {
            string sample = null;            
            string pageContent = null;

            try
            {
                sample = ImageResources.strSampleText123;
                if (imitateEtched)
                    sample = "<td style='" + newSize + "; color:#888; text-decoration:underline;'>" + sample + "</td>";
                else
                    sample = "<td style='" + newSize + "; color:#888; text-decoration:overline;'>" + sample + "</td>";
                
                pageContent = @"<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /></head>"
                            + @"<body style='background-color:#EEE'><table width='100%' height='100%'><tr>" + sample + @"</tr></table></body></html>";

                // Loading a blank page and pumping messages gives the browser a Document object
                // that can be opened and written.
                webBrowser.Navigate("about:blank");
                Application.DoEvents();
                try
                {
                    webBrowser.Document.OpenNew(false);
                    webBrowser.Document.Write(pageContent);
                }
                catch { }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, newSize, imitateEtched, sample, pageContent);
                throw;                
            }
        }

        private void FontSelection_change_value(object sender, EventArgs e)
        {
            try
            {
                // The preview follows the same choice order as ShowInsertDialog: body font, then
                // fixed size, then percentage.
                if (rbBodyFont.Checked)
                {
                    updatePreview(fontName.Text, false);
                }
                else if (rbFixed.Checked)
                {
                    updatePreview(numericSize.Value.ToString() + (cbUnit.SelectedItem as DevComponents.Editors.ComboItem).Text, rbEtch.Checked);
                }
                else
                {
                    updatePreview((cbProcUnit.SelectedItem as DevComponents.Editors.ComboItem).Text, rbEtch.Checked);
                }                
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;                
            }
        }

        /// <summary>
        /// cbUnit is set before cbProcUnit because each selection change calls the preview handler,
        /// and with rbFixed checked that handler reads cbUnit's selected item.
        /// </summary>
        private void FontSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // set some initial values
                cbUnit.SelectedIndex = 0;
                cbProcUnit.SelectedIndex = 0;

                iMinHeight = pftSize.Height - pftSize.TitlePanel.Height;
                pftSize.Expanded = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;                
            }
        }

        /// <summary>
        /// Adds iMinHeight when the panel expands and subtracts it when it collapses, so repeated
        /// toggling returns the form to its original height.
        /// </summary>
        private void pftSize_ExpandedChange(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            try
            {
                if (pftSize.Expanded)
                    Height += iMinHeight;
                else
                    Height -= iMinHeight;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;                
            }
        }        
    }
}
