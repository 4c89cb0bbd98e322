/*
 * Byte-backed encoding choices; Ansi is 0, so an unset value reads as Ansi.
 */
namespace branolix.Webarchitect
{
	public enum FileEncoding : byte
	{
		Ansi,
		Utf8,
		Utf8bom,
		Utf16be,
		Utf16le
	}
}
