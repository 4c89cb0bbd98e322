/*
 * Shared value types for the feed parser: day-of-week constants numbered from Monday 0 to Sunday
 * 6, the feed formats that FeedParser uses to choose a parser, and podcast metadata fields.
 */
using branolix.W3CDateTime;

namespace branolix.FeedParser
{
	public struct Days
	{
		public const int Monday = 0;
		public const int Tuesday = 1;
		public const int Wednesday = 2;
		public const int Thursday = 3;
		public const int Friday = 4;
		public const int Saturday = 5;
		public const int Sunday = 6;
	}

	public enum FeedType
	{
		RSS091,
		RSS092,
		RSS20,
		xtPodcast,
		xtAtom,
		RDF,
		xtUnknown,
	}

	public struct fPodcast
	{
		public string Author;
		public string Duration;
		public string Image;
		public string Keywords;
		public string Subtitle;
		public string Summary;
		public string Category;
		public bool Block;
		public bool Explicit;
	}
}
