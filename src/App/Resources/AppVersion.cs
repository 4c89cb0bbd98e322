namespace App.Resources
{
	/// <summary>
	/// The editions under the names MainForm compares LicenseManager.Configuration with (see
	/// eSoftwareConfiguration).
	/// </summary>
	public static class AppVersion
	{
		public const byte Trial = (byte)eSoftwareConfiguration.Trial;
		public const byte Professional = (byte)eSoftwareConfiguration.Professional;
	}
}
