using System;
using System.Drawing;
using System.Windows.Forms;
using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// Shows a remote item's name, size, time and permissions; the permissions can be changed as
	/// read/write/execute boxes or as the octal number (NewPermissionOctal, e.g. "755").
	/// </summary>
	public class FilePropertiesForm : Form
	{
		private static readonly string[] Who = { "Owner", "Group", "Others" };
		private static readonly string[] What = { "Read", "Write", "Execute" };

		private readonly Label infoLabel = new Label();
		private readonly CheckBox[] boxes = new CheckBox[9];
		private readonly TextBox octalBox = new TextBox();
		private DirItem item;
		private bool updating;

		public FilePropertiesForm()
		{
			Text = Localization.PropertiesCaption;
			ClientSize = new Size(330, 250);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			infoLabel.SetBounds(10, 10, 310, 60);
			Controls.Add(infoLabel);
			for (int i = 0; i < 9; i++)
			{
				if (i % 3 == 0)
				{
					Label who = new Label();
					who.Text = Who[i / 3];
					who.SetBounds(10, 80 + (i / 3) * 28, 70, 20);
					Controls.Add(who);
				}
				boxes[i] = new CheckBox();
				boxes[i].Text = What[i % 3];
				boxes[i].SetBounds(85 + (i % 3) * 80, 78 + (i / 3) * 28, 78, 22);
				boxes[i].CheckedChanged += delegate { BoxesChanged(); };
				Controls.Add(boxes[i]);
			}
			Label octalLabel = new Label();
			octalLabel.Text = "Octal";
			octalLabel.SetBounds(10, 170, 70, 20);
			octalBox.SetBounds(85, 168, 60, 20);
			octalBox.MaxLength = 3;
			octalBox.TextChanged += delegate { OctalChanged(); };
			Controls.Add(octalLabel);
			Controls.Add(octalBox);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.SetBounds(150, 215, 80, 25);
			okButton.DialogResult = DialogResult.OK;
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.SetBounds(240, 215, 80, 25);
			cancelButton.DialogResult = DialogResult.Cancel;
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			NewPermissionOctal = "000";
			FormClosing += delegate (object sender, FormClosingEventArgs e) { e.Cancel = DialogResult == DialogResult.OK && !IsOctal(octalBox.Text); };
		}

		/// <summary>The item shown; its permissions fill the boxes.</summary>
		public DirItem FtpDirItem
		{
			get { return item; }
			set
			{
				item = value;
				if (item == null)
					return;
				infoLabel.Text = item.Name + Environment.NewLine + (item.Type == DirItemTypes.File ? item.Size + " bytes" + Environment.NewLine : string.Empty) + item.ModificationTime;
				NewPermissionOctal = IsOctal(item.Permissions) ? item.Permissions : "000";
			}
		}

		/// <summary>The permissions as three octal digits.</summary>
		public string NewPermissionOctal
		{
			get { return octalBox.Text; }
			set { octalBox.Text = value; }
		}

		private static bool IsOctal(string text)
		{
			if (string.IsNullOrEmpty(text) || text.Length != 3)
				return false;
			foreach (char c in text)
			{
				if (c < '0' || c > '7')
					return false;
			}
			return true;
		}

		private void OctalChanged()
		{
			if (updating || !IsOctal(octalBox.Text))
				return;
			updating = true;
			for (int i = 0; i < 9; i++)
				boxes[i].Checked = ((octalBox.Text[i / 3] - '0') & (4 >> (i % 3))) != 0;
			updating = false;
		}

		private void BoxesChanged()
		{
			if (updating)
				return;
			updating = true;
			char[] digits = new char[3];
			for (int who = 0; who < 3; who++)
			{
				int value = 0;
				for (int what = 0; what < 3; what++)
				{
					if (boxes[who * 3 + what].Checked)
						value |= 4 >> what;
				}
				digits[who] = (char)('0' + value);
			}
			octalBox.Text = new string(digits);
			updating = false;
		}
	}
}
