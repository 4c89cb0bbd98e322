/*
 * Runs an interactive spell check over a syntax editor's document, one word at a time. A single
 * text stream is shared between the start method and every button handler: the start method
 * positions it and shows the dialog, and each button acts on the current word and then resumes the
 * scan, closing the dialog once the range is exhausted. Only string and comment tokens are
 * checked, according to the token's language and lexical state. Words the user chose to ignore or
 * auto-replace are kept for the life of the form. Two static helpers read folder listings and
 * paths from a project's XML file.
 */
namespace App.Resources {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using ActiproSoftware.SyntaxEditor;
	using DevComponents.DotNetBar;
	using branolix.Common;
	using branolix.Common.Gui;
	using NHunspell;
	using System.Linq;
	using ActiproSoftware.Products.SyntaxEditor;
	using System.Xml;
	using System.IO;
	using branolix.Common.Ftp;
	using System.Text;

	/// <summary>
	/// Call StartSpellCheck to run a check; it shows this form modally and may show it a second
	/// time to wrap around to the top.
	/// </summary>
	internal class SpellCheckForm : OfficeForm {

		#region Fields

		private SyntaxEditor ed;
		/// <summary>
		/// Words from Ignore All; GetValid treats them as correctly spelled.
		/// </summary>
		private List<string> Corrected = new List<string>();
		/// <summary>
		/// Maps a misspelled word to the suggestion picked with Replace All, so later occurrences
		/// are replaced without stopping.
		/// </summary>
		private Hashtable AutoFix = new Hashtable();
		/// <summary>
		/// Scan position, shared by StartSpellCheck, CheckSpellingDone and the Replace handlers.
		/// </summary>
		private TextStream ts;
		/// <summary>
		/// Range of the word currently shown in the dialog; Replace uses it as the span to
		/// overwrite.
		/// </summary>
		private TextRange wordRange;
		private string ReplaceObject = null;
		/// <summary>
		/// Counts both the words shown to the user and the words replaced through AutoFix.
		/// </summary>
		private int CountErrors = 0;
		private MainForm MainForm;
		/// <summary>
		/// Set by GetPossibleWordRange when the word range spans a quotation token; it makes words
		/// go through ExpandFrameworkTokens before checking and before writing back.
		/// </summary>
		private bool Wiki;
		/// <summary>
		/// Set when the dictionary could not be loaded, so StartSpellCheck closes without scanning.
		/// </summary>
		private bool SkipCheck = false;
		/// <summary>
		/// Upper offset for the wrapped second pass; -1 means scan to the end of the document.
		/// </summary>
		int toOffset = -1;

		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnIgnore;
		private DevComponents.DotNetBar.ButtonX btnIgnoreAll;
		private DevComponents.DotNetBar.ButtonX btnAddToDictionary;
		private DevComponents.DotNetBar.ButtonX btnReplace;
		private DevComponents.DotNetBar.ButtonX btnReplaceAll;
		private System.Windows.Forms.ListBox listSuggestions;
		private DevComponents.DotNetBar.LabelX lblSuggestions;
		private DevComponents.DotNetBar.LabelX lblNotInDictionary;
		private DevComponents.DotNetBar.Controls.TextBoxX txtReplaceWord;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		public SpellCheckForm(SyntaxEditor editor, MainForm form)	{
			ed = editor;
			MainForm = form;

			if (!MainForm.EnsureDictionaryLoaded(false)) {
				SkipCheck = true;
			}

			InitializeComponent();
			FormFont.SetGuiFont(this);
		}

		#endregion

		#region Methods

		/// <summary>
		/// gets child subfolders of the specified directory
		/// </summary>
		/// <param name="folderPath"></param>
		/// <returns></returns>
		public static string[] GetSubdirectories(string folderPath) {
			try {

				// A missing folder or any exception from the listing gives an empty array rather
				// than an error.
				if (Directory.Exists(folderPath)) {
					return Directory.GetDirectories(folderPath);
				} else {
					return new string[0];
				}

			} catch (Exception) {
				return new string[0];
			}
		}

		/// <summary>
		/// gets the two file paths listed in the file of the specified folder
		/// </summary>
		/// <param name="projectPath"></param>
		/// <returns></returns>
		public static string[] GetDictionaryFiles(string projectPath) {

			// heavy guard check
			var dotprojectFilePath = projectPath + @"\.project";
			if (!File.Exists(dotprojectFilePath)) {
				return new string[0];
			}

			// define xmldocument
			XmlDocument xmlDocument = new XmlDocument();
			// A null resolver keeps the loader from fetching any external resources the file
			// refers to.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load(dotprojectFilePath);
			XmlNamespaceManager manager = new XmlNamespaceManager(xmlDocument.NameTable);
			manager.AddNamespace("x", "http://www.wamare.com/arcade/schemas/");

			// first query node
			XmlNode node = xmlDocument.SelectSingleNode("/x:project/x:name", manager);

			if (node != null) {
				
				// The description is only read when the project name still holds this fixed text.
				if (node.InnerText == "Enter Project Name Here") {
					
					var parentNode = node.ParentNode;
					if (parentNode != null) {
						// Climbs from the name element to the document node, so the next query
						// starts again at the root project element.
						parentNode = parentNode.ParentNode;
					}

					if (parentNode != null) {
						var childNode = parentNode.SelectSingleNode("x:project/x:description", manager);

						if (childNode != null) {
							var references = childNode.InnerText;
							references = references.Replace(@"Project references: ", String.Empty);
							// The description must split into exactly two parts; for "A<br />B"
							// the result is projectPath + "\.webproject" + "A" and the same with
							// "B", and any other count gives an empty array.
							var tmpParts = references.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries);
							
							if (tmpParts.Length == 2) {
								string[] tmpResult = new string[] {
									projectPath + @"\.webproject" + tmpParts[0],
									projectPath + @"\.webproject" + tmpParts[1]
								};

								return tmpResult;
							}
						}
					}

				}
			}

			return new string[0];
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpellCheckForm));
			this.lblNotInDictionary = new DevComponents.DotNetBar.LabelX();
			this.lblSuggestions = new DevComponents.DotNetBar.LabelX();
			this.btnIgnore = new DevComponents.DotNetBar.ButtonX();
			this.btnIgnoreAll = new DevComponents.DotNetBar.ButtonX();
			this.btnAddToDictionary = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnReplace = new DevComponents.DotNetBar.ButtonX();
			this.btnReplaceAll = new DevComponents.DotNetBar.ButtonX();
			this.listSuggestions = new System.Windows.Forms.ListBox();
			this.txtReplaceWord = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			// 
			// lblNotInDictionary
			// 
			this.lblNotInDictionary.AccessibleDescription = null;
			this.lblNotInDictionary.AccessibleName = null;
			resources.ApplyResources(this.lblNotInDictionary, "lblNotInDictionary");
			this.lblNotInDictionary.BackgroundImage = null;
			this.lblNotInDictionary.BackgroundStyle.Class = "";
			this.lblNotInDictionary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblNotInDictionary.CommandParameter = null;
			this.lblNotInDictionary.Font = null;
			this.lblNotInDictionary.Name = "lblNotInDictionary";
			// 
			// lblSuggestions
			// 
			this.lblSuggestions.AccessibleDescription = null;
			this.lblSuggestions.AccessibleName = null;
			resources.ApplyResources(this.lblSuggestions, "lblSuggestions");
			this.lblSuggestions.BackgroundImage = null;
			this.lblSuggestions.BackgroundStyle.Class = "";
			this.lblSuggestions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSuggestions.CommandParameter = null;
			this.lblSuggestions.Font = null;
			this.lblSuggestions.Name = "lblSuggestions";
			// 
			// btnIgnore
			// 
			this.btnIgnore.AccessibleDescription = null;
			this.btnIgnore.AccessibleName = null;
			this.btnIgnore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnIgnore, "btnIgnore");
			this.btnIgnore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnIgnore.CommandParameter = null;
			this.btnIgnore.Font = null;
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
			// 
			// btnIgnoreAll
			// 
			this.btnIgnoreAll.AccessibleDescription = null;
			this.btnIgnoreAll.AccessibleName = null;
			this.btnIgnoreAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnIgnoreAll, "btnIgnoreAll");
			this.btnIgnoreAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnIgnoreAll.CommandParameter = null;
			this.btnIgnoreAll.Font = null;
			this.btnIgnoreAll.Name = "btnIgnoreAll";
			this.btnIgnoreAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnIgnoreAll.Click += new System.EventHandler(this.btnIgnoreAll_Click);
			// 
			// btnAddToDictionary
			// 
			this.btnAddToDictionary.AccessibleDescription = null;
			this.btnAddToDictionary.AccessibleName = null;
			this.btnAddToDictionary.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnAddToDictionary, "btnAddToDictionary");
			this.btnAddToDictionary.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnAddToDictionary.CommandParameter = null;
			this.btnAddToDictionary.Font = null;
			this.btnAddToDictionary.Name = "btnAddToDictionary";
			this.btnAddToDictionary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnAddToDictionary.Click += new System.EventHandler(this.btnAddToDictionary_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.CommandParameter = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.AccessibleDescription = null;
			this.btnReplace.AccessibleName = null;
			this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnReplace, "btnReplace");
			this.btnReplace.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReplace.CommandParameter = null;
			this.btnReplace.Font = null;
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.AccessibleDescription = null;
			this.btnReplaceAll.AccessibleName = null;
			this.btnReplaceAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnReplaceAll, "btnReplaceAll");
			this.btnReplaceAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnReplaceAll.CommandParameter = null;
			this.btnReplaceAll.Font = null;
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// listSuggestions
			// 
			this.listSuggestions.AccessibleDescription = null;
			this.listSuggestions.AccessibleName = null;
			resources.ApplyResources(this.listSuggestions, "listSuggestions");
			this.listSuggestions.BackgroundImage = null;
			this.listSuggestions.Font = null;
			this.listSuggestions.Name = "listSuggestions";
			this.listSuggestions.SelectedIndexChanged += new System.EventHandler(this.countriesListBox_SelectedIndexChanged);
			this.listSuggestions.DoubleClick += new System.EventHandler(this.btnReplace_Click);
			// 
			// txtReplaceWord
			// 
			this.txtReplaceWord.AccessibleDescription = null;
			this.txtReplaceWord.AccessibleName = null;
			resources.ApplyResources(this.txtReplaceWord, "txtReplaceWord");
			this.txtReplaceWord.BackColor = System.Drawing.SystemColors.Window;
			this.txtReplaceWord.BackgroundImage = null;
			this.txtReplaceWord.Border.Class = "TextBoxBorder";
			this.txtReplaceWord.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtReplaceWord.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtReplaceWord.ButtonCustom.DisplayPosition")));
			this.txtReplaceWord.ButtonCustom.Image = null;
			this.txtReplaceWord.ButtonCustom.Text = resources.GetString("txtReplaceWord.ButtonCustom.Text");
			this.txtReplaceWord.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtReplaceWord.ButtonCustom2.DisplayPosition")));
			this.txtReplaceWord.ButtonCustom2.Image = null;
			this.txtReplaceWord.ButtonCustom2.Text = resources.GetString("txtReplaceWord.ButtonCustom2.Text");
			this.txtReplaceWord.Font = null;
			this.txtReplaceWord.Name = "txtReplaceWord";
			this.txtReplaceWord.ReadOnly = true;
			// 
			// SpellCheckForm
			// 
			this.AcceptButton = this.btnIgnore;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtReplaceWord);
			this.Controls.Add(this.listSuggestions);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAddToDictionary);
			this.Controls.Add(this.btnIgnoreAll);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.lblSuggestions);
			this.Controls.Add(this.lblNotInDictionary);
			this.DoubleBuffered = true;
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpellCheckForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnAddToDictionary_Click(object sender, EventArgs e) {

			// add word to user dictionary
			bool added = MainForm.SpellChecker.Add(txtReplaceWord.Text);
			// The word is added both to the checker and to the main form's word list.
			MainForm.AddWordIfMissing(txtReplaceWord.Text);

			// A false result means the scan reached its end without finding another error, so the
			// dialog closes with OK.
			if (CheckSpellingDone(ts) == false) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}

		}

		private void btnReplace_Click(object sender, EventArgs e) {
			if (listSuggestions.SelectedItem != null) {
				ReplaceObject = listSuggestions.SelectedItem.ToString();
			}
			else {
				ReplaceObject = null;
			}

			if (ReplaceObject != null) {
				if (Wiki) {
					// A quoted span is written back in its token-expanded form, matching how it
					// was read.
					ReplaceObject = MainForm.ExpandFrameworkTokens(ReplaceObject, true, false, true);
				}
				bool Success = ed.Document.ReplaceText(DocumentModificationType.UnspecifiedSpecialUndo, this.wordRange.StartOffset, this.wordRange.Length, ReplaceObject);
				// Moves the stream by the change in length so it stays just after the new text;
				// replacing "alot" (4) with "a lot" (5) moves it forward by 1.
				ts.SeekCharacter(ReplaceObject.Length - this.wordRange.Length);
			}

			if (CheckSpellingDone(ts) == false) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		private void btnReplaceAll_Click(object sender, EventArgs e) {
			if (listSuggestions.SelectedItem != null) {
				// The mapping is keyed on the displayed word, which is the same text
				// CheckSpellingDone looks up.
				this.AutoFix.Add(txtReplaceWord.Text, listSuggestions.SelectedItem.ToString());
			}

			if (listSuggestions.SelectedItem != null) {
				ReplaceObject = listSuggestions.SelectedItem.ToString();
			}
			else {
				ReplaceObject = null;
			}

			if (ReplaceObject != null) {
				if (Wiki) {
					ReplaceObject = MainForm.ExpandFrameworkTokens(ReplaceObject, true, false, true);
				}
				bool Success = ed.Document.ReplaceText(DocumentModificationType.UnspecifiedSpecialUndo, this.wordRange.StartOffset, this.wordRange.Length, ReplaceObject);
				ts.SeekCharacter(ReplaceObject.Length - this.wordRange.Length);
			}

			if (CheckSpellingDone(ts) == false) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Enter triggers this button, since it is the form's AcceptButton.
		/// </summary>
		private void btnIgnore_Click(object sender, EventArgs e) {
			if (CheckSpellingDone(ts) == false) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		private void btnIgnoreAll_Click(object sender, EventArgs e) {

			// add to list with ignored words
			if (!this.Corrected.Contains(txtReplaceWord.Text)) {
				this.Corrected.Add(txtReplaceWord.Text);
			}

			if (CheckSpellingDone(ts) == false) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// The button's DialogResult is Cancel, which StartSpellCheck checks to skip the
		/// wrap-around prompt.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void countriesListBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Both replace buttons need a selected suggestion.
			this.btnReplace.Enabled = listSuggestions.SelectedIndex != -1;
			this.btnReplaceAll.Enabled = this.btnReplace.Enabled;
		}

		/// <summary>
		/// Returns the word itself when it is ignored or spelled correctly, and null otherwise, so
		/// the caller can tell a mistake apart from a correct word.
		/// </summary>
		private String GetValid(string word) {
			if (this.Corrected.Contains(word)) {
				return word;
			} else {
				if (MainForm.SpellChecker.Spell(word)) {
					return word;
				} else {
					return null;
				}
			}
		}

		private void UpdateReplacements(string word) {
			listSuggestions.Items.Clear();

			string[] suggestions = MainForm.SpellChecker.Suggest(word).ToArray();
			foreach (string suggestion in suggestions) {
				listSuggestions.Items.Add(suggestion);
			}

			if (listSuggestions.Items.Count > 0) {
				// Preselecting the first suggestion lets Replace or a double-click act straight
				// away.
				listSuggestions.SelectedIndex = 0;
			}
		}

		public void StartSpellCheck()
		{
			int originalOffset = 0;
			if (SkipCheck)
			{
				this.Close();
				return;
			}
			else
			{
				ts = this.ed.Document.GetTextStream(this.ed.Caret.Offset);
				// Backs up to the start of the word before the caret, so the word at the caret is
				// checked too.
				ts.GoToCurrentWordStart();
				ts.GoToPreviousWordStart();
				toOffset = -1;
				originalOffset = ts.Offset;
				this.CountErrors = 0;
				// The dialog is shown only if the first pass stops on a misspelled word; the
				// buttons then carry the scan on until a handler closes the form.
				if (CheckSpellingDone(ts))
				{
					DialogResult check =  this.ShowDialog(MainForm);
				}
				// Wrapping is offered only when the scan did not start at the very top.
				if (originalOffset > 0)
				{
					if (this.DialogResult != System.Windows.Forms.DialogResult.Cancel)
					{
						// Choosing the first command rescans from offset 0 up to the original
						// start point.
						if (TaskDialog.ShowCommandBox(MainForm, Application.ProductName, ImageResources.strSpellCheckEndOfDocReached, ImageResources.strSpellCheckEndOfDocReachedDescription, ImageResources.strSpellCheckEndOfDocReachedCommands, true) == 0)
						{
							ts.Offset = 0;
							toOffset = originalOffset;
							if (CheckSpellingDone(ts))
							{
								DialogResult check = this.ShowDialog(MainForm);
							}
						}
					}
				}
				if (this.CountErrors == 0)
				{
					TaskDialog.MessageBox(MainForm, Application.ProductName, ImageResources.strSpellCheckingDone, ImageResources.strNoSpellingErrorsFound);
				}
				else
				{
					TaskDialog.MessageBox(MainForm, Application.ProductName, ImageResources.strSpellCheckingDone, string.Format(ImageResources.strSpellingErrorsFound, this.CountErrors));
				}
			}
		}

		/// <summary>
		/// Advances ts word by word; it returns true when stopped on an unknown word (selected,
		/// shown and given suggestions) and false when the range is exhausted.
		/// </summary>
		private bool CheckSpellingDone(TextStream ts)
		{
			while (true)
			{
				// Reads as (not at end and no limit) or (limit set and offset within it): the
				// first pass runs to the document end and the wrap pass stops at toOffset.
				if (!ts.IsAtDocumentEnd && this.toOffset == -1 || this.toOffset > -1 && ts.Offset <= this.toOffset)
				{
					ts.GoToNextWordStart();
					this.wordRange = GetPossibleWordRange(ts);
					if (!this.wordRange.IsZeroLength)
					{
						string wordText = ed.Document.GetSubstring(this.wordRange);

						if (Wiki) {
							wordText = MainForm.ExpandFrameworkTokens(wordText, false, false, true);
						}

						string wordTextValid;
						if (this.AutoFix.ContainsKey(wordText))
						{
							wordTextValid = this.AutoFix[wordText].ToString();
						}
						else
						{
							wordTextValid = GetValid(wordText);
						}
						// Reached for unknown words (valid is null) and for AutoFix hits that
						// differ from the word; correct or ignored words are skipped.
						if (wordText != wordTextValid)
						{
							CountErrors++;
							
							if (wordTextValid == null)
							{
								ed.SelectedView.Selection.SelectRange(this.wordRange);
								this.txtReplaceWord.Text = wordText;
								UpdateReplacements(wordText);
								return true;
							}
							else
							{
								ed.SelectedView.Selection.SelectRange(this.wordRange);
								if (Wiki) {
									wordTextValid = MainForm.ExpandFrameworkTokens(wordTextValid, true, false, true);
								}
								// AutoFix replacements are applied in place without stopping the
								// scan.
								bool Success = ed.SelectedView.ReplaceSelectedText(DocumentModificationType.UnspecifiedSpecial, wordTextValid);
							}
						}
					}
				}
				else
				{
					break;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the range to check at the stream's position, or a zero-length range when the
		/// text there should not be spell checked.
		/// </summary>
		private TextRange GetPossibleWordRange(TextStream ts)
		{
			if (ts.IsCharacterLineTerminator || ts.IsCharacterWhitespace)
			{
				return new TextRange();
			}
			TextRange wordRange = ts.Document.GetWordTextRange(ts.Offset);
			string wordText = ts.Document.GetSubstring(wordRange);

			// CSharp and VBNet strings
			switch (ts.Token.Language.Key)
			{
				case "C#":
				case "VB.NET":
					// In C# and VB.NET only tokens in these two lexical states are checked.
					if (ts.Token.LexicalState.Key == "CSS.String" || ts.Token.LexicalState.Key == "CSS.AbstractString")
					{
						// Text with any of these characters is treated as a path, format or
						// expression and skipped.
						if (wordText.IndexOfAny("/$+*:%".ToCharArray()) > -1)
						{
							//this is not a word
							return new TextRange();
						}
						else
						{
							int origOffset = ts.Offset;
							int toOffset = -1;

							// At an opening quote the range runs to the end of the word after it;
							// otherwise one token ahead is checked for a quote.
							if (ts.Token.Key == "OpenQuotation")
							{
								bool success = ts.GoToNextToken();
								success = ts.GoToCurrentWordEnd();
								toOffset = ts.Offset;
							}
							else
							{

								bool success = ts.GoToNextToken();
								if (ts.Token.Key == "OpenQuotation")
								{
									bool success2 = ts.GoToNextToken();
									if (ts.IsCharacterWhitespace == false && ts.IsCharacterLineTerminator == false)
									{
										success = ts.GoToCurrentWordEnd();
									}
									toOffset = ts.Offset;
								}
							}

							if (toOffset > -1)
							{
								Wiki = true;
								return new TextRange(origOffset, toOffset);
							}

							Wiki = false;
							// Puts the stream back so the caller continues from the word start.
							ts.Offset = origOffset;
							return wordRange;
						}

					}
					return new TextRange();
				case "HTML":
				case "XHTML":

					if (ts.Token.LexicalState.Key == "HTML.EmbeddedJavaScript.String" || ts.Token.LexicalState.Key == "HTML.EmbeddedJavaScript.AbstractString" || ts.Token.LexicalState.Key == "HTML.EmbeddedCSS.String" || ts.Token.LexicalState.Key == "CSS.AbstractString")
					{
						// Only string tokens longer than two characters are checked.
						if (ts.TokenText.Length > 2)
						{
							//this is a word
							return wordRange;
						}
					}
					return new TextRange();
				case "CSS":
					if (ts.Token.LexicalState.Key == "CSS.AbstractString")
					{
						//this is a word
						return wordRange;
					}
					return new TextRange();
			}

			// For all other languages only comments and CSS.String tokens longer than two
			// characters are checked.
			if (ts.Token.IsComment || ts.Token.LexicalState.Key == "CSS.String")
			{
				if (ts.TokenText.Length > 2)
				{
					//this is a word
					return wordRange;
				}
			}
			return new TextRange();
		}
		#endregion


	}
}
