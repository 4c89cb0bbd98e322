/*
 * Runs the main window's start-up and shutdown and keeps its commands in step while the app is
 * idle. On load it picks the explorer folder, starts the license session, sets the title and hides
 * or disables features by license configuration, warns about expiry, then reopens the files saved
 * last time and any command-line files. On closing, only the first instance saves the project if
 * asked, the ribbon and dock layouts, and the list of open files with the focused one; that list
 * is what load reads back. After closing it saves settings, disconnects FTP and may launch an
 * external tool for trial installs before exiting. Each handler reports failures with its partial
 * state and rethrows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using NHunspell;
using branolix.Common;
using branolix.Common.Ftp;
using branolix.Common.Gui;
using branolix.Common.OnlineFeedback;
using branolix.LicenseManager;
using static branolix.LicenseManager.BuildDateAttribute;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;
using branolix.Common.Gui.TabbedPanel;
using WeOnlyDo.Client;
using FlexCell;
using Settings = branolix.Webarchitect.Properties.Settings;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
	{
        private void HandleMainFormLoad(object sender, System.EventArgs e)
        {
            // These locals sit outside the try so the catch can pass whatever state load had
            // reached to ReportLoadError.
            string[] openFiles = default(string[]);
            int fileIndex = 0;
            EditorFormBase editor = default(EditorFormBase);
            System.Exception licenseException = default(System.Exception);
            try
            {
                // Turns the refresh timer off before anything else runs; nothing in this handler
                // turns it back on.
                this.refreshTimer.Enabled = false;
                this.AutoRefreshEnabled.UpdateSplitSize();
                // A fixed folder wins if it exists. Otherwise the last explorer path is used only
                // if it exists and is not the desktop folder. If neither holds, LocalPath keeps
                // its current value.
                if (global::branolix.Webarchitect.Properties.Settings.Default.UseFixedOpenFilesFolder && System.IO.Directory.Exists(global::branolix.Webarchitect.Properties.Settings.Default.FixedOpenFilesFolder))
                {
                    this.AutoRefreshEnabled.LocalPath = global::branolix.Webarchitect.Properties.Settings.Default.FixedOpenFilesFolder;
                }
                else if (global::branolix.Webarchitect.Properties.Settings.Default.FileExplorerLocalPath != string.Empty)
                {
                    if (System.IO.Directory.Exists(global::branolix.Webarchitect.Properties.Settings.Default.FileExplorerLocalPath) && System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) != global::branolix.Webarchitect.Properties.Settings.Default.FileExplorerLocalPath)
                    {
                        this.AutoRefreshEnabled.LocalPath = global::branolix.Webarchitect.Properties.Settings.Default.FileExplorerLocalPath;
                    }
                }
                this.backstageTabs.SelectedTabIndex = global::branolix.Webarchitect.Properties.Settings.Default.BackstagePage;
                // Failures from here to the file restore go to the license manager's own handler
                // instead of aborting load, so command-line files below still open.
                try
                {
                    this.License.StartSession(BuildDateAttribute.GetAssemblyBuildDate());
                    if (this.License.State == global::branolix.LicenseManager.LicenseState.Activated)
                    {
                        // This flag stays set once true and is read at close to skip the trial
                        // tool launch.
                        global::branolix.Webarchitect.Properties.Settings.Default.HasEverBeenActivated = true;
                    }
                    this.DockPanels.ApplyLicenseRestrictions();
                    this.pageHost.RefreshLicenseInfo();
                    if (global::branolix.Webarchitect.Properties.Settings.Default.ShowWelcomePage)
                    {
                        this.NewWebPage();
                    }
                    base.WindowState = global::branolix.Webarchitect.Properties.Settings.Default.WindowState;
                    this.Ftp.HostingAdLink = ImageResources.strHostingAdLink;
                    this.Ftp.HostingAdText = ImageResources.strHostingAdText;
                    this.RebuildContextMenu();
                    // The title is built as ProductName + table string + edition string + table
                    // string. Both freeware configurations hide the same items, and plain
                    // Commercial_Freeware also disables a further set.
                    switch (this.License.Configuration)
                    {
                        case global::branolix.LicenseManager.ConfigurationType.Commercial_Freeware:
                        case global::branolix.LicenseManager.ConfigurationType.Commercial_Freeware_Expiration:
                        {
                            if (this.License.Configuration == global::branolix.LicenseManager.ConfigurationType.Commercial_Freeware)
                            {
                                this.Text = this.ProductName + StringTable.ReadString(9316) + ImageResources.strFreeware + StringTable.ReadString(9321);
                            }
                            else
                            {
                                this.Text = this.ProductName + StringTable.ReadString(9316) + ImageResources.strStandard + StringTable.ReadString(9321);
                            }
                            this.HideItem(this.openMenuItem);
                            this.HideItem(this.newFileMenuItem);
                            this.HideItem(this.saveAllMenuItem);
                            this.HideItem(this.copyMenuItem);
                            this.HideItem(this.ButtonItem011);
                            this.scriptRunner.HideTemplateControls();
                            this.HideItem(this.exportPdfButton);
                            this.HideItem(this.closeMenuItem);
                            this.SetDockPanelVisible(this.dockContainerItem, false);
                            this.scriptRunner.EditorLink.Hide();
                            this.HideItem(this.activateMenuItem);
                            this.HideItem(this.renewMenuItem);
                            this.HideItem(this.bookmarkButton);
                            // Secure FTP, key authentication and server preview are turned off for
                            // both freeware configurations; the preview change is written to the
                            // shared settings object, not a local flag.
                            this.Ftp.SecureFtp = false;
                            this.Ftp.PkiAuthentication = false;
                            global::branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview = false;
                            if (this.License.Configuration == global::branolix.LicenseManager.ConfigurationType.Commercial_Freeware)
                            {
                                this.ftpTab.Enabled = false;
                                this.sftpTab.Enabled = false;
                                this.AutoRefreshEnabled.ServerItemVisible = false;
                                this.AutoRefreshEnabled.FavoritesEnabled = false;
                                this.styleMenuItem.Enabled = false;
                                // The style is forced, and styleMenuItem is disabled above, so the
                                // user cannot change it.
                                this.ApplyStyle(DevComponents.DotNetBar.eStyle.Office2010Blue);
                                this.LockRibbonBar(this.backstageRibbonBar);
                                this.LockRibbonBar(this.ribbonBar10);
                                this.toolsMenuItem.Enabled = false;
                                this.reportMenuItem.Enabled = false;
                                this.buttonItem018.Enabled = false;
                                this.ftpMenuItem.Enabled = false;
                                this.webServerMenuItem.Enabled = false;
                                this.sftpMenuItem.Enabled = false;
                            }
                            break;
                        }
                        case global::branolix.LicenseManager.ConfigurationType.Commercial_Professional:
                        {
                            this.Text = this.ProductName + StringTable.ReadString(9316) + ImageResources.strProfessional + StringTable.ReadString(9321);
                            break;
                        }
                        // Every configuration not named above, including trial, gets the trial
                        // title and the visible trial label.
                        default:
                        {
                            this.Text = this.ProductName + StringTable.ReadString(9316) + ImageResources.strTrial + StringTable.ReadString(9321);
                            // The remaining trial period replaces a placeholder from the string
                            // table, and the ribbon is refreshed so the label shows.
                            this.trialLabel.Text = this.trialLabel.Text.ReplaceHidden(StringTable.ReadString(72339), this.License.RemainingTrialPeriodLength.ToString());
                            this.trialLabel.Visible = true;
                            this.RibbonControl.Refresh();
                            break;
                        }
                    }
                    // The expiry check runs after the switch, for every configuration.
                    if (this.License.ExpirationDate <= System.DateTime.Now)
                    {
                        if (this.License.RenewalUrl != string.Empty)
                        {
                            // ShowCommandBox returning 0 means the first command was picked; the
                            // renewal URL is then opened with its default handler.
                            if (branolix.Common.Gui.TaskDialog.ShowCommandBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strLicenseExpired, ImageResources.strLicenseExpiredRenewal, ImageResources.strLicenseExpiredRenewalCommands, true) == 0)
                            {
                                System.Diagnostics.Process.Start(this.License.RenewalUrl);
                            }
                        }
                        else
                        {
                            branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strLicenseExpired, ImageResources.strLicenseExpiredDescription, eTaskDialogButtons.OK, eSysIcons.Information);
                        }
                    }
                    if (global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenedFiles)
                    {
                        // Reads the list written on close. Each character of the separator string
                        // splits, so a saved "A<sep>B" gives the two paths A and B.
                        openFiles = global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenedFilesHistory.Split(StringTable.ReadString(9787).ToCharArray());
                        for (fileIndex = 0; fileIndex < openFiles.Length; fileIndex++)
                        {
                            string file = openFiles[fileIndex];
                            // Paths that no longer exist are skipped without notice.
                            if (System.IO.File.Exists(file))
                            {
                                this.ActivateOrOpenDocument(file);
                            }
                        }
                        if (global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenFilesFocus != null)
                        {
                            // Focuses the first source editor whose path equals the saved focus
                            // path and stops there.
                            Form[] children = this.MdiChildren;
                            for (int childIndex = 0; childIndex < children.Length; childIndex++)
                            {
                                Form child = children[childIndex];
                                editor = (EditorFormBase)child;
                                if (editor is SourceEditorForm)
                                {
                                    if ((editor as SourceEditorForm).FilePath == global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenFilesFocus)
                                    {
                                        editor.Focus();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    licenseException = ex;
                    this.License.HandleLicenseManagerException(licenseException, true);
                }
                // Command-line files open after the restored ones.
                if (this.allowedNames != null && this.allowedNames.Length > 0)
                {
                    this.OpenCommandLineFiles(this.allowedNames);
                }
            }
            catch (System.Exception ex)
            {
                // The rethrow keeps the original stack after the report.
                ErrorReporter.ReportLoadError(ex, this, sender, e, openFiles, fileIndex, editor, licenseException);
                throw;
            }
        }

		private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Declared outside the try so ReportHandlerError can receive the dialog choice, the
			// history built so far and the last editor.
			int choice = 0;
			string history = null;
			EditorFormBase editor = null;
			try
			{
				// Only the first instance saves the project, layouts and file history; later
				// instances close without touching them.
				if (this.singleInstance.First)
				{
					// Choice 0 saves the project and cancels closing if the save fails. Choice -1
					// cancels closing. Any other choice closes without saving.
					if (this.CurrentDocument.State == App.Resources.Anchor.Two)
					{
						choice = branolix.Common.Gui.TaskDialog.ShowCommandBox(this, this.ProductName, ImageResources.strUnsavedWebSiteOpen, ImageResources.strUnsavedWebsiteOpenDescription, ImageResources.strUnsavedWebsiteOptions, true);
						if (choice == 0)
						{
							e.Cancel = !this.CurrentDocument.SaveProject();
							if (!e.Cancel)
							{
								this.RecentFiles.RecentProjects.AddFile(this.CurrentDocument.ProjectFilePath);
							}
						}
						else if (choice == -1)
						{
							e.Cancel = true;
						}
					}
					global::branolix.Webarchitect.Properties.Settings.Default.QatLayoutDefintion = this.Ribbon.QatLayout;
					try
					{
						// Panels are brought to front before the layout is read. If reading it
						// throws, an empty layout is stored instead of stopping the close.
						this.BringPanelsToFront();
						global::branolix.Webarchitect.Properties.Settings.Default.WindowLayoutDefinition = this.barManager.LayoutDefinition;
					}
					catch
					{
						global::branolix.Webarchitect.Properties.Settings.Default.WindowLayoutDefinition = string.Empty;
					}
					// Builds the history that load splits back into paths.
					if (global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenedFiles)
					{
						history = string.Empty;
						Form[] children = this.MdiChildren;
						for (int childIndex = 0; childIndex < children.Length; childIndex++)
						{
							Form child = children[childIndex];
							editor = (EditorFormBase)child;
							if (editor is SourceEditorForm)
							{
								if (!(editor as SourceEditorForm).HasHeaderFooter)
								{
									if (!(editor as SourceEditorForm).IsTemporary)
									{
										if (System.IO.File.Exists((editor as SourceEditorForm).FilePath))
										{
											// Header/footer editors, temporary editors and files
											// missing on disk are left out. Each kept path is
											// followed by the separator, so two files give
											// "A<sep>B<sep>" before trimming.
											history = history + (editor as SourceEditorForm).FilePath + StringTable.ReadString(9787);
										}
									}
								}
							}
						}
						// Trims the trailing separator, so "A<sep>B<sep>" is stored as "A<sep>B".
						history = history.TrimEnd(StringTable.ReadString(9787).ToCharArray());
						global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenedFilesHistory = history;
						// If the active child is a source editor without header/footer and its
						// file exists, its path is kept as the focus path and the return skips the
						// clearing below; otherwise the focus path is set to empty.
						if (base.ActiveMdiChild is SourceEditorForm)
						{
							if (!(base.ActiveMdiChild as SourceEditorForm).HasHeaderFooter)
							{
								if (System.IO.File.Exists((base.ActiveMdiChild as SourceEditorForm).FilePath))
								{
									global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenFilesFocus = (base.ActiveMdiChild as SourceEditorForm).FilePath;
									return;
								}
							}
						}
						global::branolix.Webarchitect.Properties.Settings.Default.RestoreAllOpenFilesFocus = string.Empty;
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportHandlerError(ex, this, sender, e, choice, history, editor);
				throw;
			}
		}

		/// <summary>
		/// Each BringToFront puts that control on top of the z-order, so calling them in this
		/// sequence leaves tabStrip frontmost, then the right, bottom, left and top dock sites.
		/// </summary>
		private void BringPanelsToFront()
		{
			try
			{
				this.topDockSite.BringToFront();
				this.leftDockSite.BringToFront();
				this.bottomDockSite.BringToFront();
				this.rightDockSite.BringToFront();
				this.tabStrip.BringToFront();
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportMethodError(ex, this);
				throw;
			}
		}

		/// <summary>
		/// Runs only in the first instance. It saves settings, then sets isLocked, disconnects FTP
		/// if connected and refreshes the preview before the trial check and exit.
		/// </summary>
		private void HandleFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				if (this.singleInstance.First)
				{
					this.SaveSettings();
					this.isLocked = true;
					if (this.Ftp.State != WeOnlyDo.Client.States.Disconnected)
					{
						this.Ftp.Disconnect();
					}
					this.DockPanels.RefreshPreview();
					// The external tool is launched only for a trial that is not restarting, had
					// no start-up error, has not had its update right expire or been deactivated,
					// was never activated, and whose tool file exists.
					if (this.License.State == LicenseState.Trial)
					{
						if (!this.License.IsRestarting && !this.hasStartupError)
						{
							if (!this.License.AllowUpdatesExpired)
							{
								if (!this.License.IsDeactivated)
								{
									if (!global::branolix.Webarchitect.Properties.Settings.Default.HasEverBeenActivated)
									{
										if (System.IO.File.Exists(System.IO.Path.Combine(ApplicationDirectory, StringTable.ReadString(210580))))
										{
											// Any failure while starting the tool is swallowed so
											// that closing still reaches Application.Exit.
											try
											{
												string toolPath = System.IO.Path.Combine(ApplicationDirectory, StringTable.ReadString(210580));
												// The parts are joined by string.Concat with no
												// separators added, so the table strings between
												// values supply them. The last value is the used
												// trial period: a length of 30 with 12 remaining
												// gives 18.
												string[] arguments = new string[]
												{
													StringTable.ReadString(210597),
													System.Windows.Forms.Application.ProductName,
													StringTable.ReadString(194945),
													this.License.ApplicationId,
													StringTable.ReadString(8695),
													this.License.Configuration.ToString(),
													StringTable.ReadString(8695),
													System.Windows.Forms.Application.ProductVersion.ToString(),
													StringTable.ReadString(8695),
													Helper.GetLanguage(true).ToLower(),
													StringTable.ReadString(8695),
													(this.License.TrialPeriodLength - this.License.RemainingTrialPeriodLength).ToString()
												};
												System.Diagnostics.Process.Start(toolPath, string.Concat(arguments));
											}
											catch
											{
											}
										}
									}
								}
							}
						}
					}
					// Ends the message loops of every form in the application.
					System.Windows.Forms.Application.Exit();
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Does work only when a form of the app is active and this window is visible and not
		/// minimized.
		/// </summary>
		private void HandleIdleClipboardCheck(object sender, System.EventArgs e)
		{
			bool needsRefresh = false;
			bool hasText = false;
			bool hasHtml = false;
			try
			{
				if (System.Windows.Forms.Form.ActiveForm != null)
				{
					if (base.Visible)
					{
						if (base.WindowState != System.Windows.Forms.FormWindowState.Minimized)
						{
							needsRefresh = false;
							// Any state other than Zero enables the document commands, and copy
							// only at state Two. needsRefresh is set only when ButtonItem011 is
							// about to flip, so the ribbon repaints on a transition and not on
							// every idle tick.
							if (this.CurrentDocument.State != App.Resources.Anchor.Zero)
							{
								if (!this.ButtonItem011.Enabled)
								{
									needsRefresh = true;
								}
								this.copyMenuItem.Enabled = (this.CurrentDocument.State == App.Resources.Anchor.Two);
								this.ButtonItem011.Enabled = (this.closeMenuItem.Enabled = true);
								this.HomeTab.Visible = (this.publishTab.Visible = true);
							}
							else
							{
								if (this.ButtonItem011.Enabled)
								{
									needsRefresh = true;
								}
								this.copyMenuItem.Enabled = (this.ButtonItem011.Enabled = (this.closeMenuItem.Enabled = false));
								this.HomeTab.Visible = (this.publishTab.Visible = false);
								// If the tab just hidden was selected, DefaultTab is selected
								// instead so no hidden tab stays current.
								if (this.Ribbon.SelectedRibbonTabItem == this.HomeTab || this.Ribbon.SelectedRibbonTabItem == this.publishTab)
								{
									this.Ribbon.SelectedRibbonTabItem = this.DefaultTab;
								}
							}
							// Clipboard calls can throw when another process holds the clipboard.
							// Those errors are ignored here, and the check runs again on the next
							// idle.
							try
							{
								hasText = System.Windows.Forms.Clipboard.ContainsText();
								// HTML is checked only when text is present; with no text hasHtml
								// is false.
								hasHtml = (hasText ? System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Html) : false);
								// UpdateCommandStates runs only when a cached clipboard flag
								// changes. The active child may not be an EditorFormBase, and then
								// null is passed.
								if (hasText != this.clipboardHasText)
								{
									this.clipboardHasText = System.Windows.Forms.Clipboard.ContainsText();
									this.UpdateCommandStates(base.ActiveMdiChild as EditorFormBase);
								}
								if (hasHtml != this.clipboardHasHtml)
								{
									this.clipboardHasHtml = System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Html);
									this.UpdateCommandStates(base.ActiveMdiChild as EditorFormBase);
								}
							}
							catch
							{
							}
							// Repaints the ribbon only when the document commands changed state
							// above.
							if (needsRefresh)
							{
								this.Ribbon.Refresh();
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				ErrorReporter.ReportHandlerError(ex, this, sender, e, needsRefresh, hasText, hasHtml);
				throw;
			}
		}
    }
}
