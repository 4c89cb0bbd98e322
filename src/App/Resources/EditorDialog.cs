/*
 * Holds a source span record, a scanner that keeps a set of loaded file names, and a go-to-line
 * dialog for a SyntaxEditor. FileScanner.ReloadNames gets matching file names from
 * SearchReplaceForm.AppendFiles and feeds each one to MarkLoaded, which keeps LoadedNames free of
 * duplicates. EditorDialog reads the editor's line count and caret position when it is built, then
 * moves the editor's view to the checked line when OK is pressed. Each method passes its failure
 * to ErrorReporter with its local state and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using branolix.Common.Gui;

namespace App.Resources
{
    public class SourceSpan
    {
        public string Path;
        public string Label;
        public int StartLine;
        public int EndLine;
        public int Offset;
    }

    /// <summary>
    /// Its settings fields are read only by ReloadNames: Mode chooses whether a reload runs, and
    /// FilePattern, Recursive and RootFolder set which files are collected.
    /// </summary>
    public class FileScanner
    {
        public ToggleState Context;
        public string SourcePath;
        public string Title;
        public bool IsEnabled;
        public string Description;
        public bool IsHidden;
        public bool IsReadOnly;
        public bool IsLocked;
        public List<SourceSpan> Entries = new List<SourceSpan>();
        /// <summary>
        /// Used as a set of names: the value is always true, and only the keys matter.
        /// </summary>
        public Dictionary<string, bool> LoadedNames = new Dictionary<string, bool>();
        public Orientation Options;
        public ViewMode Mode;
        public string FilePattern;
        public string RootFolder;
        public bool Recursive;

        //Records a name as loaded
        public void MarkLoaded( string name )
        {
            try
            {
                // A name that is already present is skipped, so calling this twice with one name
                // adds it once.
                if ( !LoadedNames.ContainsKey( name ) )
                    LoadedNames.Add( name, true );
            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportDisposeError( ex, this, name );
                throw;
            }
        }//EOF function MarkLoaded()


        //Rebuilds the loaded names from the files that match the pattern
        public void ReloadNames()
        {
            List<string> fileNames = default( List<string> );
            string currentName = default( string );

            try
            {
                // In any other mode the call does nothing, and LoadedNames keeps its current
                // contents.
                if ( Mode == ViewMode.Two ||
                    Mode == ViewMode.Three )
                {
                    // Clearing first means names from an earlier reload that no longer match are
                    // dropped.
                    LoadedNames.Clear();
                    fileNames = new List<string>();

                    SearchReplaceForm.AppendFiles( this.FilePattern,
                        this.Recursive, this.RootFolder,
                        ref fileNames );

                    foreach ( string fileName in fileNames )
                    {
                        // Kept outside the loop so the error report can name the file that was
                        // being processed when the failure happened.
                        currentName = fileName;
                        MarkLoaded( currentName );
                    }
                }

            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportDialogError( ex, this,
                    fileNames, currentName );
                throw;
            }
        }//EOF function ReloadNames()
    }//EOF class FileScanner

    #region Form GoToLine
    //Form rendered to go to a particular Line
    internal class EditorDialog : DevComponents.DotNetBar.OfficeForm
    {
        private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblLineNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLineNumber;
        private System.ComponentModel.Container components;

        public EditorDialog( ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor )
        {
            // Must run first, because the label and text box used below are created inside it.
            this.InitializeComponent();
            FormFont.SetGuiFont( this );
            this.syntaxEditor = syntaxEditor;
            this.lblLineNumber.Text = string.Format( ImageResources.strLineNumberLabel, syntaxEditor.Document.Lines.Count );
            // IndexOf gives a zero-based line index, so adding 1 shows the line as the user counts
            // it; for example, a caret on the third line gives index 2, which is shown as "3".
            this.txtLineNumber.Text = ( syntaxEditor.Document.Lines.IndexOf( syntaxEditor.Caret.Offset ) + 1 ).ToString();
            // Selecting the text lets the user type a new number over it at once.
            this.txtLineNumber.SelectAll();
        }//EOF EditorDialog()


        protected override void Dispose( bool disposing )
        {
            try
            {
                // components may be null, so it is checked before it is disposed.
                if ( disposing && ( components != null ) )
                    components.Dispose();

                base.Dispose( disposing );
            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportDisposeError( ex, this, disposing );
                throw;
            }
        }//EOF function Dispose()


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = default( System.ComponentModel.ComponentResourceManager );

            try
            {
                resources = new System.ComponentModel.ComponentResourceManager( typeof( EditorDialog ) );
                this.btnCancel = new DevComponents.DotNetBar.ButtonX();
                this.btnOK = new DevComponents.DotNetBar.ButtonX();
                this.lblLineNumber = new DevComponents.DotNetBar.LabelX();
                this.txtLineNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.SuspendLayout();
                // 
                // btnCancel
                // 
                this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources( this.btnCancel, "cbb09cc7661a1e54e2c0a21bd95076a72" );
                this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Name = "cbb09cc7661a1e54e2c0a21bd95076a72";
                this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
                // 
                // btnOK
                // 
                this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                resources.ApplyResources( this.btnOK, "cb39c07482552f606beffea240c6098e8" );
                this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
                this.btnOK.Name = "cb39c07482552f606beffea240c6098e8";
                this.btnOK.Click += new System.EventHandler( this.ok_Click );
                // 
                // lblLineNumber
                // 
                resources.ApplyResources( this.lblLineNumber, "c0ab32491a9857ab1a21b47f0927dbeb8" );
                this.lblLineNumber.BackgroundStyle.Class = "";
                this.lblLineNumber.Name = "c0ab32491a9857ab1a21b47f0927dbeb8";
                // 
                // txtLineNumber
                // 
                resources.ApplyResources( this.txtLineNumber, "c0ad93cd2c4366239b0d9ef2bd4296b7a" );
                this.txtLineNumber.Border.Class = "TextBoxBorder";
                this.txtLineNumber.Name = "c0ad93cd2c4366239b0d9ef2bd4296b7a";
                // 
                // frmGoToLine
                // 
                this.AcceptButton = this.btnOK;
                resources.ApplyResources( this, "$this" );
                this.CancelButton = this.btnCancel;
                this.Controls.Add( this.txtLineNumber );
                this.Controls.Add( this.lblLineNumber );
                this.Controls.Add( this.btnOK );
                this.Controls.Add( this.btnCancel );
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmGoToLine";
                this.ShowInTaskbar = false;
                this.ResumeLayout( false );
                this.PerformLayout();
            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportDisposeError( ex, this, resources );
                throw;
            }
        }//EOF function InitializeComponent()


        /// <summary>
        /// btnCancel also has DialogResult.Cancel set and is the form's CancelButton, so Escape
        /// leads here as well.
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            try
            {
                Close();
            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportDialogError( ex, this, sender, e );
                throw;
            }
        }//EOF function btnCancel_Click()


        private void ok_Click( object sender, EventArgs e )
        {
            int lineNumber = default( int );

            try
            {
                // A failed parse, including empty text or a number too large for int, shows a
                // message and returns, leaving the dialog open for a new entry.
                try
                {

                    lineNumber = int.Parse( this.txtLineNumber.Text.Trim() );
                }
                catch
                {
                    DialogResult result = MessageBox.Show( this, ImageResources.strEnterAValidNumber, Application.ProductName );
                    return;
                }

                // The entry must be between 1 and the line count. In a 10-line document, "10" is
                // accepted and "11" or "0" shows the range message.
                if ( lineNumber >= 1 && lineNumber <= syntaxEditor.Document.Lines.Count )
                {
                    // GoToLine takes a zero-based index, so entry 10 becomes 9.
                    syntaxEditor.SelectedView.GoToLine( lineNumber - 1 );
                    Close();
                }
                else
                {
                    DialogResult result = MessageBox.Show( this, ImageResources.strEnterAValidLineNumberWithinRange, Application.ProductName );
                }
            }
            catch ( Exception ex )
            {
                ErrorReporter.ReportEventError( ex, this, sender,
                    e, lineNumber );
                throw;
            }
        }//EOF function ok_Click()
    }//EOF class EditorDialog 
    #endregion
}//EOF namespace App.Resources
