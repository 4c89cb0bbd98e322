/*
 * Edits the ordered element list of one web page, shown in a content tree inside an MDI child of
 * the main form. The constructor sets up the controls and captures the main form's current
 * document. LoadNode must run next: it binds the page from a tree node, works out the page's file
 * path and fills the form, closing the form if that fails. The add, delete, move and cut methods
 * change page.Elements directly, then call RebuildTree and set CurrentMode to Direction.Two. That
 * setter swaps the form icon and refreshes the main form's menus. Copy and cut share an element
 * with other editors through MainForm.currentElement.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;

using branolix.Common;
using branolix.Common.Gui;
using branolix.Common.Ftp;
using branolix.LicenseManager;

using branolix.Webarchitect.Content;

using TD = branolix.Common.Gui.TaskDialog;
using AC = ActiproSoftware.SyntaxEditor;
using DC = DevComponents.DotNetBar;
using DF = DevComponents.DotNetBar.Rendering;
using MS = Microsoft.Win32;
using NH = NHunspell;
using NX = DevComponents.Editors;

using String = System.String;

#endregion


namespace App.Resources
{
    /// <summary>
    /// Content element editor
    /// </summary>
    public partial class ContentElementEditorForm : EditorFormBase
    {
        #region Constants

        // Constants
        private const string UnassignedText = "unassigned";

        #endregion


        #region Variables

        // Variables
        private DevComponents.AdvTree.Node contentNode;
        /// <summary>
        /// Page bound by LoadNode from the node's DataKey; every element edit changes its Elements
        /// list, so those methods need LoadNode to have run first.
        /// </summary>
        private WebPage page;
        /// <summary>
        /// Project directory combined with the node's path, set in LoadNode; IsPageValid reuses it,
        /// so before LoadNode it is null.
        /// </summary>
        private string pagePath;
        /// <summary>
        /// Set to true at the start of LoadNode and back to false at its normal end.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Document taken from the parent at construction; AddElement asks it for an editor to find
        /// a new element's type name.
        /// </summary>
        private WebsiteProject contentProvider;
        private branolix.Webarchitect.Content.ContentElementEditor elementEditor;

        #endregion


        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PictureBox pictureBox;
        private DevComponents.DotNetBar.PanelEx titlePanel;
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel generalTabPanel;
        private DevComponents.DotNetBar.SuperTabItem generalTab;
        private DevComponents.DotNetBar.SuperTabControlPanel detailsTabPanel;
        private DevComponents.DotNetBar.SuperTabItem detailsTab;
        private DevComponents.DotNetBar.SuperTabControlPanel linksTabPanel;
        private DevComponents.DotNetBar.SuperTabItem linksTab;
        private DevComponents.DotNetBar.ExpandablePanel treePanel;
        private DevComponents.AdvTree.AdvTree contentTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector;
        private DevComponents.DotNetBar.ElementStyle itemStyle;
        private System.Windows.Forms.FlowLayoutPanel treeFlowPanel;
        private DevComponents.DotNetBar.PanelEx editorPanel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx typeCombo;
        private DevComponents.Editors.ComboItem typeItemA;
        private DevComponents.Editors.ComboItem typeItemB;
        private DevComponents.Editors.IntegerInput orderInput;
        private DevComponents.DotNetBar.Controls.ComboBoxEx layoutCombo;
        private DevComponents.Editors.ComboItem layoutItemA;
        private DevComponents.Editors.ComboItem layoutItemB;
        private DevComponents.Editors.ComboItem layoutItemC;
        private DevComponents.Editors.ComboItem layoutItemD;
        private DevComponents.DotNetBar.Controls.ComboBoxEx templateCombo;
        private DevComponents.Editors.ComboItem templateItemA;
        private DevComponents.Editors.ComboItem templateItemB;
        private DevComponents.DotNetBar.Controls.TextBoxX titleBox;
        private DevComponents.DotNetBar.LabelX titleLabel;
        private DevComponents.DotNetBar.LabelX keyLabel;
        private DevComponents.DotNetBar.LabelX nameLabel;
        private DevComponents.DotNetBar.LabelX typeLabel;
        private DevComponents.DotNetBar.LabelX orderLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX keyBox;
        private DevComponents.DotNetBar.LabelX containerLabel;
        private DevComponents.DotNetBar.LabelX sortLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx parentCombo;
        private DevComponents.Editors.ComboItem parentItemA;
        private DevComponents.Editors.ComboItem parentItemB;
        private DevComponents.DotNetBar.PanelEx optionsPanel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx statusCombo;
        private DevComponents.Editors.ComboItem statusItemA;
        private DevComponents.Editors.ComboItem statusItemB;
        private DevComponents.Editors.ComboItem statusItemC;
        private DevComponents.Editors.ComboItem statusItemD;
        private DevComponents.DotNetBar.Controls.TextBoxX urlBox;
        private DevComponents.DotNetBar.Controls.TextBoxX aliasBox;
        private DevComponents.DotNetBar.Controls.TextBoxX pathBox;
        private DevComponents.DotNetBar.Controls.TextBoxX hostBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX publishedCheck;
        private DevComponents.DotNetBar.Controls.TextBoxX fileNameBox;
        private DevComponents.DotNetBar.LabelX fileNameLabel;
        private DevComponents.DotNetBar.LabelX urlLabel;
        private DevComponents.DotNetBar.LabelX aliasLabel;
        private DevComponents.DotNetBar.LabelX pathLabel;
        private DevComponents.DotNetBar.LabelX hostLabel;
        private DevComponents.DotNetBar.LabelX extensionLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX commentBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX firstCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX cacheCheck;
        private DevComponents.DotNetBar.LabelX noteLabel;
        private DevComponents.DotNetBar.ExpandableSplitter splitter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx groupComboBox;
        private DevComponents.DotNetBar.LabelX linkLabel;
        private System.Windows.Forms.FlowLayoutPanel linkFlowPanel;
        private DevComponents.DotNetBar.PanelEx linkPanelA;
        private DevComponents.DotNetBar.PanelEx linkPanelB;
        private DevComponents.DotNetBar.LabelX linkHeaderLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX linkBox;
        private DevComponents.DotNetBar.PanelEx footerPanel;
        private DevComponents.DotNetBar.ButtonX okButton;
        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.Editors.ComboItem modeItemA;
        private DevComponents.Editors.ComboItem modeItemB;
        private DevComponents.DotNetBar.LabelX hintLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX fileNameTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX filterBox;
        private DevComponents.DotNetBar.LabelX filterLabel;
        private DevComponents.DotNetBar.ElementStyle labelStyle;
        private System.Windows.Forms.Panel backPanel;
        private DevComponents.DotNetBar.PanelEx contentPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.PictureBox hintPictureBox;
        private DevComponents.DotNetBar.BalloonTip balloonTip;
        private System.Windows.Forms.Label emptyLabel;

        #endregion


        #region Constructors

        // Constructors
        /// <summary>
        /// Constructor that accepts the main form that owns this editor.
        /// </summary>
        /// <param name="parent">Main form</param>
        public ContentElementEditorForm(MainForm parent): base (parent)
        {
            // Must come first, since every following line reads or sets controls it creates.
            InitializeComponent();

            // Goes through the hiding setter below; any value other than Direction.Two gives the
            // plain document icon, and the main form refresh only happens once MdiParent is set.
            CurrentMode = Direction.One;
            ((DC.BaseItem)tabControl.ControlBox).Visible = false;
            tabControl.SelectedTab = generalTab;
            isLoading = false;
            // Rewrites the check box caption with ReplaceHidden, passing a string-table text and
            // the product name.
            publishedCheck.Text = publishedCheck.Text.ReplaceHidden(StringTable.ReadString(20217), Application.ProductName);

            // Stored once, so it keeps referring to the document that was current when the form
            // was created.
            contentProvider = parent.CurrentDocument;

            ShowEditor(null);

            // Makes the back panel match the first background colour of the title panel's style.
            backPanel.BackColor = titlePanel.Style.BackColor1.Color;

            // Gives the content tree keyboard focus when the form opens.
            ActiveControl = contentTree;

            // Set last, after all setup above has finished.
            m_blnInitialized = true;
        }

        #endregion


        #region Properties

        // Properties

        public DevComponents.AdvTree.Node CurrentNode
        {
            get
            {
                return contentNode;
            }
        }

        /// <summary>
        /// Declared with new, so only calls made through this type run the icon and menu logic; a
        /// call through an EditorFormBase reference sets only the base value.
        /// </summary>
        public new Direction CurrentMode
        {
            get
            {
                return base.CurrentMode;
            }
            set
            {
                base.CurrentMode = value;
                // Direction.Two picks the edit icon; every other value picks the plain document
                // icon.
                if (base.CurrentMode == Direction.Two)
                    Icon = ImageResources.document_edit_icon;
                else
                    Icon = ImageResources.document_icon;

                #region Update the MainForm Menus

                // No main form is updated while the form has no MDI parent.
                if (MdiParent != null)
                {
                    if (base.CurrentMode == Direction.Two)
                    {
                        // The document is marked Anchor.Two only when its State is not already
                        // default(Anchor).
                        if ( ((MdiParent) as MainForm).CurrentDocument.State != default(Anchor)) 
                            ((MdiParent) as MainForm).CurrentDocument.State = App.Resources.Anchor.Two;
                    }
                    // since the mode was set make sure the main form is updated.
                    ((MdiParent) as MainForm).UpdateTabIcon(this);
                    ((MdiParent) as MainForm).UpdateCommandStates(this);
                    ((MdiParent) as MainForm).UpdateButtonState();
                }

                #endregion
            }
        }
        #endregion


        #region Constructor Load Methods

        /// <summary>
        /// Precondition: tvnNode.DataKey must be a WebPage and MdiParent a MainForm, or the
        /// page.Title and CurrentDocument accesses below throw NullReferenceException.
        /// </summary>
        public void LoadNode(DevComponents.AdvTree.Node tvnNode)
        {
            isLoading = true;
            contentNode = tvnNode;
            page = tvnNode.DataKey as WebPage;
            // If strPage is "Page" and the title is "Home", both the stored title and the panel
            // text become "Page/Home".
            m_strPageTitle = ImageResources.strPage + "/" + page.Title;
            titlePanel.Text = ImageResources.strPage + "/" + page.Title;
            cacheCheck.Checked = page.IsVisible;
            firstCheckBox.Checked = page.HasChanges;
            // Path.Combine returns the second part unchanged if GetNodePath yields a rooted path.
            pagePath = Path.Combine((MdiParent as MainForm).CurrentDocument.ProjectDirectory, (MdiParent as MainForm).CurrentDocument.GetNodePath(tvnNode));

            // When no file exists yet, ApplyInput is run on the path before PopulateForm reads it;
            // its result is ignored.
            if (! File.Exists(pagePath))
            {
                bool x = ApplyInput(pagePath);
            }

            // On failure the form shows an error, sets mode Zero (plain icon, no Anchor.Two
            // marking) and closes, returning before the command states update.
            if (PopulateForm(pagePath) == false)
            {
                TD.MessageBox(this, Application.ProductName, ImageResources.strErrorLoadPage, string.Empty,
                          eTaskDialogButtons.Cancel, eSysIcons.Error);
                CurrentMode = Direction.Zero;
                Close();
                return;
            }

            (MdiParent as MainForm).UpdateCommandStates(this);

            // Focus moves to this form after the main form's command states are updated.
            Focus();

            isLoading = false;
        }

        /// <summary>
        /// Delegates entirely to ApplyInput on the path computed by LoadNode.
        /// </summary>
        public bool IsPageValid()
        {
            return ApplyInput(pagePath);
        }

        protected override void OnAfterLoad()
        {
        }

        #endregion


        #region Methods

        /// <summary>
        /// Places the new element by selection: a selected child gets a sibling, a selected
        /// top-level node gets a child, and with no selection the element goes under the first
        /// loaded top-level entry.
        /// </summary>
        public void AddElement(string name)
        {
            DevComponents.AdvTree.Node nodeParent;
            string parentkey;
            int positiontoplaceit;
            ContentElement newrecord;
            int temp;

            nodeParent = null;
            parentkey = string.Empty;
            // Encodes where the new element goes relative to the selection; the index chosen below
            // depends on it.
            positiontoplaceit = 0; // 0: none, 1: as sibling, 2: as child.

            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.Parent != null)
                {
                    nodeParent = contentTree.SelectedNode.Parent;
                    positiontoplaceit = 1;
                }
                else
                {
                    nodeParent = contentTree.SelectedNode;
                    positiontoplaceit = 2;
                }
                // Top-level nodes keyed "root" or empty leave parentkey empty, which becomes
                // "root" below; other parents must carry a ResourceEntry DataKey.
                if (nodeParent.DataKeyString != "root" && nodeParent.DataKeyString != string.Empty)
                {
                    parentkey = (nodeParent.DataKey as ResourceEntry).Path;
                }
            }
            else
            {
                // With no selection, the first top-level node whose ResourceEntry is loaded
                // supplies the container; if none is loaded, the container falls back to "root".
                foreach (DevComponents.AdvTree.Node nodeChild in contentTree.Nodes)
                {
                    if ((nodeChild.DataKey as ResourceEntry).IsLoaded)
                    {
                        parentkey = (nodeChild.DataKey as ResourceEntry).Path;
                        break;
                    }
                }
            }
            if (parentkey == string.Empty)
            {
                parentkey = "root";
            }

            newrecord = new ContentElement();
            newrecord.Key = name;
            // The element name is the type name reported by an editor the document creates for the
            // key.
            newrecord.Name = contentProvider.CreateEditor(name, true).ElementTypeName();
            newrecord.Container = parentkey;

            // Root elements go to the front: temp is -1, so Insert puts the element at index 0.
            if (parentkey != "root")
            {
                // As a child, or with no selection, the element goes right after FindLastIndexOf's
                // result; a result of -1 also yields index 0.
                if (positiontoplaceit == 2 || positiontoplaceit == 0)
                {
                    temp = FindLastIndexOf(parentkey);
                }
                else
                {
                    // As a sibling it goes right after the selected element: one at flat index 3
                    // makes the new one index 4.
                    temp = IndexOfElement(contentTree.SelectedNode.DataKey as ContentElement);
                }
            }
            else
            {
                temp = -1;
            }

            page.Elements.Insert(temp + 1, newrecord);

            RebuildTree(true);

            // Marks the editor as changed, which also updates the main form's menus.
            CurrentMode = Direction.Two;
        }

        /// <summary>
        /// Only a Yes answer deletes; No and Cancel leave the page untouched, and nothing happens
        /// unless a ContentElement node is selected.
        /// </summary>
        public void DeleteElement()
        {
            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.DataKey is ContentElement)
                {
                    if (TD.MessageBox(MdiParent, Application.ProductName, ImageResources.strDeleteContentElement,
                        ImageResources.strDeleteContentElementDescription, eTaskDialogButtons.YesNoCancel,
                        eSysIcons.Question) == DialogResult.Yes)
                        {
                            bool x = page.Elements.Remove(contentTree.SelectedNode.DataKey as ContentElement);

                            // Rebuilds with false here, as CutElement does, while add and move
                            // pass true.
                            RebuildTree(false);

                            CurrentMode = Direction.Two;
                        }
                }
            }
        }

        /// <summary>
        /// The guard checks the node's position among its tree siblings, but the move happens in
        /// the flat page.Elements list. It assumes the selected element node has a parent.
        /// </summary>
        public void MoveElementUp()
        {
            DevComponents.AdvTree.Node nodeChild;
            DevComponents.AdvTree.Node nodeParent;
            ContentElement elementRecord;
            int temp;

            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.DataKey is ContentElement)
                {
                    nodeChild = contentTree.SelectedNode;
                    nodeParent = contentTree.SelectedNode.Parent;
                    if (nodeParent.Nodes.IndexOf(nodeChild) > 0)
                    {
                        elementRecord = nodeChild.DataKey as ContentElement;
                        temp = IndexOfElement(elementRecord);
                        // Removing first shifts later items down; with [a,b,c,d] and c at 2,
                        // removal gives [a,b,d] and inserting at 1 gives [a,c,b,d].
                        bool x = page.Elements.Remove(elementRecord);
                        page.Elements.Insert(temp - 1, elementRecord);

                        RebuildTree(true);

                        CurrentMode = Direction.Two;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors MoveElementUp: the sibling guard uses tree positions, while the index arithmetic
        /// works on the flat element list.
        /// </summary>
        public void MoveElementDown()
        {
            DevComponents.AdvTree.Node nodeChild;
            DevComponents.AdvTree.Node nodeParent;
            ContentElement elementRecord;
            int temp;

            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.DataKey is ContentElement)
                {
                    nodeChild = contentTree.SelectedNode;
                    nodeParent = contentTree.SelectedNode.Parent;
                    if (nodeParent.Nodes.IndexOf(nodeChild) < nodeParent.Nodes.Count - 1)
                    {
                        elementRecord = nodeChild.DataKey as ContentElement;
                        temp = IndexOfElement(elementRecord);
                        // After removal the old index points at the next item, so temp + 1 lands
                        // past it: [a,b,c,d,e] with c at 2 becomes [a,b,d,e], then c is inserted
                        // at 3, giving [a,b,d,c,e].
                        bool x = page.Elements.Remove(elementRecord);
                        page.Elements.Insert(temp + 1, elementRecord);

                        RebuildTree(true);

                        CurrentMode = Direction.Two;
                    }
                }
            }
        }

        /// <summary>
        /// Copies by reference: the main form keeps the same element object, which stays in this
        /// page.
        /// </summary>
        public void SetClipboardElement()
        {
            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.DataKey is ContentElement)
                {
                    (MdiParent as MainForm).currentElement = contentTree.SelectedNode.DataKey as ContentElement;
                }
            }
        }

        /// <summary>
        /// Works like SetClipboardElement, then removes the element from the page without asking
        /// for confirmation.
        /// </summary>
        public void CutElement()
        {
            if (contentTree.SelectedNode != null)
            {
                if (contentTree.SelectedNode.DataKey is ContentElement)
                {
                    (MdiParent as MainForm).currentElement = contentTree.SelectedNode.DataKey as ContentElement;
                    bool x = page.Elements.Remove(contentTree.SelectedNode.DataKey as ContentElement);

                    RebuildTree(false);

                    CurrentMode = Direction.Two;
                }
            }
        }

        #endregion
    }
}
