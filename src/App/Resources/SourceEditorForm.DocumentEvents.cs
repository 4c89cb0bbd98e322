/*
 * Event handlers and helpers for a source editor child form. Several handlers react to document
 * edits, caret moves, form activation, lock keys and undo/redo changes by asking the MDI parent
 * MainForm to refresh its command states for this form. An edit sets Mode to Direction.Two, which
 * ConfirmSaveOnClose later checks to decide whether closing needs a save or a prompt. Caret moves
 * drive matching-tag highlighting: HighlightMatchingTags places indicators through AddTagIndicator
 * in one span indicator layer, and OnCommandLinkClicked turns the feature on or off and clears
 * that layer when it is turned off.
 */
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using branolix.Webarchitect.SyntaxLanguages;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Resources;

namespace App.Resources
{
    public partial class SourceEditorForm : EditorFormBase
    {

        /// <summary>
        /// Copies the image index, text, tooltip and the sub-items at indexes 1 to 3 into a new
        /// item. The source must therefore have at least four sub-items. Other item properties are
        /// not carried over.
        /// </summary>
        private ListViewItem CloneItem(ListViewItem item)
        {
            ListViewItem listViewItem = new ListViewItem();
            listViewItem.ImageIndex = item.ImageIndex;
            listViewItem.Text = item.Text;
            listViewItem.ToolTipText = item.ToolTipText;
            listViewItem.SubItems.Add(item.SubItems[1].Text);
            listViewItem.SubItems.Add(item.SubItems[2].Text);
            listViewItem.SubItems.Add(item.SubItems[3].Text);
            return listViewItem;
        }

        private static byte[] ReadStreamBytes(Stream stream, int initialLength)
        {
            // A length below 1 falls back to a 32768-byte starting buffer.
            if (initialLength < 1)
            {
                initialLength = 32768;
            }
            byte[] array = new byte[initialLength];
            int num = 0;
            int num2;
            // Reads until Read returns 0, growing the buffer as needed; num is the count of bytes
            // filled so far.
            while ((num2 = stream.Read(array, num, array.Length - num)) > 0)
            {
                num += num2;
                // When the buffer is exactly full, one extra byte is probed. End of stream then
                // returns the full buffer as is, with no trimming copy. Otherwise the buffer
                // doubles and the probed byte is kept. Example: initialLength 4 and a 6-byte
                // stream: 4 bytes are read, byte 5 is probed, the buffer grows to 8 with num 5,
                // the next read adds 1, the next returns 0, and a 6-byte array is returned.
                if (num == array.Length)
                {
                    int num3 = stream.ReadByte();
                    if (num3 == -1)
                    {
                        return array;
                    }
                    byte[] array2 = new byte[array.Length * 2];
                    Array.Copy(array, array2, array.Length);
                    array2[num] = (byte)num3;
                    array = array2;
                    num++;
                }
            }
            // Trims the unused tail so the result length equals the bytes actually read.
            byte[] array3 = new byte[num];
            Array.Copy(array, array3, num);
            return array3;
        }

        private void OnDocumentModified(object sender, DocumentModificationEventArgs e)
        {
            // Marks the document as changed; ConfirmSaveOnClose only acts when Mode is
            // Direction.Two.
            this.Mode = Direction.Two;
            // Cycles through 0 to 99, so 99 wraps to 0. OnKeyTyped copies this value into
            // caretPosition on Return or F5.
            this.anchorPosition = (this.anchorPosition + 1) % 100;
            (base.MdiParent as MainForm).UpdateCommandStates(this);
        }

        /// <summary>
        /// Only works when isUntitled is set, which the link command toggles in
        /// OnCommandLinkClicked, and the language is one of the two HTML languages. Token ID 1 is
        /// paired with a later token of ID 2, and ID 2 with an earlier token of ID 1. A pair needs
        /// the same trimmed text. Nesting is tracked with a depth counter.
        /// </summary>
        private void HighlightMatchingTags(object sender, SelectionEventArgs e)
        {
            TextStream textStream = null;
            string text = null;
            int num = 0;
            TextRange textRange = default(TextRange);
            int[] array = null;
            string text2 = null;
            int num2 = 0;
            TextRange textRange2 = default(TextRange);
            int[] array2 = null;
            (base.MdiParent as MainForm).UpdateCommandStates(this);
            if (this.isUntitled)
            {
                if ((this.Editor.Document.Language == MainForm.HtmlLanguage) || (this.Editor.Document.Language == MainForm.HtmlLanguage2))
                {
                    textStream = this.Editor.Document.GetTextStream(this.Editor.Caret.Offset);
                    // Staying inside the same token skips the work, so highlights are not cleared
                    // and rebuilt on every caret move within a token.
                    if (textStream.Token.StartOffset == this.lastTokenOffset)
                    {
                        return;
                    }
                    // Old highlights are removed before searching. If no partner is found, the
                    // layer stays empty.
                    if (this.Editor.Document.SpanIndicatorLayers[StringTable.ReadString(10019)] != null)
                    {
                        this.Editor.Document.SpanIndicatorLayers[StringTable.ReadString(10019)].Clear();
                    }
                    this.lastTokenOffset = textStream.Token.StartOffset;
                    if (textStream.Token.ID == 1)
                    {
                        text = textStream.TokenText.Trim();
                        num = 0;
                        // The range is measured from the token start over the trimmed text length,
                        // so trailing whitespace is not highlighted.
                        textRange = new TextRange(textStream.Token.StartOffset, textStream.Token.StartOffset + text.Length);
                        array = new int[]
                        {
                            1,
                            2
                        };
                        // Example: caret on ID 1 "div", followed by ID 1 "div" (num 1), ID 2 "div"
                        // (num 0), ID 2 "div". The last one is the partner, and both ranges are
                        // marked green.
                        while (textStream.GoToNextTokenWithID(array))
                        {
                            if (textStream.TokenText.Trim() == text)
                            {
                                if (textStream.Token.ID == 1)
                                {
                                    num++;
                                }
                                else if (textStream.Token.ID == 2)
                                {
                                    if (num <= 0)
                                    {
                                        this.AddTagIndicator(StringTable.ReadString(10019), 1, new TagHighlighterSpanIndicator(Color.Green), textRange);
                                        this.AddTagIndicator(StringTable.ReadString(10019), 1, new TagHighlighterSpanIndicator(Color.Green), textStream.Token.TextRange);
                                        break;
                                    }
                                    num--;
                                }
                            }
                        }
                    }
                    else if (textStream.Token.ID == 2)
                    {
                        text2 = textStream.TokenText.Trim();
                        num2 = 0;
                        textRange2 = new TextRange(textStream.Token.StartOffset, textStream.Token.StartOffset + text2.Length);
                        array2 = new int[]
                        {
                            1,
                            2
                        };
                        // Mirror of the forward search: walks backwards, counting same-text ID 2
                        // tokens as nesting, until an ID 1 token is found at depth zero.
                        while (textStream.GoToPreviousTokenWithID(array2))
                        {
                            if (textStream.TokenText.Trim() == text2)
                            {
                                if (textStream.Token.ID == 2)
                                {
                                    num2++;
                                }
                                else if (textStream.Token.ID == 1)
                                {
                                    if (num2 <= 0)
                                    {
                                        this.AddTagIndicator(StringTable.ReadString(10019), 1, new TagHighlighterSpanIndicator(Color.Green), textRange2);
                                        this.AddTagIndicator(StringTable.ReadString(10019), 1, new TagHighlighterSpanIndicator(Color.Green), textStream.Token.TextRange);
                                        break;
                                    }
                                    num2--;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A zero-length range, or one overlapping an indicator already in the layer, only reports
        /// a message and adds nothing. The layer is created on first use, so displayPriority only
        /// matters for that first call.
        /// </summary>
        private void AddTagIndicator(string layerKey, int displayPriority, SpanIndicator indicator, TextRange range)
        {
            SpanIndicatorLayer spanIndicatorLayer = null;
            if (range.AbsoluteLength == 0)
            {
                MainForm.ReportMessage(StringTable.ReadString(10048));
            }
            else
            {
                spanIndicatorLayer = this.Editor.Document.SpanIndicatorLayers[layerKey];
                if (spanIndicatorLayer == null)
                {
                    spanIndicatorLayer = new SpanIndicatorLayer(layerKey, displayPriority);
                    this.Editor.Document.SpanIndicatorLayers.Add(spanIndicatorLayer);
                }
                if (spanIndicatorLayer.OverlapsWith(range))
                {
                    MainForm.ReportMessage(StringTable.ReadString(10180));
                }
                else
                {
                    spanIndicatorLayer.Add(indicator, range);
                }
            }
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            (base.MdiParent as MainForm).UpdateCommandStates(this);
        }

        private void OnLockKeyPressed(object sender, KeyEventArgs e)
        {
            // Only Num Lock and Caps Lock trigger a refresh; other keys are ignored here.
            if (e.KeyCode == Keys.NumLock || e.KeyCode == Keys.Capital)
            {
                (base.MdiParent as MainForm).UpdateCommandStates(this);
            }
        }

        private void OnCommandLinkClicked(object sender, EditorViewButtonLinkEventArgs e)
        {
            // Each branch matches the command name read from the string table, flips the command's
            // Checked state, and applies the new state to the editor.
            if (e.Link.Command.Name == StringTable.ReadString(10360))
            {
                e.Link.Command.Checked = !e.Link.Command.Checked;
                if (e.Link.Command.Checked)
                {
                    this.Editor.WordWrap = WordWrapType.Word;
                }
                else
                {
                    this.Editor.WordWrap = WordWrapType.None;
                }
            }
            else if (e.Link.Command.Name == StringTable.ReadString(10383))
            {
                e.Link.Command.Checked = !e.Link.Command.Checked;
                // One flag drives the visibility of line ends, spaces and tabs together.
                this.Editor.WhitespaceLineEndsVisible = (this.Editor.WhitespaceSpacesVisible = (this.Editor.WhitespaceTabsVisible = e.Link.Command.Checked));
            }
            else if (e.Link.Command.Name == StringTable.ReadString(10414))
            {
                e.Link.Command.Checked = !e.Link.Command.Checked;
                if (e.Link.Command.Checked)
                {
                    this.Editor.Document.Outlining.Mode = OutliningMode.Automatic;
                    this.Editor.RefreshOutlining();
                }
                else
                {
                    // Existing outlining nodes are cleared before the mode is set to None, and the
                    // view is refreshed in both directions.
                    this.Editor.Document.Outlining.Clear();
                    this.Editor.Document.Outlining.Mode = OutliningMode.None;
                    this.Editor.RefreshOutlining();
                }
            }
            else if (e.Link.Command.Name == StringTable.ReadString(10439))
            {
                e.Link.Command.Checked = !e.Link.Command.Checked;
                // isUntitled follows this toggle and gates HighlightMatchingTags. Turning it off
                // also clears the highlight layer so stale marks do not stay.
                this.isUntitled = e.Link.Command.Checked;
                if (!e.Link.Command.Checked)
                {
                    if (this.Editor.Document.SpanIndicatorLayers[StringTable.ReadString(10019)] != null)
                    {
                        this.Editor.Document.SpanIndicatorLayers[StringTable.ReadString(10019)].Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Only a changed document (Mode Direction.Two) is handled. The parent's ViewMode carries a
        /// decision across several closing forms: One saves without asking, Zero asks, and other
        /// values skip both.
        /// </summary>
        private void ConfirmSaveOnClose(object sender, FormClosingEventArgs e)
        {
            string text = null;
            int num = 0;
            if (this.Mode == Direction.Two)
            {
                this.Focus();
                if ((this.ParentForm as MainForm).ViewMode == Visibility.One)
                {
                    // A failed save cancels the close and resets ViewMode to Zero, so the next
                    // form asks again.
                    if (!this.SaveDocument(this.filePath))
                    {
                        e.Cancel = true;
                        (this.ParentForm as MainForm).ViewMode = Visibility.Zero;
                    }
                }
                else if ((this.ParentForm as MainForm).ViewMode == Visibility.Zero)
                {
                    // The extra command text is added only when more than one instance is open and
                    // either a template is being applied or the close was not started by the user.
                    text = ImageResources.strSaveChangesCommands;
                    if ((this.ParentForm as MainForm).InstanceCount > 1)
                    {
                        if ((this.ParentForm as MainForm).IsApplyingTemplate || e.CloseReason != CloseReason.UserClosing)
                        {
                            text += ImageResources.strSaveAllChangesCommands;
                        }
                    }
                    num = branolix.Common.Gui.TaskDialog.ShowCommandBox(base.MdiParent, base.ProductName, ImageResources.strSaveChanges, string.Format(ImageResources.strChangesWillGetLost, this.FileName), text, true);
                    int num2 = num;
                    // Result -1 cancels. Result 0 saves this form only. Result 2 saves and sets
                    // ViewMode to One, so later forms save silently. Result 3 sets ViewMode to
                    // Two, so later forms close without a prompt. Any other result, such as 1,
                    // lets this form close unsaved.
                    if (num2 == -1)
                    {
                        e.Cancel = true;
                        (this.ParentForm as MainForm).IsApplyingTemplate = false;
                    }
                    else if (num2 == 0)
                    {
                        if (!this.SaveDocument(this.filePath))
                        {
                            e.Cancel = true;
                            (this.ParentForm as MainForm).IsApplyingTemplate = false;
                        }
                    }
                    else if (num2 == 2)
                    {
                        if (!this.SaveDocument(this.filePath))
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            (this.ParentForm as MainForm).ViewMode = Visibility.One;
                        }
                    }
                    else if (num2 == 3)
                    {
                        (this.ParentForm as MainForm).ViewMode = Visibility.Two;
                    }
                }
            }
        }

        private void OnUndoRedoStateChanged(object sender, UndoRedoStateChangedEventArgs e)
        {
            (base.MdiParent as MainForm).UpdateCommandStates(this);
        }

        private void OnResultsExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Collapsing hides the splitter; expanding does not show it again here.
            if (!e.NewExpandedValue)
            {
                this.collapseSplitter.Visible = false;
            }
        }

        private void GoToSelectedResult(object sender, EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            if (this.ResultsList.SelectedItems[0] != null)
            {
                num = 1;
                num2 = 1;
                try
                {
                    num = int.Parse(this.ResultsList.SelectedItems[0].SubItems[1].Text);
                    num2 = int.Parse(this.ResultsList.SelectedItems[0].SubItems[2].Text);
                }
                catch (Exception)
                {
                }
                // A line outside 1 to the line count leaves the caret where it was, but the column
                // shift below is still applied.
                if (num >= 1)
                {
                    if (num <= this.Editor.Document.Lines.Count)
                    {
                        this.Editor.SelectedView.GoToLine(num - 1);
                    }
                }
                this.Editor.Caret.Offset += num2 - 1;
                this.Editor.Focus();
            }
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            this.RefreshIssueList();
        }

        private void DeleteTemporaryFile(object sender, FormClosedEventArgs e)
        {
            // When HasHeaderFooter is set, the file at filePath is deleted on close, and any
            // failure is ignored.
            if (this.HasHeaderFooter)
            {
                try
                {
                    File.Delete(this.filePath);
                }
                catch (Exception)
                {
                }
            }
            (base.MdiParent as MainForm).ContextMenu.SetContextMenuEx(this.Editor, null);
        }

        private void OnKeyTyped(object sender, KeyTypedEventArgs e)
        {
            // Return snapshots anchorPosition into caretPosition, shows the preview only if
            // AutoNavigateItem is checked, and rebuilds the outline.
            if (e.KeyData == Keys.Return)
            {
                this.caretPosition = this.anchorPosition;
                if ((this.ParentForm as MainForm).AutoNavigateItem.Checked)
                {
                    (this.ParentForm as MainForm).DockPanels.ShowPreview(this);
                }
                this.RebuildOutline(false);
            }
            else if (e.KeyData == Keys.F5)
            {
                this.caretPosition = this.anchorPosition;
                // F5 makes DockContainer02 visible and checks AutoNavigateItem. If it is already
                // visible and hosted in an auto-hide Bar, the bar is popped out instead. The
                // preview is then always shown.
                if (!(this.ParentForm as MainForm).DockContainer02.Visible)
                {
                    (this.ParentForm as MainForm).SetDockPanelVisible((this.ParentForm as MainForm).DockContainer02, true);
                    (this.ParentForm as MainForm).AutoNavigateItem.Checked = true;
                }
                else if ((this.ParentForm as MainForm).DockContainer02.ContainerControl != null)
                {
                    if (((this.ParentForm as MainForm).DockContainer02.ContainerControl as Bar).AutoHide)
                    {
                        ((this.ParentForm as MainForm).DockContainer02.ContainerControl as Bar).AutoHideVisible = true;
                    }
                }
                (this.ParentForm as MainForm).DockPanels.ShowPreview(this);
            }
        }

        private void CollapseResults(object sender, EventArgs e)
        {
            // Collapses the results area by setting the splitter's Expanded state to false.
            this.collapseSplitter.Expanded = false;
        }
    }
}
