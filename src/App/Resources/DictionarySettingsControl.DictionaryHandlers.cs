/*
 * Event handlers and one static helper for a settings control. They manage per-name dictionary
 * folders under the application data directory: selecting, deleting, importing from a zip archive,
 * opening and editing them, with the list custom-drawn so the active dictionary appears bold. They
 * also add link rows, edit the file extensions of a syntax scheme, detect external browsers from a
 * Browsers.xml file into six setting slots, and pick folders. Settings.Default is the shared
 * state; after any change to the dictionaries, LoadDictionaries refreshes the list. The isReady
 * flag stops saving while ResetSettings repopulates the controls. Every handler passes the
 * exception and its local values to ErrorReporter, then rethrows so the failure still reaches the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Ionic.Zip;

using branolix.Common;
using branolix.Common.Gui;
using branolix.LicenseManager;

using branolix.Webarchitect.Properties;

using InputDialog = branolix.Common.Gui.InputDialog;
using TaskDialog = branolix.Common.Gui.TaskDialog;
using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;

namespace App.Resources {
    public partial class DictionarySettingsControl : UserControl {
        /// <summary>
        /// Asks for a URL, then a display name, and adds a row to pageList with the name as its
        /// text and the URL as the next column. For example, a URL of "a/b" with the name "Docs"
        /// gives the row "Docs" | "a/b". Cancelling either dialog adds nothing.
        /// </summary>
        private void AddLinkButton_Click(object Sender, EventArgs Event) {
            string strURL = null;
            string strDisplayName = null;
            ListViewItem livNewItem = null;

            try {
                // "new" is the untouched marker. A result that is still exactly the marker is
                // treated as no entry, and nothing is added.
                strURL = "new";

                if (InputDialog.ShowDialog(this, ImageResources.strURLlabel, ImageResources.strEnterURL, true, false, ref strURL)) {
                    if (strURL == "new")
                        return;

                    strDisplayName = string.Empty;
                    // This overload takes no flags, unlike the URL prompt above, so the two
                    // dialogs may behave differently.
                    if (InputDialog.ShowDialog(this, ImageResources.strSelectDisplayName, ImageResources.strDisplayName, ref strDisplayName)) {
                        if (strDisplayName != string.Empty) {
                            // The test is a substring match, so any name containing "new"
                            // anywhere, such as "News", is also skipped, not only the exact
                            // marker.
                            if (!strDisplayName.Contains("new")) {
                                livNewItem = new ListViewItem();
                                livNewItem.Text = strDisplayName;
                                ListViewItem.ListViewSubItem lvsiDetails = livNewItem.SubItems.Add(strURL);
                                ListViewItem livNewItemForView = this.pageList.Items.Add(livNewItem);
                            }
                        }
                    }
                }
            } catch (Exception Exc) {
                // The partly filled values (URL, name, row) go into the report so it shows how far
                // the dialog flow got before the failure.
                ErrorReporter.ReportDialogErrorWith3(Exc, this, Sender, Event, strURL, strDisplayName, livNewItem);
                throw;
            }
        }

        private void OpenOnlineHelp(object Sender, MarkupLinkClickEventArgs Event) {
            try {
                bool blnReturn = Helper.OpenWebPage("http://www.vendor.example/" + Helper.GetLanguage(true).ToLower());
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Acts only when exactly one dictionary is selected. It stores its name as the active
        /// dictionary and asks the owner to load it. It then rebuilds the list so DrawItem shows
        /// the new name in bold.
        /// </summary>
        private void SelectDictionary_SelectedIndexChanged(Object Sender, EventArgs Event) {
            try {
                if (this.dictionaryListBox.SelectedItems.Count == 1) {
                    Settings.Default.SelectedDictionary = this.dictionaryListBox.SelectedItem.ToString();
                    bool blnDictionaryLoaded = this.OwnerControl.EnsureDictionaryLoaded(true);
                    this.LoadDictionaries();
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// After a Yes answer, removes the whole folder of the selected dictionary recursively,
        /// including every file in it, and refreshes the list. Nothing happens unless exactly one
        /// item is selected.
        /// </summary>
        private void DeleteDictionary_Click(Object Sender, EventArgs Event) {
            try {
                if (this.dictionaryListBox.SelectedItems.Count == 1) {
                    if (TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDeleteDictionary, ImageResources.strDeleteDictionaryDescription, eTaskDialogButtons.YesNo, eSysIcons.Question) == DialogResult.Yes) {
                        Directory.Delete(MainForm.AppDataDirectory + @"Dictionaries\" + this.dictionaryListBox.SelectedItem.ToString(), true);
                        this.LoadDictionaries();
                    }
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Imports a zip archive as a new dictionary folder. The proposed name is the archive's
        /// file name without extension, so "German.zip" suggests "German", and the user may change
        /// it. Cancelling the name prompt stops the import.
        /// </summary>
        private void ImportDictionary_Click(Object Sender, EventArgs Event) {
            string strDictionaryName = null;
            ZipFile zFile = null;
            string strOutputFolder = null;
            // Holds any failure from the inner import block so the outer error report can include
            // it next to the other locals.
            Exception Exc = null;

            try {
                if (this.dictionaryFileDialog.ShowDialog(this) == DialogResult.OK) {
                    strDictionaryName = Path.GetFileNameWithoutExtension(this.dictionaryFileDialog.FileName);

                    if (!InputDialog.ShowDialog(ImageResources.strDictionaryName + ":", ImageResources.strSpecifyDictionaryName, ref strDictionaryName)) return;

                    // An existing folder with the same name stops the import with an error dialog,
                    // so no existing dictionary is merged or overwritten.
                    if (Directory.Exists(MainForm.AppDataDirectory + @"Dictionaries\" + strDictionaryName)) {
                        DialogResult diagresReturn = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDictionaryAlreadyExists, ImageResources.strDictionaryAlreadyExistsDescription, eTaskDialogButtons.OK, eSysIcons.Error);
                        return;
                    }

                    // Any failure while reading, checking or extracting the archive is only shown
                    // in a dialog and is not rethrown. Execution continues to the list refresh
                    // below.
                    try {
                        using (zFile = ZipFile.Read(this.dictionaryFileDialog.FileName)) {
                            strOutputFolder = MainForm.AppDataDirectory + @"Dictionaries\" + strDictionaryName + @"\";
                            // Every entry is resolved against the normalized target folder before
                            // anything is written. For example, "..\x.dic" resolves to the parent
                            // Dictionaries folder, fails the prefix test and aborts the whole
                            // import before ExtractAll. The trailing backslash stops a sibling
                            // such as "GermanOld" from matching the "German" prefix. The
                            // comparison ignores case.
                            string strFullOutputFolder = Path.GetFullPath(strOutputFolder);
                            foreach (ZipEntry zEntry in zFile) {
                                string strEntryPath = Path.GetFullPath(Path.Combine(strFullOutputFolder, zEntry.FileName));
                                if (!strEntryPath.StartsWith(strFullOutputFolder, StringComparison.OrdinalIgnoreCase)) {
                                    throw new InvalidDataException("The archive entry '" + zEntry.FileName + "' lies outside the dictionary folder.");
                                }
                            }
                            zFile.ExtractAll(strOutputFolder);
                            DialogResult diagresReturn = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDictionaryImportSuccess, string.Format(ImageResources.strDictionaryImportSuccessDescription, strDictionaryName), eTaskDialogButtons.Close, eSysIcons.Information);
                        }
                    } catch (Exception ExcN) {
                        Exc = ExcN;
                        DialogResult diagresReturn = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strDictionaryImportFailed, ImageResources.strDictionaryImportFailedDescription + "\n\n" + Exc.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                    }

                    // Runs after both a successful and a failed import, so the list reflects
                    // whatever now exists on disk.
                    this.LoadDictionaries();
                }
            } catch (Exception ExcF) {
                ErrorReporter.ReportDialogErrorWith4(ExcF, this, Sender, Event, strDictionaryName, zFile, strOutputFolder, Exc);

                throw;
            }
        }

        /// <summary>
        /// Creates the Dictionaries root if it does not exist yet, so opening it cannot fail on a
        /// fresh install. It then passes the folder path to Process.Start, which opens it through
        /// the shell.
        /// </summary>
        private void OpenDictionaryFolder_LinkClick(Object Sender, MarkupLinkClickEventArgs Event) {
            try {
                if (!Directory.Exists(MainForm.AppDataDirectory + @"Dictionaries\")) {
                    DirectoryInfo dirinfRoot = Directory.CreateDirectory(MainForm.AppDataDirectory + @"Dictionaries\");
                }

                Process processOpenDictionary = Process.Start(MainForm.AppDataDirectory + @"Dictionaries\");
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Owner-draw handler for the dictionary list. Index is -1 when there is no item to paint,
        /// and nothing is drawn then. The item whose text equals the stored active dictionary gets
        /// a bold font and all others get the regular style.
        /// </summary>
        private void DictionaryList_DrawItem(Object Sender, DrawItemEventArgs Event) {
            Font fntItemFont = null;

            try {
                if (Event.Index >= 0) {
                    Event.DrawBackground();

                    if (this.dictionaryListBox.Items[Event.Index].ToString() == Settings.Default.SelectedDictionary) {
                        fntItemFont = new Font(dictionaryListBox.Font, FontStyle.Bold);
                    } else {
                        fntItemFont = new Font(dictionaryListBox.Font, FontStyle.Regular);
                    }

                    using (SolidBrush sbrItemBrush = new SolidBrush(dictionaryListBox.ForeColor)) {
                        Event.Graphics.DrawString(this.dictionaryListBox.Items[Event.Index].ToString(), fntItemFont, sbrItemBrush, Event.Bounds);
                    }

                    Event.DrawFocusRectangle();
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogErrorWith1(Exc, this, Sender, Event, fntItemFont);

                throw;
            } finally {
                // A new Font is made for every item painted, so it is disposed here whether
                // drawing succeeded or threw.
                if (fntItemFont != null) fntItemFont.Dispose();
            }
        }

        /// <summary>
        /// The selected combo item's tag is the key of the extension group, and its visible text is
        /// only used as the dialog label. The current extension list for that key fills the dialog,
        /// and the edited value is stored under the same key.
        /// </summary>
        private void EditExtensions_Click(Object Sender, EventArgs Event) {
            string strSelectedFileExtensionGroup = null;
            string strSelectedFileExtensionGroupEliminatedBrackets = null;
            string strReturnValue = null;

            try {
                if (this.extensionComboBox.SelectedIndex > -1) {
                    strSelectedFileExtensionGroup = this.GetSelectedTag(this.extensionComboBox).ToString();
                    strSelectedFileExtensionGroupEliminatedBrackets = this.extensionComboBox.Text;
                    strReturnValue = GetSyntaxScheme(strSelectedFileExtensionGroup);

                    if (InputDialog.ShowDialog(this, ImageResources.strListOfAssignedFileExtensions, ImageResources.strAssignedFileExtensionsFor + " " + strSelectedFileExtensionGroupEliminatedBrackets, ref strReturnValue)) {
                        // Only the ends are trimmed of spaces and semicolons, so " htm;html; "
                        // becomes "htm;html" while the inner separators stay as typed.
                        strReturnValue = strReturnValue.Trim(new char[] { ' ', ';' });
                        SetSyntaxScheme(strSelectedFileExtensionGroup, strReturnValue);
                    }
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogErrorWith3(Exc, this, Sender, Event, strSelectedFileExtensionGroup, strSelectedFileExtensionGroupEliminatedBrackets, strReturnValue);

                throw;
            }
        }

        /// <summary>
        /// Opens the selected dictionary's folder so its files can be edited by hand, creating the
        /// folder first if it is missing. Without exactly one selection it shows a warning instead.
        /// </summary>
        private void EditDictionary_Click(Object Sender, EventArgs Event) {
            try {
                if (this.dictionaryListBox.SelectedItems.Count == 1) {
                    object[] strRestoreFilePath = new object[]
                    {
                        MainForm.AppDataDirectory,
                        @"Dictionaries\",
                        this.dictionaryListBox.SelectedItem,
                        @"\"
                    };
                    if (!Directory.Exists(string.Concat(strRestoreFilePath))) {
                        strRestoreFilePath = new object[]
                        {
                            MainForm.AppDataDirectory,
                            @"Dictionaries\",
                            this.dictionaryListBox.SelectedItem,
                            @"\"
                        };
                        DirectoryInfo dirinfDictionary = Directory.CreateDirectory(string.Concat(strRestoreFilePath));
                    }

                    strRestoreFilePath = new object[]
                    {
                        MainForm.AppDataDirectory,
                        @"Dictionaries\",
                        this.dictionaryListBox.SelectedItem,
                        @"\",
                    };
                    Process processFolderToRevealRestoreFile = Process.Start(string.Concat(strRestoreFilePath));

                    // Records that the folder was opened for editing; this is set only after
                    // Process.Start returned without throwing.
                    EditorLaunched = true;
                } else {
                    DialogResult diagresReturn = TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strSelectDictionaryFirst, string.Empty, eTaskDialogButtons.OK, eSysIcons.Warning);
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Opens the dictionary download page with the language code appended as returned.
        /// OpenOnlineHelp, by contrast, lowercases it first.
        /// </summary>
        private void btnGetAllDictionaries_Click(Object Sender, EventArgs Event) {
            try {
                bool blnReturn = Helper.OpenWebPage("http://www.vendor.example/dictionaries/" + Helper.GetLanguage(true));
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        private void BrowseFolder_Click(Object Sender, EventArgs Event) {
            try {
                // The text box changes only when the user confirms the dialog; cancelling keeps
                // the previous folder.
                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                    this.folderTextBox.Text = this.folderBrowserDialog.SelectedPath;
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        private void ClearFolder_Click(Object Sender, EventArgs Event) {
            try {
                // An empty string leaves no folder selected in the text box.
                this.folderTextBox.Text = string.Empty;
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Looks for a browsers.xml in the application path folder
        /// </summary>
        public static int LoadExternalBrowsers() {
            // Reads Browsers.xml from the application folder. Each /Browsers/Browser element's
            // trimmed text has its environment variables expanded, and only paths to existing
            // files are kept. Each kept path is quoted, and its optional argument attribute
            // follows after a space: "C:\B\b.exe" with argument "-p" becomes "\"C:\B\b.exe\" -p".
            // Returns 0 when the file does not exist.
            string strBrowserconfigPath = null;
            XmlDocument xdocBrowsers = null;
            XmlNodeList xnodelSelectedNodes = null;
            List<string> lsLoadOnStart = null;
            XmlNode xnodeBrowserApplication = null;
            string strBrowserApplication = null;
            string strBrowserApplicationParameter = null;
            int inti = 0;

            try {
                strBrowserconfigPath = Path.Combine(MainForm.ApplicationDirectory, "Browsers.xml");

                if (File.Exists(strBrowserconfigPath)) {
                    xdocBrowsers = new XmlDocument();
                    // With no resolver, external resources such as a referenced DTD are not
                    // fetched while the document loads.
                    xdocBrowsers.XmlResolver = null;
                    xdocBrowsers.Load(strBrowserconfigPath);
                    xnodelSelectedNodes = xdocBrowsers.SelectNodes("/Browsers/Browser");

                    lsLoadOnStart = new List<string>();
                    foreach (XmlNode xnodeBrowserApplicationLoop in xnodelSelectedNodes) {
                        xnodeBrowserApplication = xnodeBrowserApplicationLoop;
                        strBrowserApplication = System.Environment.ExpandEnvironmentVariables(xnodeBrowserApplicationLoop.InnerText.Trim());

                        if (File.Exists(strBrowserApplication)) {
                            strBrowserApplicationParameter = "";

                            if (xnodeBrowserApplicationLoop.Attributes["argument"] != null) {
                                strBrowserApplicationParameter = " " + xnodeBrowserApplicationLoop.Attributes["argument"].Value;
                            }

                            lsLoadOnStart.Add("\"" + strBrowserApplication + "\"" + strBrowserApplicationParameter);
                        }
                    }

                    for (inti = 0; inti < lsLoadOnStart.Count; inti++) {
                        // When the license configuration value is 1 and a second browser was
                        // found, only the first is kept. Slots 2 to 6 are cleared and 1 is
                        // returned. With a single browser the loop ends normally and also returns
                        // 1.
                        if ((int)branolix.LicenseManager.LicenseManager.Instance.Configuration == 1 && inti == 1) {
                            Settings.Default.ExtBrowser2 = Settings.Default.ExtBrowser3 = Settings.Default.ExtBrowser4 = Settings.Default.ExtBrowser5 = Settings.Default.ExtBrowser6 = string.Empty;
                            return 1;
                        }

                        // Only the first six browsers have a slot; later ones are skipped here.
                        // Slots above the count found keep their previous values.
                        switch (inti) {
                            case 0:
                                Settings.Default.ExtBrowser1 = lsLoadOnStart[inti];
                                break;
                            case 1:
                                Settings.Default.ExtBrowser2 = lsLoadOnStart[inti];
                                break;
                            case 2:
                                Settings.Default.ExtBrowser3 = lsLoadOnStart[inti];
                                break;
                            case 3:
                                Settings.Default.ExtBrowser4 = lsLoadOnStart[inti];
                                break;
                            case 4:
                                Settings.Default.ExtBrowser5 = lsLoadOnStart[inti];
                                break;
                            case 5:
                                Settings.Default.ExtBrowser6 = lsLoadOnStart[inti];
                                break;
                        }
                    }

                    // This is the number of existing browser files, which can exceed six even
                    // though at most six were stored.
                    return lsLoadOnStart.Count;
                }

                return 0;
            } catch (Exception Exc) {
                ErrorReporter.ReportErrorWith8(Exc, strBrowserconfigPath, xdocBrowsers, xnodelSelectedNodes, lsLoadOnStart, xnodeBrowserApplication, strBrowserApplication, strBrowserApplicationParameter, inti);

                throw;
            }
        }

        private void ShowBrowsersDetected_Click(Object Sender, EventArgs Event) {
            try {
                // Showing the count reruns detection, so this button also rewrites the external
                // browser settings as a side effect.
                DialogResult diagresReturn = MessageBox.Show(this.OwnerControl, string.Format(ImageResources.strBrowsersDetected, LoadExternalBrowsers()), ImageResources.strInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        private void SelectOpenFilesFolder_Click(Object Sender, EventArgs Event) {
            string strSelectedPath = null;

            try {
                if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                    strSelectedPath = this.folderBrowserDialog.SelectedPath;
                    // The stored folder always ends with a backslash: "D:\Work" becomes
                    // "D:\Work\", while a drive root such as "D:\" is kept unchanged.
                    if (!strSelectedPath.EndsWith(@"\")) {
                        strSelectedPath += @"\";
                    }

                    Settings.Default.FixedOpenFilesFolder = strSelectedPath;
                    // Picking a folder also switches the fixed folder option on, so the choice
                    // takes effect without a separate toggle.
                    Settings.Default.UseFixedOpenFilesFolder = true;
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogErrorWith1(Exc, this, Sender, Event, strSelectedPath);

                throw;
            }
        }

        private void ResetSettings_LinkClicked(object Sender, LinkLabelLinkClickedEventArgs Event) {
            try {
                // isReady is cleared first so RefreshOnVisibleChanged does not save while controls
                // are refilled. Reload discards unsaved changes and restores the last saved
                // settings. If PopulateControls throws, isReady stays false.
                this.isReady = false;
                Settings.Default.Reload();

                this.PopulateControls();

                this.helpLink.Visible = false;
                this.isReady = true;
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        /// <summary>
        /// Only the "#recommendations" link is handled; any other href in the markup does nothing
        /// here.
        /// </summary>
        private void HelpLink_LinkClick(object Sender, MarkupLinkClickEventArgs Event) {
            try {
                if (Event.HRef == "#recommendations") {
                    bool blnReturn = Helper.OpenWebPage("http://www.vendor.example/recommendations.html");
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }

        private void RefreshOnVisibleChanged(Object Sender, EventArgs Event) {
            try {
                // Until isReady is set, visibility changes neither refresh nor save, which keeps
                // values from being written while the control is still being filled. When ready,
                // it runs the parent-change handler with null arguments and then saves the
                // settings.
                if (isReady) {
                    this.HandleParentPropertyChanged(Sender, null);

                    this.SaveSettings();
                }
            } catch (Exception Exc) {
                ErrorReporter.ReportDialogError(Exc, this, Sender, Event);

                throw;
            }
        }
    }
}
