/*
 * Handles the preview panel's toolbar and menu events. It covers the status caption, pinning the
 * preview to the active MDI child, the web-server preview toggle, showing or hiding bars and
 * rulers, fixed device sizes and rotation, and a URL history kept in engineSelector's items and
 * saved to settings. It also has a native library loader and a cached screen DPI value. Every
 * member wraps its body in try/catch, passes the exception and its arguments to ErrorReporter,
 * then rethrows.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace App.Resources
{
	public partial class PreviewPanel: UserControl
	{
		/// <summary>
		/// Sets the preview panel caption to a string-table message; ShowReadyStatus below sets the
		/// other caption the same way.
		/// </summary>
		private void ShowLoadingStatus(object sender, System.EventArgs e)
		{
			try
			{
				((Control) previewPanel).Text = StringTable.ReadString(248160);
			}
			catch (Exception ex)
			{
				// Uses throw; rather than throw ex; so the original stack trace reaches the caller
				// after the report is made.
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void ShowReadyStatus(object sender, EventArgs e)
		{
			try
			{
				((Control) previewPanel).Text = StringTable.ReadString(248155);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// When checked, pins to the active MDI child unless there is none or it is a BrowserForm.
		/// Pinning stores the child in Tag and appends a separator and the child's title to the
		/// tooltip. In the other cases it unchecks itself, clears Tag and trims the tooltip.
		/// </summary>
		private void OnPinWindowChecked(object sender, System.EventArgs e)
		{
			try
			{
				if (followDocumentItem.Checked)
				{
					if (((Form) mainForm).ActiveMdiChild != null)
					{
						if (!(((Form) mainForm).ActiveMdiChild is BrowserForm))
						{
							((BaseItem) followDocumentItem).Tag = ((Form) mainForm).ActiveMdiChild;
							DevComponents.DotNetBar.ButtonItem item = followDocumentItem;
							((BaseItem) item).Tooltip = ((BaseItem) item).Tooltip + StringTable.ReadString(263024) + ((Form) mainForm).ActiveMdiChild.Text;
							return;
						}
					}
					((BaseItem) followDocumentItem).Tag = null;
					followDocumentItem.Checked = false;
					// Remove(index) drops everything from the first separator onward, so "base +
					// separator + title" goes back to "base". The IndexOf check avoids Remove(-1),
					// which would throw.
					if (((BaseItem) followDocumentItem).Tooltip.IndexOf(StringTable.ReadString(263024)) >= 0)
					{
						((BaseItem) followDocumentItem).Tooltip = ((BaseItem) followDocumentItem).Tooltip.Remove(((BaseItem) followDocumentItem).Tooltip.IndexOf(StringTable.ReadString(263024)));
					}
				}
				else
				{
					((BaseItem) followDocumentItem).Tag = null;
					if (((BaseItem) followDocumentItem).Tooltip.IndexOf(StringTable.ReadString(263024)) >= 0)
					{
						((BaseItem) followDocumentItem).Tooltip = ((BaseItem) followDocumentItem).Tooltip.Remove(((BaseItem) followDocumentItem).Tooltip.IndexOf(StringTable.ReadString(263024)));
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
		/// Raises the main form button's Click, so the same action runs as a real click on that
		/// button.
		/// </summary>
		private void OnBrowseClick(object sender, System.EventArgs e)
		{
			try
			{
				((BaseItem) mainForm.ButtonItem010).RaiseClick();
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Does nothing while the application button menu is expanded. Turning the option on needs
		/// a non-empty preview URL and an existing web folder. If either is missing, the setting is
		/// forced to false and a command box is shown. Choosing command 0 clears focusPending and
		/// switches the browser tab.
		/// </summary>
		private void OnUseWebServerChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
		{
			try
			{
				if (!((BaseItem) mainForm.AppButton).Expanded)
				{
					if (autoRefreshItem.Checked)
					{
						if (!(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewUrl != string.Empty) || !System.IO.Directory.Exists(branolix.Webarchitect.Properties.Settings.Default.WebServerPreviewWebFolder))
						{
							branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview = false;
							if (branolix.Common.Gui.TaskDialog.ShowCommandBox((IWin32Window) mainForm, System.Windows.Forms.Application.ProductName, ImageResources.strWebServerIsNotConfigured, ImageResources.strWebServerIsNotConfiguredDescription, ImageResources.strWebServerIsNotConfiguredCommands, true) == 0)
							{
								focusPending = false;
								mainForm.Browser.SelectTabByName(StringTable.ReadString(263029));
							}
							// Returning here skips the assignment below, so the setting stays
							// false; the item's Checked state is not changed by this method.
							return;
						}
					}
					branolix.Webarchitect.Properties.Settings.Default.UseWebServerForPreview = autoRefreshItem.Checked;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// On success returns the raw module handle, and nothing here frees it. Any failure reaches
		/// the caller as an Exception that wraps the original, after ErrorReporter has logged the
		/// handle, the error code and the inner exception.
		/// </summary>
		public static IntPtr LoadNativeLibrary(string fileName)
		{
			IntPtr handle = default(IntPtr);
			int errorCode = default(int);
			Exception innerError = default(Exception);
			try
			{
				IntPtr result;
				try
				{
					handle = LoadLibraryEx(fileName, IntPtr.Zero, DefaultFlags);
					if (handle == IntPtr.Zero)
					{
						// Reads the Win32 error right after the failed call, before any other call
						// can overwrite it. The error text then includes the file name and this
						// code.
						errorCode = Marshal.GetLastWin32Error();
						throw new ApplicationException(string.Format(ImageResources.strDllLoadError, fileName, errorCode));
					}
					result = handle;
				}
				catch (Exception loadError)
				{
					innerError = loadError;
					throw new Exception(string.Format(ImageResources.strCouldNotLoadLibrary, fileName, System.Environment.NewLine, innerError.Message), innerError);
				}
				return result;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportLibraryError(ex, fileName, handle, errorCode, innerError);
				throw;
			}
		}

		/// <summary>
		/// Caches the value in NoSelection, where -1 means not yet computed. It stores 96 before
		/// querying, so if CreateDC or GetDeviceCaps throws, the swallowed error leaves 96 and the
		/// query is never retried. Example: on the first call GetDeviceCaps returns 120, so 120 is
		/// cached and returned. A later call returns 120 without creating a device context.
		/// </summary>
		private static int ScreenDpi
		{
			get
			{
				IntPtr deviceContext = default(IntPtr);
				try
				{
					if (NoSelection != -1)
					{
						return NoSelection;
					}
					NoSelection = 96;
					try
					{
						deviceContext = CreateDC(StringTable.ReadString(263058), null, null, IntPtr.Zero);
						if (deviceContext != IntPtr.Zero)
						{
							NoSelection = GetDeviceCaps(deviceContext, DefaultFontDpi);
							// A zero result is replaced by 96, so callers never receive 0.
							if (NoSelection == 0)
							{
								NoSelection = 96;
							}
							DeleteDC(deviceContext);
						}
					}
					catch (Exception)
					{
					}
					return NoSelection;
				}
				catch (Exception ex)
				{
					ErrorReporter.ReportPropertyError(ex, deviceContext);
					throw;
				}
			}
		}

		private void OnShowStatusBarChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Visibility follows the menu item, but the saved setting is read from the
				// ShowAddressBar property rather than from the item.
				addressBar.Visible = showAddressBarItem.Checked;
				branolix.Webarchitect.Properties.Settings.Default.PreviewBrowserShowStatusBar = ShowAddressBar;
				if (addressBar.Visible)
				{
					mainForm.SetStatusText(string.Empty);
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnShowRulersChanged(object sender, System.EventArgs e)
		{
			try
			{
				((Control) addressPanel).Visible = ((Control) mainPanel).Visible = ShowRulers = autoCenterItem.Checked;
				branolix.Webarchitect.Properties.Settings.Default.PreviewBrowserShowRulers = ShowRulers;
				// Only an undocked pane is positioned by hand. With rulers shown it is offset by
				// the ruler panels' width and height; otherwise it goes back to the origin.
				if (browserPane.Dock == DockStyle.None)
				{
					if (autoCenterItem.Checked)
					{
						browserPane.Location = new System.Drawing.Point(((Control) addressPanel).Width, ((Control) leftPanel).Height);
						return;
					}
					browserPane.Location = new System.Drawing.Point(0, 0);
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Each preset handler passes a fixed width and height to ResizeContent; the handlers below
		/// differ only in their numbers.
		/// </summary>
		private void OnResizeTo1280x720(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(1280, 720);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnOpenDocumentClick(object sender, System.EventArgs e)
		{
			try
			{
				// Opens a help topic through MainForm.OpenHelp, using a string-table key.
				MainForm.OpenHelp(StringTable.ReadString(263073));
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnUrlSelected(object sender, System.EventArgs e)
		{
			try
			{
				// The text is recorded in the history before navigating, so it is kept even if
				// Navigate throws.
				AddToUrlHistory(((BaseItem) engineSelector).Text);
				Navigate(((BaseItem) engineSelector).Text, new System.Drawing.Point(0, 0));
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Scans every item for an exact, case-sensitive match, without stopping early. If there is
		/// none, the URL is inserted at the top. The persisted string is then rebuilt from all
		/// items, except those starting with the marker string, each followed by the separator.
		/// Example: items ["b","a"] plus "c" give ["c","b","a"], saved as "c"+sep+"b"+sep+"a"+sep.
		/// A duplicate is not moved to the top.
		/// </summary>
		private void AddToUrlHistory(string url)
		{
			bool found = default(bool);
			string existingUrl = default(string), history = default(string), entry = default(string);
			try
			{
				found = false;
				System.Collections.IEnumerator existingEnumerator = engineSelector.Items.GetEnumerator();
				System.IDisposable existingDisposable;
				try
				{
					while (existingEnumerator.MoveNext())
					{
						// Items are cast to string, so a non-string item would throw
						// InvalidCastException.
						existingUrl = (string)existingEnumerator.Current;
						if (existingUrl == url)
						{
							found = true;
						}
					}
				}
				finally
				{
					// Disposes the enumerator if it is disposable, as foreach would.
					existingDisposable = existingEnumerator as System.IDisposable;
					if (existingDisposable != null)
					{
						existingDisposable.Dispose();
					}
				}
				if (!found)
				{
					engineSelector.Items.Insert(0, url);
				}
				history = string.Empty;
				System.Collections.IEnumerator entryEnumerator = engineSelector.Items.GetEnumerator();
				try
				{
					while (entryEnumerator.MoveNext())
					{
						entry = (string)entryEnumerator.Current;
						if (!entry.StartsWith(StringTable.ReadString(21557)))
						{
							history = history + entry + StringTable.ReadString(9787);
						}
					}
				}
				finally
				{
					System.IDisposable entryDisposable = entryEnumerator as System.IDisposable;
					if (entryDisposable != null)
					{
						entryDisposable.Dispose();
					}
				}
				branolix.Webarchitect.Properties.Settings.Default.PreviewUrlHistory = history;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportMethodError(ex, this, url, found, existingUrl, history, entry);
				throw;
			}
		}

		private void OnHistoryVisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only the bar's visibility changes; nothing is saved to settings here.
				historyBar.Visible = autoPreviewItem.Checked;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void UpdateUrlTooltip(object sender, System.EventArgs e)
		{
			try
			{
				((BaseItem) engineSelector).Tooltip = ((BaseItem) engineSelector).Text;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnResizeTo640x960(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(640, 960);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnResizeTo320x480(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(320, 480);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnResizeTo480x800(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(480, 800);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnResizeTo768x1024(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(768, 1024);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnResizeTo600x1024(object sender, System.EventArgs e)
		{
			try
			{
				ResizeContent(600, 1024);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Swaps the last width and height through temp. Example: a last size of 320x480 calls
		/// ResizeContent(480, 320).
		/// </summary>
		private void OnRotateClick(object sender, System.EventArgs e)
		{
			int height = default(int), width = default(int), temp = default(int);
			try
			{
				height = lastHeight;
				width = lastWidth;
				temp = height;
				height = width;
				width = temp;
				ResizeContent(width, height);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportMethodError(ex, this, sender, e, height, width, temp);
				throw;
			}
		}

		private void OnPreviewLoaded(object sender, System.EventArgs e)
		{
			try
			{
				// Passes string.Empty to SetImageFolder, then copies the pane's current left and
				// top padding into previewWidth and previewHeight.
				browserPane.SetImageFolder(string.Empty);
				previewWidth = browserPane.PaddingLeft;
				previewHeight = browserPane.PaddingTop;
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnLoadPreviewFile(object sender, System.EventArgs e)
		{
			try
			{
				// Sets an image folder under the application directory with a bottom anchor. It
				// then reads the padding and reapplies the last chosen size through
				// SetSizeWithPadding.
				browserPane.SetImageFolder(System.IO.Path.Combine(MainForm.ApplicationDirectory, StringTable.ReadString(263090)), System.Windows.Forms.AnchorStyles.Bottom);
				previewWidth = browserPane.PaddingLeft;
				previewHeight = browserPane.PaddingTop;
				browserPane.SetSizeWithPadding(new System.Drawing.Size(lastWidth, lastHeight));
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnUrlKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Enter in the URL box raises fallbackButton's Click.
				if (e.KeyCode == Keys.Return)
				{
					((BaseItem) fallbackButton).RaiseClick();
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		private void OnClearHistoryClick(object sender, System.EventArgs e)
		{
			try
			{
				// Any text other than the exact clear-history entry is treated as a normal go
				// action.
				if (((BaseItem) engineSelector).Text != StringTable.ReadString(21557) + ImageResources.strClearHistory + StringTable.ReadString(9340))
				{
					((BaseItem) fallbackButton).RaiseClick();
					return;
				}
				// The list is emptied and only the clear-history entry is added back. That entry
				// starts with the marker, so AddToUrlHistory skips it and saves an empty history
				// string.
				engineSelector.Items.Clear();
				AddToUrlHistory(StringTable.ReadString(21557) + ImageResources.strClearHistory + StringTable.ReadString(9340));
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Disposes the components container only on an explicit Dispose (disposing true).
				// base.Dispose runs in both cases.
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}
	}
}
