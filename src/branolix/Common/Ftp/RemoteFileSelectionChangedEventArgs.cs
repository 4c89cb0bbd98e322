using System;
using System.Collections.Generic;
using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// The remote items selected in a browser.
	/// </summary>
	public class RemoteFileSelectionChangedEventArgs : EventArgs
	{
		public RemoteFileSelectionChangedEventArgs()
		{
			SelectedItems = new List<FtpDirItem>();
		}

		public RemoteFileSelectionChangedEventArgs(string folder, DirItem item)
			: this()
		{
			SelectedItems.Add(new FtpDirItem(folder, item));
		}

		public List<FtpDirItem> SelectedItems { get; private set; }
	}
}
