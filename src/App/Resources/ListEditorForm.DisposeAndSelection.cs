using DevComponents.DotNetBar;
namespace App.Resources
{
	public partial class ListEditorForm : OfficeForm
	{
		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			catch (System.Exception ex)
			{
				ErrorReporter.ReportDisposeError(ex, this, disposing);
				throw;
			}
		}

		private void OnItemSelected(object sender, System.EventArgs e)
		{
			// Declared outside the try so the catch can pass it to the error report; it stays null if the
			// failure comes first.
			System.Windows.Forms.ListBox lbBox = null;
			try
			{
				lbBox = sender as System.Windows.Forms.ListBox;
				if (lbBox.SelectedItem != null)
				{
					// Runs the button's Click handlers, so picking from the list confirms exactly
					// like pressing the button.
					moveDownClassButton.PerformClick();
				}
			}
			catch (System.Exception ex) { ErrorReporter.Report(ex, this, sender, e, lbBox); throw; }
		}
	}
}
