/*
 * Keeps the main window's ribbon commands and backstage view in step with the active editor, and
 * moves settings between the controls and the persisted settings store. UpdateCommandStates reads
 * the active child form's selection, undo history and macro state to enable or disable buttons.
 * ApplySettings pushes stored values into dialogs, the preview panel and every open MDI child, and
 * SaveSettings copies control state back and then persists the store. The backstage methods expand
 * the application button and pick a tab, and the tab-changed handler records the chosen page and
 * runs a pending preview-server check. Every method hands the exception and its local state to
 * ErrorReporter and rethrows.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using branolix.Common.Gui;
using branolix.Common.OnlineFeedback;
using branolix.Webarchitect.Properties;

namespace App.Resources
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{
		/// <summary>
		/// Updates the ribbon command states for the given editor form.
		/// </summary>
		/// <param name="activeEditorChildForm">The active editor child form.</param>
		public void UpdateCommandStates(EditorFormBase activeEditorChildForm)
		{
			// Declared outside the try so the catch can pass it to the error report; it stays null
			// when the active form is not a SourceEditorForm.
			SourceEditorForm lActiveEditorChildForm = null;

			try
			{
				//If object is NULL then disable the buttons
				if (activeEditorChildForm != null)
				{
					// These two buttons depend only on the form's Mode, so they are set for every
					// non-null form, source editor or not.
					buttonItem015.Enabled = redoButton.Enabled = activeEditorChildForm.Mode == Direction.Two;

					backupManager.editRemoteFileItem.Enabled = activeEditorChildForm is SourceEditorForm;

					if (activeEditorChildForm is SourceEditorForm)
					{
						// The preview info bar is shown only once firstStartDone is set, so
						// activating forms during startup shows no warning.
						if (firstStartDone)
						{
							ShowWarning(ImageResources.strPreviewInfoBar, false, 0, ImageResources.strPagePreview, ToggleFullScreen);
						}

						lActiveEditorChildForm = activeEditorChildForm as SourceEditorForm;
						pasteTextButton.Enabled = pasteTextMenuItem.Enabled = clipboardHasText;
						pasteHtmlButton.Enabled = pasteHtmlMenuItem.Enabled = clipboardHasHtml;

						// Cut and copy need a non-empty selection in the editor's selected view; a
						// caret with no selected text disables all four items.
						cutButton.Enabled = copyButton.Enabled = cutMenuItem.Enabled = copyMenuItem.Enabled = !lActiveEditorChildForm.Editor.SelectedView.Selection.IsZeroLength;

						selectAllButton.Enabled = findButton.Enabled = SnippetTreeView.PasteEnabled = true;

						replaceButton.Enabled = true;
			
						UndoButton.Enabled = lActiveEditorChildForm.Editor.Document.UndoRedo.CanUndo;
						RedoButton.Enabled = lActiveEditorChildForm.Editor.Document.UndoRedo.CanRedo;

						ReloadPending = lActiveEditorChildForm.CaseMode == Phase.Two;

						// The as-cast yields null when the selected zoom item is not a ComboItem,
						// and reading Text then throws into the catch below.
						LastError = (zoomComboItem.SelectedItem as ComboItem).Text;

						lActiveEditorChildForm.UpdateEditorMode();

						// Macro buttons follow the recording state: paused allows play and stop,
						// recording allows pause and stop, and stopped allows record and play. Any
						// other state leaves the buttons as they were.
						switch (lActiveEditorChildForm.Editor.MacroRecording.State)
						{
							case MacroRecordingState.Paused:
								recordMacroButton.Enabled = false;
								playMacroButton.Enabled = true;
								pauseMacroButton.Enabled = false;
								stopMacroButton.Enabled = true;
								break;
							case MacroRecordingState.Recording:
								recordMacroButton.Enabled = false;
								playMacroButton.Enabled = false;
								pauseMacroButton.Enabled = true;
								stopMacroButton.Enabled = true;
								break;
							case MacroRecordingState.Stopped:
								recordMacroButton.Enabled = true;
								playMacroButton.Enabled = true;
								pauseMacroButton.Enabled = false;
								stopMacroButton.Enabled = false;
								break;
						}
					}
					else
					{
						// Any non-source editor gets every editing command disabled in one chained
						// assignment, including the snippet tree's paste.
						pasteTextButton.Enabled = pasteTextMenuItem.Enabled = pasteHtmlButton.Enabled = pasteHtmlMenuItem.Enabled = cutButton.Enabled = copyButton.Enabled = UndoButton.Enabled = RedoButton.Enabled = selectAllButton.Enabled = findButton.Enabled = SnippetTreeView.PasteEnabled = replaceButton.Enabled = false;
					}

					UpdateEditorStatus(activeEditorChildForm);
				}
				else
				{
					// With no active form only the three form-level items are disabled; the
					// editing buttons keep whatever state the last call left them in.
					buttonItem015.Enabled = redoButton.Enabled = backupManager.editRemoteFileItem.Enabled = false;
				}
			}

			catch (Exception ex)
			{
				// The original form and its cast copy go into the report before the exception is
				// rethrown to the caller.
				ErrorReporter.ReportDialogError(ex, this, activeEditorChildForm, lActiveEditorChildForm);
				throw;
			}
		}


		/// <summary>
		/// Pushes stored settings into the save dialog, external-app menu, preview panel and each
		/// open child form, and toggles the autosave timer last.
		/// </summary>
		public void ApplySettings()
		{
			EditorFormBase worker = null;

			try
			{
				AutoRefreshEnabled.RestoreSettings();

				SaveAsDialog.Filter = ImageResources.strFilterDialogString.ReplaceHidden(StringTable.ReadString(67468), Settings.Default.WebFileTypeFilter);
				// Both branches rebuild the filter from the same template with the file-type
				// substitution, then apply a second substitution whose replacement depends on
				// UseHtmAsFileExtension.
				if (Settings.Default.UseHtmAsFileExtension)
				{
					SaveAsDialog.Filter = ImageResources.strFilterDialogString.ReplaceHidden(StringTable.ReadString(67468), Settings.Default.WebFileTypeFilter).ReplaceHidden(StringTable.ReadString(210624), StringTable.ReadString(189341));
				}
				else
				{
					SaveAsDialog.Filter = ImageResources.strFilterDialogString.ReplaceHidden(StringTable.ReadString(67468), Settings.Default.WebFileTypeFilter).ReplaceHidden(StringTable.ReadString(210624), StringTable.ReadString(189352));
				}

				PopulateMenuItems(Settings.Default.ExtAppList, sftpMenuItem);
				RefreshExternalBrowserIcons();

				DockPanels.ScriptErrorsSuppressed = Settings.Default.SuppressScriptErrors;
				DockPanels.ScriptDebugging = Settings.Default.DebuggerScript;
				DockPanels.CurrentUrl = Settings.Default.WebServerPreviewUrl;
				DockPanels.RootPath = Settings.Default.WebServerPreviewWebFolder;
				DockPanels.UseIeEngine = !Settings.Default.UseCssPreviewSourceFromFile;
				DockPanels.CssFilePath = Settings.Default.CssPreviewFromFile;
				// The timeout setting is in seconds and the timer takes milliseconds, e.g. a
				// setting of 30 gives an interval of 30000.
				DockPanels.LoadTimer.Interval = Settings.Default.PreviewLoadTimeOut*1000;
				DockPanels.autoRefreshItem.Checked = Settings.Default.UseWebServerForPreview;
				DockPanels.ShowRulers = Settings.Default.PreviewBrowserShowRulers;
				DockPanels.ShowAddressBar = Settings.Default.PreviewBrowserShowStatusBar;

				// Every MDI child is cast to EditorFormBase, so a child of another type throws
				// InvalidCastException; worker holds the last child reached so the report names
				// it.
				foreach (Form item in MdiChildren)
				{
					worker = (EditorFormBase) item;
					worker.ApplySettings();
				}

				// Autosave is toggled only after all forms have their new settings; an exception
				// earlier leaves the timer in its old state.
				autoSaveTimer.Enabled = Settings.Default.AutoSaveFiles;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, worker);
				throw;
			}
		}

		/// <summary>
		/// Copies window and control state into Settings.Default and saves it. Failures in the
		/// inner block are shown in a message box and not rethrown; the outer handler reports and
		/// rethrows only exceptions raised outside it, such as from that message box.
		/// </summary>
		public void SaveSettings()
		{
			string TagPaletteList = null;
			ButtonItem CurrentColorSubItem = null;
			Exception SettingsSaveException = null;

			try
			{
				try
				{
					// The first checked theme button wins, mapped to codes 3 through 10; with none
					// checked code 6 is stored, the same as the black theme.
					if (DarkButton.Checked) {
						Settings.Default.ColorScheme = 3;
					}
					else if (BlueButton.Checked) {
						Settings.Default.ColorScheme = 4;
					}
					else if (MetroButton.Checked)
					{
						Settings.Default.ColorScheme = 5;
					}
					else if (BlackButton.Checked)
					{
						Settings.Default.ColorScheme = 6;
					}
					else if (SkyblueButton.Checked)
					{
						Settings.Default.ColorScheme = 7;
					}
					else if (BurgunderButton.Checked)
					{
						Settings.Default.ColorScheme = 8;
					}
					else if (GreenButton.Checked)
					{
						Settings.Default.ColorScheme = 9;
					}
					else if (WhiteButton.Checked)
					{
						Settings.Default.ColorScheme = 10;
					}
					else
					{
						Settings.Default.ColorScheme = 6;
					}

					// Email and name are written only when the feedback form's save flag is set;
					// otherwise previously stored values stay as they are.
					Settings.Default.SaveAerUserData = OnlineFeedbackForm.SaveUserData;
					if (OnlineFeedbackForm.SaveUserData)
					{
						Settings.Default.AerUserEmail = OnlineFeedbackForm.UserEmail;
						Settings.Default.AerUserName = OnlineFeedbackForm.UserName;
					}

					Settings.Default.MruFilesList = RecentFiles.RecentFiles.SaveFileListToString();
					Settings.Default.MruProjectsList = RecentFiles.RecentProjects.SaveFileListToString();

					Settings.Default.WindowState = WindowState;

					// Size and position are skipped while minimized, so the stored bounds come
					// from the last call made in a normal or maximized state.
					if (WindowState != FormWindowState.Minimized)
					{
						Settings.Default.WindowSize = Size;
						Settings.Default.WindowPosition = Location;
					}

					Settings.Default.RibbonMinimized = !Ribbon.Expanded;

					AutoRefreshEnabled.SaveSettings();

					Settings.Default.FtpProfiles = Ftp.SaveProfiles();

					// An index of -1 means no profile is selected and is stored as an empty name.
					if (Ftp.SelectedProfileIndex != -1)
					{
						Settings.Default.FtpProfile = Ftp.Profiles[Ftp.SelectedProfileIndex].ProfileName;
					}
					else
					{
						Settings.Default.FtpProfile = String.Empty;
					}

					Settings.Default.SelectedColor = colorPicker.SelectedColor;

					ColorPickerForm2.SaveColorHistory();

					// If none of the three items is checked, the stored selection keeps its
					// previous value.
					if (firstCharItem.Checked)
					{
						Settings.Default.SpecialCharSelection = 0;
					}
					else if (secondCharItem.Checked)
					{
						Settings.Default.SpecialCharSelection = 1;
					}
					else if (thirdCharItem.Checked)
					{
						Settings.Default.SpecialCharSelection = 2;
					}

					// Each recent gallery item's Tag must be a ReportRecord; keys are joined with
					// a separator read from the string table and the trailing separator is trimmed
					// afterwards.
					TagPaletteList = String.Empty;
					foreach (ButtonItem CurrentColorSubItem_L in RecentGallery.SubItems)
					{
						CurrentColorSubItem = CurrentColorSubItem_L;
						TagPaletteList = String.Concat(TagPaletteList, (CurrentColorSubItem.Tag as ReportRecord).Key, StringTable.ReadString(26057));
					}

					// TrimEnd removes any trailing run of the separator's characters, not just one
					// copy of the separator.
					TagPaletteList = TagPaletteList.TrimEnd(StringTable.ReadString(26057).ToCharArray());
					Settings.Default.TagPaletteMruList = TagPaletteList;

					Settings.Default.CssDefinition = zoomComboItem.SelectedItem.ToString();

					Settings.Default.Bookmarks = Options.ToXml();

					// The word list is written only when a spell checker exists and the dictionary
					// editor is not open.
					if (SpellChecker != null && !DictionarySettingsControl.EditorLaunched)
					{
						SaveWordList(String.Concat(AppDataDirectory, StringTable.ReadString(125685), Settings.Default.SelectedDictionary, StringTable.ReadString(125717)));
					}

					// Save runs last, so an exception earlier in the block leaves the store
					// unsaved.
					Settings.Default.Save();
				}
				catch (Exception ex)
				{
					// Kept so the outer handler can include it if showing the message box fails.
					SettingsSaveException = ex;
					DialogResult result = branolix.Common.Gui.TaskDialog.MessageBox(this, Application.ProductName, ImageResources.strError, String.Format(ImageResources.strUnkownSettingsError, SettingsSaveException.Message), branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
				}
			}
			catch (Exception exception)
			{
				ErrorReporter.ReportSettingsError(exception, this, TagPaletteList, CurrentColorSubItem, SettingsSaveException);
				throw;
			}
		}

		public void CollapseBackstage()
		{
			try
			{
				AppButton.Expanded = false;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		/// <summary>
		/// Each Show method below follows the same order: focus the tab control, expand the
		/// backstage, then select its tab.
		/// </summary>
		public void ShowBackstageFileTab()
		{
			try
			{
				ActiveControl = backstageTabs;
				AppButton.Expanded = true;
				backstageTabs.SelectedTab = SuperTabItem01;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		public void ShowBackstageRecentTab()
		{
			try
			{
				ActiveControl = backstageTabs;
				AppButton.Expanded = true;
				backstageTabs.SelectedTab = superTabItem03;
				// Flags a pending preview-server check, which the tab-changed handler runs and
				// clears when no document is active and the browser is ready.
				IsDirty = true;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		public void ShowBackstageInfoTab()
		{
			try
			{
				ActiveControl = backstageTabs;
				AppButton.Expanded = true;
				backstageTabs.SelectedTab = ftpTab;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		public void ShowBackstageOptionsTab()
		{
			try
			{
				ActiveControl = backstageTabs;
				AppButton.Expanded = true;
				backstageTabs.SelectedTab = superTabItem05;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}

		public void ShowBackstageHelpTab()
		{
			try
			{
				ActiveControl = backstageTabs;
				AppButton.Expanded = true;
				backstageTabs.SelectedTab = superTabItem04;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportError(ex, this);
				throw;
			}
		}
		
		/// <summary>
		/// Records the selected backstage page, runs a pending preview-server check and stores the
		/// backup manager's selected path.
		/// </summary>
		private void OnBackstageTabChanged(object sender, EventArgs e)
		{
			try
			{
				if (backstageTabs.SelectedPanel == superTabPanel02)
				{
					IsDirty = true;
				}

				// The page index is stored only after initialization, so selection changes during
				// startup do not overwrite the saved page.
				if (isInitialized)
				{
					Settings.Default.BackstagePage = backstageTabs.SelectedTabIndex;
					if (styleManager.ManagerStyle == eStyle.Metro)
					{
						// Under the Metro style the stored index is one lower, e.g. tab index 3 is
						// saved as 2.
						Settings.Default.BackstagePage -=1;
					}
				}

				// The check needs no active document, a ready browser and IsDirty set; IsDirty is
				// cleared only after the check returns, so a throwing check leaves it pending.
				if (!HasActiveDocument && Browser != null)
				{
					if (Browser.IsReady)
					{
						if (IsDirty)
						{
							Browser.ValidatePreviewServer();
							IsDirty = false;
						}
					}
				}

				if (backupManager != null)
				{
					backupManager.SaveSelectedPath();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Collapses the backstage and, for a source or content-element editor, saves or validates
		/// the active document, then registers it as a recent file when the current document's
		/// state is Anchor.Two.
		/// </summary>
		private void OnBackstageOpening(object sender, EventArgs e)
		{
			try
			{
				AppButton.Expanded = false;

				// Any other kind of active child, or none, ends the handler right after the
				// collapse.
				if (!IsActiveChildOfType(typeof (SourceEditorForm)))
				{
					if (!IsActiveChildOfType(typeof (ContentElementEditorForm)))
					{
						return;
					}
				}
				if (ActiveMdiChild is SourceEditorForm)
				{
					bool strItemName = (ActiveMdiChild as SourceEditorForm).SaveDocument((ActiveMdiChild as SourceEditorForm).FilePath);
					// A source document is registered only when it has a file path, so a
					// never-saved new file is not added to the recent list.
					if ((ActiveMdiChild as SourceEditorForm).HasFilePath && CurrentDocument.State == App.Resources.Anchor.Two)
					{
						RegisterRecentFile(sender, e);
						return;
					}
				}
				else if (ActiveMdiChild is ContentElementEditorForm)
				{
					// Content-element editors are validated rather than saved, and register
					// without a file-path check.
					bool strItemName = (ActiveMdiChild as ContentElementEditorForm).IsPageValid();
					if (CurrentDocument.State == App.Resources.Anchor.Two)
					{
						RegisterRecentFile(sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Collapses the backstage and, only when a source editor is active, saves the active
		/// document with an empty path argument.
		/// </summary>
		private void OnDocumentActivated(object sender, EventArgs e)
		{
			try
			{
				AppButton.Expanded = false;
				if (!IsActiveChildOfType(typeof (SourceEditorForm)))
				{
					return;
				}

				bool strItemName = ActiveDocument.SaveDocument(String.Empty);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
	}
}
