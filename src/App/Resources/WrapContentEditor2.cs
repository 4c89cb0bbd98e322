/*
 * A WinForms editor panel for one dynamic content element that edits the settings of a source:
 * URL, user name, password, refresh frequency and three numeric limits. LoadConfiguration copies
 * stored properties into the controls, falling back to defaults, and SaveConfiguration writes the
 * control values back as strings under the same keys. Generate and GeneratePrePage splice those
 * properties and a key signed by ContentSigner into text pieces read from StringTable. Edits in
 * any text box or numeric box call SignalModified, and the button reruns the prerequisite install.
 * Apart from the constructor, each member reports a caught exception through ErrorReporter and
 * then rethrows it, so callers still see the failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Resources
{
    public class WrapContentEditor2 : ContentInstaller
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.GroupBox gbSource;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbSourcePassword;
        private System.Windows.Forms.TextBox tbSourceUsername;
        private System.Windows.Forms.TextBox tbSourceUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown ndSourceRefreshFrequency;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ndSourceMaxStories;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown ndSourceMaxCharacters;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Despite its name, this box holds the value that LoadConfiguration and SaveConfiguration
        /// keep under the show-title key, with a default of 10.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;

        // The element's property keys.
        private const string PRP_SOURCE_URL = "sourceUrl";
        private const string PRP_SOURCE_USERNAME = "sourceUsername";
        private const string PRP_SOURCE_PASSWORD = "sourcePassword";
        private const string PRP_SOURCE_SHOWTITLE = "sourceShowTitle";
        private const string PRP_SOURCE_MAXCHARS = "sourceMaxChars";
        private const string PRP_SOURCE_NUMBER_MAX = "sourceNumberMax";
        /// <summary>
        /// LoadConfiguration, SaveConfiguration and Generate all use these keys, so changing one of
        /// the strings makes values saved under the old string unreachable.
        /// </summary>
        private const string PRP_SOURCE_REFRESH_FREQUENCY = "sourceRefreshFrequency";

        /// <summary>
        /// InitializeComponent has to run first because it creates tbSourceUsername. Setting the
        /// Font before that would dereference a null field.
        /// </summary>
        public WrapContentEditor2()
        {
            // Call the required designer method.
            InitializeComponent();

            this.tbSourceUsername.Font = branolix.Webarchitect.Properties.Settings.Default.EditorFont;
        }

        /// <summary>
        /// Returns the BlockBegin entry at the FEEDHERE index. Generate and GeneratePrePage embed
        /// this value in the key that they sign.
        /// </summary>
        public override string Key()
        {
            try
            {
                return GeneratorWeb.BlockBegin[(int)GeneratorWeb.BlockID.FEEDHERE];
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
                return ImageResources.strCeeRSSFeed;
            }
            catch (Exception e)
            {
                ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        /// <summary>
        /// The key text is built and signed with ElementName before the properties are
        /// concatenated. htmlEncodedKey is declared outside the try so the catch can pass on
        /// whatever had been built. Concatenating a null property yields empty text rather than
        /// throwing. xhtml only reaches the error reporter.
        /// </summary>
        public override string Generate(bool xhtml)
        {
            string htmlEncodedKey = null;

            try
            {
                htmlEncodedKey = StringTable.ReadString(11031) + ContentSigner.Prefix + StringTable.ReadString(11031) + Key() + StringTable.ReadString(11031);
                htmlEncodedKey = ContentSigner.Sign(htmlEncodedKey, ElementName);

                return StringTable.ReadString(24972) + ContentElement.GetProperty(PRP_SOURCE_URL) +
                    StringTable.ReadString(25012) + ContentElement.GetProperty(PRP_SOURCE_USERNAME) +
                    StringTable.ReadString(25056) + ContentElement.GetProperty(PRP_SOURCE_SHOWTITLE) +
                    StringTable.ReadString(25090) + ContentElement.GetProperty(PRP_SOURCE_MAXCHARS) +
                    StringTable.ReadString(25090) + ContentElement.GetProperty(PRP_SOURCE_NUMBER_MAX) +
                    StringTable.ReadString(25169) + ContentElement.GetProperty(PRP_SOURCE_PASSWORD) +
                    StringTable.ReadString(25205) + ContentElement.GetProperty(PRP_SOURCE_REFRESH_FREQUENCY) +
                    StringTable.ReadString(25169) + htmlEncodedKey +
                    StringTable.ReadString(25239);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDialogError(e, this, xhtml, htmlEncodedKey);
                throw;
            }
        }

        /// <summary>
        /// Builds the key the same way Generate does, except that the last piece is read from entry
        /// 25256 instead of 11031. The signed result is then wrapped between two more StringTable
        /// pieces.
        /// </summary>
        public override string GeneratePrePage()
        {
            string htmlEncodedKey = null;

            try
            {
                htmlEncodedKey = StringTable.ReadString(11031) + ContentSigner.Prefix + StringTable.ReadString(11031) + Key() + StringTable.ReadString(25256);
                htmlEncodedKey = ContentSigner.Sign(htmlEncodedKey, ElementName);

                return StringTable.ReadString(25273) + htmlEncodedKey + StringTable.ReadString(25314);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDisposeError(e, this, htmlEncodedKey);
                throw;
            }
        }

        /// <summary>
        /// Always returns true, which marks this element as dynamic to its callers.
        /// </summary>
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
        /// Each numeric value is stored as the text of its decimal, so a refresh frequency of 60 is
        /// saved as "60". LoadConfiguration later converts that text back with Convert.ToInt32.
        /// </summary>
        public override void SaveConfiguration()
        {
            try
            {
                ContentElement.UpdateProperty(PRP_SOURCE_URL, tbSourceUrl.Text);
                ContentElement.UpdateProperty(PRP_SOURCE_USERNAME, tbSourceUsername.Text);
                ContentElement.UpdateProperty(PRP_SOURCE_REFRESH_FREQUENCY, ndSourceRefreshFrequency.Value.ToString());
                ContentElement.UpdateProperty(PRP_SOURCE_MAXCHARS, ndSourceMaxCharacters.Value.ToString());
                ContentElement.UpdateProperty(PRP_SOURCE_NUMBER_MAX, ndSourceMaxStories.Value.ToString());
                ContentElement.UpdateProperty(PRP_SOURCE_SHOWTITLE, numericUpDown1.Value.ToString());
                ContentElement.UpdateProperty(PRP_SOURCE_PASSWORD, tbSourcePassword.Text);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        /// <summary>
        /// Convert.ToInt32 accepts either a saved string such as "60" or an int default such as 60.
        /// Assigning a NumericUpDown a value outside its Minimum to Maximum range throws; three of
        /// the boxes have a maximum of 10000. Assigning the controls here can raise TextChanged or
        /// ValueChanged, which call SignalModified.
        /// </summary>
        public override void LoadConfiguration()
        {
            try
            {
                tbSourceUrl.Text = (string)ContentElement.GetProperty(PRP_SOURCE_URL);
                tbSourceUsername.Text = (string)ContentElement.GetProperty(PRP_SOURCE_USERNAME, StringTable.ReadString(25327));
                ndSourceRefreshFrequency.Value = Convert.ToInt32(ContentElement.GetProperty(PRP_SOURCE_REFRESH_FREQUENCY, 60));
                ndSourceMaxCharacters.Value = Convert.ToInt32(ContentElement.GetProperty(PRP_SOURCE_MAXCHARS, 0));
                ndSourceMaxStories.Value = Convert.ToInt32(ContentElement.GetProperty(PRP_SOURCE_NUMBER_MAX, 0));
                numericUpDown1.Value = Convert.ToInt32(ContentElement.GetProperty(PRP_SOURCE_SHOWTITLE, 10));
                tbSourcePassword.Text = (string)ContentElement.GetProperty(PRP_SOURCE_PASSWORD, StringTable.ReadString(25485));
            }
            catch (Exception e)
            {
                ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        /// <summary>
        /// Runs InstallPrerequisites with false, while the button passes true.
        /// </summary>
        public override void Init()
        {
            try
            {
                bool forceUpdate = InstallPrerequisites(false);
            }
            catch (Exception e)
            {
                ErrorReporter.ReportError(e, this);
                throw;
            }
        }

        /// <summary>
        /// The information message appears only when InstallPrerequisites(true) returns true. A
        /// false result shows nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                bool initAppletRun = InstallPrerequisites(true);
                if (initAppletRun)
                {
                    MessageBox.Show(this, ImageResources.strPrerequisitesHaveBeenUpdated, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// Shared by the URL, user name and password text boxes, so any edit in them marks the
        /// element as modified.
        /// </summary>
        void tbSource_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SignalModified();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }
        
        /// <summary>
        /// Shared by all four numeric boxes. It is wired up in InitializeComponent, next to each
        /// box's Maximum.
        /// </summary>
        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SignalModified();
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, sender, e);
                throw;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose (disposing true), while
        /// base.Dispose runs in both cases.
        /// </summary>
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

        /// <summary>
        /// Creates the controls, then suspends layout and calls BeginInit on the numeric boxes so
        /// that resource values and Maximum are all applied before any layout or value check runs.
        /// gbGeneral, tbWrapContent and the other general controls are not declared here and are
        /// reached through this. ApplyResources looks values up by the names passed to it, so
        /// renaming a control needs matching resource keys. The SetChildIndex calls set the z-order
        /// that docking uses. The form's Name is set to "DynamicFeedContentElement".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            try
            {
                resources = new System.ComponentModel.ComponentResourceManager(typeof(WrapContentEditor2));
                this.panel10 = new System.Windows.Forms.Panel();
                this.gbSource = new System.Windows.Forms.GroupBox();
                this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
                this.label2 = new System.Windows.Forms.Label();
                this.ndSourceMaxCharacters = new System.Windows.Forms.NumericUpDown();
                this.label14 = new System.Windows.Forms.Label();
                this.label5 = new System.Windows.Forms.Label();
                this.ndSourceMaxStories = new System.Windows.Forms.NumericUpDown();
                this.label13 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.ndSourceRefreshFrequency = new System.Windows.Forms.NumericUpDown();
                this.tbSourcePassword = new System.Windows.Forms.TextBox();
                this.tbSourceUsername = new System.Windows.Forms.TextBox();
                this.tbSourceUrl = new System.Windows.Forms.TextBox();
                this.label9 = new System.Windows.Forms.Label();
                this.label7 = new System.Windows.Forms.Label();
                this.label6 = new System.Windows.Forms.Label();
                this.button1 = new System.Windows.Forms.Button();
                this.gbGeneral.SuspendLayout();
                this.gbSource.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceMaxCharacters)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceMaxStories)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceRefreshFrequency)).BeginInit();
                this.SuspendLayout();
                // 
                // gbGeneral
                // 
                this.gbGeneral.Controls.Add(this.button1);
                resources.ApplyResources(this.gbGeneral, "gbGeneral");
                this.gbGeneral.Controls.SetChildIndex(this.button1, 0);
                this.gbGeneral.Controls.SetChildIndex(this.tbType, 0);
                this.gbGeneral.Controls.SetChildIndex(this.lblType, 0);
                this.gbGeneral.Controls.SetChildIndex(this.cbWrapContent, 0);
                this.gbGeneral.Controls.SetChildIndex(this.lblName, 0);
                this.gbGeneral.Controls.SetChildIndex(this.tbWrapContent, 0);
                this.gbGeneral.Controls.SetChildIndex(this.tbName, 0);
                resources.ApplyResources(this.tbWrapContent, "tbWrapContent");
                // 
                // panel10
                // 
                resources.ApplyResources(this.panel10, "panel10");
                this.panel10.Name = "panel10";
                // 
                // gbSource
                // 
                this.gbSource.Controls.Add(this.numericUpDown1);
                this.gbSource.Controls.Add(this.label2);
                this.gbSource.Controls.Add(this.ndSourceMaxCharacters);
                this.gbSource.Controls.Add(this.label14);
                this.gbSource.Controls.Add(this.label5);
                this.gbSource.Controls.Add(this.ndSourceMaxStories);
                this.gbSource.Controls.Add(this.label13);
                this.gbSource.Controls.Add(this.label3);
                this.gbSource.Controls.Add(this.ndSourceRefreshFrequency);
                this.gbSource.Controls.Add(this.tbSourcePassword);
                this.gbSource.Controls.Add(this.tbSourceUsername);
                this.gbSource.Controls.Add(this.tbSourceUrl);
                this.gbSource.Controls.Add(this.label9);
                this.gbSource.Controls.Add(this.label7);
                this.gbSource.Controls.Add(this.label6);
                resources.ApplyResources(this.gbSource, "gbSource");
                this.gbSource.Name = "gbSource";
                this.gbSource.TabStop = false;
                // 
                // numericUpDown1
                // 
                resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
                this.numericUpDown1.Name = "numericUpDown1";
                this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
                // 
                // label2
                // 
                resources.ApplyResources(this.label2, "label2");
                this.label2.Name = "label2";
                // 
                // ndSourceMaxCharacters
                // 
                resources.ApplyResources(this.ndSourceMaxCharacters, "ndSourceMaxCharacters");
                this.ndSourceMaxCharacters.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
                this.ndSourceMaxCharacters.Name = "ndSourceMaxCharacters";
                this.ndSourceMaxCharacters.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
                // 
                // label14
                // 
                resources.ApplyResources(this.label14, "label14");
                this.label14.Name = "label14";
                // 
                // label5
                // 
                resources.ApplyResources(this.label5, "label5");
                this.label5.Name = "label5";
                // 
                // ndSourceMaxStories
                // 
                resources.ApplyResources(this.ndSourceMaxStories, "ndSourceMaxStories");
                this.ndSourceMaxStories.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
                this.ndSourceMaxStories.Name = "ndSourceMaxStories";
                this.ndSourceMaxStories.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
                // 
                // label13
                // 
                resources.ApplyResources(this.label13, "label13");
                this.label13.Name = "label13";
                // 
                // label3
                // 
                resources.ApplyResources(this.label3, "label3");
                this.label3.Name = "label3";
                // 
                // ndSourceRefreshFrequency
                // 
                resources.ApplyResources(this.ndSourceRefreshFrequency, "ndSourceRefreshFrequency");
                this.ndSourceRefreshFrequency.Maximum = new decimal(new int[] {
                10000,
                0,
                0,
                0});
                this.ndSourceRefreshFrequency.Name = "ndSourceRefreshFrequency";
                this.ndSourceRefreshFrequency.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
                // 
                // tbSourcePassword
                // 
                resources.ApplyResources(this.tbSourcePassword, "tbSourcePassword");
                this.tbSourcePassword.Name = "tbSourcePassword";
                this.tbSourcePassword.TextChanged += new System.EventHandler(this.tbSource_TextChanged);
                // 
                // tbSourceUsername
                // 
                resources.ApplyResources(this.tbSourceUsername, "tbSourceUsername");
                this.tbSourceUsername.Name = "tbSourceUsername";
                this.tbSourceUsername.TextChanged += new System.EventHandler(this.tbSource_TextChanged);
                // 
                // tbSourceUrl
                // 
                resources.ApplyResources(this.tbSourceUrl, "tbSourceUrl");
                this.tbSourceUrl.Name = "tbSourceUrl";
                this.tbSourceUrl.TextChanged += new System.EventHandler(this.tbSource_TextChanged);
                // 
                // label9
                // 
                resources.ApplyResources(this.label9, "label9");
                this.label9.Name = "label9";
                // 
                // label7
                // 
                resources.ApplyResources(this.label7, "label7");
                this.label7.Name = "label7";
                // 
                // label6
                // 
                resources.ApplyResources(this.label6, "label6");
                this.label6.Name = "label6";
                // 
                // button1
                // 
                resources.ApplyResources(this.button1, "button1");
                this.button1.Name = "button1";
                this.button1.UseVisualStyleBackColor = true;
                this.button1.Click += new System.EventHandler(this.button1_Click);
                // 
                // WrapContentEditor2
                // 
                resources.ApplyResources(this, "$this");
                this.Controls.Add(this.gbSource);
                this.Controls.Add(this.panel10);
                this.Name = "DynamicFeedContentElement";
                this.Controls.SetChildIndex(this.gbGeneral, 0);
                this.Controls.SetChildIndex(this.panel10, 0);
                this.Controls.SetChildIndex(this.gbSource, 0);
                this.gbGeneral.ResumeLayout(false);
                this.gbGeneral.PerformLayout();
                this.gbSource.ResumeLayout(false);
                this.gbSource.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceMaxCharacters)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceMaxStories)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.ndSourceRefreshFrequency)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            catch (Exception e)
            {
                ErrorReporter.ReportDisposeError(e, this, resources);
                throw;
            }
        }
    }
}
