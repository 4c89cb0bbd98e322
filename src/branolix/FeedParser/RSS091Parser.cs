using System.IO;

namespace branolix.FeedParser
{
	/// <summary>
	/// Represents a RSS Parser for feed in format RSS 0.91, whose elements RSS 0.92 holds too.
	/// </summary>
	public class RSS091Parser : RSS092Parser
	{
		public RSS091Parser(Stream XMLStream)
			: base(XMLStream)
		{
		}

		public RSS091Parser()
		{
		}

		protected override void SaveFeedContent()
		{
			base.SaveFeedContent();
			XMLDoc.DocumentElement.SetAttribute("version", "0.91");
		}
	}
}
