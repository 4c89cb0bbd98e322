/*
 * Builds a selector string from a modal dialog and writes it into a source editor at the caret.
 * The static ShowSelectorDialog creates the form and sets up one tab per DialogOption: its image,
 * prompt, list contents and focused control. It then shows the form, and on OK calls
 * JoinSelectorValues to merge one list's items into a single string. It replaces the editor's
 * selection with that string after indenting it. The form is disposed in a finally block on every
 * path, and the move helpers reorder the selected items of a list in place.
 */
#region Using directives

using System;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using System.Drawing;
using ActiproSoftware.SyntaxEditor;
using branolix.Common.Gui;

#endregion

namespace App.Resources
{
	/// <summary>
	/// Dialog for inputting new selector information.
	/// </summary>
	public partial class ListEditorForm : OfficeForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Designer-created controls. ShowSelectorDialog fills some of them according to the
		/// selector type, and JoinSelectorValues reads one name box and one list per type.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ReflectionImage selectorImage;
		private DevComponents.DotNetBar.LabelX headerLabel;
		private DevComponents.DotNetBar.LabelX promptLabel;
		private PanelEx bottomPanel;
		private ButtonX okButton;
		private ButtonX cancelButton;
		private branolix.Common.Gui.TabbedPanel.TabbedPanel tabbedPanel;
		private branolix.Common.Gui.TabbedPanelTab elementTab;
		private branolix.Common.Gui.TabbedPanelTab idTab;
		private branolix.Common.Gui.TabbedPanelTab classTab;
		private branolix.Common.Gui.TabbedPanelTab complexTab;
		private DevComponents.DotNetBar.Controls.TextBoxX elementNameBox;
		private DevComponents.DotNetBar.Controls.CheckBoxX singleLineCheck;
		private DevComponents.DotNetBar.Controls.CheckBoxX optionCheck;
		private DevComponents.DotNetBar.Controls.CheckBoxX caseSensitiveCheck;
		private DevComponents.DotNetBar.LabelX elementLabel;
		private DevComponents.DotNetBar.LabelX idLabel;
		private DevComponents.DotNetBar.ButtonX addElementButton;
		private DevComponents.DotNetBar.ButtonX removeElementButton;
		private DevComponents.DotNetBar.ButtonX moveUpButton;
		private DevComponents.DotNetBar.ButtonX moveDownButton;
		private System.Windows.Forms.ListBox elementList;
		private System.Windows.Forms.ListBox elementValues;
		private System.Windows.Forms.Panel elementPanel;
		private System.Windows.Forms.Panel idPanel;
		private DevComponents.DotNetBar.LabelX classLabel;
		private System.Windows.Forms.Panel classPanel;
		private System.Windows.Forms.ListBox idList;
		private System.Windows.Forms.Panel complexPanel;
		private System.Windows.Forms.ListBox idValues;
		private DevComponents.DotNetBar.ButtonX addIdButton;
		private DevComponents.DotNetBar.ButtonX removeIdButton;
		private DevComponents.DotNetBar.ButtonX moveUpIdButton;
		private DevComponents.DotNetBar.ButtonX moveDownIdButton;
		private DevComponents.DotNetBar.LabelX idPrefixLabel;
		private DevComponents.DotNetBar.LabelX idNameLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX idNameBox;
		private DevComponents.DotNetBar.LabelX classNameLabel;
		private System.Windows.Forms.Panel classPanelHost;
		private System.Windows.Forms.ListBox classList;
		private System.Windows.Forms.Panel classOptionsPanel;
		private System.Windows.Forms.ListBox classValues;
		private DevComponents.DotNetBar.ButtonX addClassButton;
		private DevComponents.DotNetBar.ButtonX removeClassButton;
		private DevComponents.DotNetBar.ButtonX moveUpClassButton;
		private DevComponents.DotNetBar.ButtonX moveDownClassButton;
		private DevComponents.DotNetBar.LabelX classPrefixLabel;
		private DevComponents.DotNetBar.LabelX classHintLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX classNameBox;
		private System.Windows.Forms.Panel complexOptionsPanel;
		private System.Windows.Forms.ListBox complexValues;
		private DevComponents.DotNetBar.ButtonX addComplexButton;
		private DevComponents.DotNetBar.ButtonX removeComplexButton;
		private DevComponents.DotNetBar.ButtonX moveUpComplexButton;
		private DevComponents.DotNetBar.LabelX complexPrefixLabel;
		private DevComponents.DotNetBar.LabelX complexNameLabel;
		private DevComponents.DotNetBar.Controls.TextBoxX complexNameBox;
		private DevComponents.DotNetBar.SuperTooltip superTooltip;
		private DevComponents.DotNetBar.LabelX complexHintLabel;
		private System.Windows.Forms.Panel complexItemsPanel;
		private System.Windows.Forms.ListBox complexList;
		private System.Windows.Forms.ListBox complexOptions;
		private DevComponents.DotNetBar.ButtonX applyButton;
		private ButtonItem editMenuItem;
		private ButtonItem elementMenuItem;
		private ButtonItem idMenuItem;
		private ButtonItem classMenuItem;
		/// <summary>
		/// Holds the menu items made from complex-selector arguments that begin with "::". It is
		/// disabled when none were added.
		/// </summary>
		private ButtonX elementMenuButton;
		/// <summary>
		/// Holds the menu items made from complex-selector arguments that begin with a single ":".
		/// It is disabled when none were added.
		/// </summary>
		private ButtonX secondaryMenuButton;
		private ButtonX clearButton;
		private ButtonX browseButton;
		private ButtonItem alphaMenuItem;
		private ButtonItem betaMenuItem;
		private ButtonItem gammaMenuItem;
		private ButtonItem deltaMenuItem;
		private ButtonItem epsilonMenuItem;
		private ItemContainer menuContainerA;
		private ItemContainer menuContainerB;
		private ItemContainer menuContainerC;
		private ButtonItem menuItemF;
		private ButtonItem menuItemG;
		private ButtonItem menuItemH;
		private ButtonItem menuItemI;
		private ButtonItem menuItemJ;
		private ButtonItem menuItemK;
		private ButtonItem menuItemL;
		private ItemContainer menuContainerD;
		private ButtonItem menuItemM;
		private ButtonItem menuItemN;
		private ButtonItem menuItemO;
		private ButtonItem menuItemP;
		private ButtonItem menuItemQ;
		private ButtonItem menuItemR;
		private ButtonItem menuItemS;
		private ItemContainer menuContainerE;
		private ButtonItem menuItemT;
		private ButtonItem menuItemU;
		private ButtonItem menuItemV;
		private ButtonItem menuItemW;
		private ButtonItem menuItemX;
		private ButtonItem menuItemY;
		private ButtonItem menuItemZ;
		private ButtonItem menuItemAa;
		private ButtonItem menuItemAb;
		private ButtonItem menuItemAc;
		private ButtonItem menuItemAd;
		private ButtonItem menuItemAe;
		private ButtonItem menuItemAf;

		/// <summary>
		/// Default constructor for ListEditorForm.
		/// </summary>
		public ListEditorForm()
		{
			// Creates every control field, so it must run before ShowSelectorDialog or any other
			// code touches those fields.
			InitializeComponent();
			FormFont.SetGuiFont(this);
		}

		/// <summary>
		/// Show dialog for inputting new selector.
		/// </summary>
		/// <param name="selectorType">Type of selector e.g., ID, class, etc.</param>
		/// <param name="_mainEditor">IDE editor instance to be modified.</param>
		/// <param name="selectorByArgs">Initial selector information.</param>
		public static bool ShowSelectorDialog(DialogOption selectorType, SourceEditorForm _mainEditor, string[] selectorByArgs)
		{
			// A new form is built for each call and is disposed in the finally block below, so no
			// state carries over between calls.
			ListEditorForm frm = new ListEditorForm();
			// Stays empty unless the caret is moved past a following "selector" token; in that
			// case it becomes a line break that is placed before the inserted values.
			String strSelector = String.Empty;

			try
			{
				// A DialogOption with no case here leaves the form unconfigured.
				// JoinSelectorValues then returns an empty string for it, so the method returns
				// false even after OK.
				switch ( selectorType )
				{
					case DialogOption.Element:
						frm.selectorImage.Image = ImageResources.selector_elem;
						frm.promptLabel.Text = ImageResources.strNewElementSelector;
						frm.tabbedPanel.SelectedTab = frm.elementTab;

						// The element list is reloaded from Lib\html_elements.txt under the
						// application directory. A read failure propagates to the caller, and the
						// form is still disposed.
						frm.LoadListFromFile(frm.elementList, System.IO.Path.Combine(MainForm.ApplicationDirectory, @"Lib\html_elements.txt"));
						frm.ActiveControl = frm.elementNameBox;
						break;

					case DialogOption.Id:
						frm.selectorImage.Image = ImageResources.selector_id;
						frm.promptLabel.Text = ImageResources.strNewIDSelector;
						frm.tabbedPanel.SelectedTab = frm.idTab;
						// The case option is hidden only for the ID and class tabs.
						frm.caseSensitiveCheck.Visible = false;

						frm.idValues.Items.AddRange(selectorByArgs);
						frm.ActiveControl = frm.idNameBox;
						break;

					case DialogOption.Class:
						frm.selectorImage.Image = ImageResources.selector_class;
						frm.promptLabel.Text = ImageResources.strNewClassSelector;
						frm.tabbedPanel.SelectedTab = frm.classTab;
						frm.caseSensitiveCheck.Visible = false;

						frm.classValues.Items.AddRange(selectorByArgs);
						// The class tab's list starts empty, so on OK JoinSelectorValues finds no
						// items there unless some were added while the dialog was open.
						frm.classList.Items.Clear();
						frm.ActiveControl = frm.classNameBox;
						break;
				
					case DialogOption.Complex:
						frm.selectorImage.Image = ImageResources.selector_complex;
						frm.promptLabel.Text = ImageResources.strNewSelector;
						frm.tabbedPanel.SelectedTab = frm.complexTab;

						// Every argument becomes a menu item that appends its text to
						// complexNameBox. "::" is tested before ":" because any "::" string also
						// starts with ":". For example, "::before" goes to elementMenuButton and
						// ":hover" goes to secondaryMenuButton. An argument with neither prefix
						// gets a ButtonItem that is never added to a menu.
						foreach (string it in selectorByArgs)
						{
							string strSegmentSelector = it;
							ButtonItem btnItem = new ButtonItem();
							btnItem.Text = strSegmentSelector;
							btnItem.Click += new EventHandler(frm.AppendItemText);
							if (strSegmentSelector.StartsWith("::"))
								frm.elementMenuButton.SubItems.Add(btnItem);
							else if (strSegmentSelector.StartsWith(":"))
								frm.secondaryMenuButton.SubItems.Add(btnItem);
						}
						// A menu button is enabled only when at least one argument was routed to
						// it.
						frm.elementMenuButton.Enabled = (frm.elementMenuButton.SubItems.Count > 0);
						frm.secondaryMenuButton.Enabled = (frm.secondaryMenuButton.SubItems.Count > 0);

						frm.LoadListFromFile(frm.complexList, System.IO.Path.Combine(MainForm.ApplicationDirectory, @"Lib\html_elements.txt"));
						frm.ActiveControl = frm.complexNameBox;
						break;
				}

				if(frm.ShowDialog() == DialogResult.OK)
				{
					string strValues = frm.JoinSelectorValues(selectorType);
					// An empty result means a warning was already shown, or the selector type is
					// not handled; nothing is inserted.
					if (strValues == string.Empty)
						return false;

					// Reads the token at the caret to decide whether the new text should go after
					// the next selector token.
					ActiproSoftware.SyntaxEditor.TextStream pos = _mainEditor.Editor.Document.GetTextStream(_mainEditor.Editor.Caret.Offset);

					// The move happens only when the token's language key matches one string-table
					// entry, its lexical state key differs from another, and a later "selector"
					// token is found. The caret then jumps to that token's end.
					if (pos.Token.Language.Key == StringTable.ReadString(11278))
						if (pos.Token.LexicalState.Key != StringTable.ReadString(11285))
							if (pos.GoToNextTokenWithKey("selector"))
							{
								_mainEditor.Editor.Caret.Offset = pos.Token.EndOffset;
								strSelector = "\r\n";
							}

					// The indentation width is measured before the text is replaced, because it is
					// needed for the caret adjustment below.
					int textCount = _mainEditor.GetLineIndentation().Length;
					// IndentLines receives the optional line-break prefix together with the joined
					// values.
					strSelector = _mainEditor.IndentLines(strSelector + strValues);
					bool bAction = _mainEditor.Editor.SelectedView.ReplaceSelectedText(ActiproSoftware.SyntaxEditor.DocumentModificationType.NotSet, strSelector);

					// Pulls the caret back by 2 plus the indentation width. For example, with a
					// 4-character indentation the caret moves 6 characters left.
					_mainEditor.Editor.Caret.Offset -= 2 + textCount;

					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Runs after both returns inside the try and after a rethrown exception, so the
				// form is always disposed.
				frm.Dispose();
			}
		}

		//--- Event Handlers ---//
		private void AppendItemText(object sender, EventArgs e)
		{
			try
			{
				// The text is appended rather than assigned, so successive clicks chain together.
				// For example, "a" followed by ":hover" gives "a:hover".
				complexNameBox.Text += (sender as ButtonItem).Text;
			}

			catch (Exception)
			{
				throw;
			}
		}

		//--- Methods ---//
		/// <summary>
		/// Grab selector information from dialog and creates a text string combining all the information.
		/// </summary>
		/// <param name="selectorType">Type of selector e.g., ID, class, etc.</param>
		/// <returns>Returns a string containing all the selector information from the dialog selected from the dialog box.</returns>
		private string JoinSelectorValues(DialogOption selectorType)
		{
			// Every non-default case assigns this, and the default case returns early, so it is
			// definitely assigned before use.
			ListBox ctrlBox;
			String strSelector = string.Empty;
			String strSelectorPart = string.Empty;

			try
			{
				strSelector = string.Empty;
				strSelectorPart = string.Empty;

				switch ( selectorType )
				{
					case DialogOption.Element:
						ctrlBox = elementValues;
						strSelectorPart = elementNameBox.Text;
						break;

					case DialogOption.Id:
						ctrlBox = idList;
						strSelectorPart = idNameBox.Text;
						break;

					case DialogOption.Class:
						ctrlBox = classList;
						strSelectorPart = classNameBox.Text;
						break;
				
					case DialogOption.Complex:
						ctrlBox = complexValues;
						strSelectorPart = complexNameBox.Text;
						break;
				
					default:
						return string.Empty;
				}

				// When the list is empty, the typed name is added to the list itself and then
				// joined. When the name is also empty, a warning is shown and an empty string is
				// returned.
				if(ctrlBox.Items.Count == 0)
				{
					if(strSelectorPart != string.Empty)
						ctrlBox.Items.Add(strSelectorPart);
					else
					{
						DialogResult dlgResult = MessageBox.Show(this, ImageResources.strNoSelectorsDefined, ImageResources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return string.Empty;
					}
				}

				// Comma-joined output. For example, items "h1" and "h2" build "h1,h2,", trimming
				// commas gives "h1,h2", and the added space is removed again by Trim. Commas at
				// the ends of the first or last item are trimmed as well.
				if(singleLineCheck.Checked)
				{
					// Each item is cast to string, which holds for every item added by the shown
					// code.
					foreach (string item in ctrlBox.Items)
						strSelector += (item + ",");

					strSelector = strSelector.Trim(",".ToCharArray());
					strSelector += " ";
					strSelector = strSelector.Trim();
				}
				else
				{
					// Space-joined output. For example, "h1" and "h2" build "h1 h2 ", and Trim
					// leaves "h1 h2".
					foreach (string item in ctrlBox.Items)
						strSelector += (item + " ");

					strSelector = strSelector.Trim();
				}

				return strSelector;
			}

			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Converts selector part into lowercase if specified.
		/// </summary>
		/// <param name="txtParam">Selector part.</param>
		/// <param name="isUpper">Conversion to upper or lower.</param>
		/// <returns>Returns converted selector string.</returns>
		private string ApplyCase(String txtParam, Boolean isUpper)
		{
			try
			{
				// Returns upper case only when the check box is checked and isUpper is true; every
				// other combination returns lower case. For example, checked with false gives
				// lower case, and unchecked with true gives lower case.
				if(caseSensitiveCheck.Checked)
				{
					if(isUpper)	return txtParam.ToUpper();
				}

				return txtParam.ToLower();
			}

			catch (Exception)
			{
				throw;
			}
		}

		private void LoadListFromFile(ListBox _lstBox, string _filePath)
		{
			System.IO.StreamReader srList = null;
			String strList = null;
			String[] arrayList = null;
			int i;

			try
			{
				// Clearing first means a reload replaces the list instead of adding to it.
				_lstBox.Items.Clear();

				srList = new System.IO.StreamReader(_filePath);
				strList = srList.ReadToEnd();
				srList.Close();

				// A single pass collapses pairs of blank lines, so "\r\n\r\n\r\n" still becomes
				// "\r\n\r\n" and leaves one empty entry. A trailing line break also adds a final
				// empty entry: "a\r\n" yields "a" and "".
				strList = strList.Replace("\r\n\r\n", "\r\n");
				// Only '\n' splits entries, so in a file with "\r\n" line ends each entry's
				// trailing '\r' is trimmed when it is added.
				arrayList = strList.Split("\n".ToCharArray());

				for (i = 0; i < arrayList.Length; i++)
					_lstBox.Items.Add(arrayList[i].TrimEnd('\r'));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Moves the selected items of a list one position up.
		/// </summary>
		/// <param name="_lstBox">List whose selected items are moved.</param>
		private void MoveSelectedUp(ListBox _lstBox)
		{
			ListBox.SelectedIndexCollection selIndices = null;
			int i;
			object item = null;

			try
			{
				// Nothing happens when no item is selected.
				if (_lstBox.SelectedItems.Count > 0)
				{
					// Suppresses repainting while items are removed and reinserted; EndUpdate
					// below redraws the list once.
					_lstBox.BeginUpdate();
					// RemoveAt drops the moved item's selection, and SetSelected restores it at
					// the new index, so later checks see the updated selection.
					selIndices = _lstBox.SelectedIndices;

					for (i = 0; i <= _lstBox.Items.Count - 1; i++)
					{
						// Scans from the top. An item moves only if it is selected, is not first,
						// and the item above it is not selected. For example, with {1,2} selected,
						// item 1 moves to 0 and then item 2 moves to 1. With {0,1} selected,
						// nothing moves because the block is already at the top.
						if (selIndices.Contains(i) && i > 0 && !selIndices.Contains(i - 1))
						{
							item = _lstBox.Items[i];
							_lstBox.Items.RemoveAt(i);
							_lstBox.Items.Insert(i - 1, item);
							_lstBox.SetSelected(i - 1, true);
						}
					}

					_lstBox.EndUpdate();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Moves the selected items of a list one position down.
		/// </summary>
		/// <param name="_lstBox">List whose selected items are moved.</param>
		private void MoveSelectedDown(ListBox _lstBox)
		{
			ListBox.SelectedIndexCollection selIndices = null;
			int i;
			object item = null;

			try
			{
				if (_lstBox.SelectedItems.Count > 0)
				{
					_lstBox.BeginUpdate();
					selIndices = _lstBox.SelectedIndices;

					// Scans from the bottom so that a moved item frees space for the selected item
					// above it. For example, in a list of four with {1,2} selected, item 2 moves
					// to 3 and then item 1 moves to 2. With {2,3} selected, nothing moves because
					// the block is already at the end.
					for (i = _lstBox.Items.Count - 1; i >= 0; i--)
					{
						if (selIndices.Contains(i))
						{
							if (i < _lstBox.Items.Count - 1 && !selIndices.Contains(i + 1))
							{
								item = _lstBox.Items[i];
								_lstBox.Items.RemoveAt(i);
								_lstBox.Items.Insert(i + 1, item);
								_lstBox.SetSelected(i + 1, true);
							}
						}
					}

					_lstBox.EndUpdate();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
