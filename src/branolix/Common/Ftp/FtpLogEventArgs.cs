using System;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// One line of the FTP client's log.
	/// </summary>
	public class FtpLogEventArgs : EventArgs
	{
		public FtpLogEventArgs(string logEntry)
		{
			LogEntry = logEntry;
		}

		public string LogEntry { get; private set; }
	}
}
