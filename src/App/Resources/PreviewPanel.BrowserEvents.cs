/*
 * Event handlers for a preview panel that can render through one of three embedded browser engines
 * (Internet Explorer, Gecko, WebKit), plus its toolbar and engine selector. Each engine's
 * navigating handler either intercepts one special URL, cancelling it and re-rendering the active
 * editor without the web server, or sets EngineInitialized and starts LoadTimer. A load-completion
 * handler then stops the timer, deletes temporary files, restores scroll position and editor focus
 * and clears EngineInitialized; if the timer fires first, HandleLoadTimeout stops the engine and
 * shows a message. Back, Forward and Stop act on whichever engine activeEngine names. Every
 * handler reports exceptions through ErrorReporter and then rethrows them.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;
using Gecko;
using WebKit;

using branolix.Common.Gui;
using ActiproSoftware.SyntaxEditor;
using mshtml;
using branolix.Common.Gui.TabbedPanel;
using System.Xml.Serialization;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;
using NHunspell;

#endregion
namespace App.Resources
{
	/// <summary>
	/// Preview.
	/// </summary>
	public partial class PreviewPanel : System.Windows.Forms.UserControl
	{
		#region eventhandler
		/// <summary>
		/// Runs before each IE navigation. Only a URL equal to string-table entry 262617 is
		/// intercepted; with license configuration 2 or 3 preview switches off the web server and
		/// re-renders, otherwise only the strOnlyInProVersion warning is shown.
		/// </summary>
		private void HandleIeNavigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			try {

				string url = e.Url.ToString();
				// The whole URL string must match exactly; any other URL counts as a normal page
				// load.
				if(url == StringTable.ReadString(262617)) {
					e.Cancel = true;
					if(mainForm.License.Configuration == 3 || mainForm.License.Configuration == 2) {
						Settings.Default.UseWebServerForPreview = false;
						// Reset before ShowPreview re-renders the active editor with the changed
						// setting.
						EngineInitialized = false;
						// A child that is not an EditorFormBase reaches ShowPreview as null
						// through the as-cast.
						if(mainForm.ActiveMdiChild != null)
							ShowPreview(mainForm.ActiveMdiChild as EditorFormBase);
					} else {
						EngineInitialized = false;
						DialogResult dialogres = branolix.Common.Gui.TaskDialog.MessageBox(mainForm, Application.ProductName, ImageResources.strOnlyInProVersion, string.Empty, branolix.Common.Gui.eTaskDialogButtons.Cancel, branolix.Common.Gui.eSysIcons.Warning);
					}

				} else {
					// A normal load has begun: LoadTimer runs until a completion handler stops it
					// or HandleLoadTimeout fires.
					EngineInitialized = true;
					LoadTimer.Start();
				}
			} catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Gecko counterpart of HandleIeNavigating with the same interception, but with no license
		/// check.
		/// </summary>
		private void HandleGeckoNavigating(object sender, Gecko.Events.GeckoNavigatingEventArgs e) {
			try {

				string url = (e.Uri.ToString());
				if(url == StringTable.ReadString(262617))
				{
					e.Cancel = true;
					Settings.Default.UseWebServerForPreview = false;
					EngineInitialized = false;
					if(mainForm.ActiveMdiChild != null)
						ShowPreview(mainForm.ActiveMdiChild as EditorFormBase);
				} else {
					EngineInitialized = true;
					LoadTimer.Start();
				}
			} catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// WebKit counterpart with the same interception and no license check.
		/// </summary>
		private void HandleWebKitNavigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			try 
			{

			string url = (e.Url.ToString());
			if(url == StringTable.ReadString(262617))
			{
				e.Cancel = true;

				Settings.Default.UseWebServerForPreview = false;
				EngineInitialized = false;
				if(mainForm.ActiveMdiChild != null)
					ShowPreview(mainForm.ActiveMdiChild as EditorFormBase);
				} else {
				EngineInitialized = true;
				LoadTimer.Start();
			}
			} catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// IE load completion; besides the shared cleanup it labels the rendering mode.
		/// </summary>
		private void HandleIeDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				// Lets pending window messages run before the timer is stopped and the finished
				// page is inspected.
				Application.DoEvents();

				LoadTimer.Stop();

				CleanupTempFiles();

				// compatMode is compared with string-table entry 262662 to choose the standards or
				// quirks label text.
				if((ieBrowser.Document.DomDocument as mshtml.IHTMLDocument5).compatMode == StringTable.ReadString(262662))
					compatModeLabel.Text = ImageResources.strIeStandardsCompliantMode;
				else compatModeLabel.Text = ImageResources.strIeQuirksMode;
				// When the DOM also implements IHtmlDocument, its documentMode number is appended
				// between two string-table fragments.
				if(ieBrowser.Document.DomDocument is IHtmlDocument)
					compatModeLabel.Text += StringTable.ReadString(262683) + (ieBrowser.Document.DomDocument as IHtmlDocument).documentMode.ToString() + StringTable.ReadString(262698);
				// The label text changed, so its size is recalculated before mainBar lays out
				// again below.
				compatModeLabel.RecalcSize();

				// Returns the view to the scroll offset stored on the active document.
				if(activeDocument != null)
					SetScrollPosition(activeDocument.ScrollPosition);

				// Only a SourceEditorForm gets focus back; focusPending itself stays set here.
				if(focusPending)
					if(activeDocument != null && activeDocument is SourceEditorForm)
						(activeDocument as SourceEditorForm).Editor.Focus();

				// Marks the load as finished so the next navigation is treated as a new one.
				EngineInitialized = false;

				mainBar.RecalcLayout();
				UpdateDocumentCursor(null, EventArgs.Empty);
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Skips address and status updates for the string-table entry 20246 URL, but
		/// engineSelector is updated for every URL.
		/// </summary>
		private void HandleIeNavigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			try
			{
				if(e.Url.ToString() != StringTable.ReadString(20246))
				{
					// The URL goes to the address label while the address bar is shown, otherwise
					// to the main form's status bar.
					if(addressBar.Visible == true)
					{
						this.addressLabel.Text = ieBrowser.Url.ToString();
					}
					else
					{
						mainForm.SetStatusText(ieBrowser.Url.ToString());
					}
				}
				// for ForwardGoBack history
				engineSelector.Text = ieBrowser.Url.ToString();
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Same completion steps as HandleIeDocumentCompleted, without the mode label or the
		/// mainBar relayout.
		/// </summary>
		private void HandlePreviewLoaded(object sender, EventArgs e)
		{
			try
			{
				Application.DoEvents();

				LoadTimer.Stop();

				CleanupTempFiles();

				if(activeDocument != null)
					SetScrollPosition(activeDocument.ScrollPosition);

				if(focusPending)
					if(activeDocument != null && activeDocument is SourceEditorForm)
						(activeDocument as SourceEditorForm).Editor.Focus();

				EngineInitialized = false;

				UpdateDocumentCursor(null, EventArgs.Empty);
			}
			catch(Exception ex) { ErrorReporter.ReportDialogError(ex, this, sender, e); throw; }
		}
		/// <summary>
		/// Unlike the IE handler, no URL is filtered out before it is displayed.
		/// </summary>
		private void HandleGeckoNavigated(object sender, GeckoNavigatedEventArgs e) {
			try
			{
				if(addressBar.Visible == true)
				{
					this.addressLabel.Text = geckoBrowser.Url.ToString();
				}
				else
				{
					mainForm.SetStatusText(geckoBrowser.Url.ToString());
				}
				// for ForwardGoBack history
				engineSelector.Text = geckoBrowser.Url.ToString();
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Same completion steps as HandlePreviewLoaded, wired to an event that supplies
		/// WebBrowserDocumentCompletedEventArgs.
		/// </summary>
		private void HandleEngineLoaded(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				Application.DoEvents();
				LoadTimer.Stop();

				CleanupTempFiles();

				if(activeDocument != null)
					SetScrollPosition(activeDocument.ScrollPosition);

				if(focusPending)
					if(activeDocument != null && activeDocument is SourceEditorForm)
						(activeDocument as SourceEditorForm).Editor.Focus();

				EngineInitialized = false;

				UpdateDocumentCursor(null, EventArgs.Empty);
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		private void HandleWebKitNavigated(object sender, WebBrowserNavigatedEventArgs e) {
			try
			{
				if(addressBar.Visible == true)
				{
					this.addressLabel.Text = webKitBrowser.Url.ToString();
				}
				else
				{
					mainForm.SetStatusText(webKitBrowser.Url.ToString());
				}
				// for ForwardGoBack history
				engineSelector.Text = webKitBrowser.Url.ToString();
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Fires when LoadTimer elapses before any completion handler stopped it.
		/// </summary>
		private void HandleLoadTimeout(object sender, System.EventArgs e)
		{
			try
			{
				LoadTimer.Stop();
				
				// Only the engine named by activeEngine is stopped; any other value stops none.
				switch(activeEngine)
				{
					case (PreviewBrowserEngine.InternetExplorer):
						ieBrowser.Stop();
						break;
					case (PreviewBrowserEngine.MozillaGecko):
						geckoBrowser.Stop();
						break;
					case (PreviewBrowserEngine.WebKit):
						webKitBrowser.Stop();
						break;
				}
				CleanupTempFiles();
				EngineInitialized = false;

				// The message text is built from string-table fragments around the timeout title
				// and a description formatted with the PreviewLoadTimeOut setting, and is handed
				// over in filePath.
				DocumentLoader msgbox = new DocumentLoader();
				msgbox.owner = this;

				String caption = StringTable.ReadString(261070) + ImageResources.strPreviewLoadTimeout + StringTable.ReadString(261358) +
					String.Format(ImageResources.strPreviewLoadTimeoutDescription, Settings.Default.PreviewLoadTimeOut) +
					StringTable.ReadString(261379);
				msgbox.filePath = caption;

				// Invoke runs msgbox.Load on the thread that owns this control.
				this.Invoke(new MethodInvoker(msgbox.Load));
			}
			catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}

		/// <summary>
		/// GUI-stuff
		/// </summary>
		private void HandlePreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			try
			{
				// Only F5 is acted on; every other key is left alone.
				if(e.KeyCode == Keys.F5)
					backButton.RaiseClick();
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		#endregion
		/// <summary>
		/// Mirrors IE status text using the same address-label or status-bar routing as the
		/// navigated handlers.
		/// </summary>
		private void HandleIeStatusChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(addressBar.Visible == true)
				{
					addressLabel.Text = this.ieBrowser.StatusText;
				}
				else
				{
					mainForm.SetStatusText(this.ieBrowser.StatusText);
				}
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Gecko version of the status mirroring.
		/// </summary>
		private void HandleGeckoStatusChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(addressBar.Visible == true)
				{
					addressLabel.Text = this.geckoBrowser.StatusText;
				}
				else
				{
					mainForm.SetStatusText(this.geckoBrowser.StatusText);
				}
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Re-renders the preview whenever another MDI child becomes active.
		/// </summary>
		private void HandleMdiChildActivated(object sender, EventArgs e)
		{
			try { ShowPreview(mainForm.ActiveMdiChild as EditorFormBase); }
			catch (Exception ex) { ErrorReporter.ReportDialogError(ex, this, sender, e); throw; }
		}
		private void HandleResetSizeClick(object sender, System.EventArgs e)
		{
			// Passes 0, 0 to ResizeContent instead of a concrete size.
			try { ResizeContent(0, 0); }
			catch (Exception ex) { ErrorReporter.ReportDialogError(ex, this, sender, e); throw; }
		}
		private void HandleSize800Click(object sender, System.EventArgs e)
		{
			// Resizes the content to 800 by 600.
			try { ResizeContent(800, 600); }
			catch (Exception ex) { ErrorReporter.ReportDialogError(ex, this, sender, e); throw; }
		}
		private void HandleSize1024Click(object sender, System.EventArgs e)
		{
			// Resizes the content to 1024 by 768.
			try { ResizeContent(1024, 768); }
			catch (Exception ex) { ErrorReporter.ReportDialogError(ex, this, sender, e); throw; }
		}
		private void HandleEngineSelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Selection changes made while isAutoRefresh is set are ignored completely.
				if(!isAutoRefresh)
				{
					// SelectedItem is compared by reference with each of the four item fields; a
					// matching engine item initializes that engine and then focuses the panel.
					if(engineComboBox.SelectedItem == ieEngineItem)
					{
						InitializeEngine(PreviewBrowserEngine.InternetExplorer);
						Focus();
					}
					else if(engineComboBox.SelectedItem == geckoEngineItem)
					{
						InitializeEngine(PreviewBrowserEngine.MozillaGecko);
						Focus();
					}
					else if(engineComboBox.SelectedItem == webKitEngineItem)
					{
						InitializeEngine(PreviewBrowserEngine.WebKit);
						Focus();
					}
					else if(engineComboBox.SelectedItem == autoEngineItem)
					{
						// Choosing the auto item puts the selection back on the item for the
						// current activeEngine, or the IE item if none matches.
						switch(activeEngine)
						{
							case (PreviewBrowserEngine.InternetExplorer):
								engineComboBox.SelectedItem = ieEngineItem;
								break;
							case (PreviewBrowserEngine.MozillaGecko):
								engineComboBox.SelectedItem = geckoEngineItem;
								break;
							case (PreviewBrowserEngine.WebKit):
								engineComboBox.SelectedItem = webKitEngineItem;
								break;
							default:
								engineComboBox.SelectedItem = ieEngineItem;
								break;
						}

						// Afterwards the docked layout is restored, pending focus is dropped and
						// the tab named by string-table entry 214803 is selected.
						mainForm.RestoreDockedBarLayout();
						focusPending = false;

						mainForm.Browser.SelectTabByName(StringTable.ReadString(214803));
					}
				}
			}
			catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// Called by "Back" button-press; loads last-visited address.
		/// </summary>
		private void HandleBackClick(object sender, EventArgs e)
		{
			try
			{
				// Goes back only in the active engine's history; an unmatched engine value does
				// nothing.
				switch(activeEngine)
				{
					case (PreviewBrowserEngine.InternetExplorer):
						ieBrowser.GoBack();
						break;
					case (PreviewBrowserEngine.MozillaGecko):
						geckoBrowser.GoBack();
						break;
					case (PreviewBrowserEngine.WebKit):
						webKitBrowser.GoBack();
						break;
					default:
						break;
				}
			}
			catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		private void HandleForwardClick(object sender, EventArgs e)
		{
			try
			{
				// Forward mirrors Back, dispatching on activeEngine.
				switch(activeEngine)
				{
					case (PreviewBrowserEngine.InternetExplorer):
						ieBrowser.GoForward();
						break;
					case (PreviewBrowserEngine.MozillaGecko):
						geckoBrowser.GoForward();
						break;
					case (PreviewBrowserEngine.WebKit):
						webKitBrowser.GoForward();
						break;
					default:
						break;
				}
			}
			catch (Exception ex){ ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
		/// <summary>
		/// A manual stop performs the timeout path's cleanup without its message.
		/// </summary>
		private void HandleStopClick(object sender, EventArgs e)
		{
			try
			{
				switch(activeEngine)
				{
					case (PreviewBrowserEngine.InternetExplorer):
						ieBrowser.Stop();
						break;
					case (PreviewBrowserEngine.MozillaGecko):
						geckoBrowser.Stop();
						break;
					case (PreviewBrowserEngine.WebKit):
						webKitBrowser.Stop();
						break;
				}
				CleanupTempFiles();
				EngineInitialized = false;
				// Stopping the timer keeps HandleLoadTimeout from firing after the user has
				// already stopped the load.
				LoadTimer.Stop();
			}
			catch(Exception ex) {ErrorReporter.ReportDialogError(ex, this, sender, e);throw;}
		}
	}
}
