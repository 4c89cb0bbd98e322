/*
 * Moves values between the settings dialog's controls and the application's persisted settings,
 * and converts the settings' file-extension and external-application strings to and from
 * structured form. PopulateControls fills the combos, list and checkboxes from the stored
 * settings, and SaveSettings writes the user's selections back. The two depend on shared combo
 * helpers, which keep enum values or keys in each ComboItem's Tag and display text in its Text.
 * Syntax-scheme entries are strings with a name before the first ':' and a payload after it. The
 * static helpers read, look up or replace those entries in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.Editors;
using branolix.Common.Gui;
using branolix.Webarchitect;
using Properties = branolix.Webarchitect.Properties;

namespace App.Resources
{
    public partial class DictionarySettingsControl : UserControl
    {
        /// <summary>
        /// Scans every scheme entry for an extension that, after a string-table prefix, matches the
        /// whole file name, ignoring case. The first match returns true. sslSyntax is changed only
        /// if the entry's scheme name equals one of the enum names tested below, and is otherwise
        /// left as the caller passed it.
        /// </summary>
        public static bool TryGetSyntaxLanguage(string csFileName, ref SupportedSyntaxLanguage sslSyntax)
        {
            string strSyntaxFileExtScheme;
            string strSyntaxFileSchemeName;
            string[] arrFileExts;

            // Each entry must contain ':'. For an entry without one, IndexOf returns -1 and Remove
            // throws ArgumentOutOfRangeException.
            foreach (string strSetting in Properties.Settings.Default.FileExtSyntaxSchemes)
            {
                strSyntaxFileExtScheme = strSetting;
                // Everything before the first ':' is the scheme name, compared below with enum
                // member names.
                strSyntaxFileSchemeName = strSyntaxFileExtScheme.Remove(strSyntaxFileExtScheme.IndexOf(':'));
                // Everything after the first ':' is split on any character of a string-table
                // separator, and empty pieces are dropped so that repeated separators add no blank
                // extension.
                arrFileExts = strSyntaxFileExtScheme.Substring(strSyntaxFileExtScheme.IndexOf(':') + 1).Split(StringTable.ReadString(10477).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < arrFileExts.Length; i++)
                {
                    // Both sides are lowercased, so an extension stored in any letter case still
                    // matches.
                    if (csFileName.ToLower() == StringTable.ReadString(8880) + arrFileExts[i].ToLower())
                    {
                        // The name is compared case-sensitively with each enum member's ToString.
                        if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.Text.ToString())
                            sslSyntax = SupportedSyntaxLanguage.Text;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.VBScript.ToString())
                            sslSyntax = SupportedSyntaxLanguage.VBScript;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.XML.ToString())
                            sslSyntax = SupportedSyntaxLanguage.XML;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.Perl.ToString())
                            sslSyntax = SupportedSyntaxLanguage.Perl;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.Python.ToString())
                            sslSyntax = SupportedSyntaxLanguage.Python;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.SQL.ToString())
                            sslSyntax = SupportedSyntaxLanguage.SQL;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.JavaScript.ToString())
                            sslSyntax = SupportedSyntaxLanguage.JavaScript;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.HTML.ToString())
                            sslSyntax = SupportedSyntaxLanguage.HTML;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.CSS.ToString())
                            sslSyntax = SupportedSyntaxLanguage.CSS;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.PHP.ToString())
                            sslSyntax = SupportedSyntaxLanguage.PHP;
                        else if (strSyntaxFileSchemeName == SupportedSyntaxLanguage.Htaccess.ToString())
                            sslSyntax = SupportedSyntaxLanguage.Htaccess;
                        // The match is reported even when the scheme name fitted no branch above.
                        return true;
                    }
                }
            }
            // False means no entry listed this file's extension, and sslSyntax is untouched.
            return false;
        }

        /// <summary>
        /// Returns the text after the first ':' of the first entry that starts with the key plus a
        /// string-table suffix. Returns an empty string if no entry starts that way.
        /// </summary>
        public static string GetSyntaxScheme(string strFileExt)
        {
            for (int i = 0; i < Properties.Settings.Default.FileExtSyntaxSchemes.Count; i++)
                if (Properties.Settings.Default.FileExtSyntaxSchemes[i].StartsWith(strFileExt + StringTable.ReadString(10016)))
                    return Properties.Settings.Default.FileExtSyntaxSchemes[i].Substring(Properties.Settings.Default.FileExtSyntaxSchemes[i].IndexOf(':') + 1);

            // Callers cannot tell an unknown key from an entry with an empty payload, because both
            // give an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Upsert: the first entry whose prefix matches the key is overwritten with the new key,
        /// suffix and mappings, and otherwise a new entry is appended. For example, with two
        /// entries and no match, Count becomes 3.
        /// </summary>
        public static void SetSyntaxScheme(string strFileExt, string strSyntaxFileExtMappings)
        {
            string strFileExtScheme = strFileExt + StringTable.ReadString(10016) + strSyntaxFileExtMappings;

            // The prefix test must match how GetSyntaxScheme finds entries, or an update would add
            // a duplicate entry instead of replacing the old one.
            for (int i = 0; i < Properties.Settings.Default.FileExtSyntaxSchemes.Count; i++)
                if (Properties.Settings.Default.FileExtSyntaxSchemes[i].StartsWith(strFileExt + StringTable.ReadString(10016)))
                {
                    Properties.Settings.Default.FileExtSyntaxSchemes[i] = strFileExtScheme;
                    return;
                }

            // Only reached when no entry matched, so each key is kept to one entry as long as it
            // is written through this method.
            Properties.Settings.Default.FileExtSyntaxSchemes.Add(strFileExtScheme);
        }

        /// <summary>
        /// Each combo is written back only when it has a selection, so an empty combo leaves the
        /// earlier stored value in place.
        /// </summary>
        private void SaveSettings()
        {
            // The Tag holds a boxed enum and is unboxed to that enum before narrowing to the byte
            // the setting stores.
            if (browserCombo.SelectedItem != null)
                Properties.Settings.Default.PreviewBrowserEngine = (byte)((PreviewBrowserEngine)GetSelectedTag(browserCombo));
            if (miscCombo.SelectedItem != null)
                Properties.Settings.Default.DefaultEncoding = (byte)((FileEncoding)GetSelectedTag(miscCombo));
            if (languageCombo.SelectedItem != null)
                Properties.Settings.Default.CssValidatorMedium = GetSelectedText(languageCombo);
            if (sortCombo.SelectedItem != null)
                Properties.Settings.Default.CssValidatorProfile = GetSelectedText(sortCombo);
            if (fontCombo.SelectedItem != null)
                Properties.Settings.Default.CssValidatorLanguage = GetSelectedText(fontCombo);
            if (cacheSizeCombo.SelectedItem != null)
                Properties.Settings.Default.OnlineHelpHtml = (string)GetSelectedTag(cacheSizeCombo);

            // The external-application list is always rewritten from the list view, even when it
            // is empty.
            Properties.Settings.Default.ExtAppList = BuildExtAppList();

            // The UI-language branch runs only while suppressChangeEvents is true.
            if (suppressChangeEvents)
            {
                if (cacheModeCombo.SelectedItem != null)
                {
                    // The returned button is stored in drResult. The language setting below is
                    // written whichever button is pressed.
                    DialogResult drResult = TaskDialog.MessageBox(this, this.ProductName, ImageResources.strUiLangChanged, ImageResources.strRestartRequired, eTaskDialogButtons.YesNo, eSysIcons.Warning);

                    // Maps the selected mode item back to the stored language string, the inverse
                    // of the initial-language block in PopulateControls.
                    if (cacheModeCombo.SelectedItem == modeNoneItem)
                        Properties.Settings.Default.UiLanguage = StringTable.ReadString(12638);
                    else if (cacheModeCombo.SelectedItem == modeLiteItem)
                        Properties.Settings.Default.UiLanguage = StringTable.ReadString(27994);
                    else
                        Properties.Settings.Default.UiLanguage = StringTable.ReadString(27994);
                }
            }
        }

        /// <summary>
        /// Call after the control's items exist. It refills the combos from enums and the owner,
        /// then selects what the settings hold.
        /// </summary>
        private void PopulateControls()
        {
            List<KeyValuePair<string, string>> lstFiles;
            int i;
            ComboItem comboFile;

            // The combo is filled from the full enum first, and unavailable engines are then
            // removed one by one.
            FillComboFromEnum(browserCombo, typeof(PreviewBrowserEngine));

            // break follows Remove at once, so the foreach never goes on over the collection it
            // has just changed.
            if (OwnerControl.DockPanels.IsLoaded == false)
                foreach (ComboItem item in browserCombo.Items)
                    if ((PreviewBrowserEngine)item.Tag == PreviewBrowserEngine.MozillaGecko)
                    {
                        browserCombo.Items.Remove(item);
                        break;
                    }

            // The same removal pattern as above, driven by a different owner flag and engine.
            if (OwnerControl.DockPanels.IsBusy == false)
                foreach (ComboItem item in browserCombo.Items)
                    if ((PreviewBrowserEngine)item.Tag == PreviewBrowserEngine.WebKit)
                    {
                        browserCombo.Items.Remove(item);
                        break;
                    }

            // Selection happens after the removals. If the stored engine was removed, no item
            // matches and the selection is not set.
            SelectItemByTag(browserCombo, (PreviewBrowserEngine)Properties.Settings.Default.PreviewBrowserEngine);
            FillComboFromEnum(miscCombo, typeof(FileEncoding));
            SelectItemByTag(miscCombo, (FileEncoding)Properties.Settings.Default.DefaultEncoding);

            SelectItemByText(languageCombo, Properties.Settings.Default.CssValidatorMedium);
            SelectItemByText(sortCombo, Properties.Settings.Default.CssValidatorProfile);
            SelectItemByText(fontCombo, Properties.Settings.Default.CssValidatorLanguage);

            // Each entry's key goes in Tag, which is what gets saved. Its value goes in Text,
            // which is what is shown.
            cacheSizeCombo.Items.Clear();
            lstFiles = OwnerControl.GetSampleProjects(StringTable.ReadString(125676));
            for (i = 0; i < lstFiles.Count; i++)
            {
                comboFile = new ComboItem();
                comboFile.Text = lstFiles[i].Value;
                comboFile.Tag = lstFiles[i].Key;

                cacheSizeCombo.Items.Add(comboFile);

                // Matching is an exact string comparison of the key against the stored setting.
                if (lstFiles[i].Key == Properties.Settings.Default.OnlineHelpHtml)
                    cacheSizeCombo.SelectedItem = comboFile;
            }

            // Falls back to the first entry when the stored key is absent, so a save still writes
            // a valid key.
            if (cacheSizeCombo.SelectedItem == null)
                if (cacheSizeCombo.Items.Count > 0)
                    cacheSizeCombo.SelectedIndex = 0;

            // set initial language
            if (Properties.Settings.Default.UiLanguage == StringTable.ReadString(12638))
                cacheModeCombo.SelectedItem = modeNoneItem;
            else if (Properties.Settings.Default.UiLanguage == StringTable.ReadString(27994))
                cacheModeCombo.SelectedItem = modeLiteItem;
            else
                cacheModeCombo.SelectedItem = modeFullItem;

            // The two checkboxes start as opposites of each other.
            proxyCheck.Checked = !secureCheck.Checked;

            // Each column gets half the list width less one pixel. For example, a width of 401
            // gives 401 / 2 - 1 = 199 for each column, by integer division.
            nameColumn.Width = pathColumn.Width = pageList.Width / 2 - 1;
            // This replaces any rows already in the list with those parsed from the stored string.
            LoadExtAppList(Properties.Settings.Default.ExtAppList);
            scopeButton.Height = extensionComboBox.Height;

            // The first language is preselected whenever the enum has any values.
            FillComboFromEnum(extensionComboBox, typeof(SupportedSyntaxLanguage));
            if (extensionComboBox.Items.Count > 0)
                extensionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the combo with one item per enum value, in Enum.GetValues order. The Text comes
        /// from the owner's display name and the Tag is the boxed value.
        /// </summary>
        private void FillComboFromEnum(DevComponents.DotNetBar.Controls.ComboBoxEx combo, Type enumType)
        {
            object oEnumValue;
            ComboItem comboItem;

            combo.Items.Clear();
            foreach (object o in Enum.GetValues(enumType))
            {
                oEnumValue = o;
                comboItem = new ComboItem();
                comboItem.Text = OwnerControl.GetEnumDisplayName(oEnumValue);
                // The Tag keeps the enum type, so SelectItemByTag callers must pass that same enum
                // type. A boxed byte of the same number does not compare equal.
                comboItem.Tag = oEnumValue;
                combo.Items.Add(comboItem);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. SaveSettings checks SelectedItem first, so its
        /// unboxing casts never see null.
        /// </summary>
        private object GetSelectedTag(DevComponents.DotNetBar.Controls.ComboBoxEx combo)
        {
            if (combo.SelectedItem != null)
                return ((ComboItem)combo.SelectedItem).Tag;
            return null;
        }

        /// <summary>
        /// Returns an empty string rather than null when nothing is selected.
        /// </summary>
        private string GetSelectedText(DevComponents.DotNetBar.Controls.ComboBoxEx combo)
        {
            if (combo.SelectedItem != null)
                return ((ComboItem)combo.SelectedItem).Text;
            else
                return string.Empty;
        }

        /// <summary>
        /// Selects the first item whose Tag equals selection. With no match, the current selection
        /// stays. Every item must have a non-null Tag, or Equals throws.
        /// </summary>
        private void SelectItemByTag(DevComponents.DotNetBar.Controls.ComboBoxEx combo, object selection)
        {
            ComboItem comboItem = null;

            foreach (object item in combo.Items)
            {
                comboItem = (ComboItem)item;
                // Equals on a boxed enum needs both the type and the value to match.
                if (comboItem.Tag.Equals(selection))
                {
                    combo.SelectedItem = comboItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Compares string forms instead, so it can match a Tag from a string key, for example an
        /// enum member whose name equals that key.
        /// </summary>
        private void SelectItemByTagString(DevComponents.DotNetBar.Controls.ComboBoxEx combo, string selection)
        {
            ComboItem comboItem = null;

            foreach (object item in combo.Items)
            {
                comboItem = (ComboItem)item;
                // ToString throws on a null Tag, so every item must have a Tag here too.
                if (comboItem.Tag.ToString() == selection)
                {
                    combo.SelectedItem = comboItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive text match on the first such item. With no match, the selection is
        /// unchanged.
        /// </summary>
        private void SelectItemByText(DevComponents.DotNetBar.Controls.ComboBoxEx combo, string selection)
        {
            ComboItem comboItem = null;

            foreach (object item in combo.Items)
            {
                comboItem = (ComboItem)item;
                // The texts of CSS-validator options must match the stored strings character for
                // character.
                if (comboItem.Text == selection)
                {
                    combo.SelectedItem = comboItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Serialises each row as name, pair separator, path and record separator, then strips the
        /// trailing record separator. An empty list gives an empty string.
        /// </summary>
        private string BuildExtAppList()
        {
            string strAppList;

            strAppList = String.Empty;
            // SubItems[1] is the path column that LoadExtAppList adds. Rows built elsewhere
            // without it would throw.
            foreach (ListViewItem oItem in pageList.Items)
                strAppList = strAppList + oItem.Text + StringTable.ReadString(8877) + oItem.SubItems[1].Text + StringTable.ReadString(9787);
            // TrimEnd removes any trailing run of the separator's characters, not just one copy of
            // it.
            return strAppList.TrimEnd(StringTable.ReadString(9787).ToCharArray());
        }

        /// <summary>
        /// Inverse of BuildExtAppList: one list row per record, with the name as the item text and
        /// the path as its sub-item.
        /// </summary>
        private void LoadExtAppList(string strAppList)
        {
            string[] arrApps;
            string[] arrPair;
            ListViewItem oItem;

            pageList.Items.Clear();
            // Empty records are dropped, so an empty string or doubled separators add no rows.
            arrApps = strAppList.Split(StringTable.ReadString(9787).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < arrApps.Length; i++)
            {
                // Empty pieces are kept here, so an empty path still lands at index 1. A record
                // with no separator character throws IndexOutOfRangeException on arrPair[1].
                arrPair = arrApps[i].Split(StringTable.ReadString(8877).ToCharArray(), StringSplitOptions.None);

                oItem = new ListViewItem();
                oItem.Text = arrPair[0];
                // Only the first two pieces are used. Any text after a second separator character
                // is ignored.
                oItem.SubItems.Add(arrPair[1]);

                pageList.Items.Add(oItem);
            }
        }

        /// <summary>
        /// Lists each dictionary subdirectory by folder name and checks that the stored selection
        /// is among them. If it is missing, the first folder becomes the selection, or the setting
        /// is cleared when there are none.
        /// </summary>
        private void LoadDictionaries()
        {
            dictionaryListBox.Items.Clear();

            // Only the last path segment of each subdirectory is shown and compared with the
            // setting.
            string[] items = SpellCheckForm.GetSubdirectories(MainForm.AppDataDirectory + StringTable.ReadString(125685));
            bool SelectedFound = false;
            foreach (string item in items)
            {
                string file = item;
                string fileName = Path.GetFileName(file);
                // Matching is a case-sensitive comparison of the folder name with the stored name.
                if (Path.GetFileName(file) == Properties.Settings.Default.SelectedDictionary)
                {
                    SelectedFound = true;
                }
                int i = dictionaryListBox.Items.Add(fileName);
            }

            // A stale or empty setting is repaired here, so the owner never keeps a selection that
            // has no folder.
            if (!SelectedFound)
            {
                if (dictionaryListBox.Items.Count > 0)
                {
                    Properties.Settings.Default.SelectedDictionary = dictionaryListBox.Items[0].ToString();
                    OwnerControl.EnsureDictionaryLoaded(true);

                    // The second pass finds the newly stored name, so the recursion stops after
                    // one extra pass as long as the folder set stays the same between the two
                    // passes.
                    LoadDictionaries();
                }
                else
                    Properties.Settings.Default.SelectedDictionary = string.Empty;
            }
        }

        /// <summary>
        /// Hides the help link when the parent is closing, but only once isReady is set. Events
        /// raised before that do nothing.
        /// </summary>
        private void HandleParentClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isReady)
            {
                this.helpLink.Visible = false;
            }
        }

        /// <summary>
        /// Any property change on the parent after setup shows the help link and marks the owner
        /// dirty, so its unsaved state is tracked.
        /// </summary>
        private void HandleParentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (isReady)
            {
                this.helpLink.Visible = true;
                OwnerControl.IsDirty = true;
            }
        }
    }
}
