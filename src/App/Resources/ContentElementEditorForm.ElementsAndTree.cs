/*
 * Keeps a page's content elements in one flat ordered list, page.Elements, and shows them as a
 * two-level tree: one top node per resource entry of the chosen group, plus a final node for
 * elements whose Container matches no entry. AddElement inserts a copy of the main form's current
 * element into the list and rebuilds the tree. ShowEditor swaps the option pane for the selected
 * element. PopulateForm loads a page from a file and fills the controls, the group list and the
 * tree, and ApplyInput writes them back and saves.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using branolix.Webarchitect.Content;

namespace App.Resources
{
	public partial class ContentElementEditorForm : EditorFormBase
	{
		/// <summary>
		/// Inserts a copy of the main form's current element next to the selection. If an element
		/// node is selected, its parent gives the container. If a top node is selected, that node
		/// is the container. With no selection, or under the unassigned node, the container is the
		/// unassigned key. Nothing is added when the main form has no current element.
		/// </summary>
		public void AddElement()
		{
			Node parentNode = null;
			string parent = string.Empty;
			int parentType = 0;
			ContentElement contentElement = null;
			int insertIndex = 0;

			if (contentTree.SelectedNode != null)
			{
				if (contentTree.SelectedNode.Parent != null)
				{
					parentNode = contentTree.SelectedNode.Parent;
					parentType = 1;
				}
				else
				{
					parentNode = contentTree.SelectedNode;
					parentType = 2;
				}

				// The unassigned node has no ResourceEntry as DataKey, so its path is read only
				// for real entries.
				if (parentNode.DataKeyString != StringTable.ReadString(16648))
				{
					parent = (parentNode.DataKey as ResourceEntry).Path;
				}
			}
			else
			{
				foreach (Node o in contentTree.Nodes)
				{
					if (o.DataKeyString == StringTable.ReadString(16648))
					{
						parentNode = o;
					}
				}
			}

			if (parent == string.Empty)
			{
				parent = StringTable.ReadString(16648);
			}

			if (((MainForm)this.MdiParent).currentElement == null)
			{
				return;
			}

			contentElement = new ContentElement();
			contentElement.Key = ((MainForm)this.MdiParent).currentElement.Key;
			contentElement.Name = ((MainForm)this.MdiParent).currentElement.Name;

			contentElement.Properties = CopyProperties(((MainForm)this.MdiParent).currentElement.Properties);

			contentElement.Container = parent;

			// The new element goes right after the selected element, or after the last one in the
			// chosen container. In every other case it goes at the front. Example: with containers
			// [A, B, A] and top node A selected, FindLastIndexOf gives 2 and the insert is at 3.
			// An empty container gives -1 and an insert at 0.
			if (parent != StringTable.ReadString(16648))
			{
				if (parentType == 2)
				{
					insertIndex = FindLastIndexOf(parent);
				}
				else
				{
					insertIndex = IndexOfElement(contentTree.SelectedNode.DataKey as ContentElement);
				}
			}
			else
			{
				insertIndex = -1;
			}

			page.Elements.Insert(insertIndex + 1, contentElement);

			RebuildTree(true);

			CurrentMode = Direction.Two;
		}

		/// <summary>
		/// Gives the new element its own dictionary, so later edits don't change the main form's
		/// current element.
		/// </summary>
		private Dictionary<string, string> CopyProperties(Dictionary<string, string> original)
		{
			Dictionary<string, string> returnDictionary = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> kvp in original)
			{
				returnDictionary.Add(kvp.Key, kvp.Value);
			}
			return returnDictionary;
		}

		/// <summary>
		/// Returns the last index whose Container equals parent, or -1 if none does. For [A, B, A]
		/// and A it returns 2.
		/// </summary>
		private int FindLastIndexOf(string parent)
		{
			int retVal = -1;

			for (int n = 0; n < page.Elements.Count; n++)
			{
				if (page.Elements[n].Container == parent)
				{
					retVal = n;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Find first element in given container
		/// </summary>
		/// <param name="parent">Key of parent element</param>
		/// <returns>Index of the first element in the container</returns>
		private int FindFirstIndexOf(string parent)
		{
			// Stays -1 when no element is in the container.
			int retVal = -1;

			for (int n = 0; n < page.Elements.Count; n++)
			{
				if (page.Elements[n].Container == parent)
				{
					retVal = n;
					break;
				}
			}

			return retVal;
		}

		private int FindNextIndexOf(string parent, int index)
		{
			// Returns index unchanged when no later element shares the container. For [A, B, A],
			// index 0 gives 2 and index 2 gives 2.
			int retVal = index;

			for (int n = index + 1; n < page.Elements.Count; n++)
			{
				if (page.Elements[n].Container == parent)
				{
					retVal = n;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Return previous element with same container
		/// </summary>
		/// <param name="parent">Container key</param>
		/// <param name="index">Index of current element </param>
		/// <returns>Index of the previous element with the same parent</returns>
		private int FindPreviousIndexOf(string parent, int index)
		{
			// An unchanged index means no earlier element shares the container.
			int retVal = index;

			// The search starts before index. With containers [A, B, A] and index 2 for A, it
			// returns 0.
			for (int n = index - 1; n >= 0; n--)
			{
				if (page.Elements[n].Container == parent)
				{
					retVal = n;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Return index of element in list
		/// </summary>
		private int IndexOfElement(ContentElement element)
		{
			// Returns the first position holding the element, or -1 if it is absent.
			int retVal = -1;

			for (int n = 0; n < page.Elements.Count; n++)
			{
				if (page.Elements[n] == element)
				{
					retVal = n;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Each combo item shows a group's FilePath and carries the PageResources in Tag, which
		/// RebuildTree and PopulateForm read back.
		/// </summary>
		private void LoadContentGroups()
		{
			groupComboBox.Items.Clear();

			foreach (PageResources resources in contentProvider.Layouts.Documents)
			{
				ComboBoxItem comboItem = new ComboBoxItem();
				comboItem.Text = resources.FilePath;
				comboItem.Tag = resources;
				int comboItemIndex = groupComboBox.Items.Add(comboItem);
			}
		}

		/// <summary>
		/// Recreates every node, so the selection is kept as positions: ind1 is the top-level index
		/// and ind2 the child index, or -1 for a top node.
		/// </summary>
		private void RebuildTree(bool keepSelection)
		{
			Node selectedNode = null;
			int ind1 = -1;
			int ind2 = -1;

			if (keepSelection)
			{
				selectedNode = contentTree.SelectedNode;
				ind1 = -1;
				ind2 = -1;
				if (selectedNode != null)
				{
					if (selectedNode.Level == 0)
					{
						ind1 = selectedNode.Index;
					}
					else
					{
						ind1 = selectedNode.Parent.Index;
						ind2 = selectedNode.Index;
					}
				}
			}

			contentTree.BeginUpdate();
			contentTree.Nodes.Clear();

			Node unassignedNode = new Node();
			unassignedNode.Text = ImageResources.strUnassignedContent;
			unassignedNode.DataKeyString = StringTable.ReadString(16648);
			unassignedNode.ImageIndex = 0;
			unassignedNode.Style = labelStyle;

			int indParent = contentTree.Nodes.Add(unassignedNode);

			if (groupComboBox.SelectedItem != null)
			{
				hintPictureBox.Hide();
				PageResources resources = ((groupComboBox.SelectedItem as ComboBoxItem).Tag as PageResources);
				foreach (ResourceEntry entry in resources.Entries)
				{
					Node node = new DevComponents.AdvTree.Node();
					node.Text = entry.Path;
					node.DataKey = entry;
					node.ImageIndex = 0;
					node.Style = itemStyle;

					// Inserting at Count - 1 keeps the unassigned node last while entries keep
					// their order. The first entry goes to 0, the next to 1, and so on.
					contentTree.Nodes.Insert(contentTree.Nodes.Count - 1, node);
				}
			}

			// Runs once while the page flag is set, then clears it. A default element is added
			// only if a group is chosen, no element already has its key, and the group has a
			// non-empty first local path.
			if (page.IsExpanded)
			{
				bool containerFound = false;
				ContentElement newContentElement = new ContentElement();
				newContentElement.Key = StringTable.ReadString(16669);
				newContentElement.Name = ImageResources.strDefaultMenu;

				if (groupComboBox.SelectedItem != null)
				{
					foreach (ContentElement contentElement in page.Elements)
					{
						if (contentElement.Key == StringTable.ReadString(16669))
						{
							containerFound = true;
							break;
						}
					}

					if (containerFound == false)
					{
						PageResources resources = ((groupComboBox.SelectedItem as ComboBoxItem).Tag as PageResources);
						newContentElement.Container = resources.FindFirstLocalPath();
						if (newContentElement.Container != string.Empty)
						{
							page.Elements.Add(newContentElement);
							CurrentMode = Direction.Two;
						}
					}
				}

				hintPictureBox.Show();
				balloonTip.CloseBalloon();
				balloonTip.ShowBalloon(hintPictureBox);
				page.IsExpanded = false;
			}

			foreach (ContentElement contentElement in page.Elements)
			{
				Node node = new Node();
				node.Text = contentElement.Name;
				node.ImageIndex = 1;
				node.Style = itemStyle;
				node.DataKey = contentElement;
				bool inserted = false;

				foreach (Node parentNode in contentTree.Nodes)
				{
					// Skipping the unassigned node avoids reading a ResourceEntry path it doesn't
					// have.
					if (parentNode.DataKeyString != StringTable.ReadString(16648))
					{
						if ((parentNode.DataKey as ResourceEntry).Path == contentElement.Container)
						{
							inserted = true;
							int ischildIndex = parentNode.Nodes.Add(node);
							break;
						}
					}
				}

				// An element whose Container matches no entry of the chosen group falls under the
				// unassigned node.
				if (inserted == false)
				{
					int isParentIndex = unassignedNode.Nodes.Add(node);
				}
			}

			contentTree.ExpandAll();

			// Selection comes back by position, not by node object, since the old nodes are gone.
			if (keepSelection && ind1 > -1)
			{
				selectedNode = contentTree.Nodes[ind1];
				if (ind2 > -1)
				{
					selectedNode = selectedNode.Nodes[ind2];
				}
				contentTree.SelectedNode = selectedNode;
			}
			contentTree.EndUpdate();

			// With nothing selected, the pane shows the empty state.
			if (contentTree.SelectedNode == null)
			{
				ShowEditor(null);
			}
		}

		/// <summary>
		/// Copies the controls into the page, saves it, and on success styles the page's node by
		/// visibility and switches to mode One. It returns the save result.
		/// </summary>
		private bool ApplyInput(string fileName)
		{
			bool returnValue = false;

			page.Description = commentBox.Text;
			page.IsVisible = cacheCheck.Checked;
			page.HasChanges = firstCheckBox.Checked;
			page.Keywords = linkBox.Text;
			page.Copyright = groupComboBox.Text;
			page.Markup = ReadState();

			returnValue = page.SaveToFile(fileName);
			if (returnValue == true)
			{
				if (page.IsVisible == true)
				{
					contentNode.Style = null;
				}
				else
				{
					contentNode.Style = ((MainForm)this.MdiParent).ElementStyle01;
				}

				CurrentMode = Direction.One;
			}

			return returnValue;
		}

		/// <summary>
		/// Show option pane for selected element
		/// </summary>
		private void ShowEditor(ContentElement element)
		{
			uint pauseDrawing = MainForm.SendMessage(bottomPanel.Handle, 11u, 0u, 0u);
			bottomPanel.Text = ImageResources.strNoContentElementSelected;
			ContentElementEditor editorOld = null;

			// Looks for the current editor in the panel. Each call adds at most one editor.
			foreach (Control control in bottomPanel.Controls)
			{
				if (control is ContentElementEditor)
				{
					editorOld = control as ContentElementEditor;
					elementEditor = null;
					break;
				}
			}

			if (element != null)
			{
				emptyLabel.Visible = false;
				elementEditor = contentProvider.CreateEditor(element);
				if (elementEditor is ContentInstaller)
				{
					(elementEditor as ContentInstaller).ElementName = Path.Combine(contentProvider.ProjectDirectory, Path.GetDirectoryName(contentProvider.GetNodePath(contentNode)));
				}
				// Editing in the pane reaches the form through OnEditorLeave.
				elementEditor.ValueChanged += new branolix.Webarchitect.Content.ValueChangedEventHandler(OnEditorLeave);
				elementEditor.Size = bottomPanel.Size;
				elementEditor.Dock = DockStyle.Fill;
				elementEditor.BackColor = backPanel.BackColor;
				backPanel.Text = string.Empty;

				elementEditor.LoadUiState();
				bottomPanel.Controls.Add(elementEditor);

				elementEditor.ShowGeneralProperties = false;
			}
			else
			{
				emptyLabel.Visible = true;
			}

			// The old editor is removed only after the new one is in the panel. It is unhooked
			// before disposal, and a new delegate to the same method is equal to the one added, so
			// -= detaches it.
			if (editorOld != null)
			{
				bottomPanel.Controls.Remove(editorOld);
				editorOld.ValueChanged -= new branolix.Webarchitect.Content.ValueChangedEventHandler(OnEditorLeave);
				editorOld.Dispose();
			}

			uint drawing = MainForm.SendMessage(bottomPanel.Handle, 11u, 1u, 0u);
			bottomPanel.Refresh();
		}

		/// <summary>
		/// On a failed load it returns false and leaves the controls untouched.
		/// </summary>
		private bool PopulateForm(string fileName)
		{
			bool retVal = page.LoadFromFile(fileName);
			if (retVal == true)
			{
				// isLoading is true only while the controls are being filled from the loaded page.
				isLoading = true;
				commentBox.Text = page.Description;
				linkBox.Text = page.Keywords;
				cacheCheck.Checked = page.IsVisible;
				firstCheckBox.Checked = page.HasChanges;
				fileNameTextBox.Text = Path.GetFileNameWithoutExtension(page.Label);
				filterBox.Text = page.Title;
				LoadContentGroups();
				groupComboBox.SelectedIndex = -1;

				for (int n = 0; n < groupComboBox.Items.Count; n++)
				{
					if (((groupComboBox.Items[n] as ComboBoxItem).Tag as PageResources).FilePath == page.Copyright)
					{
						groupComboBox.SelectedIndex = n;
						hintPictureBox.Hide();
						break;
					}
				}

				if (groupComboBox.SelectedIndex == -1)
				{
					if (groupComboBox.Items.Count >= 1)
					{
						groupComboBox.SelectedIndex = 0;
					}
					hintPictureBox.Show();
				}

				// The selection is not kept, since the old nodes belong to the previous content.
				// ApplyState restores the markup that ApplyInput saves through ReadState.
				RebuildTree(false);
				ApplyState(page.Markup);
				isLoading = false;
			}
			return retVal;
		}
	}
}
