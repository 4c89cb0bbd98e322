namespace App.Resources
{
    partial class ConflictResolutionForm
    {
        ///<summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.LabelX labelDescription;
        private DevComponents.AdvTree.AdvTree advTreeConflicts;
        private DevComponents.AdvTree.ColumnHeader columnFile;
        private DevComponents.AdvTree.ColumnHeader columnLocation;
        private DevComponents.AdvTree.ColumnHeader columnAction;
        private DevComponents.AdvTree.NodeConnector nodeConnector;
        private DevComponents.DotNetBar.ElementStyle elementStyle;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.AdvTree.Cell cell1;
        private DevComponents.AdvTree.Cell cell2;
        private DevComponents.AdvTree.ColumnHeader columnConflict;
        private DevComponents.AdvTree.Cell cell3;
        private DevComponents.AdvTree.Cell cell4;
        private DevComponents.AdvTree.Cell cell5;
        private DevComponents.AdvTree.Cell cell6;
        private DevComponents.DotNetBar.ButtonX buttonApplyToAll;




        ///<summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConflictResolutionForm));
            this.labelDescription = new DevComponents.DotNetBar.LabelX();
            this.advTreeConflicts = new DevComponents.AdvTree.AdvTree();
            this.columnFile = new DevComponents.AdvTree.ColumnHeader();
            this.columnLocation = new DevComponents.AdvTree.ColumnHeader();
            this.columnConflict = new DevComponents.AdvTree.ColumnHeader();
            this.columnAction = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle = new DevComponents.DotNetBar.ElementStyle();
            this.cell1 = new DevComponents.AdvTree.Cell();
            this.cell2 = new DevComponents.AdvTree.Cell();
            this.cell3 = new DevComponents.AdvTree.Cell();
            this.cell4 = new DevComponents.AdvTree.Cell();
            this.cell5 = new DevComponents.AdvTree.Cell();
            this.cell6 = new DevComponents.AdvTree.Cell();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonApplyToAll = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeConflicts)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AccessibleDescription = null;
            this.labelDescription.AccessibleName = null;
            resources.ApplyResources(this.labelDescription, "labelX1");
            this.labelDescription.BackgroundImage = null;
            this.labelDescription.BackgroundStyle.Class = "";
            this.labelDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDescription.CommandParameter = null;
            this.labelDescription.Font = null;
            this.labelDescription.Name = "labelX1";
            // 
            // advTreeConflicts
            // 
            this.advTreeConflicts.AccessibleDescription = null;
            this.advTreeConflicts.AccessibleName = null;
            this.advTreeConflicts.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeConflicts.AllowDrop = true;
            this.advTreeConflicts.AllowUserToReorderColumns = false; 
            resources.ApplyResources(this.advTreeConflicts, "cae76dcfb136f4c7e807be0d7702356b2");
            this.advTreeConflicts.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeConflicts.BackgroundImage = null;
            this.advTreeConflicts.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeConflicts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeConflicts.Columns.Add(this.columnFile);
            this.advTreeConflicts.Columns.Add(this.columnLocation);
            this.advTreeConflicts.Columns.Add(this.columnConflict);
            this.advTreeConflicts.Columns.Add(this.columnAction);
            this.advTreeConflicts.Font = null;
            this.advTreeConflicts.GridLinesColor = System.Drawing.Color.LightGray;
            this.advTreeConflicts.GridRowLines = true;
            this.advTreeConflicts.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTreeConflicts.Name = "cae76dcfb136f4c7e807be0d7702356b2";
            this.advTreeConflicts.NodesConnector = this.nodeConnector;
            this.advTreeConflicts.NodeStyle = this.elementStyle;
            this.advTreeConflicts.PathSeparator = ";";
            this.advTreeConflicts.Styles.Add(this.elementStyle);
            // 
            // columnFile
            // 
            this.columnFile.Name = "c40fc258b31ad92b0e6f1083ec3a670be";
            resources.ApplyResources(this.columnFile, "c40fc258b31ad92b0e6f1083ec3a670be");
            this.columnFile.Width.Absolute = 150;
            // 
            // columnLocation
            // 
            this.columnLocation.Name = "c1ffab464ce8e880e7cd2e9a69d163512";
            resources.ApplyResources(this.columnLocation, "c1ffab464ce8e880e7cd2e9a69d163512");
            this.columnLocation.Width.Absolute = 150;
            // 
            // columnConflict
            // 
            this.columnConflict.Name = "cd1a8788065fa53cafce887e2390d7110";
            resources.ApplyResources(this.columnConflict, "cd1a8788065fa53cafce887e2390d7110");
            this.columnConflict.Width.Absolute = 150;
            // 
            // columnAction
            // 
            this.columnAction.Name = "ca22ba4ba41d840b9404fe60cf62fe19a";
            resources.ApplyResources(this.columnAction, "ca22ba4ba41d840b9404fe60cf62fe19a");
            this.columnAction.Width.Absolute = 150;
            // 
            // nodeConnector
            // 
            this.nodeConnector.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle
            // 
            this.elementStyle.Class = "";
            this.elementStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle.Name = "c0f42ea318f4cbc72d5275daf8d63b7b4";
            this.elementStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // cell1
            // 
            this.cell1.Name = "cad1121da4a9aa27ac46776209768bd4b";
            this.cell1.StyleMouseOver = null;
            resources.ApplyResources(this.cell1, "cad1121da4a9aa27ac46776209768bd4b");
            // 
            // cell2
            // 
            this.cell2.Name = "cac2c131afa08cb568af7f52cc511caa8";
            this.cell2.StyleMouseOver = null;
            resources.ApplyResources(this.cell2, "cac2c131afa08cb568af7f52cc511caa8");
            // 
            // cell3
            // 
            this.cell3.Name = "c350b522f80acae4c7f010e3243df716a";
            this.cell3.StyleMouseOver = null;
            resources.ApplyResources(this.cell3, "c350b522f80acae4c7f010e3243df716a");
            // 
            // cell4
            // 
            this.cell4.Name = "cbe87fd253033adf92cbcfe4e79e8c1bc";
            this.cell4.StyleMouseOver = null;
            resources.ApplyResources(this.cell4, "cbe87fd253033adf92cbcfe4e79e8c1bc");
            // 
            // cell5
            // 
            this.cell5.Name = "cced89208ed0d21caddae47b28b4e30d6";
            this.cell5.StyleMouseOver = null;
            resources.ApplyResources(this.cell5, "cced89208ed0d21caddae47b28b4e30d6");
            // 
            // cell6
            // 
            this.cell6.Name = "cd8f31b3ddcbd04a3799a8e4af1fdb43d";
            this.cell6.StyleMouseOver = null;
            resources.ApplyResources(this.cell6, "cd8f31b3ddcbd04a3799a8e4af1fdb43d");
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "c45dcbcbc914b3bfb60f512e22a6b0ede");
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.CommandParameter = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "c45dcbcbc914b3bfb60f512e22a6b0ede";
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "c7341208949b5aadba68fa555dacc26f0");
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.CommandParameter = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "c7341208949b5aadba68fa555dacc26f0";
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // buttonApplyToAll
            // 
            this.buttonApplyToAll.AccessibleDescription = null;
            this.buttonApplyToAll.AccessibleName = null;
            this.buttonApplyToAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonApplyToAll, "cfb753f0c19e8634717bc3c9b79ab4f81");
            this.buttonApplyToAll.AutoExpandOnClick = true;
            this.buttonApplyToAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonApplyToAll.CommandParameter = null;
            this.buttonApplyToAll.Font = null;
            this.buttonApplyToAll.Name = "cfb753f0c19e8634717bc3c9b79ab4f81";
            this.buttonApplyToAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // ConflictResolutionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonApplyToAll);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.advTreeConflicts);
            this.Controls.Add(this.labelDescription);
            this.DoubleBuffered = true;
            this.Font = null;
            this.Icon = null;
            this.MinimizeBox = false;
            this.Name = "$this";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.ConflictResolutionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeConflicts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
