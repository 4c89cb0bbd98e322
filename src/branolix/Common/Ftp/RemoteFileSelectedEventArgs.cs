using System;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// A remote file was chosen to be opened.
	/// </summary>
	public class RemoteFileSelectedEventArgs : EventArgs
	{
		public RemoteFileSelectedEventArgs(string filename)
		{
			Filename = filename;
		}

		/// <summary>Full remote path of the file.</summary>
		public string Filename { get; private set; }
	}
}
