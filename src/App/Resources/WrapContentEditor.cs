/*
 * Edits a content element's Intro, ElementType and Alt properties through a form and renders them
 * as HTML. LoadConfiguration copies the three properties into the controls, and SaveConfiguration
 * writes the control values back. Generate reads the properties from ContentElement rather than
 * from the controls, so edits reach the output only after they are saved. Generate also reads
 * WrapContent, which this class never writes. Text or selection changes in the three edit controls
 * call the base SignalModified.
 */
using System;

namespace App.Resources
{
	/// <summary>
	/// Content element editor that wraps content in an element of the chosen type.
	/// </summary>
	public class WrapContentEditor : ContentInstaller
    {
        #region Constructor, destructor
        public WrapContentEditor() {
            // The controls that LoadConfiguration and SaveConfiguration read and write exist only
            // after this call.
            InitializeComponent();
        }
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
            if (disposing) {
                // InitializeComponent never assigns components, so this check is what prevents a
                // null dereference.
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <inheritdoc/>
        public override string Key() {
            return "WIP";
        }

        /// <inheritdoc/>
        public override string ElementTypeName() {
            return ImageResources.strCeeCaption;
        }
        
        /// <inheritdoc/>
        public override string Generate(bool xhtml) {
            // The markup stays empty unless the element branch below runs, so the result can be
            // just the wrapped empty string plus the closing tag.
            string strHTML = string.Empty;
                
            string elementType = ContentElement.GetProperty("ElementType");
            // An empty ElementType or the news listing type adds no element markup. Only the wrap
            // template and the closing tag below are then applied.
            if (elementType != string.Empty) {
                // This is an exact, case-sensitive comparison, while the path below uses the
                // lower-cased type. For example, ElementType "Products" with Alt "main" gives the
                // path ending "header/products main".
                if (elementType != ImageResources.strNewsListing) {
                    string alt = string.Empty;
                    // Alt is added with a leading space only when set, so an empty Alt adds
                    // nothing to the path.
                    if (ContentElement.GetProperty("Alt") != string.Empty)
                        alt = " " + ContentElement.GetProperty("Alt");
                    // The element type is lower-cased to form part of the header path.
                    strHTML = strHTML + @"<img src=""{Common:Path=/Fabrikam/Basecore/PublishedData/CorporateSiteSkeleton/header/" + elementType.ToLower() + alt + @"}""/>";
                    // The Intro text is inserted as-is between the header image and the heading,
                    // so any markup it holds passes straight into the output.
                    strHTML += ContentElement.GetProperty("Intro");
                    // The lower-cased element type also serves as the alt text of the icon image.
                    strHTML = strHTML + @"<h1 class=""blue_gfont_text big_font""><img src=""{Common:Path=/Fabrikam/Basecore/PublishedData/core/img/icons/article_icon.png}"" alt=""" + elementType.ToLower() + @"""/></h1>";
                }
            }

            // Every "{0}" in the template is replaced with the markup built so far. For example,
            // "<div>{0}" with "X" gives "<div>X". A template without "{0}" drops that markup, and
            // an empty template leaves it unwrapped.
            if (ContentElement.GetProperty("WrapContent") != string.Empty)
                strHTML = ContentElement.GetProperty("WrapContent").Replace("{0}",strHTML);
            // The closing tag is appended on every path, even when nothing else was produced.
            return strHTML + "</div>";
        }
        
        /// <inheritdoc/>
        public override void LoadConfiguration() {
            // load up the properties from the ContentElement object
            tbContent.Text = ContentElement.GetProperty("Intro");
            // Setting these controls can raise TextChanged or SelectedIndexChanged, which are
            // wired to SignalModified, so loading may itself mark the editor modified.
            cbElementType.Text = ContentElement.GetProperty("ElementType");
            tbAlt.Text = ContentElement.GetProperty("Alt");
        }
        
        /// <inheritdoc/>
        public override void SaveConfiguration() {
            // store the chosen parameters in the ContentElement object
            ContentElement.UpdateProperty("Intro",tbContent.Text);
            // The combo box's text is stored unchanged, and Generate later compares this stored
            // value with the news listing string.
            ContentElement.UpdateProperty("ElementType",cbElementType.Text);
            ContentElement.UpdateProperty("Alt",tbAlt.Text);
        }
        #region Windows Forms Designer generated implementation
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbElement;
        private System.Windows.Forms.TextBox tbAlt;
        private System.Windows.Forms.Label lblWrapContent;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblElementType;
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.ComboBox cbElementType;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// This adapts the EventArgs handler signature so that text and selection changes on tbAlt,
        /// tbContent and cbElementType all mark the editor modified.
        /// </summary>
        private void SignalModified(object sender, EventArgs e) {
            SignalModified();
        }

        /// <summary>
        /// Instantiates and configures the controls for GUI implementation.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WrapContentEditor));
            this.gbElement = new System.Windows.Forms.GroupBox();
            this.tbAlt = new System.Windows.Forms.TextBox();
            this.lblWrapContent = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblElementType = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.cbElementType = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbGeneral.SuspendLayout();
            this.gbElement.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGeneral
            // 
            this.gbGeneral.AccessibleDescription = null;
            this.gbGeneral.AccessibleName = null;
            resources.ApplyResources(this.gbGeneral, "gbGeneral");
            this.gbGeneral.BackgroundImage = null;
            this.gbGeneral.Font = null;
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            // 
            // lblType
            // 
            this.lblType.AccessibleDescription = null;
            this.lblType.AccessibleName = null;
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Font = null;
            // 
            // tbName
            // 
            this.tbName.AccessibleDescription = null;
            this.tbName.AccessibleName = null;
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.BackgroundImage = null;
            this.tbName.Font = null;
            // 
            // tbType
            // 
            this.tbType.AccessibleDescription = null;
            this.tbType.AccessibleName = null;
            resources.ApplyResources(this.tbType, "tbType");
            this.tbType.BackgroundImage = null;
            this.tbType.Font = null;
            // 
            // cbWrapContent
            // 
            this.cbWrapContent.AccessibleDescription = null;
            this.cbWrapContent.AccessibleName = null;
            resources.ApplyResources(this.cbWrapContent, "cbWrapContent");
            this.cbWrapContent.BackgroundImage = null;
            this.cbWrapContent.Font = null;
            // 
            // tbWrapContent
            // 
            this.tbWrapContent.AccessibleDescription = null;
            this.tbWrapContent.AccessibleName = null;
            resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
            this.tbWrapContent.BackgroundImage = null;
            this.tbWrapContent.Font = null;
            // 
            // gbElement
            // 
            this.gbElement.AccessibleDescription = null;
            this.gbElement.AccessibleName = null;
            resources.ApplyResources(this.gbElement, "gbElement");
            this.gbElement.BackgroundImage = null;
            this.gbElement.Controls.Add(this.tbAlt);
            this.gbElement.Controls.Add(this.lblWrapContent);
            this.gbElement.Controls.Add(this.lblContent);
            this.gbElement.Controls.Add(this.lblElementType);
            this.gbElement.Controls.Add(this.tbContent);
            this.gbElement.Controls.Add(this.cbElementType);
            this.gbElement.Font = null;
            this.gbElement.Name = "gbElement";
            this.gbElement.TabStop = false;
            // 
            // tbAlt
            // 
            this.tbAlt.AccessibleDescription = null;
            this.tbAlt.AccessibleName = null;
            resources.ApplyResources(this.tbAlt, "tbAlt");
            this.tbAlt.BackgroundImage = null;
            this.tbAlt.Name = "tbAlt";
            this.tbAlt.TextChanged += new System.EventHandler(this.SignalModified);
            // 
            // lblWrapContent
            // 
            this.lblWrapContent.AccessibleDescription = null;
            this.lblWrapContent.AccessibleName = null;
            resources.ApplyResources(this.lblWrapContent, "lblWrapContent");
            this.lblWrapContent.Font = null;
            this.lblWrapContent.Name = "lblWrapContent";
            // 
            // lblContent
            // 
            this.lblContent.AccessibleDescription = null;
            this.lblContent.AccessibleName = null;
            resources.ApplyResources(this.lblContent, "lblContent");
            this.lblContent.Font = null;
            this.lblContent.Name = "lblContent";
            // 
            // lblElementType
            // 
            this.lblElementType.AccessibleDescription = null;
            this.lblElementType.AccessibleName = null;
            resources.ApplyResources(this.lblElementType, "lblElementType");
            this.lblElementType.Font = null;
            this.lblElementType.Name = "lblElementType";
            // 
            // tbContent
            // 
            this.tbContent.AccessibleDescription = null;
            this.tbContent.AccessibleName = null;
            resources.ApplyResources(this.tbContent, "tbContent");
            this.tbContent.BackgroundImage = null;
            this.tbContent.Font = null;
            this.tbContent.Name = "tbContent";
            this.tbContent.TextChanged += new System.EventHandler(this.SignalModified);
            // 
            // cbElementType
            // 
            this.cbElementType.AccessibleDescription = null;
            this.cbElementType.AccessibleName = null;
            resources.ApplyResources(this.cbElementType, "cbElementType");
            this.cbElementType.BackgroundImage = null;
            this.cbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbElementType.Font = null;
            this.cbElementType.FormattingEnabled = true;
            this.cbElementType.Items.AddRange(new object[] {
            resources.GetString("cbElementType.Items"),
            resources.GetString("cbElementType.Items1"),
            resources.GetString("cbElementType.Items2"),
            resources.GetString("cbElementType.Items3"),
            resources.GetString("cbElementType.Items4"),
            resources.GetString("cbElementType.Items5"),
            resources.GetString("cbElementType.Items6")});
            this.cbElementType.Name = "cbElementType";
            this.cbElementType.SelectedIndexChanged += new System.EventHandler(this.SignalModified);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // WrapContentEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.gbElement);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "WrapContentEditor";
            this.Controls.SetChildIndex(this.gbGeneral, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.gbElement, 0);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbElement.ResumeLayout(false);
            this.gbElement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
