using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// The profile manager of FtpClient.ManageProfiles: a list of server profiles and the fields of
	/// the one highlighted. Changes are made on copies and given to the client on OK.
	/// </summary>
	internal class ProfilesForm : Form
	{
		private readonly FtpClient client;
		private readonly bool canSelect;
		private readonly List<FtpProfile> profiles = new List<FtpProfile>();
		private FtpProfile shown;

		private readonly ListBox profileList = new ListBox();
		private readonly TextBox nameBox = new TextBox();
		private readonly TextBox hostBox = new TextBox();
		private readonly NumericUpDown portBox = new NumericUpDown();
		private readonly TextBox userBox = new TextBox();
		private readonly TextBox passwordBox = new TextBox();
		private readonly ComboBox protocolBox = new ComboBox();
		private readonly TextBox folderBox = new TextBox();
		private readonly TextBox keyBox = new TextBox();
		private readonly Button keyButton = new Button();
		private readonly TableLayoutPanel fields = new TableLayoutPanel();

		public ProfilesForm(FtpClient client, bool canEdit, bool canSelect)
		{
			this.client = client;
			this.canSelect = canSelect;
			foreach (FtpProfile profile in client.Profiles)
				profiles.Add(profile.Clone());

			Text = Localization.ProfilesCaption;
			ClientSize = new Size(560, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			profileList.SetBounds(10, 10, 180, 270);
			profileList.SelectedIndexChanged += delegate { ShowProfile(); };
			Button newButton = AddButton("New", 10, 290, delegate { AddProfile(); });
			Button deleteButton = AddButton("Delete", 100, 290, delegate { DeleteProfile(); });
			newButton.Enabled = deleteButton.Enabled = canEdit;

			fields.SetBounds(200, 10, 350, 270);
			fields.ColumnCount = 2;
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			portBox.Maximum = 65535;
			passwordBox.UseSystemPasswordChar = true;
			protocolBox.DropDownStyle = ComboBoxStyle.DropDownList;
			protocolBox.Items.Add(Protocols.FTP);
			if (client.SecureFtp)
			{
				protocolBox.Items.Add(Protocols.FTPS);
				protocolBox.Items.Add(Protocols.FTPSImplicit);
				protocolBox.Items.Add(Protocols.SFTP);
			}
			keyButton.Text = "...";
			keyButton.Click += delegate { BrowseKey(); };
			AddField("Profile name", nameBox);
			AddField("Host", hostBox);
			AddField("Port (0 = usual)", portBox);
			AddField("User", userBox);
			AddField("Password", passwordBox);
			AddField("Protocol", protocolBox);
			AddField("Start folder", folderBox);
			if (client.PkiAuthentication)
			{
				AddField("Private key", keyBox);
				AddField(string.Empty, keyButton);
			}
			fields.Enabled = canEdit;
			Controls.Add(fields);
			Controls.Add(profileList);

			if (!string.IsNullOrEmpty(client.HostingAdText) && !string.IsNullOrEmpty(client.HostingAdLink))
			{
				LinkLabel adLink = new LinkLabel();
				adLink.Text = client.HostingAdText;
				adLink.SetBounds(10, 328, 330, 20);
				adLink.LinkClicked += delegate { Process.Start(client.HostingAdLink); };
				Controls.Add(adLink);
			}
			AcceptButton = AddButton("OK", 380, 325, delegate { Accept(); });
			Button cancelButton = AddButton("Cancel", 470, 325, null);
			cancelButton.DialogResult = DialogResult.Cancel;
			CancelButton = cancelButton;

			FillList();
			if (client.SelectedProfileIndex > -1 && client.SelectedProfileIndex < profiles.Count)
				profileList.SelectedIndex = client.SelectedProfileIndex;
			else if (profiles.Count > 0)
				profileList.SelectedIndex = 0;
			else
				ShowProfile();
		}

		private Button AddButton(string text, int x, int y, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, y, 80, 25);
			if (click != null)
				button.Click += click;
			Controls.Add(button);
			return button;
		}

		private void AddField(string label, Control box)
		{
			Label caption = new Label();
			caption.Text = label;
			caption.Anchor = AnchorStyles.Left;
			caption.AutoSize = true;
			box.Dock = DockStyle.Fill;
			fields.Controls.Add(caption);
			fields.Controls.Add(box);
		}

		private void FillList()
		{
			profileList.Items.Clear();
			foreach (FtpProfile profile in profiles)
				profileList.Items.Add(profile.ProfileName);
		}

		/// <summary>Keeps the fields' values in the profile they show.</summary>
		private void StoreFields()
		{
			if (shown == null)
				return;
			shown.ProfileName = nameBox.Text.Trim();
			shown.Host = hostBox.Text.Trim();
			shown.Port = (int)portBox.Value;
			shown.UserName = userBox.Text.Trim();
			shown.Password = passwordBox.Text;
			shown.Protocol = protocolBox.SelectedItem != null ? (Protocols)protocolBox.SelectedItem : Protocols.FTP;
			shown.StartFolder = folderBox.Text.Trim();
			shown.PrivateKeyFile = keyBox.Text.Trim();
		}

		private void ShowProfile()
		{
			StoreFields();
			int index = profileList.SelectedIndex;
			shown = null;
			FtpProfile profile = index > -1 ? profiles[index] : new FtpProfile();
			nameBox.Text = profile.ProfileName;
			hostBox.Text = profile.Host;
			portBox.Value = Math.Max(0, Math.Min(65535, profile.Port));
			userBox.Text = profile.UserName;
			passwordBox.Text = profile.Password;
			protocolBox.SelectedItem = profile.Protocol;
			if (protocolBox.SelectedIndex < 0)
				protocolBox.SelectedIndex = 0;
			folderBox.Text = profile.StartFolder;
			keyBox.Text = profile.PrivateKeyFile;
			fields.Visible = index > -1;
			if (index > -1)
				shown = profile;
			UpdateListText();
		}

		private void UpdateListText()
		{
			for (int i = 0; i < profiles.Count; i++)
			{
				if ((string)profileList.Items[i] != profiles[i].ProfileName)
					profileList.Items[i] = profiles[i].ProfileName;
			}
		}

		private void AddProfile()
		{
			StoreFields();
			FtpProfile profile = new FtpProfile();
			profile.ProfileName = Localization.NewProfileName;
			profiles.Add(profile);
			profileList.Items.Add(profile.ProfileName);
			profileList.SelectedIndex = profiles.Count - 1;
			nameBox.Focus();
		}

		private void DeleteProfile()
		{
			int index = profileList.SelectedIndex;
			if (index < 0)
				return;
			shown = null;
			profiles.RemoveAt(index);
			profileList.Items.RemoveAt(index);
			profileList.SelectedIndex = Math.Min(index, profiles.Count - 1);
			if (profiles.Count == 0)
				ShowProfile();
		}

		private void BrowseKey()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					keyBox.Text = dialog.FileName;
			}
		}

		private void Accept()
		{
			StoreFields();
			UpdateListText();
			int index = profileList.SelectedIndex;
			if (canSelect && index > -1 && !client.IsProfileComplete(profiles[index]))
			{
				MessageBox.Show(this, Localization.ProfileIncomplete, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			client.Profiles.Clear();
			client.Profiles.AddRange(profiles);
			if (canSelect)
				client.SelectedProfileIndex = index;
			else if (client.SelectedProfileIndex >= profiles.Count)
				client.SelectedProfileIndex = -1;
			DialogResult = DialogResult.OK;
		}
	}
}
