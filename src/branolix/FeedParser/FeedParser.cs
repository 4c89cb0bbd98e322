using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace branolix.FeedParser
{
	public class FeedParser
	{
		public List<Parser> Feeds = new List<Parser>();

		public FeedParser()
		{
		}

		/// <summary>
		/// Creates a Feed with the specified Type.
		/// </summary>
		/// <param name="Type">The Type of the Feed.</param>
		public void CreateFeed(FeedType Type)
		{
			Parser NewFeed = null;

			switch (Type)
			{
				case FeedType.RSS091:
					NewFeed = new RSS091Parser();
					break;
				case FeedType.RSS092:
					NewFeed = new RSS092Parser();
					break;
				case FeedType.RSS20:
					NewFeed = new RSS20Parser();
					break;
				case FeedType.xtPodcast:
					NewFeed = new PodcastParser();
					break;
				case FeedType.xtAtom:
					NewFeed = new AtomParser();
					break;
				case FeedType.RDF:
					throw new NotSupportedException();
				case FeedType.xtUnknown:
					throw new NotSupportedException();
				default:
					NewFeed = new RSS20Parser();
					break;
			}

			NewFeed.FeedInfos.Type = Type;
			Feeds.Add(NewFeed);
		}

		/// <summary>
		/// Reads the Feed from the Stream and adds it to the Feedmanager.
		/// </summary>
		/// <param name="XMLStream">The Stream holding the Feed XML.</param>
		public Parser AddFeed(Stream XMLStream)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			XMLStream.Position = 0;
			long seek = XMLStream.Seek(0, SeekOrigin.Begin);
			Parser FeedParser = null;

			try
			{

				// Load the XML
				doc.Load(XMLStream);

				FeedType tmpFeedType = GetFeedType(doc);

				switch (tmpFeedType)
				{
					case FeedType.RSS091:
						FeedParser = new RSS091Parser(XMLStream);
						break;

					case FeedType.RSS092:
						FeedParser = new RSS092Parser(XMLStream);
						break;

					case FeedType.RSS20:
						FeedParser = new RSS20Parser(XMLStream);
						break;

					case FeedType.xtPodcast:
						FeedParser = new PodcastParser(XMLStream);
						break;

					case FeedType.xtAtom:
						FeedParser = new AtomParser(XMLStream);
						break;

					case FeedType.RDF:
						break;

					case FeedType.xtUnknown:
						break;

					default:
						FeedParser = new RSS20Parser(XMLStream);
						break;
				}

				Feeds.Add(FeedParser); // Add it to the List.
			}
			catch
			{
				throw new NotSupportedException();
			}

			return FeedParser;
		}

		/// <summary>
		/// Retrieves right Feedtype.
		/// </summary>
		public static branolix.FeedParser.FeedType GetFeedType(XmlDocument tmpXMLDoc)
		{
			XmlNode tmpNode = tmpXMLDoc.DocumentElement; // Get the Rootnode of the FeedXMLDocument
			branolix.FeedParser.FeedType TmpFeedType = branolix.FeedParser.FeedType.xtUnknown;

			// Try to Figure out what Type this Feed is.
			switch (tmpNode.Name)
			{
				// Atom Feed. Quick and Secure.
				case "feed":
				case "Atom":
					TmpFeedType = FeedType.xtAtom;
					break;

				// First Method: Feed is an RDF Feed.
				case "rdf:RDF":
				case "RDF":
					TmpFeedType = FeedType.RDF;
					break;

				// Second Method: Feed seems to be an RSS Feed.
				case "rss":
				case "RSS":

					XmlNode XMLNode = tmpNode.Attributes.GetNamedItem("feedUrl");
					if (XMLNode != null)
					// If this condition is match, the tested Feed is a iTunes File.
					{
						TmpFeedType = FeedType.xtPodcast;
					}
					else
					// Get the RSS Version of the feed.
					{
						XMLNode = tmpNode.Attributes.GetNamedItem("version");
						if (XMLNode != null)
						{
							switch (XMLNode.Value)
							{
								case "0.91": TmpFeedType = FeedType.RSS091; break;
								case "0.92": TmpFeedType = FeedType.RSS092; break;
								case "2.0": TmpFeedType = FeedType.RSS20; break;
								default:
									break;
							}
						}
					}
					break;

				// No Operation.
				default: break;
			}

			return TmpFeedType;
		}

		/// <summary>
		/// Retrieves right Feedtype as String.
		/// </summary>
		public static branolix.FeedParser.FeedType GetFeedTypeByString(string FeedTypeStr)
		{
			switch (FeedTypeStr)
			{
				case "RSS20": return FeedType.RSS20;

				// Old Version: RSS 0.92
				case "RSS92": return FeedType.RSS092;

				// This one handels the generic String format of RSS .90 and .91.
				case "RSS09": return FeedType.RSS091;

				case "ATOM": return FeedType.xtAtom;

				case "RDF": return FeedType.RDF;

				case "PODCAST": return FeedType.xtPodcast;

				default: return FeedType.xtUnknown;
			}
		}
	}
}
