using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace App.Resources
{
    partial class PhpCodeElementEditor
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportDisposeError(e, this, disposing);
                throw;
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            ActiproSoftware.SyntaxEditor.Document ceeEditor_Document = null;
            ActiproSoftware.SyntaxEditor.Document ceeEditorXHTML_Document = null;
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(PhpCodeElementEditor));
                ceeEditor_Document = new ActiproSoftware.SyntaxEditor.Document();
                ceeEditorXHTML_Document = new ActiproSoftware.SyntaxEditor.Document();
                this.panel = new System.Windows.Forms.Panel();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.ceeEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
                this.splitter = new System.Windows.Forms.Splitter();
                this.ceeEditorXHTML = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
                this.chbCodeForPostBuilder = new System.Windows.Forms.CheckBox();
                this.gbGeneral.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // gbGeneral
                // 
                resources.ApplyResources(this.gbGeneral, "gbGeneral");
                // 
                // panel
                // 
                resources.ApplyResources(this.panel, "panel");
                this.panel.Name = "panel";
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.ceeEditor);
                this.groupBox1.Controls.Add(this.splitter);
                this.groupBox1.Controls.Add(this.ceeEditorXHTML);
                this.groupBox1.Controls.Add(this.chbCodeForPostBuilder);
                resources.ApplyResources(this.groupBox1, "groupBox1");
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.TabStop = false;
                // 
                // ceeEditor
                // 
                resources.ApplyResources(this.ceeEditor, "ceeEditor");
                this.ceeEditor.Document = ceeEditor_Document;
                this.ceeEditor.IndicatorMarginVisible = false;
                this.ceeEditor.Name = "ceeEditor";
                this.ceeEditor.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WhitespaceCharacter;
                this.ceeEditor.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.ceeEditorXHTML_DocumentTextChanged);
                // 
                // splitter
                // 
                resources.ApplyResources(this.splitter, "splitter");
                this.splitter.Name = "splitter";
                this.splitter.TabStop = false;
                // 
                // ceeEditorXHTML
                // 
                resources.ApplyResources(this.ceeEditorXHTML, "ceeEditorXHTML");
                this.ceeEditorXHTML.Document = ceeEditorXHTML_Document;
                this.ceeEditorXHTML.IndicatorMarginVisible = false;
                this.ceeEditorXHTML.Name = "ceeEditorXHTML";
                this.ceeEditorXHTML.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WhitespaceCharacter;
                this.ceeEditorXHTML.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.ceeEditorXHTML_DocumentTextChanged);
                // 
                // chbCodeForPostBuilder
                // 
                resources.ApplyResources(this.chbCodeForPostBuilder, "chbCodeForPostBuilder");
                this.chbCodeForPostBuilder.Name = "chbCodeForPostBuilder";
                this.chbCodeForPostBuilder.UseVisualStyleBackColor = true;
                this.chbCodeForPostBuilder.CheckedChanged += new System.EventHandler(this.CheckedChanged);
                // 
                // ElementPHPCode
                // 
                this.Controls.Add(this.groupBox1);
                this.Controls.Add(this.panel);
                this.Name = "ElementPHPCode";
                this.Controls.SetChildIndex(this.gbGeneral, 0);
                this.Controls.SetChildIndex(this.panel, 0);
                this.Controls.SetChildIndex(this.groupBox1, 0);
                this.gbGeneral.ResumeLayout(false);
                this.gbGeneral.PerformLayout();
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception e)
            {
                 ErrorReporter.ReportComponentError(e, this, resources, ceeEditor_Document, ceeEditorXHTML_Document);
                throw;
            }

        }

        #endregion

        private Panel panel;
        private GroupBox groupBox1;
        private Splitter splitter;
        private SyntaxEditor ceeEditor;
        private SyntaxEditor ceeEditorXHTML;
        private CheckBox chbCodeForPostBuilder;

    }
}
