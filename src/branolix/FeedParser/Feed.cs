using System.Collections.Generic;

namespace branolix.FeedParser
{
	/// <summary>
	/// The informations of a feed's channel.
	/// </summary>
	public class Feed
	{
		public class fStylesheet { public string URL = ""; public string Type = ""; }
		public class fXMLType { public string Version; public string Encoding; }
		public class fImage { public string URL; public string Link; public string Title; public string Width; public string Height; public string Description; }
		public class fCloud { public string Domain; public string Port; public string Path; public string registerProcedure; public string Protocol; }
		public class fTextInput { public string Title; public string Description; public string Name; public string Link; }

		public FeedType Type;
		public string Title;
		public string Description;
		public string Link;
		public string Language;
		public string Copyright;
		public string managingEditor;
		public string webMaster;
		public string Generator;
		public string ID;
		public string Rating;
		public string TTL;
		public bool TimeAsAbsoluteUT;
		public branolix.W3CDateTime.W3CDateTime pubDate;
		public branolix.W3CDateTime.W3CDateTime lastBuildDate;
		public fStylesheet StyleSheet = new fStylesheet();
		public fXMLType XMLType = new fXMLType();
		public fImage Image = new fImage();
		public fCloud Cloud = new fCloud();
		public fTextInput textInput = new fTextInput();
		public fPodcast Podcast;
		public List<FeedCategory> Categories = new List<FeedCategory>();
		public List<bool> SkipDays = new List<bool>(new bool[7]);
		public List<bool> SkipHours = new List<bool>(new bool[24]);

		/// <summary>
		/// An address as written to the feed: without surrounding white space, empty for none.
		/// </summary>
		public static string Trim(string Value)
		{
			return Value == null ? string.Empty : Value.Trim();
		}
	}

	public class FeedCategory
	{
		public string Name;
		public string URL;
	}

	public class FeedItem
	{
		public class fEnclosure { public string URL; public string Type; public string Size; }
		public class fGUID { public string guid; public bool IsPermaLink; }
		public class fSource { public string Name; public string URL; }

		public string Title;
		public string Link;
		public string Description;
		public string Author;
		public string Comments;
		public branolix.W3CDateTime.W3CDateTime pubDate;
		public fEnclosure Enclosure = new fEnclosure();
		public fGUID GUID = new fGUID();
		public fSource Source = new fSource();
		public fPodcast Podcast;
		public List<FeedCategory> Categories = new List<FeedCategory>();
	}
}
