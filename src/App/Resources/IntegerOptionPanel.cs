/*
 * Edits the current document's menu entries (model.MenuEntries) and the item records in the
 * Entries collection of whichever entry is selected. The constructor fills the menu list from the
 * model, preselects the row whose label equals the host's currentFilePath, and only then sets
 * isInitialized. Selection changes store the row's record in selectedItem and call RefreshEditor;
 * the link handlers then add, edit or remove records in that entry's Entries through LinkDialog
 * and call PopulateList. Every successful change sets model.State to Anchor.Two and calls the
 * host's UpdateCommandStates. Each handler passes the exception and its context to ErrorReporter,
 * then rethrows.
 */
namespace App.Resources {
	using System;
	using branolix.Common.Gui;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using DevComponents.Editors;
	using System.ComponentModel;
	using DevComponents.DotNetBar;


	public partial class IntegerOptionPanel : EditorFormBase
	{
		/// <summary>
		/// Host form given to the constructor; used as dialog owner, for UpdateCommandStates after
		/// each change and for ShowWarning.
		/// </summary>
		private MainForm navigationHost;
		/// <summary>
		/// The host's CurrentDocument, read once in the constructor; the menu list is built from
		/// its MenuEntries, and deletions and state changes go to this same object.
		/// </summary>
		private WebsiteProject model;
		/// <summary>
		/// Record behind the single selected menu row, or null when no row or several rows are
		/// selected; the rename and add-link handlers use it without a null test, so they need
		/// exactly one menu row selected.
		/// </summary>
		private BaseRecord selectedItem;
		/// <summary>
		/// While true, RenameMenuItem returns at once and changes neither the label nor the list.
		/// </summary>
		private bool	suppressNameCheck;
		private IContainer components;
		private DevComponents.DotNetBar.TabControl mainTabs;
		private TabControlPanel mainTabPanel;
		private TabItem pagesTab;
		private ExpandableSplitter topSplitter;
		private ExpandablePanel topPanel;
		private DevComponents.DotNetBar.Controls.ListViewEx linkList;
		private Bar linkBar;
		private ButtonItem linksMenuButton;
		private ExpandableSplitter bottomSplitter;
		private PanelEx bottomPanel;
		private LabelX nameLabel;
		private LabelX typeLabel;
		private LabelX pathLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX nameTextBox;
		private TabControlPanel optionsPanel;
		private LabelX widthLabel;
		private LabelX heightLabel;
		private LabelX positionLabel;
		private IntegerInput integerInput;
		private IntegerInput heightInput;
		private TabItem optionsTab;
		private ButtonItem addButton;
		private ButtonItem deleteButton;
		private ImageList imageList;
		private PictureBox iconPicture;
		private ButtonItem moveUpButton;
		private ButtonItem moveDownButton;
		private ColumnHeader linkNameColumn;
		private ColumnHeader linkPathColumn;
		private ExpandablePanel menuPanel;
		private DevComponents.DotNetBar.Controls.ListViewEx menuList;
		private ColumnHeader menuNameColumn;
		private Bar menuBar;
		private ButtonItem menuAddButton;
		private ButtonItem menuDeleteButton;
		private ButtonItem menuEditButton;
		private ExpandablePanel detailsPanel;
		private DevComponents.DotNetBar.TabControl detailsTabs;
		private TabControlPanel detailsTabPanel;
		private TabItem detailsTab;
		private TabControlPanel detailsContentPanel;
		private DevComponents.DotNetBar.Controls.TextBoxX detailsTextBox;
		private TabItem detailsTab2;
		private Bar linkToolBar;
		private ButtonItem newPageButton;
		private ButtonItem newFolderButton;
		private ButtonItem newLinkButton;
		private ButtonItem newScriptButton;
		private DevComponents.DotNetBar.TabControl targetTabs;
		private TabControlPanel targetTabPanel;
		private TabItem targetTab;
		private LabelX targetLabel;
		private DevComponents.DotNetBar.TabControl sourceTabs;
		private TabControlPanel sourceTabPanel;
		private TabItem sourceTab;
		private LabelX sourceLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX sourceTextBox;
		private LabelX sourceHintLabel;
		private DevComponents.DotNetBar.TabControl scriptTabs;
		private TabControlPanel scriptTabPanel;
		private TabItem scriptTab;
		private TabControlPanel argsTabPanel;
		private TabItem argsTab;
		private LabelX argsLabel;
		private TabControlPanel iconTabPanel;
		private TabItem iconTab;
		private TabControlPanel helpTabPanel;
		private TabItem helpTab;
		private DevComponents.DotNetBar.Controls.TextBoxX titleTextBox;
		private DevComponents.DotNetBar.Controls.TextBoxX descriptionTextBox;
		private DevComponents.DotNetBar.Controls.TextBoxX commentTextBox;
		private DevComponents.DotNetBar.Controls.TextBoxX urlTextBox;
		private DevComponents.DotNetBar.Controls.TextBoxX filterTextBox;
		private DevComponents.DotNetBar.Controls.TextBoxX extraTextBox;
		private LabelX statusLabel;
		private ColumnHeader linkExtraColumn;
		private PictureBox folderIcon;
		private PictureBox pageIcon;
		private PictureBox linkIcon;
		private BalloonTip balloonTip;
		private PictureBox helpIcon;
		private ButtonItem moveItemButton;
		private ButtonItem sortButton;
		private ButtonItem refreshButton;
		private LabelItem hintLabelItem;
		private ButtonItem helpButton;
		private LabelItem countLabelItem;
		private ItemContainer pageContainer;
		private ItemContainer folderContainer;
		private ItemContainer linkContainer;
		private ItemContainer scriptContainer;
		private ButtonItem exitButton;
		private ButtonItem saveButton;
		private ButtonItem cancelButton;
		private ButtonItem applyButton;
		private ItemContainer newItemContainer;

		//================================================================
		public IntegerOptionPanel(MainForm a_frmMenu)
			: base(a_frmMenu)
		{
			// Controls must exist before the selection is cleared and the list is filled below.
			InitializeComponent();
			navigationHost	= a_frmMenu;
			model	= a_frmMenu.CurrentDocument;
			// Runs before the list has rows, so selectedItem becomes null and the editor starts
			// out showing no selection.
			UpdateSelection(null, EventArgs.Empty);

			RefreshMenuList();

			//select current item 
			if (a_frmMenu.currentFilePath != null)
			{
				// Compares row text, which holds the entry label, with the host's current path;
				// the first match is selected and the loop stops, so later rows with the same text
				// stay unselected.
				for (int i = 0; i < menuList.Items.Count; i++)
				{
					if (menuList.Items[i].Text == a_frmMenu.currentFilePath)
					{
						menuList.Items[i].Selected = true;
						break;
					}
				}
			}

			// Set only after the list is filled and the preselection is made.
			isInitialized	= true;
		}

		//================================================================
		public void RefreshMenuList()
		{
            // Declared outside the try so the catch can report the entry and row being built when
            // the failure happened; both stay null if the failure comes before the first entry.
            BaseRecord	a_menu	    = null;
            ListViewItem		                itmLV	= null;

            try
            {
                //Clear menu list
                menuList.Items.Clear();

		        // One row per entry, in model order; Tag keeps the record so the other handlers
		        // can map a row back to its entry.
		        foreach (BaseRecord menuEntry in model.MenuEntries)
		        {
			        a_menu	        = menuEntry;
			        itmLV	        = new ListViewItem();
			        itmLV.Text	    = a_menu.Label;
			        itmLV.Tag	    = a_menu;
			        // The first matching type test sets the icon; an entry that matches none of
			        // the three keeps the row's default image index.
			        if (a_menu is LocalSettings) { itmLV.ImageIndex = 2; }
			        else
			        if (a_menu is WindowSettings) { itmLV.ImageIndex = 3; }
			        else
			        if (a_menu is NamedRecord) { itmLV.ImageIndex = 4; }
			        menuList.Items.Add(itmLV);
		        }
            }
            catch (Exception ex) { ErrorReporter.ReportDialogError(ex
                                                                   , this
                                                                   , a_menu
                                                                   , itmLV);
                                   // Rethrows the same exception after reporting, so the caller
                                   // still sees the failure.
                                   throw; }
        }

		//----------------------------------------------------------------
		private void AddMenuItem(object sender, EventArgs e)
		{
            BaseRecord a_menu	= null;
            ListViewItem	                  itmLV	= null;

            try
            {
                // A null result means nothing was created, and the panel and model are left as
                // they are.
                a_menu = AddMenuItemDialog.AddMenuItem(MdiParent
                                                      , model);

		        if (a_menu != null)
		        {
			        itmLV			= new ListViewItem();
			        itmLV.Text		= a_menu.Label;
			        itmLV.Tag		= a_menu;
			        if (a_menu is LocalSettings) { itmLV.ImageIndex = 2; }
			        else
			        if (a_menu is WindowSettings) { itmLV.ImageIndex = 3; }
			        else
			        if (a_menu is NamedRecord) { itmLV.ImageIndex = 4; }
                    // Items.Add returns the new row, so it can be selected in the same statement.
                    menuList.Items.Add(itmLV).Selected = true;

			        // The menu list has no separate save step; the model state is changed here and
			        // the host re-evaluates its commands for this form.
			        model.State	= App.Resources.Anchor.Two;
			        navigationHost.UpdateCommandStates(this);

			        // Fires the first sub-item of newPageButton as if it were clicked, and does
			        // nothing when that button has no sub-items.
			        if (newPageButton.SubItems.Count > 0)
                    { newPageButton.SubItems[0].RaiseClick(); }
			        // Warning text comes from ImageResources.strApplyMenuStyleWarning and is shown
			        // through the host after each successful add.
			        navigationHost.ShowWarning(ImageResources.strApplyMenuStyleWarning
																	, true
																	, 0
																	, String.Empty
																	, null);
		        }
            }
            catch (Exception ex) { ErrorReporter.ReportActionError(ex
                                                                   , this
                                                                   , sender
                                                                   , e
                                                                   , a_menu
                                                                   , itmLV);
                                   throw; }
        }

		//----------------------------------------------------------------
		private void DeleteMenuItem(object sender, EventArgs e)
		{
            BaseRecord	a_menu	= null;
            try
            {
                // Runs only with exactly one selected row, so with no selection or a multiple
                // selection the button does nothing.
                if (menuList.SelectedItems.Count == 1)
			    {
				    //confirm deletion
                    if (TaskDialog.MessageBox(MdiParent
                                             , Application.ProductName
                                             , String.Format(ImageResources.strDeleteNavMenu
                                                            , menuList.SelectedItems[0].Text)
                                             , String.Empty
                                             , eTaskDialogButtons.YesNo
                                             , eSysIcons.Question) == DialogResult.Yes)
				    {
					    // Record is read before the row is removed, because removing the row also
					    // drops it from SelectedItems.
					    a_menu	= menuList.SelectedItems[0].Tag as BaseRecord;

					    // Row and record are removed one after the other; the row goes first, then
					    // the record is removed from MenuEntries.
					    menuList.Items.Remove(menuList.SelectedItems[0]);
					    bool removed = model.MenuEntries.Remove(a_menu);
					    model.State	= App.Resources.Anchor.Two;
					    navigationHost.UpdateCommandStates(this);
				    }
			    }
            }
            catch (Exception ex) { ErrorReporter.ReportItemError(ex
                                                                 , this
                                                                 , sender
                                                                 , e
                                                                 , a_menu); 
                                   throw; }
		}

		//----------------------------------------------------------------
		private void UpdateSelection(object sender, EventArgs e)
		{
            try
            {
                // Any count other than one, including zero, clears selectedItem.
                if (menuList.SelectedItems.Count == 1)
                {
                    selectedItem = menuList.SelectedItems[0].Tag as BaseRecord;
                }
                else
                {
                    selectedItem = null;
                }

                //initialize tabs' content
                RefreshEditor();
            }
            catch (Exception ex) { ErrorReporter.ReportDialogError(ex
                                                                   , this
                                                                   , sender
                                                                   , e); 
                                   throw; }
		}

		//----------------------------------------------------------------
		private void ResizeMenuColumn(object sender, EventArgs e)
		{
            try
            {
                // The list has a single visible column, which is sized to the whole list width on
                // each resize.
                menuNameColumn.Width = menuList.Width;
            }
            catch (Exception ex) { ErrorReporter.ReportDialogError(ex
                                                                   , this
                                                                   , sender
                                                                   , e); 
                                   throw; }
		}

		//----------------------------------------------------------------
		private void RenameMenuItem(object sender, EventArgs e)
		{
            ListViewItem	itmLV = null;
            ListViewItem	itmLVName = null;
            try
            {
                // The whole rename is skipped while the flag is set.
                if (!suppressNameCheck)
			    {
				    //rename in list
				    if (nameTextBox.Text != String.Empty)
				    {
					    // Every row is checked, including the selected one; for rows "Main" and
					    // "Footer", typing "Footer" warns and returns without changing any label,
					    // and re-entering an entry's own current label warns the same way.
					    foreach (ListViewItem itmLVCheck in menuList.Items)
					    {
						    // Holds the last row examined, so the error report shows where the
						    // scan stopped.
						    itmLV = itmLVCheck;
						    if (itmLVCheck.Text == nameTextBox.Text)
						    {
							    DialogResult v = TaskDialog.MessageBox(navigationHost
														    , Application.ProductName
														    , ImageResources.strMenuNameAlreadyExists
														    , ImageResources.strMenuNameAlreadyExistsDescription
														    , eTaskDialogButtons.OK
														    , eSysIcons.Warning);

							    return;
						    }
					    }

					    // Label is written on the record first; the list row is then found and
					    // updated from it.
					    selectedItem.Label	= nameTextBox.Text;

					    // Update Name in List
					    foreach (ListViewItem itmLVCheck in menuList.Items)
					    {
						    itmLVName = itmLVCheck;
						    // Matches by reference on Tag, not by text, because the row text still
						    // holds the old label at this point.
						    if (itmLVCheck.Tag == selectedItem)
						    {
							    itmLVCheck.Text = selectedItem.Label;
							    break;
						    }
					    }

					    // Set website to dirty
                        model.State	= App.Resources.Anchor.Two;
					    navigationHost.UpdateCommandStates(this);
				    }
			    }
            }
            catch (Exception ex) { ErrorReporter.ReportActionError(ex
                                                                   , this
                                                                   , sender
                                                                   , e
                                                                   , itmLV
                                                                   , itmLVName); 
                                   throw; }
        }

		//----------------------------------------------------------------
		private void ResizeLinkColumns(object sender, EventArgs e)
		{
            try
            {
                // Path column takes the width left over; with a list of 500 and name and extra
                // columns of 150 and 100, it becomes 250.
                linkPathColumn.Width = linkList.Width - linkNameColumn.Width - linkExtraColumn.Width;
            }
            catch (Exception ex) { ErrorReporter.ReportDialogError(ex
                                                                   , this
                                                                   , sender
                                                                   , e); 
                                   throw; }
		}

		//----------------------------------------------------------------
		private void AddLink(object sender, EventArgs e)
		{
            ItemRecord a_style	= null;

            try
            {
                // New records start enabled here; AddLinkNoPrompt is the same flow with IsEnabled
                // set to false.
                a_style = new ItemRecord();
			    a_style.IsEnabled	= true;
			    // Passed by ref, so the dialog may return a different instance, and that returned
			    // instance is what gets added.
			    if (LinkDialog.EditLink(ref a_style, navigationHost))
			    {
				    // Added to the selected entry's Entries, so a menu entry must be selected
				    // before this runs.
				    selectedItem.Entries.Add(a_style);
				    // Description is corrected after the record is added; the list holds the same
				    // object, so it sees the corrected value.
				    a_style.Description = branolix.Common.Helper.CorrectSlashes(a_style.Description, true);
				    // PopulateList runs only after the record is in Entries and its Description
				    // has been corrected.
				    PopulateList();

				    // Set website to dirty
                    model.State	= App.Resources.Anchor.Two;
				    navigationHost.UpdateCommandStates(this);
			    }
            }
            catch (Exception ex) { ErrorReporter.ReportItemError(ex
                                                                 , this
                                                                 , sender
                                                                 , e
                                                                 , a_style); 
                                   throw; }
        }

		//----------------------------------------------------------------
		private void AddLinkNoPrompt(object sender, EventArgs e)
		{
            ItemRecord		a_style		= null;

            try
            {
                // Same steps as AddLink; the only difference is that the record starts with
                // IsEnabled set to false.
                a_style = new ItemRecord();
                a_style.IsEnabled = false;
                // If the dialog returns false, nothing is added and the model state is left
                // unchanged.
                if (LinkDialog.EditLink(ref a_style, navigationHost))
                {
                    // Needs selectedItem, so a menu entry must be selected first.
                    selectedItem.Entries.Add(a_style);
                    a_style.Description = branolix.Common.Helper.CorrectSlashes(a_style.Description, true);
                    PopulateList();

                    // Set website to dirty
                    model.State = App.Resources.Anchor.Two;
                    navigationHost.UpdateCommandStates(this);
                }
            }
            catch (Exception ex) { ErrorReporter.ReportItemError(ex
                                                                 , this
                                                                 , sender
                                                                 , e
                                                                 , a_style); 
                                   throw; }
        }

		//----------------------------------------------------------------
		private void EditLink(object sender, EventArgs e)
		{
            ItemRecord	a_style	= null;

            try
            {
                // Acts only when exactly one link row is selected.
                if (linkList.SelectedItems.Count == 1)
			    {
				    // The row's Tag is the record itself, so the dialog edits the record stored in
				    // Entries rather than a copy.
				    a_style	= linkList.SelectedItems[0].Tag as ItemRecord;
				    if (LinkDialog.EditLink(ref a_style, navigationHost))
				    {
					    // Entries is not touched here; only PopulateList is called after the
					    // dialog reports success.
					    PopulateList();

					    // Set website to dirty
                        model.State	= App.Resources.Anchor.Two;
					    navigationHost.UpdateCommandStates(this);
				    }
			    }
            }
            catch (Exception ex) { ErrorReporter.ReportItemError(ex
                                                                 , this
                                                                 , sender
                                                                 , e
                                                                 , a_style); 
                                   throw; }
        }

		//----------------------------------------------------------------
		private void DeleteLink(object sender, EventArgs e)
		{
            ItemRecord	a_style	= null;

            try
            {
                if (linkList.SelectedItems.Count == 1)
			    {
				    // The confirmation is owned by this form, while DeleteMenuItem uses MdiParent
				    // as owner.
				    if (TaskDialog.MessageBox(this
											, Application.ProductName
											, ImageResources.strDeleteMenuItem
											, String.Empty
											, eTaskDialogButtons.YesNo
											, eSysIcons.Question) == DialogResult.Yes)
				    {
					    // Record is read from the selected row's Tag before PopulateList runs
					    // below.
					    a_style	= linkList.SelectedItems[0].Tag as ItemRecord;

					    // Removes the record from the selected entry's Entries; PopulateList then
					    // runs whatever that call returns.
					    bool v = selectedItem.Entries.Remove(a_style);

					    PopulateList();

					    // Set website to dirty
                        model.State	= App.Resources.Anchor.Two;
					    navigationHost.UpdateCommandStates(this);
				    }
			    }
            }
            catch (Exception ex) { ErrorReporter.ReportItemError(ex
                                                                 , this
                                                                 , sender
                                                                 , e
                                                                 , a_style); 
                                   throw; }
        }
    }
}
