/*
 * Byte-backed preview engine choices; the first member is 0 and so the default.
 */
namespace branolix.Webarchitect
{
	public enum PreviewBrowserEngine : byte
	{
		InternetExplorer,
		MozillaGecko,
		WebKit
	}
}
