/*
 * Holds a remote file list, a local directory and an overwrite flag as a struct. A default
 * instance has a null list.
 */
using System.Collections.Generic;

namespace branolix.Common.Ftp
{
	public struct FileDownloadArguments
	{
		public List<string> remoteFiles;
		public string localDir;
		public bool overwriteWarning;
	}
}
