/*
 * Runs an external tidy library over the text of a source editor and lets the user edit its
 * options in a property grid. The constructor picks one of two option sets from the Sizing value,
 * loads it from a file or from the saved application settings, and calls BindProperty to turn each
 * ConfigSetting into a grid row whose Tag points back at that setting. Before a build,
 * ResetPropertyGridChangedItems copies edited grid values back into the settings, and
 * UpdateChangedPropertyGridValues then overrides the encoding entries. The two build handlers
 * write results and messages into the editor and its issue list, set DialogResult to OK and close.
 * The close handler then exports the options into application settings. Every handler reports its
 * exception together with its local state and rethrows it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.Common;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    public partial class TidyConfigForm : OfficeForm
    {
        /// <summary>
        /// Source of the text and encoding handed to the tidy build; it also receives the tidied
        /// text, the issue-list items and the log output.
        /// </summary>
        private SourceEditorForm FormSourceEditor;
        /// <summary>
        /// Selects the constructor branch and which application setting DialogFormTidy_FormClosed
        /// writes the exported options to.
        /// </summary>
        private Sizing _TidyType;
        /// <summary>
        /// Holds either the ResourceCompiler or the ResourceBuilder created in the constructor; the
        /// grid rows, file import and export, and both builds all work on this one object.
        /// </summary>
        private ResourceToolBase _TidyOptions;
        /// <summary>
        /// True only when the constructor was given an options file name; OkClick then skips
        /// copying grid edits into the settings.
        /// </summary>
        private bool _StoreOptions;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage1;
        private DevComponents.DotNetBar.LabelX labelXHTMLCSSTidy;
        private DevComponents.DotNetBar.LabelX labelXHTMLTidyInfo;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelXVersion;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnTidy;
        private DevComponents.DotNetBar.ButtonX btnReset;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private branolix.Common.Gui.PropertyGridEx propertyGridEx1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFont;
        private System.Windows.Forms.ToolStripButton toolStripButtonLineColor;
        private System.Windows.Forms.ToolStripButton toolStripButtonFillColor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEncodingFromFile;

        /// <summary>
        /// Initialize Html of Css Tidy dialog
        /// </summary>
        /// <param name="TidyType"></param>
        /// <param name="FormSourceEditor"></param>
        /// <param name="strOptionsFileName">
        /// - an empty string means "use current profile options"
        /// - any other string is used as the filename to load the options from.
        /// </param>
        public TidyConfigForm(Sizing TidyType, SourceEditorForm FormSourceEditor, string strOptionsFileName)
        {
            // Must run first, because every line below uses controls that it creates.
            InitializeComponent();
            branolix.Common.Gui.FormFont.SetGuiFont(this);

            this.FormSourceEditor = FormSourceEditor;
            _TidyType = TidyType;

            // The branches differ in the library and help files, the filter and extension of the
            // file dialogs, the settings key used for defaults, and whether the encoding check box
            // and the reset button are shown.
            switch (TidyType)
            {
                case Sizing.Zero:
                    this.reflectionImage1.Image = ImageResources.tidy;
                    labelXHTMLCSSTidy.Text = ImageResources.strHTMLTidy;
                    labelXHTMLTidyInfo.Text = ImageResources.strHtmlTidyInfo;
                    labelXVersion.Text = string.Empty;
                    // Library and help file both sit in the application directory next to each
                    // other.
                    _TidyOptions = new ResourceCompiler(System.IO.Path.Combine(MainForm.ApplicationDirectory, "tidyhtml.dll"), System.IO.Path.Combine(MainForm.ApplicationDirectory, "tidyhtml.chm"));
                    openFileDialog1.Filter = saveFileDialog1.Filter = ImageResources.strHtmlTidyFilterString;
                    openFileDialog1.DefaultExt = saveFileDialog1.DefaultExt = "*.conf";
                    checkBoxEncodingFromFile.Visible = true;
                    // An empty name means the options come from the saved settings text; if that
                    // text is empty too, the options stay as the ResourceCompiler constructor left
                    // them.
                    if (strOptionsFileName == string.Empty)
                    {
                        if (branolix.Webarchitect.Properties.Settings.Default.DefaultHtmlTidyConfiguration != string.Empty)
                        {
                            _TidyOptions.ImportText(branolix.Webarchitect.Properties.Settings.Default.DefaultHtmlTidyConfiguration);
                        }
                        _StoreOptions = false;
                    }
                    else
                    {
                        // An explicit file is imported instead, and _StoreOptions records that
                        // case for OkClick.
                        _TidyOptions.ImportFile(strOptionsFileName);
                        _StoreOptions = true;
                    }
                    break;

                case Sizing.One:
                    this.reflectionImage1.Image = ImageResources.tidy_css;
                    labelXHTMLCSSTidy.Text = ImageResources.strCSSTidy;
                    labelXHTMLTidyInfo.Text = ImageResources.strCssTidyInfo;
                    // The version label is read from the file version resource of csstidy.dll,
                    // which is the same library passed to ResourceBuilder below.
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(MainForm.ApplicationDirectory, "csstidy.dll"));
                    labelXVersion.Text = ImageResources.strTidyVersion + " " + versionInfo.FileVersion;
                    // With btnReset hidden, buttonCheck_Click can be reached only in the other
                    // branch.
                    btnReset.Visible = false;
                    _TidyOptions = new ResourceBuilder(System.IO.Path.Combine(MainForm.ApplicationDirectory, "csstidy.dll"), System.IO.Path.Combine(MainForm.ApplicationDirectory, "csstidy.chm"));
                    openFileDialog1.Filter = saveFileDialog1.Filter = ImageResources.strCssTidyFilterString;
                    openFileDialog1.DefaultExt = saveFileDialog1.DefaultExt = "*.cnf";
                    // Hiding the check box also turns off the encoding override, because
                    // UpdateChangedPropertyGridValues tests its Visible flag.
                    checkBoxEncodingFromFile.Visible = false;
                    if (strOptionsFileName == string.Empty)
                    {
                        if (branolix.Webarchitect.Properties.Settings.Default.DefaultCssTidyConfiguration != string.Empty)
                        {
                            _TidyOptions.ImportText(branolix.Webarchitect.Properties.Settings.Default.DefaultCssTidyConfiguration);
                        }
                        _StoreOptions = false;
                    }
                    else
                    {
                        _TidyOptions.ImportFile(strOptionsFileName);
                        _StoreOptions = true;
                    }
                    break;
            }

            // The indexes refer to the grid's own tool strip items; these two get localized
            // tooltips.
            this.propertyGridEx1.ToolStrip.Items[0].ToolTipText = ImageResources.strByCategories;
            this.propertyGridEx1.ToolStrip.Items[1].ToolTipText = ImageResources.strAlphabetical;
            // The removal shifts every later item down by one, so the indexes 4, 5 and 6 below are
            // counted after it; moving this line would attach the handlers to different buttons.
            this.propertyGridEx1.ToolStrip.Items.RemoveAt(4);
            this.propertyGridEx1.ToolStrip.Items[4].Click += new EventHandler(OpenFile);

            this.propertyGridEx1.ToolStrip.Items[5].Click += new EventHandler(SaveFile);
            this.propertyGridEx1.ToolStrip.Items[6].Click += new EventHandler(Method_propertyGridEx1_toolStrip_ToolStrip_item_Click);

            this.propertyGridEx1.HelpBackColor = System.Drawing.SystemColors.Info;

            // Runs after the switch so that the grid shows the options just loaded.
            BindProperty();
        }

        private void Method_DialogFormTidy_Load(object sender, EventArgs e)
        {
            try
            {
                // Places the splitter at a quarter of the grid width, for example at 100 for a
                // width of 400.
                propertyGridEx1.MoveSplitterTo(propertyGridEx1.Width / 4);
                propertyGridEx1.SetCommentHeight(100);
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Save the HTML or CSS tidy configuration file (".conf" resp. ".cnf")
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SaveFile(object sender, EventArgs e)
        {
            try
            {
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Copies grid edits into the settings first, so that the exported file holds
                    // what the grid shows.
                    ResetPropertyGridChangedItems();
                    _TidyOptions.ExportFile(saveFileDialog1.FileName);
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Load HTML or CSS tidy configuration file (".conf" resp. ".cnf")
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OpenFile(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Rebinding after the import is needed because grid rows are built once from
                    // the settings and do not follow later changes to them.
                    _TidyOptions.ImportFile(openFileDialog1.FileName);
                    BindProperty();
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

        private void Method_propertyGridEx1_toolStrip_ToolStrip_item_Click(object sender, EventArgs e)
        {
            try
            {
                int result =
                        TaskDialog.ShowCommandBox(
                                this,
                                Application.ProductName,
                                ImageResources.strResetTidyConfiguration,
                                ImageResources.strReallyResetTidyOptions,
                                ImageResources.strResetTidyOptionsCommands,
                                true);
                // Only a result of 0 resets; any other result leaves the options untouched.
                if (result == 0)
                {
                    // Resetting changes only the settings object, so the grid has to be rebuilt to
                    // show the new values.
                    _TidyOptions.ResetValues();
                    BindProperty();
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Builds with the current options and turns each line of the error text into a row of the
        /// editor's issue list; wired to btnReset.Click.
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            ListView.ListViewItemCollection listItems = null;
            ListViewItem tidyMessage = null;
            string[] lines = null;
            int i = 0;
            string[] parts = null;

            try
            {
                // Order matters: grid values are copied first, so that the encoding override that
                // follows wins over whatever the grid holds for the three encoding entries.
                ResetPropertyGridChangedItems();
                UpdateChangedPropertyGridValues();

                // The build reads the text and encoding set here; afterwards the code reads only
                // ErrorText.
                _TidyOptions.Content = FormSourceEditor.Editor.Text;
                _TidyOptions.FileEncoding = FormSourceEditor.Encoding;
                _TidyOptions.Build(true);

                // The log call below starts each error line on a new line with a "{" prefix:
                // ErrorText "a\nb" is logged as NewLine + "{a" + NewLine + "{b".
                listItems = FormSourceEditor.ListItems;
                // Earlier issues are cleared, so the list holds only this run's messages.
                listItems.Clear();

                (FormSourceEditor.MdiParent as MainForm).AppendLog(ImageResources.strTidyOutput, System.Drawing.Color.DarkGreen, Environment.NewLine + "{" + _TidyOptions.ErrorText.Trim().Replace("\n", Environment.NewLine + "{"), CompatibilityLevel.One);

                // Splitting on "\n" alone can leave a trailing "\r" on each line; the Trim calls
                // below strip it where the text is used.
                lines = _TidyOptions.ErrorText.Trim().Split("\n".ToCharArray());
                for (i = 0; i < lines.Length; i++)
                {
                    // Blank lines produce no row.
                    if (lines[i].Trim() != string.Empty)
                    {
                        // The first line that starts with this string table entry ends parsing,
                        // and every line after it is dropped.
                        if (lines[i].StartsWith(StringTable.ReadString(190681)))
                        {
                            break;
                        }

                        tidyMessage = new ListViewItem();
                        if (lines[i].StartsWith(StringTable.ReadString(190740)))
                        {
                            // The line is split on single spaces; token 5 picks the severity,
                            // tokens 1 and 3 fill the next two columns, and the text after the
                            // first colon becomes the message.
                            parts = lines[i].Trim().Split(" ".ToCharArray());
                            if (parts[5] == StringTable.ReadString(190751))
                            {
                                // Image index 0 is used for errors, 1 for warnings and 2 for
                                // everything else.
                                tidyMessage.ImageIndex = 0;
                                tidyMessage.Text = ImageResources.strError;
                            }
                            else if (parts[5] == StringTable.ReadString(190764))
                            {
                                tidyMessage.ImageIndex = 1;
                                tidyMessage.Text = ImageResources.strWarning;
                            }
                            else
                            {
                                tidyMessage.ImageIndex = 2;
                                tidyMessage.Text = ImageResources.strInfo;
                            }
                            tidyMessage.SubItems.Add(parts[1]);
                            tidyMessage.SubItems.Add(parts[3]);
                            // IndexOf returns -1 when there is no colon, and then the whole
                            // untrimmed line is used as the message.
                            tidyMessage.SubItems.Add(lines[i].Substring(lines[i].IndexOf(':') + 1));
                        }
                        else if (lines[i].StartsWith(StringTable.ReadString(190781)))
                        {
                            // Lines with this prefix are shown as info, with the first six
                            // characters removed and "-" in both position columns.
                            tidyMessage.ImageIndex = 2;
                            tidyMessage.Text = ImageResources.strInfo;
                            tidyMessage.SubItems.Add("-");
                            tidyMessage.SubItems.Add("-");
                            tidyMessage.SubItems.Add(lines[i].Substring(6).Trim());
                        }
                        else
                        {
                            // Any other line is shown whole as info.
                            tidyMessage.ImageIndex = 2;
                            tidyMessage.Text = ImageResources.strInfo;
                            tidyMessage.SubItems.Add("-");
                            tidyMessage.SubItems.Add("-");
                            tidyMessage.SubItems.Add(lines[i].Trim());
                        }
                        listItems.Add(tidyMessage);
                    }
                }

                // The side panel opens only when at least one row was added.
                if (listItems.Count > 0)
                {
                    FormSourceEditor.RefreshIssueList();
                    FormSourceEditor.ShowSidePanel();
                }

                // Close raises FormClosed, and because the result is not Cancel, the current
                // options are saved to the settings there.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportListError(catchedException, this, sender, e, listItems, tidyMessage, lines, i, parts);
                throw;
            }
        }

        /// <summary>
        /// Tidies the editor text in place and, if the library reported anything, adds one summary
        /// row to the issue list; wired to btnTidy and used as the form's AcceptButton.
        /// </summary>
        public void OkClick(object sender, EventArgs e)
        {
            ListView.ListViewItemCollection listItems = null;
            ListViewItem tidyMessage = null;

            try
            {
                // When the options came from a file, grid edits are not copied into the settings
                // before this build.
                if (!_StoreOptions)
                {
                    ResetPropertyGridChangedItems();
                }

                UpdateChangedPropertyGridValues();

                _TidyOptions.Content = FormSourceEditor.Editor.Text;
                _TidyOptions.FileEncoding = FormSourceEditor.Encoding;
                // Build(false), unlike Build(true) in buttonCheck_Click, is followed by reading
                // Result as the new document text.
                _TidyOptions.Build(false);

                // An empty or whitespace result leaves the editor text unchanged.
                if (_TidyOptions.Result.Trim() != string.Empty)
                {
                    // Replaces the whole document, from offset 0 to its length, in a single
                    // replace operation.
                    FormSourceEditor.Editor.Document.ReplaceText(DocumentModificationType.Replace, new TextRange(0, FormSourceEditor.Editor.Document.Length), _TidyOptions.Result.Trim());
                }

                if (_TidyOptions.ErrorText.Trim() != string.Empty)
                {
                    (FormSourceEditor.MdiParent as MainForm).AppendLog(ImageResources.strTidyOutput, System.Drawing.Color.DarkGreen, Environment.NewLine + "{" + _TidyOptions.ErrorText.Trim().Replace("\n", Environment.NewLine + "{"), CompatibilityLevel.One);
                    listItems = FormSourceEditor.ListItems;
                    listItems.Clear();

                    // The message text is not parsed here; the full error text goes into the
                    // tooltip of one info row.
                    tidyMessage = new ListViewItem();
                    tidyMessage.ImageIndex = 2;
                    tidyMessage.Text = ImageResources.strInfo;
                    tidyMessage.SubItems.Add("-");
                    tidyMessage.SubItems.Add("-");
                    tidyMessage.ToolTipText = _TidyOptions.ErrorText.Trim();
                    tidyMessage.SubItems.Add(ImageResources.strCleanupResults);
                    ListViewItem lvi = listItems.Add(tidyMessage);

                    FormSourceEditor.RefreshIssueList();
                    FormSourceEditor.ShowSidePanel();
                }

                // As in buttonCheck_Click, closing with OK makes the close handler save the
                // options.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportError(catchedException, this, sender, e, listItems, tidyMessage);
                throw;
            }
        }

        /// <summary>
        /// Writes grid values back into the ConfigSetting kept in each property's Tag. Only values
        /// that differ from the setting's current value are copied.
        /// </summary>
        private void ResetPropertyGridChangedItems()
        {
            CustomProperty child = null;
            ConfigSetting o = null;

            try
            {
                // Every row came from BindProperty, so its Tag holds the ConfigSetting it was
                // built from.
                foreach (CustomProperty property in propertyGridEx1.Item)
                {
                    child = property;
                    o = child.Tag as ConfigSetting;

                    switch (o.Type)
                    {
                        case Placement.Zero:
                            // Grid rows of this type hold the localized true or false strings,
                            // while the setting stores true.ToString() or false.ToString();
                            // anything other than the localized true string is stored as false.
                            if (child.Value.ToString() != o.Value)
                            {
                                if (child.Value.ToString() == ImageResources.strPropertyTrueValue)
                                {
                                    o.Value = true.ToString();
                                }
                                else
                                {
                                    o.Value = false.ToString();
                                }
                            }
                            break;

                        // Other values are stored as their ToString text; integer rows therefore
                        // go back as decimal strings, for example 4 becomes "4".
                        default:
                            if (child.Value.ToString() != o.Value)
                            {
                                o.Value = child.Value.ToString();
                            }
                            break;
                    }
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, child, o);
                throw;
            }
        }

        /// <summary>
        /// Has an effect only when the encoding check box is visible and checked; it then writes
        /// one charset name into the three encoding settings, leaving the grid untouched.
        /// </summary>
        private void UpdateChangedPropertyGridValues()
        {
            string Charset = null;
            ConfigSetting option = null;

            try
            {
                if (checkBoxEncodingFromFile.Visible)
                {
                    if (checkBoxEncodingFromFile.Checked)
                    {
                        // Encoding.Default maps to "ascii", UTF-16 in either byte order maps to
                        // "utf16", and every other encoding maps to "utf8".
                        if (FormSourceEditor.Encoding == System.Text.Encoding.Default)
                        {
                            Charset = "ascii";
                        }
                        else if ((FormSourceEditor.Encoding == System.Text.Encoding.Unicode) || (FormSourceEditor.Encoding == System.Text.Encoding.BigEndianUnicode))
                        {
                            Charset = "utf16";
                        }
                        else
                        {
                            Charset = "utf8";
                        }

                        // Each setting name is tested separately, so all three encoding entries
                        // get the same value in one pass.
                        foreach (ConfigSetting setting in _TidyOptions.Entries.Items)
                        {
                            option = setting;

                            if (option.Name == "char-encoding")
                            {
                                option.Value = Charset;
                            }

                            if (option.Name == "input-encoding")
                            {
                                option.Value = Charset;
                            }

                            if (option.Name == "output-encoding")
                            {
                                option.Value = Charset;
                            }
                        }
                    }
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, Charset, option);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds every grid row from the current settings; callers run it again after any change
        /// made to the settings outside the grid.
        /// </summary>
        private void BindProperty()
        {
            ConfigSetting option = null;
            object value = null;
            object defaultValue = null;
            CustomProperty cp = null;

            try
            {
                // Clear the grid
                ((CollectionBase)propertyGridEx1.Item).Clear();

                // One row per setting, in the order of Entries.Items.
                foreach (ConfigSetting setting in _TidyOptions.Entries.Items)
                {
                    option = setting;
                    value = null;
                    defaultValue = null;
                    switch (option.Type)
                    {
                        // Any stored value other than true.ToString() is shown as the localized
                        // false string, and the default value is mapped the same way.
                        case Placement.Zero:
                            if (option.Value == true.ToString())
                            {
                                value = ImageResources.strPropertyTrueValue;
                            }
                            else
                            {
                                value = ImageResources.strPropertyFalseValue;
                            }

                            if (option.DefaultValue == true.ToString())
                            {
                                defaultValue = ImageResources.strPropertyTrueValue;
                            }
                            else
                            {
                                defaultValue = ImageResources.strPropertyFalseValue;
                            }
                            break;

                        // These three types pass the stored strings through unchanged.
                        case Placement.One:
                        case Placement.Two:
                        case Placement.Three:
                            value = option.Value;
                            defaultValue = option.DefaultValue;
                            break;

                        // Non-numeric text here makes Convert.ToInt32 throw a FormatException,
                        // which the catch below reports and rethrows.
                        case Placement.Four:
                            value = Convert.ToInt32(option.Value);
                            defaultValue = Convert.ToInt32(option.DefaultValue);
                            break;
                    }

                    // The Tag set just below is what lets ResetPropertyGridChangedItems write grid
                    // edits back into this setting.
                    cp = new CustomProperty(option.Name, value, false, option.Category, option.Description, true);
                    cp.DefaultValue = defaultValue;
                    cp.Tag = option;

                    if (option.Options != null)
                    {
                        // Types other than Placement.Three get their Options as a fixed choice
                        // list.
                        if ((option.Type != Placement.Three))
                        {
                            cp.Choices = new CustomChoices(option.Options, false);
                        }
                    }

                    // Placement.Zero rows always get the two localized values as choices, which
                    // replace any list set above.
                    if (option.Type == Placement.Zero)
                    {
                        cp.Choices = new CustomChoices(new string[] { ImageResources.strPropertyTrueValue, ImageResources.strPropertyFalseValue }, false);
                    }

                    int i = propertyGridEx1.Item.Add(cp);
                }

                // Redraws the grid, so that the cleared and re-added rows are shown.
                propertyGridEx1.Refresh();
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportError(catchedException, this, option, value, defaultValue, cp);
                throw;
            }
        }

        private void labelXHTMLTidyInfo_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // Passes the link target of the clicked markup link to the helper that opens it.
                bool result = branolix.Common.Helper.OpenWebPage(e.HRef);
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

        private void DialogFormTidy_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any result other than Cancel, including the OK set by both build handlers, saves
                // the options; a Cancel, such as from btnCancel, leaves the settings untouched.
                if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
                {
                    switch (_TidyType)
                    {
                        case Sizing.Zero:
                            // The exported text is what the constructor later reads back through
                            // ImportText when no file name is given.
                            branolix.Webarchitect.Properties.Settings.Default.DefaultHtmlTidyConfiguration = _TidyOptions.ExportText();
                            break;

                        case Sizing.One:
                            branolix.Webarchitect.Properties.Settings.Default.DefaultCssTidyConfiguration = _TidyOptions.ExportText();
                            break;
                    }
                }
            }
            catch (Exception catchedException)
            {
                ErrorReporter.ReportDialogError(catchedException, this, sender, e);
                throw;
            }
        }

    }
}
