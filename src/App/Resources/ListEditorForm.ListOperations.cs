/*
 * Backs the list-editing dialog. Four list boxes (elementValues, idList, classList, complexValues)
 * each get add, remove and move handlers, and complexNameBox collects text for the fourth list.
 * The add handlers split the companion text box on spaces and add each token, with a prefix from
 * the string table for the id and class lists. When that box is empty they copy the selected
 * entries of a source list instead, and both paths skip values already present. Every handler
 * wraps its work in try/catch, passes the exception and its locals to ErrorReporter, then rethrows
 * with `throw;` so the original stack trace is kept.
 */
using System;
using System.Drawing;
using App.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace App.Resources
{
    public partial class ListEditorForm : OfficeForm
    {
        /// <summary>
        /// Removes every selected item from the given list box. Nothing changes when there is no
        /// selection.
        /// </summary>
        private void RemoveSelectedItems(ListBox listBox)
        {
            ListBox.SelectedIndexCollection selectedIndices = default;
            int index = default;
            try
            {
                if (listBox.SelectedItems.Count > 0)
                {
                    // BeginUpdate holds off redrawing until EndUpdate, so removing several items
                    // repaints the list once instead of once per item.
                    listBox.BeginUpdate();
                    // SelectedIndices is read from the list itself, and the loop walks indices
                    // from the top down. That way each removal only shifts items above the current
                    // index. For example, with 5 items and 1 and 3 selected, index 3 goes first
                    // and index 1 still names the same item afterwards.
                    selectedIndices = listBox.SelectedIndices;
                    index = listBox.Items.Count;
                    // The loop starts at Items.Count, which is one past the last item. Contains is
                    // false for it, so the first pass removes nothing.
                    for (; index >= 0; index--)
                    {
                        if (selectedIndices.Contains(index))
                        {
                            listBox.Items.RemoveAt(index);
                        }
                    }
                    listBox.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, listBox, selectedIndices, index);
                throw;
            }
        }

        /// <summary>
        /// Adds entries to elementValues, either from the space-separated tokens typed in
        /// elementNameBox or, when that box is empty, from the selection in elementList.
        /// </summary>
        private void AddTokensToList(object sender, EventArgs args)
        {
            string[] tokens = default;
            string token = default;
            bool found = default;
            string existing = default, selected = default;
            bool selectedFound = default;
            string existingItem = default;
            try
            {
                // Typed text takes precedence. The selection branch runs only when the text box is
                // empty.
                if (this.elementNameBox.Text != string.Empty)
                {
                    // RemoveEmptyEntries drops the gaps left by repeated spaces. For example, "a
                    // b a" yields ["a", "b", "a"].
                    tokens = this.elementNameBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string part in tokens)
                    {
                        token = part;
                        found = false;
                        foreach (string item in this.elementValues.Items)
                        {
                            existing = item;
                            // The trimmed token is compared by exact, case-sensitive string
                            // equality. The scan goes through the whole list even after a match.
                            if (existing == token.Trim())
                            {
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            // Each token is added before the next one is checked, so a repeat
                            // within the same input is caught. In "a b a", the second "a" finds
                            // the first one and is skipped.
                            this.elementValues.Items.Add(token.Trim());
                        }
                    }
                    // The box is cleared only after all tokens are handled. This also means the
                    // next click falls through to the selection branch.
                    this.elementNameBox.Text = string.Empty;
                }
                else if (this.elementList.SelectedItems.Count > 0)
                {
                    // Selected entries are copied as they are, without trimming, and are skipped
                    // if an equal string is already present.
                    foreach (string selectedEntry in this.elementList.SelectedItems)
                    {
                        selected = selectedEntry;
                        selectedFound = false;
                        foreach (string item in this.elementValues.Items)
                        {
                            existingItem = item;
                            if (existingItem == selected)
                            {
                                selectedFound = true;
                            }
                        }
                        if (!selectedFound)
                        {
                            this.elementValues.Items.Add(selected);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithLocals(ex, this, sender, args, tokens, token, found, existing, selected, selectedFound, existingItem);
                throw;
            }
        }

        /// <summary>
        /// Sets the background of the dialog's eight panels to one border color taken from the
        /// current global renderer's color table.
        /// </summary>
        private void ApplyPanelColors(object sender, EventArgs args)
        {
            Office2007Renderer renderer = default;
            Office2007ColorTable colorTable = default;
            try
            {
                // GlobalManager.Renderer must be an Office2007Renderer. Otherwise the `as` cast
                // yields null, and the next line throws into the report-and-rethrow path.
                renderer = GlobalManager.Renderer as Office2007Renderer;
                colorTable = renderer.ColorTable;
                // The color table class is looked up by a name read from string table entry 13930.
                // Only its BorderColor is used.
                Color borderColor = colorTable.GetClass(StringTable.ReadString(13930)).BorderColor;
                this.complexOptionsPanel.BackColor = borderColor;
                // The chained assignment gives these seven panels the same color set on
                // complexOptionsPanel just above.
                this.elementPanel.BackColor = this.idPanel.BackColor = this.classPanel.BackColor = this.complexPanel.BackColor = this.classPanelHost.BackColor = this.classOptionsPanel.BackColor = this.complexItemsPanel.BackColor = borderColor;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithDetails(ex, this, sender, args, renderer, colorTable);
                throw;
            }
        }

        /// <summary>
        /// This handler and the ones after it are thin wrappers. Each passes one list to
        /// RemoveSelectedItems, MoveSelectedUp or MoveSelectedDown. Here the list is elementValues.
        /// </summary>
        private void RemoveSelectedFromMainList(object sender, EventArgs args)
        {
            try
            {
                this.RemoveSelectedItems(this.elementValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// In every list's handlers, the "Operation" names call MoveSelectedUp and the
        /// "AltOperation" names call MoveSelectedDown.
        /// </summary>
        private void ApplyOperationToMainList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedUp(this.elementValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void ApplyAltOperationToMainList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedDown(this.elementValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// The "SecondList" handlers act on idList.
        /// </summary>
        private void ApplyOperationToSecondList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedUp(this.idList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void ApplyAltOperationToSecondList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedDown(this.idList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void RemoveSelectedFromSecondList(object sender, EventArgs args)
        {
            try
            {
                this.RemoveSelectedItems(this.idList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Works like AddTokensToList but targets idList, fills from idValues, and makes sure each
        /// typed token starts with the prefix read from string table entry 8877.
        /// </summary>
        private void AddPrefixedTokensToSecondList(object sender, EventArgs args)
        {
            string[] tokens = default;
            string token = default;
            bool found = default;
            string candidate = default, existing = default, selected = default;
            bool selectedFound = default;
            string existingItem = default;
            try
            {
                if (this.idNameBox.Text != string.Empty)
                {
                    tokens = this.idNameBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string part in tokens)
                    {
                        token = part;
                        found = false;
                        candidate = token;
                        // The prefix is added only when missing. Writing the prefix as P, the
                        // token "x" becomes "Px" and "Px" stays "Px", so typing either gives one
                        // entry.
                        if (!candidate.StartsWith(StringTable.ReadString(8877)))
                        {
                            candidate = StringTable.ReadString(8877) + candidate;
                        }
                        foreach (string item in this.idList.Items)
                        {
                            existing = item;
                            // Duplicates are judged on the prefixed, trimmed candidate, which is
                            // the same form that gets stored.
                            if (existing == candidate.Trim())
                            {
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            this.idList.Items.Add(candidate.Trim());
                        }
                    }
                    this.idNameBox.Text = string.Empty;
                }
                else if (this.idValues.SelectedItems.Count > 0)
                {
                    // Entries copied from the idValues selection are added as they are, with no
                    // prefix check.
                    foreach (string selectedEntry in this.idValues.SelectedItems)
                    {
                        selected = selectedEntry;
                        selectedFound = false;
                        foreach (string item in this.idList.Items)
                        {
                            existingItem = item;
                            if (existingItem == selected)
                            {
                                selectedFound = true;
                            }
                        }
                        if (!selectedFound)
                        {
                            this.idList.Items.Add(selected);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ReportErrorWithArray receives the same locals as the other handlers, packed into
                // one object array.
                ErrorReporter.ReportErrorWithArray(ex, new object[] { this, sender, args, tokens, token, found, candidate, existing, selected, selectedFound, existingItem });
                throw;
            }
        }

        /// <summary>
        /// The "ThirdList" handlers act on classList.
        /// </summary>
        private void RemoveSelectedFromThirdList(object sender, EventArgs args)
        {
            try
            {
                this.RemoveSelectedItems(this.classList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void ApplyAltOperationToThirdList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedDown(this.classList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void ApplyOperationToThirdList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedUp(this.classList);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Same flow as AddPrefixedTokensToSecondList, but with string table entry 8880 as the
        /// prefix, classNameBox as input, classValues as the selection source and classList as the
        /// target.
        /// </summary>
        private void AddPrefixedTokensToThirdList(object sender, EventArgs args)
        {
            string[] tokens = default;
            string token = default;
            bool found = default;
            string candidate = default, existing = default, selected = default;
            bool selectedFound = default;
            string existingItem = default;
            try
            {
                if (this.classNameBox.Text != string.Empty)
                {
                    tokens = this.classNameBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string part in tokens)
                    {
                        token = part;
                        found = false;
                        candidate = token;
                        if (!candidate.StartsWith(StringTable.ReadString(8880)))
                        {
                            candidate = StringTable.ReadString(8880) + candidate;
                        }
                        foreach (string item in this.classList.Items)
                        {
                            existing = item;
                            if (existing == candidate.Trim())
                            {
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            this.classList.Items.Add(candidate.Trim());
                        }
                    }
                    this.classNameBox.Text = string.Empty;
                }
                else if (this.classValues.SelectedItems.Count > 0)
                {
                    foreach (string selectedEntry in this.classValues.SelectedItems)
                    {
                        selected = selectedEntry;
                        selectedFound = false;
                        foreach (string item in this.classList.Items)
                        {
                            existingItem = item;
                            if (existingItem == selected)
                            {
                                selectedFound = true;
                            }
                        }
                        if (!selectedFound)
                        {
                            this.classList.Items.Add(selected);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportErrorWithArray(ex, new object[] { this, sender, args, tokens, token, found, candidate, existing, selected, selectedFound, existingItem });
                throw;
            }
        }

        /// <summary>
        /// The "FourthList" handlers act on complexValues.
        /// </summary>
        private void ApplyOperationToFourthList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedUp(this.complexValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void ApplyAltOperationToFourthList(object sender, EventArgs args)
        {
            try
            {
                this.MoveSelectedDown(this.complexValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        private void RemoveSelectedFromFourthList(object sender, EventArgs args)
        {
            try
            {
                this.RemoveSelectedItems(this.complexValues);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Appends the suffix from string table entry 8695 to complexNameBox, but only when the
        /// text is not empty and does not already end with it. A repeat click therefore changes
        /// nothing, e.g. "ab" becomes "abS" once and then stays "abS".
        /// </summary>
        private void AppendSuffixIfMissing(object sender, EventArgs args)
        {
            try
            {
                if (!this.complexNameBox.Text.EndsWith(StringTable.ReadString(8695)))
                {
                    if (this.complexNameBox.Text != string.Empty)
                    {
                        this.complexNameBox.Text += StringTable.ReadString(8695);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Same rule as AppendSuffixIfMissing, using string table entry 26057.
        /// </summary>
        private void AppendSecondSuffixIfMissing(object sender, EventArgs args)
        {
            try
            {
                if (!this.complexNameBox.Text.EndsWith(StringTable.ReadString(26057)))
                {
                    if (this.complexNameBox.Text != string.Empty)
                    {
                        this.complexNameBox.Text += StringTable.ReadString(26057);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Same rule as AppendSuffixIfMissing, using string table entry 9340.
        /// </summary>
        private void AppendThirdSuffixIfMissing(object sender, EventArgs args)
        {
            try
            {
                if (!this.complexNameBox.Text.EndsWith(StringTable.ReadString(9340)))
                {
                    if (this.complexNameBox.Text != string.Empty)
                    {
                        this.complexNameBox.Text += StringTable.ReadString(9340);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Same rule as AppendSuffixIfMissing, using string table entry 36571.
        /// </summary>
        private void AppendFourthSuffixIfMissing(object sender, EventArgs args)
        {
            try
            {
                if (!this.complexNameBox.Text.EndsWith(StringTable.ReadString(36571)))
                {
                    if (this.complexNameBox.Text != string.Empty)
                    {
                        this.complexNameBox.Text += StringTable.ReadString(36571);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// The appended text comes from the clicked control, so the sender must be a ButtonItem.
        /// Any other sender makes the `as` cast null, and reading .Text throws.
        /// </summary>
        private void AppendButtonTextIfMissing(object sender, EventArgs args)
        {
            try
            {
                if (!this.complexNameBox.Text.EndsWith((sender as ButtonItem).Text))
                {
                    if (this.complexNameBox.Text != string.Empty)
                    {
                        this.complexNameBox.Text += (sender as ButtonItem).Text;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Recomputes which buttons can be used from the current contents of complexNameBox.
        /// </summary>
        private void UpdateButtonsEnabledState(object sender, EventArgs args)
        {
            try
            {
                // Only the text box side is lower-cased. The comparison therefore ignores the case
                // of the typed text but uses string table entry 36574 exactly as stored.
                this.clearButton.Enabled = this.complexNameBox.Text.ToLower().EndsWith(StringTable.ReadString(36574));
                // Browse and apply share one state: enabled exactly when the text is not empty.
                this.browseButton.Enabled = this.applyButton.Enabled = this.complexNameBox.Text != string.Empty;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// Adds the complexNameBox text to complexValues unless an identical string is already
        /// there. The comparison is exact and the text is not trimmed.
        /// </summary>
        private void AddInputTextToFourthListIfAbsent(object sender, EventArgs args)
        {
            string existing = default;
            try
            {
                foreach (string item in this.complexValues.Items)
                {
                    existing = item;
                    if (existing == this.complexNameBox.Text)
                    {
                        // The first exact match returns early, so the list is left unchanged.
                        return;
                    }
                }
                this.complexValues.Items.Add(this.complexNameBox.Text);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, args, existing);
                throw;
            }
        }

        /// <summary>
        /// Empties complexNameBox. The other handlers rebuild their state from that text on later
        /// events.
        /// </summary>
        private void ClearInputText(object sender, EventArgs args)
        {
            try
            {
                this.complexNameBox.Text = string.Empty;
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected. Otherwise the selected item is cast to
        /// string, passed through ApplyCase with true, and appended to the end of the input.
        /// </summary>
        private void AppendSelectedItemToInput(object sender, EventArgs args)
        {
            try
            {
                if (this.complexList.SelectedIndex > -1)
                {
                    this.complexNameBox.Text += this.ApplyCase((string)this.complexList.SelectedItem, true);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, args);
                throw;
            }
        }

        /// <summary>
        /// When the sending ListBox has a selection, PerformClick raises moveDownButton's Click
        /// event as if the user pressed it, so whatever handler is attached to that button runs.
        /// The sender must be a ListBox, or the null from the cast throws.
        /// </summary>
        private void ClickPopupOnListSelection(object sender, EventArgs args)
        {
            ListBox listBox = default;
            try
            {
                listBox = sender as ListBox;
                if (listBox.SelectedItem != null)
                {
                    this.moveDownButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, args, listBox);
                throw;
            }
        }

        /// <summary>
        /// Same as ClickPopupOnListSelection, but clicks moveDownIdButton.
        /// </summary>
        private void ClickSecondPopupOnListSelection(object sender, EventArgs args)
        {
            ListBox listBox = default;
            try
            {
                listBox = sender as ListBox;
                if (listBox.SelectedItem != null)
                {
                    this.moveDownIdButton.PerformClick();
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, args, listBox);
                throw;
            }
        }
    }
}
