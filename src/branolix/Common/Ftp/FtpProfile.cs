using WeOnlyDo.Client;

namespace branolix.Common.Ftp
{
	/// <summary>
	/// A saved server login. FtpClient.SaveProfiles writes the list of them into one string that the
	/// program keeps in the user's settings.
	/// </summary>
	public class FtpProfile
	{
		public string ProfileName = string.Empty;
		public string Host = string.Empty;
		/// <summary>0 takes the protocol's usual port.</summary>
		public int Port;
		public string UserName = string.Empty;
		public string Password = string.Empty;
		public Protocols Protocol = Protocols.FTP;
		/// <summary>The remote folder a session starts in; empty for the login folder.</summary>
		public string StartFolder = string.Empty;
		/// <summary>SFTP with PkiAuthentication: the private key file to log in with.</summary>
		public string PrivateKeyFile = string.Empty;

		public FtpProfile Clone()
		{
			return (FtpProfile)MemberwiseClone();
		}

		public override string ToString()
		{
			return ProfileName;
		}
	}
}
