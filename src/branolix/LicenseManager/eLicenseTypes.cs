using App.Resources;

namespace branolix.LicenseManager
{
	/// <summary>
	/// The editions under the names the colour picker uses (see App.Resources.eSoftwareConfiguration).
	/// </summary>
	public static class eLicenseTypes
	{
		public const byte Starter = (byte)eSoftwareConfiguration.Freeware;
		public const byte Professional = (byte)eSoftwareConfiguration.Professional;
	}
}
