namespace App.Resources
{
    partial class SyntaxPageSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyntaxPageSettings));
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            this.cbMenus = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClone = new System.Windows.Forms.Button();
            this.cbFiles = new System.Windows.Forms.ComboBox();
            this.grpDataStore = new System.Windows.Forms.Panel();
            this.previewGroup = new System.Windows.Forms.GroupBox();
            this.Editor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.gbGeneral.SuspendLayout();
            this.cbMenus.SuspendLayout();
            this.previewGroup.SuspendLayout();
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
            // cbMenus
            // 
            this.cbMenus.Controls.Add(this.btnDelete);
            this.cbMenus.Controls.Add(this.btnClone);
            this.cbMenus.Controls.Add(this.cbFiles);
            resources.ApplyResources(this.cbMenus, "cbMenus");
            this.cbMenus.Name = "cbMenus";
            this.cbMenus.TabStop = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // btnClone
            // 
            resources.ApplyResources(this.btnClone, "btnClone");
            this.btnClone.Name = "btnClone";
            this.btnClone.UseVisualStyleBackColor = true;
            this.btnClone.Click += new System.EventHandler(this.OnCloneClick);
            // 
            // cbFiles
            // 
            this.cbFiles.DisplayMember = "DYNAMIC";
            this.cbFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiles.FormattingEnabled = true;
            resources.ApplyResources(this.cbFiles, "cbFiles");
            this.cbFiles.Name = "cbFiles";
            this.cbFiles.SelectedIndexChanged += new System.EventHandler(this.OnDataFileSelected);
            // 
            // grpDataStore
            // 
            resources.ApplyResources(this.grpDataStore, "grpDataStore");
            this.grpDataStore.Name = "grpDataStore";
            // 
            // previewGroup
            // 
            this.previewGroup.Controls.Add(this.Editor);
            resources.ApplyResources(this.previewGroup, "previewGroup");
            this.previewGroup.Name = "previewGroup";
            this.previewGroup.TabStop = false;
            // 
            // Editor
            // 
            document1.ReadOnly = true;
            this.Editor.Document = document1;
            this.Editor.IndicatorMarginVisible = false;
            resources.ApplyResources(this.Editor, "Editor");
            this.Editor.Name = "Editor";
            this.Editor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
            this.Editor.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.WrapWindow;
            // 
            // FrmContentElementNavigationMenu
            // 
            this.Controls.Add(this.previewGroup);
            this.Controls.Add(this.cbMenus);
            this.Controls.Add(this.grpDataStore);
            this.Name = "FrmContentElementNavigationMenu";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gbGeneral, 0);
            this.Controls.SetChildIndex(this.grpDataStore, 0);
            this.Controls.SetChildIndex(this.cbMenus, 0);
            this.Controls.SetChildIndex(this.previewGroup, 0);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.cbMenus.ResumeLayout(false);
            this.previewGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox cbMenus;
        private System.Windows.Forms.ComboBox cbFiles;
        private System.Windows.Forms.Panel grpDataStore;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.GroupBox previewGroup;
        private ActiproSoftware.SyntaxEditor.SyntaxEditor Editor;
    }
}
