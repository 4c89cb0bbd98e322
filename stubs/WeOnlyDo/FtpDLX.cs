// Stand-in for WeOnlyDo wodFtpDLX (no registry serves it): an FTP/FTPS/SFTP client component that hands the protocol work on to FluentFTP and SSH.NET.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace WeOnlyDo.Client
{
    /// <summary>
    /// One connection to a server. Every call finishes its work before it returns (whatever
    /// Blocking says) and throws when the server refuses it; the events are raised on the
    /// calling thread.
    /// </summary>
    public class FtpDLX : Component
    {
        public delegate void ConnectedDelegate(object sender, FtpConnectedArgs args);
        public delegate void DisconnectedDelegate(object sender, FtpConnectedArgs args);
        public delegate void StateChangeDelegate(object sender, FtpStateChangeArgs args);
        public delegate void ListItemsDelegate(object sender, FtpListItemsArgs args);
        public delegate void DoneDelegate(object sender, FtpDoneArgs args);

        /// <summary>Raised after Connect: Error is null on success, else why it failed.</summary>
        public event ConnectedDelegate ConnectedEvent;
        /// <summary>Raised when the session ends, by Disconnect (Error null) or because it dropped.</summary>
        public event DisconnectedDelegate DisconnectedEvent;
        public event StateChangeDelegate StateChangeEvent;
        /// <summary>Raised when ListDir has filled DirItems.</summary>
        public event ListItemsDelegate ListItemsEvent;
        /// <summary>Raised when a command (anything but Connect and Disconnect) has finished: Error is null on success; on failure the call then throws it.</summary>
        public event DoneDelegate DoneEvent;

        private readonly object sync = new object();
        private IRemoteSession session;
        private States state = States.Disconnected;
        private string remotePath = string.Empty;
        private DirItemsCollection dirItems = new DirItemsCollection(new List<DirItem>());

        public string Hostname { get; set; } = string.Empty;
        /// <summary>0 takes the protocol's usual port (21, 990 for implicit FTPS, 22 for SFTP).</summary>
        public int Port { get; set; }
        public string Login { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public Protocols Protocol { get; set; } = Protocols.FTP;
        /// <summary>SFTP only: a private key file to log in with, tried besides the password.</summary>
        public string PrivateKeyFile { get; set; } = string.Empty;
        /// <summary>FTP only: how files are sent and received.</summary>
        public TransferModes TransferMode { get; set; } = TransferModes.Binary;
        public TimezonesEnum Timezone { get; set; } = TimezonesEnum.LOCAL_TIME;
        /// <summary>Kept for the callers that save and restore it: calls always complete before they return.</summary>
        public bool Blocking { get; set; } = true;

        public FtpDLX() { }

        public FtpDLX(IContainer container) { container.Add(this); }

        public States State => state;

        /// <summary>The items of the last ListDir.</summary>
        public DirItemsCollection DirItems => dirItems;

        /// <summary>The current remote folder; empty when not connected. Setting it changes folder on the server.</summary>
        public string RemotePath
        {
            get { return remotePath; }
            set { Run(() => { session.WorkingDirectory = value; remotePath = session.WorkingDirectory; }); }
        }

        public void Connect()
        {
            lock (sync)
            {
                if (state != States.Disconnected)
                    throw new InvalidOperationException("Already connected.");
                SetState(States.Connecting);
                try
                {
                    session = Protocol == Protocols.SFTP ? (IRemoteSession)new SftpSession(this) : new FtpSession(this);
                    session.Connect();
                    remotePath = session.WorkingDirectory;
                }
                catch (Exception ex)
                {
                    session?.Dispose();
                    session = null;
                    SetState(States.Disconnected);
                    ConnectedEvent?.Invoke(this, new FtpConnectedArgs(ex));
                    throw;
                }
                SetState(States.Connected);
            }
            ConnectedEvent?.Invoke(this, new FtpConnectedArgs(null));
        }

        public void Disconnect()
        {
            lock (sync)
            {
                if (session == null)
                    return;
                try { session.Disconnect(); }
                catch { }
                Drop(null);
            }
        }

        /// <summary>Lists a remote folder into DirItems ("." and ".." left out).</summary>
        public void ListDir(string path)
        {
            Run(() =>
            {
                dirItems = new DirItemsCollection(session.List(path));
                ListItemsEvent?.Invoke(this, new FtpListItemsArgs(path, dirItems));
            });
        }

        /// <summary>Throws unless the path is an existing remote folder.</summary>
        public void CheckDir(string path)
        {
            Run(() =>
            {
                if (!session.DirExists(path))
                    throw new DirectoryNotFoundException("Remote folder not found: " + path);
            });
        }

        /// <summary>Creates one remote folder; its parent must exist.</summary>
        public void MakeDir(string path) => Run(() => session.MakeDir(path));

        /// <summary>Creates a remote folder and any missing folders above it.</summary>
        public void CreateDirectory(string path) => Run(() =>
        {
            string built = path.StartsWith("/") ? "" : null;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                built = built == null ? part : built + "/" + part;
                if (!session.DirExists(built))
                    session.MakeDir(built);
            }
        });

        /// <summary>Deletes a remote folder with everything in it.</summary>
        public void DeleteDirectory(string path) => Run(() => DeleteTree(path));

        public void DeleteFile(string path) => Run(() => session.DeleteFile(path));

        public void Rename(string oldPath, string newPath) => Run(() => session.Rename(oldPath, newPath));

        /// <summary>
        /// FTP: sends SITE CHMOD with the number as written in decimal, so 755 stands for rwxr-xr-x.
        /// SFTP: the number is the mode itself (octal 755 = 493).
        /// </summary>
        public void ChangePermissions(string path, long permissions) => Run(() => session.Chmod(path, permissions));

        /// <summary>Uploads a local file to the remote path, replacing a file already there.</summary>
        public void PutFile(string localPath, string remotePath) => Run(() => session.Put(localPath, remotePath));

        /// <summary>Downloads a remote file; the local file is replaced only once the download is complete.</summary>
        public void GetFile(string localPath, string remotePath) => Run(() => Download(localPath, remotePath));

        /// <summary>Uploads a local folder's content into the remote folder, creating the remote folders it needs.</summary>
        public void PutFolder(string localPath, string remotePath) => Run(() => UploadTree(localPath, remotePath));

        /// <summary>Downloads a remote folder's content into the local folder.</summary>
        public void GetFolder(string localPath, string remotePath) => Run(() => DownloadTree(localPath, remotePath));

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }

        private void Run(Action work)
        {
            lock (sync)
            {
                if (session == null)
                    throw new InvalidOperationException("Not connected.");
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    if (!session.IsConnected)
                        Drop(ex);
                    DoneEvent?.Invoke(this, new FtpDoneArgs(ex));
                    throw;
                }
            }
            DoneEvent?.Invoke(this, new FtpDoneArgs(null));
        }

        private void Drop(Exception reason)
        {
            session.Dispose();
            session = null;
            remotePath = string.Empty;
            SetState(States.Disconnected);
            DisconnectedEvent?.Invoke(this, new FtpConnectedArgs(reason));
        }

        private void SetState(States newState)
        {
            States old = state;
            state = newState;
            if (old != newState)
                StateChangeEvent?.Invoke(this, new FtpStateChangeArgs(old, newState));
        }

        private static string Join(string folder, string name) => folder.TrimEnd('/') + "/" + name;

        private void Download(string localPath, string remotePath)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(localPath));
            Directory.CreateDirectory(folder);
            string temp = localPath + ".part";
            try
            {
                session.Get(temp, remotePath);
                if (File.Exists(localPath))
                    File.Delete(localPath);
                File.Move(temp, localPath);
            }
            finally
            {
                if (File.Exists(temp))
                    File.Delete(temp);
            }
        }

        private void DeleteTree(string path)
        {
            foreach (DirItem item in session.List(path))
            {
                if (item.Type == DirItemTypes.Directory)
                    DeleteTree(Join(path, item.Name));
                else
                    session.DeleteFile(Join(path, item.Name));
            }
            session.RemoveDir(path);
        }

        private void UploadTree(string localPath, string remotePath)
        {
            if (!session.DirExists(remotePath))
                session.MakeDir(remotePath);
            foreach (string file in Directory.GetFiles(localPath))
                session.Put(file, Join(remotePath, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(localPath))
                UploadTree(folder, Join(remotePath, Path.GetFileName(folder)));
        }

        private void DownloadTree(string localPath, string remotePath)
        {
            Directory.CreateDirectory(localPath);
            foreach (DirItem item in session.List(remotePath))
            {
                if (item.Type == DirItemTypes.Directory)
                    DownloadTree(Path.Combine(localPath, item.Name), Join(remotePath, item.Name));
                else
                    Download(Path.Combine(localPath, item.Name), Join(remotePath, item.Name));
            }
        }
    }
}
