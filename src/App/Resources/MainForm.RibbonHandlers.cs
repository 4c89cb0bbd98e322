/*
 * Event handlers for the main ribbon window, each tied to a ribbon button, gallery, panel or
 * editor event and acting on the active child editor through shared members such as Editor,
 * ActiveDocument and findOptions. Most editing handlers first check that the active child is a
 * SourceEditorForm and return silently if not. The export handlers build a TidyConfigForm, call
 * its OK action directly and dispose it without ever showing it. The search handlers keep one
 * SearchReplaceForm in the document field, create it when needed and close it on uncheck, while
 * two ribbon buttons copy each other's checked state. The paste handlers validate and download a
 * paste URL, or pass the selection or the whole text to a paste dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Webarchitect.Properties;
using branolix.Common;
using Helper = branolix.Common.Helper;
using branolix.Common.Gui;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        private void OnStyleGalleryChanged(object sender, CollectionChangeEventArgs e)
        {
            // The label and the gallery are hidden only when the change is a removal; any other
            // action shows them again.
            galleryLabel.Visible = RecentGallery.Visible = !(e.Action == CollectionChangeAction.Remove);
        }

        private void OnSidePanelClick(object sender, MouseEventArgs e)
        {
            SetDockPanelVisible(dockContainerItem, true);
        }

        private void OnPopupOpen(object sender, PopupOpenEventArgs e)
        {
            IsDirty = false;
        }

        private void OnLoadCompleted(object sender, EventArgs e)
        {
            BringPanelsToFront();
        }

        #region Tidy export EventHandler
        private void OnExportCleanHtml(object sender, EventArgs e)
        {
            // A true result ends the export before the document is checked.
            if (RequireFullEdition())
                return;

            if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                return;

            // Documents in Phase.One or Phase.Two export without asking. Any other case mode shows
            // a confirmation, and any answer but Yes cancels.
            if (ActiveDocument.CaseMode != Phase.One && ActiveDocument.CaseMode != Phase.Two)
            {
                if (branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strHtmlTidyWarning,
                    ImageResources.strHtmlTidyWarningDescription, eTaskDialogButtons.YesNo, eSysIcons.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // The form is never displayed. It gets Sizing.Zero and a config path under the
            // application directory, its OK handler runs with this handler's sender and arguments
            // to do the export, and then it is disposed.
            TidyConfigForm tidyForm = new TidyConfigForm(Sizing.Zero, ActiveDocument,
                Path.Combine(ApplicationDirectory, StringTable.ReadString(216139)));
            tidyForm.OkClick(sender, e);
            tidyForm.Dispose();
        }

        private void OnExportRawHtml(object sender, EventArgs e)
        {
            if (RequireFullEdition())
                return;

            if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                return;

            // This follows the same flow as the clean export, but with Sizing.One, a different
            // config file and no case-mode confirmation.
            TidyConfigForm tidyForm = new TidyConfigForm(Sizing.One, ActiveDocument,
                Path.Combine(ApplicationDirectory, StringTable.ReadString(216200)));
            tidyForm.OkClick(sender, e);
            tidyForm.Dispose();
        }
        #endregion

        #region Editor font EventHandler
        private void OnEditorFontReset(object sender, EventArgs e)
        {
            // With no open editor, nothing changes, including the size item's checked state and
            // the button caption.
            if (Editor != null)
            {
                // The saved font is restored and the default size item is checked, so the ribbon
                // agrees with the editor.
                Editor.Font = Settings.Default.EditorFont;
                defaultSizeButton.Checked = true;
                fontSizeButton.Text = StringTable.ReadString(216265);
            }
        }

        private void OnFontSizeChanged(object sender, EventArgs e)
        {
            ButtonItem sizeItem = sender as ButtonItem;
            // Only an item that is now checked acts; an item that loses its check does nothing.
            if (sizeItem.Checked)
            {
                // The caption is updated before the editor check, so it changes even when no
                // editor is open.
                fontSizeButton.Text = sizeItem.Text;
                if (Editor == null)
                    return;

                // Every scale applies to the saved base size, not the current editor size, so
                // choices don't compound. With a base of 10, the 1.5 item gives 15, and a later
                // 0.5 item gives 5, not 7.5. A name that matches no entry keeps the base size.
                float size = Settings.Default.EditorFont.Size;
                if (sizeItem.Name == StringTable.ReadString(216274))
                    size *= 0.25f;
                else if (sizeItem.Name == StringTable.ReadString(216301))
                    size *= 0.5f;
                else if (sizeItem.Name == StringTable.ReadString(216328))
                    size *= 0.75f;
                else if (sizeItem.Name == StringTable.ReadString(216355))
                    size = Settings.Default.EditorFont.Size;
                else if (sizeItem.Name == StringTable.ReadString(216384))
                    size *= 1.25f;
                else if (sizeItem.Name == StringTable.ReadString(216413))
                    size *= 1.5f;
                else if (sizeItem.Name == StringTable.ReadString(216442))
                    size *= 1.75f;
                else if (sizeItem.Name == StringTable.ReadString(216471))
                    size *= 2f;

                // Only the size changes; the family and style come from the editor's current font.
                Editor.Font = new Font(Editor.Font.FontFamily, size, Editor.Font.Style);
            }
        }
        #endregion

        private void OnOpenHelp(object sender, EventArgs e)
        {
            Browser.SelectTabByName(StringTable.ReadString(216500));
        }

        private void OnSubMenuPopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Sizing runs only when the sender is expanded; otherwise the label width is left
            // alone.
            if ((sender as ButtonItem).Expanded)
            {
                int width = 0;
                // The foreach casts every sub item to ButtonItem, so a sub item of another type
                // throws InvalidCastException.
                foreach (ButtonItem item in StyleContainer.SubItems)
                {
                    width += item.Size.Width;
                }

                // The width is the sum of the items plus 40, capped at the width of the screen
                // that holds this form. Items totalling 900 on a 1920-wide screen give 940, and
                // items totalling 1900 give 1920.
                if (width + 40 > Screen.FromControl(this).Bounds.Width)
                {
                    StyleLabel.Width = Screen.FromControl(this).Bounds.Width;
                    return;
                }
                StyleLabel.Width = width + 40;
            }
        }

        #region FindReplaceDlg EventHandler
        private void OnFindNext(object sender, EventArgs e)
        {
            
            if (IsActiveChildOfType(typeof(SourceEditorForm)))
            {
	            // The search needs find text set by an earlier search; otherwise the click does
	            // nothing.
	            if (findOptions != null && !string.IsNullOrEmpty(findOptions.FindText))
	            {
	                // The shared findOptions is reused, and the direction set here stays in it for
	                // later searches.
	                findOptions.SearchUp = false;
	                // When the search has passed its starting offset, an information message
	                // reports it.
	                if (Editor.SelectedView.FindReplace.Find(findOptions).PastSearchStartOffset)
	                {
	                    DialogResult result = MessageBox.Show(this, ImageResources.strFindReachedStartingPoint, Application.ProductName,
	                        MessageBoxButtons.OK, MessageBoxIcon.Information);
	                }
	            }
            }
        }

        private void OnFindPrevious(object sender, EventArgs e)
        {
            if (IsActiveChildOfType(typeof(SourceEditorForm)))
            {
            	if (findOptions != null && !string.IsNullOrEmpty(findOptions.FindText))
	            {
	                // This mirrors find next, with the direction set upward.
	                findOptions.SearchUp = true;
            		if (Editor.SelectedView.FindReplace.Find(findOptions).PastSearchStartOffset)
	                {
	                    DialogResult result = MessageBox.Show(this, ImageResources.strFindReachedStartingPoint, Application.ProductName,
	                        MessageBoxButtons.OK, MessageBoxIcon.Information);
	                }
	            }
            }
        }
        #endregion


        #region Search panel EventHandler
        private void OnRibbonPinChanged(object sender, EventArgs e)
        {
            // When License.Configuration is 1, the pin does nothing and the two buttons are not
            // synchronized.
            if (License.Configuration != 1)
            {
                // ButtonItem005 copies ButtonItem006 here; OnRibbonPinMenuChanged makes the
                // opposite copy.
                ButtonItem005.Checked = ButtonItem006.Checked;
                if (ButtonItem006.Checked)
                {
                    // A null or disposed form is replaced with a new one; a live one is reused.
                    if (document == null || document.IsDisposed)
                    {
                        document = new SearchReplaceForm(this);
                    }

                	if (Editor != null)
		            {
			            // A non-empty selection becomes the search text; an empty selection keeps
			            // the earlier text.
			            if(!Editor.SelectedView.Selection.IsZeroLength)
				            document.SearchText = Editor.SelectedView.SelectedText;
		            }
                    
                    // A hidden form is shown with this window as owner; a visible one is activated
                    // instead.
                    if(!document.Visible)
                    	document.Show(this);
                    else
                    	document.Activate();
                }
                else
                {
                    // Unchecking closes the form if it still exists. The field keeps the disposed
                    // instance, which the disposed check above replaces on the next open.
                    if (document != null)
                    {
                    	if(!document.IsDisposed)
		            	{
                        	document.Close();
		            	}
                    }
                }

            }
        }

        private void OnRibbonPinMenuChanged(object sender, EventArgs e)
        {
            if (License.Configuration != 1)
            {
                // This copies the menu button's state back to the pin button, the reverse of the
                // copy made in OnRibbonPinChanged.
                ButtonItem006.Checked = ButtonItem005.Checked;
            }
        }
        #endregion

        #region Pastebin EventHandler
        public void PasteFromPastebin(object sender, EventArgs e)
        {
            if (ActiveDocument != null)
            {
                // The input starts filled with the base URL, which the validation below also
                // requires as a prefix.
                string url = StringTable.ReadString(216521);
                if (branolix.Common.Gui.InputDialog.ShowDialog(ImageResources.strPasteURL + StringTable.ReadString(10016),
                    ImageResources.strInsertPastebinComPaste, ref url))
                {
                    // A URL that lacks this prefix gets it prepended before it is validated.
                    if (!url.StartsWith(StringTable.ReadString(69520)))
                    {
                        url = StringTable.ReadString(69520) + url;
                    }

                    // The URL is rejected if it does not start with the base URL, or if it equals
                    // the base URL with nothing added after it.
                    if (!url.StartsWith(StringTable.ReadString(216521)) || url == StringTable.ReadString(216521))
                    {
                        branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strInvalidPastebinUrl,
                            ImageResources.strInvalidPastebinUrlDescription, eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                    }

                    // The wait cursor covers the download and is reset on both the error path and
                    // the success path.
                    Cursor.Current = Cursors.WaitCursor;
                    string content = PastebinApi.DownloadRawPaste(url);
                    // A reply that starts with the marker string counts as an error. The dialog
                    // shows the reply from its seventh character on, followed by help text.
                    if (content.StartsWithHidden(StringTable.ReadString(21353)))
                    {
                        Cursor.Current = Cursors.Default;
                        branolix.Common.Gui.TaskDialog.MessageBox(Application.ProductName, string.Format(ImageResources.strPasteDownloadError, url),
                            content.Substring(6) + StringTable.ReadString(8965) + ImageResources.strPasteDownloadErrorHelp,
                            eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                    }

                    // The downloaded text replaces the current selection in the selected view.
                    Editor.SelectedView.SelectedText = content;
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void OnNewPasteClick(object sender, EventArgs e)
        {
            if (ActiveDocument != null)
            {
                string text;
                // The selection is posted when there is one; otherwise the whole editor text is
                // posted.
                if (Editor.SelectedView.Selection.Length > 0)
                    text = Editor.SelectedView.SelectedText;
                else
                    text = Editor.Text;

                string title = ImageResources.strNewPasteTitle;
                PasteBinForm.ShowPasteDialog(this, title, text);
            }
        }
        #endregion

        private void OnInsertGuid(object sender, EventArgs e)
        {
            if (!IsActiveChildOfType(typeof(SourceEditorForm)))
                return;

            // A new GUID in its default 36-character hyphenated form replaces the selection as one
            // Custom modification.
            Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, Guid.NewGuid().ToString());
        }

        private void OnMouseMoveStatus(object sender, MouseEventArgs e)
        {
            // The pair (-1, -1) is treated as no position, and the status bar falls back to the
            // active editor's status. The as cast passes null when the active child is not an
            // EditorFormBase.
            if (e.X == -1 && e.Y == -1)
            {
                UpdateEditorStatus(ActiveMdiChild as EditorFormBase);
                return;
            }

            // For X 120 and Y 45, the label reads the prefix string, then 120, then the separator
            // string, then 45.
            cursorLabel.Text = StringTable.ReadString(216562) + e.X.ToString() + StringTable.ReadString(216569) + e.Y.ToString();
        }

        private void OnDocumentActivated2(object sender, EventArgs e)
        {
            if (ActiveDocument != null)
            {
                // With no active document, activation does nothing.
                ToggleComment(ActiveDocument);
            }
        }

        private void OnPurchaseLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            Helper.OpenWebPage(License.PurchasingUrl);
        }

        private void OnApplyDefaultStyle(object sender, EventArgs e)
        {
            ApplyStyle(eStyle.Metro);
        }

        private void OnAutoSwitchLanguageTab(object sender, EventArgs e)
        {
            // The switch happens only when the home tab is visible and the setting is on, and only
            // if another tab is selected.
            if (HomeTab.Visible && Settings.Default.AutoSwitchRibbonTabOnLanguage)
            {
                if (Ribbon.SelectedRibbonTabItem != HomeTab)
                {
                    Ribbon.SelectedRibbonTabItem = HomeTab;
                }
            }
        }
    }
}
