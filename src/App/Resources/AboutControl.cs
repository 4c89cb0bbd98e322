/*
 * Backstage-style about and getting-started panel for the main window. RefreshLicenseInfo fills
 * labels from the license singleton, the executing assembly and the UI culture, and shows purchase
 * prompts only for Freeware and Trial. On Load, the two pop-out lists are rebuilt from XML files
 * in the application directory and filtered by the current UI language. Buttons and menu items
 * lead either to MainForm or to the license, update, feedback and help services. Handlers that
 * reach MainForm through ParentForm assume the control is hosted in a MainForm; otherwise the cast
 * yields null and the call throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using branolix.Common;
using branolix.Common.Gui;
using branolix.Common.Ftp;
using branolix.Common.OnlineFeedback;
using branolix.LicenseManager;
using LicenseManager = branolix.LicenseManager.LicenseManager;
using TaskDialog = branolix.Common.Gui.TaskDialog;
using eTaskDialogButtons = branolix.Common.Gui.eTaskDialogButtons;

namespace App.Resources
{

    public partial class AboutControl : UserControl
    {
        /// <summary>
        /// Holds the designer's components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelEx panelEx1;
        private PictureBox pictureBox1;
        private LabelX labelX3;
        private LabelX labelX1;
        private LabelX labelX4;
        private LabelX labelX10;
        private ButtonX buttonX3;
        private ButtonX buttonX4;
        private ButtonX buttonX7;
        private LabelX labelX2;
        private LabelX labelX6;
        private LabelX labelX7;
        private TextBoxX textBoxX1;
        private LabelX labelX9;
        private LabelX labelX8;
        private LabelX labelX5;
        /// <summary>
        /// Vertical menu of label and button items. When a pop-out list expands, this panel's
        /// current size becomes that list's minimum size.
        /// </summary>
        private ItemPanel itemPanel1;
        private LabelItem labelItem2;
        private ButtonItem buttonItem12;
        private ButtonItem buttonItem6;
        private LabelItem labelItem1;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem7;
        private ButtonItem buttonItem14;
        private ButtonItem buttonItem15;
        /// <summary>
        /// Pop-out list under buttonItem14, rebuilt from web_getting_started.xml on Load.
        /// </summary>
        private ItemContainer itemContainer2;
        /// <summary>
        /// Pop-out list under buttonItem15, rebuilt from web_examples.xml on Load.
        /// </summary>
        private ItemContainer itemContainer4;
        private ButtonX buttonX1;
        /// <summary>
        /// Public, unlike the other items, so code outside this control can reach the website
        /// entry.
        /// </summary>
        public ButtonItem ButtonWebsite;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;

        public AboutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends to the current texts of labelX2, labelX6, labelX7 and labelX9 instead of
        /// replacing them, so each call adds the suffix again. labelX5, labelX8 and the visibility
        /// flags are overwritten.
        /// </summary>
        public void RefreshLicenseInfo()
        {
            try
            {
                string strLicense = "";

                switch ( LicenseManager.Instance.Configuration )
                {
                    // Covers Trial and any configuration value not named in the cases below.
                    default:
                        strLicense = ImageResources.strTrial;
                        break;
                    case ( byte ) eSoftwareConfiguration.Standard:
                        strLicense = ImageResources.strStandard;
                        break;
                    case ( byte ) eSoftwareConfiguration.Professional:
                        strLicense = ImageResources.strProfessional;
                        break;
                    case ( byte ) eSoftwareConfiguration.Freeware:
                        strLicense = ImageResources.strFreeware;
                        break;
                }

                // Only configurations numerically above Trial show the update-entitlement date,
                // placed after the label's own text.
                if ( LicenseManager.Instance.Configuration > ( byte ) eSoftwareConfiguration.Trial )
                {
                    Control controlToModify = labelX2;
                    controlToModify.Text = controlToModify.Text + " " + LicenseManager.Instance.AllowUpdatesUntil.ToShortDateString();
                    labelX2.Visible = true;
                    
                    // Turns red once the entitlement ended at least one month ago. An end five
                    // weeks back turns red; one two weeks back keeps the default color.
                    if ( LicenseManager.Instance.AllowUpdatesUntil <= DateTime.Now.AddMonths( -1 ) )
                        labelX2.ForeColor = Color.Red;
                }

                // No space is inserted between the edition text and the license suffix, so the
                // resource texts must carry their own spacing.
                labelX5.Text = ProductName + " " + strLicense + ImageResources.strLicense;

                Assembly assembly = Assembly.GetExecutingAssembly();
                AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)( (AssemblyCopyrightAttribute[])assembly.GetCustomAttributes( typeof( AssemblyCopyrightAttribute ), false ) )[ 0 ];
                labelX8.Text = copyrightAttribute.Copyright + " - " + ImageResources.strAllRightsReserved; ;
                labelX9.Text = labelX9.Text + " " + assembly.GetName().Version.Major + "." + assembly.GetName().Version.Minor + "." + assembly.GetName().Version.Build;
                labelX7.Text = labelX7.Text + " " + Thread.CurrentThread.CurrentUICulture.EnglishName;
                labelX6.Text = labelX6.Text + " " + LicenseManager.Instance.Licensee;

                // The purchase button and its label are visible only for Freeware and Trial.
                bool bVisible = ( LicenseManager.Instance.Configuration == ( byte ) eSoftwareConfiguration.Freeware ||
                                  LicenseManager.Instance.Configuration == ( byte ) eSoftwareConfiguration.Trial );
                buttonX3.Visible = bVisible;
                labelX1.Visible = bVisible;
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Opens help through the static MainForm.OpenHelp with an empty path.
        /// </summary>
        private void buttonItem12_Click( object sender, EventArgs e )
        {
            try
            {
                MainForm.OpenHelp( string.Empty );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Collapses the backstage first, then opens a new web page and clears its Modified flag.
        /// </summary>
        private void buttonItem13_Click( object sender, EventArgs e )
        {
            try
            {
                ( ParentForm as MainForm ).CollapseBackstage();
                ( ParentForm as MainForm ).NewWebPage().Modified = false;
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// The blank page is opened first so the update system has a browser to navigate.
        /// WebBrowser is read from ActiveMdiChild after OpenWebPage, so this relies on that page
        /// being the active BrowserForm; any other active child makes the cast null.
        /// </summary>
        public void OnCheckUpdatesClick( object sender, EventArgs e )
        {
            try
            {
                ( ParentForm as MainForm ).CollapseBackstage();

                ( ParentForm as MainForm ).OpenWebPage( "about:blank" ).Modified = false;

                // A false return means the update server could not be reached, and the user gets a
                // warning dialog.
                if ( !UpdateSystem.NavigateUpdateSystem( ( ( ParentForm as MainForm ).ActiveMdiChild as BrowserForm ).WebBrowser,
                                                            LicenseManager.Instance.ApplicationId,
                                                            LicenseManager.Instance.ProductVersion,
                                                            ( int ) LicenseManager.Instance.Configuration,
                                                            Helper.GetLanguage( true ),
                                                            LicenseManager.Instance.LicenseKey,
                                                            string.Empty ) )
                {
                    DialogResult dlgResult = TaskDialog.MessageBox( this, System.Windows.Forms.Application.ProductName, ImageResources.strUnableToConnectToUpdateServer, ImageResources.strUnableToConnectToUpdateServerDescription, eTaskDialogButtons.OK, eSysIcons.Warning );
                }
            }
            catch ( Exception )
            {
                throw;
            }


        }

        /// <summary>
        /// Public handler, wired here to buttonX4; it opens the license wizard.
        /// </summary>
        public void OnActivateClick( object sender, EventArgs e )
        {
            try
            {
                LicenseManager.Instance.ShowLicenseWizard( false, false );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the same licensing identifiers as the update check, but calls Helper.GetLanguage
        /// with false instead of true.
        /// </summary>
        private void buttonX7_Click( object sender, EventArgs e )
        {
            try
            {
                OnlineFeedbackForm.SendFeedbackDialog( this,
                                                        LicenseManager.Instance.ApplicationId,
                                                        LicenseManager.Instance.ProductVersion,
                                                        ( int ) LicenseManager.Instance.Configuration,
                                                        Helper.GetLanguage( false ),
                                                        LicenseManager.Instance.LicenseKey );
            }
            catch ( Exception )
            {
                throw;
            }

        }

        /// <summary>
        /// Shared click handler for buttonX3, ButtonWebsite, buttonItem2, buttonItem7 and every
        /// XML-built item. It forwards sender so AddNewTab receives the clicked item; buttonX3 and
        /// the XML-built items carry their target in Tag.
        /// </summary>
        public void OnMenuItemClick( object sender, EventArgs e )
        {
            try
            {
                ( ParentForm as MainForm ).AddNewTab( sender, e );
            }
            catch ( Exception )
            {
                throw;
            }

        }

        /// <summary>
        /// Shared ExpandChange handler of buttonItem14 and buttonItem15. On expand it stretches
        /// both lists to the panel's current size, replacing the 408-pixel designer minimum.
        /// Collapsing changes nothing.
        /// </summary>
        private void buttonItem14_Expand( object sender, EventArgs e )
        {
            try
            {
                if ( ( sender as ButtonItem ).Expanded == true )
                {
                    ( sender as ButtonItem ).PopupLocation = new Point( -1, -1 );

                    itemContainer2.MinimumSize = new Size( itemPanel1.Width, itemPanel1.Height );
                    itemContainer4.MinimumSize = new Size( itemPanel1.Width, itemPanel1.Height );
                }
            }
            catch ( Exception )
            {
                throw;
            }

        }

        /// <summary>
        /// Also wired to pictureBox1's DoubleClick. Control must be the only modifier held: with
        /// Ctrl+Shift, ModifierKeys is not equal to Keys.Control and nothing happens.
        /// </summary>
        private void textBoxX1_DoubleClick( object sender, EventArgs e )
        {
            try
            {
                if ( ModifierKeys == Keys.Control )
                {
                    textBoxX1.ScrollBars = ScrollBars.Vertical;
                    // Replaces the read-only content with the schema string. The scroll bar is
                    // enabled first so long text can be scrolled.
                    textBoxX1.Text = DBSchemaFile.GetDBSchemeFileString();
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Rebuilds itemContainer's sub-items from a file whose root is Files holding File
        /// elements. Each File's inner text becomes the item's Tag, desc its caption, and barrier
        /// starts a group. A missing file throws FileNotFoundException, with the path in both the
        /// message and FileName.
        /// </summary>
        private void ReadXmlFileAndPopulateItemContainer( string strFileName, BaseItem itemContainer )
        {
            try
            {
                if ( System.IO.File.Exists( strFileName ) )
                {
                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    // A null resolver stops the loader from fetching external DTDs or entities.
                    document.XmlResolver = null;
                    document.Load( strFileName );

                    System.Xml.XmlNodeList nodeList = document.SelectNodes( "Files/File" );

                    // Cleared only after the file has parsed, so a load error keeps the old items;
                    // a successful load replaces them rather than appending.
                    itemContainer.SubItems.Clear();
                    foreach ( System.Xml.XmlNode node in nodeList )
                    {
                        // Items with no lang attribute appear for every language. Otherwise lang
                        // must equal the lower-cased two-letter UI language: culture de-DE gives
                        // "de", and an attribute written "DE" never matches because only the
                        // culture side is lower-cased.
                        if ( node.Attributes[ "lang" ] == null || node.Attributes[ "lang" ].Value == Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower() )
                        {
                            ButtonItem buttonItem = new ButtonItem();
                            buttonItem.CanCustomize = false;
                            // desc is required. A File without it throws NullReferenceException,
                            // leaving only the items added before it.
                            buttonItem.Text = node.Attributes[ "desc" ].Value;
                            buttonItem.ButtonStyle = eButtonStyle.ImageAndText;
                            buttonItem.Image = ImageResources.book_yellow;
                            buttonItem.Tag = node.InnerText;
                            // Case-sensitive: only exactly "true" begins a group.
                            buttonItem.BeginGroup = node.Attributes[ "barrier" ] != null && node.Attributes[ "barrier" ].Value == "true";
                            // ParentForm must already be a MainForm when Load runs, or creating
                            // this delegate throws.
                            buttonItem.Click += new EventHandler( ( ParentForm as MainForm ).AddNewTab );
                            itemContainer.SubItems.Add( buttonItem );
                        }
                    }
                }
                else
                    throw new System.IO.FileNotFoundException( ImageResources.strRequiredFileNotFoundWebResource + " " + strFileName, strFileName );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// The DesignMode check keeps the designer from reading the XML files. A failure in the
        /// first file skips the second file and the Freeware hiding.
        /// </summary>
        private void UCFirstSteps_Load( object sender, EventArgs e )
        {
            try
            {
                if ( !DesignMode )
                {
                    ReadXmlFileAndPopulateItemContainer( MainForm.ApplicationDirectory + "\\web_getting_started.xml", itemContainer2 );
                    ReadXmlFileAndPopulateItemContainer( MainForm.ApplicationDirectory + "\\web_examples.xml", itemContainer4 );
                }

                if ( LicenseManager.Instance.Configuration == ( byte ) eSoftwareConfiguration.Freeware )
                {
                    buttonItem7.Visible = false;
                    buttonItem6.Visible = false;
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Wired to buttonItem8. Opens the PDF through the shell so the system's default viewer
        /// handles it. A launch failure is caught and shown with the exception text; a missing file
        /// gets the separate not-found description.
        /// </summary>
        private void buttonX2_Click( object sender, EventArgs e )
        {
            try
            {
                if ( System.IO.File.Exists( System.IO.Path.Combine( MainForm.ApplicationDirectory, "ca-compat.pdf" ) ) )
                {
                    try
                    {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                        startInfo.FileName = System.IO.Path.Combine( MainForm.ApplicationDirectory, "ca-compat.pdf" );
                        startInfo.UseShellExecute = true;
                        System.Diagnostics.Process.Start( startInfo );
                    }
                    catch ( Exception excep )
                    {
                        DialogResult dlgResult = TaskDialog.MessageBox( this, System.Windows.Forms.Application.ProductName, ImageResources.strOnlineHelpNotFound, ImageResources.strError + ": " + excep.Message, eTaskDialogButtons.OK, eSysIcons.Error );
                    }
                }
                else
                {
                    DialogResult dlgResult = TaskDialog.MessageBox( this, System.Windows.Forms.Application.ProductName, ImageResources.strOnlineHelpNotFound, ImageResources.strOnlineHelpNotFoundDescription, eTaskDialogButtons.OK, eSysIcons.Error );
                }
            }
            catch ( Exception )
            {
                throw;
            }



        }

        /// <summary>
        /// Wired to buttonItem9; passes a help path relative to the help location to
        /// MainForm.OpenHelp.
        /// </summary>
        private void itemContainer2_Click( object sender, EventArgs e )
        {
            try
            {
                MainForm.OpenHelp( @"Global\Overview Web Stat Analyzer.pdf" );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then always lets the base
        /// class release the control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if ( disposing )
                {
                    if ( components != null )
                        components.Dispose();
                }
                base.Dispose( disposing );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Builds two areas. panelEx1 holds the picture, labels, read-only text box and four
        /// buttons. itemPanel1 is a vertical menu whose buttonItem14 and buttonItem15 pop out
        /// itemContainer2 and itemContainer4 to the right. Layout and texts come from the control's
        /// resources via ApplyResources, and layout stays suspended until all children are added.
        /// buttonItem6 also responds to Ctrl+Shift+F1.
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AboutControl ) );
                this.panelEx1 = new PanelEx();
                this.pictureBox1 = new PictureBox();
                this.labelX3 = new LabelX();
                this.labelX1 = new LabelX();
                this.labelX4 = new LabelX();
                this.labelX10 = new LabelX();
                this.buttonX1 = new ButtonX();
                this.buttonX3 = new ButtonX();
                this.buttonX4 = new ButtonX();
                this.buttonX7 = new ButtonX();
                this.labelX2 = new LabelX();
                this.labelX6 = new LabelX();
                this.labelX7 = new LabelX();
                this.textBoxX1 = new TextBoxX();
                this.labelX9 = new LabelX();
                this.labelX8 = new LabelX();
                this.labelX5 = new LabelX();
                this.itemPanel1 = new ItemPanel();
                this.labelItem1 = new LabelItem();
                this.buttonItem13 = new ButtonItem();
                this.ButtonWebsite = new ButtonItem();
                this.buttonItem2 = new ButtonItem();
                this.buttonItem7 = new ButtonItem();
                this.labelItem2 = new LabelItem();
                this.buttonItem12 = new ButtonItem();
                this.buttonItem8 = new ButtonItem();
                this.buttonItem9 = new ButtonItem();
                this.buttonItem14 = new ButtonItem();
                this.itemContainer2 = new ItemContainer();
                this.buttonItem15 = new ButtonItem();
                this.itemContainer4 = new ItemContainer();
                this.buttonItem6 = new ButtonItem();
                this.panelEx1.SuspendLayout();
                ( ( System.ComponentModel.ISupportInitialize ) ( this.pictureBox1 ) ).BeginInit();
                this.SuspendLayout();

                resources.ApplyResources( this.panelEx1, "panelEx1" );
                this.panelEx1.CanvasColor = SystemColors.Control;
                this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
                this.panelEx1.Controls.Add( this.pictureBox1 );
                this.panelEx1.Controls.Add( this.labelX3 );
                this.panelEx1.Controls.Add( this.labelX1 );
                this.panelEx1.Controls.Add( this.labelX4 );
                this.panelEx1.Controls.Add( this.labelX10 );
                this.panelEx1.Controls.Add( this.buttonX1 );
                this.panelEx1.Controls.Add( this.buttonX3 );
                this.panelEx1.Controls.Add( this.buttonX4 );
                this.panelEx1.Controls.Add( this.buttonX7 );
                this.panelEx1.Controls.Add( this.labelX2 );
                this.panelEx1.Controls.Add( this.labelX6 );
                this.panelEx1.Controls.Add( this.labelX7 );
                this.panelEx1.Controls.Add( this.textBoxX1 );
                this.panelEx1.Controls.Add( this.labelX9 );
                this.panelEx1.Controls.Add( this.labelX8 );
                this.panelEx1.Controls.Add( this.labelX5 );
                this.panelEx1.Name = "panelEx1";
                this.panelEx1.Style.Alignment = StringAlignment.Center;
                this.panelEx1.Style.BackColor1.Color = Color.Transparent;
                this.panelEx1.Style.Border = eBorderType.SingleLine;
                this.panelEx1.Style.BorderColor.Color = SystemColors.ActiveBorder;
                this.panelEx1.Style.BorderSide = eBorderSide.Left;
                this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
                this.panelEx1.Style.GradientAngle = 90;

                resources.ApplyResources( this.pictureBox1, "pictureBox1" );
                this.pictureBox1.Image = ImageResources.packshot_product;
                this.pictureBox1.Name = "pictureBox1";
                this.pictureBox1.TabStop = false;
                this.pictureBox1.DoubleClick += new EventHandler( this.textBoxX1_DoubleClick );

                resources.ApplyResources( this.labelX3, "labelX3" );
                this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX3.Name = "labelX3";
                this.labelX3.TextLineAlignment = StringAlignment.Near;
                this.labelX3.WordWrap = true;

                resources.ApplyResources( this.labelX1, "labelX1" );
                this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX1.Name = "labelX1";
                this.labelX1.TextLineAlignment = StringAlignment.Near;
                this.labelX1.WordWrap = true;

                resources.ApplyResources( this.labelX4, "labelX4" );
                this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX4.Name = "labelX4";
                this.labelX4.TextLineAlignment = StringAlignment.Near;
                this.labelX4.WordWrap = true;

                resources.ApplyResources( this.labelX10, "labelX10" );
                this.labelX10.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX10.Name = "labelX10";
                this.labelX10.TextLineAlignment = StringAlignment.Near;
                this.labelX10.WordWrap = true;

                resources.ApplyResources( this.buttonX1, "buttonX1" );
                this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
                this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
                this.buttonX1.Image = ImageResources.earth_network;
                this.buttonX1.Name = "buttonX1";
                this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
                this.buttonX1.Click += new EventHandler( this.OnCheckUpdatesClick );

                resources.ApplyResources( this.buttonX3, "buttonX3" );
                this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
                this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
                this.buttonX3.Image = ImageResources.shoppingcart_full;
                this.buttonX3.Name = "buttonX3";
                this.buttonX3.Style = eDotNetBarStyle.StyleManagerControlled;
                this.buttonX3.Tag = "https://www.shop.example/";
                this.buttonX3.Click += new EventHandler( this.OnMenuItemClick );

                resources.ApplyResources( this.buttonX4, "buttonX4" );
                this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
                this.buttonX4.ColorTable = eButtonColor.OrangeWithBackground;
                this.buttonX4.Image = ImageResources.key1;
                this.buttonX4.Name = "buttonX4";
                this.buttonX4.Style = eDotNetBarStyle.StyleManagerControlled;
                this.buttonX4.Click += new EventHandler( this.OnActivateClick );

                resources.ApplyResources( this.buttonX7, "buttonX7" );
                this.buttonX7.AccessibleRole = AccessibleRole.PushButton;
                this.buttonX7.ColorTable = eButtonColor.OrangeWithBackground;
                this.buttonX7.Image = ImageResources.mail_write;
                this.buttonX7.Name = "buttonX7";
                this.buttonX7.Style = eDotNetBarStyle.StyleManagerControlled;
                this.buttonX7.Click += new EventHandler( this.buttonX7_Click );

                resources.ApplyResources( this.labelX2, "labelX2" );
                this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX2.Name = "labelX2";

                resources.ApplyResources( this.labelX6, "labelX6" );
                this.labelX6.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX6.Name = "labelX6";

                resources.ApplyResources( this.labelX7, "labelX7" );
                this.labelX7.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX7.Name = "labelX7";
                this.labelX7.PaddingRight = 2;

                resources.ApplyResources( this.textBoxX1, "textBoxX1" );
                this.textBoxX1.BackColor = SystemColors.Window;
                this.textBoxX1.Border.CornerType = eCornerType.Square;
                this.textBoxX1.ButtonCustom.DisplayPosition = ( ( int ) ( resources.GetObject( "textBoxX1.ButtonCustom.DisplayPosition" ) ) );
                this.textBoxX1.ButtonCustom.Image = ( ( Image ) ( resources.GetObject( "textBoxX1.ButtonCustom.Image" ) ) );
                this.textBoxX1.ButtonCustom.Text = resources.GetString( "textBoxX1.ButtonCustom.Text" );
                this.textBoxX1.ButtonCustom2.DisplayPosition = ( ( int ) ( resources.GetObject( "textBoxX1.ButtonCustom2.DisplayPosition" ) ) );
                this.textBoxX1.ButtonCustom2.Image = ( ( Image ) ( resources.GetObject( "textBoxX1.ButtonCustom2.Image" ) ) );
                this.textBoxX1.ButtonCustom2.Text = resources.GetString( "textBoxX1.ButtonCustom2.Text" );
                this.textBoxX1.Cursor = Cursors.Arrow;
                this.textBoxX1.Name = "textBoxX1";
                this.textBoxX1.ReadOnly = true;
                this.textBoxX1.ShortcutsEnabled = false;

                resources.ApplyResources( this.labelX9, "labelX9" );
                this.labelX9.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX9.Name = "labelX9";

                resources.ApplyResources( this.labelX8, "labelX8" );
                this.labelX8.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX8.Name = "labelX8";
                this.labelX8.TextAlignment = StringAlignment.Center;
                this.labelX8.TextLineAlignment = StringAlignment.Near;
                this.labelX8.UseMnemonic = false;

                resources.ApplyResources( this.labelX5, "labelX5" );
                this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
                this.labelX5.ForeColor = SystemColors.ControlText;
                this.labelX5.Name = "labelX5";

                resources.ApplyResources( this.itemPanel1, "itemPanel1" );
                this.itemPanel1.BackColor = Color.Transparent;
                this.itemPanel1.BackgroundStyle.CornerType = eCornerType.Square;
                this.itemPanel1.ContainerControlProcessDialogKey = true;
                this.itemPanel1.FadeEffect = false;
                this.itemPanel1.Items.AddRange( new BaseItem[] {
                    this.labelItem1,
                    this.buttonItem13,
                    this.ButtonWebsite,
                    this.buttonItem2,
                    this.buttonItem7,
                    this.labelItem2,
                    this.buttonItem12,
                    this.buttonItem8,
                    this.buttonItem9,
                    this.buttonItem14,
                    this.buttonItem15,
                    this.buttonItem6 } );
                this.itemPanel1.LayoutOrientation = eOrientation.Vertical;
                this.itemPanel1.LicenseKey = "YOUR-LICENSE-KEY";
                this.itemPanel1.Name = "itemPanel1";

                this.labelItem1.BorderSide = eBorderSide.Bottom;
                this.labelItem1.BorderType = eBorderType.SingleLine;
                resources.ApplyResources( this.labelItem1, "labelItem1" );
                this.labelItem1.Font = new Font( "Segoe UI", 9.75F, FontStyle.Bold );
                this.labelItem1.ForeColor = Color.DimGray;
                this.labelItem1.Name = "labelItem1";

                resources.ApplyResources( this.buttonItem13, "buttonItem13" );
                this.buttonItem13.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem13.CanCustomize = false;
                this.buttonItem13.Image = ImageResources.home;
                this.buttonItem13.KeyTips = "H";
                this.buttonItem13.Name = "buttonItem13";
                this.buttonItem13.PulseSpeed = 1;
                this.buttonItem13.SubItemsExpandWidth = 14;
                this.buttonItem13.Click += new EventHandler( this.buttonItem13_Click );

                resources.ApplyResources( this.ButtonWebsite, "ButtonWebsite" );
                this.ButtonWebsite.ButtonStyle = eButtonStyle.ImageAndText;
                this.ButtonWebsite.CanCustomize = false;
                this.ButtonWebsite.Image = ImageResources.earth2;
                this.ButtonWebsite.KeyTips = "W";
                this.ButtonWebsite.Name = "ButtonWebsite";
                this.ButtonWebsite.PulseSpeed = 1;
                this.ButtonWebsite.SubItemsExpandWidth = 14;
                this.ButtonWebsite.Click += new EventHandler( this.OnMenuItemClick );

                resources.ApplyResources( this.buttonItem2, "buttonItem2" );
                this.buttonItem2.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem2.CanCustomize = false;
                this.buttonItem2.Image = ImageResources.lightbulb_on;
                this.buttonItem2.KeyTips = "T";
                this.buttonItem2.Name = "buttonItem2";
                this.buttonItem2.PulseSpeed = 1;
                this.buttonItem2.SubItemsExpandWidth = 14;
                this.buttonItem2.Click += new EventHandler( this.OnMenuItemClick );

                resources.ApplyResources( this.buttonItem7, "buttonItem7" );
                this.buttonItem7.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem7.CanCustomize = false;
                this.buttonItem7.Image = ImageResources.lifebelt;
                this.buttonItem7.KeyTips = "S";
                this.buttonItem7.Name = "buttonItem7";
                this.buttonItem7.PulseSpeed = 1;
                this.buttonItem7.SubItemsExpandWidth = 14;
                this.buttonItem7.Click += new EventHandler( this.OnMenuItemClick );

                this.labelItem2.BorderSide = eBorderSide.Bottom;
                this.labelItem2.BorderType = eBorderType.SingleLine;
                resources.ApplyResources( this.labelItem2, "labelItem2" );
                this.labelItem2.Font = new Font( "Segoe UI", 9.75F, FontStyle.Bold );
                this.labelItem2.ForeColor = Color.DimGray;
                this.labelItem2.Name = "labelItem2";
                this.labelItem2.PaddingTop = 20;

                resources.ApplyResources( this.buttonItem12, "buttonItem12" );
                this.buttonItem12.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem12.CanCustomize = false;
                this.buttonItem12.Image = ImageResources.help21;
                this.buttonItem12.KeyTips = "O";
                this.buttonItem12.Name = "buttonItem12";
                this.buttonItem12.PulseSpeed = 1;
                this.buttonItem12.SubItemsExpandWidth = 14;
                this.buttonItem12.Click += new EventHandler( this.buttonItem12_Click );

                resources.ApplyResources( this.buttonItem8, "buttonItem8" );
                this.buttonItem8.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem8.Image = ImageResources.pdf;
                this.buttonItem8.Name = "buttonItem8";
                this.buttonItem8.Click += new EventHandler( this.buttonX2_Click );

                resources.ApplyResources( this.buttonItem9, "buttonItem9" );
                this.buttonItem9.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem9.Image = ImageResources.Step;
                this.buttonItem9.Name = "buttonItem9";
                this.buttonItem9.Click += new EventHandler( this.itemContainer2_Click );

                resources.ApplyResources( this.buttonItem14, "buttonItem14" );
                this.buttonItem14.AutoExpandOnClick = true;
                this.buttonItem14.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem14.CanCustomize = false;
                this.buttonItem14.Image = ImageResources.codes_of_law;
                this.buttonItem14.KeyTips = "L";
                this.buttonItem14.Name = "buttonItem14";
                this.buttonItem14.PopupSide = ePopupSide.Right;
                this.buttonItem14.SubItems.AddRange( new BaseItem[] {
                    this.itemContainer2 } );
                this.buttonItem14.SubItemsExpandWidth = 14;
                this.buttonItem14.ExpandChange += new EventHandler( this.buttonItem14_Expand );

                this.itemContainer2.BackgroundStyle.CornerType = eCornerType.Square;
                resources.ApplyResources( this.itemContainer2, "itemContainer2" );
                this.itemContainer2.LayoutOrientation = eOrientation.Vertical;
                this.itemContainer2.MinimumSize = new Size( 408, 0 );
                this.itemContainer2.Name = "itemContainer2";
                this.itemContainer2.TitleStyle.CornerType = eCornerType.Square;

                resources.ApplyResources( this.buttonItem15, "buttonItem15" );
                this.buttonItem15.AutoExpandOnClick = true;
                this.buttonItem15.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem15.CanCustomize = false;
                this.buttonItem15.Image = ImageResources.books;
                this.buttonItem15.KeyTips = "E";
                this.buttonItem15.Name = "buttonItem15";
                this.buttonItem15.PopupSide = ePopupSide.Right;
                this.buttonItem15.PulseSpeed = 1;
                this.buttonItem15.SubItems.AddRange( new BaseItem[] {
                    this.itemContainer4 } );
                this.buttonItem15.SubItemsExpandWidth = 14;
                this.buttonItem15.ExpandChange += new EventHandler( this.buttonItem14_Expand );

                this.itemContainer4.BackgroundStyle.CornerType = eCornerType.Square;
                resources.ApplyResources( this.itemContainer4, "itemContainer4" );
                this.itemContainer4.LayoutOrientation = eOrientation.Vertical;
                this.itemContainer4.MinimumSize = new Size( 408, 0 );
                this.itemContainer4.Name = "itemContainer4";
                this.itemContainer4.TitleStyle.CornerType = eCornerType.Square;

                resources.ApplyResources( this.buttonItem6, "buttonItem6" );
                this.buttonItem6.ButtonStyle = eButtonStyle.ImageAndText;
                this.buttonItem6.CanCustomize = false;
                this.buttonItem6.Image = ImageResources.keyboard_key;
                this.buttonItem6.Name = "buttonItem6";
                this.buttonItem6.PulseSpeed = 1;
                this.buttonItem6.Shortcuts.Add( eShortcut.CtrlShiftF1 );
                this.buttonItem6.SubItemsExpandWidth = 14;
                this.buttonItem6.Click += new EventHandler( this.OnShortcutsClick );

                resources.ApplyResources( this, "$this" );
                this.AutoScaleMode = AutoScaleMode.Font;
                this.BackColor = Color.White;
                this.Controls.Add( this.panelEx1 );
                this.Controls.Add( this.itemPanel1 );
                this.Name = "AboutControl";
                this.Load += new EventHandler( this.UCFirstSteps_Load );
                this.panelEx1.ResumeLayout( false );
                this.panelEx1.PerformLayout();
                ( ( System.ComponentModel.ISupportInitialize ) ( this.pictureBox1 ) ).EndInit();
                this.ResumeLayout( false );
            }
            catch ( Exception )
            {
                throw;
            }
        }
    }
}
