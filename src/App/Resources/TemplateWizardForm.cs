/*
 * Runs a multi-page wizard that builds a new template from a source folder: the user picks the
 * folder, chooses which layout files to include and which one is the default, attaches container
 * entries to each, picks the other files and folders to copy, and enters name, author, version and
 * description. The Next handler checks the page being left and fills the controls of the page that
 * follows, while one shared ProjectFile gathers the choices. Finish creates a directory named
 * after the template, saves the project file into it, copies the chosen items and layout files,
 * and renders a preview image. Each step reads state that the step before it filled, so the pages
 * depend on being passed in order.
 */
namespace App.Resources
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar.Rendering;
    using branolix.Common;
    using branolix.Common.Gui;

    public partial class TemplateWizardForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Shared by every handler: Documents is filled when leaving the layout page, its Entries
        /// by the container editor, Items by the menu editor, and the general fields on Finish.
        /// </summary>
        private ProjectFile m_wizInfo;

        #region Constructor
        public TemplateWizardForm()
        {
            // The designer controls must exist before the font is applied to them.
            InitializeComponent();
            branolix.Common.Gui.FormFont.SetGuiFont(this);
            // With any colour scheme other than Blue, the wizard background image is turned grey.
            if ((GlobalManager.Renderer as Office2007Renderer).ColorTable.InitialColorScheme != eOffice2007ColorScheme.Blue)
            {
                Bitmap bitmap = (Bitmap)wizardNewLayout.BackgroundImage;
                // convert the background image to grayscale
                int width = bitmap.Size.Width;
                int height = bitmap.Size.Height;
                // Walks every pixel row by row and writes it back into the same bitmap.
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        Color c = bitmap.GetPixel(j, i);
                        // Each channel becomes the plain average, e.g. R=200, G=100, B=30 gives
                        // (330)/3 = 110 for all three; the three-argument FromArgb sets alpha to
                        // 255.
                        bitmap.SetPixel(j, i, Color.FromArgb((c.R + c.G + c.B) / 3, (c.R + c.G + c.B) / 3, (c.R + c.G + c.B) / 3));
                    }
                }
                // Assigns the changed bitmap back to the wizard.
                wizardNewLayout.BackgroundImage = bitmap;
            }
            // A fresh project object, so nothing carries over between uses of the form.
            m_wizInfo = new ProjectFile();
        }
        #endregion

        #region Events
        // Opens the container editor for the selected layout
        private void btnCreateNewLayout_Click(object _sender, EventArgs _e)
        {
            string strImportFile = null;

            // User can only edit the containers if a layout is selected
            if (cmbLayout.SelectedIndex != -1)
            {
                ContainerEditor dlgNewLayout = new ContainerEditor();
                // find the layout with the selected display name
                foreach (PageResources binding in m_wizInfo.Documents)
                {
                    // FilePath was set from the tree node text when leaving the layout page, so it
                    // matches the text placed in the combo box then.
                    if (binding.FilePath == (string)cmbLayout.Items[cmbLayout.SelectedIndex])
                    {
                        // SourceUrl holds only the file name, so it is joined to the chosen folder
                        // to give the editor a full path.
                        strImportFile = txtSourceDir.Text + Path.DirectorySeparatorChar + binding.SourceUrl;
                        dlgNewLayout.SetImportedFile(strImportFile);
                        // The editor starts from the entries already stored, so it can be opened
                        // again to change them.
                        dlgNewLayout.Entries = binding.Entries;
                        if (dlgNewLayout.ShowDialog(this) == DialogResult.OK)
                        {
                            // Entries are only written back on OK; cancelling keeps what was there
                            // before.
                            binding.Entries = dlgNewLayout.Entries;
                        }
                    }
                }
                dlgNewLayout.Dispose();
            }
        }

        private void txtSourceDir_ButtonCustomClick(object _sender, EventArgs _e)
        {
            // Starts the dialog at the current path; the text box is read-only, so this dialog is
            // the only way the path is set.
            folderBrowserDialog.SelectedPath = this.txtSourceDir.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtSourceDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Fills the tree with one node per layout file found directly in the folder and returns
        /// whether any was found; on an exception it shows the message and returns false, so the
        /// caller treats both cases as "no layouts".
        /// </summary>
        private bool ReadTree(AdvTree _atreeForLayouts, string _strOriginalTempDirectory)
        {
            bool bLayoutsFound = false;
            try
            {
                // Read all layout files in the source directory
                string[] strFilesAWAModules = null;
                string[] strFilesStructureIntegratorStandard = null;

                // Old nodes go first, so going back and choosing another folder does not mix
                // results from two scans.
                _atreeForLayouts.Nodes.Clear();

                // Two fixed search patterns, both limited to the top level of the folder and not
                // its subfolders.
                strFilesAWAModules = Directory.GetFiles(_strOriginalTempDirectory, "MailContentCustomization.exe.config", SearchOption.TopDirectoryOnly);
                strFilesStructureIntegratorStandard = Directory.GetFiles(_strOriginalTempDirectory, "MessageFormat*.XML", SearchOption.TopDirectoryOnly);

                List<string> strTempFileNames = new List<string>();
                strTempFileNames.AddRange(strFilesAWAModules);
                // Adds the second set of matches unless the same path is already listed, so a file
                // matched by both patterns appears once.
                for (int i = 0; i < strFilesStructureIntegratorStandard.Length; i++)
                {
                    if (!strTempFileNames.Contains(strFilesStructureIntegratorStandard[i]))
                    {
                        strTempFileNames.Add(strFilesStructureIntegratorStandard[i]);
                    }
                }

                bLayoutsFound = strTempFileNames.Count > 0;

                for (int i = 0; i < strTempFileNames.Count; i++)
                {
                    Node newNode;
                    Cell newCell;

                    newNode = new Node();
                    // Node text is a fixed prefix plus the running index (0, 1, 2, ...), so names
                    // are unique within one scan; the user may change this text in the first
                    // column.
                    newNode.Text = StringTable.ReadString(189365) + i.ToString();

                    newNode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                    newNode.CheckBoxVisible = true;
                    // The first file is checked by default, so at least one layout is selected
                    // unless the user clears it.
                    newNode.Checked = (i == 0);

                    newCell = new Cell();
                    // Column 1 holds the bare file name; later code reads it back as Cells[1] and
                    // uses it as SourceUrl.
                    newCell.Text = Path.GetFileName(strTempFileNames[i]);
                    // The tag marks this cell so that BeforeCellEdit blocks editing it.
                    newCell.Tag = StringTable.ReadString(189380);
                    int cellIDHeader = newNode.Cells.Add(newCell);

                    newCell = new Cell();
                    newCell.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                    newCell.CheckBoxVisible = true;
                    // Column 2 is the "default" radio button, read back as Cells[2]; only the
                    // first node starts checked, so exactly one default exists at first.
                    newCell.Checked = (i == 0);
                    // This tag lets AfterCheck tell radio clicks apart and lets BeforeCellEdit
                    // block editing.
                    newCell.Tag = StringTable.ReadString(189397);
                    int cellIDSelectedLayout = newNode.Cells.Add(newCell);

                    int nodeIndex = _atreeForLayouts.Nodes.Add(newNode);
                }
            }
            catch(Exception ex)
            {

                DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                    this,
                    Application.ProductName,                    
                    ImageResources.strErrorScanForHtmlFiles,
                    ex.Message,
                    eTaskDialogButtons.OK | eTaskDialogButtons.Cancel,
                    eSysIcons.Error);
                // Returns false instead of rethrowing, so the Next handler shows its own "nothing
                // found" message as well.
                return false;
            }
            return bLayoutsFound;
        }


        /// <summary>
        /// Runs when Next is pressed, while SelectedPage is still the page being left; each branch
        /// checks that page's input or prepares the next page, and setting Cancel stops the move.
        /// </summary>
        private void wizardNewLayout_NextButtonClick(object _sender, CancelEventArgs _e)
        {
            // File selection page
            if (wizardNewLayout.SelectedPage == wpSelectFiles)
            {
                // Replace year macro in author text
                txtAuthor.Text = txtAuthor.Text.Replace(StringTable.ReadString(189420), System.DateTime.Now.Year.ToString());
            }
                // Select input page                
            else if (wizardNewLayout.SelectedPage == wpSelectInput)
            {
                // Test template directory
                if (!Directory.Exists(txtSourceDir.Text))
                {
                    DialogResult tr = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,                        
                        ImageResources.strDirectoryNotFound,
                        string.Empty,
                        eTaskDialogButtons.Cancel,
                        eSysIcons.Error);
                    // Stays on the input page until an existing folder is chosen.
                    _e.Cancel = true;
                    return;

                }

                // Scanning happens here rather than on the layout page itself, so a folder without
                // layout files never reaches that page.
                if (!ReadTree(tvLayouts, txtSourceDir.Text))
                {
                    DialogResult tr = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,                        
                        ImageResources.strNoHTMLFilesFound,
                        string.Empty,
                        eTaskDialogButtons.Cancel,
                        eSysIcons.Error);
                    _e.Cancel = true;
                    return;
                }
            }
            else if (wizardNewLayout.SelectedPage == wpSelectLayout)
            {
                // Combo box and Documents are rebuilt from scratch on every pass, so container
                // entries set earlier are discarded if the user goes back to this page and leaves
                // it again.
                cmbLayout.Items.Clear();
                cmbLayout.SelectedText = string.Empty;
                m_wizInfo.Documents.Clear();
                bool bFound = false;
                bool bDefaultFound = false;
                foreach (Node node in tvLayouts.Nodes)
                {
                    if (node.Checked)
                    {
                        // Combo item text and FilePath get the same node text, which is how the
                        // container button finds the matching document.
                        int nIndex = cmbLayout.Items.Add(node.Text);
                        PageResources infoBinding = new PageResources();
                        infoBinding.FilePath = node.Text;
                        infoBinding.SourceUrl = node.Cells[1].Text;
                        // The radio cell of each checked node sets whether a preview image is
                        // rendered for it on Finish.
                        infoBinding.HasResources = (bool)node.Cells[2].Checked;
                        m_wizInfo.Documents.Add(infoBinding);
                        bFound = true;
                        // Only checked nodes count, so a default radio on an unchecked node does
                        // not satisfy the check below.
                        if (!bDefaultFound)
                        {
                            bDefaultFound = node.Cells[2].Checked;
                        }
                    }
                }

                // User must at least specify one layout
                if (!bFound)
                {
                    // No layout specified!
                    DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                          this, Application.ProductName, ImageResources.strNoLayoutSelected, string.Empty,
                          eTaskDialogButtons.Cancel, eSysIcons.Warning);
                    // Both checks run independently, so with nothing checked two warnings appear
                    // in sequence before the move is cancelled.
                    _e.Cancel = true;
                }

                // User must specify a default layout 
                if (!bDefaultFound)
                {
                    // No default layout specified!
                    DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                          this, Application.ProductName, ImageResources.strNoDefaultLayoutSelected, string.Empty,
                          eTaskDialogButtons.Cancel, eSysIcons.Warning);
                    _e.Cancel = true;
                }

                // Select the first
                if (cmbLayout.Items.Count > 0)
                {
                    // Preselects the first entry so the container button works at once.
                    cmbLayout.SelectedIndex = 0;
                }
            }
            else if (wizardNewLayout.SelectedPage == wpSelectBinding)
            {
                // Every layout needs at least one container entry; the first one without any stops
                // the move and the loop ends after a single warning.
                foreach (PageResources binding in m_wizInfo.Documents)
                {
                    if (binding.Entries.Count == 0)
                    {
                        // No container specified!
                        DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                              this, Application.ProductName, ImageResources.strContainerForEachLayout, string.Empty,
                              eTaskDialogButtons.Cancel, eSysIcons.Warning);
                        _e.Cancel = true;
                        break;
                    }
                }


            }
            else if (wizardNewLayout.SelectedPage == wizardPage1)
            {
                // Rebuilt on each pass, so every file and folder shown is checked again even if
                // the user cleared it before.
                lbListLayouts.Items.Clear();

                // Read all folders and files in the source directory
                string[] strFilesTLSNRoot = Directory.GetDirectories(txtSourceDir.Text, "*.*", SearchOption.TopDirectoryOnly);

                foreach (string strFile in strFilesTLSNRoot)
                {
                    ListViewItem lvit = new ListViewItem();
                    lvit.Text = Path.GetFileName(strFile);
                    ListViewItem.ListViewSubItem lvsiLayout = lvit.SubItems.Add(StringTable.ReadString(189429));
                    lvit.Tag = FileAttributes.Directory;
                    lvit.Checked = true;
                    lbListLayouts.Items.Add(lvit);
                }

                string[] strFiles = Directory.GetFiles(txtSourceDir.Text, "*.*", SearchOption.TopDirectoryOnly);

                foreach (string strFile in strFiles)
                {
                    // Files with these two extensions are left out of the list; the comparison is
                    // case-sensitive, so only lower-case extensions match.
                    if (Path.GetExtension(strFile) == ".xml")
                        continue;
                    if (Path.GetExtension(strFile) == ".bdg")
                        continue;
                    ListViewItem lvit = new ListViewItem();
                    lvit.Text = Path.GetFileName(strFile);
                    ListViewItem.ListViewSubItem lvsiLayout = lvit.SubItems.Add(StringTable.ReadString(189442));
                    // Tag Normal tells Finish to copy this entry as a single file.
                    lvit.Tag = FileAttributes.Normal;
                    lvit.Checked = true;
                    lbListLayouts.Items.Add(lvit);
                }
            }

        }

        /// <summary>
        /// Writes the template: checks the name, creates the folder, saves the project file, then
        /// copies items and renders previews, closing the form with OK at the end.
        /// </summary>
        private void wizardNewLayout_FinishButtonClick(object _sender, CancelEventArgs _e)
        {
            FileAttributes fa = FileAttributes.Normal;
            Exception ex = null;
            Bitmap curSnapshot = null;
            Exception exception = null;

            // General information
            m_wizInfo.Name = txtName.Text;
            m_wizInfo.Author = txtAuthor.Text;
            m_wizInfo.Version = txtVersion.Text;
            m_wizInfo.Description = textBoxX1.Text;
            m_wizInfo.Copyright = StringTable.ReadString(189451);

            // The folder name is the template name, followed by a directory separator so file
            // names can be appended directly.
            string strNewDir = MainForm.AppDataDirectory + StringTable.ReadString(189478) + m_wizInfo.Name + Path.DirectorySeparatorChar;
            // Rejects empty names and any character not allowed in a file name, e.g. "a/b" or
            // "x:y", before anything is created on disk.
            if (m_wizInfo.Name.IndexOfAny(Path.GetInvalidFileNameChars()) > -1 || m_wizInfo.Name == string.Empty)
            {
                // No template name specified!
                DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                      this, Application.ProductName, ImageResources.strSpecifyTemplateName, string.Empty,
                      eTaskDialogButtons.Cancel, eSysIcons.Error);
                return;

            }

            // An existing folder stops Finish, so no earlier template is overwritten.
            if (Directory.Exists(strNewDir))
            {
                // Template allready exists!
                DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                     this, Application.ProductName, ImageResources.strTemplateAllreadyExists, string.Empty,
                     eTaskDialogButtons.Cancel, eSysIcons.Error);
                return;
            }

            string strOriginalsRootDir = txtSourceDir.Text + Path.DirectorySeparatorChar;
            DirectoryInfo infoNewRoot = Directory.CreateDirectory(strNewDir);
            // Comment holds the full path of the saved project file inside the new folder.
            m_wizInfo.Comment = strNewDir + StringTable.ReadString(189501);
            m_wizInfo.Save(m_wizInfo.Comment);

            // Visit all items
            foreach (ListViewItem lvi in lbListLayouts.Items)
            {
                try
                {
                    // Unchecked rows are skipped; the tag set on the files page decides between
                    // single file and whole folder.
                    if (!lvi.Checked)
                        continue;

                    fa = (FileAttributes)lvi.Tag;
                    if (fa == FileAttributes.Normal)
                    {
                        // The file has checked
                        File.Copy(Path.Combine(strOriginalsRootDir, lvi.Text), Path.Combine(strNewDir, lvi.Text));
                    }
                    else if (fa == FileAttributes.Directory)
                    {
                        // Copy the directory with all files
                        branolix.Common.Helper.CopyFolder(Path.Combine(strOriginalsRootDir, lvi.Text), Path.Combine(strNewDir, lvi.Text));
                    }
                }
                catch (Exception exp)
                {
                    ex = exp;
                    // Some error is occured
                    DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                        this,
                        Application.ProductName,
                        ImageResources.strAnErrorOccurred,
                        ex.Message,
                        eTaskDialogButtons.Cancel,
                        eSysIcons.Error);
                }
            }

            // Copy all layout files
            foreach (PageResources binding in m_wizInfo.Documents)
            {
                // Overwrite is true, so a layout file already copied by the item loop above does
                // not throw here.
                File.Copy(strOriginalsRootDir + binding.SourceUrl, strNewDir + binding.SourceUrl, true);

                // Render the snapshot
                if (binding.HasResources)
                {
                    // Renders the source layout file into a 74 by 56 bitmap; a null result skips
                    // the save.
                    curSnapshot = BrowserSnapshot.GetSnapshot(strOriginalsRootDir + binding.SourceUrl, 74,56);
                    if (curSnapshot != null)
                    {
                        try
                        {
                            curSnapshot.Save(strNewDir + m_wizInfo.Copyright, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        catch (Exception exp)
                        {
                            exception = exp;
                            DialogResult trResult = branolix.Common.Gui.TaskDialog.MessageBox(
                                this,
                                Application.ProductName,
                                ImageResources.strAnErrorOccuredCaption,
                                exception.Message,
                                eTaskDialogButtons.OK | eTaskDialogButtons.Cancel,
                                eSysIcons.Error);
                        }
                        // The bitmap is disposed whether or not the save succeeded.
                        curSnapshot.Dispose();
                    }
                }
            }

            // Setting DialogResult on a modal form closes it and tells the caller the template was
            // created.
            DialogResult = DialogResult.OK;
        }

        private void tvLayouts_BeforeCellEdit(object _sender, CellEditEventArgs _e)
        {
            // Cells tagged as file name or default radio cannot be edited, so the only editable
            // column is the node text.
            if (_e.Cell.Tag as string == StringTable.ReadString(189380) ||
                _e.Cell.Tag as string == StringTable.ReadString(189397))
            _e.Cancel = true;
        }


        private void tvLayouts_AfterCheck(object _sender, AdvTreeCellEventArgs _e)
        {
            // Checks made by code are ignored; this handler itself sets Checked below and would
            // otherwise react to its own changes.
            if (_e.Action == eTreeAction.Code)
                return;


            if (_e.Cell.Tag as string == StringTable.ReadString(189397))
            {
                // A radio button was selected, remove all other selections
                foreach (Node nodeTemp in tvLayouts.Nodes)
                {
                    // Clears the default radio on every node, so only one default can remain.
                    nodeTemp.Cells[2].Checked = false;
                }

                _e.Cell.Checked = true;

                foreach (Node nodeTemp in tvLayouts.Nodes)
                {
                    // Finds the node that owns the clicked cell and checks its own box too, so the
                    // default layout is always among the included ones.
                    int nIndex = nodeTemp.Cells.IndexOf(_e.Cell);
                    if (nIndex != -1)
                    {
                        nodeTemp.Checked = true;
                        break;
                    }
                }
            }
        }



        private void btnCopyrightYear_Click(object _sender, EventArgs _e)
        {
            string strOrigDirectory = null;
            MenuEditorForm dlgOrigDirectory = null;

            // The editor receives the source folder with a trailing separator and the shared
            // project object.
            strOrigDirectory = txtSourceDir.Text + Path.DirectorySeparatorChar;
            dlgOrigDirectory = new MenuEditorForm(m_wizInfo, strOrigDirectory);
            if (dlgOrigDirectory.ShowDialog() == DialogResult.OK)
            {
                // Menu entries are stored only when the dialog returns OK.
                m_wizInfo.Items = dlgOrigDirectory.GetMenuEntries();
            }

            dlgOrigDirectory.Dispose();
        }

        #endregion
    }
}
