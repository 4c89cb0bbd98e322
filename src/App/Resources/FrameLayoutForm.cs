/*
 * Builds the markup of a frameset page from a modal dialog whose controls come from the designer
 * fields. The static BuildHtmlFromDialog creates the form, hands it the main form's active
 * document and shows it. On OK it assembles an optional XML prologue, a doctype, the opening html
 * and head tags and a body template, depending on its flags and the application settings. It then
 * appends the trimmed result of BuildHtmlOutput and a closing head tag. On any other result it
 * returns String.Empty, and the form is disposed on both paths.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using branolix.Common;
using Gui = branolix.Common.Gui.FormFont;
using Properties = branolix.Webarchitect.Properties;


namespace App.Resources
{
    /// <summary>
    /// This dialog allows the user to create a FrameSet
    /// </summary>
    public partial class FrameLayoutForm : OfficeForm
    {
        #region Members

        /// <summary>
        /// Set by BuildHtmlFromDialog to the main form's active document before the dialog is
        /// shown.
        /// </summary>
        private SourceEditorForm currentDocument;

        #endregion Members



        #region Members for the Windows Forms Designer

        /// <summary>
        /// This is the required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// All controls below are created and arranged by InitializeComponent, so they are null
        /// until the constructor has called it.
        /// </summary>
        private PanelEx mainPanel;
        private ButtonX okButton;
        private ButtonX cancelButton;
        private LabelX titleLabel;
        private ItemPanel itemPanel;
        private ButtonItem fileMenuItem;
        private ButtonItem layoutItem2;
        private ButtonItem exitItem;
        private ButtonItem editMenuItem;
        private ButtonItem copyItem;
        private ButtonItem layoutItem6;
        private ButtonItem helpItem;
        private DevComponents.DotNetBar.Controls.GroupPanel optionsGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx encodingComboBox;
        private DevComponents.Editors.IntegerInput indentInput;
        private LabelX indentLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX uppercaseTagsCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX xmlPrologueCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX xmlPrologueTextBox;
        private LabelX xmlPrologueLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX xmlNsCheckBox;
        private ButtonItem languageItem;
        private ButtonItem htmlVersionItem;
        private ButtonItem doctypeItem;
        private DevComponents.DotNetBar.LabelX doctypeLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX doctypeTextBox;
        private DevComponents.DotNetBar.Controls.TextBoxX charsetTextBox;
        private DevComponents.DotNetBar.LabelX charsetLabel;
        private DevComponents.Editors.IntegerInput leftFrameSize;
        private DevComponents.DotNetBar.LabelX lineWidthLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX closeTagsCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX lowerCaseCheckBox;
        private DevComponents.DotNetBar.LabelX lowerCaseLabel;
        private DevComponents.DotNetBar.Controls.GroupPanel leftFramePanel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx leftFrameCombo;
        private DevComponents.DotNetBar.Controls.CheckBoxX absoluteLinksCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX linkPrefixTextBox;
        private DevComponents.DotNetBar.Controls.GroupPanel frameGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX frameSourceTextBox;
        private DevComponents.DotNetBar.LabelX frameSourceLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx frameTargetComboBox;
        private DevComponents.Editors.IntegerInput frameBorderInput;
        private DevComponents.DotNetBar.LabelX frameBorderLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX frameNoResizeCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX frameNameTextBox;
        private DevComponents.DotNetBar.LabelX frameNameLabel;
        private DevComponents.DotNetBar.Controls.GroupPanel noFramesGroup;
        private DevComponents.DotNetBar.Controls.TextBoxX noFramesTextBox;
        private DevComponents.DotNetBar.LabelX noFramesLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx noFramesStyleComboBox;
        private DevComponents.Editors.IntegerInput noFramesWidthInput;
        private DevComponents.DotNetBar.LabelX noFramesWidthLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX noFramesScrollCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX noFramesBorderCheckBox;
        private DevComponents.DotNetBar.Controls.TextBoxX noFramesBodyTextBox;
        private DevComponents.DotNetBar.LabelX noFramesBodyLabel;
        private DevComponents.DotNetBar.ItemContainer toolbarContainer;
        private DevComponents.DotNetBar.ItemContainer menuContainer;
        private DevComponents.Editors.ComboItem optionItem1;
        private DevComponents.Editors.ComboItem optionItem2;
        private DevComponents.Editors.ComboItem optionItem3;
        private DevComponents.Editors.ComboItem optionItem4;
        private DevComponents.Editors.ComboItem optionItem5;
        private DevComponents.Editors.ComboItem optionItem6;
        private DevComponents.Editors.ComboItem optionItem7;
        private DevComponents.Editors.ComboItem optionItem8;
        private ButtonItem helpMenuItem;
        private ButtonItem aboutItem;
        private DevComponents.DotNetBar.Controls.ReflectionImage logoImage;
        private LabelX footerLabel;
        private DevComponents.DotNetBar.LabelX versionLabel;
        private DevComponents.DotNetBar.Validator.Highlighter sizeHighlighter;
        /// <summary>
        /// Made visible by BuildHtmlFromDialog only when no-frames code is requested; when checked,
        /// a body line is added to the generated output.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX htmlHeaderCheckBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        #endregion


        /// <summary>
        /// Default Constructor
        /// </summary>
        public FrameLayoutForm()
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            Gui.SetGuiFont(this); //Ensures the Font in all Child Objects is correct
            // Swaps the "HTML-Files|*.htm*|" entry of the shared filter string for the configured
            // web file filter; if that exact text is not present, Replace returns the filter
            // unchanged.
            openFileDialog.Filter = ImageResources.strFilterDialogString.Replace("HTML-Files|*.htm*|", Properties.Settings.Default.WebFileTypeFilter);
        }

        /// <summary>
        /// Ermöglicht die Erstellung einer Frameset-Seite.
        /// </summary>
        /// <returns>
        ///		Gibt die erstellte Frameset-Seite als <c>string</c> zurück. Bei Abbruch des Dialogs
        ///     ein String.Empty.
        /// </returns>
        public static string BuildHtmlFromDialog(bool blnXhtmlSelected, bool blnHasNoFramesCode, MainForm mainForm)
        {
            //Im Dialog erforderliche Initialisierungen machen.
            FrameLayoutForm FameSetXHTMLCreaterDlg = new FrameLayoutForm();
            // Must be assigned before ShowDialog, because the dialog runs entirely inside that
            // call.
            FameSetXHTMLCreaterDlg.currentDocument = mainForm.ActiveDocument;

            if (blnHasNoFramesCode)
            {
                FameSetXHTMLCreaterDlg.htmlHeaderCheckBox.Visible = true;
            }

            // ShowDialog blocks until the dialog closes; only an OK result produces markup, and
            // every other result falls through to the empty return.
            if (FameSetXHTMLCreaterDlg.ShowDialog() == DialogResult.OK)
            {
                string strHeader = string.Empty;
                string strXmlVersion = string.Empty;
                string strBody = string.Empty;
                string strFooter = string.Empty;

                // When this flag is false, all four parts stay empty, so the result is only the
                // trimmed output of BuildHtmlOutput, with an empty body template.
                if (blnHasNoFramesCode)
                {
                    if (blnXhtmlSelected)
                    {
                        if (Properties.Settings.Default.UseXmlPrologue)
                        {
                            // The configured prologue is a format string whose {0} receives the
                            // default encoding's web name, for example "utf-8"; it is kept apart
                            // from strHeader so it can be put in front later.
                            strXmlVersion += string.Format(Properties.Settings.Default.XmlPrologue, MainForm.DefaultEncoding.WebName) +"\r\n";
                        }

                        strHeader += "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Frameset//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd\">\r\n";
                        if (Properties.Settings.Default.UseXmlNsAttributeInHtmlTag)
                        {
                            // The language code is lowercased and inserted into the configured
                            // namespace attribute format, which produces something like <html
                            // xmlns=... lang="de">.
                            strHeader += "<html " + string.Format(Properties.Settings.Default.XmlNsAttributeInHtmlTag, Helper.GetLanguage(false).ToLower()) + ">\r\n";
                        }
                        else
                        {
                            strHeader += "<html>\r\n";
                        }
                    }
                    else
                    {
                        strHeader += " <!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Frameset//EN\" \"http://www.w3.org/TR/html4/frameset.dtd\">\r\n";
                        strHeader += "<html>\r\n";
                    }

                    strHeader += "<head>\r\n";
                    // The closing head tag is not appended here but after the generated frameset
                    // output.
                    strFooter = "</head>\r\n\r\n\r\n";

                    // In the XHTML case the template has no placeholder, so the string.Format call
                    // further down returns it unchanged. In the HTML case the "{0}" inside the
                    // body tag is filled with ImageResources.strNoFramesString.
                    if (FameSetXHTMLCreaterDlg.htmlHeaderCheckBox.Checked)
                    {
                        if (blnXhtmlSelected)
                        {
                            strBody = "  <body>\r\n";
                        }
                        else
                        {
                            strBody = "  <body {0}>\r\n";
                        }
                    }

                    // Uppercasing is applied only to HTML, because XHTML requires lowercase tags.
                    // It runs before the placeholder is filled, so "  <body {0}>" becomes "  <BODY
                    // {0}>" and the inserted text keeps its own case. The whole header is
                    // affected, including the doctype's URL.
                    if (Properties.Settings.Default.UpperCaseHtmlTags && !blnXhtmlSelected)
                    {
                        strHeader = strHeader.ToUpper();
                        strFooter = strFooter.ToUpper();
                        strBody = strBody.ToUpper();
                    }
                }

                // Putting the prologue in front here keeps it ahead of the doctype, even though
                // the two were built separately.
                strHeader = strXmlVersion + strHeader;
                // Trim strips leading and trailing whitespace and line breaks from the generated
                // part only. With an unchecked header box the template is empty, and
                // string.Format("", ...) passes an empty string.
                strHeader += FameSetXHTMLCreaterDlg.BuildHtmlOutput(blnXhtmlSelected, string.Format(strBody, ImageResources.strNoFramesString)).Trim();
                strHeader += strFooter;


                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here before the result is returned.
                FameSetXHTMLCreaterDlg.Dispose();
                return strHeader;
            }

            // Cancel or any other non-OK result: the dialog is released and String.Empty tells the
            // caller nothing was created.
            FameSetXHTMLCreaterDlg.Dispose();
            return string.Empty;
        }     
    }
}
