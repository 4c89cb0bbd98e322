/*
 * Holds a local directory, a remote target directory and two boolean options as a struct.
 */
namespace branolix.Common.Ftp
{
	public struct FolderUploadArguments
	{
		public string localDir;
		public string remoteTargetDir;
		public bool overwriteWarning;
		public bool createFolder;
	}
}
