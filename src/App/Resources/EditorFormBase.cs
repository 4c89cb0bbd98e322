using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Resources
{
    /// <summary>
    /// Base of the document windows that the main form shows as tabs (MDI children): the source
    /// editor, the page (content element) editor and the option panels. It holds the mode, title,
    /// file and state the main form reads from any open document.
    /// </summary>
    public class EditorFormBase : Form
    {
        private readonly Form parentWindow;
        private Direction mode = Direction.Zero;
        private string readOnlyCaption = string.Empty;

        protected string strFileName = string.Empty;
        protected string m_strPageTitle = string.Empty;
        protected bool m_blnInitialized;

        public EditorFormBase()
        {
        }

        /// <summary>
        /// The main window becomes the MDI parent at once: the derived constructors read MdiParent.
        /// </summary>
        public EditorFormBase(Form parent)
        {
            parentWindow = parent;
            MdiParent = parent;
        }

        /// <summary>The edit state: Two while the document holds unsaved changes.</summary>
        public Direction Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>The same state as Mode.</summary>
        public Direction CurrentMode
        {
            get { return Mode; }
            set { Mode = value; }
        }

        public bool IsSaved
        {
            get { return Mode != Direction.Two; }
        }

        /// <summary>The preview's scroll position, restored when the document is previewed again.</summary>
        public Point ScrollPosition { get; set; }

        /// <summary>Index of the tab icon.</summary>
        public int ImageIndex { get; set; }

        public DevComponents.DotNetBar.RibbonTabItem SelectedRibbonTab { get; set; }

        public bool HasActiveDocument { get; set; }

        public bool IsWorkFile { get; set; }

        public bool IsProjectFile { get; set; }

        public string RecoveryFile { get; set; }

        public bool IsClosing { get; private set; }

        protected bool isInitialized
        {
            get { return m_blnInitialized; }
            set { m_blnInitialized = value; }
        }

        public string FileName
        {
            get { return strFileName; }
            set { strFileName = value ?? string.Empty; }
        }

        public bool HasFilePath
        {
            get { return strFileName != string.Empty; }
        }

        public bool IsTemporary
        {
            get { return !HasFilePath; }
        }

        public bool IsActiveDocument
        {
            get { return MdiParent != null && MdiParent.ActiveMdiChild == this; }
        }

        /// <summary>The document title, or the file's name while no title is set.</summary>
        public string DisplayName
        {
            get { return m_strPageTitle != string.Empty ? m_strPageTitle : Path.GetFileName(strFileName); }
        }

        public string DocumentTitle
        {
            get { return m_strPageTitle; }
            set
            {
                m_strPageTitle = value ?? string.Empty;
                UpdateTitle();
            }
        }

        /// <summary>The same title as DocumentTitle.</summary>
        public string TabTitle
        {
            get { return DocumentTitle; }
            set { DocumentTitle = value; }
        }

        /// <summary>Shown after the title, for example for a file that may not be changed.</summary>
        public string ReadOnlyCaption
        {
            get { return readOnlyCaption; }
            set
            {
                readOnlyCaption = value ?? string.Empty;
                UpdateTitle();
            }
        }

        public void UpdateTitle()
        {
            Text = readOnlyCaption == string.Empty ? DisplayName : DisplayName + " " + readOnlyCaption;
        }

        /// <summary>Opens the window as a tab of the main window and brings it forward.</summary>
        public void ShowDocument()
        {
            if (MdiParent == null && parentWindow != null && parentWindow.IsMdiContainer)
                MdiParent = parentWindow;
            Show();
            FocusDocument();
        }

        public void InitializeNewWindow()
        {
            ShowDocument();
        }

        public void FocusDocument()
        {
            Activate();
            Focus();
        }

        /// <summary>Applies the user's settings to the document; the editors override it.</summary>
        public virtual void ApplySettings()
        {
        }

        public void UpdateSyntaxDesign()
        {
            ApplySettings();
        }

        /// <summary>Runs once the window has loaded.</summary>
        protected virtual void OnAfterLoad()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnAfterLoad();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            IsClosing = !e.Cancel;
        }
    }
}
