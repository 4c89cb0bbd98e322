#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common;
using branolix.Common.Ftp;
using branolix.Common.Gui;
using branolix.LicenseManager;
using branolix.Webarchitect;
using branolix.Webarchitect.Properties;

#endregion

namespace App.Resources 
{
	public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm 
	{
		#region Methods

		[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc( ref Message m ) 
		{
			try 
			{
				Boolean activated;

				switch (m.Msg)
				{
					case ActivateAppMessage: // WM_ACTIVATEAPP

						// WParam is nonzero when the application is being activated, and zero when
						// another application takes the foreground.
						activated = (Int32)m.WParam != 0;
						
						if (activated) 
						{
							if (Settings.Default.CheckOpenFilesForChanges)
							{
								CheckFilesChangedOnDisk();
							}
						}

						// Temp files are deleted on every activation, regardless of the
						// change-check setting.
						if (activated && DockPanels != null)
						{
							DockPanels.DeleteTempFiles();
						}

						// On deactivation a visible alphaForm is closed, and a hidden one is left
						// as is.
						if (!activated && alphaForm != null)
						{
							if (alphaForm.Visible)
							{
								alphaForm.Close();
							}
						}
					break;
				}
				
				// The default handling runs after the custom steps for every message, including
				// WM_ACTIVATEAPP.
				base.WndProc(ref m);
			}
			catch (Exception ex)
			{
				// Exception: '{0}'.
				ErrorReporter.ReportDialogError(ex, this, m);
				// throw; rethrows the original exception with its stack trace. Every method here
				// follows this pattern of reporting the failure with its local state and then
				// rethrowing.
				throw;
			}
		}

		#endregion
		#region Functions

		/// <summary>
		/// This is a wrapper for the static method SendErrorDialog() of the online feedback library.
		/// </summary>
		/// <param name="exception">A exception object that should be used.</param>
		public static void ReportException(Exception exception)
		{
			try
			{
				ReportMessage(String.Empty, exception);
			}
			catch (Exception ex)
			{
				// Exception: '{0}', exception: '{1}'.
				ErrorReporter.ReportCallError(ex, exception);
				throw;
			}
		}

        /// <summary>
        /// This is a wrapper for the static method SendErrorDialog() of the online feedback library.
        /// </summary>
        /// <param name="message">A additional message or description that should be used.</param>
        public static void ReportMessage(String message)
        {
            try
            {
                ReportMessage(message, null);
            }
            catch (Exception ex)
            {
                // Exception: '{0}', message: '{1}'.
                ErrorReporter.ReportCallError(ex, message);
                throw;
            }
        }

		/// <summary>
		/// This is a wrapper for the static method SendErrorDialog() of the online feedback library.
		/// </summary>
		/// <param name="message">A additional message or description that should be used.</param>
		/// <param name="exception">A exception object that should be used.</param>
		public static void ReportMessage(String message, Exception exception)
		{
			string fullDescription = null;
			string tmpLogFile = null;
			List<string> files = null;
			branolix.LicenseManager.LicenseManager license = null;
			Form parentForm = null;

			try
			{
				// message must not be null, because Trim below throws on null whether or not an
				// exception is given. Pass String.Empty for no text, as ReportException does.
				fullDescription = String.Empty;

				// exception is not null
				if (exception != null)
				{
					if (message != String.Empty)
					{
						// The separator is added only when there is message text, so an
						// exception-only report starts with the exception label.
						fullDescription = fullDescription + message + StringTable.ReadString(237086);
					}

					// Concatenating the exception calls its ToString, so the description carries
					// the type, the message and the stack trace.
					fullDescription = fullDescription + StringTable.ReadString(237095) + exception;
				}
				else
				{
					fullDescription = message;
				}
				
				// Trims the message.
				message = message.Trim();

                // The file name comes from the string table and is fixed, so every report uses the
                // same temp path.
                tmpLogFile = Path.Combine(Path.GetTempPath(), StringTable.ReadString(237118));
				var logWritten = ErrorReporter.WriteLogFile(exception, tmpLogFile);

				files = new List<string>();

				// The log file is attached only if this write made it, so a failed write still sends the
				// report, only without the attachment.
				if (logWritten && File.Exists(tmpLogFile))
				{
					files.Add(tmpLogFile);
				}

				license = branolix.LicenseManager.LicenseManager.Instance;
				
				parentForm = null;

				// ActiveForm is null while another application is in the foreground, and a
				// disposed form cannot own a dialog. In either case the dialog is shown without an
				// owner.
				if (Form.ActiveForm != null)
				{
					if (Form.ActiveForm.IsDisposed == false)
					{
						parentForm = Form.ActiveForm;
					}
				}
				
				if (parentForm != null)
				{
					branolix.Common.OnlineFeedback.OnlineFeedbackForm.SendErrorDialog(Form.ActiveForm,
						                                                          license.ApplicationId, 
						                                                          license.ProductVersion, 
						                                                          (Int32)license.Configuration, 
						                                                          Helper.GetLanguage(false), 
						                                                          license.LicenseKey,
						                                                          fullDescription, 
						                                                          files.ToArray());
				}
				else
				{
					branolix.Common.OnlineFeedback.OnlineFeedbackForm.SendErrorDialog(license.ApplicationId, 
						                                                          license.ProductVersion, 
						                                                          (Int32)license.Configuration, 
						                                                          Helper.GetLanguage(false),
						                                                          license.LicenseKey,
						                                                          fullDescription, 
						                                                          files.ToArray());
				}

			}
			catch (Exception ex)
			{
				// Exception: '{0}', Message: '{1}', FullDescription: '{2}', TmpLogFile: '{3}', Files: '{4}', _License: '{5}', ParentForm: '{6}'.
				ErrorReporter.ReportFeedbackError(ex, message, exception, fullDescription, tmpLogFile, files, license, parentForm);
				throw;
			}
		}

		/// <summary>
		/// Shows an error message for connection and transfer errors of the remote server.
		/// </summary>
		/// <param name="exception">A exception object.</param>
		public static void ShowFtpErrorDialog(Exception exception)
		{
			Form parent = null;

			try
			{
				// As in ReportMessage, a null or disposed active form leaves the dialog without an
				// owner.
				if (Form.ActiveForm != null)
				{
					if (Form.ActiveForm.IsDisposed == false)
					{
						parent = Form.ActiveForm;
					}
				}

				// Only these two exception types show a dialog. Any other exception returns
				// without a message.
				if (exception is NotConnectedException)
				{
                    DialogResult noConnectionResult = branolix.Common.Gui.TaskDialog.MessageBox(parent, Application.ProductName, ImageResources.strNoConnectionToRemoteServer, ImageResources.strNoConnectionDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
				}
				else if (exception is UploadDownloadException)
				{
                    // The exception's own Message is appended after a separator to give the detail
                    // of the failed transfer.
                    DialogResult transferResult = branolix.Common.Gui.TaskDialog.MessageBox(parent, Application.ProductName, ImageResources.strErrorUploadDownload, ImageResources.strAnErrorOccurred + StringTable.ReadString(8695) + exception.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
				}
			}
			catch (Exception ex)
			{
				// Exception: '{0}', e: '{1}', parent: '{2}'.
				ErrorReporter.ReportDisposeError(ex, exception, parent);
				throw;
			}
		}

		/// <summary>
		/// A simple toggle method for toggling between a string value and an empty string.
		/// </summary>
        /// <param name="value">The value that is toggled.</param>
        /// <param name="trueValue">Returns this value when the value was true.</param>
		/// <returns>Returns the string that belongs to the value before toggling.</returns>
        public static string ToggleChoice(ref Boolean value, string trueValue)
		{
			try
			{
				// When the flag was false, this overload returns an empty string.
				return ToggleChoice(ref value, trueValue, string.Empty);
			}
			catch (Exception ex)
			{
				// Exception: '{0}', updateChanging: '{1}', string0: '{2}'.
				ErrorReporter.ReportDisposeError(ex, value, trueValue);
				throw;
			}
		}

		/// <summary>
		/// A simple toggle method for toggling between two string values.
		/// </summary>
        /// <param name="value">The value that is toggled.</param>
        /// <param name="trueValue">Returns this value when the value was true.</param>
        /// <param name="falseValue">Returns this value when the value was false.</param>
		/// <returns>Returns the string that belongs to the value before toggling.</returns>
        public static string ToggleChoice(ref Boolean value, string trueValue, string falseValue)
		{
			try
			{
				// The flag is always inverted, and the string for its value before the flip is
				// returned. A true value returns trueValue and leaves the flag false.
				if (value)
				{
                    value = !value;
                    return trueValue;
				}

                value = !value;
                return falseValue;
			}
			catch (Exception ex)
			{
				// Exception: '{0}', updateChanging: '{1}', string0: '{2}', string1: '{3}'.
				ErrorReporter.ReportDialogError(ex, value, trueValue, falseValue);
				throw;
			}
		}

        /// <summary>
        /// Returns the text of the gallery item whose tag matches the specified access key.
        /// </summary>
        /// <param name="accessKey">The access key of the gallery item.</param>
        /// <returns>Returns the text of the matching gallery item or an empty string.</returns>
        public string GetGalleryItemText(char accessKey)
        {
            var found = false;
            var index = 0;
            ButtonItem item = null;

            try
            {
                // accessKeys is checked first. An empty array, a key that is not listed, or no
                // gallery item with a matching Tag all give an empty string.
                if (accessKeys.Length != 0)
                {
                    found = false;
                    
                    for (index = 0; index < accessKeys.Length; index++)
                    {
                        if (accessKeys[index] == accessKey)
                        {
                            found = true;
                            break;
                        }
                    }
                    
                    if (found)
                    {
                        // The foreach casts every sub item to ButtonItem, so a gallery holding
                        // another item type throws during the scan.
                        foreach (ButtonItem galleryItem in gallery.SubItems)
                        {
                            item = galleryItem;

                            // Tag must hold a boxed Int32, because unboxing anything else, or
                            // null, throws here. The value is truncated to 16 bits before it is
                            // compared with the char.
                            if ((ushort)(int)item.Tag == accessKey)
                            {
                                // One branch appends the Tag as its decimal text, so a tag of 65
                                // gives "65". The other branch uses the item's Description.
                                return ButtonItem009.Checked ? StringTable.ReadString(214001) + item.Tag + StringTable.ReadString(10477) : StringTable.ReadString(10474) + item.Description + StringTable.ReadString(10477);
                            }
                        }
                        
                        return string.Empty;
                    }
                    
                    return string.Empty;
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                // Exception: '{0}', ch: '{1}', found: '{2}', index: '{3}', item: '{4}'.
                ErrorReporter.ReportLookupError(ex, this, accessKey, found, index, item);
                throw;
            }
        }

        /// <summary>
        /// Returns the leading whitespace of a string.
        /// </summary>
        /// <param name="input">The string whose leading whitespace should be returned.</param>
        /// <returns>Returns the leading whitespace of the string.</returns>
        public static string TrimTrailingWhitespace(string input)
        {
            var length = 0;

            try
            {
                length = input.TrimStart().Length;
                // TrimStart never lengthens the string, so the difference is the count of leading
                // whitespace characters. For "  \tabc" the lengths are 6 and 3, giving
                // Substring(0, 3) = "  \t". An all-whitespace input returns itself, and input with
                // no leading whitespace returns an empty string.
                return input.Length - length > -1 ? input.Substring(0, input.Length - length) : string.Empty;
            }
            catch (Exception ex)
            {
                // Exception: '{0}', input: '{1}', length: '{2}'.
                ErrorReporter.ReportDisposeError(ex, input, length);
                throw;
            }
        }

		/// <summary>
		/// Calculates a MD5 checksum of the provided string value.
		/// </summary>
        /// <param name="value">The string value for that the MD5 checksum should be created.</param>
		/// <returns>Returns the MD5 checksum of the provided string value.</returns>
        public string ComputeMd5Hex(string value)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = null;
			byte[] bytes = null;
			StringBuilder sb = null;
			byte current = 0;

			try
			{
			    md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			    // Using UTF-8 bytes makes the checksum independent of the system code page. A null
			    // value throws here.
			    bytes = Encoding.UTF8.GetBytes(value);

				bytes = md5.ComputeHash(bytes);
				
				sb = new StringBuilder();
				
				foreach (byte b in bytes)
				{
					current = b;
					// Each of the 16 hash bytes is formatted with the table's format string and
					// then lowercased, so the result does not depend on the case that format
					// produces.
					sb.Append(current.ToString(StringTable.ReadString(20664)).ToLower());
				}

				return sb.ToString();
			}
			catch (Exception ex)
			{
				// Exception: '{0}', str0: '{1}', md5: '{2}', byArrayString: '{3}', sb: '{4}', current: '{5}'.
				ErrorReporter.ReportHashError(ex, this, value, md5, bytes, sb, current);
				throw;
			}
			finally
			{
				((IDisposable)md5)?.Dispose();
			}
		}

		/// <summary>
		/// Creates a string that contains a link url and a link title in HTML format
		/// </summary>
        /// <param name="url">The web address that should be used.</param>
        /// <param name="title">A additional title, that should be used in addition to the target title.</param>
        /// <param name="urlReturnMode">The URL return mode that should be used.</param>
        /// <param name="createAnchorTag">Creates a A-tag or another type like a AREA tag.</param>
        /// <param name="makeTargetTagNameUpperCase">Makes the target tag name all upper case.</param>
        /// <param name="useTitleAttribute">Can be the value false or true, when true an additional value will be created, that should be added to the titleAttribute variable.</param>
        /// <param name="returnTitleAsString">Can be the value false or true, when true the titleAttribute value should be returned instead.</param>
		/// <returns>Returns a HTML formatted string that contains a URL and the target title.</returns>
        public static string FormatTagMarkup(string url, string title, int urlReturnMode, Boolean createAnchorTag, Boolean makeTargetTagNameUpperCase, Boolean useTitleAttribute, Boolean returnTitleAsString)
		{
			string anchorTag = null, titleAttribute = null;
			try
			{
				// A null title passes this check and then fails at Trim, so callers pass
				// string.Empty for no title. A given title is trimmed and prefixed with the
				// separator string.
				if (title != string.Empty)
				{
					title = StringTable.ReadString(8695) + title.Trim();
				}
				
				// Upper-casing applies only when no anchor tag is made, so anchor URLs keep their
				// case.
				if (makeTargetTagNameUpperCase && !createAnchorTag)
				{
					url = url.ToUpper();
				}
				
				// Mode 2 and any unlisted value give the same output as mode 1 with
				// useTitleAttribute set. Only mode 0, and mode 1 without the title attribute, let
				// createAnchorTag choose the closing string. The others always close with the same
				// one.
				switch (urlReturnMode)
				{
					case 0:
						// Only the described URL is returned.
						titleAttribute = string.Empty;
						anchorTag = createAnchorTag
							? StringTable.ReadString(21557) + url + title + StringTable.ReadString(69865)
							: StringTable.ReadString(21557) + url + title + StringTable.ReadString(9340);
						break;

					case 1:
						// Only the URL is returned if useTitleAttribute is false.
						if (!useTitleAttribute)
						{
							anchorTag = createAnchorTag
								? StringTable.ReadString(21557) + url + title + StringTable.ReadString(69865)
								: StringTable.ReadString(21557) + url + title + StringTable.ReadString(9340);
							titleAttribute = string.Empty;
						}
						else
						{
							// Both the URL and the link title is returned if useTitleAttribute is true.
							anchorTag = StringTable.ReadString(21557) + url + title + StringTable.ReadString(9340);
							titleAttribute = StringTable.ReadString(21577) + url + StringTable.ReadString(9340);
						}
						break;

					case 2:
						// Both the URL is returned and the title value will be set to the titleAttribute variable.
						anchorTag = StringTable.ReadString(21557) + url + title + StringTable.ReadString(9340);
						titleAttribute = StringTable.ReadString(21577) + url + StringTable.ReadString(9340);
						break;

					default: // Same as URL value.
						anchorTag = StringTable.ReadString(21557) + url + title + StringTable.ReadString(9340);
						titleAttribute = StringTable.ReadString(21577) + url + StringTable.ReadString(9340);
						break;
				}
				
				// titleAttribute is built from the URL alone. It is empty in mode 0 and in mode 1
				// without the title attribute, so returnTitleAsString then returns an empty
				// string.
				return returnTitleAsString ? titleAttribute : anchorTag;
			}
			catch (Exception ex)
			{
				// Exception: '{0}', url: '{1}', titl: '{2}', urlReturnMode: '{3}', createAnchorTag: '{4}', makeTargetTagNameUpperCase: '{5}', useTitleAttribute: '{6}', returnTitleAsString: '{7}', anchorTag: '{8}' or titleAttribute: '{9}'.
				ErrorReporter.ReportFormatError(ex, url, title, urlReturnMode, createAnchorTag, makeTargetTagNameUpperCase, useTitleAttribute, returnTitleAsString, anchorTag, titleAttribute);
				throw;
			}
		}

		/// <summary>
		/// Find the index of the string array entry.
		/// </summary>
		/// <param name="content">A string that represent the string array that should be checked.</param>
		/// <param name="item">A string value that should be find in the content string.</param>
		/// <returns>Returns a number that represent the position of the specified string value within the specified string array.</returns>
		public int GetItemOrdinal(string content, string item)
		{
			List<string> list = null;
			var index = 0;

			try
			{
				list = new List<string>();
				
				// Every character of the separator string splits the content. Empty entries are
				// dropped, so consecutive separators do not shift the indices.
				list.AddRange(content.Split(StringTable.ReadString(9787).ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
				
				index = list.IndexOf(item);
				// Items come in pairs, so the ordinal is the pair number counted from 1: index 0
				// or 1 gives 1, and index 4 gives 3. A missing item makes IndexOf return -1, and
				// -1 / 2 truncates to 0, so it also yields 1.
				return index / 2 + 1;
			}
			catch (Exception ex)
			{
				// Exception: '{0}', content: '{1}', item: '{2}', list: '{3}' or index: '{4}'.
				ErrorReporter.ReportLookupError(ex, this, content, item, list, index);
				throw;
			}
		}

		/// <summary>
		/// Gets the localized value of a specified enum key.
		/// </summary>
		/// <param name="key">A enum key object that should be returned as the matching localized value.</param>
		/// <returns>Returns the localized value that based on the provided enum key.</returns>
		public string GetEnumDisplayName(Object key)
		{
			try
			{
				// Constant patterns on an object match only a boxed value of that exact enum type.
				// A boxed integer falls through to the default and yields an empty string, and so
				// does null. Some cases share a string: Phase.Zero with Text, Phase.Four with
				// JavaScript, and Phase.One with HTML.
				switch (key)
				{
					case Phase.Zero: return StringTable.ReadString(17070);
					case Phase.Two: return StringTable.ReadString(237145);
					case Phase.Four: return StringTable.ReadString(212241);
					case Phase.One: return StringTable.ReadString(125676);
					case Phase.Three: return StringTable.ReadString(237168);
					case PreviewBrowserEngine.InternetExplorer: return StringTable.ReadString(237211);
					case PreviewBrowserEngine.MozillaGecko: return StringTable.ReadString(237246);
					case PreviewBrowserEngine.WebKit: return StringTable.ReadString(237293);
					case FileEncoding.Ansi: return StringTable.ReadString(237324);
					case FileEncoding.Utf8: return StringTable.ReadString(237351);
					case FileEncoding.Utf8bom: return StringTable.ReadString(237362);
					case FileEncoding.Utf16be: return StringTable.ReadString(237385);
					case FileEncoding.Utf16le: return StringTable.ReadString(237424);
					case EncodingMode.Zero: return ImageResources.strHexValue;
					case EncodingMode.One: return ImageResources.strColorName;
					case EncodingMode.Two: return ImageResources.strW3CColorName;
					case SupportedSyntaxLanguage.Text: return StringTable.ReadString(17070);
					case SupportedSyntaxLanguage.XML: return StringTable.ReadString(126264);
					case SupportedSyntaxLanguage.VBScript: return StringTable.ReadString(126247);
					case SupportedSyntaxLanguage.SQL: return StringTable.ReadString(126240);
					case SupportedSyntaxLanguage.Python: return StringTable.ReadString(126227);
					case SupportedSyntaxLanguage.PHP: return StringTable.ReadString(126220);
					case SupportedSyntaxLanguage.Perl: return StringTable.ReadString(126211);
					case SupportedSyntaxLanguage.JavaScript: return StringTable.ReadString(212241);
					case SupportedSyntaxLanguage.HTML: return StringTable.ReadString(125676);
					case SupportedSyntaxLanguage.CSS: return StringTable.ReadString(11278);
					default:
						// No string is translated because the key is unknown.
						return string.Empty;
				}
			}
			catch (Exception ex)
			{
				// Exception: '{0}', o: '{1}'.
				ErrorReporter.ReportDisposeError(ex, this, key);
				throw;
			}
		}

		/// <summary>
		/// Gets the localized value for a specified key type.
		/// </summary>
        /// <param name="terminator">A key enum object that should be translated as a localized text value.</param>
		/// <returns>Returns the localized value based on the provided enum key.</returns>
        public string GetLineTerminatorName(LineTerminator terminator)
		{
			try
			{
                switch (terminator)
				{
                    // Values other than these three give an empty string.
                    case LineTerminator.CarriageReturn:
                        return StringTable.ReadString(237469);

                    case LineTerminator.Newline:
                        return StringTable.ReadString(237474);

                    case LineTerminator.CarriageReturnNewline:
                        return StringTable.ReadString(237485);

					default:
						return string.Empty;
				}
			}
			catch (Exception ex)
			{
				// Exception: '{0}', terminator: '{1}'.
				ErrorReporter.ReportDisposeError(ex, this, terminator);
				throw;
			}
		}

		/// <summary>
		/// Performs a license check that is based on the Configuration setting of the LM.
		/// </summary>
		/// <returns>Returns true if the feature is not available in the current edition.</returns>
        public static Boolean RequireFullEdition()
		{
			try
			{
                // Configuration 1 is the edition the prompt calls express. Any other value passes
                // without a dialog.
                if ((int)branolix.LicenseManager.LicenseManager.Instance.Configuration == 1)
				{
                    // A result of 0 opens the purchasing page, and any other result only closes
                    // the prompt.
                    if (branolix.Common.Gui.TaskDialog.ShowCommandBox(Current, Application.ProductName, ImageResources.strNotAvailableInExpressEdition, ImageResources.strNotAvailableInExpressEditionDescription, ImageResources.strMoreDetails, true) == 0)
						Helper.OpenWebPage(branolix.LicenseManager.LicenseManager.Instance.PurchasingUrl);

					// True is returned whether or not the details were opened, so the caller must
					// stop the feature in either case.
					return true;
				}
				
				return false;
			}
			catch (Exception ex)
			{
				// Exception: '{0}'.
				ErrorReporter.ReportLicenseError(ex);
				throw;
			}
		}

		/// <summary>
		/// Performs a license check that is based on the Configuration setting of the LM. No additional return value is provided.
		/// </summary>
		public static void ShowUpgradePrompt()
		{
			try
			{
                // This is the same check and prompt as RequireFullEdition with a different
                // heading, and the caller is not told the result.
                if ((int)branolix.LicenseManager.LicenseManager.Instance.Configuration == 1)
				{
                    if (branolix.Common.Gui.TaskDialog.ShowCommandBox(Current, Application.ProductName, ImageResources.strMoreInExpressEdition, ImageResources.strNotAvailableInExpressEditionDescription, ImageResources.strMoreDetails, true) == 0)
						Helper.OpenWebPage(branolix.LicenseManager.LicenseManager.Instance.PurchasingUrl);
				}

			}
			catch (Exception ex)
			{
				// Exception: '{0}'.
				ErrorReporter.ReportLicenseError(ex);
				throw;
			}
		}

		#endregion
	}
}
