using System;
using System.Windows.Forms;

namespace App.Resources
{
	/// <summary>
	/// Message filter that calls the given handlers when the first or second extra mouse button is pressed.
	/// </summary>
	public class HotkeyMessageFilter : IMessageFilter
	{
		#region Consts and vars
		/// <summary>WM_XBUTTONDOWN</summary>
		private const Int32 WM_XBUTTONDOWN = 0x20B; //523

		/// <summary>XBUTTON1 in the high word, MK_XBUTTON1 in the low word</summary>
		private const Int32 XBUTTON1_DOWN = 0x10020; //65568
		/// <summary>XBUTTON2 in the high word, MK_XBUTTON2 in the low word</summary>
		private const Int32 XBUTTON2_DOWN = 0x20040; //131136

		private Form form;
		private EventHandler firstButtonHandler;
		private EventHandler secondButtonHandler;
		#endregion

		public HotkeyMessageFilter(BrowserForm owner, ref EventHandler onFirstButton, ref EventHandler onSecondButton)
		{
			form = owner;
			// The delegates are copied here, so handlers added later to the caller's variables are
			// not seen.
			firstButtonHandler = onFirstButton;
			secondButtonHandler = onSecondButton;
		}

		/// <summary>
		/// WParam holds the button in its high word and the held keys and buttons in its low word,
		/// so only a press with nothing else held matches. With Shift held, XBUTTON1 arrives as
		/// 0x10024 and is passed on. Returning true keeps a handled press from reaching any
		/// control.
		/// </summary>
		public Boolean PreFilterMessage(ref Message m)
		{
			Boolean returnValue = false;
			Int32 wp_value = 0;

			try { returnValue = false; // can be anything, since the only messages handled are the ones below

				if (m.Msg == WM_XBUTTONDOWN)
				{
					#region Option >>>
					switch(wp_value = m.WParam.ToInt32())
					{
						case XBUTTON1_DOWN: // First extra button
						{
							firstButtonHandler(form, EventArgs.Empty);
							returnValue = true;
							break;
						}
						case XBUTTON2_DOWN: // Second extra button
						{
							secondButtonHandler(form, EventArgs.Empty);
							returnValue = true;
							break;
						}
					}
					#endregion
				}
				return returnValue;
			}
			catch (Exception exception)
			{
				ErrorReporter.ReportFilterError(exception, this, m, returnValue, wp_value);
				throw;
			}
		}
	}

}
