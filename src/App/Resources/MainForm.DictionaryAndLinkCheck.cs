/*
 * Ties this part of the main form to several features: a checkbox that shows or hides the selected
 * file tree node, a Hunspell spell checker with a custom word list, a background link check,
 * collection of link attributes from HTML nodes, a menu rebuilt from template items, shell copies
 * of the dictionaries and sample website, and opening a file from a URL or path. The spell checker
 * and its word list share state: EnsureDictionaryLoaded creates SpellChecker before LoadWordList
 * adds each word to it and stores the words in recentFiles. SaveWordList and AddWordIfMissing then
 * work only on that recentFiles list. Each method wraps its body in an outer try/catch that passes
 * the exception and its local values to ErrorReporter and rethrows.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using NHunspell;
using HtmlAgilityPack;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Webarchitect.Properties;
using TaskDialog = branolix.Common.Gui.TaskDialog;
using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;

namespace App.Resources
{
    public partial class MainForm
        : Office2007RibbonForm, ISingleInstanceForm
    {
        #region Event Handlers [ FTP Properties Dialog ]

        /// <summary>
        /// Handles the CheckedChanged event of the <code>chkConfigFTPAnonLogin</code> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnTreeNodeCheckChanged(object sender, EventArgs e)
        {
            // The handler ignores the sender's node and acts on FileTree.SelectedNode, so it
            // changes whatever node is selected when the checkbox changes.
            try
            {
                // Only nodes that CurrentDocument.CanBeProcessed accepts are changed.
                if (CurrentDocument.CanBeProcessed(FileTree.SelectedNode, false))
                {
                    (FileTree.SelectedNode.DataKey as ExpandableNodeBase).IsVisible =
                        chkConfigFTPAnonLogin.Checked;
                    // An unchecked box hides the node and gives it ElementStyle01; a checked box
                    // makes it visible and clears its per-node style back to null.
                    if (!chkConfigFTPAnonLogin.Checked)
                    {
                        FileTree.SelectedNode.Style = ElementStyle01;
                    }
                    else
                    {
                        FileTree.SelectedNode.Style = null;
                    }
                    // The document state is set to Anchor.Two only after a visibility change;
                    // rejected nodes leave the state as it was.
                    CurrentDocument.State = App.Resources.Anchor.Two;
                }
            }
            catch (Exception ex)
            {
                // The failure is reported with the sender and event data, then rethrown so the
                // caller still sees it.
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Loads the spell checker dictionary.
        /// </summary>
        /// <param name="bForce">If set to <code>true</code> force the loading of the dictionary.</param>
        /// <returns>
        /// Returns <code>true</code> if the dictionary is loaded.
        /// </returns>
        public bool EnsureDictionaryLoaded(bool bForce)
        {
            // These are declared outside the try so the outer catch can pass them to the reporter.
            string[] strDictionaryAndPath = null;
            Exception loadError = null;
            try
            {
                // Without bForce an existing SpellChecker is reused at once; with bForce a new
                // Hunspell instance is built even if one already exists.
                if (!bForce)
                {
                    if (SpellChecker != null)
                    {
                        return true;
                    }
                }

                try
                {
                    // Starting with two empty strings means that when no dictionary is selected,
                    // the empty-first-entry check below shows the no-dictionaries box.
                    strDictionaryAndPath = new[] { string.Empty, string.Empty };

                    if (Settings.Default.SelectedDictionary != string.Empty)
                    {
                        // The dictionary folder is AppDataDirectory plus a string-table fragment
                        // plus the selected dictionary's name; the two returned entries become the
                        // Hunspell constructor's affix file and dictionary file.
                        strDictionaryAndPath =
                            SpellCheckForm.GetDictionaryFiles(AppDataDirectory
                                                              + StringTable.ReadString(125685)
                                                              + Settings.Default.SelectedDictionary);
                        // Any other count, including zero, shows an error and returns false before
                        // SpellChecker is touched, so an earlier checker, if any, stays in place.
                        if (strDictionaryAndPath.Length != 2)
                        {
                            TaskDialog.MessageBox(this,
                                                  Application.ProductName,
                                                  ImageResources.strDictionaryNotFound,
                                                  string.Format(ImageResources.strDictionaryNotFoundDescription,
                                                                Settings.Default.SelectedDictionary), eTaskDialogButtons.YesNoCancel,
                                                  eSysIcons.Error);
                            return false;
                        }
                    }

                    // Reached either when no dictionary is selected or when GetDictionaryFiles
                    // returned an empty first entry.
                    if (strDictionaryAndPath[0] == string.Empty)
                    {
                        // Only the first command, index 0, switches the Browser to a named tab;
                        // whichever choice is made, the method returns false.
                        if (TaskDialog.ShowCommandBox(this,
                                                      Application.ProductName,
                                                      ImageResources.strNoDictionariesFound,
                                                      ImageResources.strNoDictionariesFoundDescription,
                                                      ImageResources.strNoDictionariesFoundCommands, true) == 0)
                        {
                            // The tab is picked by a name read from the string table.
                            Browser.SelectTabByName(StringTable.ReadString(214516));
                        }

                        // SpellChecker is left unchanged on this path.
                        return false;
                    }

                    // Create the spell checker.
                    SpellChecker = new Hunspell(strDictionaryAndPath[0],
                                                strDictionaryAndPath[1]);

                    // The custom word list sits in the same dictionary folder with a further
                    // string-table suffix; it must load after SpellChecker exists, because
                    // LoadWordList adds every word to it.
                    LoadWordList(AppDataDirectory + StringTable.ReadString(125685)
                         + Settings.Default.SelectedDictionary + StringTable.ReadString(125717));

                    // True means a new checker was created and the custom words were added.
                    return true;
                }
                catch (Exception ex)
                {
                    // Kept so that if the message box itself throws, the outer catch reports the
                    // load error as well.
                    loadError = ex;
                    // Any exception from creating Hunspell or loading the word list is shown here
                    // and becomes a false result; the outer catch only sees what fails outside
                    // this inner block, such as this message box.
                    TaskDialog.MessageBox(this,
                                          Application.ProductName,
                                          ImageResources.strErrorLoadingDictionary,
                                          ImageResources.strTheFollowingErrorOccurred + StringTable.ReadString(8695) + ex.Message,
                                          eTaskDialogButtons.YesNoCancel, eSysIcons.Error);
                    // A failed load may leave a newly created SpellChecker in place when the
                    // exception came from LoadWordList.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Reports the force flag, the file pair and any earlier load error together.
                ErrorReporter.ReportError(ex, this, bForce, strDictionaryAndPath, loadError);
                throw;
            }
        }

        /// <summary>
        /// Reads the specific custom dictionary.
        /// </summary>
        /// <param name="sDictionaryFilename">The filename of the custom dictionary file.</param>
        public void LoadWordList(string sDictionaryFilename)
        {
            // Declared outside the try so the reporter sees the word being added if
            // SpellChecker.Add fails.
            List<string> words = null;
            string word = null;
            try
            {
                // A missing file leaves this list empty, so recentFiles becomes an empty list
                // rather than null.
                words = new List<string>();

                // Add custom words list.
                if (File.Exists(sDictionaryFilename))
                {
                    // Each line becomes one word, so a three-line file adds three entries; blank
                    // lines and repeated lines are kept as they are.
                    words.AddRange(File.ReadAllLines(sDictionaryFilename));
                }

                // Add the words to the spell checker.
                foreach (string currentWord in words)
                {
                    word = currentWord;
                    // SpellChecker must already exist; if it is null and the list holds at least
                    // one word, this call throws, and the error is reported and rethrown.
                    SpellChecker.Add(word);
                }

                // recentFiles is replaced by the freshly read list, which is what SaveWordList
                // writes and AddWordIfMissing extends.
                recentFiles = words;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sDictionaryFilename, words, word);
                throw;
            }
        }

        /// <summary>
        /// Writes the specific custom dictionary.
        /// </summary>
        /// <param name="sDictionaryFilename">The filename of the custom dictionary file.</param>
        public void SaveWordList(string sDictionaryFilename)
        {
            try
            {
                // Writes one word per line and overwrites the file, which matches the
                // one-word-per-line reading in LoadWordList; recentFiles must have been set by
                // LoadWordList first.
                File.WriteAllLines(sDictionaryFilename, recentFiles.ToArray());
            }
            catch (Exception ex)
            {
                // Reports the target file name and rethrows.
                ErrorReporter.ReportDisposeError(ex, this, sDictionaryFilename);
                throw;
            }
        }

        /// <summary>
        /// Adds a word to the custom dictionary.
        /// </summary>
        /// <param name="sWord">The word.</param>
        public void AddWordIfMissing(string sWord)
        {
            try
            {
                // IndexOf uses default string equality, which is case-sensitive, so "Word" and
                // "word" are both kept as separate entries.
                if (recentFiles.IndexOf(sWord) == -1)
                {
                    // Only the in-memory list changes here; the word is neither passed to
                    // SpellChecker nor written to disk until SaveWordList runs.
                    recentFiles.Add(sWord);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, sWord);
                throw;
            }
        }

        /// <summary>
        /// Gets the text range.
        /// </summary>
        /// <param name="document">The document.</param>
        private TextRange GetFullRange(Document document)
        {
            try
            {
                // The range runs from offset 0 to document.Length and covers the whole text; an
                // empty document gives the range 0 to 0.
                return new TextRange(0, document.Length);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, document);
                throw;
            }
        }

        /// <summary>
        /// Handles the DoWork event of the link check.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void OnCheckLinksDoWork(object sender, DoWorkEventArgs e)
        {
            // Declared outside the try so the reporter records how far the loop had got.
            double d = 0.0;
            int i = 0;
            try
            {
                // documents.Count is read again on every pass, and each entry is reached by index.
                while (i < documents.Count)
                {
                    // Cancellation is checked before each entry, so returning leaves the remaining
                    // entries' Length values untouched.
                    if ((sender as BackgroundWorker).CancellationPending)
                    {
                        return;
                    }
                    // Progress is measured before the entry is checked; with 4 entries the reports
                    // are 0, 25, 50 and 75, and the loop reports nothing after the last entry.
                    d = ((double)i / documents.Count) * 100; // Calculate the actual progress %.
                    (sender as BackgroundWorker).ReportProgress((int)d);

                    // The entry's Length field is reused to hold the status code returned for its
                    // Text, for example 200 or 404.
                    documents[i].Length = CheckLinkStatus(documents[i].Text);

                    // The index advances only after the entry has been checked.
                    i++;
                }
            }
            catch (Exception ex)
            {
                // Reports the current percentage and index along with the event data.
                ErrorReporter.ReportError(ex, this, sender, e, d, i);
                throw;
            }
        }

        /// <summary>
        /// Checks the link.
        /// </summary>
        /// <param name="strLink">The link.</param>
        private int CheckLinkStatus(string strLink)
        {
            // Stays 0 if the request fails, so 0 marks a web link that could not be reached.
            int iStatus = 0;
            HttpWebRequest req = null;
            HttpWebResponse res = null;
            try
            {
                // Links with this string-table prefix are checked over the network; any other text
                // is treated as a path relative to documentDirectory.
                if (strLink.StartsWith(StringTable.ReadString(69520)))
                {
                    try
                    {
                        req = (HttpWebRequest)WebRequest.Create(strLink);
                        // The request method comes from the string table; the 2000 ms timeout
                        // makes a slow server throw, and the catch then returns 0.
                        req.Method = StringTable.ReadString(214537);
                        req.Timeout = 2000;

                        // HttpWebRequest.GetResponse throws a WebException for error statuses such
                        // as 404 or 500, so only non-throwing statuses reach iStatus; the error
                        // ones fall into the catch and yield 0.
                        using (res = (HttpWebResponse)req.GetResponse())
                        {
                            iStatus = (int)res.StatusCode;
                        }

                        // The response has already been closed by the using block before this
                        // return.
                        return iStatus;
                    }
                    catch
                    {
                        // Ignore the exception.
                        return iStatus;
                    }
                }

                // Path.Combine returns strLink unchanged when it is a rooted path; otherwise the
                // path is joined to documentDirectory. An existing file maps to 200 and anything
                // else to 404, following HTTP status codes.
                if (File.Exists(Path.Combine(documentDirectory, strLink)))
                {
                    return 200;
                }

                return 404;
            }
            catch (Exception ex)
            {
                // This outer catch covers failures outside the web branch, such as a null strLink
                // or an invalid path passed to Path.Combine.
                ErrorReporter.ReportError(ex, this, strLink, iStatus, req, res);
                throw;
            }
        }

        /// <summary>
        /// Adds the value of an attribute of the node to the list of links.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="strAttribute">The STR attribute.</param>
        /// <param name="checkedLinks">The checked links.</param>
        private void CollectLinkAttribute(HtmlNode node,
                                          string strAttribute,
                                          ref List<MatchResult> checkedLinks)
        {
            HtmlAttribute att = null;
            MatchResult link = null;
            try
            {
                // HtmlAgilityPack's attribute indexer gives null for a missing attribute, and such
                // nodes add nothing.
                att = node.Attributes[strAttribute];
                if (att == null)
                {
                    return;
                }

                // For one particular attribute name, the value is only collected from elements of
                // one particular tag name; the same attribute on any other element is skipped.
                if (strAttribute == StringTable.ReadString(26927))
                {
                    if (node.Name != StringTable.ReadString(10559))
                    {
                        return;
                    }
                }

                // Each accepted attribute becomes one MatchResult, so a node can contribute one
                // entry per call.
                link = new MatchResult();

                link.Text = att.Value;
                // Line and LinePosition record where the node starts in the parsed HTML source, so
                // the link can be located again later.
                link.Line = node.Line;
                link.Column = node.LinePosition;
                link.IsCaseSensitive = false;
                // The list is changed in place through Add; the ref is never used to swap in a
                // different list.
                checkedLinks.Add(link);
            }
            catch (Exception ex)
            {
                // Reports the node, the attribute name, the list and any partly built link.
                ErrorReporter.ReportError(ex, this, node, strAttribute, checkedLinks, att, link);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the sub items of the menu button from the template items.
        /// </summary>
        private void RebuildContextMenu()
        {
            // Declared outside the try so the reporter sees the copy being added when a failure
            // occurs.
            BaseItem item = null;
            try
            {
                // Clearing first lets repeated calls rebuild the menu from scratch instead of
                // adding duplicates.
                ButtonItem001.SubItems.Clear();

                // Every entry is a Copy of a template item, and GlobalItem is turned off on each
                // copy so it stands on its own in this menu.
                item = contextItem01.Copy();
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                item = contextItem02.Copy();
                item.GlobalItem = false;
                // BeginGroup true starts a new group, shown as a separator, before this item.
                item.BeginGroup = true;
                ButtonItem001.SubItems.Add(item);

                item = contextItem03.Copy();
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                // When License.Configuration is 1, this item and the four in the later block are
                // left out, giving 9 entries instead of 14.
                if (License.Configuration != 1)
                {
                    item = contextItem04.Copy();
                    item.GlobalItem = false;
                    ButtonItem001.SubItems.Add(item);
                }

                item = contextItem05.Copy();
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                item = contextItem06.Copy();
                item.BeginGroup = true;
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                item = contextItem07.Copy();
                item.BeginGroup = true;
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                item = newDocumentButton.Copy();
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                item = contextItem08.Copy();
                // Visible is forced to true on the copy, so it shows even when its template is
                // hidden.
                item.Visible = true;
                item.BeginGroup = true;
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);

                if (License.Configuration != 1)
                {
                    item = contextItem09.Copy();
                    // BeginGroup false keeps this item in the same group as the one before it.
                    item.BeginGroup = false;
                    item.Visible = true;
                    item.GlobalItem = false;
                    ButtonItem001.SubItems.Add(item);

                    item = contextItem10.Copy();
                    item.Visible = true;
                    item.BeginGroup = true;
                    item.GlobalItem = false;
                    ButtonItem001.SubItems.Add(item);

                    item = contextItem11.Copy();
                    item.GlobalItem = false;
                    item.BeginGroup = false;
                    ButtonItem001.SubItems.Add(item);

                    item = renewMenuItem.Copy();
                    item.GlobalItem = false;
                    item.BeginGroup = false;
                    ButtonItem001.SubItems.Add(item);
                }

                // This item is always added last, after any license-dependent items.
                item = contextItem12.Copy();
                item.Visible = true;
                item.BeginGroup = true;
                item.GlobalItem = false;
                ButtonItem001.SubItems.Add(item);
            }
            catch (Exception ex)
            {
                // Reports the item that was being copied or added when the failure occurred.
                ErrorReporter.ReportDisposeError(ex, this, item);
                throw;
            }
        }

        #endregion

        #region Event Handlers [ Tools - CreateSampleWebsite ]

        /// <summary>
        /// Handles the DoWork event that copies the dictionaries.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void DoCopyDictionaries(object sender, DoWorkEventArgs e)
        {
            // Declared outside the try so the reporter can record them.
            ShellFileOperation fileop = null;
            string[] source = null;
            string[] dest = null;
            bool bSucceeded = false;
            try
            {
                // The worker thread takes its UI culture from WorkerDialog so that resource
                // strings in the error box match the interface language.
                Thread.CurrentThread.CurrentUICulture =
                    WorkerDialog.GetUiCulture;

                // Create a new instance of the ShellFileOperation class
                fileop = new ShellFileOperation();

                // The copy has one source entry under the application directory and one
                // destination entry under the app data directory, each built from a string-table
                // fragment.
                source = new[] { ApplicationDirectory + StringTable.ReadString(214546) };
                dest = new[] { AppDataDirectory + StringTable.ReadString(214573) };

                // The destination is created beforehand; Directory.CreateDirectory does nothing
                // when it already exists.
                DirectoryInfo dirInfo = Directory.CreateDirectory(dest[0]);

                // Set the operation to Copy
                fileop.Operation = ShellFileOperation.FileOperations.FO_COPY;

                // Set the source and destination file names
                fileop.SourceFiles = source;
                fileop.DestFiles = dest;

                // Set the operation flags
                fileop.OperationFlags =
                  ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMMKDIR | ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMATION |
                  ShellFileOperation.ShellFileOperationFlags.FOF_SILENT;

                // Perform the operation
                bSucceeded = fileop.DoOperation();

                // DoOperation's result is the only failure signal checked; with FOF_NOCONFIRMATION
                // and FOF_SILENT set above, the shell shows no prompts or progress window, so
                // existing files are replaced without asking.
                if (bSucceeded == false)
                {
                    // The message joins a heading and a description with a string-table separator.
                    MessageBox.Show(ImageResources.strErrorSnippetCopy + StringTable.ReadString(8695) + ImageResources.strErrorSnippetCopyDescription, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Reports the operation object, paths and result flag along with the event data.
                ErrorReporter.ReportError(ex, this, sender, e, fileop, source, dest, bSucceeded);
                throw;
            }
        }

        /// <summary>
        /// Copies the dictionaries while a progress dialog is shown.
        /// </summary>
        public void CopyDictionaries()
        {
            try
            {
                // DoCopyDictionaries is handed to WorkerDialog as its work handler while the
                // dialog shows a title and a please-wait message.
                bool bContinue = WorkerDialog.ShowDialog(
                  ImageResources.strPreparing + StringTable.ReadString(8695) + Application.ProductName,
                  ImageResources.strOneMomentPlease,
                  false,
                  false,
                  DoCopyDictionaries);
            }
            catch (Exception ex)
            {
                // Only the form is reported, since there are no locals to record.
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        /// <summary>
        /// Handles the DoWork event that copies the sample website.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void DoCopySampleWebsite(object sender, DoWorkEventArgs e)
        {
            // Declared outside the try so the reporter can record them.
            ShellFileOperation fileop = null;
            string[] source = null;
            string[] dest = null;
            bool bSucceeded = false;
            try
            {
                // Uses the same culture handling as the dictionary copy.
                Thread.CurrentThread.CurrentUICulture =
                    WorkerDialog.GetUiCulture;

                // Create a new instance of the ShellFileOperation class
                fileop = new ShellFileOperation();

                // Source and destination are built from the same string-table fragment around the
                // sample website's resource name; the source adds a further suffix.
                source = new[] { ApplicationDirectory + StringTable.ReadString(20669) + ImageResources.strSampleWebsite + StringTable.ReadString(214594) };
                dest = new[] { AppDataDirectory + StringTable.ReadString(20669) + ImageResources.strSampleWebsite + StringTable.ReadString(20669) };

                // The destination folder is created before the shell copy runs.
                DirectoryInfo dirInfo = Directory.CreateDirectory(dest[0]);

                // Set the operation to Copy
                fileop.Operation = ShellFileOperation.FileOperations.FO_COPY;

                // Set the source and destination file names
                fileop.SourceFiles = source;
                fileop.DestFiles = dest;

                // Set the operation flags
                fileop.OperationFlags =
                  ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMMKDIR | ShellFileOperation.ShellFileOperationFlags.FOF_NOCONFIRMATION |
                  ShellFileOperation.ShellFileOperationFlags.FOF_SILENT;

                // Perform the operation
                bSucceeded = fileop.DoOperation();

                // Fails the same way as the dictionary copy, but with the message for the sample
                // website.
                if (bSucceeded == false)
                {
                    MessageBox.Show(ImageResources.strErrorSnippetCopy + StringTable.ReadString(8695) + ImageResources.strUnableToCopySampleWebsite, ImageResources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this, sender, e, fileop, source, dest, bSucceeded);
                throw;
            }
        }

        /// <summary>
        /// Copies the sample website while a progress dialog is shown.
        /// </summary>
        public void CopySampleWebsite()
        {
            try
            {
                // Follows the same pattern as CopyDictionaries, with DoCopySampleWebsite as the
                // work handler.
                bool bContinue = WorkerDialog.ShowDialog(
                  ImageResources.strPreparing + StringTable.ReadString(8695) + Application.ProductName,
                  ImageResources.strOneMomentPlease,
                  false,
                  false,
                  DoCopySampleWebsite);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        #endregion

        #region Event Handlers [ Open From URL Or Path ]

        /// <summary>
        /// Opens a file from a URL or a path entered by the user.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OpenFromUrlOrPath(
          object sender,
          EventArgs e)
        {
            // All of these are declared outside the try so the outer catch can report them.
            string strFilePath = null;
            HttpWebRequest req = null;
            HttpWebResponse res = null;
            Stream stream = null;
            SourceEditorForm fHtml = null;
            bool bIsDocumentModificationMarkingEnabled = false;
            Exception loadError = null;
            try
            {
                // Starts empty because the input dialog fills it through the ref parameter.
                strFilePath = string.Empty;

                // Nothing happens unless the dialog returns true.
                if (InputDialog.ShowDialog(
                  this,
                  ImageResources.strURLOrPath,
                  ImageResources.strOpenFileFromURLOrPathCaption,
                  true,
                  false,
                  ref strFilePath))
                {
                    // Input without the string-table marker gets the prefix prepended, and is then
                    // tested against that same prefix below.
                    if (!strFilePath.Contains(StringTable.ReadString(10016)))
                    {
                        strFilePath = StringTable.ReadString(69520) + strFilePath;
                    }

                    // Input with either of the two prefixes is downloaded into a new editor; any
                    // other text is opened as a path by ActivateOrOpenDocument.
                    if (strFilePath.StartsWithHidden(StringTable.ReadString(69520)) || strFilePath.StartsWithHidden(StringTable.ReadString(80865)))
                    {
                        try
                        {
                            req = (HttpWebRequest)WebRequest.Create(strFilePath);
                            // The response and its stream are closed in the finally block
                            // whichever way this branch ends.
                            res = (HttpWebResponse)req.GetResponse();
                            stream = res.GetResponseStream();

                            fHtml = new SourceEditorForm(this);
                            // Line modification marking is turned off while the downloaded text
                            // loads, so the loaded lines are not marked as edits; the previous
                            // setting is put back after loading.
                            bIsDocumentModificationMarkingEnabled = fHtml.Editor.Document.LineModificationMarkingEnabled;
                            fHtml.Editor.Document.LineModificationMarkingEnabled = false;

                            // EditorTab is selected here only when automatic tab switching is off;
                            // SwitchRibbonTabForDocument is called later either way.
                            if (!Settings.Default.AutoSwitchRibbonTabOnLanguage)
                            {
                                Ribbon.SelectedRibbonTabItem = EditorTab;
                            }

                            // The tab icon is updated before any content is loaded.
                            UpdateTabIcon(fHtml);

                            // The stream is decoded with DefaultEncoding.
                            LineTerminator oldLineTerminator =
                             fHtml.Editor.Document.LoadFile(stream, DefaultEncoding);
                            // The document type is detected from both the loaded text and the
                            // extension taken from the URL, for example ".html" for a URL ending
                            // in index.html, or an empty string when the last segment has no dot.
                            fHtml.CaseMode = SourceEditorForm.DetectDocumentType(
                              fHtml.Editor.Text,
                              Path.GetExtension(strFilePath));

                            // The content kind is applied from the detected CaseMode and the
                            // editor's FileExtension.
                            fHtml.ApplyContentKind(
                              fHtml.CaseMode,
                              fHtml.FileExtension);

                            // Mode is set to Direction.Two for documents that come from a URL.
                            fHtml.Mode =
                             Direction.Two;

                            // The cursor is placed and the ribbon tab is chosen only after the
                            // content and type are set.
                            fHtml.PositionCursor();
                            SwitchRibbonTabForDocument(fHtml);

                            // Restores the marking setting saved before loading.
                            fHtml.Editor.Document.LineModificationMarkingEnabled = bIsDocumentModificationMarkingEnabled;

                            // The syntax design is refreshed last, once the content kind is final.
                            fHtml.UpdateSyntaxDesign();

                            // Returning here skips the path branch; the finally block still closes
                            // the stream and response.
                            return;
                        }
                        catch (Exception ex2)
                        {
                            // Any failure in the download or editor setup is shown as its message
                            // and ends the method; loadError is kept so the outer catch can report
                            // it if cleanup throws.
                            loadError = ex2;
                            MessageBox.Show(
                              this,
                              ex2.Message,
                              ImageResources.strError,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                            return;
                        }
                        finally
                        {
                            // Both objects are checked for null because the failure may come
                            // before they exist.
                            if (stream != null)
                            {
                                stream.Close();
                            }
                            if (res != null)
                            {
                                res.Close();
                            }
                        }
                    }

                    // Open the file from its path.
                    SourceEditorForm fNew =
                     ActivateOrOpenDocument(strFilePath);
                }
            }
            catch (Exception ex)
            {
                // Reports every local, including the download objects and the saved marking flag,
                // then rethrows.
                ErrorReporter.ReportError(ex, this, sender, e, strFilePath, req, res, stream, fHtml, bIsDocumentModificationMarkingEnabled, loadError);
                throw;
            }
        }

        #endregion
    }
}
