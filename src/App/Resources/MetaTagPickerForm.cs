/*
 * Shows a dialog listing meta header entries read from an XML file in the application directory
 * and builds meta tag markup from the values the user enters. PromptForTags creates the form,
 * fills _MessageHeaders and the combo box, and locks the combo's edit part before showing it. Each
 * combo item's Tag holds the same MenuItemData object that sits in _MessageHeaders. The value text
 * box writes into that shared object, so PromptForTags can read the edited values from the list
 * after the dialog closes. On OK, each entry with a value becomes one tag, and the joined markup
 * is inserted into the editor's HEAD.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using branolix.Common.Gui;
using branolix.Webarchitect.Properties;

namespace App.Resources {
  public class MetaTagPickerForm : OfficeForm {

    #region Constants and Fields

    /// <summary>
    /// Win32 edit-control message; a nonzero wParam makes the target read-only and zero makes it
    /// editable.
    /// </summary>
    private const int EM_SETREADONLY = 0xCF;

    /// <summary>
    /// The MenuItemData fields are reused here. Name is the command value, Order is the cmdfield
    /// kind, Shortcut is the default value, Category is the localized description, Level 1 marks a
    /// datetime entry, and Description is the user's current value.
    /// </summary>
    private List<MenuItemData> _MessageHeaders = new List<MenuItemData>();

    private MainForm _MainForm;

    /// <summary>
    /// Set by ShowEvents before the child-window enumeration and read by each SetListBoxTabStop
    /// callback; true sends wParam 1, which means read-only.
    /// </summary>
    private bool _IncludeUnelectables;

    private IContainer components;

    private ReflectionImage reflectionImage1;

    private LabelX labelX1;

    private LabelX labelX2;

    private PanelEx panelEx1;

    private ButtonX btnApply;

    private ButtonX btnCancel;

    private ComboBoxEx cmbMessageHeaderCommand;

    private TextBoxX tbMessageHeaderValue;

    private LabelX labelX4;

    private LabelX labelX5;

    private LabelX labelX6;

    private LabelX labelX7;

    private LabelX lblMessageHeaderDescription;

    private LabelX LBL_EDITOR_RFC2616_SECTION9_8;

    private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpMessageHeaderDateTime;

    private PanelEx panelEx2;

    #endregion

    #region Ctor

    public MetaTagPickerForm(MainForm mainform) {

      InitializeComponent();

      // The GUI font is applied after InitializeComponent, so the controls it adjusts already
      // exist.
      FormFont.SetGuiFont(this);

      _MainForm = mainform;

    }

    #endregion

    #region Window procedures

    /// <summary>
    /// Static method to show the window and insert the chosen meta tags
    /// into the HEAD of the document in the given source editor
    /// </summary>
    /// <param name="editor"></param>
    /// <returns>true if the dialog was confirmed, otherwise false</returns>
    public static bool PromptForTags(SourceEditorForm editor) {

      // These locals are declared outside the try so that the catch can pass their last values,
      // including the header being formatted, to the error reporter.
      MetaTagPickerForm euef = null;
      string headerString = null;
      MenuItemData mhs = null;

      bool decision = false;

      try {

        euef = new MetaTagPickerForm(editor.MdiParent as MainForm);

        euef.MessageHeadersLoadXmlResource();

        // Reading the combo's Handle inside ShowEvents creates the window if needed, so its edit
        // child can be made read-only before the dialog opens.
        euef.ShowEvents(true);

        if (euef.ShowDialog() == DialogResult.OK) {

          headerString = string.Empty;

          foreach (MenuItemData mh in euef._MessageHeaders) {

            mhs = mh;

            // Entries whose value equals the empty string are skipped; every other entry yields at
            // most one tag.
            if (mh.Description != string.Empty) {

              // Orders 0 and 1 share the same attribute prefix and order 2 uses another; any other
              // order produces no markup.
              switch (mh.Order) {
                case 0: // name
                case 1: // Dublin Core
                  // When the editor's CaseMode is Phase.Two, the uppercase-setting argument is
                  // forced to false regardless of the user setting; a separator string follows
                  // each tag.
                  headerString += MainForm.FormatTagMarkup(StringTable.ReadString(9456), StringTable.ReadString(55773) +
                      mh.Name + StringTable.ReadString(73385) + mh.Description + StringTable.ReadString(9484), 0, editor.CaseMode == Phase.Two,
                          editor.CaseMode != Phase.Two && Settings.Default.UpperCaseHtmlTags, false, false) + StringTable.ReadString(8965);
                  break;
                case 2: // http-equiv
                  headerString += MainForm.FormatTagMarkup(StringTable.ReadString(9456), StringTable.ReadString(73408) +
                      mh.Name + StringTable.ReadString(73385) + mh.Description + StringTable.ReadString(9484), 0, editor.CaseMode == Phase.Two,
                          editor.CaseMode != Phase.Two && Settings.Default.UpperCaseHtmlTags, false, false) + StringTable.ReadString(8965);
                  break;
              }
            }
          }

          // Trim furthermore
          headerString = headerString.Trim();

          // If no entry had a value, an empty string is still passed to InsertIntoHead.
          editor.InsertIntoHead(headerString, true);

          decision = true;

        } else {

          decision = false;

        }

        return decision;

      } catch (Exception ex) {

        // The error is reported with the partial markup and the current header, then rethrown to
        // the caller.
        ErrorReporter.ReportError(ex, editor, euef, headerString, mhs);

        throw;

      } finally {

        // The dialog is disposed on every path, including when loading or formatting throws.
        if (euef != null) {
          euef.Dispose();
        }

      }
    }

    private void MessageHeadersLoadXmlResource() {

      XmlDocument xml = null;
      XmlNodeList nodelist = null;
      XmlNode node = null;
      MenuItemData msgstru = null;
      XmlNodeList msgdscrnodelist = null;
      XmlNode msgdscrnode = null;
      MenuItemData msh = null;
      ComboItem cmbi = null;

      try {

        // Clearing first keeps a repeated load from duplicating entries.
        _MessageHeaders.Clear();

        xml = new XmlDocument();
        // A null resolver stops the parser from fetching external resources such as referenced
        // DTDs.
        xml.XmlResolver = null;

        xml.Load(System.IO.Path.Combine(MainForm.ApplicationDirectory, "resources" + @"\xml\message_headers.xml"));

        nodelist = xml.SelectNodes("/message_headers/message_header");

        foreach (XmlNode n in nodelist) {

          node = n;

          msgstru = new MenuItemData();
          msgstru.Name = n.SelectSingleNode("cmdvalue").InnerText;
          // Each message_header needs a cmdfield attribute and cmdvalue and description children;
          // a missing one or a non-numeric cmdfield throws, and the error is reported and
          // rethrown.
          msgstru.Order = Convert.ToInt32(n.Attributes["cmdfield"].Value);
          msgstru.Shortcut = n.SelectSingleNode("description").InnerText;

          // Only a cmdvalue type of "datetime" sets Level to 1; otherwise Level keeps its default.
          if (n.SelectSingleNode("cmdvalue").Attributes["type"] != null) {
            if (n.SelectSingleNode("cmdvalue").Attributes["type"].Value == "datetime") {
              msgstru.Level = 1;
            }
          }

          msgdscrnodelist = n.SelectNodes("description_alt");

          // Language match picks the description; example: alts [no lang "A", lang "de" "B", lang
          // "en" "C"] with language "en" give "A", skip "B", take "C" and stop. Without a match,
          // the last alt without a lang attribute wins.
          foreach (XmlNode msgdscrn in msgdscrnodelist) {

            msgdscrnode = msgdscrn;

            if (msgdscrn.Attributes["lang"] != null) {
              if (msgdscrn.Attributes["lang"].Value.ToLower() ==
                  branolix.Common.Helper.GetLanguage(true).ToLower()) {
                msgstru.Category = msgdscrn.InnerText;
                break;
              }
            } else {
              msgstru.Category = msgdscrn.InnerText;
            }
          }

          _MessageHeaders.Add(msgstru);
        }

        // The combo is rebuilt so that each item's Tag references the list entry rather than a
        // copy made here.
        cmbMessageHeaderCommand.Items.Clear();

        foreach (MenuItemData item in _MessageHeaders) {

          msh = item;

          cmbi = new ComboItem();
          cmbi.Text = msh.Name;
          cmbi.Tag = msh;

          // Order 0 and any unlisted value get the generic icon.
          switch (msh.Order) {
            case 1:
              cmbi.Image = ImageResources.meta_dc;
              break;
            case 2:
              cmbi.Image = ImageResources.meta_http_equiv;
              break;
            default:
              cmbi.Image = ImageResources.meta;
              break;
          }

          int i = cmbMessageHeaderCommand.Items.Add(cmbi);

        }

      } catch (Exception ex) {

        ErrorReporter.ReportLoadError(ex, this, xml, nodelist, node, msgstru, msgdscrnodelist, msgdscrnode, msh, cmbi);

        throw;

      }

    }

    private void cmbMessageHeaderCommand_SelectedIndexChanged(object sender, EventArgs e) {

      try {

        if (cmbMessageHeaderCommand.SelectedItem != null) {

          // Setting the text raises TextChanged, which writes the same value back to the selected
          // entry.
          tbMessageHeaderValue.Text = ((MenuItemData)((ComboItem)(cmbMessageHeaderCommand.SelectedItem)).Tag).Description;
          lblMessageHeaderDescription.Text = ((MenuItemData)((ComboItem)(cmbMessageHeaderCommand.SelectedItem)).Tag).Category;
          // The date picker is shown only for datetime entries (Level 1).
          dtpMessageHeaderDateTime.Visible =
              ((MenuItemData)((ComboItem)(cmbMessageHeaderCommand.SelectedItem)).Tag).Level == 1;
        }

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, sender, e);

        throw;

      }

    }

    /// <summary>
    /// Typed text becomes the selected entry's Description, which PromptForTags emits; with nothing
    /// selected, the text is not stored.
    /// </summary>
    private void tbMessageHeaderValue_TextChanged(object sender, EventArgs e) {

      try {

        if (cmbMessageHeaderCommand.SelectedItem != null) {

          ((MenuItemData)((ComboItem)(cmbMessageHeaderCommand.SelectedItem)).Tag).Description = tbMessageHeaderValue.Text;
        }

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, sender, e);

        throw;

      }

    }

    private void btnTextClear_Click(object sender, EventArgs e) {

      try {

        // The change reaches the selected entry through TextChanged, so a cleared entry is skipped
        // when tags are built.
        tbMessageHeaderValue.Text = string.Empty;

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, sender, e);

        throw;

      }

    }

    private void btnTextReset_Click(object sender, EventArgs e) {

      try {

        // Restores the default value that was read from the XML description element.
        if (cmbMessageHeaderCommand.SelectedItem != null) {

          tbMessageHeaderValue.Text =
              ((MenuItemData)((ComboItem)(cmbMessageHeaderCommand.SelectedItem)).Tag).Shortcut;
        }

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, sender, e);

        throw;

      }

    }

    private void btnMessageHeaderDateApply_Click(object sender, EventArgs e) {
      try {

        // The picked time is converted to UTC and formatted, and the resulting text flows into the
        // selected entry through TextChanged.
        tbMessageHeaderValue.Text = dtpMessageHeaderDateTime.Value.ToUniversalTime().ToString(StringTable.ReadString(73625));

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, sender, e);

        throw;

      }
    }
    #endregion

    #region Tricks

    /// <summary>
    /// Sends a window message to the given window
    /// </summary>
    /// <param name="hWnd"></param>
    /// <param name="Msg"></param>
    /// <param name="wParam"></param>
    /// <param name="lParam"></param>
    /// <returns></returns>
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Callback shape for EnumChildWindows; returning true continues the enumeration and false
    /// stops it.
    /// </summary>
    internal delegate bool ChildWindowProc(IntPtr hwnd, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
    internal static extern int EnumChildWindows(
      IntPtr hwndParent,
      ChildWindowProc lpEnumFunc,
      IntPtr lParam);

    /// <summary>
    /// Sets or clears the read-only state of a child window of the combo box
    /// </summary>
    /// <param name="hWnd"></param>
    /// <param name="lParam"></param>
    /// <returns></returns>
    private bool SetListBoxTabStop(IntPtr hWnd, IntPtr lParam) {
      // Sends EM_SETREADONLY to every child window the enumeration reports, using the flag set by
      // ShowEvents, then repaints the combo; a zero handle ends the enumeration.
      IntPtr ptrValue = IntPtr.Zero;
      try {
        if (hWnd != IntPtr.Zero) {

          ptrValue = _IncludeUnelectables ? new System.IntPtr(1) : IntPtr.Zero;
          IntPtr retval = MetaTagPickerForm.SendMessage(hWnd,
              EM_SETREADONLY,
              ptrValue,
              IntPtr.Zero);

          cmbMessageHeaderCommand.Invalidate();

          return true;
        } else return false;
      } catch (Exception ex) {

        ErrorReporter.ReportError(ex, this, hWnd, lParam, ptrValue);

        throw;

      }
    }

    /// <summary>
    /// Makes the edit part of the combo box read-only or editable
    /// </summary>
    /// <param name="ackTick"></param>
    private void ShowEvents(bool ackTick) {
      // The delegate is kept in a local during the synchronous EnumChildWindows call, which runs
      // every callback before it returns; its result is not checked.
      ChildWindowProc cwp = null;
      try {
        _IncludeUnelectables = ackTick;

        cwp = new ChildWindowProc(SetListBoxTabStop);
        int result = EnumChildWindows(cmbMessageHeaderCommand.Handle, cwp, IntPtr.Zero);

      } catch (Exception ex) {

        ErrorReporter.ReportDialogError(ex, this, ackTick, cwp);

        throw;

      }

    }
    #endregion

    protected override void Dispose(bool disposing) {

      // Designer components are released only on explicit disposal; failures are reported and
      // rethrown.
      try {
        if (disposing) {
          if (components != null) {
            components.Dispose();
          }
        }
        base.Dispose(disposing);

      } catch (Exception ex) {

        ErrorReporter.ReportDisposeError(ex, this, disposing);

        throw;

      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = null;
      try {
      resources = new System.ComponentModel.ComponentResourceManager(typeof(MetaTagPickerForm));
      this.reflectionImage1 = new DevComponents.DotNetBar.Controls.ReflectionImage();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
      this.btnApply = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.cmbMessageHeaderCommand = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.tbMessageHeaderValue = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.labelX4 = new DevComponents.DotNetBar.LabelX();
      this.labelX5 = new DevComponents.DotNetBar.LabelX();
      this.labelX6 = new DevComponents.DotNetBar.LabelX();
      this.labelX7 = new DevComponents.DotNetBar.LabelX();
      this.lblMessageHeaderDescription = new DevComponents.DotNetBar.LabelX();
      this.LBL_EDITOR_RFC2616_SECTION9_8 = new DevComponents.DotNetBar.LabelX();
      this.dtpMessageHeaderDateTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
      this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
      this.panelEx1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpMessageHeaderDateTime)).BeginInit();
      this.panelEx2.SuspendLayout();
      this.SuspendLayout();
      // reflectionImage1
      this.reflectionImage1.AccessibleDescription = null;
      this.reflectionImage1.AccessibleName = null;
      resources.ApplyResources(this.reflectionImage1, "reflectionImage1");
      this.reflectionImage1.BackgroundImage = null;
      this.reflectionImage1.BackgroundStyle.Class = "";
      this.reflectionImage1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.reflectionImage1.Font = null;
      this.reflectionImage1.Image = ImageResources.meta1;
      this.reflectionImage1.Name = "reflectionImage1";
      // labelX1
      this.labelX1.AccessibleDescription = null;
      this.labelX1.AccessibleName = null;
      resources.ApplyResources(this.labelX1, "labelX1");
      this.labelX1.BackgroundImage = null;
      this.labelX1.BackgroundStyle.Class = "";
      this.labelX1.CommandParameter = null;
      this.labelX1.Name = "labelX1";
      this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX1.WordWrap = true;
      // labelX2
      this.labelX2.AccessibleDescription = null;
      this.labelX2.AccessibleName = null;
      resources.ApplyResources(this.labelX2, "labelX2");
      this.labelX2.BackgroundImage = null;
      this.labelX2.BackgroundStyle.Class = "";
      this.labelX2.CommandParameter = null;
      this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.labelX2.Name = "labelX2";
      this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // panelEx1
      this.panelEx1.AccessibleDescription = null;
      this.panelEx1.AccessibleName = null;
      resources.ApplyResources(this.panelEx1, "panelEx1");
      this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.panelEx1.Controls.Add(this.btnApply);
      this.panelEx1.Controls.Add(this.btnCancel);
      this.panelEx1.Font = null;
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      // btnApply
      this.btnApply.AccessibleDescription = null;
      this.btnApply.AccessibleName = null;
      this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      this.btnApply.CommandParameter = null;
      this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnApply.Font = null;
      this.btnApply.Name = "btnApply";
      this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // btnCancel
      this.btnCancel.AccessibleDescription = null;
      this.btnCancel.AccessibleName = null;
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
      this.btnCancel.CommandParameter = null;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = null;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // cmbMessageHeaderCommand
      this.cmbMessageHeaderCommand.AccessibleDescription = null;
      this.cmbMessageHeaderCommand.AccessibleName = null;
      resources.ApplyResources(this.cmbMessageHeaderCommand, "cmbMessageHeaderCommand");
      this.cmbMessageHeaderCommand.BackgroundImage = null;
      this.cmbMessageHeaderCommand.CommandParameter = null;
      this.cmbMessageHeaderCommand.DisplayMember = "Text";
      this.cmbMessageHeaderCommand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbMessageHeaderCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
      this.cmbMessageHeaderCommand.Font = null;
      this.cmbMessageHeaderCommand.FormattingEnabled = true;
      this.cmbMessageHeaderCommand.Name = "cmbMessageHeaderCommand";
      this.cmbMessageHeaderCommand.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cmbMessageHeaderCommand.SelectedIndexChanged += new System.EventHandler(this.cmbMessageHeaderCommand_SelectedIndexChanged);
      // tbMessageHeaderValue
      this.tbMessageHeaderValue.AccessibleDescription = null;
      this.tbMessageHeaderValue.AccessibleName = null;
      resources.ApplyResources(this.tbMessageHeaderValue, "tbMessageHeaderValue");
      this.tbMessageHeaderValue.BackgroundImage = null;
      this.tbMessageHeaderValue.Border.Class = "TextBoxBorder";
      this.tbMessageHeaderValue.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("tbMessageHeaderValue.ButtonCustom.DisplayPosition")));
      this.tbMessageHeaderValue.ButtonCustom.Image = ImageResources.delete;
      this.tbMessageHeaderValue.ButtonCustom.Text = resources.GetString("tbMessageHeaderValue.ButtonCustom.Text");
      this.tbMessageHeaderValue.ButtonCustom.Visible = true;
      this.tbMessageHeaderValue.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("tbMessageHeaderValue.ButtonCustom2.DisplayPosition")));
      this.tbMessageHeaderValue.ButtonCustom2.Image = ImageResources.reset_css;
      this.tbMessageHeaderValue.ButtonCustom2.Text = resources.GetString("tbMessageHeaderValue.ButtonCustom2.Text");
      this.tbMessageHeaderValue.ButtonCustom2.Visible = true;
      this.tbMessageHeaderValue.Font = null;
      this.tbMessageHeaderValue.Name = "tbMessageHeaderValue";
      this.tbMessageHeaderValue.ButtonCustom2Click += new System.EventHandler(this.btnTextReset_Click);
      this.tbMessageHeaderValue.ButtonCustomClick += new System.EventHandler(this.btnTextClear_Click);
      this.tbMessageHeaderValue.TextChanged += new System.EventHandler(this.tbMessageHeaderValue_TextChanged);
      // labelX4
      this.labelX4.AccessibleDescription = null;
      this.labelX4.AccessibleName = null;
      resources.ApplyResources(this.labelX4, "labelX4");
      this.labelX4.BackgroundImage = null;
      this.labelX4.BackgroundStyle.Class = "";
      this.labelX4.CommandParameter = null;
      this.labelX4.Font = null;
      this.labelX4.Name = "labelX4";
      this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // labelX5
      this.labelX5.AccessibleDescription = null;
      this.labelX5.AccessibleName = null;
      resources.ApplyResources(this.labelX5, "labelX5");
      this.labelX5.BackgroundImage = null;
      this.labelX5.BackgroundStyle.Class = "";
      this.labelX5.CommandParameter = null;
      this.labelX5.Font = null;
      this.labelX5.Name = "labelX5";
      this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // labelX6
      this.labelX6.AccessibleDescription = null;
      this.labelX6.AccessibleName = null;
      resources.ApplyResources(this.labelX6, "labelX6");
      this.labelX6.BackgroundImage = null;
      this.labelX6.BackgroundStyle.Class = "";
      this.labelX6.CommandParameter = null;
      this.labelX6.Font = null;
      this.labelX6.Name = "labelX6";
      this.labelX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // labelX7
      this.labelX7.AccessibleDescription = null;
      this.labelX7.AccessibleName = null;
      resources.ApplyResources(this.labelX7, "labelX7");
      this.labelX7.BackgroundImage = null;
      this.labelX7.BackgroundStyle.Class = "";
      this.labelX7.CommandParameter = null;
      this.labelX7.Font = null;
      this.labelX7.Name = "labelX7";
      this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // lblMessageHeaderDescription
      this.lblMessageHeaderDescription.AccessibleDescription = null;
      this.lblMessageHeaderDescription.AccessibleName = null;
      resources.ApplyResources(this.lblMessageHeaderDescription, "lblMessageHeaderDescription");
      this.lblMessageHeaderDescription.BackgroundImage = null;
      this.lblMessageHeaderDescription.BackgroundStyle.Class = "";
      this.lblMessageHeaderDescription.CommandParameter = null;
      this.lblMessageHeaderDescription.Name = "lblMessageHeaderDescription";
      this.lblMessageHeaderDescription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.lblMessageHeaderDescription.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.lblMessageHeaderDescription.WordWrap = true;
      // LBL_EDITOR_RFC2616_SECTION9_8
      this.LBL_EDITOR_RFC2616_SECTION9_8.AccessibleDescription = null;
      this.LBL_EDITOR_RFC2616_SECTION9_8.AccessibleName = null;
      resources.ApplyResources(this.LBL_EDITOR_RFC2616_SECTION9_8, "LBL_EDITOR_RFC2616_SECTION9_8");
      this.LBL_EDITOR_RFC2616_SECTION9_8.BackgroundImage = null;
      this.LBL_EDITOR_RFC2616_SECTION9_8.BackgroundStyle.Class = "";
      this.LBL_EDITOR_RFC2616_SECTION9_8.CommandParameter = null;
      this.LBL_EDITOR_RFC2616_SECTION9_8.Font = null;
      this.LBL_EDITOR_RFC2616_SECTION9_8.Name = "LBL_EDITOR_RFC2616_SECTION9_8";
      this.LBL_EDITOR_RFC2616_SECTION9_8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      // dtpMessageHeaderDateTime
      this.dtpMessageHeaderDateTime.AccessibleDescription = null;
      this.dtpMessageHeaderDateTime.AccessibleName = null;
      resources.ApplyResources(this.dtpMessageHeaderDateTime, "dtpMessageHeaderDateTime");
      this.dtpMessageHeaderDateTime.BackgroundImage = null;
      this.dtpMessageHeaderDateTime.BackgroundStyle.Class = "DateTimeInputBackground";
      this.dtpMessageHeaderDateTime.ButtonClear.DisplayPosition = ((int)(resources.GetObject("dtpMessageHeaderDateTime.ButtonClear.DisplayPosition")));
      this.dtpMessageHeaderDateTime.ButtonClear.Image = null;
      this.dtpMessageHeaderDateTime.ButtonClear.Text = resources.GetString("dtpMessageHeaderDateTime.ButtonClear.Text");
      this.dtpMessageHeaderDateTime.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("dtpMessageHeaderDateTime.ButtonCustom.DisplayPosition")));
      this.dtpMessageHeaderDateTime.ButtonCustom.Image = null;
      this.dtpMessageHeaderDateTime.ButtonCustom.Text = resources.GetString("dtpMessageHeaderDateTime.ButtonCustom.Text");
      this.dtpMessageHeaderDateTime.ButtonCustom.Visible = true;
      this.dtpMessageHeaderDateTime.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("dtpMessageHeaderDateTime.ButtonCustom2.DisplayPosition")));
      this.dtpMessageHeaderDateTime.ButtonCustom2.Image = null;
      this.dtpMessageHeaderDateTime.ButtonCustom2.Text = resources.GetString("dtpMessageHeaderDateTime.ButtonCustom2.Text");
      this.dtpMessageHeaderDateTime.ButtonCustom2.Visible = true;
      this.dtpMessageHeaderDateTime.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("dtpMessageHeaderDateTime.ButtonDropDown.DisplayPosition")));
      this.dtpMessageHeaderDateTime.ButtonDropDown.Image = null;
      this.dtpMessageHeaderDateTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
      this.dtpMessageHeaderDateTime.ButtonDropDown.Text = resources.GetString("dtpMessageHeaderDateTime.ButtonDropDown.Text");
      this.dtpMessageHeaderDateTime.ButtonDropDown.Visible = true;
      this.dtpMessageHeaderDateTime.ButtonFreeText.DisplayPosition = ((int)(resources.GetObject("dtpMessageHeaderDateTime.ButtonFreeText.DisplayPosition")));
      this.dtpMessageHeaderDateTime.ButtonFreeText.Image = null;
      this.dtpMessageHeaderDateTime.ButtonFreeText.Text = resources.GetString("dtpMessageHeaderDateTime.ButtonFreeText.Text");
      this.dtpMessageHeaderDateTime.CommandParameter = null;
      this.dtpMessageHeaderDateTime.Font = null;
      this.dtpMessageHeaderDateTime.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
      this.dtpMessageHeaderDateTime.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("dtpMessageHeaderDateTime.MonthCalendar.AnnuallyMarkedDates")));
      this.dtpMessageHeaderDateTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
      this.dtpMessageHeaderDateTime.MonthCalendar.BackgroundStyle.Class = "";
      this.dtpMessageHeaderDateTime.MonthCalendar.Category = resources.GetString("dtpMessageHeaderDateTime.MonthCalendar.Category");
      this.dtpMessageHeaderDateTime.MonthCalendar.ClearButtonVisible = true;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandParameter = null;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
      this.dtpMessageHeaderDateTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
      this.dtpMessageHeaderDateTime.MonthCalendar.DayNames = null;
      this.dtpMessageHeaderDateTime.MonthCalendar.Description = resources.GetString("dtpMessageHeaderDateTime.MonthCalendar.Description");
      this.dtpMessageHeaderDateTime.MonthCalendar.DisplayMonth = new System.DateTime(2009, 10, 1, 0, 0, 0, 0);
      this.dtpMessageHeaderDateTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
      this.dtpMessageHeaderDateTime.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("dtpMessageHeaderDateTime.MonthCalendar.MarkedDates")));
      this.dtpMessageHeaderDateTime.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("dtpMessageHeaderDateTime.MonthCalendar.MonthlyMarkedDates")));
      this.dtpMessageHeaderDateTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.dtpMessageHeaderDateTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
      this.dtpMessageHeaderDateTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.dtpMessageHeaderDateTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
      this.dtpMessageHeaderDateTime.MonthCalendar.Tag = resources.GetString("dtpMessageHeaderDateTime.MonthCalendar.Tag");
      this.dtpMessageHeaderDateTime.MonthCalendar.Text = resources.GetString("dtpMessageHeaderDateTime.MonthCalendar.Text");
      this.dtpMessageHeaderDateTime.MonthCalendar.TodayButtonVisible = true;
      this.dtpMessageHeaderDateTime.MonthCalendar.Tooltip = resources.GetString("dtpMessageHeaderDateTime.MonthCalendar.Tooltip");
      this.dtpMessageHeaderDateTime.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("dtpMessageHeaderDateTime.MonthCalendar.WeeklyMarkedDays")));
      this.dtpMessageHeaderDateTime.Name = "dtpMessageHeaderDateTime";
      this.dtpMessageHeaderDateTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.dtpMessageHeaderDateTime.Value = new System.DateTime(2009, 10, 13, 11, 46, 7, 0);
      this.dtpMessageHeaderDateTime.ButtonCustom2Click += new System.EventHandler(this.btnMessageHeaderDateApply_Click);
      // panelEx2
      this.panelEx2.AccessibleDescription = null;
      this.panelEx2.AccessibleName = null;
      resources.ApplyResources(this.panelEx2, "panelEx2");
      this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.panelEx2.Controls.Add(this.LBL_EDITOR_RFC2616_SECTION9_8);
      this.panelEx2.Controls.Add(this.lblMessageHeaderDescription);
      this.panelEx2.Font = null;
      this.panelEx2.Name = "panelEx2";
      this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Info;
      this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Info;
      this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx2.Style.GradientAngle = 90;
      // MetaTagPickerForm
      this.AcceptButton = this.btnApply;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackColor = System.Drawing.SystemColors.Window;
      this.BackgroundImage = null;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.panelEx2);
      this.Controls.Add(this.dtpMessageHeaderDateTime);
      this.Controls.Add(this.labelX7);
      this.Controls.Add(this.labelX6);
      this.Controls.Add(this.labelX5);
      this.Controls.Add(this.labelX4);
      this.Controls.Add(this.tbMessageHeaderValue);
      this.Controls.Add(this.cmbMessageHeaderCommand);
      this.Controls.Add(this.reflectionImage1);
      this.Controls.Add(this.labelX1);
      this.Controls.Add(this.labelX2);
      this.Controls.Add(this.panelEx1);
      this.DoubleBuffered = true;
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MessageHeaderEditorForm";
      this.ShowInTaskbar = false;
      this.panelEx1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dtpMessageHeaderDateTime)).EndInit();
      this.panelEx2.ResumeLayout(false);
      this.panelEx2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      } catch (Exception ex) {

        ErrorReporter.ReportDisposeError(ex, this, resources);

        throw;

      }

    }

    #endregion
  }
}
