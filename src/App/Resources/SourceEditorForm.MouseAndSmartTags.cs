/*
 * Handles mouse and smart-tag interaction in a SyntaxEditor source form, plus copying rows from a
 * results list. Hovering sets tooltips for URL and relative-file tokens, or shows a smart tag for
 * a short selection or for a smart-tag span under the pointer. ShowSmartTagMenu then acts on the
 * shown tag by its key, and "lookUp" menu items route through HandleSelectedTextMenuClick to
 * MainForm. Ctrl+click opens links and files, and a triple-click selects a line. Most handlers
 * reach the host by casting MdiParent or ParentForm to MainForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Webarchitect.Properties;

namespace App.Resources {
    public partial class SourceEditorForm : EditorFormBase {
        private void HandleMouseLeave(object sender, MouseEventArgs e) {
            // Runs only when the anchor and caret positions differ. It shows the dock preview if
            // the dock panels are enabled, then copies the anchor into caretPosition, so a second
            // leave does nothing until they differ again.
            if (this.anchorPosition != this.caretPosition) {
                if ((this.ParentForm as MainForm).DockPanels.Enabled) {
                    (this.ParentForm as MainForm).DockPanels.ShowPreview(this);
                }

                this.caretPosition = this.anchorPosition;
                // Runs after the positions are synced, so the outline is rebuilt against the
                // restored position.
                this.RebuildOutline(false);
            }
        }

        private void HandleActivated(object sender, EventArgs e) {
            (this.MdiParent as MainForm).UpdateCommandStates(this);
        }

        private void HandleMouseHover(object sender, EditorViewMouseEventArgs e) {
            // Checks run in priority order and each match returns early: URL tooltip,
            // relative-file tooltip, selection smart tag, then span smart tags. The bare catch
            // makes any exception end the hover silently with no tooltip.
            try {
                if (e.HitTestResult != null) {
                    if (e.HitTestResult.Token != null) {
                        if (e.HitTestResult.Token.Key == "URL") {
                            if (Settings.Default.ShowIntelliPromtTooltips) {
                                // The tooltip text is HTML-like markup, shown only when the
                                // IntelliPrompt tooltip setting is on; the early return happens
                                // either way.
                                e.ToolTipText = "<STRONG>Link:</STRONG>" + ImageResources.strPressCtrlMouseToOpenLink + "<br>";
                            }

                            return;
                        } else if (e.HitTestResult.Token.Key == "String") {
                            // Relative-file hints apply only when the form has no header/footer,
                            // and only to String tokens whose semantic parse data is the string
                            // "RelativeFile".
                            if (!this.HasHeaderFooter) {
                                if ((e.HitTestResult.Token as ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken).SemanticParseData != null) {
                                    if ((e.HitTestResult.Token as ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken).SemanticParseData as string == "RelativeFile") {
                                        if (Settings.Default.ShowIntelliPromtTooltips) {
                                            // Quote characters are stripped from the token text,
                                            // so "img/a.png" with its quotes shows as img/a.png in
                                            // the tooltip.
                                            e.ToolTipText = this.Editor.Document.GetTokenText(e.HitTestResult.Token).Replace("\"","") + "...<br>" + ImageResources.strPressCtrlMouseToOpenFile + "<br>";
                                        }

                                        return;
                                    }
                                }
                            }
                        }
                    }

                    if (Settings.Default.UseSmartTags) {
                        if (e.HitTestResult.View.Selection != null) {
                            // The pointer must be inside the current selection, so hovering
                            // elsewhere falls through to the span-indicator check.
                            if (e.HitTestResult.View.Selection.Contains(e.HitTestResult.Offset)) {
                                if (e.HitTestResult.View.Selection.Length <= 80) {
                                    // A selection containing a newline gets no smart tag, but the
                                    // return below still skips the span check.
                                    if (!e.HitTestResult.View.SelectedText.Contains("\n")) {
                                        SmartTag lsmartTag = new SmartTag("lookUp", ImageResources.selection_view, ImageResources.strLookUpSelectionOnTheWeb);
                                        // The tag is anchored at the selection's end offset, not
                                        // at the hovered offset, and its "lookUp" key is what
                                        // ShowSmartTagMenu switches on.
                                        this.Editor.IntelliPrompt.SmartTag.Show(e.HitTestResult.View.Selection.EndOffset, lsmartTag);
                                    }

                                    return;
                                }
                            }
                        }
                    }

                    if (e.HitTestResult.Offset != -1) {
                        if (e.HitTestResult.DocumentLine != null) {
                            DocumentLineSpanIndicatorCollection spanIndicators = e.HitTestResult.DocumentLine.SpanIndicators;
                            System.Collections.IEnumerator enumerator = spanIndicators.GetEnumerator();
                            try {
                                while (enumerator.MoveNext()) {
                                    SpanIndicator item = (SpanIndicator) enumerator.Current;
                                    if (item is SmartTagSpanIndicator) {
                                        // The end bound excludes the last character. For a range
                                        // 10..20, offsets 10 through 18 show the tag and 19 does
                                        // not.
                                        if (e.HitTestResult.Offset < item.TextRange.EndOffset - 1) {
                                            if (e.HitTestResult.Offset >= item.TextRange.StartOffset) {
                                                SmartTag smartTag = ((SmartTagSpanIndicator) item).SmartTag;
                                                if (smartTag != null) {
                                                    this.Editor.IntelliPrompt.SmartTag.Show(e.HitTestResult.Offset, smartTag);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            finally {
                                // Releases the enumerator if it is disposable, which is what a
                                // foreach would do.
                                System.IDisposable disposable = enumerator as System.IDisposable;
                                if (disposable != null) {
                                    disposable.Dispose();
                                }
                            }
                        }
                    }
                }
            } catch {
            }
        }

        private void HandleMouseDown(object sender, EditorViewMouseEventArgs e) {
            // All handling, including the triple-click line selection, needs a token under the
            // pointer. A click on a position with no token is left to the editor's default
            // behaviour.
            if (e.HitTestResult.Token != null) {
                if (e.HitTestResult.Token.Key == "URL") {
                    // The modifier test is an exact equality, so Ctrl+Shift or Ctrl+Alt clicks are
                    // not treated as link clicks.
                    if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control) {
                        // Cancelling stops the editor from moving the caret or selecting, so the
                        // link opens without changing the selection.
                        e.Cancel = true;
                        try {
                            // The token text is passed to the shell as is, and any failure is
                            // shown to the user as an error dialog.
                            Process process = System.Diagnostics.Process.Start(this.Editor.Document.GetTokenText(e.HitTestResult.Token));
                        } catch (Exception ex) {
                            Exception exception = ex;
                            DialogResult dialogResult = TaskDialog.MessageBox( (IWin32Window) this.MdiParent, Application.ProductName, exception.Message, string.Empty, eTaskDialogButtons.OK, eSysIcons.Error );
                        }
                    }
                } else if (e.HitTestResult.Token.Key == "String") {
                    if (!this.HasHeaderFooter) {
                        if ((e.HitTestResult.Token as ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken).SemanticParseData != null) {
                            if ((e.HitTestResult.Token as ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicToken).SemanticParseData as string == "RelativeFile") {
                                if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control) {
                                    e.Cancel = true;
                                    string text = this.Editor.Document.GetTokenText(e.HitTestResult.Token);
                                    // The path is resolved against BaseDirectory only if it is not
                                    // found as written. For example, "\img\a.png" becomes
                                    // BaseDirectory + "\img\a.png", and "img/a.png" becomes
                                    // BaseDirectory + "\img/a.png".
                                    if (!File.Exists(text)) {
                                        if (text.StartsWith("\\")) {
                                            text = this.BaseDirectory + text;
                                        } else {
                                            text = this.BaseDirectory + "\\" + text;
                                        }
                                    }

                                    // Slash normalisation happens after the join, so mixed
                                    // separators from the example above are unified before the
                                    // existence check.
                                    text = Helper.CorrectSlashes(text, false);
                                    if (File.Exists(text)) {
                                        // Image files go to the configured external editor, with
                                        // the path quoted so spaces survive. If no editor is
                                        // configured, a command box opens, and choosing its first
                                        // command (result 0) raises ButtonItem008's click.
                                        if (MainForm.IsImageFile(text)) {
                                            if (File.Exists(Settings.Default.ExtAppImageEditor)) {
                                                try {
                                                    Process process = System.Diagnostics.Process.Start(Settings.Default.ExtAppImageEditor, "\"" + text + "\"");
                                                } catch (Exception ex) {
                                                    Exception exception2 = ex;
                                                    DialogResult dialogResult = TaskDialog.MessageBox( (IWin32Window) this.MdiParent, Application.ProductName, exception2.Message, string.Empty, eTaskDialogButtons.OK, eSysIcons.Error );
                                                }
                                            } else if (TaskDialog.ShowCommandBox( (IWin32Window) this.MdiParent, Application.ProductName, ImageResources.strNoExternalImageEditor, ImageResources.strNoExternalImageEditorDescription, ImageResources.strNoExternalImageEditorCommands, true ) == 0) {
                                                (this.MdiParent as MainForm).ButtonItem008.RaiseClick();
                                            }
                                        } else {
                                            // Files that are not images open inside the
                                            // application, or are activated if already open.
                                            SourceEditorForm documentForm = (this.MdiParent as MainForm).ActivateOrOpenDocument(text);
                                        }
                                    } else {
                                        DialogResult dialogResult = TaskDialog.MessageBox( (IWin32Window) this.MdiParent, Application.ProductName, ImageResources.strGenericFileNotFound, string.Format( ImageResources.strFileDoesNotExistDescription, text ), eTaskDialogButtons.OK, eSysIcons.Error );
                                    }
                                }
                            }
                        }
                    }
                }

                // The line is taken from the caret, not from the hit-test offset, and runs from
                // the line's start to its end offset.
                if (e.Clicks == 3) {
                    e.Cancel = true;
                    int ln = this.Editor.Caret.DocumentPosition.Line;
                    TextRange lsel = new TextRange(this.Editor.Document.Lines[ ln ].StartOffset, this.Editor.Document.Lines[ ln ].EndOffset);
                    this.Editor.SelectedView.Selection.SelectRange(lsel);
                }
            }
        }

        private void HandleWordWrapClick(object sender, EventArgs e) {
            // Painting is suspended so that recolouring many lines is drawn once, when painting
            // resumes.
            this.Editor.SuspendPainting();
            // The copyItem check state decides whether lines are coloured by status or have their
            // background colours cleared.
            if (this.copyItem.Checked) {
                this.ColorLinesByStatus();
            } else {
                this.ClearLineBackColors();
            }

            this.Editor.ResumePainting();
            // Gives keyboard focus back to the editor after the toolbar click.
            bool flag = this.Editor.Focus();
        }

        private void HandleTipLinkClick(object sender, IntelliPromptTipLinkClickEventArgs e) {
            // Every open IntelliPrompt popup is closed or cancelled before navigating, so none
            // stays over the editor while help or a browser opens.
            if (this.Editor.IntelliPrompt.MemberList.Visible) {
                this.Editor.IntelliPrompt.MemberList.Abort();
            }

            if (this.Editor.IntelliPrompt.ParameterInfo.Visible) {
                this.Editor.IntelliPrompt.ParameterInfo.Hide();
            }

            if (this.Editor.IntelliPrompt.QuickInfo.Visible) {
                this.Editor.IntelliPrompt.QuickInfo.Hide();
            }

            if (this.Editor.IntelliPrompt.CodeSnippets.IsActive) {
                this.Editor.IntelliPrompt.CodeSnippets.Cancel();
            }

            // Prefixes are stripped by length: "wa/topic" passes "topic" to OpenOnlineHelp, and
            // "waxsl/topic" passes "topic" to ShowOnlineHelp. Any other href opens as a web link.
            if (e.HRef.StartsWith("wa/")) {
                (this.MdiParent as MainForm).OpenOnlineHelp(Settings.Default.OnlineHelpHtml, e.HRef.Remove(0, 3));
            } else if (e.HRef.StartsWith("waxsl/")) {
                (this.MdiParent as MainForm).ShowOnlineHelp(Settings.Default.OnlineHelpHtml, e.HRef.Remove(0, 6));
            } else {
                (this.MdiParent as MainForm).OpenWebLink(e.HRef);
            }
        }

        private void ShowSmartTagMenu(object sender, EventArgs e) {
            // Dispatches on the key of the tag shown during hover. Unknown keys fall through to
            // the Hide at the end.
            string key = this.Editor.IntelliPrompt.SmartTag.ActiveSmartTag.Key;
            switch (key) {
                case "insertColor":
                    try {
                        // An "insertColor" tag carries in its Tag the document range holding the
                        // colour text. That text is parsed to seed the picker.
                        TextRange range = (TextRange) this.Editor.IntelliPrompt.SmartTag.ActiveSmartTag.Tag;
                        Color color = ColorPickerForm2.ParseColor(this.Editor.Document.GetSubstring(range));
                        MainForm form = (this.MdiParent as MainForm);
                        string s = ColorPickerForm2.ShowColorPicker(form.BasePath, form.BasePath + StringTable.ReadString(11063), form, color);
                        // An empty picker result leaves the document unchanged. Otherwise the
                        // colour becomes the main picker's selection, is added to the history, and
                        // replaces the original range.
                        if (s != string.Empty) {
                            form.colorPicker.SelectedColor = ColorPickerForm2.ParseColor(s);
                            ColorPickerForm2.AddToColorHistory(form.colorPicker.SelectedColor);
                            bool flag = this.Editor.Document.ReplaceText((ActiproSoftware.SyntaxEditor.DocumentModificationType) 1, range, s);
                        }
                    }

                    catch {
                    }
                    // Errors while parsing or replacing are swallowed, and the tag is still hidden
                    // below.
                    break;

                case "lookUp":
                    try {
                        OwnerDrawContextMenu contextMenu = new OwnerDrawContextMenu();
                        XmlDocument xmlDocument = new XmlDocument();
                        // Clearing the resolver stops the XML load from resolving external DTDs or
                        // entities.
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(MainForm.ApplicationDirectory + "\\WAEditor_Colors.xml");
                        XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/waColors/Color");
                        if (xmlNodeList != null) {
                            System.Collections.IEnumerator enumerator = xmlNodeList.GetEnumerator();
                            try {
                                while (enumerator.MoveNext()) {
                                    XmlNode node = (XmlNode) enumerator.Current;
                                    // Each Color element becomes one menu item, labelled with its
                                    // trimmed Name attribute and given its inner text. Every
                                    // item's click goes to HandleSelectedTextMenuClick.
                                    OwnerDrawMenuItem ownerDrawMenuItem = new OwnerDrawMenuItem(node.Attributes["Name"].Value.Trim(), -1, new EventHandler(this.HandleSelectedTextMenuClick), Shortcut.None, node.InnerText);
                                    int index = contextMenu.MenuItems.Add(ownerDrawMenuItem);
                                }
                            }
                            finally {
                                System.IDisposable disposable = enumerator as System.IDisposable;
                                if (disposable != null) {
                                    disposable.Dispose();
                                }
                            }
                        }

                        // The menu opens at a point derived from the smart tag's lower-left
                        // corner.
                        contextMenu.Show(this.Editor, this.Editor.PointToClient(new Point(this.Editor.IntelliPrompt.SmartTag.Bounds.Left, this.Editor.IntelliPrompt.SmartTag.Bounds.Bottom)));
                    }

                    catch {
                    }
                    break;
            }

            // The tag is hidden after every key, including when an action failed or the key was
            // unknown.
            this.Editor.IntelliPrompt.SmartTag.Hide();
        }

        private void HandleSelectedTextMenuClick(object sender, EventArgs e) {
            // The selected text is put into the status message before the lookup, and the same
            // sender, the clicked menu item, is passed on to MainForm.
            MainForm.StatusMessage = this.Editor.SelectedView.SelectedText;
            (this.MdiParent as MainForm).LookUpSelectedText(sender, e);
        }

        private void CopySelectedRows(object sender, EventArgs e) {
            // Returns without touching the clipboard when nothing is selected.
            // UpdateCopyButtonState keeps the copy button disabled in the same case.
            if (this.ResultsList.SelectedItems.Count > 0) {
                string text = string.Empty;
                System.Collections.IEnumerator enumerator = this.ResultsList.Items.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        ListViewItem listViewItem = (ListViewItem) enumerator.Current;
                        if (listViewItem.Selected) {
                            // Rows are collected in list order from column index 3, one per line.
                            // For example, selected rows "a" and "b" give "a\nb\n".
                            text = text + listViewItem.SubItems[3].Text + "\n";
                        }
                    }
                }

                finally {
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null) {
                        disposable.Dispose();
                    }
                }

                // Trim drops the trailing newline, so the example above is copied as "a\nb".
                Clipboard.SetText(text.Trim());
            }
        }

        private void UpdateCopyButtonState(object sender, EventArgs e) {
            // Runs on selection changes, so the button reflects the guard in CopySelectedRows.
            this.copyButton.Enabled = this.ResultsList.SelectedItems.Count > 0;
        }
    }
}
