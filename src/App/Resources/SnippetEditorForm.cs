/*
 * Implements a dialog for browsing, creating, editing, moving and deleting code snippet files kept
 * as XML under a root folder. Picking a file in the tree loads its first snippet into
 * _actCodeSnippet, and DisplaySnippetSettings pushes that snippet into either the form fields or
 * an indented XML view. Edits raise the _modified flag, and that flag drives the save button and
 * the prompt shown before switching snippets, switching tabs or closing. Saving writes either the
 * form fields or the raw XML text to the snippet's source file and then reloads it. The
 * _inDisplayChange flag keeps programmatic field updates from being counted as user edits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using branolix.Common.Gui;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System.IO;
using System.Xml;
using branolix.LicenseManager;
using System.Threading;
using TaskDialog = branolix.Common.Gui.TaskDialog;
using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;
using eSysIcons = branolix.Common.Gui.eSysIcons;

namespace App.Resources
{
    /// <summary>
    /// Dialog window holding the snippet file tree, a form tab and an XML tab for the selected
    /// snippet, plus a toolbar with new, delete and save buttons.
    /// </summary>
    public class SnippetEditorForm : OfficeForm
    {
        /// <summary>
        /// Root folder passed to the constructor; the open-folder link starts a process on this
        /// path.
        /// </summary>
        private string _help;

        /// <summary>
        /// Snippet currently shown; null when no snippet file is selected, which disables every
        /// editing control.
        /// </summary>
        CodeSnippet _actCodeSnippet;

        /// <summary>
        /// True while the shown snippet has unsaved edits. Callers read it right after raising a
        /// save click to learn whether the save succeeded.
        /// </summary>
        private bool _modified;
        /// <summary>
        /// Read in the Shown handler, so it must be set before the form is shown.
        /// </summary>
        private bool _createNewOnStart;

        private MainForm _mainForm;
        /// <summary>
        /// True only while DisplaySnippetSettings writes into the controls, so _TextChanged can
        /// ignore the change events it causes.
        /// </summary>
        private bool _inDisplayChange;

        private System.ComponentModel.IContainer components;
        private PanelEx panelButtons;
        private ButtonX buttonOK;
        private ButtonX buttonCancel;
        private DevComponents.DotNetBar.TabControl tabControlSnippetSettings;
        private TabControlPanel tabControlPanelCommon;
        private LabelX labelX1;
        private TextBoxX textBoxShortcut;
        private TextBoxX textBoxTitle;
        private LabelX labelX2;
        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorSnippetCode;
        private TabItem tabItemCommon;
        private TabControlPanel tabControlPanelXml;
        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorResult;
        private TabItem tabItemXml;
        private LabelX labelX3;
        private LabelX labelX4;
        private ComboTree comboTreeLanguages;
        private Node nodeContext;
        private Node nodeSurround;
        private FileBrowser fileBrowser;
        private NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private LabelX labelX5;
        private Bar barToolbar;
        private ButtonItem buttonNew;
        private ButtonItem buttonDelete;
        private ButtonItem buttonSave;
        private WarningBox snippetLock;
        private System.Windows.Forms.Panel panelMain;
        private LinkLabel linkLabelOpenFolder;
        private ComboBoxEx comboBoxLanguage;
        private ComboItem comboItem1;
        private LabelX labelX6;
        private ButtonX buttonInsertPipes;
        private LabelItem labelItemInsert;
        private ButtonItem buttonItemSelectedText;
        private ButtonItem buttonItemCursorPosition;
        private LinkLabel linkLabelHelp;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private ComboItem comboItem4;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private ComboItem comboItem9;
        private LinkLabel linkLabelReinstall;
        private LabelItem labelItemHint;

        /// <summary>
        /// Becomes the code body of the next snippet created by buttonNew_Click. It is cleared
        /// after the automatic creation on startup.
        /// </summary>
        private string _pendingCodeText = string.Empty;

        public SnippetEditorForm(string startFolder, MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;

            fileBrowser.RootPath = startFolder;
            fileBrowser.FileExtensionFilter = "Code snippet files (*.xml)|*.xml";
            // Starts in the common snippet subfolder when it exists, otherwise in the root folder
            // itself.
            if (Directory.Exists(startFolder + @"\" + ImageResources.strSnippetFolderCommon))
                fileBrowser.SelectedPath = startFolder + @"\" + ImageResources.strSnippetFolderCommon;
            else
                fileBrowser.SelectedPath = startFolder;
            

            FormFont.SetGuiFont(this);
            if (MainForm.HtmlLanguage2 == null)
            {
                // The language is loaded only when the string table entry is non-empty. It is
                // cached in a static field on MainForm, so later instances reuse it.
                if (StringTable.ReadString(51247) != string.Empty) MainForm.HtmlLanguage2 = MainForm.LoadLanguage(MainForm.ApplicationDirectory + StringTable.ReadString(51247));
            }
            syntaxEditorResult.Document.Language = MainForm.HtmlLanguage2;

            // Runs with _actCodeSnippet still null, so the form opens cleared and disabled until a
            // file is picked.
            DisplaySnippetSettings();

            comboTreeLanguages.Height = textBoxTitle.Height;

            _help = startFolder;
            syntaxEditorSnippetCode.Font = syntaxEditorResult.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
        }

        public bool CreateNewOnStart
        {
            get { return _createNewOnStart; }
            set { _createNewOnStart = value; }
        }

        public string PendingCodeText
        {
            get { return _pendingCodeText; }
            set { _pendingCodeText = value; }
        }
        
        #region Private methods

        /// <summary>
        /// Syncs the controls with _actCodeSnippet and _modified. It is called after every load,
        /// save, delete and edit notification.
        /// </summary>
        private void DisplaySnippetSettings()
        {
            _inDisplayChange = true;

            // No snippet selected: clear every field, uncheck both type nodes, and disable the
            // editing controls and the delete and save buttons.
            if (_actCodeSnippet == null)
            {
                textBoxTitle.Text =
                    textBoxShortcut.Text =
                    syntaxEditorSnippetCode.Text =
                    syntaxEditorResult.Text = string.Empty;
                comboBoxLanguage.SelectedIndex = -1;
                comboBoxLanguage.Text = string.Empty;

                nodeContext.Checked = nodeSurround.Checked = false;
                textBoxTitle.Enabled = textBoxShortcut.Enabled = comboTreeLanguages.Enabled = comboBoxLanguage.Enabled =
                    syntaxEditorSnippetCode.Enabled = syntaxEditorResult.Enabled = snippetLock.Enabled =
                    buttonInsertPipes.Enabled = false;
                buttonDelete.Enabled = buttonSave.Enabled = false;
                textBoxTitle.Modified =
                    textBoxShortcut.Modified =
                    syntaxEditorResult.Document.Modified =
                    syntaxEditorSnippetCode.Document.Modified = false;
            }
            else
            {
                // While edits are pending, the fields keep the user's text and only the button
                // states are refreshed below.
                if (!_modified)
                {
                    textBoxTitle.Text = _actCodeSnippet.Title;
                    textBoxShortcut.Text = _actCodeSnippet.Shortcut;
                    comboBoxLanguage.Text = _actCodeSnippet.CodeLanguage;

                    syntaxEditorSnippetCode.Text = _actCodeSnippet.CodeText;
                    // Serialises the snippet as a one-element array and writes it indented into a
                    // string, which fills the read-only XML tab.
                    CodeSnippet[] actSnippet = new CodeSnippet[] { _actCodeSnippet };
                    XmlDocument resDoc = CodeSnippet.SaveToXml(actSnippet);
                    StringBuilder sbRes = new StringBuilder();
                    XmlTextWriter xmlWriter = new XmlTextWriter(new StringWriter(sbRes));
                    xmlWriter.Formatting = System.Xml.Formatting.Indented;
                    resDoc.Save(xmlWriter);
                    xmlWriter.Close();
                    this.syntaxEditorResult.Text = sbRes.ToString();

                    // SnippetTypes is a bit set. For example, Expansion|SurroundsWith checks both
                    // nodes, and the combo tree then shows the context node because it is tested
                    // first.
                    nodeContext.Checked = (_actCodeSnippet.SnippetTypes & CodeSnippetTypes.Expansion) != 0;
                    nodeSurround.Checked = (_actCodeSnippet.SnippetTypes & CodeSnippetTypes.SurroundsWith) != 0;

                    if (nodeContext.Checked)
                    {

                        comboTreeLanguages.SelectedNode = nodeContext;
                    }
                    else
                        if (nodeSurround.Checked)
                        {
                            comboTreeLanguages.SelectedNode = nodeSurround;
                        }

                    textBoxTitle.Enabled = textBoxShortcut.Enabled = comboTreeLanguages.Enabled = comboBoxLanguage.Enabled =
                        syntaxEditorSnippetCode.Enabled = syntaxEditorResult.Enabled = snippetLock.Enabled =
                        buttonInsertPipes.Enabled = true;
                    // Clears each modified flag so the freshly loaded text does not count as a
                    // user edit.
                    textBoxTitle.Modified =
                        textBoxShortcut.Modified =
                        syntaxEditorResult.Document.Modified =
                        syntaxEditorSnippetCode.Document.Modified = false;

                }
                buttonDelete.Enabled = true;
                // Save is enabled only while edits are pending. Delete is enabled whenever a
                // snippet is shown.
                buttonSave.Enabled = _modified;
            }
            _inDisplayChange = false;
        }

        /// <summary>
        /// Loads the snippet behind a newly selected tree node, asking first when the current
        /// snippet has unsaved edits.
        /// </summary>
        private void fileBrowser_SelectionChanged(object sender, EventArgs e)
        {
            if (fileBrowser.SelectedNode != null)
            {
                // Loading happens only when the selection is an existing file. Selecting a folder
                // keeps the current snippet and just refreshes the display.
                if (File.Exists(fileBrowser.SelectedPath))
                {
                    if (_modified)
                    {
                        int dlgResult = TaskDialog.ShowCommandBox(this,
                            Application.ProductName, string.Format(ImageResources.strCodeSnippetModified, _actCodeSnippet.Title),
                            ImageResources.strCodeSnippetModifiedDescription,
                            ImageResources.strCodeSnippetModifiedCommands, true);
                        // -1 aborts and leaves the current snippet selected. 0 saves first. Any
                        // other value falls through and loads the new file, discarding the edits.
                        if (dlgResult == -1)
                            return;
                        else
                            if (dlgResult == 0)
                            {
                                buttonSave.RaiseClick();
                                // RaiseClick runs buttonSave_Click synchronously. If _modified is
                                // still set, the save failed, so the switch is abandoned.
                                if (_modified)
                                    return;
                            }
                    }
                    // Only the first snippet in the file is loaded.
                    _actCodeSnippet = CodeSnippet.LoadFromXml(fileBrowser.SelectedPath, false)[0];
                    _modified = false;
                } 
                
                DisplaySnippetSettings();
                
            }
        }       

        private void linkLabelOpenFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_help);
        }

        private void InsertSelectedText(object sender, EventArgs e)
        {
            // Replaces the current selection, or inserts at the caret, with the placeholder that
            // marks where selected text goes.
            syntaxEditorSnippetCode.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, @"$selected$");
        }

        private void InsertCursorPosition(object sender, EventArgs e)
        {
            // Inserts the placeholder that marks the final caret position.
            syntaxEditorSnippetCode.SelectedView.ReplaceSelectedText(DocumentModificationType.Custom, "$end$");
        }

        private void linkLabelReinstall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (TaskDialog.ShowCommandBox(this, Application.ProductName,
                ImageResources.strReinstallDefaultSnippets,
                ImageResources.strReinstallDefaultSnippetsDescription,
                ImageResources.strReinstallDefaultSnippetsCommands, true)
                == 0)
            {
                // Runs only when the first command (0) is chosen. The tree is refreshed afterwards
                // so the copied files appear.
                _mainForm.CopyDictionaries();
                fileBrowser.Update();
            }
        }

        private void linkSnippetHelp_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address is built from the license manager's application id plus the current UI
            // culture's two-letter language code, lower-cased; for de-DE that code is "de".
            branolix.Common.Helper.OpenWebPage(@"http://" + LicenseManager.Instance.ApplicationId + "/code-snippets?lang=" + Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower());
        }

        private void _TextChanged(object sender, EventArgs e)
        {
            // Ignore if the change was result of a display change (Show method execution value)
            // When Combo Text changes and it was user initiayed set snippet modified flag
            if (!_inDisplayChange)
            {
                _modified = true;
                // Redisplaying with _modified set only enables the save button and leaves the
                // typed text untouched.
                DisplaySnippetSettings();
            }

        }

        // Unlock code area
        private void LockButton_Click(object sender, EventArgs e)
        {
            // The XML view starts read-only because its document is created with ReadOnly set.
            // Each click flips that state and swaps the option caption to match.
            syntaxEditorResult.Document.ReadOnly = !syntaxEditorResult.Document.ReadOnly;
            if (syntaxEditorResult.Document.ReadOnly)
            {
                snippetLock.OptionsText = ImageResources.strUnlock;
            }
            else
            {
                snippetLock.OptionsText = ImageResources.strLock;
            }
        }

        // Display modified flag in save button
        private void CodeEditor_DocumentModifiedChanged(object sender, EventArgs e)
        {
            // Shared handler for both text boxes and both editors. The flag is the OR of all four
            // modified states, so it clears only when none of them is modified.
            _modified = textBoxTitle.Modified || textBoxShortcut.Modified ||
                syntaxEditorSnippetCode.Document.Modified ||
                syntaxEditorResult.Document.Modified;
            DisplaySnippetSettings();
        }

       
        #endregion

        /// <summary>
        /// Writes the current snippet to its source file. On any exception it shows the message and
        /// leaves _modified set, which callers check after RaiseClick.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            XmlDocument document = null;
            try
            {

                // The content saved depends on the active tab: the form fields on the common tab,
                // or the raw XML text on the XML tab.
                if (tabControlSnippetSettings.SelectedTab == tabItemCommon)
                {
                    _actCodeSnippet.Title = textBoxTitle.Text;
                    _actCodeSnippet.Shortcut = textBoxShortcut.Text;
                    _actCodeSnippet.CodeText = syntaxEditorSnippetCode.Text;
                    _actCodeSnippet.CodeLanguage = comboBoxLanguage.Text;
                    // If neither type node is checked, SnippetTypes keeps its previous value.
                    if (nodeContext.Checked && nodeSurround.Checked)
                    {
                        _actCodeSnippet.SnippetTypes = CodeSnippetTypes.Expansion | CodeSnippetTypes.SurroundsWith;
                    }
                    else if (nodeContext.Checked)
                    {
                        _actCodeSnippet.SnippetTypes = CodeSnippetTypes.Expansion;
                    }
                    else if (nodeSurround.Checked)
                    {
                        _actCodeSnippet.SnippetTypes = CodeSnippetTypes.SurroundsWith;
                    }
                    CodeSnippet[] codeSnippets = new CodeSnippet[] { _actCodeSnippet };
                    document = CodeSnippet.SaveToXml(codeSnippets);
                }
                else
                {
                    document = new XmlDocument();
                    // Unparsable XML throws here and ends in the error message without touching
                    // the file.
                    document.LoadXml(syntaxEditorResult.Text);
                }
                document.Save(_actCodeSnippet.SourceFile);
                // Reloading from disk keeps the in-memory snippet in line with what was written,
                // including edits made as raw XML.
                _actCodeSnippet = CodeSnippet.LoadFromXml(_actCodeSnippet.SourceFile, false)[0];
                _modified = false;
                DisplaySnippetSettings();
            }
            catch (Exception ex)
            {

                DialogResult dlgResult = TaskDialog.MessageBox(this,
                    Application.ProductName,
                    ImageResources.strSnippetErrorOccurred,
                    ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);


            }

        }

        /// <summary>
        /// Creates a new snippet file in the selected folder, or beside the selected file, using a
        /// name entered by the user.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            string rootPath;
            string selPath;
            string newSnippetFolder;
            rootPath = fileBrowser.RootPath;
            selPath = fileBrowser.SelectedPath;
            // Both paths get a trailing backslash before the case-insensitive compare. For
            // example, root "C:\S" and selection "c:\s\" both become equal, so creation is
            // refused.
            if (!rootPath.EndsWith(@"\"))
                rootPath += @"\";
            if (!selPath.EndsWith(@"\"))
                selPath += @"\";
            if (rootPath.ToLower() == selPath.ToLower())
            {
                DialogResult dlgResult = TaskDialog.MessageBox(this,
                Application.ProductName,
                ImageResources.strPleaseSelectSnippetFolder,
                ImageResources.strPleaseSelectSnippetFolderDescription,
                 eTaskDialogButtons.OK, eSysIcons.Information);
                return;
            }
            newSnippetFolder = ImageResources.strNewSnippetFilename;
            // The name is passed by reference and holds the user's entry when the dialog returns
            // true. It becomes the first constructor argument and the base of the file name.
            if (InputDialog.ShowDialog(ImageResources.strCreateNewCodeSnippet, ImageResources.strFileName, ref newSnippetFolder))
            {
                try
                {
                    CodeSnippet newSnippet = new CodeSnippet(newSnippetFolder,
                        "", _pendingCodeText);
                    CodeSnippet[] store = { newSnippet };
                    XmlDocument document = CodeSnippet.SaveToXml(store);
                    string targetPath = fileBrowser.SelectedPath;
                    // When the selection is a file, the new snippet goes into that file's
                    // directory.
                    if (File.Exists(targetPath))
                        targetPath = Path.GetDirectoryName(targetPath);
                    if (!targetPath.EndsWith(@"\"))
                        targetPath += @"\";
                    // The file name is the entered name plus a suffix from the string table. The
                    // drag handlers below test for the same suffix.
                    document.Save(targetPath + newSnippetFolder + StringTable.ReadString(50065));
                    // The tree is refreshed before the new path is selected so the new node exists
                    // to select.
                    fileBrowser.Update();
                    fileBrowser.SelectedPath = targetPath + newSnippetFolder + StringTable.ReadString(50065);
                    nodeContext.Checked = true;
                    nodeSurround.Checked = false;
                    DisplaySnippetSettings();
                }
                catch (Exception ex)
                {
                    DialogResult dlgResult = TaskDialog.MessageBox(this,
                        Application.ProductName,
                        ImageResources.strAnErrorOccurred,
                        ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);

                }
            }
        }
        /// <summary>
        /// After confirmation (command 0), deletes the current snippet's file and moves the
        /// selection to the parent folder node.
        /// </summary>
        private void buttonDeleteSnippet_Click(object sender, EventArgs e)
        {
            Node lastNode;
            if (TaskDialog.ShowCommandBox(this, Application.ProductName,
                string.Format(ImageResources.strDeleteSnippet, _actCodeSnippet.Title),
                ImageResources.strDeleteSnippetDescription,
                ImageResources.strDeleteSnippetCommands, true)
                == 0)
            {
                // The parent node is captured before deletion, while the selected node still
                // exists.
                if (fileBrowser.SelectedNode != null && fileBrowser.SelectedNode.Parent != null)
                    lastNode = fileBrowser.SelectedNode.Parent;
                else
                    lastNode = null;

                File.Delete(_actCodeSnippet.SourceFile);
                // Clearing the snippet before redisplaying disables the editing controls.
                _actCodeSnippet = null;
                DisplaySnippetSettings();
                if (lastNode != null)
                {
                    fileBrowser.SelectedNode = lastNode;
                }
                fileBrowser.Update();
                if (fileBrowser.SelectedNode != null)
                {
                    fileBrowser.SelectedNode.Expand();
                }
            }
        }        

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK also closes the dialog through its DialogResult, so FormClosing runs after
            // this.
            _mainForm.CreateSnippetFolders();
        }

        /// <summary>
        /// Asks about unsaved edits before the tab switch. -1 cancels the switch, 0 saves first,
        /// and any other value switches with the edits still pending.
        /// </summary>
        private void buttonTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            int dlgResult;
            if (_modified)
            {
                dlgResult = TaskDialog.ShowCommandBox(this,
                    Application.ProductName, string.Format(ImageResources.strCodeSnippetModified, _actCodeSnippet.Title),
                    ImageResources.strCodeSnippetModifiedDescription,
                    ImageResources.strCodeSnippetModifiedCommands, true);
                if (dlgResult == -1)
                    e.Cancel = true;
                else
                    if (dlgResult == 0)
                    {
                        buttonSave.RaiseClick();
                    }
            }
        }

        // Move snippet file
        private void fileBrowser_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            string oldFile;
            string newFolder;
            string newFile;
            oldFile = e.Node.DataKey as string;
            newFolder = e.NewParentNode.DataKey as string;
            // Keeps the file name under the new parent. For example, "C:\S\A\x.xml" dropped on
            // "C:\S\B" gives "C:\S\B\x.xml".
            newFile = Path.Combine(newFolder, Path.GetFileName(oldFile));
            // Dropping onto the file's own folder does nothing.
            if (string.Equals(oldFile, newFile, StringComparison.OrdinalIgnoreCase))
                return;
            try
            {
                // File.Copy without overwrite throws when the target already exists, so an
                // existing file is kept and the error is shown instead.
                File.Copy(oldFile, newFile);
                File.Delete(oldFile);
            }
            catch (Exception ex)
            {
                DialogResult dlgResult = TaskDialog.MessageBox(this,
                    Application.ProductName,
                    ImageResources.strAnErrorOccurred,
                    ex.Message, eTaskDialogButtons.OK, eSysIcons.Error);
                // The tree is refreshed so it again matches the files on disk.
                fileBrowser.Update();
                return;
            }
            e.Node.DataKey = newFile;
            // If the moved file is the one being edited, it is reloaded so later saves go to the
            // new path.
            if (_actCodeSnippet != null && string.Equals(_actCodeSnippet.SourceFile, oldFile, StringComparison.OrdinalIgnoreCase))
                _actCodeSnippet = CodeSnippet.LoadFromXml(newFile, false)[0];
        }

        private void fileBrowser_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            // Cancels drops whose target key ends with the snippet file suffix, so snippets can be
            // dropped only onto folders.
            e.Cancel = (e.NewParentNode.DataKey as string).ToLower().EndsWith(StringTable.ReadString(50065));
        }

        // Permit moving only for xml files
        private void fileBrowser_BeforeNodeDragStart(object sender, AdvTreeNodeCancelEventArgs e)
        {
            // The suffix test is case-insensitive because the key is lower-cased first. Folders
            // cannot be dragged.
            e.Cancel = !(e.Node.DataKey as string).ToLower().EndsWith(StringTable.ReadString(50065));
        }

        private void SnippetEditorForm_Shown(object sender, EventArgs e)
        {
            // Appends a string-table suffix to the selected path, then runs the new-snippet
            // handler with the pending code text. That text is cleared afterwards so later new
            // snippets start empty.
            if (_createNewOnStart)
            {
                fileBrowser.SelectedPath = fileBrowser.SelectedPath + StringTable.ReadString(50103);
                buttonNew.RaiseClick();
                _pendingCodeText = string.Empty;
            }
        }

        /// <summary>
        /// Prompts about unsaved edits on close. -1 cancels, and 0 saves and keeps the form open if
        /// the save failed.
        /// </summary>
        private void SnippetEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            int dlgResult;
            if (_modified)
            {
                // With no snippet shown there is nothing to save, so the form closes without a
                // prompt.
                if (_actCodeSnippet != null)
                {
                    dlgResult = TaskDialog.ShowCommandBox(this,
                        Application.ProductName, string.Format(ImageResources.strCodeSnippetModified, _actCodeSnippet.Title),
                        ImageResources.strCodeSnippetModifiedDescription,
                        ImageResources.strCodeSnippetModifiedCommands, true);
                    if (dlgResult == -1)
                        e.Cancel = true;
                    else
                        if (dlgResult == 0)
                        {
                            buttonSave.RaiseClick();
                            if (_modified)
                                e.Cancel = true;
                            else
                                _mainForm.CreateSnippetFolders();
                        }
                }
            }
        }

        /// <summary>
        /// Disposes the container that owns the tab items and the file browser before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. Both text boxes and both editors report to
        /// CodeEditor_DocumentModifiedChanged, and the language combo reports to _TextChanged. The
        /// XML editor's document is created read-only, and nodeSurround starts checked until the
        /// first display clears it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnippetEditorForm));
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            ActiproSoftware.SyntaxEditor.Document document2 = new ActiproSoftware.SyntaxEditor.Document();
            this.panelButtons = new PanelEx();
            this.linkLabelReinstall = new LinkLabel();
            this.linkLabelOpenFolder = new LinkLabel();
            this.buttonOK = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.tabControlSnippetSettings = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelCommon = new TabControlPanel();
            this.buttonInsertPipes = new ButtonX();
            this.labelItemInsert = new LabelItem();
            this.buttonItemSelectedText = new ButtonItem();
            this.buttonItemCursorPosition = new ButtonItem();
            this.labelItemHint = new LabelItem();
            this.comboBoxLanguage = new ComboBoxEx();
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.comboItem4 = new ComboItem();
            this.comboItem5 = new ComboItem();
            this.comboItem6 = new ComboItem();
            this.comboItem7 = new ComboItem();
            this.comboItem8 = new ComboItem();
            this.comboItem9 = new ComboItem();
            this.labelX6 = new LabelX();
            this.labelX5 = new LabelX();
            this.comboTreeLanguages = new ComboTree();
            this.nodeContext = new Node();
            this.nodeSurround = new Node();
            this.labelX3 = new LabelX();
            this.labelX4 = new LabelX();
            this.labelX1 = new LabelX();
            this.textBoxShortcut = new TextBoxX();
            this.textBoxTitle = new TextBoxX();
            this.labelX2 = new LabelX();
            this.syntaxEditorSnippetCode = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.tabItemCommon = new TabItem(this.components);
            this.tabControlPanelXml = new TabControlPanel();
            this.syntaxEditorResult = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.linkLabelHelp = new LinkLabel();
            this.snippetLock = new WarningBox();
            this.tabItemXml = new TabItem(this.components);
            this.fileBrowser = new FileBrowser(this.components);
            this.nodeConnector1 = new NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.barToolbar = new Bar();
            this.buttonNew = new ButtonItem();
            this.buttonDelete = new ButtonItem();
            this.buttonSave = new ButtonItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSnippetSettings)).BeginInit();
            this.tabControlSnippetSettings.SuspendLayout();
            this.tabControlPanelCommon.SuspendLayout();
            this.tabControlPanelXml.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.CanvasColor = SystemColors.Control;
            this.panelButtons.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelButtons.Controls.Add(this.linkLabelReinstall);
            this.panelButtons.Controls.Add(this.linkLabelOpenFolder);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelButtons, StringTable.ReadString(28244));
            this.panelButtons.Name = StringTable.ReadString(28244);
            this.panelButtons.Style.Alignment = StringAlignment.Center;
            this.panelButtons.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelButtons.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelButtons.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelButtons.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelButtons.Style.GradientAngle = 90;
            // 
            // linkLabelReinstall
            // 
            resources.ApplyResources(this.linkLabelReinstall, StringTable.ReadString(50209));
            this.linkLabelReinstall.Name = StringTable.ReadString(50209);
            this.linkLabelReinstall.TabStop = true;
            this.linkLabelReinstall.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelReinstall_LinkClicked);
            // 
            // linkLabelOpenFolder
            // 
            resources.ApplyResources(this.linkLabelOpenFolder, StringTable.ReadString(50258));
            this.linkLabelOpenFolder.LinkColor = Color.Blue;
            this.linkLabelOpenFolder.Name = StringTable.ReadString(50258);
            this.linkLabelOpenFolder.TabStop = true;
            this.linkLabelOpenFolder.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOpenFolder_LinkClicked);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, StringTable.ReadString(27762));
            this.buttonOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = StringTable.ReadString(27762);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, StringTable.ReadString(27743));
            this.buttonCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = StringTable.ReadString(27743);
            // 
            // tabControlSnippetSettings
            // 
            this.tabControlSnippetSettings.BackColor = SystemColors.Window;
            this.tabControlSnippetSettings.CanReorderTabs = false;
            this.tabControlSnippetSettings.CloseButtonOnTabsAlwaysDisplayed = false;
            this.tabControlSnippetSettings.ColorScheme.TabBackground = SystemColors.Window;
            this.tabControlSnippetSettings.ColorScheme.TabBackground2 = SystemColors.Window;
            this.tabControlSnippetSettings.ColorScheme.TabItemBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                new BackgroundColorBlend(Color.FromArgb(200, 220, 244), 0F),
                new BackgroundColorBlend(Color.FromArgb(175, 210, 254), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(150, 191, 243), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(181, 204, 233), 1F)});
            this.tabControlSnippetSettings.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                new BackgroundColorBlend(Color.FromArgb(224, 237, 255), 0F),
                new BackgroundColorBlend(Color.FromArgb(215, 232, 255), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(176, 210, 255), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(190, 218, 255), 1F)});
            this.tabControlSnippetSettings.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new BackgroundColorBlend[] {
                new BackgroundColorBlend(Color.FromArgb(235, 227, 217), 0F),
                new BackgroundColorBlend(Color.FromArgb(253, 189, 116), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(249, 180, 89), 0.45F),
                new BackgroundColorBlend(Color.FromArgb(255, 255, 255), 1F)});
            this.tabControlSnippetSettings.Controls.Add(this.tabControlPanelCommon);
            this.tabControlSnippetSettings.Controls.Add(this.tabControlPanelXml);
            resources.ApplyResources(this.tabControlSnippetSettings, StringTable.ReadString(50297));
            this.tabControlSnippetSettings.Name = StringTable.ReadString(50297);
            this.tabControlSnippetSettings.SelectedTabFont = new Font(StringTable.ReadString(11372), 8.25F, FontStyle.Bold);
            this.tabControlSnippetSettings.SelectedTabIndex = 0;
            this.tabControlSnippetSettings.Style = eTabStripStyle.Office2007Document;
            this.tabControlSnippetSettings.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSnippetSettings.Tabs.Add(this.tabItemCommon);
            this.tabControlSnippetSettings.Tabs.Add(this.tabItemXml);
            this.tabControlSnippetSettings.SelectedTabChanging += new TabStrip.SelectedTabChangingEventHandler(this.buttonTabChanging);
            // 
            // tabControlPanelCommon
            // 
            this.tabControlPanelCommon.Controls.Add(this.buttonInsertPipes);
            this.tabControlPanelCommon.Controls.Add(this.comboBoxLanguage);
            this.tabControlPanelCommon.Controls.Add(this.labelX6);
            this.tabControlPanelCommon.Controls.Add(this.labelX5);
            this.tabControlPanelCommon.Controls.Add(this.comboTreeLanguages);
            this.tabControlPanelCommon.Controls.Add(this.labelX3);
            this.tabControlPanelCommon.Controls.Add(this.labelX4);
            this.tabControlPanelCommon.Controls.Add(this.labelX1);
            this.tabControlPanelCommon.Controls.Add(this.textBoxShortcut);
            this.tabControlPanelCommon.Controls.Add(this.textBoxTitle);
            this.tabControlPanelCommon.Controls.Add(this.labelX2);
            this.tabControlPanelCommon.Controls.Add(this.syntaxEditorSnippetCode);
            resources.ApplyResources(this.tabControlPanelCommon, StringTable.ReadString(50318));
            this.tabControlPanelCommon.Name = StringTable.ReadString(50318);
            this.tabControlPanelCommon.Style.BackColor1.Color = Color.FromArgb(255, 255, 255);
            this.tabControlPanelCommon.Style.Border = eBorderType.SingleLine;
            this.tabControlPanelCommon.Style.BorderColor.Color = Color.FromArgb(132, 157, 189);
            this.tabControlPanelCommon.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanelCommon.Style.GradientAngle = 90;
            this.tabControlPanelCommon.TabItem = this.tabItemCommon;
            // 
            // buttonInsertPipes
            // 
            this.buttonInsertPipes.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonInsertPipes, StringTable.ReadString(50337));
            this.buttonInsertPipes.AutoExpandOnClick = true;
            this.buttonInsertPipes.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonInsertPipes.Name = StringTable.ReadString(50337);
            this.buttonInsertPipes.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonInsertPipes.SubItems.AddRange(new BaseItem[] {
                this.labelItemInsert,
                this.buttonItemSelectedText,
                this.buttonItemCursorPosition,
                this.labelItemHint});
            // 
            // labelItemInsert
            // 
            this.labelItemInsert.BackColor = Color.FromArgb(221, 231, 238);
            this.labelItemInsert.BorderSide = eBorderSide.Bottom;
            this.labelItemInsert.BorderType = eBorderType.SingleLine;
            this.labelItemInsert.ForeColor = Color.FromArgb(0, 21, 110);
            this.labelItemInsert.GlobalItem = false;
            this.labelItemInsert.Name = StringTable.ReadString(50378);
            this.labelItemInsert.PaddingBottom = 1;
            this.labelItemInsert.PaddingLeft = 10;
            this.labelItemInsert.PaddingTop = 1;
            this.labelItemInsert.SingleLineColor = Color.FromArgb(197, 197, 197);
            resources.ApplyResources(this.labelItemInsert, StringTable.ReadString(50378));
            // 
            // buttonItemSelectedText
            // 
            this.buttonItemSelectedText.GlobalItem = false;
            this.buttonItemSelectedText.Name = StringTable.ReadString(50419);
            resources.ApplyResources(this.buttonItemSelectedText, StringTable.ReadString(50419));
            this.buttonItemSelectedText.Click += new EventHandler(this.InsertSelectedText);
            // 
            // buttonItemCursorPosition
            // 
            this.buttonItemCursorPosition.GlobalItem = false;
            this.buttonItemCursorPosition.Name = StringTable.ReadString(50454);
            resources.ApplyResources(this.buttonItemCursorPosition, StringTable.ReadString(50454));
            this.buttonItemCursorPosition.Click += new EventHandler(this.InsertCursorPosition);
            // 
            // labelItemHint
            // 
            this.labelItemHint.BackColor = SystemColors.Info;
            this.labelItemHint.BeginGroup = true;
            this.labelItemHint.GlobalItem = false;
            this.labelItemHint.Name = StringTable.ReadString(50479);
            resources.ApplyResources(this.labelItemHint, StringTable.ReadString(50479));
            this.labelItemHint.WordWrap = true;
            // 
            // comboBoxLanguage
            // 
            resources.ApplyResources(this.comboBoxLanguage, StringTable.ReadString(18751));
            this.comboBoxLanguage.DisplayMember = StringTable.ReadString(17070);
            this.comboBoxLanguage.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
                this.comboItem1,
                this.comboItem2,
                this.comboItem3,
                this.comboItem4,
                this.comboItem5,
                this.comboItem6,
                this.comboItem7,
                this.comboItem8,
                this.comboItem9});
            this.comboBoxLanguage.Name = StringTable.ReadString(18751);
            this.comboBoxLanguage.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxLanguage.TextChanged += new EventHandler(this._TextChanged);
            // 
            // comboItem1 .. comboItem9
            // 
            resources.ApplyResources(this.comboItem1, StringTable.ReadString(50516));
            resources.ApplyResources(this.comboItem2, StringTable.ReadString(50529));
            resources.ApplyResources(this.comboItem3, StringTable.ReadString(50544));
            resources.ApplyResources(this.comboItem4, StringTable.ReadString(50557));
            resources.ApplyResources(this.comboItem5, StringTable.ReadString(50568));
            resources.ApplyResources(this.comboItem6, StringTable.ReadString(50579));
            resources.ApplyResources(this.comboItem7, StringTable.ReadString(50592));
            resources.ApplyResources(this.comboItem8, StringTable.ReadString(50607));
            resources.ApplyResources(this.comboItem9, StringTable.ReadString(50626));
            // 
            // labelX6
            // 
            resources.ApplyResources(this.labelX6, StringTable.ReadString(18922));
            this.labelX6.BackColor = Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX6.Name = StringTable.ReadString(18922);
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, StringTable.ReadString(50639));
            this.labelX5.BackColor = Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Name = StringTable.ReadString(50639);
            // 
            // comboTreeLanguages
            // 
            resources.ApplyResources(this.comboTreeLanguages, StringTable.ReadString(50668));
            this.comboTreeLanguages.BackColor = SystemColors.Window;
            this.comboTreeLanguages.BackgroundStyle.Class = StringTable.ReadString(13930);
            this.comboTreeLanguages.BackgroundStyle.CornerType = eCornerType.Square;
            this.comboTreeLanguages.ButtonDropDown.Visible = true;
            this.comboTreeLanguages.DropDownWidth = 200;
            this.comboTreeLanguages.LicenseKey = StringTable.ReadString(17642);
            this.comboTreeLanguages.Name = StringTable.ReadString(50668);
            this.comboTreeLanguages.Nodes.AddRange(new Node[] {
                this.nodeContext,
                this.nodeSurround});
            this.comboTreeLanguages.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // nodeContext
            // 
            this.nodeContext.CheckBoxVisible = true;
            this.nodeContext.Name = StringTable.ReadString(50685);
            resources.ApplyResources(this.nodeContext, StringTable.ReadString(50685));
            // 
            // nodeSurround
            // 
            this.nodeSurround.CheckBoxVisible = true;
            this.nodeSurround.Checked = true;
            this.nodeSurround.CheckState = CheckState.Checked;
            this.nodeSurround.Name = StringTable.ReadString(50720);
            resources.ApplyResources(this.nodeSurround, StringTable.ReadString(50720));
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, StringTable.ReadString(27509));
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Name = StringTable.ReadString(27509);
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, StringTable.ReadString(50763));
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Name = StringTable.ReadString(50763);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, StringTable.ReadString(50780));
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Name = StringTable.ReadString(50780);
            // 
            // textBoxShortcut
            // 
            resources.ApplyResources(this.textBoxShortcut, StringTable.ReadString(50803));
            this.textBoxShortcut.Border.Class = StringTable.ReadString(13930);
            this.textBoxShortcut.Border.CornerType = eCornerType.Square;
            this.textBoxShortcut.Name = StringTable.ReadString(50803);
            this.textBoxShortcut.ModifiedChanged += new EventHandler(this.CodeEditor_DocumentModifiedChanged);
            // 
            // textBoxTitle
            // 
            resources.ApplyResources(this.textBoxTitle, StringTable.ReadString(50824));
            this.textBoxTitle.Border.Class = StringTable.ReadString(13930);
            this.textBoxTitle.Border.CornerType = eCornerType.Square;
            this.textBoxTitle.Name = StringTable.ReadString(50824);
            this.textBoxTitle.ModifiedChanged += new EventHandler(this.CodeEditor_DocumentModifiedChanged);
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, StringTable.ReadString(50839));
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Name = StringTable.ReadString(50839);
            // 
            // syntaxEditorSnippetCode
            // 
            resources.ApplyResources(this.syntaxEditorSnippetCode, StringTable.ReadString(50856));
            this.syntaxEditorSnippetCode.Document = document1;
            this.syntaxEditorSnippetCode.Name = StringTable.ReadString(50856);
            this.syntaxEditorSnippetCode.SplitType = SyntaxEditorSplitType.None;
            this.syntaxEditorSnippetCode.WordWrap = WordWrapType.Word;
            this.syntaxEditorSnippetCode.DocumentModifiedChanged += new EventHandler(this.CodeEditor_DocumentModifiedChanged);
            // 
            // tabItemCommon
            // 
            this.tabItemCommon.AttachedControl = this.tabControlPanelCommon;
            this.tabItemCommon.Name = StringTable.ReadString(50869);
            resources.ApplyResources(this.tabItemCommon, StringTable.ReadString(50869));
            // 
            // tabControlPanelXml
            // 
            this.tabControlPanelXml.Controls.Add(this.syntaxEditorResult);
            this.tabControlPanelXml.Controls.Add(this.linkLabelHelp);
            this.tabControlPanelXml.Controls.Add(this.snippetLock);
            resources.ApplyResources(this.tabControlPanelXml, StringTable.ReadString(50886));
            this.tabControlPanelXml.Name = StringTable.ReadString(50886);
            this.tabControlPanelXml.Style.BackColor1.Color = Color.FromArgb(255, 255, 255);
            this.tabControlPanelXml.Style.Border = eBorderType.SingleLine;
            this.tabControlPanelXml.Style.BorderColor.Color = Color.FromArgb(132, 157, 189);
            this.tabControlPanelXml.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanelXml.Style.GradientAngle = 90;
            this.tabControlPanelXml.TabItem = this.tabItemXml;
            // 
            // syntaxEditorResult
            // 
            resources.ApplyResources(this.syntaxEditorResult, StringTable.ReadString(50907));
            document2.ReadOnly = true;
            this.syntaxEditorResult.Document = document2;
            this.syntaxEditorResult.Name = StringTable.ReadString(50907);
            this.syntaxEditorResult.SplitType = SyntaxEditorSplitType.None;
            this.syntaxEditorResult.WordWrap = WordWrapType.Word;
            this.syntaxEditorResult.DocumentModifiedChanged += new EventHandler(this.CodeEditor_DocumentModifiedChanged);
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.BackColor = Color.Transparent;
            resources.ApplyResources(this.linkLabelHelp, StringTable.ReadString(50926));
            this.linkLabelHelp.Name = StringTable.ReadString(50926);
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSnippetHelp_Click);
            // 
            // snippetLock
            // 
            resources.ApplyResources(this.snippetLock, StringTable.ReadString(50957));
            this.snippetLock.BackColor = Color.FromArgb(205, 223, 245);
            this.snippetLock.CloseButtonVisible = false;
            this.snippetLock.Name = StringTable.ReadString(50957);
            this.snippetLock.OptionsClick += new EventHandler(this.LockButton_Click);
            // 
            // tabItemXml
            // 
            this.tabItemXml.AttachedControl = this.tabControlPanelXml;
            this.tabItemXml.Name = StringTable.ReadString(50984);
            resources.ApplyResources(this.tabItemXml, StringTable.ReadString(50984));
            // 
            // fileBrowser
            // 
            this.fileBrowser.AccessibleRole = AccessibleRole.Outline;
            this.fileBrowser.AllowDrop = true;
            this.fileBrowser.BackColor = SystemColors.Window;
            this.fileBrowser.BackgroundStyle.CornerType = eCornerType.Square;
            this.fileBrowser.ColumnsVisible = false;
            this.fileBrowser.Cursor = Cursors.Default;
            this.fileBrowser.DefaultFileIcon = ImageResources.snippet16;
            resources.ApplyResources(this.fileBrowser, StringTable.ReadString(51003));
            this.fileBrowser.FileExtensionFilter = StringTable.ReadString(51024);
            this.fileBrowser.GridColumnLines = false;
            this.fileBrowser.LicenseKey = StringTable.ReadString(17642);
            this.fileBrowser.Name = StringTable.ReadString(51003);
            this.fileBrowser.NodesConnector = this.nodeConnector1;
            this.fileBrowser.NodeStyle = this.elementStyle1;
            this.fileBrowser.PathSeparator = StringTable.ReadString(10477);
            this.fileBrowser.RootPath = "";
            this.fileBrowser.SelectedPath = "";
            this.fileBrowser.ShowDetails = false;
            this.fileBrowser.ShowFileExtensions = false;
            this.fileBrowser.Styles.Add(this.elementStyle1);
            this.fileBrowser.AfterNodeDrop += new TreeDragDropEventHandler(this.fileBrowser_AfterNodeDrop);
            this.fileBrowser.SelectionChanged += new EventHandler(this.fileBrowser_SelectionChanged);
            this.fileBrowser.BeforeNodeDragStart += new AdvTreeNodeCancelEventHandler(this.fileBrowser_BeforeNodeDragStart);
            this.fileBrowser.BeforeNodeDrop += new TreeDragDropEventHandler(this.fileBrowser_BeforeNodeDrop);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = eCornerType.Square;
            this.elementStyle1.Name = StringTable.ReadString(51031);
            this.elementStyle1.TextColor = SystemColors.ControlText;
            // 
            // barToolbar
            // 
            this.barToolbar.AntiAlias = true;
            this.barToolbar.BarType = eBarType.StatusBar;
            resources.ApplyResources(this.barToolbar, StringTable.ReadString(51058));
            this.barToolbar.DockedBorderStyle = eBorderType.SingleLine;
            this.barToolbar.Items.AddRange(new BaseItem[] {
                this.buttonNew,
                this.buttonDelete,
                this.buttonSave});
            this.barToolbar.Name = StringTable.ReadString(51058);
            this.barToolbar.RoundCorners = false;
            this.barToolbar.Stretch = true;
            this.barToolbar.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barToolbar.TabStop = false;
            // 
            // buttonNew
            // 
            this.buttonNew.ButtonStyle = eButtonStyle.ImageAndText;
            this.buttonNew.Image = ImageResources.document_plain_new1;
            this.buttonNew.Name = StringTable.ReadString(51073);
            resources.ApplyResources(this.buttonNew, StringTable.ReadString(51073));
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ButtonStyle = eButtonStyle.ImageAndText;
            this.buttonDelete.Image = ImageResources.delete;
            this.buttonDelete.Name = StringTable.ReadString(51100);
            resources.ApplyResources(this.buttonDelete, StringTable.ReadString(51100));
            this.buttonDelete.Click += new EventHandler(this.buttonDeleteSnippet_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.ButtonStyle = eButtonStyle.ImageAndText;
            this.buttonSave.Image = ImageResources.disk_blue;
            this.buttonSave.ItemAlignment = eItemAlignment.Far;
            this.buttonSave.Name = StringTable.ReadString(51133);
            resources.ApplyResources(this.buttonSave, StringTable.ReadString(51133));
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlSnippetSettings);
            this.panelMain.Controls.Add(this.fileBrowser);
            resources.ApplyResources(this.panelMain, StringTable.ReadString(51162));
            this.panelMain.Name = StringTable.ReadString(51162);
            // 
            // SnippetEditorForm
            // 
            this.BackColor = SystemColors.Window;
            resources.ApplyResources(this, StringTable.ReadString(12588));
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.barToolbar);
            this.Controls.Add(this.panelButtons);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = StringTable.ReadString(51197);
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.SnippetEditorForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.SnippetEditorForm_FormClosing);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSnippetSettings)).EndInit();
            this.tabControlSnippetSettings.ResumeLayout(false);
            this.tabControlPanelCommon.ResumeLayout(false);
            this.tabControlPanelCommon.PerformLayout();
            this.tabControlPanelXml.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barToolbar)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
