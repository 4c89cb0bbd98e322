// Stand-in for WeOnlyDo wodFtpDLX (no registry serves it): the enums, list items and event arguments that FtpDLX hands to its callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WeOnlyDo.Client
{
    /// <summary>Connection state. Ready is the same state as Connected: a logged-in session that takes commands (the code checks either name).</summary>
    public enum States
    {
        Disconnected,
        Connecting,
        Connected,
        Ready = Connected
    }

    public enum Protocols
    {
        FTP,
        /// <summary>FTP with explicit TLS (AUTH TLS).</summary>
        FTPS,
        /// <summary>FTP over implicit TLS.</summary>
        FTPSImplicit,
        SFTP
    }

    public enum DirItemTypes
    {
        File,
        Directory
    }

    public enum TransferModes
    {
        Binary,
        ASCII
    }

    /// <summary>How DirItem.ModificationTime is reported.</summary>
    public enum TimezonesEnum
    {
        LOCAL_TIME,
        COORDINATED_UNIVERSAL_TIME
    }

    /// <summary>One entry of a remote folder listing.</summary>
    public class DirItem
    {
        public string Name { get; internal set; }
        /// <summary>Full remote path of the entry.</summary>
        public string Path { get; internal set; }
        public DirItemTypes Type { get; internal set; }
        public long Size { get; internal set; }
        public DateTime ModificationTime { get; internal set; }
        /// <summary>Unix permissions as octal digits (e.g. "644"); empty when the server does not report them.</summary>
        public string Permissions { get; internal set; }

        public override string ToString() => Name;
    }

    public class DirItemsCollection : ReadOnlyCollection<DirItem>
    {
        public DirItemsCollection(IList<DirItem> items) : base(items) { }
    }

    public class FtpConnectedArgs : EventArgs
    {
        public FtpConnectedArgs(Exception error) { Error = error; }

        /// <summary>Why the connection failed or dropped; null on a clean connect or disconnect.</summary>
        public Exception Error { get; }
    }

    public class FtpListItemsArgs : EventArgs
    {
        public FtpListItemsArgs(string path, DirItemsCollection items) { Path = path; Items = items; }

        public string Path { get; }
        public DirItemsCollection Items { get; }
    }

    public class FtpDoneArgs : EventArgs
    {
        public FtpDoneArgs(Exception error) { Error = error; }

        /// <summary>Why the command failed; null on success.</summary>
        public Exception Error { get; }
    }

    public class FtpStateChangeArgs : EventArgs
    {
        public FtpStateChangeArgs(States oldState, States newState) { OldState = oldState; NewState = newState; }

        public States OldState { get; }
        public States NewState { get; }
    }
}

namespace WeOnlyDo.Client.FTP
{
    // Imported by the code, nothing in it is used.
    internal static class NamespaceHolder { }
}
