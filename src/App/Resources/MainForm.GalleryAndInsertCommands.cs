/*
 * Handles ribbon commands that insert text into the active source editor. Symbol gallery clicks
 * insert an entity or a raw character, tag buttons insert snippets, surround the selection or wrap
 * it in tags, and the region command brackets the selection with language-specific markers. Each
 * insert handler first checks that the active child is a SourceEditorForm and returns silently
 * otherwise, then acts on Editor.SelectedView. Tag button clicks also move the clicked item to the
 * front of RecentGallery, which can be cleared, and the two Rebuild methods rewrite gallery
 * captions from each item's integer Tag and refill the shared accessKeys array. Every handler
 * reports an exception through ErrorReporter with its local state and then rethrows it.
 */
using System;



using System.IO;

using System.Runtime.InteropServices;

using System.Windows.Forms;



using ActiproSoftware.Shared;

using ActiproSoftware.SyntaxEditor;



using DevComponents.DotNetBar;



using branolix.Common.Gui;

using branolix.LicenseManager;

using branolix.Webarchitect.Properties;




using System.Web;



using branolix.Common;



namespace App.Resources

{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm

    {

        #region Changed Events

        /// <summary>
        /// The sender must be a symbol gallery ButtonItem whose Tag holds a character code. The
        /// handler scrolls the gallery to the matching item, then a left click inserts an entity
        /// and a right click inserts the character itself, replacing the current selection. Other
        /// mouse buttons insert nothing.
        /// </summary>
        private void GalleryItemClick(object sender, MouseEventArgs e)

        {

            // Holds the gallery item last visited by the loop, so the error report can show how
            // far the scan got.
            ButtonItem _item = null;

            try

            {

                if (!IsActiveChildOfType(typeof(SourceEditorForm)))

                {

                    return;

                }



                // Select Gallery Item

                foreach (ButtonItem bi in gallery.SubItems)

                {

                    _item = bi;

                    // The loop visits every item with no break, so each item whose Text equals the
                    // sender's Text is brought into view.
                    if (bi.Text == (sender as ButtonItem).Text)

                    {

                        gallery.EnsureVisible(bi);

                    }

                }



                // Insert Text

                if (e.Button == MouseButtons.Left)

                {

                    // Left click inserts an entity: the numeric form from Tag when ButtonItem009
                    // is checked, for example Tag 169 gives "&#169;", otherwise the named form
                    // from Description.
                    if (ButtonItem009.Checked == true)

                    {

                        Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, @"&#" + (sender as ButtonItem).Tag.ToString() + @";");

                    }

                    else

                    {

                        Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, @"&" + (sender as ButtonItem).Description + @";");

                    }

                }

                else if (e.Button == MouseButtons.Right)

                {

                    // A right click inserts the raw character for the Tag code; for example, Tag
                    // 65 inserts "A". Code 160 (no-break space) is inserted as the entity "&nbsp;"
                    // instead of the raw character.
                    if (Convert.ToInt64((sender as ButtonItem).Tag) != 160)

                    {

                        Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, ((char)Convert.ToInt64((sender as ButtonItem).Tag)).ToString());

                    }

                    else

                    {

                        Editor.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, "&nbsp;");

                    }

                }

            }

            catch (Exception ex)

            {

                // Shows the exception with the sender, the event args and the last loop item, then
                // rethrows with the bare throw so the original stack trace is kept.
                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _item);

                throw;

            }

        }



        /// <summary>
        /// Moves or copies a tag item to the front of RecentGallery, matching entries by the
        /// ReportRecord Key in both Tags. An item whose parent is already RecentGallery is left
        /// alone, so clicking a recent entry does not reorder the list.
        /// </summary>
        private void UpdateRecentList(ButtonItem item)

        {

            int _index = -1;

            int i = 0;

            ButtonItem _item = null;

            try

            {

                _index = -1;



                // Add item to the recently used items

                if (RecentGallery != item.Parent)

                {

                    // Scans every entry; if several entries share the key, the last matching index
                    // wins.
                    for (i = 0; i < RecentGallery.SubItems.Count; i++)

                    {

                        if (((ReportRecord)RecentGallery.SubItems[i].Tag).Key == ((ReportRecord)item.Tag).Key)

                        {

                            _index = i;

                        }

                    }



                    // For a known key, the existing entry is removed and reinserted at index 0.
                    // For example, keys [A,B,C] become [C,A,B] when C is clicked, and the count
                    // stays the same.
                    if (_index > -1)

                    {

                        _item = RecentGallery.SubItems[_index] as ButtonItem;

                        RecentGallery.SubItems.RemoveAt(_index);

                        RecentGallery.SubItems.Add(_item, 0);

                    }

                    else

                    {

                        // For a new key, a list holding exactly ten entries drops its last one
                        // (index 9) first, so a full list stays at ten. A copy is inserted, which
                        // leaves the original item in its own container.
                        if (RecentGallery.SubItems.Count == 10)

                        {

                            RecentGallery.SubItems.RemoveAt(9);

                        }

                        RecentGallery.SubItems.Add(item.Copy(), 0);

                    }



                    // The ribbon layout is recalculated and the host is laid out again so the
                    // changed gallery contents are shown.
                    MainRibbonBar.RecalcLayout();

                    RibbonHost.PerformLayout();

                }

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, item, _index, i, _item);

                throw;

            }

        }



        /// <summary>
        /// Picks region start and end markers by the language of the token at the caret, asks for a
        /// region name, then surrounds the selection with the markers. A language outside both
        /// groups leaves both markers empty, so nothing is inserted.
        /// </summary>
        private void InsertRegion(object sender, System.EventArgs e)

        {

            string _languageKey = null;

            string _starttag = null;

            string _endtag = null;

            string _regionName = null;

            try

            {

                // Check if a source editor is active

                if (!IsActiveChildOfType(typeof(SourceEditorForm)))

                {

                    return;

                }



                // Uses the token at the caret offset, so the markers follow the language of the
                // text under the caret, not the document as a whole.
                _languageKey = Editor.Document.Tokens.GetTokenAtOffset(Editor.Caret.Offset).Language.Key;

                _starttag = String.Empty;

                _endtag = String.Empty;



                if (_languageKey == StringTable.ReadString(126220) ||

                    _languageKey == StringTable.ReadString(11278) ||

                    _languageKey == StringTable.ReadString(126196))

                {

                    _starttag = StringTable.ReadString(215043);

                    _endtag = StringTable.ReadString(215074);

                }

                else if (_languageKey == StringTable.ReadString(125676) ||

                    _languageKey == StringTable.ReadString(126264))

                {

                    _starttag = StringTable.ReadString(215107);

                    _endtag = StringTable.ReadString(215144);

                }



                // Both markers are non-empty only when one of the five listed language keys
                // matched.
                if (_starttag != String.Empty && _endtag != String.Empty)

                {

                    _regionName = ImageResources.strNewRegion;

                    // Cancelling the dialog skips the insertion. _regionName starts as the default
                    // name and receives the user's entry through ref.
                    if (branolix.Common.Gui.InputDialog.ShowDialog(this, ImageResources.strRegionName + ":", String.Format(ImageResources.strInsertRegionCommentForLanguage, _languageKey), ref _regionName))

                    {

                        // The placeholder "#REGION" in the start marker is replaced by the entered
                        // name; for example, a name of Init turns "#REGION" into "Init".
                        _starttag = _starttag.Replace("#REGION", _regionName);

                        // The same table string is added after the start marker and before the end
                        // marker, and the result of the insertion is not checked.
                        Boolean _success = Editor.SelectedView.InsertSurroundingText(_starttag + StringTable.ReadString(8965), StringTable.ReadString(8965) + _endtag);

                    }

                }

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _languageKey, _starttag, _endtag, _regionName);

                throw;

            }

        }



        private void InsertTagItemClick(object sender, System.EventArgs e)

        {

            ReportRecord _token = null;

            string _insert = null;

            string _begin = null;

            string _end = null;

            bool _lineEndOnlyEnd = false;

            string _diaName = null;



            try

            {

                // Check if a source editor is active

                if (!IsActiveChildOfType(typeof(SourceEditorForm)))

                {

                    return;

                }



                // Add item to the recently used items

                UpdateRecentList(sender as ButtonItem);



                // The item has already gone into the recent list by this point, so web links and
                // commands are recorded as recently used too.
                _token = (ReportRecord)(sender as ButtonItem).Tag;



                if (_token.Label != String.Empty)

                {

                    if (_token.Label.StartsWith("http://"))

                    {

                        // The Label is used as a format string whose {0} receives the application
                        // id, followed by "&lang=" and the value from Helper.GetLanguage(true).
                        _insert = String.Format(_token.Label, License.ApplicationId + "&lang=" + branolix.Common.Helper.GetLanguage(true));

                        // With OpenWebLinksInternal set, the page opens in an internal window with
                        // scroll-to-bottom enabled; otherwise it opens through Helper.OpenWebPage.
                        if (Settings.Default.OpenWebLinksInternal == true)

                        {

                            OpenWebPage(_insert).ScrollToBottomEnabled = true;

                            return;

                        }



                        branolix.Common.Helper.OpenWebPage(_insert);

                        return;

                    }



                    // With UseHtmlWizards off, a non-link Label falls through, so Path and
                    // Description take priority. The Label then runs as a command at the end only
                    // when both are empty.
                    if (Settings.Default.UseHtmlWizards == true)

                    {

                        ExecuteCommand2(_token.Label);

                        return;

                    }

                }



                if (_token.Path != String.Empty)

                {

                    // A Path without the table separator is inserted whole at the selection start,
                    // reindented by IndentLines, and the selection is not replaced. With the
                    // separator, the text before its first occurrence goes before the selection
                    // and the text between the first and any second occurrence goes after it.
                    if (_token.Path.Contains(StringTable.ReadString(20269)) == false)

                    {

                        bool _success = Editor.Document.InsertText(DocumentModificationType.Custom, Editor.SelectedView.Selection.StartOffset, ActiveDocument.IndentLines(_token.Path));

                        return;

                    }



                    _begin = _token.Path.Split(new string[1] { StringTable.ReadString(20269) }, StringSplitOptions.None)[0];

                    _end = _token.Path.Split(new string[1] { StringTable.ReadString(20269) }, StringSplitOptions.None)[1];

                    Editor.SelectedView.InsertSurroundingText(DocumentModificationType.Custom, _begin, _end, true);

                    return;

                }



                if (_token.Description != String.Empty)

                {

                    // _lineEndOnlyEnd is true only when ActiveDocument.CaseMode is Phase.Two. It
                    // is passed to WrapSelectionWithTags together with the UpperCaseHtmlTags
                    // setting and the record's Priority.
                    _lineEndOnlyEnd = ActiveDocument.CaseMode == Phase.Two;



                    _diaName = String.Empty;



                    // An empty Alias is passed on as an empty string, not as null.
                    if (_token.Alias != String.Empty)

                    {

                        _diaName = _token.Alias;

                    }



                    ActiveDocument.WrapSelectionWithTags(_token.Description, _diaName, _token.Priority, _lineEndOnlyEnd, Settings.Default.UpperCaseHtmlTags, Editor.SelectedView);

                    return;

                }



                if (_token.Label != String.Empty)

                {

                    ExecuteCommand2(_token.Label);

                }

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _token, _insert, _begin, _end, _lineEndOnlyEnd, _diaName);

                throw;

            }

        }



        /// <summary>
        /// On a right click, collapses the parent popup of the clicked item and opens the online
        /// help page for the Key of its ReportRecord. Other mouse buttons are ignored.
        /// </summary>
        private void HelpOnRightClick(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            try

            {

                // Open Control HTML In Browser

                if (e.Button == System.Windows.Forms.MouseButtons.Right)

                {

                    // Hide Popup Menu

                    (sender as ButtonItem).Parent.Expanded = false;



                    OpenOnlineHelp(Settings.Default.OnlineHelpHtml, ((sender as ButtonItem).Tag as ReportRecord).Key);



                }

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e);

                throw;

            }

        }



        #endregion



        #region Click Events



        /// <summary>
        /// Empties RecentGallery and lays out the ribbon again, in the same way UpdateRecentList
        /// does after it changes the list.
        /// </summary>
        private void ClearRecentItems(object sender, EventArgs e)

        {

            try

            {

                RecentGallery.SubItems.Clear();

                MainRibbonBar.RecalcLayout();

                RibbonHost.PerformLayout();

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e);

                throw;

            }

        }



        /// <summary>
        /// Passes the inverse of the side panel's current visibility, so each click flips it.
        /// </summary>
        private void ToggleSidePanel(object sender, System.Windows.Forms.MouseEventArgs e)

        {

            try

            {

                SelectItemAndFocus(!SidePanelItem.Visible);

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e);

                throw;

            }

        }



        /// <summary>
        /// Shows the options dialog modally. Only an OK result rebuilds the user tags, using
        /// ReloadButton, and the dialog is disposed after it closes normally.
        /// </summary>
        private void OpenOptionsDialog(object sender, System.EventArgs e)

        {

            OptionsDialog _favC = null;

            try

            {

                _favC = new OptionsDialog();

                if (_favC.ShowDialog() == DialogResult.OK)

                {

                    RebuildUserTags(ReloadButton);

                }

                _favC.Dispose();

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _favC);

                throw;

            }

        }



        #endregion



        #region Key Events



        /// <summary>
        /// Splits the button's Text at the first " - " into start and end text; for example,
        /// "&lt;b&gt; - &lt;/b&gt;" gives "&lt;b&gt;" and "&lt;/b&gt;". Without " - ", the whole
        /// text goes before the selection and nothing after it.
        /// </summary>
        private void InsertSurroundingItemText(object sender, System.EventArgs e)

        {



            string _text = null;

            string _starttag = null;

            string _endtag = null;





            try

            {

                if (!IsActiveChildOfType(typeof(SourceEditorForm)))

                {

                    return;

                }



                _text = (sender as ButtonItem).Text;

                _endtag = string.Empty;



                if (_text.Contains(" - ") == true)

                {

                    _starttag = _text.Substring(0, _text.IndexOf(" - "));

                    _endtag = _text.Substring(_text.IndexOf(" - ") + 3);

                }

                else

                {

                    _starttag = _text;

                }



                // Insert Into SyntaxEditor

                bool _success = Editor.SelectedView.InsertSurroundingText(DocumentModificationType.Custom, _starttag, _endtag, true);

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _text, _starttag, _endtag);

                throw;

            }

        }

        #endregion



        #region Gallery Methods



        /// <summary>
        /// Sets each gallery item's caption from the character in its integer Tag, wrapped in table
        /// strings, with two specific values HTML-encoded. Items whose text contains a no-break
        /// space, '&lt;', '&gt;', '"' or '&amp;' get a different prefix and are left out of
        /// accessKeys. The array is sized at the item count minus four and holds the codes of the
        /// remaining items in gallery order.
        /// </summary>
        private void RebuildSymbolGallery(object sender, System.EventArgs e)

        {

            int _index = 0;

            ButtonItem _item = null;

            try

            {

                // accessKeys is replaced on each rebuild, so keys from any earlier rebuild are
                // discarded.
                accessKeys = new char[gallery.SubItems.Count - 4];

                _index = 0;



                foreach (ButtonItem bi in gallery.SubItems)

                {

                    _item = bi;

                    _item.Text = ((char)(int)_item.Tag).ToString();

                    // Code 160 (no-break space) gets a table string as its caption before the
                    // ReplaceHidden step.
                    if (_item.Text[0] == 160)

                    {

                        _item.Text = StringTable.ReadString(201737);

                    }

                    _item.Text = _item.Text.ReplaceHidden(StringTable.ReadString(10474), StringTable.ReadString(212347));



                    // The special-character test runs on the caption after the substitutions
                    // above, not on the raw Tag character.
                    if (_item.Text.IndexOfAny(new char[] { '\u00A0', '<', '>', '"', '&' }) > -1)

                    {

                        if (_item.Text == StringTable.ReadString(21557) || _item.Text == StringTable.ReadString(9340))

                        {

                            _item.Text = StringTable.ReadString(215183) + HttpUtility.HtmlEncode(_item.Text) + StringTable.ReadString(52851);

                        }

                        else

                        {

                            _item.Text = StringTable.ReadString(215183) + _item.Text + StringTable.ReadString(52851);

                        }

                    }

                    else

                    {

                        if (_item.Text == StringTable.ReadString(21557) || _item.Text == StringTable.ReadString(9340))

                        {

                            _item.Text = StringTable.ReadString(215240) + HttpUtility.HtmlEncode(_item.Text) + StringTable.ReadString(52851);

                        }

                        else

                        {

                            _item.Text = StringTable.ReadString(215240) + _item.Text + StringTable.ReadString(52851);

                        }

                        accessKeys[_index] = (char)(int)_item.Tag;

                        _index++;

                    }

                }



                gallery.Refresh();

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _index, _item);

                throw;

            }

        }



        /// <summary>
        /// Rewrites captions in the same way as RebuildSymbolGallery but without the
        /// special-character branch. Every item gets the same prefix and every code is recorded, so
        /// accessKeys ends with one entry per gallery item, in gallery order.
        /// </summary>
        private void RebuildAllSymbolGallery(object sender, System.EventArgs e)

        {

            int _index = 0;

            ButtonItem _item = null;

            try

            {

                accessKeys = new char[gallery.SubItems.Count];

                _index = 0;



                foreach (ButtonItem bi in gallery.SubItems)

                {

                    _item = bi;

                    _item.Text = ((char)(int)_item.Tag).ToString();

                    if (_item.Text[0] == 160)

                    {

                        _item.Text = StringTable.ReadString(201737);

                    }

                    _item.Text = _item.Text.ReplaceHidden(StringTable.ReadString(10474), StringTable.ReadString(212347));



                    if (_item.Text == StringTable.ReadString(21557) || _item.Text == StringTable.ReadString(9340))

                    {

                        _item.Text = StringTable.ReadString(215240) + HttpUtility.HtmlEncode(_item.Text) + StringTable.ReadString(52851);

                    }

                    else

                    {

                        _item.Text = StringTable.ReadString(215240) + _item.Text + StringTable.ReadString(52851);

                    }

                    accessKeys[_index] = (char)(int)_item.Tag;

                    _index++;

                }



                gallery.Refresh();

            }

            catch (Exception ex)

            {

                ErrorReporter.ShowExceptionMessageBox(ex, this, sender, e, _index, _item);

                throw;

            }

        }



        #endregion

    }
}
