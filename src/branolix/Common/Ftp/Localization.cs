namespace branolix.Common.Ftp
{
	/// <summary>
	/// Texts of the FTP dialogs and the server browser.
	/// </summary>
	public static class Localization
	{
		public static string DeleteCaption = "Delete";
		public static string DeleteText = "Delete the selected files and folders from the server?";
		public static string NewFolderCaption = "New Folder";
		public static string NewFolderName = "New Folder";
		public static string NewFolderText = "Name of the new folder:";
		public static string RenameCaption = "Rename";
		public static string RenameText = "New name:";
		public static string NotConnected = "There is no connection to the server.";
		public static string TransferFailed = "Transfer failed: {0}";
		public static string FileExists = "{0} already exists. Replace it?";
		public static string ProfileIncomplete = "The profile needs a name, a host and a user name.";
		public static string ProtocolNotAvailable = "This edition connects by plain FTP only.";
		public static string ProfilesCaption = "Server Profiles";
		public static string NewProfileName = "New Profile";
		public static string SelectFileCaption = "Select Remote File";
		public static string SelectFolderCaption = "Select Remote Folder";
		public static string PropertiesCaption = "Properties";
	}
}
