using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// The program's connection to a web server: the saved server profiles, one FTP, FTPS or SFTP
	/// session over a WeOnlyDo FtpDLX, and the transfers of files and folders. The methods that
	/// return bool set ErrorMessage when they fail (and show it when ShowErrorMessages is set).
	/// </summary>
	public class FtpClient
	{
		private FtpProfile connectedProfile;
		private FtpProfile lastProfile;

		public FtpClient()
		{
			WodFtpDLX = new FtpDLX();
			WodFtpDLX.DisconnectedEvent += OnDisconnected;
			Profiles = new List<FtpProfile>();
			SelectedProfileIndex = -1;
			ErrorMessage = string.Empty;
			SecureFtp = true;
		}

		public event FtpLogEventHandler FtpLog;

		/// <summary>The session; callers also use it directly for single commands.</summary>
		public FtpDLX WodFtpDLX { get; private set; }

		public List<FtpProfile> Profiles { get; private set; }

		/// <summary>Index into Profiles of the profile in use; -1 when none is selected.</summary>
		public int SelectedProfileIndex { get; set; }

		/// <summary>The profile of the open session, else the selected one (null when none).</summary>
		public FtpProfile Profile
		{
			get
			{
				if (connectedProfile != null)
					return connectedProfile;
				return SelectedProfileIndex > -1 && SelectedProfileIndex < Profiles.Count ? Profiles[SelectedProfileIndex] : null;
			}
		}

		public States State
		{
			get { return WodFtpDLX.State; }
		}

		public States ConnectionState
		{
			get { return State; }
		}

		/// <summary>Why the last operation failed.</summary>
		public string ErrorMessage { get; private set; }

		/// <summary>Show a message box when an operation fails.</summary>
		public bool ShowErrorMessages { get; set; }

		/// <summary>SFTP profiles may log in with a private key file.</summary>
		public bool PkiAuthentication { get; set; }

		/// <summary>FTPS and SFTP may be used; when false only plain FTP connects.</summary>
		public bool SecureFtp { get; set; }

		/// <summary>A link shown under the profile list, with HostingAdText as its text.</summary>
		public string HostingAdLink { get; set; }

		public string HostingAdText { get; set; }

		/// <summary>Owner of the dialogs and messages.</summary>
		public IWin32Window ParentWindow { get; set; }

		#region Profiles

		public void LoadProfiles(string profiles)
		{
			using (StringReader reader = new StringReader(profiles))
			{
				FtpProfile[] loaded = (FtpProfile[])Serializer().Deserialize(reader);
				Profiles.Clear();
				Profiles.AddRange(loaded);
			}
		}

		public string SaveProfiles()
		{
			using (StringWriter writer = new StringWriter())
			{
				Serializer().Serialize(writer, Profiles.ToArray());
				return writer.ToString();
			}
		}

		private static XmlSerializer Serializer()
		{
			return new XmlSerializer(typeof(FtpProfile[]), new XmlRootAttribute("FtpProfiles"));
		}

		public bool IsProfileComplete(FtpProfile profile)
		{
			return profile != null && !string.IsNullOrEmpty(profile.ProfileName.Trim())
				&& !string.IsNullOrEmpty(profile.Host.Trim()) && !string.IsNullOrEmpty(profile.UserName.Trim());
		}

		/// <summary>
		/// Shows the profile manager. canEdit lets the user add, change and delete profiles;
		/// canSelect makes the profile highlighted on OK the selected one. True when the dialog was
		/// confirmed (with a profile selected, if canSelect).
		/// </summary>
		public bool ManageProfiles(bool canEdit, bool canSelect)
		{
			using (ProfilesForm form = new ProfilesForm(this, canEdit, canSelect))
			{
				return form.ShowDialog(ParentWindow) == DialogResult.OK && (!canSelect || SelectedProfileIndex > -1);
			}
		}

		/// <summary>Selects a profile; an open session is moved over to it.</summary>
		public bool SelectProfile(int index)
		{
			SelectedProfileIndex = index;
			if (State == States.Disconnected)
				return true;
			return Connect(Profiles[index]);
		}

		#endregion

		#region Connection

		public bool Connect(FtpProfile profile)
		{
			try
			{
				if (!IsProfileComplete(profile))
					throw new ArgumentException(Localization.ProfileIncomplete);
				if (!SecureFtp && profile.Protocol != Protocols.FTP)
					throw new NotSupportedException(Localization.ProtocolNotAvailable);
				if (State != States.Disconnected)
					Disconnect();
				WodFtpDLX.Hostname = profile.Host.Trim();
				WodFtpDLX.Port = profile.Port;
				WodFtpDLX.Login = profile.UserName;
				WodFtpDLX.Password = profile.Password;
				WodFtpDLX.Protocol = profile.Protocol;
				WodFtpDLX.PrivateKeyFile = PkiAuthentication && profile.Protocol == Protocols.SFTP ? profile.PrivateKeyFile : string.Empty;
				lastProfile = profile;
				Log("Connecting to " + profile.Host + (profile.Port > 0 ? ":" + profile.Port : string.Empty) + " (" + profile.Protocol + ")");
				Log("USER " + profile.UserName);
				WodFtpDLX.Connect();
				connectedProfile = profile;
				if (!string.IsNullOrEmpty(profile.StartFolder))
					WodFtpDLX.RemotePath = profile.StartFolder;
				Log("Connected, remote folder " + WodFtpDLX.RemotePath);
				return true;
			}
			catch (Exception ex)
			{
				connectedProfile = null;
				if (State != States.Disconnected)
					WodFtpDLX.Disconnect();
				return Fail(ex);
			}
		}

		/// <summary>
		/// Connects with the selected profile. When none is selected or it is incomplete,
		/// askForProfile shows the profile manager first; showErrors shows a failure.
		/// </summary>
		public bool Connect(bool askForProfile, bool showErrors)
		{
			if (SelectedProfileIndex < 0 || SelectedProfileIndex >= Profiles.Count || !IsProfileComplete(Profiles[SelectedProfileIndex]))
			{
				if (!askForProfile || !ManageProfiles(true, true))
				{
					ErrorMessage = Localization.ProfileIncomplete;
					return false;
				}
			}
			bool show = ShowErrorMessages;
			ShowErrorMessages = showErrors;
			try
			{
				return Connect(Profiles[SelectedProfileIndex]);
			}
			finally
			{
				ShowErrorMessages = show;
			}
		}

		/// <summary>Opens a new session with the profile last connected (else the selected one).</summary>
		public bool Reconnect()
		{
			FtpProfile profile = lastProfile ?? Profile;
			Disconnect();
			return Connect(profile);
		}

		public void Disconnect()
		{
			connectedProfile = null;
			if (State == States.Disconnected)
				return;
			WodFtpDLX.Disconnect();
			Log("Disconnected");
		}

		private void OnDisconnected(object sender, FtpConnectedArgs args)
		{
			connectedProfile = null;
			if (args.Error != null)
			{
				ErrorMessage = args.Error.Message;
				Log("Connection lost: " + args.Error.Message);
			}
		}

		#endregion

		#region Transfers

		/// <summary>Uploads a local file to a remote file path.</summary>
		public bool UploadFile(string localFile, string remoteFile, bool overwriteWarning)
		{
			return Run(delegate
			{
				if (!overwriteWarning || !ListNames(ExtractFilePath(remoteFile)).Contains(RemoteName(remoteFile)) || ConfirmOverwrite(remoteFile))
					Put(localFile, remoteFile);
			});
		}

		/// <summary>Uploads local files into a remote folder.</summary>
		public bool UploadFiles(List<string> localFiles, string remoteDir, bool overwriteWarning)
		{
			FileUploadArguments args = new FileUploadArguments();
			args.localFiles = localFiles;
			args.remoteDir = remoteDir;
			args.overwriteWarning = overwriteWarning;
			return Run(delegate { UploadFiles(args); });
		}

		/// <summary>Downloads a remote file to a local file path.</summary>
		public bool DownloadFile(string remoteFile, string localFile)
		{
			return Run(delegate { Get(remoteFile, localFile); });
		}

		/// <summary>Downloads remote files (full paths) into a local folder.</summary>
		public bool DownloadFiles(List<string> remoteFiles, string localDir, bool overwriteWarning)
		{
			FileDownloadArguments args = new FileDownloadArguments();
			args.remoteFiles = remoteFiles;
			args.localDir = localDir;
			args.overwriteWarning = overwriteWarning;
			return Run(delegate { DownloadFiles(args); });
		}

		/// <summary>
		/// Uploads a local folder's files and subfolders into a remote folder; createFolder puts
		/// them into a new remote folder of the local folder's name there.
		/// </summary>
		public bool UploadFolder(string localDir, string remoteTargetDir, bool overwriteWarning, bool createFolder)
		{
			FolderUploadArguments args = new FolderUploadArguments();
			args.localDir = localDir;
			args.remoteTargetDir = remoteTargetDir;
			args.overwriteWarning = overwriteWarning;
			args.createFolder = createFolder;
			return Run(delegate { UploadFolder(args); });
		}

		/// <summary>
		/// Downloads a remote folder's files and subfolders into a local folder; createFolder puts
		/// them into a new local folder of the remote folder's name there.
		/// </summary>
		public bool DownloadFolder(string localTargetDir, string remoteDir, bool overwriteWarning, bool createFolder)
		{
			FolderDownloadArguments args = new FolderDownloadArguments();
			args.localTargetDir = localTargetDir;
			args.remoteDir = remoteDir;
			args.overwriteWarning = overwriteWarning;
			args.createFolder = createFolder;
			return Run(delegate { DownloadFolder(args); });
		}

		private void UploadFiles(FileUploadArguments args)
		{
			HashSet<string> existing = args.overwriteWarning ? ListNames(args.remoteDir) : null;
			foreach (string file in args.localFiles)
			{
				string remoteFile = JoinRemote(args.remoteDir, Path.GetFileName(file));
				if (existing == null || !existing.Contains(Path.GetFileName(file)) || ConfirmOverwrite(remoteFile))
					Put(file, remoteFile);
			}
		}

		private void DownloadFiles(FileDownloadArguments args)
		{
			foreach (string remoteFile in args.remoteFiles)
			{
				string localFile = Path.Combine(args.localDir, RemoteName(remoteFile));
				if (!args.overwriteWarning || !File.Exists(localFile) || ConfirmOverwrite(localFile))
					Get(remoteFile, localFile);
			}
		}

		private void UploadFolder(FolderUploadArguments args)
		{
			string localDir = args.localDir.TrimEnd('\\', '/');
			string target = args.createFolder ? JoinRemote(args.remoteTargetDir, Path.GetFileName(localDir)) : args.remoteTargetDir;
			UploadTree(localDir, target, args.overwriteWarning);
		}

		private void UploadTree(string localDir, string remoteDir, bool overwriteWarning)
		{
			WodFtpDLX.CreateDirectory(remoteDir);
			FileUploadArguments files = new FileUploadArguments();
			files.localFiles = new List<string>(Directory.GetFiles(localDir));
			files.remoteDir = remoteDir;
			files.overwriteWarning = overwriteWarning;
			UploadFiles(files);
			foreach (string folder in Directory.GetDirectories(localDir))
				UploadTree(folder, JoinRemote(remoteDir, Path.GetFileName(folder)), overwriteWarning);
		}

		private void DownloadFolder(FolderDownloadArguments args)
		{
			string target = args.createFolder ? Path.Combine(args.localTargetDir, RemoteName(args.remoteDir)) : args.localTargetDir;
			DownloadTree(args.remoteDir, target, args.overwriteWarning);
		}

		private void DownloadTree(string remoteDir, string localDir, bool overwriteWarning)
		{
			Directory.CreateDirectory(localDir);
			WodFtpDLX.ListDir(remoteDir);
			List<DirItem> items = new List<DirItem>(WodFtpDLX.DirItems);
			FileDownloadArguments files = new FileDownloadArguments();
			files.remoteFiles = new List<string>();
			files.localDir = localDir;
			files.overwriteWarning = overwriteWarning;
			foreach (DirItem item in items)
			{
				if (item.Type == DirItemTypes.File)
					files.remoteFiles.Add(JoinRemote(remoteDir, item.Name));
			}
			DownloadFiles(files);
			foreach (DirItem item in items)
			{
				if (item.Type == DirItemTypes.Directory)
					DownloadTree(JoinRemote(remoteDir, item.Name), Path.Combine(localDir, item.Name), overwriteWarning);
			}
		}

		private void Put(string localFile, string remoteFile)
		{
			Log("STOR " + remoteFile);
			try
			{
				WodFtpDLX.PutFile(localFile, remoteFile);
			}
			catch (Exception ex)
			{
				throw new UploadDownloadException(string.Format(Localization.TransferFailed, remoteFile) + " " + ex.Message, ex);
			}
		}

		private void Get(string remoteFile, string localFile)
		{
			Log("RETR " + remoteFile);
			try
			{
				WodFtpDLX.GetFile(localFile, remoteFile);
			}
			catch (Exception ex)
			{
				throw new UploadDownloadException(string.Format(Localization.TransferFailed, remoteFile) + " " + ex.Message, ex);
			}
		}

		private HashSet<string> ListNames(string remoteDir)
		{
			WodFtpDLX.ListDir(remoteDir);
			HashSet<string> names = new HashSet<string>();
			foreach (DirItem item in WodFtpDLX.DirItems)
				names.Add(item.Name);
			return names;
		}

		/// <summary>Yes replaces, No skips the file, Cancel stops the transfer.</summary>
		private bool ConfirmOverwrite(string path)
		{
			DialogResult answer = MessageBox.Show(ParentWindow, string.Format(Localization.FileExists, path), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Cancel)
				throw new OperationCanceledException();
			return answer == DialogResult.Yes;
		}

		#endregion

		#region Remote dialogs and paths

		/// <summary>
		/// Lets the user pick a remote file, starting in remoteFolder with fileName filled in.
		/// Returns its full path, or an empty string when cancelled.
		/// </summary>
		public string SelectFileDialog(string remoteFolder, string fileName, bool mustExist, bool confirmOverwrite)
		{
			return ShowRemoteDialog(new RemoteFileDialog(this, remoteFolder, fileName, mustExist, confirmOverwrite));
		}

		/// <summary>Lets the user pick a remote folder; its path ends with '/', empty when cancelled.</summary>
		public string SelectFolderDialog(bool allowNewFolder)
		{
			return ShowRemoteDialog(new RemoteFileDialog(this, allowNewFolder));
		}

		private string ShowRemoteDialog(RemoteFileDialog dialog)
		{
			using (dialog)
			{
				if (State != States.Connected)
				{
					Fail(new NotConnectedException(Localization.NotConnected));
					return string.Empty;
				}
				return dialog.ShowDialog(ParentWindow) == DialogResult.OK ? dialog.SelectedPath : string.Empty;
			}
		}

		/// <summary>The folder part of a remote path, with its closing '/'.</summary>
		public string ExtractFilePath(string remotePath)
		{
			int index = remotePath.LastIndexOf('/');
			return index < 0 ? string.Empty : remotePath.Substring(0, index + 1);
		}

		internal static string JoinRemote(string folder, string name)
		{
			return folder.EndsWith("/") ? folder + name : folder + "/" + name;
		}

		internal static string RemoteName(string path)
		{
			string trimmed = path.TrimEnd('/');
			return trimmed.Substring(trimmed.LastIndexOf('/') + 1);
		}

		#endregion

		private bool Run(Action work)
		{
			try
			{
				if (State != States.Connected)
					throw new NotConnectedException(Localization.NotConnected);
				work();
				return true;
			}
			catch (Exception ex)
			{
				return Fail(ex);
			}
		}

		internal bool Fail(Exception ex)
		{
			ErrorMessage = ex.Message;
			Log("Error: " + ex.Message);
			if (ShowErrorMessages)
				MessageBox.Show(ParentWindow, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		internal void Log(string entry)
		{
			FtpLogEventHandler handler = FtpLog;
			if (handler != null)
				handler(this, new FtpLogEventArgs(entry));
		}
	}
}
