/*
 * Reads and writes Atom feeds on top of the Parser base class, which holds the XML document, the
 * feed-level FeedInfos and the FeedItems list. LoadFeedContent walks an already loaded XMLDoc and
 * copies the stylesheet, the XML declaration, the feed fields and each entry into those shared
 * members. SaveFeedContent does the reverse, building a new XMLDoc from the same members. Dates
 * are parsed with W3CDateTime on load and written with the "s" format on save, under an en-US
 * thread culture.
 */
using System;
using System.Text;
using System.Xml;
using branolix.W3CDateTime;
using System.Threading;
using System.Globalization;
using System.IO;

namespace branolix.FeedParser
{
	/// <summary>
	/// Interface to an Atom File.
	/// </summary>
	public class AtomParser : Parser
	{
		public AtomParser(Stream XMLStream) : base(XMLStream)
		{
		}

		/// <summary>
		/// Creates an empty parser, as FeedParser.CreateFeed does, for a feed that is filled in
		/// code and then saved.
		/// </summary>
		public AtomParser() : base()
		{
		}

		/// <summary>
		/// Load the Atom Feed Contents.
		/// </summary>
		protected override void LoadFeedContent()
		{
			// Load the Stylesheet XMl Node.
			XmlProcessingInstruction TmpStyleXmlNode = (XmlProcessingInstruction)XMLDoc.SelectSingleNode("//processing-instruction(\"xml-stylesheet\")");
			Feed.fStylesheet TmpStylesheet = this.GetStylesheet(TmpStyleXmlNode);

			// Save the Stylesheet Informations.
			FeedInfos.StyleSheet.URL = TmpStylesheet.URL;
			FeedInfos.StyleSheet.Type = TmpStylesheet.Type;

			// Load the XML Type
			XmlNode TmpXmlTypeNode = XMLDoc.FirstChild;
			// The document's first child must be the XML declaration, otherwise this cast throws
			// InvalidCastException.
			XmlDeclaration TmpXMLDeclaration = (XmlDeclaration)TmpXmlTypeNode;

			// Set the XML Type Informations.
			FeedInfos.XMLType.Version = TmpXMLDeclaration.Version;
			FeedInfos.XMLType.Encoding = TmpXMLDeclaration.Encoding;


			// Only direct children of the root are examined. Names are compared as qualified
			// names, so a prefixed element does not match, and unmatched names, comments and text
			// nodes are skipped.
			XmlNodeList TmpXMLNodes = XMLDoc.DocumentElement.ChildNodes; // Get the Rootnode of the FeedXMLDocument

			// Go for each Element (<entry></entry>) within the Feed
			foreach (XmlNode TmpXMLNode in TmpXMLNodes)
			{
				switch (TmpXMLNode.Name)
				{
					// If a feed-level element repeats, its last occurrence wins.
					case "title":
						FeedInfos.Title = TmpXMLNode.InnerText;
						break;

					case "subtitle":
						FeedInfos.Description = TmpXMLNode.InnerText;
						break;

					case "updated":
						FeedInfos.pubDate = W3CDateTime.W3CDateTime.Parse(TmpXMLNode.InnerText);
						break;

					case "id":
						FeedInfos.ID = TmpXMLNode.InnerText;
						break;

					case "author":
						// The editor is taken from a name attribute on the author element; an
						// author without that attribute leaves managingEditor unchanged.
						XmlNode TmpManagingEditorNode = TmpXMLNode.Attributes.GetNamedItem("name");
						if (TmpManagingEditorNode != null)
							FeedInfos.managingEditor = TmpManagingEditorNode.Value;
						break;

					case "entry":
						// Each entry gets a fresh FeedItem, filled from its child elements and
						// added to FeedItems only after all of them are read.
						FeedItem TmpFeedItem = new FeedItem();

						XmlNodeList TmpItemChildNodes = TmpXMLNode.ChildNodes;
						foreach (XmlNode TmpXMLChildNode in TmpItemChildNodes)
						{
							switch (TmpXMLChildNode.Name)
							{
								case "title":
									TmpFeedItem.Title = TmpXMLChildNode.InnerText;
									break;

								case "link":
									XmlNode TmpTypeNode = TmpXMLChildNode.Attributes.GetNamedItem("rel");
									if (TmpTypeNode != null)
									{
										// A link whose rel is enclosure fills the enclosure's
										// type, size and URL from its type, length and href
										// attributes, each only when present; a link with any
										// other rel value is not read.
										if (TmpTypeNode.Value == "enclosure")
										{
											XmlNode TmpEnclosureTypeNode = TmpXMLChildNode.Attributes.GetNamedItem("type");
											if (TmpEnclosureTypeNode != null)
												TmpFeedItem.Enclosure.Type = TmpEnclosureTypeNode.Value;

											XmlNode TmpEnclosureLength = TmpXMLChildNode.Attributes.GetNamedItem("length");
											if (TmpEnclosureLength != null)
												TmpFeedItem.Enclosure.Size = TmpEnclosureLength.Value;

											XmlNode TmpEnclosureURL = TmpXMLChildNode.Attributes.GetNamedItem("href");
											if (TmpEnclosureURL != null)
												TmpFeedItem.Enclosure.URL = TmpEnclosureURL.Value;
										}
									}
									else
									{
										// Only a link without rel sets the item link, and with
										// several such links the last one wins.
										XmlNode TmpLinkNode = TmpXMLChildNode.Attributes.GetNamedItem("href");
										if (TmpLinkNode != null)
											TmpFeedItem.Link = TmpLinkNode.Value;
									}
									break;

								case "id":
									// The entry id is stored as the GUID and is always marked as a
									// permalink.
									TmpFeedItem.GUID.guid = TmpXMLChildNode.InnerText;
									TmpFeedItem.GUID.IsPermaLink = true;
									break;

								case "updated":
									TmpFeedItem.pubDate = W3CDateTime.W3CDateTime.Parse(TmpXMLChildNode.InnerText);
									break;

								case "summary":
									TmpFeedItem.Description = TmpXMLChildNode.InnerText;
									break;
							}
						}

						FeedItems.Add(TmpFeedItem);
						break;
				}
			}
		}

		/// <summary>
		///  Save the Atom Feed Contents.
		/// </summary>
		protected override void SaveFeedContent()
		{
			// A new document replaces whatever was loaded, and no XML declaration is added to it.
			XMLDoc = new XmlDocument();

			if (!String.IsNullOrEmpty(FeedInfos.StyleSheet.URL))
			{
				string strXml = String.Format("href=\"{0}\" type=\"{1}\"", FeedInfos.StyleSheet.URL, FeedInfos.StyleSheet.Type);
				XmlNode xmlXslTemplate = XMLDoc.CreateProcessingInstruction("xml-stylesheet", strXml);
				// The stylesheet instruction is only written when a stylesheet URL is set, and it
				// is appended before the root element so it comes first in the output.
				XmlNode xmlczXslTemplate = XMLDoc.AppendChild(xmlXslTemplate);
			}

			XmlNode TmpRootNode = AddNode("feed");
			// Declares the Atom namespace as the default namespace on the root.
			XmlAttribute TmpRootAttr = AddAttribute("xmlns", "http://www.w3.org/2005/Atom", TmpRootNode);


			XmlNode TmpTitleNode = AddNode("title", FeedInfos.Title, TmpRootNode);

			// The feed-level link element is written only for a non-null, non-empty Link.
			if (FeedInfos.Link != string.Empty && FeedInfos.Link != "" && FeedInfos.Link != null)
			{
				XmlNode TmpLinkNode = AddNode("link", TmpRootNode);
				XmlAttribute TmpLinkAttr = AddAttribute("href", Feed.Trim(FeedInfos.Link), TmpLinkNode);
			}

			XmlNode TmpSubtitleNode = AddNode("subtitle", FeedInfos.Description, TmpRootNode);
			// An author element with a name child is always written, whatever managingEditor
			// holds.
			XmlNode TmpAuthorNode = AddNode("author", TmpRootNode);
			XmlNode TmpManagingEditorNode = AddNode("name", FeedInfos.managingEditor, TmpAuthorNode);
			XmlNode TmpIDNode = AddNode("id", FeedInfos.ID, TmpRootNode);

			// The current culture name is saved so it can be restored after the date is formatted
			// under en-US.
			string TmpLocale = Thread.CurrentThread.CurrentCulture.ToString();
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

			// An unset date, equal to default(DateTime), writes no updated element.
			if (FeedInfos.pubDate.DateTime != default(DateTime))
			{
				if (FeedInfos.TimeAsAbsoluteUT)
				{
					// With TimeAsAbsoluteUT the date is converted to universal time before
					// formatting.
					XmlNode TmpPubDateNode = AddNode("updated", FeedInfos.pubDate.ToUniversalTime().ToString("s"), TmpRootNode);
				}
				else
				{
					XmlNode TmPubDateNode = AddNode("updated", FeedInfos.pubDate.ToString("s"), TmpRootNode);
				}
			}

			Thread.CurrentThread.CurrentCulture = new CultureInfo(TmpLocale);

			foreach (FeedItem TmpFeedItem in FeedItems)
			{
				// The entry is built detached and appended to the root at the end of the loop
				// body, so entries keep the order of FeedItems.
				XmlNode TmpItemNode = XMLDoc.CreateElement("entry");
				XmlNode TmpItemTitleNode = AddNode("title", TmpFeedItem.Title, TmpItemNode);

				// Every entry gets a link element, even when its Link is empty.
				XmlNode TmpItemLinkNode = AddNode("link", TmpItemNode);
				XmlAttribute TmpItemLinkAttr = AddAttribute("href", Feed.Trim(TmpFeedItem.Link), TmpItemLinkNode);

				XmlNode TmpItemDescriptionNode = AddNode("summary", TmpFeedItem.Description, TmpItemNode);

				if (TmpFeedItem.pubDate.DateTime != default(DateTime))
				{
					TmpLocale = Thread.CurrentThread.CurrentCulture.ToString();
					Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
					// The feed-level TimeAsAbsoluteUT setting also decides whether item dates are
					// converted.
					if (FeedInfos.TimeAsAbsoluteUT)
						// Set the time in the Universal Time Zone.
						AddNode("updated", TmpFeedItem.pubDate.ToUniversalTime().ToString("s"), TmpItemNode);
					else
					{
						XmlNode TmpItemPubDateNode = AddNode("updated", TmpFeedItem.pubDate.ToString("s"), TmpItemNode);
					}

					Thread.CurrentThread.CurrentCulture = new CultureInfo(TmpLocale);
				}
				// Save the GUID
				if (TmpFeedItem.GUID.guid != string.Empty && TmpFeedItem.GUID.guid != "" && TmpFeedItem.GUID.guid != null)
				{
					XmlNode TmpItemGUIDNode = AddNode("id", TmpFeedItem.GUID.guid, TmpItemNode);
				}

				// An enclosure link is written only when its URL is non-null and non-empty; its
				// type and length attributes are added whatever their values.
				if (TmpFeedItem.Enclosure.URL != string.Empty && TmpFeedItem.Enclosure.URL != null)
				{
					XmlNode TmpItemTypeEnclosureNode = AddNode("link", TmpItemNode);
					XmlAttribute TmpItemRelEnclosureAttr = AddAttribute("rel", "enclosure", TmpItemTypeEnclosureNode);
					XmlAttribute TmpItemTypeEnclosureAttr = AddAttribute("type", TmpFeedItem.Enclosure.Type, TmpItemTypeEnclosureNode);
					XmlAttribute TmpItemURLEnclosureAttr = AddAttribute("href", Feed.Trim(TmpFeedItem.Enclosure.URL), TmpItemTypeEnclosureNode);
					XmlAttribute TmpItemLenEnclosureAttr = AddAttribute("length", TmpFeedItem.Enclosure.Size, TmpItemTypeEnclosureNode);
				}
				
				// Add the Child Node to the Document
				XmlNode TmpAppendItemNode = TmpRootNode.AppendChild(TmpItemNode);
			}

			// The root is attached last, after all entries, so a stylesheet instruction appended
			// earlier comes before it.
			XmlNode TmpAppendRootNode = XMLDoc.AppendChild(TmpRootNode);// Add the ChildNode to the Document.
		}
	}
}
