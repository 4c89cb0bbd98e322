/*
 * Shows two recently-used lists, one of projects and one of documents. Each list is driven by an
 * MruFilesManager, which is filled from a saved settings string at construction and draws its
 * items into an ItemPanel. A click on any item in either list goes to one shared handler, which
 * opens .wap files as projects through MainForm and every other path as an editor document. The
 * Load handler caches the parent MainForm, so the project branch depends on Load having run first.
 * Load also hides panelEx_DocumentName for the Free and Demo licenses.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using branolix.LicenseManager;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
    /// <summary>
    /// RecentFilesPanel Class
    /// </summary>
    public class RecentFilesPanel : UserControl
    {
        #region Member Variables

        // System
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only in RecentFilesPanel_Load from ParentForm; it is null before Load and whenever
        /// the parent form is not a MainForm.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Renders into itemPanel_MRUFilesProject and is emptied by buttonX_ClearProjectList_Click.
        /// </summary>
        public MruFilesManager RecentFiles;
        /// <summary>
        /// Renders into itemPanel_MRUFilesDocument and is emptied by
        /// buttonX_ClearDocumentList_Click.
        /// </summary>
        public MruFilesManager RecentProjects;
        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the RecentFilesPanel class.
        /// </summary>
		public RecentFilesPanel()
		{
            // Must run first, because the MruFilesManager constructors below receive the ItemPanel
            // fields, which stay null until InitializeComponent creates them.
            InitializeComponent();

            // Both managers share mruFilesProjectManager_Click, which tells projects from
            // documents by file extension rather than by which list raised the click.
            RecentProjects = new MruFilesManager(30, 70, itemPanel_MRUFilesDocument, new EventHandler(mruFilesProjectManager_Click));
            RecentProjects.UseMarkup = true;
            RecentProjects.RemoveNonExistingFiles = true;
            RecentProjects.MultilineItems = true;
            RecentProjects.Icon = ImageResources.environment1;
            // The saved list is read once here, at construction.
            RecentProjects.LoadFileListFromString(branolix.Webarchitect.Properties.Settings.Default.MruProjectsList);

            RecentFiles = new MruFilesManager(30, 70, itemPanel_MRUFilesProject, new EventHandler(mruFilesProjectManager_Click));
            RecentFiles.UseMarkup = true;
            RecentFiles.RemoveNonExistingFiles = true;
            RecentFiles.MultilineItems = true;
            RecentFiles.Icon = ImageResources.document1;
            RecentFiles.LoadFileListFromString(branolix.Webarchitect.Properties.Settings.Default.MruFilesList);
	    }
        #endregion Constructors

        #region Methods

        #region Event Handlers

        #region MRU Event Handlers
        private void mruFilesProjectManager_Click(object sender, EventArgs e)
        {
            string fileName = null;
            try
            {
                // The clicked ButtonItem arrives as sender and carries the item's path in Tag.
                fileName = ((ButtonItem)sender).Tag.ToString();
                // The comparison is case-sensitive, so a name ending in .WAP takes the document
                // branch.
                if (Path.GetExtension(fileName) == ".wap")
                {
                    // If the current project may not be closed, nothing is opened and the handler
                    // simply ends.
                    if (mainForm.CanCloseProject())
                    {
                      // A nonzero State raises a click on ButtonItem011, and the project load
                      // starts only after that click returns.
                      if (mainForm.CurrentDocument.State != 0)
                      {
                        mainForm.ButtonItem011.RaiseClick();
                      }
                      // Focus moves to the sidebar only on a successful load; a false result ends
                      // the handler with no further action.
                      if (mainForm.CurrentDocument.LoadProject(fileName))
                      {
                        mainForm.FocusSidebar();
                        return;
                      }
                    }
                }
                else  // Document
                {
                    // Uses ParentForm directly rather than the cached mainForm, and the returned
                    // form is not used further.
                    SourceEditorForm editorDocument = (this.ParentForm as MainForm).ActivateOrOpenDocument(fileName);
                }
            }
            catch (Exception exception)
            {
                // fileName is still null if reading Tag failed, and the report receives it that
                // way; rethrowing keeps the exception visible to the caller.
                ErrorReporter.ReportEventError(exception, this, sender, e, fileName);
                throw;
            }
        }
     
        #endregion MRU Event Handlers

        private void buttonX_ClearProjectList_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel is repainted right after clearing so the removed items disappear at
                // once.
                RecentFiles.ClearItems();
                itemPanel_MRUFilesProject.Refresh();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, sender, e);
                throw;
            }
        }

        private void buttonX_ClearDocumentList_Click(object sender, EventArgs e)
        {
            try
            {
                RecentProjects.ClearItems();
                itemPanel_MRUFilesDocument.Refresh();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, sender, e);
                throw;
            }
        }

        #endregion Event Handlers

        private void RecentFilesPanel_Load(object sender, EventArgs e)
        {
            try
            {
                // The as cast yields null instead of throwing when the panel sits on some other
                // form.
                mainForm = (this.ParentForm) as MainForm;
                // Only the Free and Demo configurations hide panelEx_DocumentName, together with
                // itemPanel_MRUFilesDocument and the clear button it contains.
                if (LicenseManager.Instance.Configuration == LicenseManager.eLicenseConfigurations.Free || LicenseManager.Instance.Configuration == LicenseManager.eLicenseConfigurations.Demo)
                    this.panelEx_DocumentName.Visible = false;
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(exception, this, sender, e);
                throw;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is disposed only on an explicit Dispose, while base.Dispose runs in
                // both cases.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, disposing);
                throw;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            try
            {
            resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentFilesPanel));
            this.itemPanel_MRUFilesProject = new DevComponents.DotNetBar.ItemPanel();
            this.itemPanel_MRUFilesDocument = new DevComponents.DotNetBar.ItemPanel();
            this.buttonX_ClearProjectList = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_ClearDocumentList = new DevComponents.DotNetBar.ButtonX();
            this.panelEx_ProjectName = new DevComponents.DotNetBar.PanelEx();
            this.panelEx_ProjectNameContainer = new DevComponents.DotNetBar.PanelEx();
            this.labelX_ProjectName = new DevComponents.DotNetBar.LabelX();
            this.labelX_ProjectNameArrow = new DevComponents.DotNetBar.LabelX();
            this.panelEx_DocumentName = new DevComponents.DotNetBar.PanelEx();
            this.panelEx_DocumentNameContainer = new DevComponents.DotNetBar.PanelEx();
            this.labelX_DocumentName = new DevComponents.DotNetBar.LabelX();
            this.labelX_DocumentNameArrow = new DevComponents.DotNetBar.LabelX();
            this.panelEx_ProjectName.SuspendLayout();
            this.panelEx_ProjectNameContainer.SuspendLayout();
            this.panelEx_DocumentName.SuspendLayout();
            this.panelEx_DocumentNameContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanel_MRUFilesProject
            // 
            resources.ApplyResources(this.itemPanel_MRUFilesProject, "itemPanel_MRUFilesProject");
            // 
            // 
            // 
            this.itemPanel_MRUFilesProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel_MRUFilesProject.ContainerControlProcessDialogKey = true;
            this.itemPanel_MRUFilesProject.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel_MRUFilesProject.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAE74FC5F969";
            this.itemPanel_MRUFilesProject.Name = "itemPanel_MRUFilesProject";
            // 
            // itemPanel_MRUFilesDocument
            // 
            resources.ApplyResources(this.itemPanel_MRUFilesDocument, "itemPanel_MRUFilesDocument");
            // 
            // 
            // 
            this.itemPanel_MRUFilesDocument.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel_MRUFilesDocument.ContainerControlProcessDialogKey = true;
            this.itemPanel_MRUFilesDocument.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel_MRUFilesDocument.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAE74FC5F969";
            this.itemPanel_MRUFilesDocument.Name = "itemPanel_MRUFilesDocument";
            // 
            // buttonX_ClearProjectList
            // 
            this.buttonX_ClearProjectList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX_ClearProjectList, "buttonX_ClearProjectList");
            this.buttonX_ClearProjectList.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX_ClearProjectList.Image = ImageResources.trash_bin;
            this.buttonX_ClearProjectList.Name = "buttonX_ClearProjectList";
            this.buttonX_ClearProjectList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.buttonX_ClearProjectList.Click += new System.EventHandler(this.buttonX_ClearProjectList_Click);
            // 
            // buttonX_ClearDocumentList
            // 
            this.buttonX_ClearDocumentList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX_ClearDocumentList, "buttonX_ClearDocumentList");
            this.buttonX_ClearDocumentList.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX_ClearDocumentList.Image = ImageResources.trash_bin;
            this.buttonX_ClearDocumentList.Name = "buttonX_ClearDocumentList";
            this.buttonX_ClearDocumentList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.buttonX_ClearDocumentList.Click += new System.EventHandler(this.buttonX_ClearDocumentList_Click);
            // 
            // panelEx_ProjectName
            // 
            this.panelEx_ProjectName.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx_ProjectName.Controls.Add(this.itemPanel_MRUFilesProject);
            this.panelEx_ProjectName.Controls.Add(this.panelEx_ProjectNameContainer);
            this.panelEx_ProjectName.Controls.Add(this.labelX_ProjectName);
            this.panelEx_ProjectName.Controls.Add(this.labelX_ProjectNameArrow);
            resources.ApplyResources(this.panelEx_ProjectName, "panelEx_ProjectName");
            this.panelEx_ProjectName.Name = "panelEx_ProjectName";
            this.panelEx_ProjectName.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_ProjectName.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx_ProjectName.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx_ProjectName.Style.GradientAngle = 90;
            // 
            // panelEx_ProjectNameContainer
            // 
            this.panelEx_ProjectNameContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_ProjectNameContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx_ProjectNameContainer.Controls.Add(this.buttonX_ClearProjectList);
            resources.ApplyResources(this.panelEx_ProjectNameContainer, "panelEx_ProjectNameContainer");
            this.panelEx_ProjectNameContainer.Name = "panelEx_ProjectNameContainer";
            this.panelEx_ProjectNameContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_ProjectNameContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx_ProjectNameContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx_ProjectNameContainer.Style.GradientAngle = 90;
            // 
            // labelX_ProjectName
            // 
            // 
            // 
            // 
            this.labelX_ProjectName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_ProjectName, "labelX_ProjectName");
            this.labelX_ProjectName.Name = "labelX_ProjectName";
            // 
            // labelX_ProjectNameArrow
            // 
            this.labelX_ProjectNameArrow.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX_ProjectNameArrow.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX_ProjectNameArrow.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX_ProjectNameArrow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_ProjectNameArrow, "labelX_ProjectNameArrow");
            this.labelX_ProjectNameArrow.ForeColor = System.Drawing.Color.DimGray;
            this.labelX_ProjectNameArrow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.labelX_ProjectNameArrow.Name = "labelX_ProjectNameArrow";
            // 
            // panelEx_DocumentName
            // 
            this.panelEx_DocumentName.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx_DocumentName.Controls.Add(this.itemPanel_MRUFilesDocument);
            this.panelEx_DocumentName.Controls.Add(this.panelEx_DocumentNameContainer);
            this.panelEx_DocumentName.Controls.Add(this.labelX_DocumentName);
            this.panelEx_DocumentName.Controls.Add(this.labelX_DocumentNameArrow);
            resources.ApplyResources(this.panelEx_DocumentName, "panelEx_DocumentName");
            this.panelEx_DocumentName.Name = "panelEx_DocumentName";
            this.panelEx_DocumentName.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_DocumentName.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx_DocumentName.Style.BorderColor.Color = System.Drawing.SystemColors.ActiveBorder;
            this.panelEx_DocumentName.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx_DocumentName.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx_DocumentName.Style.GradientAngle = 90;
            // 
            // panelEx_DocumentNameContainer
            // 
            this.panelEx_DocumentNameContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_DocumentNameContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.panelEx_DocumentNameContainer.Controls.Add(this.buttonX_ClearDocumentList);
            resources.ApplyResources(this.panelEx_DocumentNameContainer, "panelEx_DocumentNameContainer");
            this.panelEx_DocumentNameContainer.Name = "panelEx_DocumentNameContainer";
            this.panelEx_DocumentNameContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_DocumentNameContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx_DocumentNameContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx_DocumentNameContainer.Style.GradientAngle = 90;
            // 
            // labelX_DocumentName
            // 
            // 
            // 
            // 
            this.labelX_DocumentName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_DocumentName, "labelX_DocumentName");
            this.labelX_DocumentName.Name = "labelX_DocumentName";
            // 
            // labelX_DocumentNameArrow
            // 
            this.labelX_DocumentNameArrow.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX_DocumentNameArrow.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX_DocumentNameArrow.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX_DocumentNameArrow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_DocumentNameArrow, "labelX_DocumentNameArrow");
            this.labelX_DocumentNameArrow.ForeColor = System.Drawing.Color.DimGray;
            this.labelX_DocumentNameArrow.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.labelX_DocumentNameArrow.Name = "labelX_DocumentNameArrow";
            // 
            // RecentFilesPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx_DocumentName);
            this.Controls.Add(this.panelEx_ProjectName);
            this.Name = "EditorUI";
            this.Load += new System.EventHandler(this.RecentFilesPanel_Load);
            this.panelEx_ProjectName.ResumeLayout(false);
            this.panelEx_ProjectNameContainer.ResumeLayout(false);
            this.panelEx_DocumentName.ResumeLayout(false);
            this.panelEx_DocumentNameContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportDisposeError(exception, this, resources);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent; the two ItemPanels are also handed to the
        /// MruFilesManager constructors.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanel_MRUFilesProject;
        private DevComponents.DotNetBar.ItemPanel itemPanel_MRUFilesDocument;
        private DevComponents.DotNetBar.ButtonX buttonX_ClearProjectList;
        private DevComponents.DotNetBar.ButtonX buttonX_ClearDocumentList;
        private DevComponents.DotNetBar.PanelEx panelEx_ProjectName;
        private DevComponents.DotNetBar.PanelEx panelEx_DocumentName;
        private DevComponents.DotNetBar.LabelX labelX_ProjectName;
        private DevComponents.DotNetBar.LabelX labelX_ProjectNameArrow;
        private DevComponents.DotNetBar.LabelX labelX_DocumentName;
        private DevComponents.DotNetBar.LabelX labelX_DocumentNameArrow;
        private DevComponents.DotNetBar.PanelEx panelEx_ProjectNameContainer;
        private DevComponents.DotNetBar.PanelEx panelEx_DocumentNameContainer;

        #endregion Methods
    }
}
