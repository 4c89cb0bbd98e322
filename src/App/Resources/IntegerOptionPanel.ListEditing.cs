/*
 * Keeps an editor panel in step with the currently selected item. RefreshEditor copies the item's
 * fields into tabs and text boxes, and PopulateList mirrors its Entries into the list view. The
 * change handlers write edits or reorderings back, then mark the model as changed. The
 * suppressNameCheck flag is raised while RefreshEditor fills the controls, so change handlers
 * fired by those writes neither copy values back nor mark the model. Reordering relies on list
 * rows matching the order of Entries, which PopulateList sets up.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace App.Resources
{
	public partial class IntegerOptionPanel : EditorFormBase
	{
		#region Event-Methoden
		/// <summary>
		/// Moves the single selected entry one place earlier, and only when exactly one row is
		/// selected and it is not the first. For example, selecting index 3 removes that entry from
		/// Entries, reinserts it at index 2, rebuilds the list and reselects row 2.
		/// </summary>
		private void MoveItemUp(object sender, EventArgs e)
		{
			if(linkList.SelectedItems.Count == 1)
			{
				if(linkList.SelectedIndices[0] > 0)
				{
					// The index is captured before PopulateList runs, because rebuilding clears
					// the list view and its selection.
					int intSelectedIndex = linkList.SelectedIndices[0];
					ItemRecord menuItem = linkList.Items[linkList.SelectedIndices[0]].Tag as ItemRecord;

					// Removing first leaves all positions below the index unchanged, so inserting
					// at index - 1 lands the entry exactly one place up.
					bool bolDeleted = selectedItem.Entries.Remove(menuItem);
					selectedItem.Entries.Insert(intSelectedIndex - 1, menuItem);

					// Rebuilding renumbers the rows to match the new order of Entries; the moved
					// row is then reselected at its new position.
					PopulateList();
					linkList.Items[intSelectedIndex - 1].Selected = true;

					// Marks the model as changed and lets the host re-evaluate which commands are
					// available.
					model.State = App.Resources.Anchor.Two;
					navigationHost.UpdateCommandStates(this);
				}
			}	
		}

		/// <summary>
		/// Mirror of MoveItemUp that excludes the last row. With 5 rows, index 2 is removed and
		/// reinserted at 3, while index 4 is rejected.
		/// </summary>
		private void MoveItemDown(object sender, EventArgs e)
		{
			if(linkList.SelectedItems.Count == 1)
			{
				if(linkList.SelectedIndices[0] < linkList.Items.Count - 1)
				{
					int intSelectedIndex = linkList.SelectedIndices[0];
					ItemRecord menuItem = linkList.Items[linkList.SelectedIndices[0]].Tag as ItemRecord;

					bool bolDeleted = selectedItem.Entries.Remove(menuItem);
					// After removing index i, inserting at i + 1 places the entry after the one
					// that used to follow it.
					selectedItem.Entries.Insert(intSelectedIndex + 1, menuItem);

					PopulateList();
					linkList.Items[intSelectedIndex + 1].Selected = true;

					model.State = App.Resources.Anchor.Two;
					navigationHost.UpdateCommandStates(this);
				}
			}	
		}

		/// <summary>
		/// Copies text box contents into the selected item unless a refresh is in progress. The
		/// ServerSettings branch is tested first and takes seven fields; a NamedRecord that is not
		/// a ServerSettings takes only Notes.
		/// </summary>
		private void SaveEditedItem(object sender, EventArgs e)
		{
			if(!suppressNameCheck)
			{
				if(selectedItem is ServerSettings)
				{
					(selectedItem as ServerSettings).Endpoint = sourceTextBox.Text;	
					(selectedItem as ServerSettings).Password = commentTextBox.Text;	
					(selectedItem as ServerSettings).Token = urlTextBox.Text;	
					(selectedItem as ServerSettings).ProxyHost = filterTextBox.Text;	
					(selectedItem as ServerSettings).Namespace = extraTextBox.Text;
					(selectedItem as ServerSettings).ApiKey = titleTextBox.Text;
					(selectedItem as ServerSettings).Region = descriptionTextBox.Text;
				}	
				else if(selectedItem is NamedRecord)
					(selectedItem as NamedRecord).Notes = detailsTextBox.Text;

				model.State = App.Resources.Anchor.Two;
				navigationHost.UpdateCommandStates(this);
			}	
		}

		/// <summary>
		/// Inserts the string held in the clicked button's Tag at the caret of the focused
		/// TextBoxX, replacing any selected text. It does nothing when focus is on another kind of
		/// control.
		/// </summary>
		private void PasteIntoTextBox(object sender, EventArgs e)
		{
			if(this.ActiveControl is DevComponents.DotNetBar.Controls.TextBoxX)
				(this.ActiveControl as DevComponents.DotNetBar.Controls.TextBoxX).SelectedText = (string)(sender as DevComponents.DotNetBar.ButtonItem).Tag;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Refreshes all UI elements to reflect the selected item.
		/// </summary>
		private void RefreshEditor()
		{
			// Set for the whole refresh so that change events fired by the writes below are
			// ignored by SaveEditedItem and OnNumericValueChanged; it is cleared at the end.
			suppressNameCheck = true;

			if(selectedItem != null)
			{
				nameTextBox.Enabled = true;
				mainTabs.Visible = true;
				nameTextBox.Text = selectedItem.Label;

				// choose an icon
				if(selectedItem is LocalSettings)
					iconPicture.Image = imageList.Images[2];
				else if(selectedItem is WindowSettings)
					iconPicture.Image = imageList.Images[3];
				else if(selectedItem is NamedRecord)
					iconPicture.Image = imageList.Images[4];

				// Each item type chooses its main tab and list content. LocalSettings and
				// WindowSettings also fill the seven connection text boxes.
				if(selectedItem is LocalSettings)
				{
					typeLabel.Text = ImageResources.strItemMenu;

					mainTabs.SelectedPanel = mainTabPanel;
					PopulateList();

					detailsTabs.SelectedPanel = detailsTabPanel;
					sourceTextBox.Text = (selectedItem as ServerSettings).Endpoint;
					filterTextBox.Text = (selectedItem as ServerSettings).ProxyHost;
					extraTextBox.Text = (selectedItem as ServerSettings).Namespace;
					commentTextBox.Text = (selectedItem as ServerSettings).Password;
					urlTextBox.Text = (selectedItem as ServerSettings).Token;
					titleTextBox.Text = (selectedItem as ServerSettings).ApiKey;
					descriptionTextBox.Text = (selectedItem as ServerSettings).Region;
				}
				else if(selectedItem is WindowSettings)
				{
					typeLabel.Text = ImageResources.strBreadcrumbMenu;

					// WindowSettings shows the numeric options, and the list view is emptied
					// because no entries are shown for this type.
					mainTabs.SelectedPanel = optionsPanel;
					heightInput.Value = (selectedItem as WindowSettings).Width;
					integerInput.Value = (selectedItem as WindowSettings).Height;

					linkList.Items.Clear();

					detailsTabs.SelectedPanel = detailsTabPanel;
					sourceTextBox.Text = (selectedItem as ServerSettings).Endpoint;
					filterTextBox.Text = (selectedItem as ServerSettings).ProxyHost;
					extraTextBox.Text = (selectedItem as ServerSettings).Namespace;
					commentTextBox.Text = (selectedItem as ServerSettings).Password;
					urlTextBox.Text = (selectedItem as ServerSettings).Token;
					titleTextBox.Text = (selectedItem as ServerSettings).ApiKey;
					descriptionTextBox.Text = (selectedItem as ServerSettings).Region;
				}
				else if(selectedItem is NamedRecord)
				{
					typeLabel.Text = ImageResources.strCustomMenu;

					mainTabs.SelectedPanel = mainTabPanel;
					PopulateList();

					// NamedRecord shows its notes panel instead of the seven connection fields.
					detailsTabs.SelectedPanel = detailsContentPanel;
					detailsTextBox.Text = (selectedItem as NamedRecord).Notes;
				}

				detailsPanel.Enabled = true;
				detailsPanel.Expanded = true;
			}
			else
			{
				// With no selection, the tabs are hidden, every field is emptied and the details
				// panel is collapsed and disabled.
				mainTabs.Visible = false;
				nameTextBox.Text = String.Empty;
				nameTextBox.Enabled = false;
				iconPicture.Image = null;

				typeLabel.Text = StringTable.ReadString(12807);
				detailsTextBox.Clear();
				sourceTextBox.Clear();
				filterTextBox.Clear();
				extraTextBox.Clear();
				commentTextBox.Clear();
				urlTextBox.Clear();
				titleTextBox.Clear();
				descriptionTextBox.Clear();

				detailsPanel.Expanded = false;
				detailsPanel.Enabled = false;
			}

			suppressNameCheck = false;
		}

		/// <summary>
		/// Rebuilds the list view from selectedItem.Entries. Each row shows its 1-based position,
		/// image 0 if enabled or 1 if disabled, the title, and the description with its extension
		/// stripped. The ItemRecord goes in Tag so the move handlers can find it, and an empty
		/// Entries leaves an empty list.
		/// </summary>
		private void PopulateList()
		{
			int intCtr;
			ItemRecord menuItem;
			ListViewItem lviSubmenuItem;

			linkList.Items.Clear();

			intCtr = 1;
			foreach(ItemRecord tempMenuItem in selectedItem.Entries)
			{
				menuItem = tempMenuItem;
				lviSubmenuItem = new ListViewItem();
				lviSubmenuItem.Text = intCtr.ToString();

				if(menuItem.IsEnabled)
					lviSubmenuItem.ImageIndex = 0;
				else
					lviSubmenuItem.ImageIndex = 1;

				lviSubmenuItem.Tag = menuItem;
				ListViewItem.ListViewSubItem subItem1 = lviSubmenuItem.SubItems.Add(menuItem.Title);
				ListViewItem.ListViewSubItem subItem2 = lviSubmenuItem.SubItems.Add(WebsiteProject.StripExtension(menuItem.Description));

				linkList.Items.Add(lviSubmenuItem);

				intCtr++;
			}
		}

		#endregion

		/// <summary>
		/// Fills fields from the resource in the clicked button's Tag. Fresh PageLinks and
		/// ScriptResource defaults are read whenever the tag is the other type. Only the focused
		/// box is filled; if none of the eight has focus, all eight are filled.
		/// </summary>
		private void OnMenuItemClick(object sender, EventArgs e)
		{
			ResourceBase availableMenuItem;
			PageLinks menuManual;
			ScriptResource menuBreadcrumb;

			availableMenuItem = (ResourceBase)(sender as DevComponents.DotNetBar.ButtonItem).Tag;
			menuManual = new PageLinks();
			menuBreadcrumb = new ScriptResource();

			if(availableMenuItem is PageLinks)
				menuManual = (availableMenuItem as PageLinks);
			else if(availableMenuItem is ScriptResource)
				menuBreadcrumb = (availableMenuItem as ScriptResource);

			if(sourceTextBox.Focused)
				sourceTextBox.Text = menuManual.Kind;
			else if(filterTextBox.Focused)
				filterTextBox.Text = menuManual.Image.Source;
			else if(extraTextBox.Focused)
				extraTextBox.Text = menuManual.Image.Target;
			else if(commentTextBox.Focused)
				commentTextBox.Text = menuManual.Stylesheet.Source;
			else if(urlTextBox.Focused)
				urlTextBox.Text = menuManual.Stylesheet.Target;
			else if(titleTextBox.Focused)
				titleTextBox.Text = menuManual.Script.Source;
			else if(descriptionTextBox.Focused)
				descriptionTextBox.Text = menuManual.Script.Target;
			else if(detailsTextBox.Focused)
				detailsTextBox.Text = menuBreadcrumb.Description;
			else
			{
				sourceTextBox.Text = menuManual.Kind;
				filterTextBox.Text = menuManual.Image.Source;
				extraTextBox.Text = menuManual.Image.Target;
				commentTextBox.Text = menuManual.Stylesheet.Source;
				urlTextBox.Text = menuManual.Stylesheet.Target;
				titleTextBox.Text = menuManual.Script.Source;
				descriptionTextBox.Text = menuManual.Script.Target;
				detailsTextBox.Text = menuBreadcrumb.Description;
			}
		}

		private void OnExpandedChanged(object sender, ExpandedChangeEventArgs e)
		{
			ResourceBase menuItem;
			ButtonItem item;

			// Runs only on expanding. It rebuilds the button's submenu from model.Layouts.Items,
			// adding an item when its title matches string 12810 while detailsTab is selected, or
			// 12819 while detailsTab2 is selected; && binds tighter than ||, so each title pairs
			// with its own tab.
			if(detailsPanel.Expanded)
			{
				// Clearing first stops repeated expands from adding duplicate subitems.
				newPageButton.SubItems.Clear();
				newPageButton.Pulse();

				foreach(ResourceBase tempMenuItem in model.Layouts.Items)
				{
					menuItem = tempMenuItem;
					item = new ButtonItem();
					item.Text = menuItem.Path;
					item.Tag = menuItem;
					item.Click += new EventHandler(OnMenuItemClick);
					
					if(menuItem.Title == StringTable.ReadString(12810) && detailsTabs.SelectedTab == detailsTab
					|| menuItem.Title == StringTable.ReadString(12819) && detailsTabs.SelectedTab == detailsTab2)
							newPageButton.SubItems.Add(item);
				}
			}	
		}

		private void ClearActiveControl(object sender, EventArgs e)
		{
			this.ActiveControl = null;
		}

		private void OnTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
			// The folder button is usable only while detailsTab is selected.
			newFolderButton.Enabled = detailsTabs.SelectedTab == detailsTab;
		}

		/// <summary>
		/// Writes the numeric input to Width when no refresh is in progress; an empty input leaves
		/// the item and the model state unchanged.
		/// </summary>
		private void OnNumericValueChanged(object sender, EventArgs e)
		{
			if(!suppressNameCheck)
			{
				if(!heightInput.IsEmpty)
				{
					(selectedItem as WindowSettings).Width = heightInput.Value;

					model.State = App.Resources.Anchor.Two;
					navigationHost.UpdateCommandStates(this);
				}
			}	
		}
	}
}
