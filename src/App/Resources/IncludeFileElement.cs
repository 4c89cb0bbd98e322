/*
 * A settings panel for a page element that edits an HTML include file and generates the bracketed
 * markers that place it in a page. LoadConfiguration fills the controls from ContentElement
 * properties and loads the file into both editors, and SaveConfiguration writes the properties
 * back and saves the file. The source editor and the WYSIWYG editor hold the same HTML, but they
 * are synced only on tab switches and before a save. The _contentModified flag links the UI events
 * to SaveConfiguration and decides whether the file is written. Generate and GeneratePrePage turn
 * the stored properties into marker strings.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using branolix.Webarchitect;
using branolix.Common.Gui;
using branolix.Webarchitect.Properties;
using ActiproSoftware.SyntaxEditor;
using branolix.Common;

namespace App.Resources
{
	public class IncludeFileElement : ContentInstaller
	{
		/// <summary>
		/// Set true only by TextBoxesTextChanged and cleared after load and save; SaveConfiguration
		/// writes the include file only while this is true.
		/// </summary>
		private bool _contentModified = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbIncludeFile;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.TextBox tbFilename;
		private System.Windows.Forms.Label lblHideEditors;
		private System.Windows.Forms.ListBox ListToHideEditors;
		private System.Windows.Forms.Label lblHideEditorsHint;
		private System.Windows.Forms.Button btnRemoveEditor;
		private System.Windows.Forms.Button btnAddEditor;
		private System.Windows.Forms.Button btnCheckUpdates;
		private System.Windows.Forms.Button btnChangeFilename;
		private System.Windows.Forms.PictureBox pbChmodWarning;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage TabPreview;
		private branolix.Common.Gui.WysiwygEditor.WysiwygEditor wbHtmlEditor;
		private System.Windows.Forms.TabPage TabSource;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor htbType;
		private System.Windows.Forms.Button btnEditContent;
		private System.Windows.Forms.GroupBox gbNotes;
		private System.Windows.Forms.Label lblNotes;

		public IncludeFileElement()
		{
			InitializeComponent();
		}
		
		#region inherited methods - do not change

		public override string Key()
		{
			return StringTable.ReadString(26023);
		}

		public override string ElementTypeName()
		{
			return ImageResources.strCeeSmartEditArea;
		}

		public override string Generate(bool xhtml)
		{
			string _hideEditors = string.Empty;
			string _hideEditorsList;
			string[] _hideEditorsSingle;
			int _counter;
			string _smartEditPath;
			string _smartEditName;

			_hideEditors = string.Empty;
			
			// The property holds names separated by spaces and/or commas. For example, "ed1, ed2"
			// splits with empty entries removed into ["ed1","ed2"], which the loop quotes to
			// "'ed1','ed2'" once the trailing comma is trimmed.
			_hideEditorsList = ContentElement.GetProperty(StringTable.ReadString(26042));
			_hideEditorsSingle = _hideEditorsList.Split(" ,".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

			for (_counter = 0; _counter < _hideEditorsSingle.Length; _counter++)
			{
				_hideEditors = _hideEditors + "'" + _hideEditorsSingle[_counter] + "',";
			}

			_hideEditors = _hideEditors.TrimEnd(",".ToCharArray());

			// The include path here is based on the directory of ElementName, not on ElementName
			// itself as in LoadConfiguration and SaveConfiguration.
			_smartEditPath = Path.Combine(Path.GetDirectoryName(ElementName), ContentElement.GetProperty(StringTable.ReadString(26060)));
			_smartEditName = "\\" + Element.SkinName + "\\" + Key() + @"\";
			_smartEditPath = Helper.CorrectSlashes(Element.GetRelativePath(_smartEditPath, _smartEditName + StringTable.ReadString(26085)), true);

			// The same skin/key folder string is used by GeneratePrePage, so both markers name the
			// same output location.
			_smartEditName = Element.GetRelativePath(_smartEditName, ElementName);

			return "[dcf ,SmartEditArea="
				+ _smartEditPath
				+ ",hiddenEditors=" + _hideEditors
				+ ",DynamicInclude=" + _smartEditName + "]";
		}

		public override string GeneratePrePage()
		{
			string _smartEditName = string.Empty;
		
			_smartEditName = "\\" + Element.SkinName + "\\" + Key() + @"\";

			_smartEditName = Element.GetRelativePath(_smartEditName, ElementName);

			return "[DCp ,SmartEditOutputPath=" + _smartEditName + "]";
		}

		public override void LoadConfiguration()
		{
			// Uses the same separator set as Generate, so the " ," joined list written by
			// SaveConfiguration reads back as the same entries.
			string[] _hideEditors = ContentElement.GetProperty(StringTable.ReadString(26042)).Split(" ,".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			ListToHideEditors.Items.Clear();
			ListToHideEditors.Items.AddRange(_hideEditors);

			htbType.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
			htbType.Tag = Phase.Two;
			MainForm.ApplyEditorLanguage(htbType, SupportedSyntaxLanguage.HTML);

			tbFilename.Text = ContentElement.GetProperty(StringTable.ReadString(26060));

			string filePath = Path.Combine(ElementName, tbFilename.Text);
			if (File.Exists(filePath))
			{
				// The file goes into the source editor first and is then copied into the WYSIWYG
				// editor, so both views start with identical HTML; if the file is missing, both
				// keep their current text.
				LineTerminator _terminator = htbType.Document.LoadFile(filePath);
				wbHtmlEditor.SetHTMLCode(htbType.Text);
			}
			// Cleared last so the freshly loaded state counts as unmodified.
			_contentModified = false;
		}

		public override void SaveConfiguration()
		{
			string _hideEditors = string.Empty;

			foreach (string _editor in ListToHideEditors.Items)
			{
				_hideEditors = _hideEditors + _editor + " ,";
			}

			// TrimEnd drops the final " ," separator. For example, ["a","b"] becomes "a ,b ," and
			// then "a ,b".
			_hideEditors = _hideEditors.TrimEnd(" ,".ToCharArray());

			ContentElement.UpdateProperty(StringTable.ReadString(26060), tbFilename.Text);
			ContentElement.UpdateProperty(StringTable.ReadString(26042), _hideEditors);

			if (tbFilename.Text != string.Empty && _contentModified)
			{
				// The source editor is refreshed only on tab switches, so edits made in the
				// preview tab must be copied over before saving from the source document.
				if (TabControl.SelectedTab == TabPreview)
				{
					htbType.Text = wbHtmlEditor.GetHTMLCode(true, false);
				}

				htbType.Document.SaveFile(Path.Combine(ElementName, tbFilename.Text), LineTerminator.Newline);
				bool _pageExists = Element.PageFileExists(Path.Combine(ElementName, tbFilename.Text));
				_contentModified = false;
			}
		}
		
		public override void Init()
		{
			bool _success = InstallPrerequisites(false);			
		}

		public override bool IsDynamic()
		{
			return true;
		}

		
		#endregion

		private void SettingChanged(object sender, EventArgs e)
		{
			SignalModified();
		}
		
		private void CheckUpdatesClick(object sender, EventArgs e)
		{
			if (InstallPrerequisites(true))
			{
				// The message appears only when InstallPrerequisites(true) returns true.
				DialogResult _result = MessageBox.Show(this, ImageResources.strPrerequisitesHaveBeenUpdated, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void ListToHideEditors_Add(object sender, EventArgs e)
		{
			string _filedata;
			List<string> _newvalues;
			bool _exists;
			int _counter;

			// The choices come from a ".pref" file named after the skin in the project directory.
			_filedata = Path.Combine(Element.ProjectDirectory, Element.SkinName) + ".pref";
			_newvalues = LoginListForm.SelectLogins(this, _filedata);

			// Each picked name is added only if no existing item equals it. A linear scan is used,
			// so duplicates among existing items are never created.
			foreach (string _file in _newvalues)
			{
				_exists = false;
				for (_counter = 0; _counter < ListToHideEditors.Items.Count; _counter++)
				{
					if ((string)ListToHideEditors.Items[_counter] == _file)
					{
						_exists = true;
						break;
					}
				}
				if (!_exists)
					ListToHideEditors.Items.Add(_file);
			}

			// Called even when the dialog added nothing.
			SignalModified();
		}

		private void ListToHideEditors_Del(object sender, EventArgs e)
		{
			int _counter;
			int _counter_inner;

			// Walking from the last index downward means each RemoveAt shifts only items that have
			// already been checked.
			for (_counter = ListToHideEditors.Items.Count - 1; _counter >= 0; _counter--)
			{
				for (_counter_inner = 0; _counter_inner < ListToHideEditors.SelectedIndices.Count; _counter_inner++)
				{
					if (_counter == ListToHideEditors.SelectedIndices[_counter_inner])
					{
						ListToHideEditors.Items.RemoveAt(_counter);
						break;
					}
				}
			}

			SignalModified();
		}


		private void Add_SmartEditFile(object sender, EventArgs e)
		{
			string _oldvalue;
			string _newvalue;

			_oldvalue = tbFilename.Text;
			_newvalue = tbFilename.Text;

			// An empty name is replaced by a default suggestion before the dialog opens.
			if (_newvalue == string.Empty)
				_newvalue = ImageResources.strNewIncludefileInc;

			bool _result = InputDialog.ShowDialog(ImageResources.strFileName, ImageResources.strIncludeFileName, ref _newvalue);

			if (_result)
			{
				if (_newvalue != string.Empty)
				{
					// The entered name is converted to a URL file name before it is compared with
					// the old one. An unchanged name does nothing.
					_newvalue = WebsiteProject.ToUrlFileName(_newvalue, false);

					if (_newvalue != _oldvalue)
					{
						// A name that already exists on disk is refused with a warning, and the
						// textbox keeps its old value.
						if (File.Exists(Path.Combine(ElementName, _newvalue)))
						{
							DialogResult _msgResult = MessageBox.Show(this, ImageResources.strPageAlreadyExists, ImageResources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							Element.RevealPath(Path.Combine(ElementName, _oldvalue));
							tbFilename.Text = _newvalue;
							
							SignalModified();
						}
					}
				}
			}
		}

		private void CHMODWarning(object sender, EventArgs e)
		{
			DialogResult _smartEditResult = MessageBox.Show(this, ImageResources.strChmodWarning, ImageResources.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}


		private void TabControl_Selected(object sender, TabControlEventArgs e)
		{
			// switch tab did happen.
			if (TabControl.SelectedTab == TabSource)
			{
				// Moving to source pulls HTML from the WYSIWYG editor, and moving to preview
				// pushes the source text back, so each tab shows the other tab's last edits.
				htbType.Text = wbHtmlEditor.GetHTMLCode(true, false);
			}
			else if (TabControl.SelectedTab == TabPreview)
			{
				wbHtmlEditor.SetHTMLCode(htbType.Text);
			}
		}


		private void DocumentTextChanged(object sender, DocumentModificationEventArgs e)
		{
			// Both editor change handlers call SignalModified only while _contentModified is
			// false, and neither handler sets the flag.
			if (!_contentModified)
				SignalModified();
		}


		private void HtmlEditor_TextChanged(object sender, EventArgs e)
		{
			if (!_contentModified)
				SignalModified();
		}

		private void TextBoxesTextChanged(object sender, EventArgs e)
		{
			// Wired to the edit-content button's Click, this is the only place that turns on the
			// file-write flag.
			_contentModified = true;
			SignalModified();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The tab switch drives editor syncing, both
		/// editors' text changes feed the modified signal, and the CHMOD icon shows its warning on
		/// click and on hover. The hide-editors list allows multiple selection for removal, and the
		/// filename box is read-only, so names change only through the rename dialog.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncludeFileElement));
			ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
			this.gbIncludeFile = new System.Windows.Forms.GroupBox();
			this.btnEditContent = new System.Windows.Forms.Button();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.TabPreview = new System.Windows.Forms.TabPage();
			this.wbHtmlEditor = new branolix.Common.Gui.WysiwygEditor.WysiwygEditor();
			this.TabSource = new System.Windows.Forms.TabPage();
			this.htbType = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.pbChmodWarning = new System.Windows.Forms.PictureBox();
			this.btnChangeFilename = new System.Windows.Forms.Button();
			this.btnRemoveEditor = new System.Windows.Forms.Button();
			this.btnAddEditor = new System.Windows.Forms.Button();
			this.lblHideEditors = new System.Windows.Forms.Label();
			this.ListToHideEditors = new System.Windows.Forms.ListBox();
			this.lblHideEditorsHint = new System.Windows.Forms.Label();
			this.lblFilename = new System.Windows.Forms.Label();
			this.tbFilename = new System.Windows.Forms.TextBox();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnCheckUpdates = new System.Windows.Forms.Button();
			this.gbNotes = new System.Windows.Forms.GroupBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.gbGeneral.SuspendLayout();
			this.gbIncludeFile.SuspendLayout();
			this.TabControl.SuspendLayout();
			this.TabPreview.SuspendLayout();
			this.TabSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbChmodWarning)).BeginInit();
			this.gbNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbGeneral
			// 
			this.gbGeneral.AccessibleDescription = null;
			this.gbGeneral.AccessibleName = null;
			resources.ApplyResources(this.gbGeneral, StringTable.ReadString(21612));
			this.gbGeneral.BackgroundImage = null;
			this.gbGeneral.Controls.Add(this.btnCheckUpdates);
			this.gbGeneral.Font = null;
			this.gbGeneral.Controls.SetChildIndex(this.tbType, 0);
			this.gbGeneral.Controls.SetChildIndex(this.lblType, 0);
			this.gbGeneral.Controls.SetChildIndex(this.cbWrapContent, 0);
			this.gbGeneral.Controls.SetChildIndex(this.lblName, 0);
			this.gbGeneral.Controls.SetChildIndex(this.tbWrapContent, 0);
			this.gbGeneral.Controls.SetChildIndex(this.tbName, 0);
			this.gbGeneral.Controls.SetChildIndex(this.btnCheckUpdates, 0);
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = null;
			this.lblName.AccessibleName = null;
			resources.ApplyResources(this.lblName, StringTable.ReadString(21631));
			this.lblName.Font = null;
			// 
			// lblType
			// 
			this.lblType.AccessibleDescription = null;
			this.lblType.AccessibleName = null;
			resources.ApplyResources(this.lblType, StringTable.ReadString(21646));
			this.lblType.Font = null;
			// 
			// tbName
			// 
			this.tbName.AccessibleDescription = null;
			this.tbName.AccessibleName = null;
			resources.ApplyResources(this.tbName, StringTable.ReadString(21661));
			this.tbName.BackgroundImage = null;
			this.tbName.Font = null;
			// 
			// tbType
			// 
			this.tbType.AccessibleDescription = null;
			this.tbType.AccessibleName = null;
			resources.ApplyResources(this.tbType, StringTable.ReadString(21674));
			this.tbType.BackgroundImage = null;
			this.tbType.Font = null;
			// 
			// cbWrapContent
			// 
			this.cbWrapContent.AccessibleDescription = null;
			this.cbWrapContent.AccessibleName = null;
			resources.ApplyResources(this.cbWrapContent, StringTable.ReadString(21687));
			this.cbWrapContent.BackgroundImage = null;
			this.cbWrapContent.Font = null;
			// 
			// tbWrapContent
			// 
			this.tbWrapContent.AccessibleDescription = null;
			this.tbWrapContent.AccessibleName = null;
			resources.ApplyResources(this.tbWrapContent, StringTable.ReadString(21714));
			this.tbWrapContent.BackgroundImage = null;
			this.tbWrapContent.Font = null;
			// 
			// gbIncludeFile
			// 
			this.gbIncludeFile.AccessibleDescription = null;
			this.gbIncludeFile.AccessibleName = null;
			resources.ApplyResources(this.gbIncludeFile, StringTable.ReadString(26265));
			this.gbIncludeFile.BackgroundImage = null;
			this.gbIncludeFile.Controls.Add(this.btnEditContent);
			this.gbIncludeFile.Controls.Add(this.TabControl);
			this.gbIncludeFile.Controls.Add(this.pbChmodWarning);
			this.gbIncludeFile.Controls.Add(this.btnChangeFilename);
			this.gbIncludeFile.Controls.Add(this.btnRemoveEditor);
			this.gbIncludeFile.Controls.Add(this.btnAddEditor);
			this.gbIncludeFile.Controls.Add(this.lblHideEditors);
			this.gbIncludeFile.Controls.Add(this.ListToHideEditors);
			this.gbIncludeFile.Controls.Add(this.lblHideEditorsHint);
			this.gbIncludeFile.Controls.Add(this.lblFilename);
			this.gbIncludeFile.Controls.Add(this.tbFilename);
			this.gbIncludeFile.Font = null;
			this.gbIncludeFile.Name = StringTable.ReadString(26265);
			this.gbIncludeFile.TabStop = false;
			// 
			// btnEditContent
			// 
			this.btnEditContent.AccessibleDescription = null;
			this.btnEditContent.AccessibleName = null;
			resources.ApplyResources(this.btnEditContent, StringTable.ReadString(26288));
			this.btnEditContent.BackgroundImage = null;
			this.btnEditContent.Font = null;
			this.btnEditContent.Name = StringTable.ReadString(26288);
			this.btnEditContent.UseVisualStyleBackColor = true;
			this.btnEditContent.Click += new System.EventHandler(this.TextBoxesTextChanged);
			// 
			// TabControl
			// 
			this.TabControl.AccessibleDescription = null;
			this.TabControl.AccessibleName = null;
			resources.ApplyResources(this.TabControl, StringTable.ReadString(26323));
			this.TabControl.BackgroundImage = null;
			this.TabControl.Controls.Add(this.TabPreview);
			this.TabControl.Controls.Add(this.TabSource);
			this.TabControl.Font = null;
			this.TabControl.Name = StringTable.ReadString(26323);
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
			// 
			// TabPreview
			// 
			this.TabPreview.AccessibleDescription = null;
			this.TabPreview.AccessibleName = null;
			resources.ApplyResources(this.TabPreview, StringTable.ReadString(26348));
			this.TabPreview.BackgroundImage = null;
			this.TabPreview.Controls.Add(this.wbHtmlEditor);
			this.TabPreview.Font = null;
			this.TabPreview.Name = StringTable.ReadString(26348);
			this.TabPreview.UseVisualStyleBackColor = true;
			// 
			// wbHtmlEditor
			// 
			this.wbHtmlEditor.AccessibleDescription = null;
			this.wbHtmlEditor.AccessibleName = null;
			resources.ApplyResources(this.wbHtmlEditor, StringTable.ReadString(26377));
			this.wbHtmlEditor.BackgroundImage = null;
			this.wbHtmlEditor.Font = null;
			this.wbHtmlEditor.Name = StringTable.ReadString(26377);
			this.wbHtmlEditor.ReadOnly = false;
			this.wbHtmlEditor.ShowToolbar = true;
			this.wbHtmlEditor.ShowToolbarClipboard = true;
			this.wbHtmlEditor.ShowToolbarImage = false;
			this.wbHtmlEditor.ShowToolbarLink = false;
			this.wbHtmlEditor.ShowToolbarTextFormat = true;
			this.wbHtmlEditor.TextChanged += new branolix.Common.Gui.WysiwygEditor.TextChangedEventHandler(this.HtmlEditor_TextChanged);
			// 
			// TabSource
			// 
			this.TabSource.AccessibleDescription = null;
			this.TabSource.AccessibleName = null;
			resources.ApplyResources(this.TabSource, StringTable.ReadString(26404));
			this.TabSource.BackgroundImage = null;
			this.TabSource.Controls.Add(this.htbType);
			this.TabSource.Font = null;
			this.TabSource.Name = StringTable.ReadString(26404);
			this.TabSource.UseVisualStyleBackColor = true;
			// 
			// htbType
			// 
			this.htbType.AccessibleDescription = null;
			this.htbType.AccessibleName = null;
			resources.ApplyResources(this.htbType, StringTable.ReadString(26435));
			this.htbType.Document = document1;
			this.htbType.IndicatorMarginVisible = false;
			this.htbType.Name = StringTable.ReadString(26435);
			this.htbType.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.Word;
			this.htbType.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.DocumentTextChanged);
			// 
			// pbChmodWarning
			// 
			this.pbChmodWarning.AccessibleDescription = null;
			this.pbChmodWarning.AccessibleName = null;
			resources.ApplyResources(this.pbChmodWarning, StringTable.ReadString(26456));
			this.pbChmodWarning.BackgroundImage = null;
			this.pbChmodWarning.Font = null;
			this.pbChmodWarning.Image = ImageResources.warning;
			this.pbChmodWarning.ImageLocation = null;
			this.pbChmodWarning.Name = StringTable.ReadString(26456);
			this.pbChmodWarning.TabStop = false;
			this.pbChmodWarning.Click += new System.EventHandler(this.CHMODWarning);
			this.pbChmodWarning.MouseHover += new System.EventHandler(this.CHMODWarning);
			// 
			// btnChangeFilename
			// 
			this.btnChangeFilename.AccessibleDescription = null;
			this.btnChangeFilename.AccessibleName = null;
			resources.ApplyResources(this.btnChangeFilename, StringTable.ReadString(26485));
			this.btnChangeFilename.BackgroundImage = null;
			this.btnChangeFilename.Font = null;
			this.btnChangeFilename.Name = StringTable.ReadString(26485);
			this.btnChangeFilename.UseVisualStyleBackColor = true;
			this.btnChangeFilename.Click += new System.EventHandler(this.Add_SmartEditFile);
			// 
			// btnRemoveEditor
			// 
			this.btnRemoveEditor.AccessibleDescription = null;
			this.btnRemoveEditor.AccessibleName = null;
			resources.ApplyResources(this.btnRemoveEditor, StringTable.ReadString(24282));
			this.btnRemoveEditor.BackgroundImage = null;
			this.btnRemoveEditor.Font = null;
			this.btnRemoveEditor.Name = StringTable.ReadString(24282);
			this.btnRemoveEditor.UseVisualStyleBackColor = true;
			this.btnRemoveEditor.Click += new System.EventHandler(this.ListToHideEditors_Del);
			// 
			// btnAddEditor
			// 
			this.btnAddEditor.AccessibleDescription = null;
			this.btnAddEditor.AccessibleName = null;
			resources.ApplyResources(this.btnAddEditor, StringTable.ReadString(26522));
			this.btnAddEditor.BackgroundImage = null;
			this.btnAddEditor.Font = null;
			this.btnAddEditor.Name = StringTable.ReadString(26522);
			this.btnAddEditor.UseVisualStyleBackColor = true;
			this.btnAddEditor.Click += new System.EventHandler(this.ListToHideEditors_Add);
			// 
			// lblHideEditors
			// 
			this.lblHideEditors.AccessibleDescription = null;
			this.lblHideEditors.AccessibleName = null;
			resources.ApplyResources(this.lblHideEditors, StringTable.ReadString(26543));
			this.lblHideEditors.Font = null;
			this.lblHideEditors.Name = StringTable.ReadString(26543);
			// 
			// ListToHideEditors
			// 
			this.ListToHideEditors.AccessibleDescription = null;
			this.ListToHideEditors.AccessibleName = null;
			resources.ApplyResources(this.ListToHideEditors, StringTable.ReadString(26558));
			this.ListToHideEditors.BackgroundImage = null;
			this.ListToHideEditors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListToHideEditors.Font = null;
			this.ListToHideEditors.FormattingEnabled = true;
			this.ListToHideEditors.Name = StringTable.ReadString(26558);
			this.ListToHideEditors.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			// 
			// lblHideEditorsHint
			// 
			this.lblHideEditorsHint.AccessibleDescription = null;
			this.lblHideEditorsHint.AccessibleName = null;
			resources.ApplyResources(this.lblHideEditorsHint, StringTable.ReadString(26573));
			this.lblHideEditorsHint.Font = null;
			this.lblHideEditorsHint.Name = StringTable.ReadString(26573);
			// 
			// lblFilename
			// 
			this.lblFilename.AccessibleDescription = null;
			this.lblFilename.AccessibleName = null;
			resources.ApplyResources(this.lblFilename, StringTable.ReadString(26590));
			this.lblFilename.Font = null;
			this.lblFilename.Name = StringTable.ReadString(26590);
			// 
			// tbFilename
			// 
			this.tbFilename.AccessibleDescription = null;
			this.tbFilename.AccessibleName = null;
			resources.ApplyResources(this.tbFilename, StringTable.ReadString(26619));
			this.tbFilename.BackgroundImage = null;
			this.tbFilename.Font = null;
			this.tbFilename.Name = StringTable.ReadString(26619);
			this.tbFilename.ReadOnly = true;
			// 
			// pnlBottom
			// 
			this.pnlBottom.AccessibleDescription = null;
			this.pnlBottom.AccessibleName = null;
			resources.ApplyResources(this.pnlBottom, StringTable.ReadString(22243));
			this.pnlBottom.BackgroundImage = null;
			this.pnlBottom.Font = null;
			this.pnlBottom.Name = StringTable.ReadString(22243);
			// 
			// btnCheckUpdates
			// 
			this.btnCheckUpdates.AccessibleDescription = null;
			this.btnCheckUpdates.AccessibleName = null;
			resources.ApplyResources(this.btnCheckUpdates, StringTable.ReadString(24860));
			this.btnCheckUpdates.BackgroundImage = null;
			this.btnCheckUpdates.Font = null;
			this.btnCheckUpdates.Name = StringTable.ReadString(24860);
			this.btnCheckUpdates.UseVisualStyleBackColor = true;
			this.btnCheckUpdates.Click += new System.EventHandler(this.CheckUpdatesClick);
			// 
			// gbNotes
			// 
			this.gbNotes.AccessibleDescription = null;
			this.gbNotes.AccessibleName = null;
			resources.ApplyResources(this.gbNotes, StringTable.ReadString(26646));
			this.gbNotes.BackgroundImage = null;
			this.gbNotes.Controls.Add(this.lblNotes);
			this.gbNotes.Font = null;
			this.gbNotes.Name = StringTable.ReadString(26646);
			this.gbNotes.TabStop = false;
			// 
			// lblNotes
			// 
			this.lblNotes.AccessibleDescription = null;
			this.lblNotes.AccessibleName = null;
			resources.ApplyResources(this.lblNotes, StringTable.ReadString(26677));
			this.lblNotes.Font = null;
			this.lblNotes.Name = StringTable.ReadString(26677);
			// 
			// IncludeFileElement
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, StringTable.ReadString(12588));
			this.BackgroundImage = null;
			this.Controls.Add(this.gbIncludeFile);
			this.Controls.Add(this.gbNotes);
			this.Controls.Add(this.pnlBottom);
			this.Font = null;
			this.Name = StringTable.ReadString(26710);
			this.Controls.SetChildIndex(this.gbGeneral, 0);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.gbNotes, 0);
			this.Controls.SetChildIndex(this.gbIncludeFile, 0);
			this.gbGeneral.ResumeLayout(false);
			this.gbGeneral.PerformLayout();
			this.gbIncludeFile.ResumeLayout(false);
			this.gbIncludeFile.PerformLayout();
			this.TabControl.ResumeLayout(false);
			this.TabPreview.ResumeLayout(false);
			this.TabSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbChmodWarning)).EndInit();
			this.gbNotes.ResumeLayout(false);
			this.gbNotes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
