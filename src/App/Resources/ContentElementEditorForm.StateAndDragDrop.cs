#pragma warning disable 1591

namespace App.Resources
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using branolix.Webarchitect.Content;
	using branolix.Webarchitect.Properties;
	using DevComponents.AdvTree;
	using DevComponents.Editors;


	public partial class ContentElementEditorForm : EditorFormBase
	{
		#region Private methods

		// Returns a db object with all the settings of this file
		private ErrorReport ReadState()
		{
			ErrorReport ds = new ErrorReport();
			ds.ErrorCode = this.parentCombo.SelectedIndex;
			ds.Headline = this.templateCombo.Text;
			ds.Details = this.keyBox.Text;
			ds.Reporter = this.titleBox.Text;
			if (this.layoutCombo.SelectedItem != null)
				ds.ContactInfo = (this.layoutCombo.SelectedItem as ComboItem).Text;
			else
				ds.ContactInfo = String.Empty;
			ds.Priority = this.orderInput.IsEmpty ? -1 : this.orderInput.Value;
			if (this.typeCombo.SelectedItem != null)
			{
				if (this.typeCombo.SelectedItem == this.typeItemA)
					ds.Category = "daily";
				else if (this.typeCombo.SelectedItem == this.typeItemB)
					ds.Category = "always";
				else
					ds.Category = String.Empty;
			}
			else
				ds.Category = String.Empty;
			ds.OccurredAt = this.dateInput.Value;
			ds.Environment = this.fileNameBox.Text;
			ds.HostName = this.hostBox.Text;
			ds.UserAccount = this.pathBox.Text;
			ds.ModuleName = this.aliasBox.Text;
			ds.ComponentName = this.urlBox.Text;

			if (this.statusCombo.SelectedItem != null)
				ds.Notes = (this.statusCombo.SelectedItem as ComboItem).Text;
			else
				ds.Notes = String.Empty;

			ds.IncludeProductName = this.publishedCheck.Checked;

			return ds;
		}

		// Displays all the setting of the given db object of a file
		private void ApplyState(ErrorReport dbMetaData)
		{
			String entry;

			this.parentCombo.SelectedIndex = dbMetaData.ErrorCode;
			this.templateCombo.Text = dbMetaData.Headline;
			this.keyBox.Text = dbMetaData.Details;
			this.titleBox.Text = dbMetaData.Reporter;
			// FindItemIndex returns -1 for an unknown text, which clears the selection.
			this.layoutCombo.SelectedIndex = FindItemIndex(this.layoutCombo.Items, dbMetaData.ContactInfo);

			// A Priority of -1 or lower shows an empty input instead of a number.
			if (dbMetaData.Priority > -1)
				this.orderInput.Value = dbMetaData.Priority;
			else
				this.orderInput.IsEmpty = true;

			// Any category other than "daily" or "always", including an empty one, shows
			// modeItemA. ReadState stores a selection other than A or B as an empty string.
			if (dbMetaData.Category == "daily")
				entry = this.typeItemA.Text;
			else if (dbMetaData.Category == "always")
				entry = this.typeItemB.Text;
			else
				entry = this.modeItemA.Text;

			this.typeCombo.SelectedIndex = FindItemIndex(this.typeCombo.Items, entry);
			this.dateInput.Value = dbMetaData.OccurredAt;
			this.fileNameBox.Text = dbMetaData.Environment;
			this.hostBox.Text = dbMetaData.HostName;
			this.pathBox.Text = dbMetaData.UserAccount;
			this.aliasBox.Text = dbMetaData.ModuleName;
			this.urlBox.Text = dbMetaData.ComponentName;
			this.statusCombo.SelectedIndex = FindItemIndex(this.statusCombo.Items, dbMetaData.Notes);

			this.publishedCheck.Checked = dbMetaData.IncludeProductName;
		}

		// Returns an integer of the index of the entry in the given "items" object
		private int FindItemIndex(ComboBox.ObjectCollection items, String entry)
		{
			for (int i = 0; i < items.Count; ++i)
			{
				// Every item must be a ComboItem, or the cast yields null and reading Text throws.
				String itemText = (items[i] as ComboItem).Text;

				if (entry == itemText)
					return i;
			}

			return -1;
		}

		// Returns the root node of the tree view
		private DevComponents.AdvTree.Node FindHomeNode()
		{
			// Only top-level nodes are searched. Null is returned when no node has the "root" key.
			foreach (DevComponents.AdvTree.Node node in this.contentTree.Nodes)
			{
				if (node.DataKeyString == "root")
				{
					return node;
				}
			}
			return null;
		}

		#endregion

		#region Event handling

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F5)
			{
				// If the dock panel is not visible then show it
				if (!((MainForm) this.ParentForm).DockContainer02.Visible)
				{
					((MainForm) this.ParentForm).SetDockPanelVisible(((MainForm) this.ParentForm).DockContainer02, true);
					((MainForm) this.ParentForm).AutoNavigateItem.Checked = true;
				}
				((MainForm) this.ParentForm).DockPanels.ShowPreview(this);

				// Returning true consumes F5 so the base handler never sees it.
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		// Occurs when the form is closing
		private void HandleFormClosing(Object sender, FormClosingEventArgs e)
		{
			// Prompting and validation only happen when the form is in Direction.Two, which every
			// change handler here sets; in any other mode the close goes ahead without asking.
			if (this.CurrentMode == Direction.Two)
			{
				this.Focus();

				// Visibility.One means an earlier "save all" answer applies, so the page is
				// validated without a prompt. If validation fails, the close is cancelled and the
				// mode drops back to Zero so later forms ask again.
				if (((MainForm) this.ParentForm).ViewMode == Visibility.One)
				{
					if (!IsPageValid())
					{
						e.Cancel = true;
						((MainForm) this.ParentForm).ViewMode = Visibility.Zero;
					}
				}
				else if (((MainForm) this.ParentForm).ViewMode == Visibility.Zero)
				{
					String strCommands = ImageResources.strSaveChangesCommands;

					// "Save all" is offered only when several instances are open and this close is
					// part of a batch, either a template being applied or a close not started by
					// the user.
					if (((MainForm) this.ParentForm).InstanceCount > 1)
					{
						if (((MainForm) this.ParentForm).IsApplyingTemplate || e.CloseReason != CloseReason.UserClosing)
						{
							strCommands += ImageResources.strSaveAllChangesCommands;
						}
					}

					String strChanges = String.Format(ImageResources.strChangesWillGetLost, this.strFileName);
					int iResult = branolix.Common.Gui.TaskDialog.ShowCommandBox(this.MdiParent, this.ProductName, ImageResources.strSaveChanges, strChanges, strCommands, true);

					switch (iResult)
					{
						case 0: // save
							if (!IsPageValid())
							{
								e.Cancel = true;
								((MainForm) this.ParentForm).IsApplyingTemplate = false;
							}
							break;
						case 1: // don't save
							break;
						case 2: // save all
							if (!IsPageValid())
							{
								e.Cancel = true;
							}
							else
							{
								((MainForm) this.ParentForm).ViewMode = Visibility.One;
							}
							break;
						case 3: // cancel
							((MainForm) this.ParentForm).ViewMode = Visibility.Two;
							break;
						// Escape or the dialog's Cancel button aborts the close and stops a
						// pending template application.
						case -1: // User pressed <Esc> key or Cancel button instead of command link
							e.Cancel=true;
							((MainForm) this.ParentForm).IsApplyingTemplate = false;
							break;
					}
				}
			}
		}

		// Loads the default meta data and displays it
		private void LoadDefaultState(Object sender, EventArgs e)
		{
			ErrorReport ds = new ErrorReport();
			// The defaults are held as XML text written by ToDetailedText in SaveDefaultState.
			ds.LoadFromXml(Settings.Default.DefaultMetaDataSet);
			ApplyState(ds);
		}

		// Stores the displayed meta data as default meta data
		private void SaveDefaultState(Object sender, EventArgs e)
		{
			ErrorReport ds = ReadState();
			Settings.Default.DefaultMetaDataSet = ds.ToDetailedText();
		}

		// Occurs when a setting changes
		private void HandleStateReset(Object sender, EventArgs e)
		{
			// The isLoading check keeps ApplyState and initial loading from marking the page as
			// changed.
			if (!this.isLoading)
			{
				this.CurrentMode = Direction.Two;
			}
		}

		// Occurs when the checked state of the check box changes
		private void HandleCheckedChanged(Object sender, EventArgs e)
		{
			if (!this.isLoading)
			{
				if (this.firstCheckBox.Checked)
				{
					// Only one page among the siblings may keep HasChanges set, so all sibling
					// flags are cleared first. This page's flag is set afterwards, so the loop
					// cannot clear it.
					foreach (DevComponents.AdvTree.Node node in this.contentNode.Parent.Nodes)
					{
						if (node.DataKey is WebPage)
						{
							(node.DataKey as WebPage).HasChanges = false;
						}
					}
					this.page.HasChanges = true;
				}
				else
				{
					this.page.HasChanges = false;
				}
				((MainForm) this.MdiParent).CurrentDocument.State = App.Resources.Anchor.Two;
				this.CurrentMode = Direction.Two;
			}
		}

		// Occurs when the file of the page gets renamed
		private void HandleFileSelected(Object sender, EventArgs e)
		{
			if (((MainForm) this.MdiParent).RenameNode(this.contentNode, false))
			{
				this.fileNameTextBox.Text = System.IO.Path.GetFileNameWithoutExtension(this.page.Label);
				// The renamed page's path is worked out as LoadNode does it, so pages in folders keep theirs.
				this.pagePath = System.IO.Path.Combine(((MainForm) this.MdiParent).CurrentDocument.ProjectDirectory, ((MainForm) this.MdiParent).CurrentDocument.GetNodePath(this.contentNode));
			}
		}

		// Occurs when the name changes
		private void HandleNameChanged(Object sender, EventArgs e)
		{
			if (!this.isLoading)
			{
				this.page.Title = this.filterBox.Text;
				this.contentNode.Text = this.page.Title;
				this.titlePanel.Text = ImageResources.strPage + StringTable.ReadString(8698) + this.page.Title;
				((MainForm) this.MdiParent).CurrentDocument.State = App.Resources.Anchor.Two;
				this.CurrentMode = Direction.Two;
			}
		}

		// Occurs when the copyright changes
		private void HandleTitleChanged(Object sender, EventArgs e)
		{
			if (!this.isLoading)
			{
				this.CurrentMode = Direction.Two;
				this.page.Copyright = this.groupComboBox.Text;
				RebuildTree(false);
			}
		}

		// Occurs when drag and drop begins
		private void ValidateDrag(Object sender, TreeDragDropEventArgs e)
		{
			// Resource nodes and the root node can't be moved. A drop with no parent is rejected,
			// and a nested node may not be moved to the top level.
			if ((e.Node.DataKey is PageResources) || e.Node.DataKeyString == "root" || e.NewParentNode == null
			    || (e.Node.Level != 0 && e.NewParentNode.Level <= 0))
			{
				e.Cancel = true;
			}
		}

		// Occurs when drag and drop has finished
		private void HandleDragDrop(Object sender, TreeDragDropEventArgs e)
		{
			ContentElement ce = e.Node.DataKey as ContentElement;
			String strContainer = String.Empty;

			try
			{
				// Any exception here leaves the container empty, including a parent whose DataKey
				// is not a ResourceEntry.
				strContainer = (e.NewParentNode.DataKey as ResourceEntry).Path;
			}
			catch
			{ }

			// Save new container
			if (strContainer != ce.Container)
			{
				ce.Container = strContainer;
			}

			// Change sort index and insert element on position of target element
			int i = -1;
			// The element list is reordered only when the target parent has children; otherwise
			// only the container changes.
			if (e.NewParentNode.Nodes.Count > 0)
			{
				Boolean blnWorkSucceed = this.page.Elements.Remove(ce);
				if (e.Node.Index == 0) // if the new position is on 0 then insert on position of the parented nodes first child
				{
					i = Math.Max(FindFirstIndexOf(strContainer), 0);
				}
				else
				{
					DevComponents.AdvTree.Node nd = e.Node.Parent.Nodes[e.Node.Index - 1];
					i = IndexOfElement(nd.DataKey as ContentElement) + 1; // add one more so that it is inserted after node  
				}
				// Insert into list
				this.page.Elements.Insert(i, ce);
			}

			this.CurrentMode = Direction.Two;

			// Rebuild tree
			RebuildTree(false);
		}

		#endregion
	}
}

#pragma warning restore 1591
