using System;
using System.Drawing;
using System.Windows.Forms;
using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// Picks a remote file or folder for FtpClient.SelectFileDialog and SelectFolderDialog: the
	/// folders and files of one remote folder; a double click opens a folder ("..": the parent).
	/// </summary>
	internal class RemoteFileDialog : Form
	{
		private readonly FtpClient client;
		private readonly bool pickFolder;
		private readonly bool mustExist;
		private readonly bool confirmOverwrite;
		private string folder;

		private readonly Label pathLabel = new Label();
		private readonly ListView itemList = new ListView();
		private readonly TextBox nameBox = new TextBox();

		/// <summary>Picks a file.</summary>
		public RemoteFileDialog(FtpClient client, string remoteFolder, string fileName, bool mustExist, bool confirmOverwrite)
			: this(client, false, remoteFolder)
		{
			this.mustExist = mustExist;
			this.confirmOverwrite = confirmOverwrite;
			nameBox.Text = fileName;
			Text = Localization.SelectFileCaption;
		}

		/// <summary>Picks a folder.</summary>
		public RemoteFileDialog(FtpClient client, bool allowNewFolder)
			: this(client, true, null)
		{
			Text = Localization.SelectFolderCaption;
			if (allowNewFolder)
			{
				Button newFolder = AddButton(Localization.NewFolderCaption, 10, delegate { CreateFolder(); });
				newFolder.Width = 100;
				nameBox.Text = Localization.NewFolderName;
				nameBox.Visible = true;
			}
		}

		private RemoteFileDialog(FtpClient client, bool pickFolder, string remoteFolder)
		{
			this.client = client;
			this.pickFolder = pickFolder;
			folder = string.IsNullOrEmpty(remoteFolder) ? client.WodFtpDLX.RemotePath : remoteFolder;

			ClientSize = new Size(460, 380);
			MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			pathLabel.SetBounds(10, 8, 440, 20);
			itemList.SetBounds(10, 30, 440, 270);
			itemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			itemList.View = View.List;
			itemList.MultiSelect = false;
			itemList.ItemActivate += delegate { OpenItem(); };
			itemList.SelectedIndexChanged += delegate { PickName(); };
			nameBox.SetBounds(10, 310, 440, 20);
			nameBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			nameBox.Visible = !pickFolder;
			Controls.Add(pathLabel);
			Controls.Add(itemList);
			Controls.Add(nameBox);
			AcceptButton = AddButton("OK", 280, delegate { Accept(); });
			Button cancelButton = AddButton("Cancel", 370, null);
			cancelButton.DialogResult = DialogResult.Cancel;
			CancelButton = cancelButton;
			Load += delegate { ListFolder(folder); };
		}

		/// <summary>The chosen file's full path, or the chosen folder's path with its closing '/'.</summary>
		public string SelectedPath { get; private set; }

		private Button AddButton(string text, int x, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, 345, 80, 25);
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			if (click != null)
				button.Click += click;
			Controls.Add(button);
			return button;
		}

		private void ListFolder(string path)
		{
			try
			{
				client.WodFtpDLX.ListDir(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			folder = path.EndsWith("/") ? path : path + "/";
			pathLabel.Text = folder;
			itemList.BeginUpdate();
			itemList.Items.Clear();
			if (folder != "/")
				itemList.Items.Add("..");
			foreach (DirItemTypes type in new DirItemTypes[] { DirItemTypes.Directory, DirItemTypes.File })
			{
				foreach (DirItem item in client.WodFtpDLX.DirItems)
				{
					if (item.Type == type && (type == DirItemTypes.Directory || !pickFolder))
						itemList.Items.Add(new ListViewItem(type == DirItemTypes.Directory ? "[" + item.Name + "]" : item.Name) { Tag = item });
				}
			}
			itemList.EndUpdate();
		}

		private DirItem SelectedItem
		{
			get { return itemList.SelectedItems.Count == 1 ? itemList.SelectedItems[0].Tag as DirItem : null; }
		}

		private void OpenItem()
		{
			if (itemList.SelectedItems.Count != 1)
				return;
			DirItem item = SelectedItem;
			if (item == null)
			{
				string parent = folder.TrimEnd('/');
				ListFolder(parent.Substring(0, parent.LastIndexOf('/') + 1));
			}
			else if (item.Type == DirItemTypes.Directory)
				ListFolder(folder + item.Name);
			else
				Accept();
		}

		private void PickName()
		{
			DirItem item = SelectedItem;
			if (item != null && item.Type == DirItemTypes.File)
				nameBox.Text = item.Name;
		}

		private bool Exists(string name)
		{
			foreach (ListViewItem entry in itemList.Items)
			{
				DirItem item = entry.Tag as DirItem;
				if (item != null && item.Type == DirItemTypes.File && item.Name == name)
					return true;
			}
			return false;
		}

		/// <summary>Creates a folder of the name in the text box and opens it.</summary>
		private void CreateFolder()
		{
			string name = nameBox.Text;
			if (name.Trim() == string.Empty)
				return;
			try
			{
				client.WodFtpDLX.MakeDir(folder + name.Trim());
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ListFolder(folder + name.Trim());
		}

		private void Accept()
		{
			if (pickFolder)
			{
				SelectedPath = folder;
			}
			else
			{
				string name = nameBox.Text.Trim();
				if (name == string.Empty || (mustExist && !Exists(name)))
					return;
				if (confirmOverwrite && Exists(name) && MessageBox.Show(this, string.Format(Localization.FileExists, name), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				SelectedPath = folder + name;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
