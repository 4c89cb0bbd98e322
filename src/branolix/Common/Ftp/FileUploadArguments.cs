/*
 * Holds a local file list, a remote directory and an overwrite flag as a struct. A default
 * instance has a null list.
 */
using System.Collections.Generic;

namespace branolix.Common.Ftp
{
	public struct FileUploadArguments
	{
		public List<string> localFiles;
		public string remoteDir;
		public bool overwriteWarning;
	}
}
