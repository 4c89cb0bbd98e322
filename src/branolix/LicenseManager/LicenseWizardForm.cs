using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace branolix.LicenseManager
{
	/// <summary>
	/// Asks for a licence key and sends it to the licence server, showing its answer.
	/// </summary>
	internal class LicenseWizardForm : Form
	{
		private readonly LicenseManager license;
		private readonly TextBox keyBox = new TextBox();
		private readonly Label answerLabel = new Label();

		public LicenseWizardForm(LicenseManager license, string key)
		{
			this.license = license;
			Text = license.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(460, 200);

			PictureBox picture = new PictureBox { Image = license.ProductImage, Bounds = new Rectangle(10, 10, 120, 180), SizeMode = PictureBoxSizeMode.Zoom };
			Label keyLabel = new Label { Text = "Licence key:", Bounds = new Rectangle(140, 14, 300, 20) };
			keyBox.Bounds = new Rectangle(140, 36, 310, 22);
			keyBox.Text = key;
			answerLabel.Bounds = new Rectangle(140, 66, 310, 60);
			LinkLabel buyLink = new LinkLabel { Text = "Buy a licence", Bounds = new Rectangle(140, 130, 200, 20), Visible = !string.IsNullOrEmpty(license.PurchasingUrl) };
			buyLink.LinkClicked += delegate { Process.Start(license.PurchasingUrl); };
			Button activateButton = new Button { Text = "Activate", Bounds = new Rectangle(270, 162, 85, 26) };
			activateButton.Click += OnActivateClick;
			Button closeButton = new Button { Text = "Close", Bounds = new Rectangle(365, 162, 85, 26), DialogResult = DialogResult.Cancel };
			AcceptButton = activateButton;
			CancelButton = closeButton;
			Controls.AddRange(new Control[] { picture, keyLabel, keyBox, answerLabel, buyLink, activateButton, closeButton });
		}

		private void OnActivateClick(object sender, EventArgs e)
		{
			string message;
			Cursor = Cursors.WaitCursor;
			license.Activate(keyBox.Text.Trim(), out message);
			answerLabel.Text = message;
			Cursor = Cursors.Default;
		}
	}
}
