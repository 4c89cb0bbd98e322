/*
 * Handles commands on the main form: switching the active source editor to plain text, keeping two
 * view toggles in step with the document, opening a help file from the application directory,
 * inserting a CSS table template at the caret, and switching the visual style. Each handler runs
 * its body in a try block. Its catch passes the exception and the event data to an ErrorReporter
 * method and then rethrows, so the error is reported but not swallowed. Most editor actions first
 * check that the active child is a SourceEditorForm and return quietly when it is not.
 */
#region Using Directives
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using ActiproSoftware.SyntaxEditor;

using branolix.Common.Gui;
using branolix.Webarchitect;
#endregion

namespace App.Resources {

	/// <summary>
	/// Main form for Web Architect.
	/// </summary>
	public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, ISingleInstanceForm {

		#region Constants

		/// <summary>
		/// Numeric style code that ApplyAlternateStyle casts to eStyle before passing it to
		/// ApplyStyle.
		/// </summary>
		private const int AlternateStyleCode = 10;

		#endregion

		#region Methods (Event Handling)

		private void ApplyDefaultLanguage(
			object sender,
			System.EventArgs e)
		{
			try {
				// Returns before any change when RequireFullEdition reports true, so the language
				// and menu checks stay as they were.
				if (RequireFullEdition())
					return;

				if (!IsActiveChildOfType(typeof(SourceEditorForm)))
					return;

				// Sets the active document to plain text.
				this.ApplyPanelLanguage(ActiveDocument, SupportedSyntaxLanguage.Text);

				// Clears the check on all six language menu items so none of them shows as
				// selected.
				LanguageItemHtml.Checked =
				LanguageItemTwo.Checked =
				LanguageItemCss.Checked =
				LanguageItemFour.Checked =
				LanguageItemNine.Checked =
				LanguageItemOne.Checked = false;
			}
			catch (Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void ClearHighlightItems(
			object sender,
			System.EventArgs e)
		{
			try {
				// This handler acts only when RequireFullEdition returns true, and then unchecks
				// both items. Otherwise it does nothing.
				if (RequireFullEdition()) {
					ButtonItem005.Checked =
					ButtonItem006.Checked = false;
				}
			}
			catch (Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void SyncLineNumberOptions(
			object sender,
			System.EventArgs e)
		{
			try {
				// Both toggles may not be off together. When both are unchecked, both are turned
				// back on before being copied to the document.
				if (!ShowLineNumbersItem.Checked)
					if (!ShowRulersItem.Checked) {
						ShowLineNumbersItem.Checked = true;
						ShowRulersItem.Checked = true;
					}

				// Copies the line-number toggle to IsWritable and the ruler toggle to
				// HasReadOnlyPrefix. With no active document, only the menu state changes.
				if (this.ActiveDocument != null) {
					this.ActiveDocument.IsWritable =
						ShowLineNumbersItem.Checked;
					this.ActiveDocument.HasReadOnlyPrefix =
						ShowRulersItem.Checked;
				}
			}
			catch (Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OpenHelpFile(
			object sender,
			System.EventArgs e)
		{
			string url = null;
			System.Exception helpException = null;

			try {
				// The help path is the application directory joined with a file name read from the
				// string table. Nothing starts if that file is missing.
				url = Path.Combine(
					ApplicationDirectory, StringTable.ReadString(210715));

				// Failures from the existence check or Process.Start are shown in a message box
				// and not rethrown. helpException keeps them so the outer report can include them.
				try {
					if (File.Exists(url)) {
						Process executeItem =
							Process.Start(url);
					}
				}
				catch (System.Exception ex) {
					helpException = ex;
					DialogResult response =
						MessageBox.Show(helpException.Message);
				}
			}
			catch (Exception ex) {
				ErrorReporter.ReportHelpFileError(
					ex,
					this,
					sender,
					e,
					url,
					helpException);

				throw;
			}
		}

		private void InsertCssTableClass(
			object sender,
			System.EventArgs e)
		{
			bool setPositionIndex = false;
			string stylePlaceholder = null;
			int stylePlaceholderIndex = 0;
			string styleClassName = null;

			try {
				if (!IsActiveChildOfType(typeof(SourceEditorForm))) {
					return;
				}

				setPositionIndex = false;
				// The template comes from the clicked item's Tag, with one string-table text
				// removed. If the sender is not a BaseItem, or its Tag is null or not a string,
				// this line throws and the error goes to the report.
				stylePlaceholder =
					((string)(sender as BaseItem).Tag).
					Replace(StringTable.ReadString(8968), "");
				stylePlaceholderIndex = stylePlaceholder.IndexOf('|');
				styleClassName = ImageResources.strCssTableFormattingClassName;

				// When the prompt is confirmed with a non-empty name, four placeholders are each
				// replaced by class text built around that name. Cancelling or giving an empty
				// name leaves them as they are.
				if (branolix.Common.Gui.InputDialog.ShowDialog(this,
					ImageResources.strCssTableFormattingPrompt, ImageResources.strCssTableFormatting, ref styleClassName))
					if (!string.IsNullOrEmpty(styleClassName)) {
						stylePlaceholder = stylePlaceholder.Replace(
							StringTable.ReadString(216580),
							StringTable.ReadString(216593) + styleClassName + StringTable.ReadString(8695));
						stylePlaceholder = stylePlaceholder.Replace(
							StringTable.ReadString(216606),
							StringTable.ReadString(216593) + styleClassName + StringTable.ReadString(216613));
						stylePlaceholder = stylePlaceholder.Replace(
							StringTable.ReadString(216622),
							StringTable.ReadString(216593) + styleClassName + StringTable.ReadString(216629));
						stylePlaceholder = stylePlaceholder.Replace(
							StringTable.ReadString(216638), 
							StringTable.ReadString(216593) + styleClassName + StringTable.ReadString(216653) + styleClassName + StringTable.ReadString(216676));
					}

				// Only a '|' after the first character sets the flag. A marker at index 0, or no
				// marker at all, leaves the caret at the end of the inserted text.
				if (stylePlaceholder.IndexOf('|') > 0) {
					setPositionIndex = true;
				}

				stylePlaceholder =
					ActiveDocument.IndentLines(stylePlaceholder);

				if (setPositionIndex) {
					// The index is read again because indentation can shift the marker. A
					// string-table text is then removed before inserting.
					stylePlaceholderIndex = stylePlaceholder.IndexOf('|');
					stylePlaceholder =
						stylePlaceholder.Replace(StringTable.ReadString(9787), "");
				}

				// Puts the finished text in place of the current selection as a single Custom
				// modification.
				bool parserUpdateRequest =
					this.Editor.SelectedView.
					ReplaceSelectedText(
						DocumentModificationType.Custom,
						stylePlaceholder);

				if (setPositionIndex) {
					// Steps the caret back from the end of the inserted text by its length minus
					// the marker index taken after the class name and indentation changes. For
					// example, length 40 and index 12 moves the caret back 28 characters.
					this.Editor.Caret.Offset =
						this.Editor.Caret.Offset -
						(stylePlaceholder.Length - stylePlaceholderIndex);
				}
			}
			catch (Exception ex) {
				ErrorReporter.ReportCssClassError(
					ex,
					this,
					sender,
					e,
					setPositionIndex,
					stylePlaceholder,
					stylePlaceholderIndex,
					styleClassName);

				throw;
			}
		}

		private void ApplyDefaultStyle(
			object sender,
			System.EventArgs e)
		{
			try {
				// Casts ColorSchemeStyleCode to eStyle, as ApplyAlternateStyle does with
				// AlternateStyleCode.
				ApplyStyle((eStyle)ColorSchemeStyleCode);
			}
			catch (Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void ApplyAlternateStyle(
			object sender,
			System.EventArgs e)
		{
			try {
				ApplyStyle(
					(eStyle)AlternateStyleCode);
			}
			catch (Exception ex) {
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Gets the MDI client.
		/// </summary>
		public System.Windows.Forms.MdiClient GetMdiClient()
		{
			try {
				// Returns null on every call.
				return null;
			}
			catch (Exception ex) {
				ErrorReporter.ReportMdiClientError(ex, this);
				throw;
			}
		}

		#region Methods (Protected)

		protected override void Dispose(bool disposing)
		{
			try {
				// Disposes the designer components only when disposing is true, then always passes
				// the call on to the base class.
				if (disposing) {
					if (components != null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex) {
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		#endregion

	}

}
