/*
 * Backs the editor for a PHP code element, which stores two texts in the element's properties:
 * "code", emitted inside the page, and "prepagecode", emitted before the page when the checkbox is
 * ticked. LoadConfiguration fills the two syntax editors and the checkbox from those properties,
 * and SaveConfiguration writes them back. Generate and GeneratePrePage wrap the stored text in PHP
 * open and close tags. Typing in either editor, or toggling the checkbox, calls SignalModified.
 * The PHP syntax language is loaded once into a static field on MainForm and then shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace App.Resources
{
    public partial class PhpCodeElementEditor : ContentInstaller
    {
        public PhpCodeElementEditor()
        {
            InitializeComponent();
            // Because the language is cached on MainForm, only the first editor created loads it
            // from the path built from the application directory and a string-table entry; later
            // instances reuse that same object.
            if (MainForm.PhpLanguage2 == null)
                MainForm.PhpLanguage2 = MainForm.LoadLanguage(MainForm.ApplicationDirectory + StringTable.ReadString(27389));

            this.ceeEditorXHTML.Document.Language = (ActiproSoftware.SyntaxEditor.SyntaxLanguage)MainForm.PhpLanguage2;
            this.ceeEditor.Document.Language = this.ceeEditorXHTML.Document.Language;
            this.ceeEditor.Font = this.ceeEditorXHTML.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;

            this.ceeEditor.Tag = this.ceeEditorXHTML.Tag = Phase.Two;
        }




        public override string Key()
        {
            try
            {
                return "PHPCode";
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        public override string ElementTypeName()
        {
            try
            {
                return ImageResources.strCeePHPCode;
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        public override bool IsDynamic()
        {
            try
            {
                return true;
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportError(e, this);
                throw;
            }
        }
        

        
		/// <summary>
		/// Erzeugt den HTML-Code für Frontend.
		/// </summary>
		/// <returns>HTMLCode</returns>
		public override string Generate(bool xhtml)
		{
            string strCode = "";
            try
            {
                strCode = ContentElement.GetProperty("code");

			    // fields replacement
			    if(ContentElement.GetProperty("flds-code") != "")
			    {
				    // A stored field template gets the code spliced in at every "$code"
				    // placeholder. For example, template "echo 1; $code" with code "echo 2;" gives
				    // "echo 1; echo 2;" before the tags are added.
				    strCode = ContentElement.GetProperty("flds-code").Replace("$code", strCode);
			    }

                // The result is always framed by the open and close tags, so empty code still
                // yields an empty PHP block.
                return "<?php\r\n" + strCode + "\r\n?>";
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportDialogError(e, this, xhtml, strCode);
                throw;
            }
        }


		public override string GeneratePrePage()
		{
			string		strCode = "";

            try
            {
                strCode = ContentElement.GetProperty("prepagecode");
                // Empty pre-page code is returned as "" with no tags, so nothing is emitted before
                // the page.
                if (strCode != "")
                {
                    // add tag so we have opened and closed php ... no code should be between the two!
				    strCode = "<?php\r\n" + strCode + "\r\n?>";
                }
                return strCode;
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportDisposeError(e, this, strCode);
                throw;
            }
		}

		

		public override void LoadConfiguration()
		{
            try
            {
                // load code for page
                ceeEditor.Document.Text = ContentElement.GetProperty("code");

                // load code for prepagebuilder
                if (ContentElement.GetProperty("prepagecode") != "")
                {
                    // The pre-page editor is only overwritten when stored text exists; otherwise
                    // it keeps whatever text it already had.
                    ceeEditorXHTML.Document.Text = ContentElement.GetProperty("prepagecode");
                }

                // The checkbox is ticked exactly when non-empty pre-page code is stored. When this
                // changes its value, CheckedChanged runs, which sets the editor's visibility and
                // signals a modification.
                chbCodeForPostBuilder.Checked = (ContentElement.GetProperty("prepagecode") != "");
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportError(e, this);
                throw;
            }
        }

		public override void SaveConfiguration()
		{
            try
            {
                // full code so save it (even if empty)
                ContentElement.UpdateProperty("code", ceeEditor.Document.Text);

                // Pre-page code is kept only when the editor is non-empty and the box is ticked.
                // Every other case falls through to the removal below, so unticking discards the
                // code on save even though the editor still shows it.
                if (ceeEditorXHTML.Document.Text != "")
                {
                    if (chbCodeForPostBuilder.Checked) // save only forPPB-code if checbox is activated
                    {
                        ContentElement.UpdateProperty("prepagecode", ceeEditorXHTML.Document.Text);
                        return;
                    }
                }

                // if field empty then remove key from attributes 
                // so the element is not recognized as a dynamic element
                bool bRC = ContentElement.Properties.Remove("prepagecode");
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // the pre-page editor is shown only while the checkbox is checked
                this.ceeEditorXHTML.Visible = this.chbCodeForPostBuilder.Checked;

                // A toggle counts as a change, so the keep-or-remove decision in SaveConfiguration
                // is applied on the next save.
                SignalModified();
            }
            catch (Exception e1)
            {
                 ErrorReporter.ReportDialogError(e1, this, sender, e);
                throw;
            }
        }

        private void ceeEditorXHTML_DocumentTextChanged(object sender, ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs e)
        {
            try
            {
                // Both editors' DocumentTextChanged events are wired here, so edits in either one
                // mark the element modified.
                this.SignalModified();
            }
            catch (Exception ex)
            {
                 ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        
    }
}
