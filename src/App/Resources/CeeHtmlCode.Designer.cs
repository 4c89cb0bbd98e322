namespace App.Resources
{
	partial class CeeHtmlCode
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CeeHtmlCode));
			ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
			ActiproSoftware.SyntaxEditor.Document document2 = new ActiproSoftware.SyntaxEditor.Document();
			this.pnlSpacer = new System.Windows.Forms.Panel();
			this.gbCode = new System.Windows.Forms.GroupBox();
			this.codeEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.gbHead = new System.Windows.Forms.GroupBox();
			this.headEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.cbPatchCode = new System.Windows.Forms.CheckBox();
			this.splitterHead = new System.Windows.Forms.Splitter();
			this.gbGeneral.SuspendLayout();
			this.gbCode.SuspendLayout();
			this.gbHead.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbGeneral
			// 
			resources.ApplyResources(this.gbGeneral, "gbGeneral");
			// 
			// tbWrapContent
			// 
			resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
			// 
			// pnlSpacer
			// 
			resources.ApplyResources(this.pnlSpacer, "pnlSpacer");
			this.pnlSpacer.Name = "pnlSpacer";
			// 
			// gbCode
			// 
			this.gbCode.Controls.Add(this.codeEditor);
			resources.ApplyResources(this.gbCode, "gbCode");
			this.gbCode.Name = "gbCode";
			this.gbCode.TabStop = false;
			// 
			// codeEditor
			// 
			resources.ApplyResources(this.codeEditor, "codeEditor");
			this.codeEditor.Document = document1;
			this.codeEditor.IndicatorMarginVisible = false;
			this.codeEditor.Name = "codeEditor";
			this.codeEditor.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.Word;
			this.codeEditor.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.codeEditor_DocumentTextChanged);
			// 
			// gbHead
			// 
			this.gbHead.Controls.Add(this.headEditor);
			resources.ApplyResources(this.gbHead, "gbHead");
			this.gbHead.Name = "gbHead";
			this.gbHead.TabStop = false;
			// 
			// headEditor
			// 
			resources.ApplyResources(this.headEditor, "headEditor");
			this.headEditor.Document = document2;
			this.headEditor.IndicatorMarginVisible = false;
			this.headEditor.Name = "headEditor";
			this.headEditor.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.Word;
			this.headEditor.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(this.codeEditor_DocumentTextChanged);
			// 
			// cbPatchCode
			// 
			resources.ApplyResources(this.cbPatchCode, "cbPatchCode");
			this.cbPatchCode.Name = "cbPatchCode";
			this.cbPatchCode.UseVisualStyleBackColor = true;
			this.cbPatchCode.CheckedChanged += new System.EventHandler(this.cbEscape_CheckedChanged);
			// 
			// splitterHead
			// 
			resources.ApplyResources(this.splitterHead, "splitterHead");
			this.splitterHead.Name = "splitterHead";
			this.splitterHead.TabStop = false;
			// 
			// CeeHtmlCode
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.gbCode);
			this.Controls.Add(this.splitterHead);
			this.Controls.Add(this.gbHead);
			this.Controls.Add(this.cbPatchCode);
			this.Controls.Add(this.pnlSpacer);
			this.Name = "CeeHtmlCode";
			this.Controls.SetChildIndex(this.gbGeneral, 0);
			this.Controls.SetChildIndex(this.pnlSpacer, 0);
			this.Controls.SetChildIndex(this.cbPatchCode, 0);
			this.Controls.SetChildIndex(this.gbHead, 0);
			this.Controls.SetChildIndex(this.splitterHead, 0);
			this.Controls.SetChildIndex(this.gbCode, 0);
			this.gbGeneral.ResumeLayout(false);
			this.gbGeneral.PerformLayout();
			this.gbCode.ResumeLayout(false);
			this.gbHead.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel pnlSpacer;
		private System.Windows.Forms.GroupBox gbCode;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor codeEditor;
		private System.Windows.Forms.GroupBox gbHead;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor headEditor;
		private System.Windows.Forms.CheckBox cbPatchCode;
		private System.Windows.Forms.Splitter splitterHead;
	}
}
