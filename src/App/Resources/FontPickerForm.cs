/*
 * Provides a dialog in which the user builds an ordered list of font names, previews the selected
 * one and picks a tag case option. Names come from a generic-family combo, an installed-font
 * combo, or free text typed into a web font history combo. Web font entries are list strings that
 * end in a marker read from the string table. The preview and FontNamesText detect or strip that
 * marker. The history combo is filled from application settings in the constructor and written
 * back when OK is clicked, and FontNamesText joins the list into one string. Every handler and
 * property reports failures to ErrorReporter and then rethrows, so errors still reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;
using System.ComponentModel;

using branolix.Common;
using branolix.Common.Gui;

namespace App.Resources
{
  public class FontPickerForm : OfficeForm
  {
    #region Fields

    /// <summary>
    /// Source editor the dialog was opened for; only its CaseMode is read, when web font markup is
    /// built in FontNamesText.
    /// </summary>
    private SourceEditorForm m_oSourceEditor;

    private IContainer components;
    private LabelX cLabelX1;
    private ButtonX cBtnFontMoveUp;
    private ButtonX cBtnFontMoveDown;
    private ButtonX cBtnFontRemove;
    private Panel cContentPanel;
    /// <summary>
    /// Holds the chosen font names as plain strings in output order; the move, remove and add
    /// handlers all edit this collection and FontNamesText reads it.
    /// </summary>
    private ListBox cLstFonts;
    private ItemPanel cItemPanel;
    private DevComponents.Editors.ComboItem comboItem7;
    private DevComponents.Editors.ComboItem comboItem8;
    private DevComponents.Editors.ComboItem comboItem9;
    private ItemPanel itemPanel1;
    private ComboBoxItem comComboBoxItemFonts;
    private LabelX cLabelX2;
    private LabelX cLabelX3;
    private PanelEx panelEx1;
    private ComboBoxItem cComboBoxItemGeneric;
    private DevComponents.Editors.ComboItem comboItem1;
    private DevComponents.Editors.ComboItem comboItem2;
    private DevComponents.Editors.ComboItem comboItem3;
    private DevComponents.Editors.ComboItem comboItem4;
    private DevComponents.Editors.ComboItem comboItem5;
    private ButtonX cBtnAddGeneric;
    private ButtonX cBtnAddFont;
    private PanelEx cPnlButtons;
    private ButtonX cBtnCancel;
    private ButtonX cBtnOk;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cCmbTagCase;
    private DevComponents.Editors.ComboItem comboItem16;
    private DevComponents.Editors.ComboItem comboItem17;
    private DevComponents.Editors.ComboItem comboItem18;
    private DevComponents.Editors.ComboItem comboItem20;
    private LabelX cLabelX4;
    private ButtonX cBtnAddWebFont;
    private ComboBoxItem cCmbWebsafe;
    private LabelX cLblWebFontsLink;
    /// <summary>
    /// Holds the history combo plus a button that empties it.
    /// </summary>
    private ItemPanel cItemPanelHistory;
    private ComboBoxItem cComboBoxItemHistory;
    private ButtonItem cBtnFontsHistoryRemove;
    #endregion  

    /// <summary>
    /// Needs the source editor before FontNamesText is read, because that getter dereferences
    /// m_oSourceEditor whenever a web font entry is in the list.
    /// </summary>
    public FontPickerForm( SourceEditorForm oSourceEditor )
    {
      InitializeComponent();
      FormFont.SetGuiFont( this );

      cComboBoxItemGeneric.SelectedItem = comboItem2;
      // The installed-font combo may have no entries, so index 0 is selected only when one exists;
      // BtnFontAddClick calls ToString on SelectedItem.
      if ( comComboBoxItemFonts.Items.Count > 0 )
        comComboBoxItemFonts.SelectedIndex = 0;
      cCmbTagCase.SelectedItem = comboItem16;
      branolix.Common.Helper.CalcComboBoxDropDownWidth( cCmbTagCase );
      m_oSourceEditor = oSourceEditor;

      // Split takes the separator string as a character array, so any one of its characters splits
      // the saved history, and RemoveEmptyEntries drops the empty pieces left by adjacent
      // separators or a trailing one.
      String[] astrHistory = branolix.Webarchitect.Properties.Settings.Default.GoogleWebFontsHistory.Split( StringTable.ReadString( 9787 ).ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
      for ( int i = 0; i < astrHistory.Length; i++ )
      {
        // Each history entry is added with the same string as text and value; BtnListAddOnClick
        // later compares entries by Text.
        this.cComboBoxItemHistory.Items.Add( new ComboBoxItem( astrHistory[ i ], astrHistory[ i ] ) );
      }
    }

    #region Properties

    /// <summary>
    /// Showing or hiding the hint label and the tag case combo together.
    /// </summary>
    public bool HintVisible
    {
      get
      {
        try
        {
          return cLabelX4.Visible;
        }
        catch ( Exception oException )
        {
          ErrorReporter.ReportPropertyError( oException, this );
          throw;
        }
      }
      set
      {
        try
        {
          // Hiding forces the last tag case item, so SelectedTagCase falls through to
          // ScaleMode.Zero while the choice is not visible.
          if ( !value )
            cCmbTagCase.SelectedItem = comboItem20;

          cLabelX4.Visible = cCmbTagCase.Visible = value;
        }
        catch ( Exception oException )
        {
          ErrorReporter.ReportDisposeError( oException, this, value );
          throw;
        }
      }
    }

    /// <summary>
    /// Reading this property has side effects: when any web font entry is present it shows an
    /// information message box and replaces the clipboard text.
    /// </summary>
    public String FontNamesText
    {
      get
      {
        String strResult = String.Empty;
        String strFontsLinkParameter = String.Empty;
        String strFontNames = null;
        try
        {
          foreach ( object oItem in cLstFonts.Items )
          {
            strFontNames = (String)oItem;
            // An entry containing the marker is a web font; a markup fragment is built from its
            // name with the marker removed and one substring replaced, and the fragment is
            // appended to the clipboard text.
            if ( strFontNames.Contains( StringTable.ReadString( 195494 ) ) )
              strFontsLinkParameter += MainForm.FormatTagMarkup( StringTable.ReadString( 10559 )
                , StringTable.ReadString( 195503 ) + strFontNames.Replace( StringTable.ReadString( 195494 ), "" ).Replace( StringTable.ReadString( 8695 ), StringTable.ReadString( 36571 ) ) + StringTable.ReadString( 195594 )
                , 0
                , m_oSourceEditor.CaseMode == Phase.Two
                , branolix.Webarchitect.Properties.Settings.Default.UpperCaseHtmlTags
                , false, false ) + StringTable.ReadString( 11197 );
            // Names containing a space are wrapped in the two strings from the string table; other
            // names get a trailing separator string instead.
            if ( strFontNames.IndexOf( ' ' ) > -1 )
              strResult += StringTable.ReadString( 195663 ) + strFontNames + StringTable.ReadString( 195666 );
            else
              strResult += strFontNames + StringTable.ReadString( 26057 );
          }
          // Trim removes commas and spaces from both ends of the joined text. The marker is
          // stripped afterwards so web font names appear bare in the result.
          strResult = strResult.Trim( new char[] { ',', ' ' } );
          strResult = strResult.Replace( StringTable.ReadString( 195494 ), String.Empty );

          // Prepare clipboard string
          if ( !String.IsNullOrEmpty( strFontsLinkParameter ) )
          {
            DialogResult dr = branolix.Common.Gui.TaskDialog.MessageBox( Application.ProductName, ImageResources.strGoogleFrontDepCaption, ImageResources.strGoogleFontDepDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Information );
            Clipboard.SetText( strFontsLinkParameter.TrimEnd() );
          }

          return strResult;
        }
        catch ( Exception oException )
        {
          ErrorReporter.ReportDetailError( oException, this, strResult, strFontsLinkParameter, strFontNames );
          throw;
        }
      }
    }

    /// <summary>
    /// Maps the first three tag case items to ScaleMode One to Three; the fourth item, or no
    /// selection, yields Zero.
    /// </summary>
    public ScaleMode SelectedTagCase
    {
      get
      {
        try
        {
          if ( cCmbTagCase.SelectedItem == comboItem16 )
            return ScaleMode.One;
          else if ( cCmbTagCase.SelectedItem == comboItem17 )
            return ScaleMode.Two;
          else if ( cCmbTagCase.SelectedItem == comboItem18 )
            return ScaleMode.Three;
          else
            return ScaleMode.Zero;
        }
        catch ( Exception oException )
        {
          ErrorReporter.ReportPropertyError( oException, this );
          throw;
        }
      }
    }

    #endregion


    #region Methods, Events

    private void BtnQuickSelectClick( object sender, EventArgs e )
    {
      String strLink = null;
      try
      {
        // Adds the Text of the selected generic-family item. With no selection the as cast yields
        // null and the Text access throws, which is reported and rethrown.
        strLink = ( this.cComboBoxItemGeneric.SelectedItem as DevComponents.Editors.ComboItem ).Text;
        // IndexOf keeps the list free of duplicates; an empty Text is not added either.
        if ( this.cLstFonts.Items.IndexOf( strLink ) == -1 )
        {
          if ( strLink != String.Empty )
          {
            this.cLstFonts.Items.Add( strLink );
          }
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDetailError( oException, this, sender, e, strLink );
        throw;
      }
    }

    private void FontPickerForm_Load( object sender, EventArgs e )
    {
      DevComponents.DotNetBar.Rendering.Office2007Renderer oOffice2007Renderer = null;
      DevComponents.DotNetBar.Rendering.Office2007ColorTable oColourTable = null;
      try
      {
        // The content panel takes the theme's list border colour in place of the black set in
        // InitializeComponent; the list inside it has no border of its own. If the global renderer
        // is not an Office2007Renderer, oOffice2007Renderer is null and the next line throws.
        oOffice2007Renderer = DevComponents.DotNetBar.Rendering.GlobalManager.Renderer as DevComponents.DotNetBar.Rendering.Office2007Renderer;
        oColourTable = oOffice2007Renderer.ColorTable;
        cContentPanel.BackColor = oColourTable.ListViewEx.Border;
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportStateError( oException, this, sender, e, oOffice2007Renderer, oColourTable );
        throw;
      }
    }

    private void BtnFontAddClick( object sender, EventArgs e )
    {
      try
      {
        // Duplicate names are skipped by comparing the ToString of the selected installed font
        // with existing list strings.
        if ( this.cLstFonts.Items.IndexOf( this.comComboBoxItemFonts.SelectedItem.ToString() ) == -1 )
        {
          this.cLstFonts.Items.Add( this.comComboBoxItemFonts.SelectedItem.ToString() );
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDialogError( oException, this, sender, e );
        throw;
      }
    }

    private void FontsSelectedList_SelectedIndexChanged( object sender, EventArgs e )
    {
      String strFontName = null;
      try
      {
        if ( this.cLstFonts.SelectedItem != null )
        {
          strFontName = this.cLstFonts.SelectedItem.ToString();
          // Web font entries are not installed locally, so the preview switches to an italic fixed
          // font and a no-preview caption instead of attempting the name.
          if ( strFontName.EndsWith( StringTable.ReadString( 195494 ) ) )
          {
            this.panelEx1.Font = new Font( StringTable.ReadString( 195671 ), 13f, FontStyle.Italic );
            this.panelEx1.Text = ImageResources.strNoFontPreview;
            return;
          }
          this.panelEx1.Text = ImageResources.strFontPreview;
          // Certain list names are mapped to other font names before the preview font is created.
          if ( strFontName == StringTable.ReadString( 195682 ) )
            strFontName = StringTable.ReadString( 195763 );
          else if ( strFontName == StringTable.ReadString( 195693 ) )
            strFontName = StringTable.ReadString( 195671 );
          else if ( strFontName == StringTable.ReadString( 195714 ) )
            strFontName = StringTable.ReadString( 73183 );
          else if ( strFontName == StringTable.ReadString( 195733 ) )
            strFontName = StringTable.ReadString( 195794 );
          else if ( strFontName == StringTable.ReadString( 195748 ) )
            strFontName = StringTable.ReadString( 195821 );
          // If creating the Font throws, the exception is swallowed and the preview keeps its
          // previous font.
          try { this.panelEx1.Font = new Font( strFontName, 13f, FontStyle.Regular ); }
          catch { }
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDetailError( oException, this, sender, e, strFontName );
        throw;
      }
    }

    private void BtnQuickRemoveOnClick( object sender, EventArgs e )
    {
      try
      {
        if ( this.cLstFonts.SelectedItem != null )
        {
          // Removal is by SelectedIndex, so only the one selected entry goes; nothing else in the
          // list moves except by shifting up.
          cLstFonts.Items.RemoveAt( cLstFonts.SelectedIndex );
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDialogError( oException, this, sender, e );
        throw;
      }
    }

    /// <summary>
    /// Swaps the selected entry with the one above and moves the selection with it. For example,
    /// with [A, B, C] and B at index 1: Items[1] becomes A, Items[0] becomes B, and SelectedIndex
    /// becomes 0, giving [B, A, C]. The first entry, at index 0, is left unchanged.
    /// </summary>
    private void BtnSelectMoveUpClick( object sender, EventArgs e )
    {
      String oSelectedItem = null;
      try
      {
        if ( this.cLstFonts.SelectedItem != null )
        {
          oSelectedItem = (String)cLstFonts.SelectedItem;
          if ( cLstFonts.SelectedIndex > 0 )
          {
            cLstFonts.Items[ cLstFonts.SelectedIndex ] = cLstFonts.Items[ cLstFonts.SelectedIndex - 1 ];
            cLstFonts.Items[ cLstFonts.SelectedIndex - 1 ] = oSelectedItem;
            // Changing SelectedIndex raises SelectedIndexChanged, so the preview follows the moved
            // entry.
            cLstFonts.SelectedIndex = cLstFonts.SelectedIndex - 1;
          }
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDetailError( oException, this, sender, e, oSelectedItem );
        throw;
      }
    }

    private void BtnSelectMoveDownClick( object sender, EventArgs e )
    {
      String oSelectedItem = null;
      try
      {
        if ( this.cLstFonts.SelectedItem != null )
        {
          oSelectedItem = (String)cLstFonts.SelectedItem;
          // Mirror of move up; the last entry, at index Count - 1, cannot move further down.
          if ( cLstFonts.SelectedIndex < cLstFonts.Items.Count - 1 )
          {
            cLstFonts.Items[ cLstFonts.SelectedIndex ] = cLstFonts.Items[ cLstFonts.SelectedIndex + 1 ];
            cLstFonts.Items[ cLstFonts.SelectedIndex + 1 ] = oSelectedItem;
            cLstFonts.SelectedIndex = cLstFonts.SelectedIndex + 1;
          }
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDetailError( oException, this, sender, e, oSelectedItem );
        throw;
      }
    }

    private void BtnFontQuickCategoryOnClick( object sender, EventArgs e )
    {
      try
      {
        branolix.Common.Helper.OpenWebPage( StringTable.ReadString( 195836 ) );
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDialogError( oException, this, sender, e );
        throw;
      }
    }

    /// <summary>
    /// Clears the history combo only; the setting is rewritten from the now empty combo only when
    /// OK is clicked.
    /// </summary>
    private void btnListClearOnClick( object sender, EventArgs e )
    {
      try
      {
        cComboBoxItemHistory.Items.Clear();
        this.cComboBoxItemHistory.Text = String.Empty;
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDialogError( oException, this, sender, e );
        throw;
      }
    }

    /// <summary>
    /// Adds the typed history text plus the web font marker to the list, then records the text in
    /// the history if it is new. For example, if the history already holds an entry whose Text is
    /// "Lato" and the user types "Lato", the list gains "Lato" plus the marker while the history
    /// stays unchanged.
    /// </summary>
    private void BtnListAddOnClick( object sender, EventArgs e )
    {
      String strLink = null;
      bool blnItemIncludes = false;
      ComboBoxItem oComboBoxItem = null;
      try
      {
        // Empty typed text adds nothing. Because the marker is appended, the later strLink
        // emptiness check cannot fail once this one passes.
        if ( this.cComboBoxItemHistory.Text != String.Empty )
        {
          strLink = this.cComboBoxItemHistory.Text + StringTable.ReadString( 195494 );
          if ( this.cLstFonts.Items.IndexOf( strLink ) == -1 )
          {
            if ( strLink != String.Empty )
            {
              this.cLstFonts.Items.Add( strLink );
              blnItemIncludes = false;
              foreach ( object oItem in this.cComboBoxItemHistory.Items )
              {
                oComboBoxItem = (ComboBoxItem)oItem;
                if ( oComboBoxItem.Text == this.cComboBoxItemHistory.Text )
                {
                  blnItemIncludes = true;
                  break;
                }
              }
              if ( !blnItemIncludes )
                this.cComboBoxItemHistory.Items.Add( new ComboBoxItem( this.cComboBoxItemHistory.Text, this.cComboBoxItemHistory.Text ) );
            }
          }
        }
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportItemError( oException, this, sender, e, strLink, blnItemIncludes, oComboBoxItem );
        throw;
      }
    }

    /// <summary>
    /// Bound to the OK button's Click. It joins every history entry's Text, each followed by the
    /// separator, into the history setting. TrimEnd removes the trailing separator characters.
    /// Cancel has no handler, so history changes made in a cancelled dialog are not written.
    /// </summary>
    private void BtnListRemoveOnClick( object sender, EventArgs e )
    {
      String strList = null;
      ComboBoxItem oItem = null;
      try
      {
        strList = String.Empty;
        foreach ( object oEntry in cComboBoxItemHistory.Items )
        {
          oItem = (ComboBoxItem)oEntry;
          strList += oItem.Text + StringTable.ReadString( 9787 );
        }
        branolix.Webarchitect.Properties.Settings.Default.GoogleWebFontsHistory = strList.TrimEnd( StringTable.ReadString( 9787 ).ToCharArray() );
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportStateError( oException, this, sender, e, strList, oItem );
        throw;
      }
    }

    protected override void Dispose( bool disposing )
    {
      try
      {
        if ( disposing )
        {
          if ( components != null )
          {
            components.Dispose();
          }
        }
        base.Dispose( disposing );
      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDisposeError( oException, this, disposing );
        throw;
      }
    }

    /// <summary>
    /// Creates and lays out the controls and wires their events. Layout, texts and images come from
    /// the form's resources, keyed by names read from the string table. OK and Cancel are bound to
    /// the form's AcceptButton and CancelButton and set its DialogResult; only OK also saves the
    /// history. The history panel's delete button clears the history combo.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = null;
      try
      {
        resources = new ComponentResourceManager( typeof( FontPickerForm ) );
        this.cLabelX1 = new DevComponents.DotNetBar.LabelX();
        this.cBtnFontMoveUp = new DevComponents.DotNetBar.ButtonX();
        this.cBtnFontMoveDown = new DevComponents.DotNetBar.ButtonX();
        this.cBtnFontRemove = new DevComponents.DotNetBar.ButtonX();
        this.cContentPanel = new System.Windows.Forms.Panel();
        this.cLstFonts = new System.Windows.Forms.ListBox();
        this.cItemPanel = new DevComponents.DotNetBar.ItemPanel();
        this.cComboBoxItemGeneric = new DevComponents.DotNetBar.ComboBoxItem();
        this.comboItem1 = new DevComponents.Editors.ComboItem();
        this.comboItem2 = new DevComponents.Editors.ComboItem();
        this.comboItem3 = new DevComponents.Editors.ComboItem();
        this.comboItem4 = new DevComponents.Editors.ComboItem();
        this.comboItem5 = new DevComponents.Editors.ComboItem();
        this.comboItem7 = new DevComponents.Editors.ComboItem();
        this.comboItem8 = new DevComponents.Editors.ComboItem();
        this.comboItem9 = new DevComponents.Editors.ComboItem();
        this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
        this.comComboBoxItemFonts = new DevComponents.DotNetBar.ComboBoxItem();
        this.cLabelX2 = new DevComponents.DotNetBar.LabelX();
        this.cLabelX3 = new DevComponents.DotNetBar.LabelX();
        this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
        this.cBtnAddGeneric = new DevComponents.DotNetBar.ButtonX();
        this.cBtnAddFont = new DevComponents.DotNetBar.ButtonX();
        this.cPnlButtons = new DevComponents.DotNetBar.PanelEx();
        this.cBtnCancel = new DevComponents.DotNetBar.ButtonX();
        this.cBtnOk = new DevComponents.DotNetBar.ButtonX();
        this.cCmbTagCase = new DevComponents.DotNetBar.Controls.ComboBoxEx();
        this.comboItem16 = new DevComponents.Editors.ComboItem();
        this.comboItem17 = new DevComponents.Editors.ComboItem();
        this.comboItem18 = new DevComponents.Editors.ComboItem();
        this.comboItem20 = new DevComponents.Editors.ComboItem();
        this.cLabelX4 = new DevComponents.DotNetBar.LabelX();
        this.cBtnAddWebFont = new DevComponents.DotNetBar.ButtonX();
        this.cCmbWebsafe = new DevComponents.DotNetBar.ComboBoxItem();
        this.cLblWebFontsLink = new DevComponents.DotNetBar.LabelX();
        this.cItemPanelHistory = new DevComponents.DotNetBar.ItemPanel();
        this.cComboBoxItemHistory = new DevComponents.DotNetBar.ComboBoxItem();
        this.cBtnFontsHistoryRemove = new DevComponents.DotNetBar.ButtonItem();
        this.cContentPanel.SuspendLayout();
        this.cPnlButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // cLabelX1
        // 
        resources.ApplyResources( this.cLabelX1, StringTable.ReadString( 195897 ) );
        // 
        // 
        // 
        this.cLabelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cLabelX1.Name = StringTable.ReadString( 195897 );
        // 
        // cBtnFontMoveUp
        // 
        this.cBtnFontMoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnFontMoveUp.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        this.cBtnFontMoveUp.Image = ImageResources.arrow_up_blue;
        resources.ApplyResources( this.cBtnFontMoveUp, StringTable.ReadString( 195930 ) );
        this.cBtnFontMoveUp.Name = StringTable.ReadString( 195930 );
        this.cBtnFontMoveUp.Click += new System.EventHandler( this.BtnSelectMoveUpClick );
        // 
        // cBtnFontMoveDown
        // 
        this.cBtnFontMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnFontMoveDown.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        this.cBtnFontMoveDown.Image = ImageResources.arrow_down_blue;
        resources.ApplyResources( this.cBtnFontMoveDown, StringTable.ReadString( 195957 ) );
        this.cBtnFontMoveDown.Name = StringTable.ReadString( 195957 );
        this.cBtnFontMoveDown.Click += new System.EventHandler( this.BtnSelectMoveDownClick );
        // 
        // cBtnFontRemove
        // 
        this.cBtnFontRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnFontRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
        this.cBtnFontRemove.Image = ImageResources.delete;
        resources.ApplyResources( this.cBtnFontRemove, StringTable.ReadString( 195988 ) );
        this.cBtnFontRemove.Name = StringTable.ReadString( 195988 );
        this.cBtnFontRemove.Click += new System.EventHandler( this.BtnQuickRemoveOnClick );
        // 
        // cContentPanel
        // 
        this.cContentPanel.BackColor = System.Drawing.Color.Black;
        this.cContentPanel.Controls.Add( this.cLstFonts );
        resources.ApplyResources( this.cContentPanel, StringTable.ReadString( 196015 ) );
        this.cContentPanel.Name = StringTable.ReadString( 196015 );
        // 
        // cLstFonts
        // 
        this.cLstFonts.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources( this.cLstFonts, StringTable.ReadString( 196056 ) );
        this.cLstFonts.FormattingEnabled = true;
        this.cLstFonts.Name = StringTable.ReadString( 196056 );
        this.cLstFonts.SelectedIndexChanged += new System.EventHandler( this.FontsSelectedList_SelectedIndexChanged );
        // 
        // cItemPanel
        // 
        // 
        // 
        // 
        this.cItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
        this.cItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 127 ) ) ) ), ( (int)( ( (byte)( 157 ) ) ) ), ( (int)( ( (byte)( 185 ) ) ) ) );
        this.cItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cItemPanel.BackgroundStyle.PaddingBottom = 4;
        this.cItemPanel.ContainerControlProcessDialogKey = true;
        this.cItemPanel.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.cComboBoxItemGeneric} );
        this.cItemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.cItemPanel.LicenseKey = StringTable.ReadString( 17642 );
        resources.ApplyResources( this.cItemPanel, StringTable.ReadString( 196087 ) );
        this.cItemPanel.Name = StringTable.ReadString( 196087 );
        // 
        // cComboBoxItemGeneric
        // 
        this.cComboBoxItemGeneric.DropDownHeight = 106;
        this.cComboBoxItemGeneric.Items.AddRange( new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5} );
        this.cComboBoxItemGeneric.Name = StringTable.ReadString( 196116 );
        // 
        // comboItem1
        // 
        resources.ApplyResources( this.comboItem1, StringTable.ReadString( 196147 ) );
        // 
        // comboItem2
        // 
        resources.ApplyResources( this.comboItem2, StringTable.ReadString( 196172 ) );
        // 
        // comboItem3
        // 
        resources.ApplyResources( this.comboItem3, StringTable.ReadString( 196205 ) );
        // 
        // comboItem4
        // 
        resources.ApplyResources( this.comboItem4, StringTable.ReadString( 196234 ) );
        // 
        // comboItem5
        // 
        resources.ApplyResources( this.comboItem5, StringTable.ReadString( 196263 ) );
        // 
        // comboItem7
        // 
        resources.ApplyResources( this.comboItem7, StringTable.ReadString( 196296 ) );
        // 
        // comboItem8
        // 
        resources.ApplyResources( this.comboItem8, StringTable.ReadString( 52079 ) );
        // 
        // comboItem9
        // 
        resources.ApplyResources( this.comboItem9, StringTable.ReadString( 196335 ) );
        // 
        // itemPanel1
        // 
        // 
        // 
        // 
        this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
        this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 127 ) ) ) ), ( (int)( ( (byte)( 157 ) ) ) ), ( (int)( ( (byte)( 185 ) ) ) ) );
        this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.itemPanel1.BackgroundStyle.PaddingBottom = 4;
        this.itemPanel1.ContainerControlProcessDialogKey = true;
        this.itemPanel1.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.comComboBoxItemFonts} );
        this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.itemPanel1.LicenseKey = StringTable.ReadString( 17642 );
        resources.ApplyResources( this.itemPanel1, StringTable.ReadString( 196356 ) );
        this.itemPanel1.Name = StringTable.ReadString( 196356 );
        // 
        // comComboBoxItemFonts
        // 
        this.comComboBoxItemFonts.ComboWidth = 120;
        this.comComboBoxItemFonts.DropDownHeight = 106;
        this.comComboBoxItemFonts.DropDownWidth = 242;
        this.comComboBoxItemFonts.FontCombo = true;
        this.comComboBoxItemFonts.Name = StringTable.ReadString( 196381 );
        // 
        // cLabelX2
        // 
        resources.ApplyResources( this.cLabelX2, StringTable.ReadString( 196408 ) );
        // 
        // 
        // 
        this.cLabelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cLabelX2.Name = StringTable.ReadString( 196408 );
        // 
        // cLabelX3
        // 
        resources.ApplyResources( this.cLabelX3, StringTable.ReadString( 196439 ) );
        // 
        // 
        // 
        this.cLabelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cLabelX3.Name = StringTable.ReadString( 196439 );
        // 
        // panelEx1
        // 
        this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
        this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        resources.ApplyResources( this.panelEx1, StringTable.ReadString( 196466 ) );
        this.panelEx1.Name = StringTable.ReadString( 196466 );
        this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
        this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
        this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.White;
        this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
        this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
        this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        this.panelEx1.Style.GradientAngle = 90;
        // 
        // cBtnAddGeneric
        // 
        this.cBtnAddGeneric.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnAddGeneric.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.cBtnAddGeneric.Image = ImageResources.arrow_down_green1;
        resources.ApplyResources( this.cBtnAddGeneric, StringTable.ReadString( 196489 ) );
        this.cBtnAddGeneric.Name = StringTable.ReadString( 196489 );
        this.cBtnAddGeneric.Click += new System.EventHandler( this.BtnQuickSelectClick );
        // 
        // cBtnAddFont
        // 
        this.cBtnAddFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnAddFont.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.cBtnAddFont.Image = ImageResources.arrow_down_green1;
        resources.ApplyResources( this.cBtnAddFont, StringTable.ReadString( 196516 ) );
        this.cBtnAddFont.Name = StringTable.ReadString( 196516 );
        this.cBtnAddFont.Click += new System.EventHandler( this.BtnFontAddClick );
        // 
        // cPnlButtons
        // 
        this.cPnlButtons.CanvasColor = System.Drawing.SystemColors.Control;
        this.cPnlButtons.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.cPnlButtons.Controls.Add( this.cBtnCancel );
        this.cPnlButtons.Controls.Add( this.cBtnOk );
        resources.ApplyResources( this.cPnlButtons, StringTable.ReadString( 28244 ) );
        this.cPnlButtons.Name = StringTable.ReadString( 28244 );
        this.cPnlButtons.Style.Alignment = System.Drawing.StringAlignment.Center;
        this.cPnlButtons.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
        this.cPnlButtons.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
        this.cPnlButtons.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
        this.cPnlButtons.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        this.cPnlButtons.Style.GradientAngle = 90;
        // 
        // cBtnCancel
        // 
        this.cBtnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.cBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources( this.cBtnCancel, StringTable.ReadString( 27743 ) );
        this.cBtnCancel.Name = StringTable.ReadString( 27743 );
        // 
        // cBtnOk
        // 
        this.cBtnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.cBtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        resources.ApplyResources( this.cBtnOk, StringTable.ReadString( 27762 ) );
        this.cBtnOk.Name = StringTable.ReadString( 27762 );
        this.cBtnOk.Click += new System.EventHandler( this.BtnListRemoveOnClick );
        // 
        // cCmbTagCase
        // 
        this.cCmbTagCase.DisplayMember = StringTable.ReadString( 17070 );
        this.cCmbTagCase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cCmbTagCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cCmbTagCase.DropDownWidth = 180;
        this.cCmbTagCase.FormattingEnabled = true;
        resources.ApplyResources( this.cCmbTagCase, StringTable.ReadString( 29362 ) );
        this.cCmbTagCase.Items.AddRange( new object[] {
            this.comboItem16,
            this.comboItem17,
            this.comboItem18,
            this.comboItem20} );
        this.cCmbTagCase.Name = StringTable.ReadString( 29362 );
        // 
        // comboItem16
        // 
        resources.ApplyResources( this.comboItem16, StringTable.ReadString( 196539 ) );
        // 
        // comboItem17
        // 
        resources.ApplyResources( this.comboItem17, StringTable.ReadString( 196570 ) );
        // 
        // comboItem18
        // 
        resources.ApplyResources( this.comboItem18, StringTable.ReadString( 196599 ) );
        // 
        // comboItem20
        // 
        resources.ApplyResources( this.comboItem20, StringTable.ReadString( 196630 ) );
        // 
        // cLabelX4
        // 
        resources.ApplyResources( this.cLabelX4, StringTable.ReadString( 29507 ) );
        // 
        // 
        // 
        this.cLabelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cLabelX4.Name = StringTable.ReadString( 29507 );
        // 
        // cBtnAddWebFont
        // 
        this.cBtnAddWebFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.cBtnAddWebFont.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
        this.cBtnAddWebFont.Image = ImageResources.arrow_down_green1;
        resources.ApplyResources( this.cBtnAddWebFont, StringTable.ReadString( 196663 ) );
        this.cBtnAddWebFont.Name = StringTable.ReadString( 196663 );
        this.cBtnAddWebFont.Click += new System.EventHandler( this.BtnListAddOnClick );
        // 
        // cCmbWebsafe
        // 
        this.cCmbWebsafe.ComboWidth = 120;
        this.cCmbWebsafe.DropDownHeight = 106;
        this.cCmbWebsafe.DropDownWidth = 242;
        this.cCmbWebsafe.FontCombo = true;
        this.cCmbWebsafe.Name = StringTable.ReadString( 196688 );
        // 
        // cLblWebFontsLink
        // 
        resources.ApplyResources( this.cLblWebFontsLink, StringTable.ReadString( 196715 ) );
        // 
        // 
        // 
        this.cLblWebFontsLink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cLblWebFontsLink.Cursor = System.Windows.Forms.Cursors.Hand;
        this.cLblWebFontsLink.ForeColor = System.Drawing.SystemColors.HotTrack;
        this.cLblWebFontsLink.Name = StringTable.ReadString( 196715 );
        this.cLblWebFontsLink.Click += new System.EventHandler( this.BtnFontQuickCategoryOnClick );
        // 
        // cItemPanelHistory
        // 
        // 
        // 
        // 
        this.cItemPanelHistory.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
        this.cItemPanelHistory.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 127 ) ) ) ), ( (int)( ( (byte)( 157 ) ) ) ), ( (int)( ( (byte)( 185 ) ) ) ) );
        this.cItemPanelHistory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.cItemPanelHistory.BackgroundStyle.PaddingBottom = 4;
        this.cItemPanelHistory.ContainerControlProcessDialogKey = true;
        this.cItemPanelHistory.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.cComboBoxItemHistory,
            this.cBtnFontsHistoryRemove} );
        this.cItemPanelHistory.LicenseKey = StringTable.ReadString( 17642 );
        resources.ApplyResources( this.cItemPanelHistory, StringTable.ReadString( 196744 ) );
        this.cItemPanelHistory.Name = StringTable.ReadString( 196744 );
        // 
        // cComboBoxItemHistory
        // 
        this.cComboBoxItemHistory.ComboWidth = 135;
        this.cComboBoxItemHistory.DropDownHeight = 106;
        this.cComboBoxItemHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        this.cComboBoxItemHistory.Name = StringTable.ReadString( 196771 );
        resources.ApplyResources( this.cComboBoxItemHistory, StringTable.ReadString( 196771 ) );
        // 
        // cBtnFontsHistoryRemove
        // 
        this.cBtnFontsHistoryRemove.Image = ImageResources.delete;
        this.cBtnFontsHistoryRemove.Name = StringTable.ReadString( 196800 );
        resources.ApplyResources( this.cBtnFontsHistoryRemove, StringTable.ReadString( 196800 ) );
        this.cBtnFontsHistoryRemove.Click += new System.EventHandler( this.btnListClearOnClick );
        // 
        // FontPickerForm
        // 
        this.AcceptButton = this.cBtnOk;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.CancelButton = this.cBtnCancel;
        resources.ApplyResources( this, StringTable.ReadString( 12588 ) );
        this.Controls.Add( this.cBtnAddWebFont );
        this.Controls.Add( this.cItemPanelHistory );
        this.Controls.Add( this.cLblWebFontsLink );
        this.Controls.Add( this.cLabelX4 );
        this.Controls.Add( this.cCmbTagCase );
        this.Controls.Add( this.cPnlButtons );
        this.Controls.Add( this.cBtnAddFont );
        this.Controls.Add( this.cBtnAddGeneric );
        this.Controls.Add( this.panelEx1 );
        this.Controls.Add( this.cLabelX3 );
        this.Controls.Add( this.cLabelX1 );
        this.Controls.Add( this.cLabelX2 );
        this.Controls.Add( this.itemPanel1 );
        this.Controls.Add( this.cItemPanel );
        this.Controls.Add( this.cContentPanel );
        this.Controls.Add( this.cBtnFontRemove );
        this.Controls.Add( this.cBtnFontMoveDown );
        this.Controls.Add( this.cBtnFontMoveUp );
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ReadString( 196839 );
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler( this.FontPickerForm_Load );
        this.cContentPanel.ResumeLayout( false );
        this.cPnlButtons.ResumeLayout( false );
        this.ResumeLayout( false );
        this.PerformLayout();

      }
      catch ( Exception oException )
      {
        ErrorReporter.ReportDisposeError( oException, this, resources );
        throw;
      }
    }
    #endregion
  }
}
