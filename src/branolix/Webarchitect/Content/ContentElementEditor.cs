/*
 * A WinForms base control for editing one content element: it shows a collapsible general group
 * with the element's name, a read-only type box and an optional wrap template, and leaves
 * element-specific settings and HTML output to subclasses. LoadUiState copies the element into the
 * controls and then calls the subclass's LoadConfiguration, while SaveUiState writes the name and
 * wrap back and then calls SaveConfiguration. Typing in the name or wrap boxes, or toggling the
 * wrap checkbox, goes through SignalModified, which raises ValueChanged unless the isGuiUpdating
 * flag set during loading is on. Load and save do nothing until ContentElement is assigned.
 */
namespace branolix.Webarchitect.Content {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ContentElementEditor : UserControl {
        /// <summary>
        /// Set only between the start and end of LoadUiState; while it is set, SignalModified stays
        /// silent and SaveUiState is skipped.
        /// </summary>
        protected bool isGuiUpdating;

        /// <summary>
        /// The element being edited; the protected GetProperty and UpdateProperty helpers
        /// dereference it directly, unlike LoadUiState and SaveUiState, which skip their work when
        /// it is null.
        /// </summary>
        public ContentElement ContentElement;

        /// <summary>
        /// The link label always takes the opposite visibility to the group; showing the group also
        /// reruns the resize layout, because the arrow and wrap box positions depend on the group's
        /// width.
        /// </summary>
        public bool ShowGeneralProperties {
            get { return gbGeneral.Visible; }
            set {
                gbGeneral.Visible = value;
                lblShowGeneralSettings.Visible = !value;

                if (value)
                    ContentElementEditor_Resize(null, EventArgs.Empty);
            }
        }

        public bool ShowWrap {
            get { return cbWrapContent.Visible; }
            // Changes only visibility; the checked state is untouched, so SaveUiState still stores
            // or removes "_contentWarp" according to it.
            set { cbWrapContent.Visible = tbWrapContent.Visible = value; }
        }

        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e) {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected void SignalModified() {
            // The text box and checkbox handlers also fire when LoadUiState fills the controls in
            // code, and the flag keeps those changes from being reported as user edits.
            if (!isGuiUpdating)
                OnValueChanged(new EventArgs());
        }

        /// <summary>
        /// Subclasses must override Key, ElementTypeName, LoadConfiguration, SaveConfiguration and
        /// Generate.
        /// </summary>
        public virtual string Key() {
            throw new NotImplementedException("Content Element Editor: Key");
        }

        public virtual string ElementTypeName() {
            throw new NotImplementedException("Content Element Editor: ElementTypeName");
        }

        public virtual void LoadConfiguration() {
            throw new NotImplementedException("Content Element Editor: Load Configuration");
        }

        /// <summary>
        /// Sets isGuiUpdating for the whole load, including the subclass's LoadConfiguration, so
        /// filling the controls raises no ValueChanged. The wrap box counts as checked only when
        /// "_contentWarp" holds a non-empty value.
        /// </summary>
        public void LoadUiState() {
            if (this.ContentElement != null) {
                isGuiUpdating = true;

                tbName.Text = this.ContentElement.Name;
                tbType.Text = ElementTypeName();
                tbWrapContent.Text = this.ContentElement.GetProperty("_contentWarp");
                cbWrapContent.Checked = (tbWrapContent.Text != string.Empty);

                // Runs after the general fields while the flag is still set, so the subclass fills
                // its own controls silently too.
                LoadConfiguration();

                isGuiUpdating = false;
            }
        }

        public virtual void SaveConfiguration() {
            throw new NotImplementedException("Content Element Editor: Save Configuration");
        }

        /// <summary>
        /// Does nothing while a load is in progress, so half-loaded controls are never written
        /// back. Unchecking the wrap box removes "_contentWarp" instead of storing an empty string.
        /// </summary>
        public void SaveUiState() {
            if (!isGuiUpdating && this.ContentElement != null) {
                this.ContentElement.Name = tbName.Text;

                if (cbWrapContent.Checked)
                    this.ContentElement.UpdateProperty("_contentWarp", tbWrapContent.Text);
                else
                    this.ContentElement.Properties.Remove("_contentWarp");

                // Runs last, after the name and wrap property are already stored on the element.
                SaveConfiguration();
            }
        }

        public ContentElementEditor()
            : this(false) { }

        /// <summary>
        /// With noGui true no controls are created, so any member touching them would fail.
        /// </summary>
        public ContentElementEditor(bool noGui) {
            if (!noGui) {
                isGuiUpdating = false;
                InitializeComponent();
            } 
        }

        /// <summary>
        /// Empty hook that subclasses may override; nothing in this class calls it.
        /// </summary>
        public virtual void Init() { }

        protected string GetProperty(string key) {
            return ContentElement.GetProperty(key);
        }

        /// <summary>
        /// Returns object, so callers must cast the stored value or the default they passed.
        /// </summary>
        protected object GetProperty(string key, object defaultValue) {
            return ContentElement.GetProperty(key, defaultValue);
        }

        protected void UpdateProperty(string key, string value) {
            ContentElement.UpdateProperty(key, value);
        }

        /// <summary>
        /// The xhtml flag is passed through unchanged for the subclass to decide its markup style.
        /// </summary>
        public virtual string Generate(bool xhtml) {
            throw new NotImplementedException("Content Element Editor: Generate");
        }

        /// <summary>
        /// The empty-string defaults here and in GenerateHeadCode mean an element adds nothing
        /// outside its own markup unless a subclass overrides them.
        /// </summary>
        public virtual string GeneratePrePage() {
            return string.Empty;
        }

        public virtual string GenerateHeadCode(bool xhtml) {
            return string.Empty;
        }

        /// <summary>
        /// Both flags default to false; only subclasses that override them change that.
        /// </summary>
        public virtual bool SuppressOtherContent() {
            return false;
        }

        public virtual bool IsDynamic() {
            return false;
        }

        private void tbTextBox_TextChanged(object sender, EventArgs e) {
            SignalModified();
        }

        private void cbWrapContent_CheckedChanged(object sender, EventArgs e) {
            tbWrapContent.Visible = cbWrapContent.Checked;

            // Shrinks the group box to end at the wrap textbox's top, or extends it past the box
            // by its left margin. For example, Top 60, Height 40 and Left 6 give a height of 106
            // when checked and 60 when unchecked.
            int GroupHeight = tbWrapContent.Top;

            if (cbWrapContent.Checked) {
                GroupHeight += tbWrapContent.Height + tbWrapContent.Left;
                // A non-empty default keeps the box checked after the next save and reload.
                if (tbWrapContent.Text == string.Empty)
                    tbWrapContent.Text = "<div>|</div>";
            }

            gbGeneral.Height = GroupHeight;

            SignalModified();
        }

        /// <summary>
        /// Hides the group the same way as setting ShowGeneralProperties to false, but the link
        /// handler below shows it without rerunning the resize layout that the property setter
        /// performs.
        /// </summary>
        private void pbHideGroupBox_Click(object sender, EventArgs e) {
            lblShowGeneralSettings.Visible = true;
            gbGeneral.Visible = false;
        }

        private void lblShowGeneralSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            gbGeneral.Visible = true;
            lblShowGeneralSettings.Visible = false;
        }

        /// <summary>
        /// Keeps the hide arrow 21 px from the group box's right edge and the wrap box 33 px
        /// narrower than the group box.
        /// </summary>
        private void ContentElementEditor_Resize(object sender, EventArgs e) {
            pbHideGroupBox.Left = gbGeneral.Width - 21;
            pbHideGroupBox.Top = 13;
            tbWrapContent.Width = gbGeneral.Width - 33;
        }   // End of ContentElementEditor_Resize

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies layout and text from this type's resource file, and wires
        /// the change, click and resize handlers; the noGui constructor never calls it.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentElementEditor));
            this.lblName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbType = new System.Windows.Forms.TextBox();
            this.cbWrapContent = new System.Windows.Forms.CheckBox();
            this.tbWrapContent = new System.Windows.Forms.TextBox();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.pbHideGroupBox = new System.Windows.Forms.PictureBox();
            this.lblShowGeneralSettings = new System.Windows.Forms.LinkLabel();
            this.gbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHideGroupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new System.EventHandler(this.tbTextBox_TextChanged);
            // 
            // tbType
            // 
            resources.ApplyResources(this.tbType, "tbType");
            this.tbType.Name = "tbType";
            this.tbType.ReadOnly = true;
            // 
            // cbWrapContent
            // 
            resources.ApplyResources(this.cbWrapContent, "cbWrapContent");
            this.cbWrapContent.Name = "cbWrapContent";
            this.cbWrapContent.UseVisualStyleBackColor = true;
            this.cbWrapContent.CheckedChanged += new System.EventHandler(this.cbWrapContent_CheckedChanged);
            // 
            // tbWrapContent
            // 
            resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
            this.tbWrapContent.Name = "tbWrapContent";
            this.tbWrapContent.TextChanged += new System.EventHandler(this.tbTextBox_TextChanged);
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.pbHideGroupBox);
            this.gbGeneral.Controls.Add(this.tbName);
            this.gbGeneral.Controls.Add(this.tbWrapContent);
            this.gbGeneral.Controls.Add(this.lblName);
            this.gbGeneral.Controls.Add(this.cbWrapContent);
            this.gbGeneral.Controls.Add(this.lblType);
            this.gbGeneral.Controls.Add(this.tbType);
            resources.ApplyResources(this.gbGeneral, "gbGeneral");
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.TabStop = false;
            // 
            // pbHideGroupBox
            // 
            this.pbHideGroupBox.Image = global::branolix.Webarchitect.Content.Properties.Resources.arrow_up;
            resources.ApplyResources(this.pbHideGroupBox, "pbHideGroupBox");
            this.pbHideGroupBox.Name = "pbHideGroupBox";
            this.pbHideGroupBox.TabStop = false;
            this.pbHideGroupBox.Click += new System.EventHandler(this.pbHideGroupBox_Click);
            // 
            // lblShowGeneralSettings
            // 
            resources.ApplyResources(this.lblShowGeneralSettings, "lblShowGeneralSettings");
            this.lblShowGeneralSettings.Name = "lblShowGeneralSettings";
            this.lblShowGeneralSettings.TabStop = true;
            this.lblShowGeneralSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblShowGeneralSettings_LinkClicked);
            // 
            // ContentElementEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gbGeneral);
            this.Controls.Add(this.lblShowGeneralSettings);
            this.DoubleBuffered = true;
            this.Name = "ContentElementEditor";
            resources.ApplyResources(this, "$this");
            this.Resize += new System.EventHandler(this.ContentElementEditor_Resize);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHideGroupBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Public, so outside code can read and change these controls directly, bypassing
        /// LoadUiState and SaveUiState.
        /// </summary>
        public GroupBox gbGeneral;
        public Label lblName;
        public Label lblType;
        public TextBox tbName;
        public TextBox tbType;
        public CheckBox cbWrapContent;
        public TextBox tbWrapContent;
        private IContainer components;
        private PictureBox pbHideGroupBox;
        private LinkLabel lblShowGeneralSettings;
    }
}
