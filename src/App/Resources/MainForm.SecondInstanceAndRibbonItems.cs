/*
 * Main form helpers for opening help, creating folders, reacting when the program is launched
 * again, supplying Italian texts for DotNetBar controls, hiding, locking or copying ribbon items,
 * and formatting captions. Every method wraps its body in a try/catch that passes the exception
 * and the values involved to ErrorReporter, then rethrows with the original stack trace, so
 * callers still see the failure. SecondInstanceStarted may be called off the UI thread and
 * marshals itself before flashing the window and opening the passed files. OnLocalizeStrings
 * overrides only five keys, and only for Italian, leaving every other key and language to the
 * default texts.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using branolix.Common.Gui;

using DevComponents.DotNetBar;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        public static void OpenHelp(string helpTopic)
        {
            try
            {
                // An empty topic shows the help index instead; a null topic is not equal to
                // string.Empty, so it reaches ShowHelp as just ".htm".
                if (helpTopic == string.Empty)
                {
                    Help.ShowHelpIndex(instance, DefaultTitle);
                    return;
                }

                // The topic gets ".htm" appended, so "Intro" opens "Intro.htm" inside the
                // DefaultTitle help file.
                Help.ShowHelp(Current, DefaultTitle, HelpNavigator.Topic, helpTopic + ".htm");
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportStaticError(ex, helpTopic);
                throw;
            }
        }

        private void EnsureDirectory(string directory)
        {
            try
            {
                // Directory.CreateDirectory also creates missing parent folders.
                if (!Directory.Exists(directory))
                {
                    DirectoryInfo di = Directory.CreateDirectory(directory);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, directory);
                throw;
            }
        }

        /// <summary>
        /// Called when the program is started again while its already running
        /// </summary>
        /// <param name="args">The arguments</param>
        public void SecondInstanceStarted(string[] args)
        {
            try
            {
                // InvokeRequired is true when the caller is not the thread that owns the form's
                // handle; BeginInvoke queues the work on the UI thread without waiting, so the
                // calling thread returns at once.
                if (InvokeRequired)
                {
                    MethodInvoker mi = null;
                    mi = new MethodInvoker(delegate ()
                    {
                        bool result;
                        // The marshaled path flashes and opens files without checking Visible.
                        result = FlashWindow.Flash(this);

                        OpenCommandLineFiles(args);
                    });
                    BeginInvoke(mi);
                }
                else
                {
                    // On the UI thread the request is ignored while the form is hidden.
                    if (Visible)
                    {
                        bool result;
                        result = FlashWindow.Flash(this);

                        OpenCommandLineFiles(args);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, args);
                throw;
            }
        }

        /// <summary>Localization filter function.</summary>
        private static void OnLocalizeStrings(Object sender, LocalizeEventArgs e)
        {
            try
            {
                // Each branch checks the current language, lower-cased, against "it-it"; only on a
                // match does it set the value and mark the event Handled so the control uses that
                // text.
                if (e.Key == LocalizationKeys.ColorPickerMoreColorsMenuItem)
                {
                    if (branolix.Common.Helper.GetLanguage(true).ToLower() == "it-it")
                    {
                        e.LocalizedValue = "Altri colori";
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Key == LocalizationKeys.ColorPickerStandardColorsLabel)
                {
                    if (branolix.Common.Helper.GetLanguage(true).ToLower() == "it-it")
                    {
                        e.LocalizedValue = "Colori standard";
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Key == LocalizationKeys.QatCustomizeTooltip)
                {
                    if (branolix.Common.Helper.GetLanguage(true).ToLower() == "it-it")
                    {
                        e.LocalizedValue = "Barra strumenti accesso rapido personalizzata";
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Key == LocalizationKeys.MonthCalendarClearButtonText)
                {
                    if (branolix.Common.Helper.GetLanguage(true).ToLower() == "it-it")
                    {
                        e.LocalizedValue = "Annulla";
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Key == LocalizationKeys.MonthCalendarTodayButtonText)
                {
                    if (branolix.Common.Helper.GetLanguage(true).ToLower() == "it-it")
                    {
                        e.LocalizedValue = "Odierno";
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, sender, e);
                throw;
            }
        }

        private void HideItem(BaseItem item)
        {
            try
            {
                // The chained assignment sets all three properties to false; CanCustomize false
                // keeps the item out of user customization.
                item.Visible = item.Enabled = item.CanCustomize = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, item);
                throw;
            }
        }

        private void LockRibbonBar(RibbonBar ribbonBar)
        {
            try
            {
                // The bar stays visible but cannot be used or customized.
                ribbonBar.Enabled = ribbonBar.CanCustomize = false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, ribbonBar);
                throw;
            }
        }

        private void CopySubItems(BaseItem originalItem, BaseItem copyItem)
        {
            BaseItem current = null;

            try
            {
                // Clear all items
                copyItem.SubItems.Clear();

                // Copy all items
                foreach (BaseItem tempItem in originalItem.SubItems)
                {
                    // Tracking the current item lets the error report name the item whose copy
                    // failed.
                    current = tempItem;
                    // Each sub item is copied, so the original collection keeps its own items and
                    // the target holds independent copies.
                    copyItem.SubItems.Add(tempItem.Copy());
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportCollectionError(ex, this, originalItem, copyItem, current);
                throw;
            }
        }
        private void CopySubItems(ItemControl originalItem, BaseItem copyItem)
        {
            BaseItem current = null;

            try
            {
                // Clear all items
                copyItem.SubItems.Clear();

                // Copy all items
                foreach (BaseItem tempItem in originalItem.Controls)
                {
                    // The foreach casts each control to BaseItem before this assignment, so if a
                    // cast fails the report shows the previous item, or null on the first.
                    current = tempItem;
                    copyItem.SubItems.Add(tempItem.Copy());
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportCollectionError(ex, this, originalItem, copyItem, current);
                throw;
            }
        }

        private bool IsKnownName(string fileName, string[] webExtensions)
        {
            string currentIterate = null;

            try
            {
                foreach (string extension in webExtensions)
                {
                    currentIterate = extension;
                    // Builds a wildcard pattern from the bare extension and compares
                    // case-insensitively: "htm" matches "*.HTM", but a full name like "page.htm"
                    // becomes "*.PAGE.HTM" and does not match. An empty list returns false.
                    if ("*." + fileName.ToUpper() == currentIterate.ToUpper())
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportCollectionError(ex, this, fileName, webExtensions, currentIterate);
                throw;
            }
        }

        private string FormatCaption(string text)
        {
            int index = 0;

            try
            {
                // Three fixed captions get exact spellings before the general title-case rule.
                if (text.ToLower() == "h2html")
                {
                    return "H2HTML";
                }
                else if (text.ToLower() == "h2xml")
                {
                    return "H2XML";
                }
                else if (text.ToLower() == "from file system")
                {
                    return "File System";
                }
                else if (text.Contains("&"))
                {
                    // The ampersand marks the access key: its first position is saved, all
                    // ampersands are removed, the rest is title-cased, and one ampersand is put
                    // back at the saved index. Example: "save &as" gives index 5, "save as", "Save
                    // As", then "Save &As".
                    index = text.IndexOf('&');
                    text = text.Replace("&", "");
                    text = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());

                    if (index > 0)
                    {
                        text = text.Substring(0, index) + "&" + text.Substring(index);
                    }
                    else
                    {
                        // Index 0 means the mnemonic is the first letter, e.g. "&open file"
                        // becomes "&Open File".
                        text = "&" + text;
                    }

                    return text;
                }
                else
                {
                    // Lower-casing first is needed because ToTitleCase leaves all-capital words
                    // unchanged; "OPEN FILE" becomes "Open File".
                    return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
                }
            }
            catch (Exception ex)
            {
                // The reported text may already be partly transformed, and index is 0 unless the
                // ampersand branch ran.
                ErrorReporter.ReportDialogError(ex, this, text, index);
                throw;
            }
        }
    }
}
