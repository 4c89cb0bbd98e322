// Stand-in for WeOnlyDo wodFtpDLX (no registry serves it): the protocol sessions behind FtpDLX, handing FTP/FTPS on to FluentFTP and SFTP on to SSH.NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FluentFTP;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace WeOnlyDo.Client
{
    internal interface IRemoteSession : IDisposable
    {
        bool IsConnected { get; }
        string WorkingDirectory { get; set; }
        void Connect();
        void Disconnect();
        List<DirItem> List(string path);
        bool DirExists(string path);
        void MakeDir(string path);
        /// <summary>Removes an empty folder.</summary>
        void RemoveDir(string path);
        void DeleteFile(string path);
        void Rename(string oldPath, string newPath);
        void Chmod(string path, long permissions);
        void Put(string localPath, string remotePath);
        void Get(string localPath, string remotePath);
    }

    internal sealed class FtpSession : IRemoteSession
    {
        private readonly FtpDLX owner;
        private readonly FtpClient client;

        public FtpSession(FtpDLX owner)
        {
            this.owner = owner;
            int port = owner.Port > 0 ? owner.Port : owner.Protocol == Protocols.FTPSImplicit ? 990 : 21;
            client = new FtpClient(owner.Hostname, owner.Login, owner.Password, port);
            client.Config.EncryptionMode = owner.Protocol == Protocols.FTPS ? FtpEncryptionMode.Explicit
                : owner.Protocol == Protocols.FTPSImplicit ? FtpEncryptionMode.Implicit : FtpEncryptionMode.None;
        }

        public bool IsConnected => client.IsConnected;

        public string WorkingDirectory
        {
            get { return client.GetWorkingDirectory(); }
            set { client.SetWorkingDirectory(value); }
        }

        public void Connect() => client.Connect();

        public void Disconnect() => client.Disconnect();

        public List<DirItem> List(string path)
        {
            client.Config.TimeConversion = owner.Timezone == TimezonesEnum.COORDINATED_UNIVERSAL_TIME ? FtpDate.UTC : FtpDate.LocalTime;
            return client.GetListing(path)
                .Where(i => i.Name != "." && i.Name != "..")
                .Select(i => new DirItem
                {
                    Name = i.Name,
                    Path = i.FullName,
                    Type = i.Type == FtpObjectType.Directory ? DirItemTypes.Directory : DirItemTypes.File,
                    Size = i.Type == FtpObjectType.Directory ? 0 : Math.Max(i.Size, 0),
                    ModificationTime = i.Modified,
                    Permissions = i.Chmod > 0 ? i.Chmod.ToString() : string.Empty
                }).ToList();
        }

        public bool DirExists(string path) => client.DirectoryExists(path);

        public void MakeDir(string path) => Command("MKD " + path);

        public void RemoveDir(string path) => Command("RMD " + path);

        public void DeleteFile(string path) => client.DeleteFile(path);

        public void Rename(string oldPath, string newPath) => client.Rename(oldPath, newPath);

        public void Chmod(string path, long permissions) => Command("SITE CHMOD " + permissions + " " + path);

        public void Put(string localPath, string remotePath)
        {
            client.Config.UploadDataType = DataType();
            if (client.UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite) == FtpStatus.Failed)
                throw new IOException("Upload failed: " + remotePath);
        }

        public void Get(string localPath, string remotePath)
        {
            client.Config.DownloadDataType = DataType();
            if (client.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite) != FtpStatus.Success)
                throw new IOException("Download failed: " + remotePath);
        }

        public void Dispose() => client.Dispose();

        private FtpDataType DataType() => owner.TransferMode == TransferModes.ASCII ? FtpDataType.ASCII : FtpDataType.Binary;

        private void Command(string command)
        {
            FtpReply reply = client.Execute(command);
            if (!reply.Success)
                throw new IOException(reply.Code + " " + reply.Message);
        }
    }

    internal sealed class SftpSession : IRemoteSession
    {
        private readonly FtpDLX owner;
        private readonly SftpClient client;

        public SftpSession(FtpDLX owner)
        {
            this.owner = owner;
            var methods = new List<AuthenticationMethod>();
            if (!string.IsNullOrEmpty(owner.PrivateKeyFile))
                methods.Add(new PrivateKeyAuthenticationMethod(owner.Login, new PrivateKeyFile(owner.PrivateKeyFile)));
            methods.Add(new PasswordAuthenticationMethod(owner.Login, owner.Password ?? string.Empty));
            client = new SftpClient(new ConnectionInfo(owner.Hostname, owner.Port > 0 ? owner.Port : 22, owner.Login, methods.ToArray()));
        }

        public bool IsConnected => client.IsConnected;

        public string WorkingDirectory
        {
            get { return client.WorkingDirectory; }
            set { client.ChangeDirectory(value); }
        }

        public void Connect() => client.Connect();

        public void Disconnect() => client.Disconnect();

        public List<DirItem> List(string path)
        {
            bool utc = owner.Timezone == TimezonesEnum.COORDINATED_UNIVERSAL_TIME;
            return client.ListDirectory(string.IsNullOrEmpty(path) ? "." : path)
                .Where(f => f.Name != "." && f.Name != "..")
                .Select(f => new DirItem
                {
                    Name = f.Name,
                    Path = f.FullName,
                    Type = f.IsDirectory ? DirItemTypes.Directory : DirItemTypes.File,
                    Size = f.IsDirectory ? 0 : f.Length,
                    ModificationTime = utc ? f.LastWriteTimeUtc : f.LastWriteTime,
                    Permissions = Octal(f)
                }).ToList();
        }

        public bool DirExists(string path) => client.Exists(path) && client.GetAttributes(path).IsDirectory;

        public void MakeDir(string path) => client.CreateDirectory(path);

        public void RemoveDir(string path) => client.DeleteDirectory(path);

        public void DeleteFile(string path) => client.DeleteFile(path);

        public void Rename(string oldPath, string newPath) => client.RenameFile(oldPath, newPath);

        // The mode comes as bits (octal 600 = 384); SSH.NET takes its octal digits written as a decimal number.
        public void Chmod(string path, long permissions) => client.ChangePermissions(path, short.Parse(Convert.ToString(permissions, 8)));

        public void Put(string localPath, string remotePath)
        {
            using (FileStream stream = File.OpenRead(localPath))
                client.UploadFile(stream, remotePath, true);
        }

        public void Get(string localPath, string remotePath)
        {
            using (FileStream stream = File.Create(localPath))
                client.DownloadFile(remotePath, stream);
        }

        public void Dispose() => client.Dispose();

        private static string Octal(ISftpFile f)
        {
            int owner = (f.OwnerCanRead ? 4 : 0) + (f.OwnerCanWrite ? 2 : 0) + (f.OwnerCanExecute ? 1 : 0);
            int group = (f.GroupCanRead ? 4 : 0) + (f.GroupCanWrite ? 2 : 0) + (f.GroupCanExecute ? 1 : 0);
            int others = (f.OthersCanRead ? 4 : 0) + (f.OthersCanWrite ? 2 : 0) + (f.OthersCanExecute ? 1 : 0);
            return "" + owner + group + others;
        }
    }
}
