/*
 * Backs a text-editing child window of the main form and holds its document state: path, encoding,
 * line ending, content kind, language and writability. The constructor sets up the editor control,
 * renderer colours, print settings and the find-indicator layer, and the licence configuration can
 * then switch some features off. Several property setters feed back into the main form: changing
 * Encoding or LineTerminator sets Mode to Direction.Two, and the Mode setter picks the window icon
 * and refreshes the tab and buttons. Each member prints any exception to debug output, passes it
 * to ErrorReporter and rethrows it with throw, which keeps the original stack trace.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace App.Resources
{
    /// <summary>
    /// Represents a text document
    /// </summary>
    public partial class SourceEditorForm : EditorFormBase
    {

        /// <summary>
        /// the line ending of the file
        /// </summary>
        private LineTerminator lineTerminator;

        /// <summary>
        /// the document's encoding
        /// </summary>
        private Encoding encoding;

        /// <summary>
        /// Backing field for CaseMode; its setter also mirrors the value into Editor.Tag.
        /// </summary>
        private Phase contentKind;

        /// <summary>
        /// the syntax language of the document
        /// </summary>
        private branolix.Webarchitect.SupportedSyntaxLanguage language;

        private int anchorPosition;
        private int caretPosition;
        /// <summary>
        /// Backing field for IsReadOnly, which has only a getter, so only code inside this class
        /// can change it.
        /// </summary>
        private bool isReadOnly;

        /// <summary>
        /// a span indicator layer that is used to mark all find identifiers in the document
        /// </summary>
        private SpanIndicatorLayer indicatorLayer;

        /// <summary>
        /// Backing field for ApplyOutlineOnLoad; a change to it triggers UpdateReadOnlyIndicators.
        /// </summary>
        private bool highlightReadOnly;
        private bool hasReadOnlyPrefix;

        private IContainer components;
        /// <summary>
        /// Public so other forms can reach the editor control directly; it exists only after
        /// InitializeComponent has run.
        /// </summary>
        public ActiproSoftware.SyntaxEditor.SyntaxEditor Editor;
        private ExpandableSplitter collapseSplitter;
        private PanelEx panel;
        private ListViewEx ResultsList;
        private Bar toolBar;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader typeColumnHeader;
        private System.Windows.Forms.ColumnHeader sizeColumnHeader;
        private ButtonItem errorsButton;
        private ButtonItem saveItem;
        private ButtonItem closeItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ColumnHeader lastColumnHeader;
        private ListViewEx itemList;
        private ButtonItem cutItem;
        private ButtonItem copyItem;
        private ContextMenuBar contextMenuBar;
        private ButtonItem pasteItem;
        private ButtonItem copyButton;

        /// <summary>
        /// the file path of the document
        /// </summary>
        private string filePath = string.Empty;
        /// <summary>
        /// Fallback that FileExtension returns when filePath is empty or has no extension.
        /// </summary>
        private string defaultExtension = string.Empty;
        /// <summary>
        /// Returned as HeaderText; HasHeaderFooter needs both this and folderPath to be non-empty.
        /// </summary>
        private string remotePath = string.Empty;
        /// <summary>
        /// Returned as FooterText.
        /// </summary>
        private string folderPath = string.Empty;
        private bool isUntitled = true;
        private int lastTokenOffset = -1;
        /// <summary>
        /// Starts true and is cleared by UpdateReadOnlyPrefix when the read-only prefix is found.
        /// </summary>
        private bool isWritable = true;

        /// <summary>
        /// Public field that starts at DateTime.MinValue; nothing in this class assigns it.
        /// </summary>
        public DateTime LastWriteTimeUtc = DateTime.MinValue;


        /// <summary>
        /// initializes a new instance of SourceEditorForm
        /// </summary>
        /// <param name="mainForm">a MainForm instance</param>
        public SourceEditorForm(MainForm mainForm) :
            base(mainForm)
        {

            // Must run first because it creates Editor and the other controls that the lines below
            // use.
            this.InitializeComponent();

            // The zoom handler is attached here because it depends on the editor instance created
            // just above.
            this.Editor.MouseWheel += new MouseEventHandler(EditorMouseWheel);

            //init form properties for specific editing file
            this.Mode = Direction.One;
            // Phase.Zero goes through the CaseMode setter, which disables scroll bar button 3,
            // since that button is enabled only for Phase.One and Phase.Two.
            this.CaseMode = Phase.Zero;
            this.filePath = string.Empty;
            // The shared counter on the main form is incremented before use so every new untitled
            // window gets a different suffix; with a counter of 4 the name ends in the literal "8"
            // followed by 5.
            mainForm.zoomLevel++;
            this.FileName = ImageResources.strUntitled + "8" + mainForm.zoomLevel;
            // New documents default to CR+LF line endings until the LineTerminator setter changes
            // them.
            this.lineTerminator = LineTerminator.CarriageReturnNewline;

            //initialize encoding
            this.encoding = MainForm.DefaultEncoding;

            //init renderer settings
            this.Editor.Renderer = new ActiproSoftware.SyntaxEditor.VisualStudio2005SyntaxEditorRenderer();
            ((Editor.Renderer as VisualStudio2005SyntaxEditorRenderer)).Border = new ActiproSoftware.Drawing.SimpleBorder(ActiproSoftware.Drawing.SimpleBorderStyle.Solid, Color.Black);
            // This colour shows only because line modification marking is switched on below.
            this.Editor.Renderer.LineModificationMarkingUnsavedColor = System.Drawing.Color.LightCoral;

            // The renderer is cast again so the same fill object, built from the saved editor
            // background colour, can be given to the text area, selection margin and line number
            // margin at once.
            VisualStudio2005SyntaxEditorRenderer _vs2005Renderer = Editor.Renderer as VisualStudio2005SyntaxEditorRenderer;
            _vs2005Renderer.TextAreaBackgroundFill = _vs2005Renderer.SelectionMarginBackgroundFill = _vs2005Renderer.LineNumberMarginBackgroundFill = new ActiproSoftware.Drawing.SolidColorBackgroundFill(branolix.Webarchitect.Properties.Settings.Default.CodeEditorBgColor);

            // Enables marking of changed lines, which uses the unsaved colour set above.
            this.Editor.Document.LineModificationMarkingEnabled = true;
            // Border and background share one colour so the current-line highlight shows as a
            // single flat band.
            this.Editor.Renderer.CurrentLineHighlightBorderColor = this.Editor.Renderer.CurrentLineHighlightBackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.Editor.RendererResolved.CurrentLineHighlightExtendsToMargins = true;
            this.Editor.RendererResolved.ContentDividerColor = branolix.Webarchitect.Properties.Settings.Default.ContentDividersColor;
            this.Editor.ContentDividersVisible = branolix.Webarchitect.Properties.Settings.Default.ShowContentDividers;
            // The renderer-related settings above are read from the application settings each time
            // a window is created, so a settings change affects only windows opened later.
            this.Editor.VerticalScrollBarHintDefaultText = ImageResources.strVerticalScrollHint;

            //init context menu for text editor
            mainForm.ContextMenu.SetContextMenuEx(this.Editor, mainForm.ButtonItem001);

            //localized tooltips of the scroll bar buttons
            if (branolix.Common.Helper.GetLanguage(true).ToLower() == StringTable.ReadString(12638))
            {
                // Index 3 is the same button that the CaseMode setter enables or disables.
                this.Editor.ScrollBarTopButtons[0].ToolTipText = StringTable.ReadString(12643);
                this.Editor.ScrollBarTopButtons[1].ToolTipText = StringTable.ReadString(12670);
                this.Editor.ScrollBarTopButtons[2].ToolTipText = StringTable.ReadString(12709);
                this.Editor.ScrollBarTopButtons[3].ToolTipText = StringTable.ReadString(12740);
            }

            // Get the find identifier span indicator layer
            this.indicatorLayer = (SpanIndicatorLayer)Editor.Document.SpanIndicatorLayers["FindIdentifier"];

            // Stored settings are applied before the column resize and before the licence check
            // below.
            this.ApplySettings();
            this.ResizeLastColumn();

            //print settings
            this.Editor.PrintSettings.PageTextFormat = ImageResources.strPrintFooter;
            // Copies the saved print settings onto the editor's print settings after the footer
            // format is set.
            PageSetupForm.CopyPrintSettings(branolix.Webarchitect.Properties.Settings.Default.PrintSettings, this.Editor.PrintSettings);

            //for licensing reasons: config = 1 -> reduced editor features
            if (branolix.LicenseManager.LicenseManager.Instance.Configuration == 1)
            {
                this.Editor.BracketHighlightingVisible = false;
                this.Editor.IndicatorMarginVisible = false;
                this.Editor.SplitType = SyntaxEditorSplitType.None;
                this.Editor.ContentDividersVisible = false;
            }


        }


        #region form events


        #region MouseWheel event

        /// <summary>
        /// handles the MouseWheel event of the editor control
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">an EventArgs containing event data</param>
        void EditorMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any exception is reported through the dialog error path together with sender and
            // event data, then rethrown.
            try
            {

                // Equality means zoom reacts only to Ctrl alone; Ctrl plus Shift or Alt falls
                // through to normal scrolling.
                if (Control.ModifierKeys == Keys.Control) //handle zoom with ctrl
                {
                    // Math.Sign turns any wheel delta into one step, so a notch of -120 or a fast
                    // spin of -360 both change the font by exactly 1 point.
                    switch (Math.Sign(e.Delta))
                    {
                        //zoom out --> wheel scrolls down
                        case -1:
                            // The check is strictly greater than 3, so a 4pt font goes to 3pt and
                            // then stops; a 3.5pt font would still drop to 2.5pt.
                            if (this.Editor.Font.Size > 3f)
                                this.Editor.Font = new System.Drawing.Font(this.Editor.Font.FontFamily, this.Editor.Font.Size - 1f, this.Editor.Font.Style);

                            // A new Font is built because Font is immutable; family and style are
                            // kept and only the size changes.
                            break;

                        //zoom in --> wheel scrolls up
                        case 1:
                            // The upper bound works the same way: 119pt goes to 120pt and then
                            // stops growing.
                            if (this.Editor.Font.Size < 120f)
                                this.Editor.Font = new System.Drawing.Font(this.Editor.Font.FontFamily, this.Editor.Font.Size + 1f, this.Editor.Font.Style);

                            // The status update below runs for any Ctrl wheel event, even one
                            // whose delta is 0, so the main form can show the new size.
                            break;

                    }

                    (MdiParent as MainForm).UpdateEditorStatus(this);
                }

            }

            catch (Exception ex)
            {

                // The exception is printed and reported before being rethrown to the caller.
                Debug.Print(ex.ToString());

                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        #endregion

        #endregion


        /// <summary>
        /// checks whether the text starts with the read-only prefix
        /// </summary>
        public void UpdateReadOnlyPrefix()
        {

            try
            {
                // TrimStart with an empty char array removes leading white space, so "
                // \r\n@Reflective(a)" counts as prefixed; the check is case-sensitive, so
                // "@reflective(" does not.
                this.hasReadOnlyPrefix = this.Editor.Text.TrimStart(new char[0]).StartsWith("@Reflective(");
                // Writability is recomputed from the prefix on each call, which overwrites any
                // value set earlier through IsWritable.
                this.isWritable = !this.hasReadOnlyPrefix;

            }
            catch (Exception ex)
            {

                Debug.Print(ex.ToString());

                ErrorReporter.ReportError(ex, this);
                throw;
            }

        }

        /// <summary>
        /// gets or sets a value indicating whether the document is writable
        /// </summary>
        public bool IsWritable
        {

            get
            {
                try
                {

                    return this.isWritable;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Setting this does not touch hasReadOnlyPrefix, so the two flags can differ
                    // until UpdateReadOnlyPrefix runs again.
                    this.isWritable = value;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets a value indicating whether the text starts with the read-only prefix
        /// </summary>
        public bool HasReadOnlyPrefix
        {

            get
            {
                try
                {

                    return this.hasReadOnlyPrefix;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Setting this flag by hand does not update isWritable.
                    this.hasReadOnlyPrefix = value;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }


        /// <summary>
        /// gets or sets a value indicating whether read-only parts are highlighted
        /// </summary>
        public bool ApplyOutlineOnLoad
        {
            get
            {
                try
                {

                    return this.highlightReadOnly;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // The guard skips UpdateReadOnlyIndicators when the value is unchanged, so
                    // setting the same value again does no redraw work.
                    if (value != this.highlightReadOnly)
                    {
                        this.highlightReadOnly = value;

                        this.UpdateReadOnlyIndicators();
                    }

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }


        #region document properties

        /// <summary>
        /// gets a value indicating whether the document is read-only
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                try
                {

                    // No setter exists here; the value is whatever this class last stored in
                    // isReadOnly, false by default.
                    return this.isReadOnly;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets a value indicating whether both header and footer text are set
        /// </summary>
        public bool HasHeaderFooter
        {
            get
            {
                try
                {

                    // Both strings must be non-empty: header "x" with footer "" gives false, and
                    // so does an empty header with any footer.
                    if (this.remotePath != string.Empty)
                    {
                        return this.folderPath != string.Empty;
                    }
                    return false;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets the header text
        /// </summary>
        public string HeaderText
        {
            get
            {
                try
                {

                    return this.remotePath;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets the footer text
        /// </summary>
        public string FooterText
        {
            get
            {
                try
                {

                    return this.folderPath;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the file extension of the document
        /// </summary>
        public string FileExtension
        {
            get
            {
                try
                {

                    // An untitled document has an empty filePath, so it always falls through to
                    // defaultExtension.
                    if (this.filePath != string.Empty)
                    {
                        // Path.GetExtension keeps the dot, so "C:\site\page.css" gives ".css" and
                        // "C:\site\README" gives an empty string and falls back to the default.
                        if (Path.GetExtension(this.filePath) != string.Empty)
                        {
                            return Path.GetExtension(this.filePath);
                        }
                    }
                    return this.defaultExtension;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // ToLower is called on value, so a null value throws here, is reported and
                    // rethrown; the matched and replacement strings come from the string table.
                    if (value.ToLower() == StringTable.ReadString(8795))
                    {
                        // When the setting is on, the matched extension is stored as a different
                        // table string and the method returns early, skipping the plain
                        // assignment.
                        if (branolix.Webarchitect.Properties.Settings.Default.UseHtmAsFileExtension)
                        {
                            this.defaultExtension = StringTable.ReadString(8806);
                            return;
                        }
                    }
                    // Any other value, or the matched value with the setting off, is stored
                    // unchanged.
                    this.defaultExtension = value;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the syntax language of the document
        /// </summary>
        public branolix.Webarchitect.SupportedSyntaxLanguage Language
        {
            get
            {
                try
                {

                    return this.language;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Stored only; nothing in this class reacts to a language change.
                    this.language = value;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the edit mode of the document
        /// </summary>
        public new Direction Mode
        {
            get
            {
                try
                {

                    return base.Mode;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Everything below runs only on an actual change, so setting the current mode
                    // again does not reset the icon or notify the main form.
                    if (value != base.Mode)
                    {
                        base.Mode = value;

                        // The icon depends on two inputs: with header and footer both set the
                        // hotedit icons are used, otherwise the plain text icons, and
                        // Direction.Two picks the edit variant in each pair.
                        if (!this.HasHeaderFooter)
                        {
                            if (base.Mode == Direction.Two)
                            {
                                base.Icon = ImageResources.document_text_edit_icon;
                            }
                            else
                            {
                                base.Icon = ImageResources.document_text_icon;
                            }
                        }
                        else if (base.Mode == Direction.Two)
                        {
                            base.Icon = ImageResources.document_text_hotedit_edit_icon;
                        }
                        else
                        {
                            base.Icon = ImageResources.document_text_hotedit_icon;
                        }

                        // During construction the form may not yet be an MDI child, so the
                        // main-form updates are skipped when MdiParent is null.
                        if (this.MdiParent != null)
                        {
                            MainForm mainForm = this.MdiParent as MainForm;

                            if (base.Mode == Direction.Two)
                            {
                                // The project state moves to Anchor.Two only for the active
                                // document, and only while a project is open (not default(Anchor)).
                                if (mainForm.CurrentDocument.State != default(Anchor))
                                {
                                    if (this.IsActiveDocument)
                                    {
                                        mainForm.CurrentDocument.State = App.Resources.Anchor.Two;
                                    }
                                }
                            }

                            // Tab icon and button states are refreshed for any mode change, not
                            // only for Direction.Two.
                            mainForm.UpdateTabIcon(this);
                            mainForm.UpdateButtonState();
                        }
                    }

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the document's encoding
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                try
                {

                    return this.encoding;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Only a differing value marks the document or touches meta tags, so assigning
                    // the current encoding again has no effect.
                    if (this.encoding != value)
                    {
                        this.encoding = value;

                        if (branolix.Webarchitect.Properties.Settings.Default.UpdateEncodingMetaTags)
                        {
                            // SetEncoding is called only when the setting is on and the content
                            // kind is Phase.One or Phase.Two.
                            if (this.CaseMode == Phase.One || this.CaseMode == Phase.Two)
                            {
                                this.SetEncoding(value);
                            }
                        }

                        // Switching encoding sets Mode to Direction.Two through the property,
                        // which also swaps the icon and refreshes the main form.
                        this.Mode = Direction.Two;
                        (this.MdiParent as MainForm).UpdateCommandStates(this);
                    }

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the line ending of the file
        /// </summary>
        public LineTerminator LineTerminator
        {
            get
            {
                try
                {

                    return this.lineTerminator;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Same pattern as Encoding: only a real change sets Mode to Direction.Two and
                    // updates the command states.
                    if (this.lineTerminator != value)
                    {
                        this.lineTerminator = value;

                        // The line ending is only stored here; nothing in this class rewrites the
                        // text, so the new value matters only to code that reads LineTerminator.
                        this.Mode = Direction.Two;
                        (this.MdiParent as MainForm).UpdateCommandStates(this);
                    }

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets or sets the kind of content of the document
        /// </summary>
        public Phase CaseMode
        {
            get
            {
                try
                {

                    return this.contentKind;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {

                    // Unlike the other setters there is no change check, so every assignment
                    // re-enables or disables the button and notifies the main form.
                    this.contentKind = value;

                    EditorViewButtonCommand button = this.Editor.ScrollBarTopButtons[3];
                    // Button 3 is enabled only for Phase.One and Phase.Two, the same content kinds
                    // for which the Encoding setter calls SetEncoding.
                    button.Enabled = this.contentKind == Phase.One || this.contentKind == Phase.Two;

                    // Editor.Tag holds the content kind so code that has only the editor control
                    // can read it.
                    this.Editor.Tag = this.contentKind;
                    (this.MdiParent as MainForm).UpdateCommandStates(this);

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets the file path of the document
        /// </summary>
        public string FilePath
        {
            get
            {
                try
                {

                    return this.filePath;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets the directory of the document's file
        /// </summary>
        public string BaseDirectory
        {
            get
            {
                try
                {

                    // Path.GetDirectoryName("C:\site\index.html") gives "C:\site"; an untitled
                    // document with an empty path gives an empty string instead.
                    if (this.filePath != string.Empty)
                    {
                        return Path.GetDirectoryName(this.filePath);
                    }
                    return string.Empty;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// gets the items of the item list
        /// </summary>
        public ListView.ListViewItemCollection ListItems
        {
            get
            {
                try
                {

                    // Returns the live collection of the item list, so callers that add or remove
                    // entries change the list shown in the form.
                    return this.itemList.Items;

                }
                catch (Exception ex)
                {

                    Debug.Print(ex.ToString());

                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        #endregion


        #region code indicatorlayer functions



        #region find indicator layer

        /// <summary>
        /// checks if the selected text lies on any of the currently found texts
        /// </summary>
        /// <returns></returns>
        public bool HasSelectionIndicators()
        {
            try
            {

                // The layer can be null when the document has no "FindIdentifier" layer, and then
                // the answer is false.
                if (this.indicatorLayer != null)
                {
                    // Returns true if at least one find indicator lies in the current selection
                    // range of the selected view; an empty array means no match.
                    return this.indicatorLayer.GetIndicatorsForTextRange(this.Editor.SelectedView.Selection.TextRange).Length > 0;
                }
                return false;

            }
            catch (Exception ex)
            {

                Debug.Print(ex.ToString());

                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        #endregion


        #endregion




    }
}
