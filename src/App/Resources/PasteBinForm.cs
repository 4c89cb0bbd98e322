/*
 * Shows a modal dialog that uploads a title and text to Pastebin through PastebinApi and then
 * shows the link it gets back. ShowPasteDialog fills in the fields and blocks until the dialog
 * closes. On Load the format and expiration combos get their defaults and any saved account is put
 * back into the fields. The export button checks the input, logs in for a user key if an account
 * is used, creates the paste and then turns into a close button. FormClosing writes the account
 * fields into Settings.Default. The save box, which the user and password fields tick on their
 * own, decides both whether a login happens and whether the account is kept.
 */
namespace App.Resources
{
	public class PasteBinForm : DevComponents.DotNetBar.OfficeForm
	{
		#region Windows Form Designer generated code

		public PasteBinForm()
		{
			InitializeComponent();
			// Called after InitializeComponent so the font applies to controls that already exist.
			branolix.Common.Gui.FormFont.SetGuiFont(this);
		}

		/// <summary>
		/// Returns nothing, so the created link can only be copied or opened from inside the
		/// dialog. FormClosing has already written the account settings by the time Dispose runs.
		/// </summary>
		public static void ShowPasteDialog(System.Windows.Forms.IWin32Window owner, string title, string text)
		{
			PasteBinForm frm = new PasteBinForm();
			frm.txtTitle.Text = title;
			frm.txtPaste.Text = text;
			// Load runs inside this call, so the defaults and the saved account replace nothing
			// the caller set, since the caller sets only the title and the paste text.
			frm.ShowDialog(owner);
			// A form shown with ShowDialog is not disposed on close, so it is disposed here.
			frm.Dispose();
		}

		private void lnkAPIKey_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The address comes from the string table and is opened with the system's web page
			// handler.
			branolix.Common.Helper.OpenWebPage(StringTable.ReadString(79568));
		}

		private void frmExportPasteBIN_Load(object sender, System.EventArgs e)
		{
			// The index is a position in the item list, so inserting or reordering format items
			// changes which format is the default.
			this.cmbFormat.SelectedIndex = 14;
			// Index 0 is the first expiration item, which GetPasteExpiration maps to the
			// lowest-valued PasteExpiration member.
			this.cmbExpiration.SelectedIndex = 0;
			// Setting the user text below also fires the TextChanged handler, which ticks the box
			// again, so ticking it first changes nothing.
			if (branolix.Webarchitect.Properties.Settings.Default.UsePasteBinAccount)
			{
				this.chkSavePasteBINSettings.Checked = true;
				this.txtPasteBINUser.Text = branolix.Webarchitect.Properties.Settings.Default.PasteBinUser;
				// The password is stored encrypted for the current user on closing. One stored
				// before under the two key strings still reads, and is stored anew on closing.
				try
				{
					// This reverses what FormClosing stores: Base64 decode, unprotect with no
					// extra entropy for the current Windows user, then UTF-8 decode.
					this.txtPasteBINPassword.Text = System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(System.Convert.FromBase64String(branolix.Webarchitect.Properties.Settings.Default.PasteBinPassword), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
				}
				catch (System.Security.Cryptography.CryptographicException)
				{
					this.txtPasteBINPassword.Text = branolix.Common.Helper.Decrypt(branolix.Webarchitect.Properties.Settings.Default.PasteBinPassword, StringTable.ReadString(79607), StringTable.ReadString(79624));
				}
			}
		}

		/// <summary>
		/// For example, the Load default of 14 selects the 15th member of PasteFormat when the
		/// members are ordered by value.
		/// </summary>
		private PastebinApi.PasteFormat GetPasteFormat(int index)
		{
			System.Array values = System.Enum.GetValues(typeof(PastebinApi.PasteFormat));
			// Enum.GetValues returns members sorted by underlying value, so the combo index maps
			// to an enum member by position. The combo items must stay in the same order as the
			// enum, and an index of -1 or past the end throws.
			return (PastebinApi.PasteFormat)values.GetValue(index);
		}

		/// <summary>
		/// Uses the same positional mapping as GetPasteFormat, so the five expiration items must
		/// follow the PasteExpiration order.
		/// </summary>
		private PastebinApi.PasteExpiration GetPasteExpiration(int index)
		{
			System.Array values = System.Enum.GetValues(typeof(PastebinApi.PasteExpiration));
			return (PastebinApi.PasteExpiration)values.GetValue(index);
		}

		/// <summary>
		/// The checks run from cheapest to costliest: close state first, then empty text, then
		/// credentials, and only then the network calls.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// After a successful upload this button's caption becomes the close caption, and a
			// second click closes the dialog instead of uploading again.
			if (this.txtPasteCreated.Visible)
			{
				this.Close();
				return;
			}

			// Only an exactly empty text is rejected. Text made only of spaces or line breaks is
			// still uploaded.
			if (this.txtPaste.Text == string.Empty)
			{
				branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strCannotCreatePaste, ImageResources.strCannotCreatePasteDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
				return;
			}

			if (this.chkSavePasteBINSettings.Checked)
			{
				// With the box ticked, both user name and password are required before any request
				// is sent.
				if (this.txtPasteBINUser.Text == string.Empty || this.txtPasteBINPassword.Text == string.Empty)
				{
					branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strUserNamePasswordRequired, ImageResources.strUserNamePasswordRequiredDescription, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Warning);
					return;
				}
			}

			try
			{
				// Left empty when the box is unticked, and that empty key is passed through to
				// CreatePasteWithUserKey unchanged.
				string userKey = string.Empty;
				if (this.chkSavePasteBINSettings.Checked)
				{
					// Logs in first to get a user key. Without an account the key stays empty and
					// the paste is created without a user.
					userKey = PastebinApi.PostRequest(this.txtPasteBINUser.Text, this.txtPasteBINPassword.Text);
					// The response is lowercased before the check, so the marker must be lowercase
					// to match. When it matches, the response text itself is shown as the error.
					if (userKey.ToLower().Contains(StringTable.ReadString(79641)))
					{
						branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, userKey, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
						return;
					}
				}

				// Both requests run in this click handler on the UI thread, so the dialog does not
				// respond until they return or throw.
				string result = PastebinApi.CreatePasteWithUserKey(this.txtTitle.Text, this.txtPaste.Text, GetPasteFormat(this.cmbFormat.SelectedIndex), GetPasteExpiration(this.cmbExpiration.SelectedIndex), this.chkRaw.Checked, userKey);
				// Success is recognised only by this prefix. Any other reply is treated as an
				// error text and shown to the user.
				if (result.StartsWith(StringTable.ReadString(69520)))
				{
					// The returned text is used as the link itself. The copy and open buttons of
					// this box both act on it.
					this.txtPasteCreated.Text = result;
					this.txtPasteCreated.Visible = true;
					this.LabelX10.Visible = true;
					this.picOK.Visible = true;
					// The visibility of txtPasteCreated, set above, is the flag that the first
					// check in this method reads on the next click.
					this.btnExport.Text = ImageResources.strBtnCloseCaption;
				}
				else
				{
					branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, result, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
				}
			}
			catch (System.Exception ex)
			{
				// Any failure is reported and the dialog stays open, so the user can retry.
				branolix.Common.Gui.TaskDialog.MessageBox(this, System.Windows.Forms.Application.ProductName, ImageResources.strAnErrorOccuredCaption, ex.Message, branolix.Common.Gui.eTaskDialogButtons.OK, branolix.Common.Gui.eSysIcons.Error);
			}
		}

		private void txtPasteCreated_ButtonCustomClick(object sender, System.EventArgs e)
		{
			// The copy button can only be used once the box has been made visible after a
			// successful upload.
			System.Windows.Forms.Clipboard.SetText(this.txtPasteCreated.Text);
		}

		private void txtPasteCreated_ButtonCustom2Click(object sender, System.EventArgs e)
		{
			// Opens the created link with the same helper used for the API key page.
			branolix.Common.Helper.OpenWebPage(this.txtPasteCreated.Text);
		}

		/// <summary>
		/// Runs on every close, including Cancel. An unticked box wipes the stored account, and a
		/// ticked one overwrites it with the current fields.
		/// </summary>
		private void frmExportPasteBIN_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Clearing the two fields below fires their TextChanged handlers with empty text,
			// which do not tick the box, so it stays unticked.
			if (!this.chkSavePasteBINSettings.Checked)
			{
				branolix.Webarchitect.Properties.Settings.Default.UsePasteBinAccount = false;
				this.txtPasteBINUser.Text = string.Empty;
				this.txtPasteBINPassword.Text = string.Empty;
				branolix.Webarchitect.Properties.Settings.Default.PasteBinUser = string.Empty;
				branolix.Webarchitect.Properties.Settings.Default.PasteBinPassword = string.Empty;
				return;
			}

			branolix.Webarchitect.Properties.Settings.Default.UsePasteBinAccount = true;
			branolix.Webarchitect.Properties.Settings.Default.PasteBinUser = this.txtPasteBINUser.Text;
			// Uses the CurrentUser scope, so another Windows user cannot unprotect the stored
			// value. Load falls back to the older decryption only when a CryptographicException is
			// thrown.
			branolix.Webarchitect.Properties.Settings.Default.PasteBinPassword = System.Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(this.txtPasteBINPassword.Text), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// Typing a user name ticks the save box. Clearing the field never unticks it.
		/// </summary>
		private void txtPasteBINUser_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtPasteBINUser.Text != string.Empty)
			{
				this.chkSavePasteBINSettings.Checked = true;
			}
		}

		/// <summary>
		/// Same rule as the user field: any password text ticks the save box.
		/// </summary>
		private void txtPasteBINPassword_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtPasteBINPassword.Text != string.Empty)
			{
				this.chkSavePasteBINSettings.Checked = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the null check is what keeps this
			// from throwing.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteBinForm));
			this.ReflectionImage2 = new DevComponents.DotNetBar.Controls.ReflectionImage();
			this.LabelX4 = new DevComponents.DotNetBar.LabelX();
			this.LabelX5 = new DevComponents.DotNetBar.LabelX();
			this.PanelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.lnkAPIKey = new System.Windows.Forms.LinkLabel();
			this.btnExport = new DevComponents.DotNetBar.ButtonX();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.txtTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.LabelX1 = new DevComponents.DotNetBar.LabelX();
			this.LabelX2 = new DevComponents.DotNetBar.LabelX();
			this.chkPrivate = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkRaw = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.ComboItem50 = new DevComponents.Editors.ComboItem();
			this.ComboItem51 = new DevComponents.Editors.ComboItem();
			this.ComboItem52 = new DevComponents.Editors.ComboItem();
			this.ComboItem71 = new DevComponents.Editors.ComboItem();
			this.ComboItem53 = new DevComponents.Editors.ComboItem();
			this.ComboItem54 = new DevComponents.Editors.ComboItem();
			this.ComboItem55 = new DevComponents.Editors.ComboItem();
			this.ComboItem56 = new DevComponents.Editors.ComboItem();
			this.ComboItem57 = new DevComponents.Editors.ComboItem();
			this.ComboItem58 = new DevComponents.Editors.ComboItem();
			this.ComboItem59 = new DevComponents.Editors.ComboItem();
			this.ComboItem60 = new DevComponents.Editors.ComboItem();
			this.ComboItem61 = new DevComponents.Editors.ComboItem();
			this.ComboItem62 = new DevComponents.Editors.ComboItem();
			this.ComboItem63 = new DevComponents.Editors.ComboItem();
			this.ComboItem64 = new DevComponents.Editors.ComboItem();
			this.ComboItem72 = new DevComponents.Editors.ComboItem();
			this.ComboItem73 = new DevComponents.Editors.ComboItem();
			this.LabelX3 = new DevComponents.DotNetBar.LabelX();
			this.LabelX6 = new DevComponents.DotNetBar.LabelX();
			this.cmbExpiration = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.ComboItem65 = new DevComponents.Editors.ComboItem();
			this.ComboItem66 = new DevComponents.Editors.ComboItem();
			this.ComboItem67 = new DevComponents.Editors.ComboItem();
			this.ComboItem68 = new DevComponents.Editors.ComboItem();
			this.ComboItem69 = new DevComponents.Editors.ComboItem();
			this.LabelX7 = new DevComponents.DotNetBar.LabelX();
			this.txtPaste = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chkSavePasteBINSettings = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.LabelX8 = new DevComponents.DotNetBar.LabelX();
			this.LabelX9 = new DevComponents.DotNetBar.LabelX();
			this.txtPasteBINPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtPasteBINUser = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtPasteCreated = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.LabelX10 = new DevComponents.DotNetBar.LabelX();
			this.picOK = new System.Windows.Forms.PictureBox();
			this.PanelEx2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
			this.SuspendLayout();
			// 
			// ReflectionImage2
			// 
			this.ReflectionImage2.BackgroundStyle.Class = "";
			this.ReflectionImage2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ReflectionImage2.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.ReflectionImage2.Image = ImageResources.pastebinlogo;
			resources.ApplyResources(this.ReflectionImage2, "ReflectionImage2");
			this.ReflectionImage2.Name = "ReflectionImage2";
			// 
			// LabelX4
			// 
			this.LabelX4.BackgroundStyle.Class = "";
			this.LabelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.LabelX4, "LabelX4");
			this.LabelX4.Name = "LabelX4";
			this.LabelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.LabelX4.TextLineAlignment = System.Drawing.StringAlignment.Near;
			this.LabelX4.WordWrap = true;
			// 
			// LabelX5
			// 
			resources.ApplyResources(this.LabelX5, "LabelX5");
			this.LabelX5.BackgroundStyle.Class = "";
			this.LabelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LabelX5.Name = "LabelX5";
			this.LabelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// PanelEx2
			// 
			this.PanelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.PanelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.PanelEx2.Controls.Add(this.lnkAPIKey);
			this.PanelEx2.Controls.Add(this.btnExport);
			this.PanelEx2.Controls.Add(this.btnClose);
			resources.ApplyResources(this.PanelEx2, "PanelEx2");
			this.PanelEx2.Name = "PanelEx2";
			this.PanelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.PanelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.PanelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.PanelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.PanelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.PanelEx2.Style.GradientAngle = 90;
			// 
			// lnkAPIKey
			// 
			resources.ApplyResources(this.lnkAPIKey, "lnkAPIKey");
			this.lnkAPIKey.Name = "lnkAPIKey";
			this.lnkAPIKey.TabStop = true;
			this.lnkAPIKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAPIKey_LinkClicked);
			// 
			// btnExport
			// 
			this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.Name = "btnExport";
			this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// txtTitle
			// 
			this.txtTitle.Border.Class = "TextBoxBorder";
			this.txtTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.txtTitle, "txtTitle");
			this.txtTitle.Name = "txtTitle";
			// 
			// LabelX1
			// 
			resources.ApplyResources(this.LabelX1, "LabelX1");
			this.LabelX1.BackgroundStyle.Class = "";
			this.LabelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX1.Name = "LabelX1";
			// 
			// LabelX2
			// 
			resources.ApplyResources(this.LabelX2, "LabelX2");
			this.LabelX2.BackgroundStyle.Class = "";
			this.LabelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX2.Name = "LabelX2";
			// 
			// chkPrivate
			// 
			resources.ApplyResources(this.chkPrivate, "chkPrivate");
			this.chkPrivate.BackgroundStyle.Class = "";
			this.chkPrivate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkPrivate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkPrivate.Checked = true;
			this.chkPrivate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrivate.CheckValue = "Y";
			this.chkPrivate.Name = "chkPrivate";
			this.chkPrivate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// chkRaw
			// 
			resources.ApplyResources(this.chkRaw, "chkRaw");
			this.chkRaw.BackgroundStyle.Class = "";
			this.chkRaw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkRaw.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkRaw.Name = "chkRaw";
			this.chkRaw.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// cmbFormat
			// 
			this.cmbFormat.DisplayMember = "Text";
			this.cmbFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormat.FormattingEnabled = true;
			resources.ApplyResources(this.cmbFormat, "cmbFormat");
			this.cmbFormat.Items.AddRange(new object[] {
			this.ComboItem50,
			this.ComboItem51,
			this.ComboItem52,
			this.ComboItem71,
			this.ComboItem53,
			this.ComboItem54,
			this.ComboItem55,
			this.ComboItem56,
			this.ComboItem57,
			this.ComboItem58,
			this.ComboItem59,
			this.ComboItem60,
			this.ComboItem61,
			this.ComboItem62,
			this.ComboItem63,
			this.ComboItem64,
			this.ComboItem72,
			this.ComboItem73});
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// ComboItem50
			// 
			resources.ApplyResources(this.ComboItem50, "ComboItem50");
			// 
			// ComboItem51
			// 
			resources.ApplyResources(this.ComboItem51, "ComboItem51");
			// 
			// ComboItem52
			// 
			resources.ApplyResources(this.ComboItem52, "ComboItem52");
			// 
			// ComboItem71
			// 
			resources.ApplyResources(this.ComboItem71, "ComboItem71");
			// 
			// ComboItem53
			// 
			resources.ApplyResources(this.ComboItem53, "ComboItem53");
			// 
			// ComboItem54
			// 
			resources.ApplyResources(this.ComboItem54, "ComboItem54");
			// 
			// ComboItem55
			// 
			resources.ApplyResources(this.ComboItem55, "ComboItem55");
			// 
			// ComboItem56
			// 
			resources.ApplyResources(this.ComboItem56, "ComboItem56");
			// 
			// ComboItem57
			// 
			resources.ApplyResources(this.ComboItem57, "ComboItem57");
			// 
			// ComboItem58
			// 
			resources.ApplyResources(this.ComboItem58, "ComboItem58");
			// 
			// ComboItem59
			// 
			resources.ApplyResources(this.ComboItem59, "ComboItem59");
			// 
			// ComboItem60
			// 
			resources.ApplyResources(this.ComboItem60, "ComboItem60");
			// 
			// ComboItem61
			// 
			resources.ApplyResources(this.ComboItem61, "ComboItem61");
			// 
			// ComboItem62
			// 
			resources.ApplyResources(this.ComboItem62, "ComboItem62");
			// 
			// ComboItem63
			// 
			resources.ApplyResources(this.ComboItem63, "ComboItem63");
			// 
			// ComboItem64
			// 
			resources.ApplyResources(this.ComboItem64, StringTable.ReadString(80045));
			// 
			// ComboItem72
			// 
			resources.ApplyResources(this.ComboItem72, StringTable.ReadString(80074));
			// 
			// ComboItem73
			// 
			resources.ApplyResources(this.ComboItem73, StringTable.ReadString(80093));
			// 
			// LabelX3
			// 
			resources.ApplyResources(this.LabelX3, "LabelX3");
			this.LabelX3.BackgroundStyle.Class = "";
			this.LabelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX3.Name = "LabelX3";
			// 
			// LabelX6
			// 
			resources.ApplyResources(this.LabelX6, "LabelX6");
			this.LabelX6.BackgroundStyle.Class = "";
			this.LabelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX6.Name = "LabelX6";
			// 
			// cmbExpiration
			// 
			this.cmbExpiration.DisplayMember = "Text";
			this.cmbExpiration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbExpiration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExpiration.FormattingEnabled = true;
			resources.ApplyResources(this.cmbExpiration, "cmbExpiration");
			this.cmbExpiration.Items.AddRange(new object[] {
			this.ComboItem65,
			this.ComboItem66,
			this.ComboItem67,
			this.ComboItem68,
			this.ComboItem69});
			this.cmbExpiration.Name = "cmbExpiration";
			this.cmbExpiration.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// ComboItem65
			// 
			resources.ApplyResources(this.ComboItem65, "ComboItem65");
			// 
			// ComboItem66
			// 
			resources.ApplyResources(this.ComboItem66, "ComboItem66");
			// 
			// ComboItem67
			// 
			resources.ApplyResources(this.ComboItem67, "ComboItem67");
			// 
			// ComboItem68
			// 
			resources.ApplyResources(this.ComboItem68, "ComboItem68");
			// 
			// ComboItem69
			// 
			resources.ApplyResources(this.ComboItem69, "ComboItem69");
			// 
			// LabelX7
			// 
			resources.ApplyResources(this.LabelX7, "LabelX7");
			this.LabelX7.BackgroundStyle.Class = "";
			this.LabelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX7.Name = "LabelX7";
			// 
			// txtPaste
			// 
			this.txtPaste.Border.Class = "TextBoxBorder";
			this.txtPaste.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.txtPaste, "txtPaste");
			this.txtPaste.Name = "txtPaste";
			// 
			// chkSavePasteBINSettings
			// 
			resources.ApplyResources(this.chkSavePasteBINSettings, "chkSavePasteBINSettings");
			this.chkSavePasteBINSettings.BackgroundStyle.Class = "";
			this.chkSavePasteBINSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSavePasteBINSettings.Name = "chkSavePasteBINSettings";
			this.chkSavePasteBINSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			// 
			// LabelX8
			// 
			resources.ApplyResources(this.LabelX8, "LabelX8");
			this.LabelX8.BackgroundStyle.Class = "";
			this.LabelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX8.Name = "LabelX8";
			// 
			// LabelX9
			// 
			resources.ApplyResources(this.LabelX9, "LabelX9");
			this.LabelX9.BackgroundStyle.Class = "";
			this.LabelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX9.Name = "LabelX9";
			// 
			// txtPasteBINPassword
			// 
			this.txtPasteBINPassword.Border.Class = "TextBoxBorder";
			this.txtPasteBINPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.txtPasteBINPassword, "txtPasteBINPassword");
			this.txtPasteBINPassword.Name = "txtPasteBINPassword";
			this.txtPasteBINPassword.UseSystemPasswordChar = true;
			this.txtPasteBINPassword.TextChanged += new System.EventHandler(this.txtPasteBINPassword_TextChanged);
			// 
			// txtPasteBINUser
			// 
			this.txtPasteBINUser.Border.Class = "TextBoxBorder";
			this.txtPasteBINUser.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.txtPasteBINUser, "txtPasteBINUser");
			this.txtPasteBINUser.Name = "txtPasteBINUser";
			this.txtPasteBINUser.TextChanged += new System.EventHandler(this.txtPasteBINUser_TextChanged);
			// 
			// txtPasteCreated
			// 
			this.txtPasteCreated.BackColor = System.Drawing.SystemColors.Window;
			this.txtPasteCreated.Border.Class = "TextBoxBorder";
			this.txtPasteCreated.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtPasteCreated.ButtonCustom.Image = ImageResources.copy;
			this.txtPasteCreated.ButtonCustom.Visible = true;
			this.txtPasteCreated.ButtonCustom2.Image = ImageResources.earth_view1;
			this.txtPasteCreated.ButtonCustom2.Visible = true;
			resources.ApplyResources(this.txtPasteCreated, "txtPasteCreated");
			this.txtPasteCreated.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.txtPasteCreated.Name = "txtPasteCreated";
			this.txtPasteCreated.ReadOnly = true;
			this.txtPasteCreated.ButtonCustom2Click += new System.EventHandler(this.txtPasteCreated_ButtonCustom2Click);
			this.txtPasteCreated.ButtonCustomClick += new System.EventHandler(this.txtPasteCreated_ButtonCustomClick);
			// 
			// LabelX10
			// 
			resources.ApplyResources(this.LabelX10, "LabelX10");
			this.LabelX10.BackgroundStyle.Class = "";
			this.LabelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.LabelX10.Name = "LabelX10";
			// 
			// picOK
			// 
			this.picOK.Image = ImageResources.check2;
			resources.ApplyResources(this.picOK, "picOK");
			this.picOK.Name = "picOK";
			this.picOK.TabStop = false;
			// 
			// frmExportPasteBIN
			// 
			this.AcceptButton = this.btnExport;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.picOK);
			this.Controls.Add(this.LabelX10);
			this.Controls.Add(this.txtPasteCreated);
			this.Controls.Add(this.txtPasteBINPassword);
			this.Controls.Add(this.txtPasteBINUser);
			this.Controls.Add(this.chkSavePasteBINSettings);
			this.Controls.Add(this.LabelX8);
			this.Controls.Add(this.LabelX9);
			this.Controls.Add(this.txtPaste);
			this.Controls.Add(this.LabelX7);
			this.Controls.Add(this.cmbExpiration);
			this.Controls.Add(this.LabelX6);
			this.Controls.Add(this.LabelX3);
			this.Controls.Add(this.cmbFormat);
			this.Controls.Add(this.chkRaw);
			this.Controls.Add(this.chkPrivate);
			this.Controls.Add(this.LabelX2);
			this.Controls.Add(this.LabelX1);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.ReflectionImage2);
			this.Controls.Add(this.LabelX4);
			this.Controls.Add(this.LabelX5);
			this.Controls.Add(this.PanelEx2);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExportPasteBIN";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmExportPasteBIN_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExportPasteBIN_FormClosing);
			this.PanelEx2.ResumeLayout(false);
			this.PanelEx2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Member Variables

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.ReflectionImage ReflectionImage2;
		private DevComponents.DotNetBar.LabelX LabelX4;
		private DevComponents.DotNetBar.LabelX LabelX5;
		private DevComponents.DotNetBar.PanelEx PanelEx2;
		private DevComponents.DotNetBar.ButtonX btnClose;
		private DevComponents.DotNetBar.Controls.TextBoxX txtTitle;
		private DevComponents.DotNetBar.LabelX LabelX1;
		private DevComponents.DotNetBar.LabelX LabelX2;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkPrivate;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkRaw;
		/// <summary>
		/// Holds 18 items whose order in the list, not their names, decides which PasteFormat each
		/// index maps to.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFormat;
		private DevComponents.Editors.ComboItem ComboItem50;
		private DevComponents.Editors.ComboItem ComboItem51;
		private DevComponents.Editors.ComboItem ComboItem52;
		private DevComponents.Editors.ComboItem ComboItem71;
		private DevComponents.Editors.ComboItem ComboItem53;
		private DevComponents.Editors.ComboItem ComboItem54;
		private DevComponents.Editors.ComboItem ComboItem55;
		private DevComponents.Editors.ComboItem ComboItem56;
		private DevComponents.Editors.ComboItem ComboItem57;
		private DevComponents.Editors.ComboItem ComboItem58;
		private DevComponents.Editors.ComboItem ComboItem59;
		private DevComponents.Editors.ComboItem ComboItem60;
		private DevComponents.Editors.ComboItem ComboItem61;
		private DevComponents.Editors.ComboItem ComboItem62;
		private DevComponents.Editors.ComboItem ComboItem63;
		private DevComponents.Editors.ComboItem ComboItem64;
		private DevComponents.Editors.ComboItem ComboItem72;
		private DevComponents.Editors.ComboItem ComboItem73;
		private DevComponents.DotNetBar.LabelX LabelX3;
		private DevComponents.DotNetBar.LabelX LabelX6;
		/// <summary>
		/// Holds five items, which map by position to PasteExpiration members.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmbExpiration;
		private DevComponents.Editors.ComboItem ComboItem65;
		private DevComponents.Editors.ComboItem ComboItem66;
		private DevComponents.Editors.ComboItem ComboItem67;
		private DevComponents.Editors.ComboItem ComboItem68;
		private DevComponents.Editors.ComboItem ComboItem69;
		private DevComponents.DotNetBar.LabelX LabelX7;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPaste;
		/// <summary>
		/// This single box controls the credential check, the login request, and whether
		/// FormClosing keeps or wipes the stored account.
		/// </summary>
		private DevComponents.DotNetBar.Controls.CheckBoxX chkSavePasteBINSettings;
		private DevComponents.DotNetBar.LabelX LabelX8;
		private DevComponents.DotNetBar.LabelX LabelX9;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPasteBINPassword;
		private DevComponents.DotNetBar.Controls.TextBoxX txtPasteBINUser;
		private System.Windows.Forms.LinkLabel lnkAPIKey;
		/// <summary>
		/// Hidden until an upload succeeds, and its visibility doubles as the form's done state.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX txtPasteCreated;
		private DevComponents.DotNetBar.LabelX LabelX10;
		private System.Windows.Forms.PictureBox picOK;
        /// <summary>
        /// As AcceptButton it makes Enter start an upload. btnClose is the CancelButton with
        /// DialogResult.Cancel, so Esc closes the dialog and FormClosing still writes the settings.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnExport;

		#endregion

    }
}
