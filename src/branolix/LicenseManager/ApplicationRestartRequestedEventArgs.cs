using System;

namespace branolix.LicenseManager
{
	public delegate void ApplicationRestartRequestedHandler(object sender, ApplicationRestartRequestedEventArgs e);

	/// <summary>
	/// Raised by the licence manager when the program has to restart or end.
	/// </summary>
	public class ApplicationRestartRequestedEventArgs : EventArgs
	{
		public ApplicationRestartRequestedEventArgs(RestartMode restartMode)
		{
			RestartMode = restartMode;
		}

		public RestartMode RestartMode { get; private set; }
	}
}
