namespace branolix.LicenseManager
{
	public enum RestartMode
	{
		Restart,
		Exit
	}
}
