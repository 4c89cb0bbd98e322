/*
 * Holds a remote directory, a local target directory and two boolean options as a struct.
 */
namespace branolix.Common.Ftp
{
	public struct FolderDownloadArguments
	{
		public string remoteDir;
		public string localTargetDir;
		public bool overwriteWarning;
		public bool createFolder;
	}
}
