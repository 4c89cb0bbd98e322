/*
 * Event handlers for the content element editor form, which keep the content tree, the element
 * editor and the page settings in step. Choosing a tree node opens that node's element in the
 * editor. Leaving the editor saves its UI state and copies the element's name back onto the node.
 * The Delete key deletes the element, and a checkbox sets the page's visibility and node style.
 * Each handler reports any exception through ErrorReporter and then rethrows it with throw, which
 * keeps the original stack trace.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using branolix.Common;
using branolix.Common.Gui.TabbedPanel;
using branolix.Webarchitect.Content;

namespace App.Resources {
	public partial class ContentElementEditorForm : EditorFormBase {

        /// <summary>
        /// The node's DataKey is cast with as, so a key of another type reaches ShowEditor as null.
        /// An enabled balloon tip is closed and then disabled, so later selections skip that step.
        /// </summary>
        private void OnTreeSelectionChanged(object sender, System.EventArgs e) {
            try {
                if (contentTree.SelectedNode != null) {
                    if (contentTree.Parent != null) {
                        ShowEditor(contentTree.SelectedNode.DataKey as branolix.Webarchitect.Content.ContentElement);
                    }
                }
                if (balloonTip.Enabled) {
                    balloonTip.CloseBalloon();
                    balloonTip.Enabled = false;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The element's Name is copied onto the selected node's Text only when the two differ, so
        /// a rename made in the editor shows up in the tree once focus leaves it.
        /// </summary>
        private void OnEditorLeave(object sender, System.EventArgs e) {
            try {
                this.CurrentMode = Direction.Two;
                elementEditor.SaveUiState();
                if (contentTree.SelectedNode != null) {
                    if (elementEditor.ContentElement.Name != contentTree.SelectedNode.Text) {
                        contentTree.SelectedNode.Text = elementEditor.ContentElement.Name;
                    }
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

		/// <summary>
		/// The message is shown only when groupComboBox has no items; its result is not used by the
		/// handler.
		/// </summary>
		private void WarnIfNoLayouts(object sender, System.EventArgs e) {
            try {
                // Display a taskdialog message box to signal that there are no layouts available.
                if (this.groupComboBox.Items.Count == 0) {
                    DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strNoLayoutsAvailable, ImageResources.strNoLayoutsAvailableDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Asterisk);
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

		private void OnTreeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                // Handled is set before DeleteElement runs, marking the Delete key as consumed
                // here.
                if (e.KeyCode == Keys.Delete) {
                    e.Handled = true;
                    DeleteElement();
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

		private void OnIgnoreStyleChanged(object sender, System.EventArgs e) {
            try {
                // When we're not filling the node, we can assume the checkbox's check change
                // is user originated (real change).
                if (!isLoading) {
                    // The checkbox state becomes page.IsVisible: a hidden page's node takes
                    // ElementStyle01 from the MainForm MDI parent, while a visible page's node has
                    // its style cleared to null.
                    page.IsVisible = cacheCheck.Checked;
                    // Update the style so it shows the proper color
                    if (!page.IsVisible) {
                        contentNode.Style = (DevComponents.DotNetBar.ElementStyle)(this.MdiParent as MainForm).ElementStyle01;
                    } else {
                        contentNode.Style = null;
                    }
                    (this.MdiParent as MainForm).CurrentDocument.State = App.Resources.Anchor.Two;
                    this.CurrentMode = Direction.Two;
                }
            } catch (Exception ex) {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

		/// <summary>
		/// The sender must be a TextBoxX, and its AccessibleDescription goes into both strings
		/// passed to the dialog. input is declared outside the try so the error report can include
		/// it. It starts as the box's text, is passed by ref, and is written back only when
		/// ShowDialog returns true.
		/// </summary>
		private void OnEditTextClick(object sender, System.EventArgs e) {
            string input = default;
            try {
                input = ((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text;
                if (branolix.Common.Gui.MultilineInputDialog.ShowDialog(this.MdiParent,
                    ((DevComponents.DotNetBar.Controls.TextBoxX)sender).AccessibleDescription + StringTable.ReadString(10016), 
                    ImageResources.strMetaTag + StringTable.ReadString(8695) + ((DevComponents.DotNetBar.Controls.TextBoxX)sender).AccessibleDescription, 
                    ref input)) {
                    ((DevComponents.DotNetBar.Controls.TextBoxX)sender).Text = input;
                }
                return;
            } catch (Exception ex) {
                ErrorReporter.ReportErrorWithValue(ex, this, sender, e, input);
                throw;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
            // Components are disposed only when disposing is true, while base.Dispose runs in both
            // cases; a failure is reported together with the disposing flag and rethrown.
            try {
                if(disposing) {
                    if (this.components != null) {
                        this.components?.Dispose();
                    }
                }
                base.Dispose(disposing);
            } catch (Exception e) {
                ErrorReporter.ReportDisposeError(e, this, disposing);
                throw;
            }
        }
	}
}
