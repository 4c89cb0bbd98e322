/*
 * Reads and writes an RSS 2.0 podcast feed with iTunes extension tags, working on the inherited
 * XMLDoc, FeedInfos and FeedItems. LoadFeedContent expects XMLDoc to already hold the feed. It
 * copies the stylesheet instruction and the XML declaration, then each child element of
 * /rss/channel into FeedInfos, then each item element into a new FeedItem added to FeedItems.
 * SaveFeedContent goes the other way: it replaces XMLDoc with a new document and rebuilds it from
 * FeedInfos and FeedItems through the AddNode and AddAttribute helpers. Dates are formatted while
 * the current thread's culture is temporarily set to en-US, and that culture is put back
 * afterwards.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Threading;
using branolix.W3CDateTime;
using System.Globalization;
using branolix.FeedParser;

namespace branolix.FeedParser
{
    /// <summary>
    /// RSS 2.0 parser that also maps the iTunes podcast tags, both at channel level and per item,
    /// onto the Podcast members of FeedInfos and FeedItem.
    /// </summary>
    public class PodcastParser : Parser
    {
        /// <summary>
        /// The stream goes straight to the base Parser constructor; this class adds no state of its
        /// own.
        /// </summary>
        public PodcastParser(Stream XMLStream) : base(XMLStream){}
        public PodcastParser() {}

        #region abstract methods implementation
        /// <summary>
        /// Fills FeedInfos and FeedItems from XMLDoc in two passes: first the channel's own child
        /// elements, then every item element. Both passes pick fields by element name, so the order
        /// of elements in the source does not matter. A repeated scalar element overwrites the
        /// earlier value, while repeated category elements accumulate.
        /// </summary>
        protected override void LoadFeedContent()
        {
            // SelectSingleNode returns null when the document has no xml-stylesheet instruction;
            // the cast then also yields null, and GetStylesheet receives null.
            XmlNode xsNode = XMLDoc.SelectSingleNode("/processing-instruction('xml-stylesheet')");
            XmlProcessingInstruction xslDeclaration = (XmlProcessingInstruction)xsNode;
            Feed.fStylesheet stylesheet = GetStylesheet(xslDeclaration);
            FeedInfos.StyleSheet.URL = stylesheet.URL;
            FeedInfos.StyleSheet.Type = stylesheet.Type;

            XmlNode xmlNode = XMLDoc;
            // Requires the document's first child to be the XML declaration; if it is any other
            // node, the explicit cast throws InvalidCastException before any channel data is read.
            XmlDeclaration xmlDeclaration = (XmlDeclaration)xmlNode.FirstChild;
            FeedInfos.XMLType.Version = xmlDeclaration.Version;
            FeedInfos.XMLType.Encoding = xmlDeclaration.Encoding;
            
            // The * step selects element children only, so comments and text between elements
            // never reach the switch. Name is the qualified name, so the iTunes cases match only
            // when the source uses the literal prefix "itunes". Item elements also come back from
            // this query but match no case here; the second pass handles them.
            XmlNodeList nodeList = XMLDoc.SelectNodes("/rss/channel/*");
            foreach (XmlNode node in nodeList)
            {
                switch (node.Name)
                {
                    //Required elements
                    case "title":
                        FeedInfos.Title = node.InnerText;
                        break;
                    case "link":
                        FeedInfos.Link = node.InnerText;
                        break;
                    case "description":
                        FeedInfos.Description = node.InnerText;
                        break;

                    //Optional channel elements
                    case "language":
                        FeedInfos.Language = node.InnerText;
                        break;
                    case "copyright":
                        FeedInfos.Copyright = node.InnerText;
                        break;
                    case "managingEditor":
                        FeedInfos.managingEditor = node.InnerText;
                        break;
                    case "webMaster":
                        FeedInfos.webMaster = node.InnerText;
                        break;
                    case "generator":
                        FeedInfos.Generator = node.InnerText;
                        break;
                    case "pubDate":
                        // The text is handed to W3CDateTime.Parse as is; whatever that parser does
                        // with a malformed date happens here, partway through loading.
                        FeedInfos.pubDate = W3CDateTime.W3CDateTime.Parse(node.InnerText);
                        break;
                    case "lastBuildDate":
                        FeedInfos.lastBuildDate = W3CDateTime.W3CDateTime.Parse(node.InnerText);
                        break;
                    case "image":
                        // ChildNodes includes whitespace and text nodes, whose names (such as
                        // "#text") match no case and are skipped.
                        foreach (XmlNode imageNode in node.ChildNodes)
                        {
                            switch (imageNode.Name)
                            {
                                case "url": FeedInfos.Image.URL = imageNode.InnerText; break;
                                case "link": FeedInfos.Image.Link = imageNode.InnerText; break;
                                case "title": FeedInfos.Image.Title = imageNode.InnerText; break;
                                // Width and height are kept as the raw strings from the feed; no
                                // number check is made.
                                case "width": FeedInfos.Image.Width = imageNode.InnerText; break;
                                case "height": FeedInfos.Image.Height = imageNode.InnerText; break;
                                case "description": FeedInfos.Image.Description = imageNode.InnerText; break;
                            }
                        }
                        break;
                    case "category":
                        // Each category element becomes its own FeedCategory appended in document
                        // order. A missing domain attribute is stored as an empty string rather
                        // than left unset, and SaveFeedContent writes that value back as the
                        // domain attribute.
                        FeedCategory category = new FeedCategory();
                        category.Name = node.InnerText;
                        tmpNode = node.Attributes.GetNamedItem("domain");
                        if (tmpNode != null)
                            category.URL = tmpNode.Value;
                        else category.URL = "";
                        FeedInfos.Categories.Add(category);
                        break;
                    case "itunes:author":
                        FeedInfos.Podcast.Author = node.InnerText;
                        break;                        
                    case "itunes:category":
                        // Only the text attribute of the first-level itunes:category is read;
                        // child elements of it are not visited. When the attribute is missing,
                        // continue moves to the next channel node, which has the same effect as
                        // break because nothing follows the switch in the loop body.
                        AttrNode = node.Attributes.GetNamedItem("text");
                        if (AttrNode != null)
                            FeedInfos.Podcast.Category = AttrNode.Value;
                        else continue;
                        break;
                    case "itunes:image":
                        // The artwork location comes from the href attribute, not the element
                        // text; without href, Podcast.Image keeps its earlier value.
                        AttrNode = node.Attributes.GetNamedItem("href");
                        if (AttrNode != null)
                            FeedInfos.Podcast.Image = AttrNode.Value;
                        else continue;
                        break;
                    case "itunes:keywords":
                        FeedInfos.Podcast.Keywords = node.InnerText;
                        break;
                    case "itunes:duration":
                        FeedInfos.Podcast.Duration = node.InnerText;
                        break;
                    case "itunes:subtitle":
                        FeedInfos.Podcast.Subtitle = node.InnerText;
                        break;
                    case "itunes:summary":
                        FeedInfos.Podcast.Summary = node.InnerText;
                        break;
                    case "itunes:block":
                        // Only the exact text "yes" gives true; "Yes", "true" or an empty element
                        // all give false.
                        if (node.InnerText == "yes") FeedInfos.Podcast.Block = true;
                        else FeedInfos.Podcast.Block = false;
                        break;
                    case "itunes:explicit":
                        if (node.InnerText == "yes") FeedInfos.Podcast.Explicit = true;
                        else FeedInfos.Podcast.Explicit = false;
                        break;
                    case "skipHours":
                        foreach (XmlNode hourNode in node.ChildNodes)
                        {
                            if (hourNode.Name == "hour")
                            {
                                // int.Parse throws on non-numeric text, which stops the whole
                                // load. A parsed value outside 0 to 23 is dropped silently: for
                                // example <hour>24</hour> sets nothing, while <hour>7</hour> sets
                                // SkipHours[7].
                                int hour = int.Parse(hourNode.InnerText);
                                if (hour >= 0 && hour <= 23)
                                    FeedInfos.SkipHours[hour] = true;
                            }
                        }
                        break;
                    case "skipDays":
                        foreach (XmlNode dayNode in node.ChildNodes)
                        {
                            if (dayNode.Name == "day")
                            {
                                // Day names are matched case-sensitively and mapped Monday to
                                // index 0 through Sunday to 6. SaveFeedContent uses the same
                                // mapping in reverse, so days round-trip. A misspelled or
                                // lower-case name is ignored.
                                switch (dayNode.InnerText)
                                {
                                    case "Monday": FeedInfos.SkipDays[0] = true; break;
                                    case "Tuesday": FeedInfos.SkipDays[1] = true; break;
                                    case "Wednesday": FeedInfos.SkipDays[2] = true; break;
                                    case "Thursday": FeedInfos.SkipDays[3] = true; break;
                                    case "Friday": FeedInfos.SkipDays[4] = true; break;
                                    case "Saturday": FeedInfos.SkipDays[5] = true; break;
                                    case "Sunday": FeedInfos.SkipDays[6] = true; break;
                                }
                            }
                        }
                        break;
                    case "cloud":
                        // Cloud settings come from attributes rather than child elements; port is
                        // stored as its string form.
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            switch (attr.Name)
                            {
                                case "domain": FeedInfos.Cloud.Domain = attr.Value; break;
                                case "port": FeedInfos.Cloud.Port = attr.Value; break;
                                case "path": FeedInfos.Cloud.Path = attr.Value; break;
                                case "registerProcedure": FeedInfos.Cloud.registerProcedure = attr.Value; break;
                                case "protocol": FeedInfos.Cloud.Protocol = attr.Value; break;
                            }
                        }
                        break;
                    case "ttl":
                        // TTL is kept as text, with no numeric parse.
                        FeedInfos.TTL = node.InnerText;
                        break;
                    case "rating":
                        FeedInfos.Rating = node.InnerText;
                        break;
                    case "textInput":
                        // Only the four known textInput children are copied; anything else inside
                        // textInput is ignored.
                        foreach (XmlNode textInputNode in node.ChildNodes)
                        {
                            switch (textInputNode.Name)
                            {
                                case "title": FeedInfos.textInput.Title = textInputNode.InnerText; break;
                                case "description": FeedInfos.textInput.Description = textInputNode.InnerText; break;
                                case "name": FeedInfos.textInput.Name = textInputNode.InnerText; break;
                                case "link": FeedInfos.textInput.Link = textInputNode.InnerText; break;
                            }
                        }
                        break;
                }
            }

            //parse each item
            nodeList = XMLDoc.SelectNodes("/rss/channel/item");
            foreach (XmlNode node in nodeList)
            {
                // A fresh FeedItem per item element, so values never carry over between items;
                // fields whose element is missing keep whatever the new FeedItem starts with.
                FeedItem item = new FeedItem();
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "title":
                            item.Title = childNode.InnerText;
                            break;
                        case "link":
                            item.Link = childNode.InnerText;
                            break;
                        case "description":
                            item.Description = childNode.InnerText;
                            break;
                        case "author":
                            item.Author = childNode.InnerText;
                            break;
                        case "comments":
                            item.Comments = childNode.InnerText;
                            break;
                        case "pubDate":
                            // Same date handling as the channel pubDate, stored on the item.
                            item.pubDate = W3CDateTime.W3CDateTime.Parse(childNode.InnerText);
                            break;
                        case "category":
                            // Mirrors the channel category case: one FeedCategory per element,
                            // with an empty-string URL when domain is absent.
                            FeedCategory category = new FeedCategory();
                            category.Name = childNode.InnerText;
                            tmpNode = childNode.Attributes.GetNamedItem("domain");
                            if (tmpNode != null)
                                category.URL = tmpNode.Value;
                            else category.URL = "";
                            item.Categories.Add(category);
                            break;
                        case "enclosure":
                            // The enclosure carries all its data in attributes; the RSS length
                            // attribute is stored in Enclosure.Size, and SaveFeedContent writes it
                            // back under the name length.
                            foreach (XmlAttribute anAttr in childNode.Attributes)
                            {
                                switch (anAttr.Name)
                                {
                                    case "url": item.Enclosure.URL = anAttr.Value; break;
                                    case "length": item.Enclosure.Size = anAttr.Value; break;
                                    case "type": item.Enclosure.Type = anAttr.Value; break;
                                }
                            }
                            break;
                        case "guid":
                            // The guid text is stored first, so it is kept even when isPermaLink
                            // is absent. In that case continue skips the flag and IsPermaLink
                            // keeps its initial value. Only the exact value "true" sets it; any
                            // other present value sets false.
                            item.GUID.guid = childNode.InnerText;
                            XmlNode attr = childNode.Attributes.GetNamedItem("isPermaLink");
                            if (attr == null) continue;
                            if (attr.Value == "true") item.GUID.IsPermaLink = true;
                            else item.GUID.IsPermaLink = false;
                            break;
                        case "source":
                            // The source name is the element text and its URL the url attribute; a
                            // missing url leaves Source.URL unset, and SaveFeedContent then writes
                            // no source element for the item.
                            item.Source.Name = childNode.InnerText;
                            XmlNode sourceAttr = childNode.Attributes.GetNamedItem("url");
                            if (sourceAttr == null) continue;
                            item.Source.URL = sourceAttr.Value;
                            break;
                        case "itunes:author":
                            item.Podcast.Author = childNode.InnerText;
                            break;
                        case "itunes:category":
                            // Same attribute-based reading as the channel itunes:category;
                            // continue here moves to the item's next child node.
                            AttrNode = childNode.Attributes.GetNamedItem("text");
                            if (AttrNode != null)
                                item.Podcast.Category = AttrNode.Value;
                            else continue;
                            break;
                        case "itunes:image":
                            AttrNode = childNode.Attributes.GetNamedItem("href");
                            if (AttrNode != null)
                                item.Podcast.Image = AttrNode.Value;
                            else continue;
                            break;
                        case "itunes:keywords":
                            item.Podcast.Keywords = childNode.InnerText;
                            break;
                        case "itunes:duration":
                            item.Podcast.Duration = childNode.InnerText;
                            break;
                        case "itunes:subtitle":
                            item.Podcast.Subtitle = childNode.InnerText;
                            break;
                        case "itunes:summary":
                            item.Podcast.Summary = childNode.InnerText;
                            break;
                        case "itunes:block":
                            // As at channel level, only the exact text "yes" counts as true.
                            if (childNode.InnerText == "yes") item.Podcast.Block = true;
                            else item.Podcast.Block = false;
                            break;
                        case "itunes:explicit":
                            if (childNode.InnerText == "yes") item.Podcast.Explicit = true;
                            else item.Podcast.Explicit = false;
                            break;
                    }
                }
                
                // Items are added only after all their children are read, in the order they appear
                // in the feed.
                FeedItems.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds XMLDoc from scratch, so any document previously loaded or built is discarded.
        /// Output element order follows the order of calls below, and each item element is attached
        /// to the channel only after all channel-level elements.
        /// </summary>
        protected override void SaveFeedContent()
        {
            XMLDoc = new XmlDocument();
            string itunesNamespaceURI = @"http://www.itunes.com/dtds/podcast-1.0.dtd";
            XmlNamespaceManager nsmanager = new XmlNamespaceManager(XMLDoc.NameTable);
            nsmanager.AddNamespace("itunes", itunesNamespaceURI);

            //<?xml-stylesheet ?>
            if (!string.IsNullOrEmpty(FeedInfos.StyleSheet.URL))
            {
                string xslDeclareStr = string.Format(@"href=""{0}"" type=""{1}""",
                                                     FeedInfos.StyleSheet.URL, FeedInfos.StyleSheet.Type);
                XmlNode xslDeclareNode = XMLDoc.CreateProcessingInstruction(@"xml-stylesheet", xslDeclareStr);
                XmlNode node = XMLDoc.AppendChild(xslDeclareNode);
            }

            //rss root element
            XmlNode rssNode = XMLDoc.CreateElement("rss");
            // The root carries version 2.0 and declares the itunes prefix, so the prefixed
            // elements created below resolve to the same namespace URI.
            XmlAttribute rssAttr = AddAttribute("version", "2.0", rssNode);
            AddAttribute("xmlns:itunes", itunesNamespaceURI, rssNode);

            //channel element
            XmlNode channelNode = XMLDoc.CreateElement("channel");
            XmlNode titleNode = AddNode("title", FeedInfos.Title, channelNode);
            XmlNode linkNode = AddNode("link", Feed.Trim(FeedInfos.Link), channelNode);
            XmlNode description = AddNode("description", FeedInfos.Description, channelNode);
            XmlNode languageNode = AddNode("language", FeedInfos.Language, channelNode);
            XmlNode copyrightNode = AddNode("copyright", FeedInfos.Copyright, channelNode);
            XmlNode managingEditorNode = AddNode("managingEditor", FeedInfos.managingEditor, channelNode);
            XmlNode webMasterNode = AddNode("webMaster", FeedInfos.webMaster, channelNode);
            AddNode(@"generator", FeedInfos.Generator, channelNode);

            XmlNode ttlNode = AddNode("ttl", FeedInfos.TTL, channelNode);
            AddNode("rating", FeedInfos.Rating, channelNode);

            // Keeps the name of the caller's culture so it can be restored afterwards. Switching
            // to en-US makes the ddd and MMM specifiers produce English abbreviations such as
            // "Mon" and "Jan", as RFC 822 style dates need, whatever the machine's locale.
            string StyledateTime = Thread.CurrentThread.CurrentCulture.ToString();
            Thread.CurrentThread.CurrentCulture = new CultureInfo(@"en-US");

            // DateTime.MinValue acts as the "not set" marker, so an unset date produces no pubDate
            // element at all.
            if (FeedInfos.pubDate.DateTime != DateTime.MinValue)
            {
                // TimeAsAbsoluteUT chooses between converting to universal time first and
                // formatting the stored time as is. The format string is day name, day, month
                // abbreviation, four-digit year, 24-hour time, then the K offset specifier.
                if (FeedInfos.TimeAsAbsoluteUT)
                {
                    XmlNode pubDate = AddNode("pubDate", FeedInfos.pubDate.ToUniversalTime().ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), channelNode);
                }
                else
                {
                    XmlNode pubDate = AddNode("pubDate", FeedInfos.pubDate.ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), channelNode);
                }
            }
            if (FeedInfos.lastBuildDate.DateTime != DateTime.MinValue)
            {
                if (FeedInfos.TimeAsAbsoluteUT)
                {
                    XmlNode lastBuildDate = AddNode("lastBuildDate", FeedInfos.lastBuildDate.ToUniversalTime().ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), channelNode);
                }
                else
                {
                    XmlNode lastBuildDate = AddNode("lastBuildDate", FeedInfos.lastBuildDate.ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), channelNode);
                }
            }

            // Restores the culture saved above; the image and later elements do not depend on it,
            // so the switch covers only the two channel dates.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(StyledateTime);
            
            // The whole image block, all six children, is written only when an image URL exists;
            // the other image fields alone never produce an image element.
            if (FeedInfos.Image.URL != string.Empty && FeedInfos.Image.URL != "" && FeedInfos.Image.URL != null)
            {
                //image element
                XmlNode imageNode = AddNode("image", channelNode);
                XmlNode urlNode = AddNode("url", Feed.Trim(FeedInfos.Image.URL), imageNode);
                XmlNode linkNode2 = AddNode("link", Feed.Trim(FeedInfos.Image.Link), imageNode);
                XmlNode titleNode2 = AddNode("title", FeedInfos.Image.Title, imageNode);
                XmlNode widthNode = AddNode("width", FeedInfos.Image.Width, imageNode);
                XmlNode heightNode = AddNode("height", FeedInfos.Image.Height, imageNode);
                XmlNode descriptionNode = AddNode("description", FeedInfos.Image.Description, imageNode);
            }

            // Every category gets a domain attribute call, using the URL that LoadFeedContent sets
            // to an empty string when the source had none.
            foreach (FeedCategory cat in FeedInfos.Categories)
            {
                // Category Node
                XmlNode categoryNode = AddNode("category", cat.Name, channelNode);
                XmlAttribute categoryAttribDomain = AddAttribute("domain", cat.URL, categoryNode);
            }

            // The skipDays container is built only when IsSkipDaysOrHoursEmpty returns false for
            // the flags.
            if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipDays))
            {
                XmlNode skipDayNodes = AddNode("skipDays", channelNode);
                // Each set flag is turned back into a day name with the Monday = 0 ... Sunday = 6
                // mapping used on load. For example, SkipDays[5] set gives <day>Saturday</day>,
                // and any index above 6 matches no case and writes nothing.
                for (int i = 0; i < FeedInfos.SkipDays.Count; ++i)
                {
                    if (FeedInfos.SkipDays[i])
                    {
                        int dayIndex = i;
                        switch (dayIndex)
                        {
                            case 0: XmlNode dayNode0 = AddNode("day", "Monday", skipDayNodes); break;
                            case 1: XmlNode dayNode1 = AddNode("day", "Tuesday", skipDayNodes); break;
                            case 2: XmlNode dayNode2 = AddNode("day", "Wednesday", skipDayNodes); break;
                            case 3: XmlNode dayNode3 = AddNode("day", "Thursday", skipDayNodes); break;
                            case 4: XmlNode dayNode4 = AddNode("day", "Friday", skipDayNodes); break;
                            case 5: XmlNode dayNode5 = AddNode("day", "Saturday", skipDayNodes); break;
                            case 6: XmlNode dayNode6 = AddNode("day", "Sunday", skipDayNodes); break;
                        }
                    }
                }
            }

            if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipHours))
            {
                XmlNode skipHourNodes = AddNode("skipHours", channelNode);
                // The hour is written as its own index, so SkipHours[3] set gives <hour>3</hour>,
                // which LoadFeedContent reads back into the same slot.
                for (int i = 0; i < FeedInfos.SkipHours.Count; ++i)
                {
                    if (FeedInfos.SkipHours[i])
                    {
                        XmlNode hourNode = AddNode("hour", i.ToString(), skipHourNodes);
                    }
                }
            }

            // The cloud element depends on Domain alone; once Domain is set, all five attributes
            // are added, including ones that may be empty.
            if (FeedInfos.Cloud.Domain != string.Empty && FeedInfos.Cloud.Domain != "" && FeedInfos.Cloud.Domain != null)
            {
                XmlNode cloudNode = AddNode("cloud", channelNode);
                XmlAttribute cloudDomain = AddAttribute("domain", FeedInfos.Cloud.Domain, cloudNode);
                XmlAttribute cloudPort = AddAttribute("port", FeedInfos.Cloud.Port, cloudNode);
                XmlAttribute cloudPath = AddAttribute("path", FeedInfos.Cloud.Path, cloudNode);
                XmlAttribute cloudRegister = AddAttribute("registerProcedure", FeedInfos.Cloud.registerProcedure, cloudNode);
                XmlAttribute cloudProtocol = AddAttribute("protocol", FeedInfos.Cloud.Protocol, cloudNode);
            }

            // textInput is keyed on its Link: without a link, title, description and name are not
            // written even if set.
            if (FeedInfos.textInput.Link != string.Empty && FeedInfos.textInput.Link != "" && FeedInfos.textInput.Link != null)
            {
                XmlNode textinputNode = AddNode("textInput", channelNode);
                XmlNode textinputTitleNode = AddNode("title", FeedInfos.textInput.Title, textinputNode);
                XmlNode textinputDescrNode = AddNode("description", FeedInfos.textInput.Description, textinputNode);
                XmlNode textinputNameNode = AddNode("name", FeedInfos.textInput.Name, textinputNode);
                XmlNode textinputLinkNode = AddNode("link", Feed.Trim(FeedInfos.textInput.Link), textinputNode);
            }

            // This AddNode overload takes the iTunes namespace URI, so the prefixed element is
            // placed in that namespace rather than created with a plain name containing a colon.
            AddNode(@"itunes:author", FeedInfos.Podcast.Author, channelNode, itunesNamespaceURI);

            if (FeedInfos.Podcast.Category != string.Empty)
            {
                if (FeedInfos.Podcast.Category != "" && FeedInfos.Podcast.Category != null)
                {
                    // This overload creates the itunes:category node without a parent, so the text
                    // attribute can be added before the node is attached to the channel.
                    XmlNode podCatNode = AddNode("itunes:category", itunesNamespaceURI, true);
                    XmlAttribute podCatAttr = AddAttribute("text", FeedInfos.Podcast.Category, podCatNode);
                    if (podCatNode != null) channelNode.AppendChild(podCatNode);
                }
            }

            if (FeedInfos.Podcast.Image != string.Empty)
            {
                if (FeedInfos.Podcast.Image != "" && FeedInfos.Podcast.Image != null)
                {
                    XmlNode podImageNode = AddNode("itunes:image", itunesNamespaceURI, true);
                    // The artwork location goes into the href attribute, matching what
                    // LoadFeedContent reads, after passing through Feed.Trim.
                    XmlAttribute podImageAttr = AddAttribute("href", Feed.Trim(FeedInfos.Podcast.Image), podImageNode);
                    if (podImageNode != null) channelNode.AppendChild(podImageNode);
                }
            }

            XmlNode podKeywordNode = AddNode("itunes:keywords", FeedInfos.Podcast.Keywords, channelNode, itunesNamespaceURI);
            XmlNode podDurationNode = AddNode("itunes:duration", FeedInfos.Podcast.Duration, channelNode, itunesNamespaceURI);
            XmlNode podSubtitleNode = AddNode("itunes:subtitle", FeedInfos.Podcast.Subtitle, channelNode, itunesNamespaceURI);
            XmlNode podSummaryNode = AddNode("itunes:summary", FeedInfos.Podcast.Summary, channelNode, itunesNamespaceURI);

            // Block and Explicit are written only when true, as "yes"; false produces no element.
            // On reload an absent element leaves the default in place, and LoadFeedContent reads
            // any value other than "yes" as false.
            if (FeedInfos.Podcast.Block)
            {
                XmlNode podBlockNode = AddNode("itunes:block", "yes", channelNode, itunesNamespaceURI);
            }

            if (FeedInfos.Podcast.Explicit)
            {
                XmlNode podExplicitNode = AddNode("itunes:explicit", "yes", channelNode, itunesNamespaceURI);
            }

            //items element
            foreach (FeedItem item in FeedItems)
            {
                // Each item element is built in full before being attached, so it lands after
                // every channel-level element added above.
                XmlNode itemNode = XMLDoc.CreateElement("item");
                XmlNode titleNodeitem = AddNode("title", item.Title, itemNode);
                XmlNode linkNodeitem = AddNode("link", Feed.Trim(item.Link), itemNode);
                XmlNode descriptionNodeitem = AddNode("description", item.Description, itemNode);
                XmlNode authorNodeitem = AddNode("author", item.Author, itemNode);
                XmlNode commentNodeitem = AddNode("comments", item.Comments, itemNode);

                // A source element is written only when its URL is set, so a source that has a
                // name but no URL is not written.
                if (item.Source.URL != string.Empty)
                {
                    if (item.Source.URL != "" && item.Source.URL != null)
                    {
                        XmlNode sourceNode = AddNode("source", item.Source.Name, itemNode);
                        XmlAttribute sourceURLAttr = AddAttribute("url", Feed.Trim(item.Source.URL), sourceNode);
                    }
                }
                // The culture is switched and restored per item, and only for items that have a
                // date; StyledateTime is reused to hold the caller's culture each time.
                if (item.pubDate.DateTime != DateTime.MinValue)
                {
                    StyledateTime = Thread.CurrentThread.CurrentCulture.ToString();
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(@"en-US");

                    if (FeedInfos.TimeAsAbsoluteUT)
                    {
                        XmlNode itempubDate = AddNode("pubDate", item.pubDate.ToUniversalTime().ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), itemNode);
                    }
                    else
                    {
                        XmlNode itempubDate = AddNode("pubDate", item.pubDate.ToString(@"ddd, dd MMM yyyy HH:mm:ss K"), itemNode);
                    }

                    Thread.CurrentThread.CurrentCulture = new CultureInfo(StyledateTime);
                }
                // The guid element always gets an explicit isPermaLink attribute, "true" or
                // "false", even if the source feed had none.
                if (item.GUID.guid != string.Empty)
                {
                    if (item.GUID.guid != "" && item.GUID.guid != null)
                    {
                        XmlNode guidNode = AddNode("guid", Feed.Trim(item.GUID.guid), itemNode);
                        if (item.GUID.IsPermaLink)
                        {
                            XmlAttribute guidAttr = AddAttribute("isPermaLink", "true", guidNode);
                        }
                        else
                        {
                            XmlAttribute guidAttr = AddAttribute("isPermaLink", "false", guidNode);
                        }
                    }
                }
                // The enclosure is keyed on its URL; Size is written back under the RSS attribute
                // name length.
                if (item.Enclosure.URL != string.Empty)
                {
                    if (item.Enclosure.URL != "" && item.Enclosure.URL != null)
                    {
                        XmlNode enclosureNode = AddNode("enclosure", itemNode);
                        XmlAttribute enclosureURL = AddAttribute("url", Feed.Trim(item.Enclosure.URL), enclosureNode);
                        XmlAttribute enclosureSize = AddAttribute("length", item.Enclosure.Size, enclosureNode);
                        XmlAttribute enclosureType = AddAttribute("type", item.Enclosure.Type, enclosureNode);
                    }
                }
                
                // Item categories follow the same rule as channel ones: one element per entry,
                // each with a domain attribute.
                foreach (FeedCategory cat in item.Categories)
                {
                    // Category Node
                    XmlNode categoryNode = AddNode("category", cat.Name, itemNode);
                    XmlAttribute categoryAttribDomain = AddAttribute("domain", cat.URL, categoryNode);
                }

                //podcast section----------------

                XmlNode podAuthorNode = AddNode("itunes:author", item.Podcast.Author, itemNode, itunesNamespaceURI);

                // Same detached-node pattern as the channel itunes:category: attribute first, then
                // appended to the item.
                if (item.Podcast.Category != string.Empty && item.Podcast.Category != "" && item.Podcast.Category != null)
                {
                    XmlNode itemcatNode = AddNode("itunes:category", itunesNamespaceURI, true);
                    XmlAttribute itemcatAttr = AddAttribute("text", item.Podcast.Category, itemcatNode);
                    if (itemcatNode != null) itemNode.AppendChild(itemcatNode);
                }

                if (item.Podcast.Image != string.Empty)
                {
                    if (item.Podcast.Image != "" && item.Podcast.Image != null)
                    {
                        XmlNode imageNode = AddNode("itunes:image", itunesNamespaceURI, true);
                        XmlAttribute imageAttr = AddAttribute("href", Feed.Trim(item.Podcast.Image), imageNode);
                        if (imageNode != null) itemNode.AppendChild(imageNode);
                    }
                }

                XmlNode keywordNode = AddNode("itunes:keywords", item.Podcast.Keywords, itemNode, itunesNamespaceURI);
                XmlNode durationNode = AddNode("itunes:duration", item.Podcast.Duration, itemNode, itunesNamespaceURI);
                XmlNode subtitleNode = AddNode("itunes:subtitle", item.Podcast.Subtitle, itemNode, itunesNamespaceURI);
                XmlNode summaryNode = AddNode("itunes:summary", item.Podcast.Summary, itemNode, itunesNamespaceURI);

                // As at channel level, item block and explicit flags produce an element only when
                // true.
                if (item.Podcast.Block)
                {
                    XmlNode blockNode = AddNode("itunes:block", "yes", itemNode, itunesNamespaceURI);
                }

                if (item.Podcast.Explicit)
                {
                    XmlNode explicitNode = AddNode("itunes:explicit", "yes", itemNode, itunesNamespaceURI);
                }

                // Items are appended in FeedItems order, after all channel-level children.
                XmlNode nodePtr1 = channelNode.AppendChild(itemNode);
            }
          
            // The channel is attached to rss only after everything is built, and rss becomes the
            // document element last, after the stylesheet instruction if one was added.
            rssNode.AppendChild(channelNode);
            XmlNode nodePtr2 = XMLDoc.AppendChild(rssNode);
        }
        #endregion
    }
}
