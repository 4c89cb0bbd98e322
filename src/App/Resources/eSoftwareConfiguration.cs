namespace App.Resources
{
	/// <summary>
	/// The edition the licence manager reports as LicenseManager.Configuration (a byte). This is
	/// the one list of editions: AppVersion, LicenseConfiguration, ConfigurationType, eLicenseTypes
	/// and LicenseManager.eLicenseConfigurations are other names for these values.
	/// Callers rely on the numbers: 1 is the reduced (express) edition, 2 and 3 have every
	/// feature, and the editions above Trial show their update entitlement.
	/// </summary>
	public enum eSoftwareConfiguration : byte
	{
		/// <summary>Also the edition a lapsed trial falls back to (ConfigurationType.Commercial_Freeware_Expiration).</summary>
		Standard = 0,
		Freeware = 1,
		Trial = 2,
		Professional = 3,
		Enterprise = 4
	}
}
