using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// A remote item together with the folder it was listed in.
	/// </summary>
	public class FtpDirItem
	{
		public FtpDirItem(string folder, DirItem item)
		{
			Folder = folder;
			DirItemType = item;
		}

		/// <summary>The remote folder the item is in.</summary>
		public string Folder { get; private set; }

		/// <summary>The listed item (name, type, size, time, permissions); null for the parent entry.</summary>
		public DirItem DirItemType { get; private set; }
	}

	/// <summary>
	/// A selected entry of a remote file list.
	/// </summary>
	public class FileSelectionList<T> : FtpDirItem where T : DirItem
	{
		public FileSelectionList(string folder, T item)
			: base(folder, item)
		{
		}
	}
}
