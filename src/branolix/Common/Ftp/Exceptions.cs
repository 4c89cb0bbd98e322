using System;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// A server operation was asked for while no session is open.
	/// </summary>
	public class NotConnectedException : Exception
	{
		public NotConnectedException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// A file or folder transfer failed.
	/// </summary>
	public class UploadDownloadException : Exception
	{
		public UploadDownloadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
