using App.Resources;

namespace branolix.LicenseManager
{
	/// <summary>
	/// The editions under the names the dialogs and the preview compare LicenseManager.Configuration
	/// with (see App.Resources.eSoftwareConfiguration).
	/// </summary>
	public static class LicenseConfiguration
	{
		public const byte Standard = (byte)eSoftwareConfiguration.Standard;
		public const byte Free = (byte)eSoftwareConfiguration.Freeware;
		public const byte Light = (byte)eSoftwareConfiguration.Freeware;
		public const byte Trial = (byte)eSoftwareConfiguration.Trial;
		public const byte Professional = (byte)eSoftwareConfiguration.Professional;
		public const byte Enterprise = (byte)eSoftwareConfiguration.Enterprise;
	}
}
