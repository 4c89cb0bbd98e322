namespace branolix.LicenseManager
{
	public enum LicenseState
	{
		/// <summary>Trial days remain.</summary>
		Trial,
		/// <summary>The trial has lapsed and no licence is activated.</summary>
		Expired,
		Activated
	}
}
