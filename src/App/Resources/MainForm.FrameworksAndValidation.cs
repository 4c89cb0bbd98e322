/*
 * Builds the JavaScript framework gallery from an XML catalogue, sorts editor lines, swaps
 * framework placeholder characters with comment markers, and sends editor text to markup and CSS
 * validation services. PopulateFrameworkMenu turns each catalogue item into a CommandDescriptor,
 * attaches it to a gallery button's Tag, adds it to Frameworks, and then clicks the button
 * matching the saved setting so that SelectFramework runs. ExpandFrameworkTokens reads the Tag and
 * Description of the gallery's buttons to convert between single-character tokens and marker text
 * in both directions. EncodeSpecialCharacters and DecodeSpecialCharacters rewrite comment and
 * CDATA delimiters. Every method reports its locals through ErrorReporter on failure and then
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using DevComponents.DotNetBar;
using branolix.Common.Gui;
using File = System.IO.File;

namespace App.Resources
{
    public partial class MainForm : Office2007RibbonForm, ISingleInstanceForm
    {
        /// <summary>
        /// Rebuilds the framework buttons in the given container from FlavorDenerator.xml and
        /// selects one; must run after fallbackGallery is populated if the fallback is to apply.
        /// </summary>
        private void PopulateFrameworkMenu(GalleryContainer container)
        {
            XmlDocument document = null;
            ButtonItem button = null;
            ButtonItem selectedButton = null;
            XmlNodeList items = null;
            XmlNode item = null;
            CommandDescriptor descriptor = null;
            XmlNode authorNode = null;
            XmlNodeList libraries = null;
            XmlNode library = null;
            XmlNode smallIconNode = null;

            try
            {
                // Clearing happens before the load, so a missing or malformed catalogue leaves the
                // container empty when the exception propagates.
                container.SubItems.Clear();

                document =
                    new XmlDocument();

                // A null resolver means DTDs or external entities referenced by the catalogue are
                // not fetched while loading.
                document.XmlResolver = null;

                document.Load(ApplicationDirectory +
                              "\\FlavorDenerator\\FlavorDenerator.xml");

                selectedButton =
                    null;

                // "//item" matches item elements at any depth, in document order, which becomes
                // the order of the buttons.
                items =
                    document.SelectNodes("//item");

                foreach (XmlNode currentItem in
                    items)
                {
                    item = currentItem;

                    button =
                        new ButtonItem();

                    descriptor =
                        new CommandDescriptor();

                    // Both the key and name attributes are required; a missing one makes
                    // Attributes[...] null and the Value access throws into the catch below.
                    descriptor.Name =
                        item.Attributes["key"].Value;

                    descriptor.Prefix =
                        item.Attributes["name"].Value;

                    button.Text =
                        "FlavorDenerator " +
                        item.Attributes["name"].Value;

                    button.Click +=
                        SelectFramework;

                    button.AutoCheckOnClick =
                        true;

                    button.ButtonStyle =
                        eButtonStyle.ImageAndText;

                    button.ImagePosition =
                        eImagePosition.Top;

                    // Buttons sharing one OptionGroup act as a single-choice set, so checking one
                    // framework unchecks the others.
                    button.OptionGroup =
                        "js_framework";

                    button.CanCustomize =
                        false;

                    button.FixedSize =
                        new
                            System.Drawing.Size(
                            100, 73);

                    // The images/icon80 element is required, because SelectSingleNode returns null
                    // when it is absent and InnerText then throws; only a missing file is
                    // tolerated, leaving the button without an image.
                    String iconPath =
                        ApplicationDirectory +
                        "\\FlavorDenerator\\" +
                        item.SelectSingleNode("images/icon80").InnerText;

                    if (File.Exists(iconPath))
                    {
                        button.Image =
                            new System.Drawing.Bitmap(
                                ApplicationDirectory +
                                "\\FlavorDenerator\\" +
                                item.SelectSingleNode("images/icon80").InnerText);
                    }

                    // authorNode is reused for both lookups; name and email are optional and leave
                    // Format and Suffix unset when absent.
                    authorNode =
                        item.SelectSingleNode("author/name");

                    if (authorNode != null)
                    {
                        descriptor.Format =
                            authorNode.InnerText;
                    }

                    authorNode =
                        item.SelectSingleNode("author/email");

                    if (authorNode != null)
                    {
                        descriptor.Suffix =
                            authorNode.InnerText;
                    }

                    // Arguments starts empty and grows by one slot per library node, keeping
                    // catalogue order; for example, three library elements resize it to lengths 1,
                    // 2 and 3.
                    descriptor.Arguments =
                        new string[0];

                    libraries =
                        item.SelectNodes("libraries/library");

                    foreach (XmlNode currentLibrary in
                        libraries)
                    {
                        library = currentLibrary;

                        Array.Resize(
                            ref
                                descriptor.Arguments,
                            descriptor.Arguments.Length +
                            1);

                        descriptor.Arguments[
                            descriptor.Arguments.Length - 1] =
                            library.InnerText;
                    }

                    // Usage receives the small icon's full path without checking the file exists,
                    // or an empty string when images/icon36 is absent.
                    smallIconNode =
                        item.SelectSingleNode("images/icon36");

                    if (smallIconNode != null)
                    {
                        descriptor.Usage =
                            ApplicationDirectory +
                            "\\FlavorDenerator\\" +
                            smallIconNode.InnerText;
                    }

                    else
                    {
                        descriptor.Usage =
                            String.Empty;
                    }

                    button.Tag =
                        descriptor;

                    container.SubItems.Add(
                        button);

                    Frameworks.Add(
                        descriptor);

                    // Matching is by key against the saved setting; if several items share that
                    // key, the last one wins.
                    if (descriptor.Name ==
                        branolix.Webarchitect.Properties.Settings.Default.SelectedJsFramework)
                    {
                        selectedButton =
                            button;
                    }
                }

                if (selectedButton ==
                    null)
                {
                    // With no match, the first entry of fallbackGallery is used instead; the `as`
                    // cast yields null for a non-ButtonItem, and then nothing is clicked.
                    if (fallbackGallery.SubItems.Count >
                        0)
                    {
                        selectedButton =
                            fallbackGallery.SubItems[0] as ButtonItem;
                    }
                }

                if (selectedButton !=
                    null)
                {
                    // RaiseClick runs SelectFramework exactly as a user click would, and only
                    // after every button and descriptor has been added.
                    selectedButton.RaiseClick();
                }
            }

            catch (Exception exception)
            {
                // Because every local starts as null, the snapshot shows how far loading got, for
                // example which item and library were being read when the failure occurred.
                Object[] state =
                    new Object[
                        12];

                state[
                    0] = this;

                state[
                    1] = container;

                state[
                    2] = document;

                state[
                    3] = button;

                state[
                    4] = selectedButton;

                state[
                    5] = items;

                state[
                    6] = item;

                state[
                    7] = descriptor;

                state[
                    8] = authorNode;

                state[
                    9] = libraries;

                state[
                    10] = library;

                state[
                    ColorSchemeStyleCode] = smallIconNode;

                ErrorReporter.ReportError(
                    exception,
                    state);

                // A bare throw rethrows the original exception with its stack trace after
                // reporting.
                throw;
            }
        }

        /// <summary>
        /// Sorts the selected lines, or the whole editor text when nothing is selected, and writes
        /// them back in a single replacement.
        /// </summary>
        private void SortEditorLines(bool ascending)
        {
            Document document = null;
            List<string> lines = null;
            DocumentLine line = null;
            int index = 0;

            try
            {
                // This scratch Document is used only to split the text into lines, so the editor
                // is untouched until the final replacement.
                document =
                    new Document();

                if (Editor.SelectedView.Selection.Length >
                    0)
                {
                    document.Text = Editor.SelectedView.SelectedText;
                }
                else
                {
                    document.Text = Editor.Document.Text;
                }

                lines =
                    new List<string>();

                foreach (DocumentLine currentLine in
                    document.Lines)
                {
                    line = currentLine;

                    lines.Add(
                        line.Text);
                }

                if (ascending)
                {
                    // The comparison delegates are cached in fields and created on first use, so
                    // repeated sorts reuse one instance per direction.
                    if (ascendingComparison == null)
                    {
                        ascendingComparison = new Comparison<string>(CompareAscending);
                    }

                    lines.Sort(ascendingComparison);
                }
                else
                {
                    if (descendingComparison == null)
                    {
                        descendingComparison = new Comparison<string>(CompareDescending);
                    }

                    lines.Sort(descendingComparison);
                }

                // Each line is rebuilt with a trailing CRLF, so the output always ends with a line
                // break; for example, lines "b" and "a" sorted ascending give "a\r\nb\r\n".
                document.Text =
                    String.Empty;

                for (index =
                    0;
                    index <
                    lines.Count;
                    index++)
                {
                    document.Text +=
                        lines[
                            index] +
                        "\r\n";
                }

                // The selection is checked again to choose the same target as at the start: the
                // selected span, or the range from 0 to the document length.
                if (Editor.SelectedView.Selection.Length >
                    0)
                {
                    Editor.SelectedView.ReplaceSelectedText(
                        DocumentModificationType.InsertDeleteMacro, document.Text);
                }

                else
                {
                    Editor.Document.ReplaceText(
                        DocumentModificationType.InsertDeleteMacro,
                        new
                            TextRange(
                            0,
                            Editor.Document.Length),
                        document.Text);
                }
            }

            catch (Exception exception)
            {
                ErrorReporter.ReportError6(
                    exception, this, ascending, document, lines, line, index);

                throw;
            }
        }

        /// <summary>
        /// Converts between token characters and marker comments for the gallery's framework items;
        /// insertMarkers chooses the direction, htmlMarkers the marker form, and includeHidden
        /// whether "***" items take part.
        /// </summary>
        public string ExpandFrameworkTokens(
            string text,
            bool insertMarkers,
            bool htmlMarkers,
            bool includeHidden)
        {
            string result = null;
            string marker = null;
            ButtonItem insertItem = null;
            ButtonItem restoreItem = null;

            try
            {
                result =
                    text;

                if (insertMarkers)
                {
                    // Each gallery entry is cast to ButtonItem by the foreach, so any other item
                    // type throws InvalidCastException.
                    foreach (ButtonItem
                        currentItem in
                        gallery.SubItems)
                    {
                        insertItem = currentItem;

                        // Items whose text contains "***" are skipped unless includeHidden is set.
                        if (!insertItem.Text.Contains(
                            "***") ||
                            includeHidden)
                        {
                            // The plain form uses the item's Description and the HTML form uses
                            // its Tag; the inverse branch below builds identical strings so that
                            // the two directions match.
                            if (!htmlMarkers)
                            {
                                marker =
                                    "/*" +
                                    insertItem.Description +
                                    "*//";
                            }

                            else
                            {
                                marker =
                                    "<!--START " +
                                    insertItem.Tag.ToString() +
                                    "*//";
                            }

                            result =
                                result.Replace(
                                    ((char)(int)insertItem.Tag).ToString(),
                                    marker);
                        }
                    }
                }

                else
                {
                    // Inverse direction: each marker built exactly as above is replaced by the
                    // item's single token character.
                    foreach (ButtonItem
                        currentItem in
                        gallery.SubItems)
                    {
                        restoreItem = currentItem;

                        if (!restoreItem.Text.Contains(
                            "***") ||
                            includeHidden)
                        {
                            if (!htmlMarkers)
                            {
                                marker =
                                    "/*" +
                                    restoreItem.Description +
                                    "*//";
                            }

                            else
                            {
                                marker =
                                    "<!--START " +
                                    restoreItem.Tag.ToString() +
                                    "*//";
                            }

                            result =
                                result.Replace(
                                    marker,
                                    ((char)(int)restoreItem.Tag).ToString());
                        }
                    }
                }

                return result;
            }

            catch (Exception exception)
            {
                ErrorReporter.ReportError10(
                    exception,
                    this,
                    text,
                    insertMarkers,
                    htmlMarkers,
                    includeHidden,
                    result,
                    marker,
                    insertItem,
                    restoreItem);

                throw;
            }
        }

        /// <summary>
        /// Rewrites comment and CDATA delimiters into HTML-comment forms; a null text throws and is
        /// reported.
        /// </summary>
        public static string EncodeSpecialCharacters(
            string text)
        {
            try
            {
                return
                    text.Replace(
                        "/*", "<!--\r\n").Replace(
                            "//", "-->\r\n").Replace(
                                "<![CDATA[", "<!--<![CDATA[").Replace(
                                    "]]>", "]]-->");

            }

            catch (Exception exception)
            {
                ErrorReporter.ReportError1(
                    exception, text);

                throw;
            }
        }

        public static string DecodeSpecialCharacters(
            string text)
        {
            try
            {
                return
                    text.Replace(
                        "-->\r\n", "//").Replace(
                            "<!--<![CDATA[", "<![CDATA[").Replace(
                                "]]-->", "]]>").Replace(
                                    "// #wa_s#", "/*");

            }

            catch (Exception exception)
            {
                ErrorReporter.ReportError1(
                    exception, text);

                throw;
            }
        }

        /// <summary>
        /// DoWork handler that sends the editor text to the markup validator URL taken from
        /// settings.
        /// </summary>
        private void RunMarkupValidation(
            object sender,
            DoWorkEventArgs e)
        {
            try
            {
                // A new submitter is created on each run and stored in a field, replacing any
                // previous instance.
                markupValidator =
                    new WebFormSubmitter();

                markupValidator.ServiceUrl =
                    branolix.Webarchitect.Properties.Settings.Default.W3CMarkupValidatorUrl;

                markupValidator.SetUserName(
                    Editor.Text);

                // Both arguments are passed as empty strings; only the service URL and the text
                // passed to SetUserName carry data.
                markupValidator.Submit(
                    string.Empty, string.Empty);

            }

            catch (Exception exception)
            {
                ErrorReporter.ReportDialogError(
                    exception, this, sender, e);

                throw;
            }
        }

        /// <summary>
        /// DoWork handler that sends the editor text to the CSS validator URL taken from settings,
        /// together with the medium, profile, language and warning-level settings.
        /// </summary>
        private void RunCssValidation(
            object sender,
            DoWorkEventArgs e)
        {
            string validationType = null;

            try
            {
                contentLibrary =
                    new SubmissionClient();

                contentLibrary.ServiceUrl =
                    branolix.Webarchitect.Properties.Settings.Default.W3CCssValidatorUrl;

                contentLibrary.SetMessageBody(
                    Editor.Text);

                validationType =
                    string.Empty;

                // The validation type is "cssvalidation" only when the active document's CaseMode
                // is Phase.Three, and an empty string otherwise.
                if (ActiveDocument.CaseMode ==
                    Phase.Three)
                {
                    validationType =
                        "cssvalidation";
                }

                contentLibrary.Submit(
                    validationType,
                    branolix.Webarchitect.Properties.Settings.Default.CssValidatorMedium,
                    branolix.Webarchitect.Properties.Settings.Default.CssValidatorProfile,
                    branolix.Webarchitect.Properties.Settings.Default.CssValidatorLanguage,
                    branolix.Webarchitect.Properties.Settings.Default.CssValidatorWarningLevel);
            }

            catch (Exception exception)
            {
                // validationType is included in the report, so the log shows which type was chosen
                // before the failure.
                ErrorReporter.ReportError4(
                    exception, this, sender, e, validationType);

                throw;
            }
        }
    }
}
