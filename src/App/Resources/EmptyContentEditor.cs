
/*
 * Provides a content editor whose generated output is always an empty string, for either markup
 * flag. It adds a description label and a panel beside the inherited gbGeneral group box and hides
 * the wrap option. It has no configuration to load or save, and both its key and element type name
 * are "Empty".
 */
namespace App.Resources
{
	/// <summary>
	/// Empty editor allows you to easily create a new one.
	/// </summary>
	public class EmptyContentEditor : ContentInstaller
    {

        #region Constructor, destructor
        public EmptyContentEditor() {
            InitializeComponent();
            // The layout is built first, and then the inherited wrap option is turned off for this
            // editor.
            ShowWrap = false;
        }
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose, not during finalization,
			// while base cleanup runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        /// <inheritdoc/>
        public override string Key() {
            return "Empty";
        }

        /// <inheritdoc/>
        public override string ElementTypeName() {
            return "Empty";
        }

        /// <inheritdoc/>
        public override string Generate(bool xhtml) {
            // The xhtml flag is ignored because there is no content to format.
            return string.Empty;
        }
			
        /// <inheritdoc/>
        public override void LoadConfiguration() {
		}

		/// <inheritdoc/>
		public override void SaveConfiguration() {
        }

        #region Windows Forms Designer generated implementation
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Instantiates and configures the controls for GUI implementation.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmptyContentEditor));
            this.lbDescription = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGeneral
            // 
            resources.ApplyResources(this.gbGeneral, "gbGeneral");
            // 
            // lbDescription
            // 
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // EmptyContentEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.panel1);
            this.Name = "EmptyContentEditor";
            this.Controls.SetChildIndex(this.gbGeneral, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lbDescription, 0);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
