/*
 * Dialog that previews a date formatted with a chosen format string and culture. Changing the
 * date, the culture text or the format text calls ConvertDate, which writes the formatted result
 * into labelXDate. Pressing OK runs the conversion again and copies that label into the static
 * LastResult. ShowFormatDialog creates, shows and disposes one instance, and reports whether it
 * closed with OK.
 */
using System;
using System.Windows.Forms;
using branolix.Common.Gui;

namespace App.Resources
{
	public partial class DateFormatDialog:DevComponents.DotNetBar.OfficeForm
	{
		public DateFormatDialog()
		{
			InitializeComponent();
			
			FormFont.SetGuiFont(this);

			// The culture box is set from the UI culture only when that culture is specific;
			// otherwise it keeps its designer text.
			if(System.Globalization.CultureInfo.CurrentUICulture.IsNeutralCulture == false)
			{
				comboBoxExCulture.Text = System.Globalization.CultureInfo.CurrentUICulture.Name;
			}
			
			// The format choices come from CurrentCulture's patterns, not from the culture box.
			// Selecting index 0 sets the format text, which lets the preview fill before the
			// dialog shows.
			comboBoxExFormat.Items.Add(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.RFC1123Pattern);
			comboBoxExFormat.Items.Add(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.UniversalSortableDateTimePattern);
			comboBoxExFormat.Items.Add(ImageResources.strUnixTimestamp);
			comboBoxExFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Static, so it is shared by every instance. It stays empty until the first OK and keeps
		/// its value when a later dialog is cancelled.
		/// </summary>
		public static string LastResult = string.Empty;
		
		/// <summary>
		/// Shows the dialog
		/// </summary>
		/// <returns></returns>
		public static bool ShowFormatDialog()
		{
			// Starts as null so that a constructor failure still reaches the error reporter and
			// the null check in finally; the exception is rethrown after it is reported.
			DateFormatDialog dialog = null;
			try
			{
				dialog = new DateFormatDialog();
				return dialog.ShowDialog() == DialogResult.OK;
			}
			catch(Exception ex)
			{
				ErrorReporter.ExceptionHandler(ex, dialog);
				throw;
			}
			finally
			{
				if(dialog != null)
				{
					dialog.Dispose();
				}
			}
		}
		
		private void buttonXNow_Click(object sender, EventArgs e)
		{
			try
			{
				dateTimeInputConverterDate.Value = DateTime.Now;
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		
		/// <summary>
		/// The Unix choice is matched by exact text. Any other text is a .NET format string applied
		/// with the typed culture, where false ignores user overrides; for example, "yyyy-MM-dd"
		/// with en-US on July 1, 2009 gives "2009-07-01".
		/// </summary>
		private void ConvertDate()
		{
			try
			{
				if(comboBoxExFormat.Text == ImageResources.strUnixTimestamp)
				{
					labelXDate.Text = branolix.Common.Helper.DateTimeToUnix(dateTimeInputConverterDate.Value).ToString();
				}
				else
				{
					try
					{
						System.Globalization.DateTimeFormatInfo testCultureInfoDate = new System.Globalization.CultureInfo(comboBoxExCulture.Text, false).DateTimeFormat;
						DateTime selectedConvertDate = dateTimeInputConverterDate.Value;
						
						labelXDate.Text = selectedConvertDate.ToString(comboBoxExFormat.Text, testCultureInfoDate);
					}
					catch // If the culture entered is invalid return an invalid culture message
					{
						labelXDate.Text = ImageResources.strInvalidCulture;
					}
				}
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this);
				throw;
			}
		}

		/// <summary>
		/// Replaces the value with its universal-time conversion, which changes the value and so
		/// refreshes the preview.
		/// </summary>
		void DateTimeInputConverterDateButtonCustomClick(object sender, EventArgs e)
		{
			try
			{
				dateTimeInputConverterDate.Value = dateTimeInputConverterDate.Value.ToUniversalTime();
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		void DateTimeInputConverterDateValueChanged(object sender, EventArgs e)
		{
			try
			{
				ConvertDate();
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		/// <summary>
		/// Although named for index changes, this handler is wired to TextChanged, so typed culture
		/// names also refresh the preview.
		/// </summary>
		void ComboBoxExCultureSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ConvertDate();
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		void ComboBoxExFormatTextChanged(object sender, EventArgs e)
		{
			try
			{
				ConvertDate();
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
		
		/// <summary>
		/// Converts again so LastResult matches the current inputs; the button's DialogResult then
		/// closes the dialog.
		/// </summary>
		void ButtonXOkClick(object sender, EventArgs e)
		{
			try
			{
				ConvertDate();
				LastResult = labelXDate.Text;
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}

		void LinkLabelLinkFormattingLegendLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				TextDialog.ShowMessage(ImageResources.strDateFormattingLegendCaption, ImageResources.strDateFormattingLegend);
			}
			catch(Exception ex)
			{
				ErrorReporter.ReportDialogError(ex, this, sender, e);
				throw;
			}
		}
	}
}
