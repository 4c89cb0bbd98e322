using App.Resources;

namespace branolix.LicenseManager
{
	/// <summary>
	/// The editions under the names MainForm's load switch uses (see
	/// App.Resources.eSoftwareConfiguration). A commercial product running as freeware once its
	/// trial has expired is the Standard edition.
	/// </summary>
	public static class ConfigurationType
	{
		public const byte Commercial_Freeware = (byte)eSoftwareConfiguration.Freeware;
		public const byte Commercial_Freeware_Expiration = (byte)eSoftwareConfiguration.Standard;
		public const byte Commercial_Professional = (byte)eSoftwareConfiguration.Professional;
	}
}
