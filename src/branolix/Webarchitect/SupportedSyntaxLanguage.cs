namespace branolix.Webarchitect
{
	/// <summary>
	/// Text is 0, so unset fields read as Text.
	/// </summary>
	public enum SupportedSyntaxLanguage : byte
	{
		Text,
		XML,
		VBScript,
		SQL,
		Python,
		PHP,
		Perl,
		JavaScript,
		HTML,
		CSS,
		Htaccess,
		// unified diffs: no language of their own, the editor keeps the one it has
		Diff
	}
}
