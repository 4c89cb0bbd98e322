/*
 * Reads and writes RSS 2.0 feeds for the Parser base class. LoadFeedContent walks an already
 * loaded XMLDoc and fills FeedInfos with channel data and FeedItems with one FeedItem per item
 * element. SaveFeedContent works the other way, building a fresh XMLDoc from those same two
 * members. Both methods match element and attribute names with case-sensitive string switches and
 * skip names they do not know. Dates go through W3CDateTime.Parse on the way in and are written
 * with the "R" format on the way out, under a temporary en-US thread culture. Both directions use
 * the same day-name-to-index table (Monday 0 to Sunday 6), so skip days written by one are read
 * back by the other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using branolix.W3CDateTime;

namespace branolix.FeedParser
{
    /// <summary>
    /// Concrete Parser for RSS 2.0. It supplies only the load and save steps; XMLDoc, FeedInfos and
    /// FeedItems come from the base class.
    /// </summary>
    public class RSS20Parser : Parser
    {
        /// <summary>
        /// Hands the stream straight to the base constructor; this class adds nothing of its own to
        /// construction.
        /// </summary>
        public RSS20Parser(Stream XMLStream)
            : base(XMLStream)
        {
        }
        /// <summary>
        /// Creates the parser without passing any stream to the base class.
        /// </summary>
        public RSS20Parser() { }
        /// <summary>
        /// Fills FeedInfos and FeedItems from XMLDoc in three passes: the stylesheet instruction
        /// and XML declaration, then every child of /rss/channel, then each /rss/channel/item.
        /// Nothing is cleared first, so categories and items are appended to whatever the lists
        /// already hold. A scalar field that appears more than once in the feed ends up with its
        /// last occurrence.
        /// </summary>
        protected override void LoadFeedContent()
        {
            // processing instruction laden
            XmlProcessingInstruction xmlpi = (XmlProcessingInstruction)XMLDoc.SelectSingleNode("//processing-instruction(\"xml-stylesheet\")");
            // xmlpi is null when the document has no xml-stylesheet processing instruction;
            // GetStylesheet receives it either way, and only the URL and Type it returns are
            // copied into FeedInfos.
            Feed.fStylesheet tmpStyleSheet = GetStylesheet(xmlpi);
            FeedInfos.StyleSheet.URL = tmpStyleSheet.URL;
            FeedInfos.StyleSheet.Type = tmpStyleSheet.Type;

            // Requires the document's first node to be its XML declaration. Any other node type
            // makes this cast throw InvalidCastException, and a document with no nodes gives null
            // and then a NullReferenceException on the next line.
            XmlDeclaration xmld = (XmlDeclaration)XMLDoc.FirstChild;
            FeedInfos.XMLType.Version = xmld.Version;
            FeedInfos.XMLType.Encoding = xmld.Encoding;


            // Reused, first for the channel children and then for the item elements.
            XmlNodeList XMLnodes;
            // feed
            XMLnodes = XMLDoc.SelectNodes("/rss/channel/*");
            // The selection also contains item elements; they match no case below and are read in
            // the second pass instead.
            foreach (XmlNode XMLnode in XMLnodes)
            {
                // Matching uses the qualified Name and is case-sensitive, so prefixed or
                // differently cased elements are ignored, as is any element not listed.
                switch (XMLnode.Name)
                {
                    case "title":
                        FeedInfos.Title = XMLnode.InnerText;
                        break;
                    case "link":
                        FeedInfos.Link = XMLnode.InnerText;
                        break;
                    case "description":
                        FeedInfos.Description = XMLnode.InnerText;
                        break;
                    case "language":
                        FeedInfos.Language = XMLnode.InnerText;
                        break;
                    case "copyright":
                        FeedInfos.Copyright = XMLnode.InnerText;
                        break;
                    // Only the direct children of image are read. Each known child overwrites the
                    // matching Image field, and width and height stay as strings with no number
                    // check.
                    case "image":
                        foreach (XmlNode XMLimgnode in XMLnode.ChildNodes)
                        {
                            switch (XMLimgnode.Name)
                            {
                                case "url":
                                    FeedInfos.Image.URL = XMLimgnode.InnerText;
                                    break;
                                case "link":
                                    FeedInfos.Image.Link = XMLimgnode.InnerText;
                                    break;
                                case "title":
                                    FeedInfos.Image.Title = XMLimgnode.InnerText;
                                    break;
                                case "width":
                                    FeedInfos.Image.Width = XMLimgnode.InnerText;
                                    break;
                                case "height":
                                    FeedInfos.Image.Height = XMLimgnode.InnerText;
                                    break;
                                case "description":
                                    FeedInfos.Image.Description = XMLimgnode.InnerText;
                                    break;
                            }
                        }
                        break;
                    case "managingEditor":
                        FeedInfos.managingEditor = XMLnode.InnerText;
                        break;
                    case "webMaster":
                        FeedInfos.webMaster = XMLnode.InnerText;
                        break;
                    case "generator":
                        FeedInfos.Generator = XMLnode.InnerText;
                        break;
                    // Each category element adds a new FeedCategory, so duplicates are kept. A
                    // missing domain attribute becomes an empty URL rather than null, and that
                    // empty value is what SaveFeedContent later passes to AddAttribute.
                    case "category":
                        FeedCategory tmpCat = new FeedCategory();
                        tmpCat.Name = XMLnode.InnerText;
                        tmpNode = XMLnode.Attributes.GetNamedItem("domain");
                        if (tmpNode != null)
                        {
                            tmpCat.URL = tmpNode.Value;
                        }
                        else
                        {
                            tmpCat.URL = "";
                        }
                        FeedInfos.Categories.Add(tmpCat);
                        break;
                    // The element text goes to W3CDateTime.Parse unchanged; how that parser treats
                    // the RFC 822 style dates RSS uses, or text it cannot read, is decided there.
                    case "pubDate":
                        FeedInfos.pubDate = W3CDateTime.W3CDateTime.Parse(XMLnode.InnerText);
                        break;
                    // Only the exact lowercase spelling lastbuilddate matches here, which is the
                    // same spelling SaveFeedContent writes.
                    case "lastbuilddate":
                        FeedInfos.lastBuildDate = W3CDateTime.W3CDateTime.Parse(XMLnode.InnerText);
                        break;
                    case "skipHours":
                        foreach (XmlNode hour in XMLnode.ChildNodes)
                        {
                            if (hour.Name == "hour")
                            {
                                
                                // int.Parse throws FormatException on non-numeric text and
                                // OverflowException on numbers beyond the int range, and either
                                // one ends the whole load.
                                int nHours = int.Parse(hour.InnerText);
                                
                                // Hours that parse but fall outside 0 to 23 are dropped. Example:
                                // hours 0, 5 and 24 set only SkipHours[0] and SkipHours[5].
                                if ((nHours >= 0) && (nHours <= 23))
                                    FeedInfos.SkipHours[nHours] = true;
                            }
                        }
                        break;
                    // Day names map to indices Monday 0 through Sunday 6, the same table
                    // SaveFeedContent uses to write them back. Names must match exactly, so
                    // "monday" or text with surrounding whitespace sets nothing.
                    case "skipDays":
                        foreach (XmlNode day in XMLnode.ChildNodes)
                        {
                            if (day.Name == "day")
                            {
                                switch (day.InnerText)
                                {
                                    case "Monday":
                                        FeedInfos.SkipDays[0] = true;
                                        break;
                                    case "Tuesday":
                                        FeedInfos.SkipDays[1] = true;
                                        break;
                                    case "Wednesday":
                                        FeedInfos.SkipDays[2] = true;
                                        break;
                                    case "Thursday":
                                        FeedInfos.SkipDays[3] = true;
                                        break;
                                    case "Friday":
                                        FeedInfos.SkipDays[4] = true;
                                        break;
                                    case "Saturday":
                                        FeedInfos.SkipDays[5] = true;
                                        break;
                                    case "Sunday":
                                        FeedInfos.SkipDays[6] = true;
                                        break;
                                }
                                ;
                            }
                        }
                        break;
                    // cloud is read from attributes rather than child elements. Port is stored as
                    // the raw string, and attributes not listed are skipped.
                    case "cloud":
                        foreach (XmlAttribute XMLatt in XMLnode.Attributes)
                        {
                            switch (XMLatt.Name)
                            {
                                case "domain":
                                    FeedInfos.Cloud.Domain = XMLatt.Value;
                                    break;
                                case "port":
                                    FeedInfos.Cloud.Port = XMLatt.Value;
                                    break;
                                case "path":
                                    FeedInfos.Cloud.Path = XMLatt.Value;
                                    break;
                                case "registerProcedure":
                                    FeedInfos.Cloud.registerProcedure = XMLatt.Value;
                                    break;
                                case "protocol":
                                    FeedInfos.Cloud.Protocol = XMLatt.Value;
                                    break;

                            }
                        }
                        break;
                    // TTL and rating are kept as text, so a non-numeric ttl passes through without
                    // a check.
                    case "ttl":
                        FeedInfos.TTL = XMLnode.InnerText;
                        break;
                    case "rating":
                        FeedInfos.Rating = XMLnode.InnerText;
                        break;
                    // Only the four listed child elements of textInput are copied; any other child
                    // is ignored.
                    case "textInput":
                        foreach (XmlNode tin in XMLnode.ChildNodes)
                        {
                            switch (tin.Name)
                            {
                                case "title":
                                    FeedInfos.textInput.Title = tin.InnerText;
                                    break;
                                case "description":
                                    FeedInfos.textInput.Description = tin.InnerText;
                                    break;
                                case "name":
                                    FeedInfos.textInput.Name = tin.InnerText;
                                    break;
                                case "link":
                                    FeedInfos.textInput.Link = tin.InnerText;
                                    break;
                            }
                        }
                        break;
                }
            }

            // items 
            XMLnodes = XMLDoc.SelectNodes("/rss/channel/item");

            // Second pass: a new FeedItem is made for each item element and added to FeedItems in
            // document order once all of its children have been read.
            foreach (XmlNode XMLnode in XMLnodes)
            {
                FeedItem tmpItem = new FeedItem();

                // Walks the children with an explicit enumerator, which visits them in the same
                // order a foreach over ChildNodes would.
                System.Collections.IEnumerator XMLitemEnum = XMLnode.ChildNodes.GetEnumerator();
                while (XMLitemEnum.MoveNext())
                {
                    XmlNode XMLitem = (XmlNode)XMLitemEnum.Current;
                    // Text, whitespace and comment nodes have names such as #text, so they fall
                    // through every case.
                    switch (XMLitem.Name)
                    {
                        case "title":
                            tmpItem.Title = XMLitem.InnerText;
                            break;
                        case "link":
                            tmpItem.Link = XMLitem.InnerText;
                            break;
                        case "description":
                            tmpItem.Description = XMLitem.InnerText;
                            break;
                        case "author":
                            tmpItem.Author = XMLitem.InnerText;
                            break;
                        case "comments":
                            tmpItem.Comments = XMLitem.InnerText;
                            break;
                        case "pubDate":
                            tmpItem.pubDate = W3CDateTime.W3CDateTime.Parse(XMLitem.InnerText);

                            break;
                        // Works the same way as channel categories: duplicates are kept, and a
                        // missing domain becomes an empty URL.
                        case "category":
                            FeedCategory tmpCat = new FeedCategory();
                            tmpCat.Name = XMLitem.InnerText;
                            tmpNode = XMLitem.Attributes.GetNamedItem("domain");
                            if (tmpNode != null)
                            {
                                tmpCat.URL = tmpNode.Value;
                            }
                            else {
                                tmpCat.URL = "";
                            }
                            tmpItem.Categories.Add(tmpCat);
                            break;
                        // Enclosure attributes are copied as strings; length lands in Size without
                        // any number check.
                        case "enclosure":
                            foreach (XmlAttribute attribute in XMLitem.Attributes)
                            {
                                switch (attribute.Name)
                                {
                                    case "url":
                                        tmpItem.Enclosure.URL = attribute.Value; ;
                                        break;
                                    case "length":
                                        tmpItem.Enclosure.Size = attribute.Value; ;
                                        break;
                                    case "type":
                                        tmpItem.Enclosure.Type = attribute.Value; ;
                                        break;
                                }
                            }
                            break;
                        // IsPermaLink changes only when the attribute is present, and then it is
                        // true only for the exact text "true", so "True" or "1" give false.
                        // Without the attribute, the FeedItem keeps whatever default it was
                        // created with.
                        case "guid":
                            tmpItem.GUID.guid = XMLitem.InnerText;
                            XmlNode tmpPerma = XMLitem.Attributes.GetNamedItem("isPermaLink");
                            if (tmpPerma != null)
                                tmpItem.GUID.IsPermaLink = (tmpPerma.Value == "true");
                            break;
                        // The url attribute is optional, and Source.URL is left as created when it
                        // is absent. SaveFeedContent writes a source element only when that URL is
                        // non-empty, so a source without a url is read but not written back.
                        case "source":
                            tmpItem.Source.Name = XMLitem.InnerText;
                            XmlNode tmpAtt = XMLitem.Attributes.GetNamedItem("url");
                            if (tmpAtt != null)
                            {
                                tmpItem.Source.URL = tmpAtt.Value;
                            }
                            break;
                    }
                }
                FeedItems.Add(tmpItem);
            }
        }
        /// <summary>
        /// Rebuilds XMLDoc out of FeedInfos and FeedItems, replacing whatever document was there
        /// before. The channel element is appended to rss, and rss to the document, only as the
        /// last two steps, after everything has been added under channel.
        /// </summary>
        protected override void SaveFeedContent()
        {
            // A new document is created on every save, and this method adds no XmlDeclaration node
            // to it.
            XMLDoc = new XmlDocument();
            string stringCulture;

            // The stylesheet instruction is written only when a URL is set. It is appended before
            // rss, so it comes before the root element. Example: URL feed.xsl and Type text/xsl
            // give the data href="feed.xsl" type="text/xsl".
            if (!string.IsNullOrEmpty(FeedInfos.StyleSheet.URL))
            {
                string progInst = string.Format(@"href=""{0}"" type=""{1}""", FeedInfos.StyleSheet.URL, FeedInfos.StyleSheet.Type);
                XmlNode ProgInstruct = XMLDoc.CreateProcessingInstruction("xml-stylesheet", progInst);
                XmlNode rootNode = XMLDoc.AppendChild(ProgInstruct);
            }
            XmlNode rssnode = AddNode("rss");
            // The version attribute is fixed at 2.0, whatever the loaded feed declared.
            XmlAttribute rssVersion = AddAttribute("version", "2.0", rssnode);


            
            

            XmlNode channelnode = AddNode("channel");
            // Title, link and the other plain channel fields below are passed to AddNode whether
            // or not they are set; how empty or null text is handled is decided in AddNode.
            AddNode("title", FeedInfos.Title, channelnode);
            AddNode("link", Feed.Trim(FeedInfos.Link), channelnode);
            XmlNode xmldescription = AddNode("description", FeedInfos.Description, channelnode);
            XmlNode xmllanguage = AddNode("language", FeedInfos.Language, channelnode);
            XmlNode xmlcopyright = AddNode("copyright", FeedInfos.Copyright, channelnode);
            XmlNode xmlmanagingEditor = AddNode("managingEditor", FeedInfos.managingEditor, channelnode);
            XmlNode xmlwebMaster = AddNode("webMaster", FeedInfos.webMaster, channelnode);
            XmlNode xmlgenerator = AddNode("generator", FeedInfos.Generator, channelnode);
            AddNode("ttl", FeedInfos.TTL, channelnode);
            AddNode("rating", FeedInfos.Rating, channelnode);

            
            // Saves the current culture by name and switches the thread to en-US while the channel
            // dates are formatted; the saved name is used to restore it after both dates are
            // written.
            stringCulture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // DateTime.MinValue marks an unset date, so such a pubDate is left out rather than
            // written as the year 1.
            if (FeedInfos.pubDate.DateTime != DateTime.MinValue)
            {
                // With TimeAsAbsoluteUT set, the value is converted to UTC before formatting;
                // otherwise it is formatted as stored. The same FeedInfos flag also decides this
                // for every item's pubDate.
                if (FeedInfos.TimeAsAbsoluteUT)
                {
                    XmlNode xmlpubDate = AddNode("pubDate", FeedInfos.pubDate.ToUniversalTime().ToString("R"), channelnode);
                }
                else
                {
                    XmlNode xmlpubDate = AddNode("pubDate", FeedInfos.pubDate.ToString("R"), channelnode);
                }

            }
            // Follows the same pattern as pubDate, using the lowercase element name that
            // LoadFeedContent matches.
            if (FeedInfos.lastBuildDate.DateTime != DateTime.MinValue)
            {
                if (FeedInfos.TimeAsAbsoluteUT)
                {
                    XmlNode xmllastbuilddate = AddNode("lastbuilddate", FeedInfos.lastBuildDate.ToUniversalTime().ToString("R"), channelnode);
                }
                else
                {
                    XmlNode xmllastbuilddate = AddNode("lastbuilddate", FeedInfos.lastBuildDate.ToString("R"), channelnode);
                }
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(stringCulture);

            

            // Together, the two tests write the image block only when Image.URL is neither null
            // nor empty. The other image fields are then written even when they are empty.
            if (FeedInfos.Image.URL != string.Empty)
            {
                if (FeedInfos.Image.URL != "" && FeedInfos.Image.URL != null)
                {
                    XmlNode imgnode = AddNode("image", channelnode);
                    XmlNode xmlimgurl = AddNode("url", Feed.Trim(FeedInfos.Image.URL), imgnode);
                    XmlNode xmlimglink = AddNode("link", Feed.Trim(FeedInfos.Image.Link), imgnode);
                    XmlNode xmlimgtitle = AddNode("title", FeedInfos.Image.Title, imgnode);
                    XmlNode xmlimgwidth = AddNode("width", FeedInfos.Image.Width, imgnode);
                    XmlNode xmlimgheight = AddNode("height", FeedInfos.Image.Height, imgnode);
                    XmlNode xmlimgdesc = AddNode("description", FeedInfos.Image.Description, imgnode);

                }
            }
            // Every channel category gets a domain attribute, including an empty one for
            // categories loaded without a domain.
            foreach (FeedCategory cat in FeedInfos.Categories)
            {
                XmlNode catnode = AddNode("category", cat.Name, channelnode);
                XmlAttribute catDomain = AddAttribute("domain", cat.URL, catnode);
            }
            // skipDays is written only when IsSkipDaysOrHoursEmpty returns false for the list.
            if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipDays))
            {
                XmlNode xmlskipDays = AddNode("skipDays", channelnode);
                for (int i = 0; i < FeedInfos.SkipDays.Count; i++)
                {
                    if (FeedInfos.SkipDays[i])
                    {
                        // The index-to-name table mirrors LoadFeedContent, from 0 for Monday to 6
                        // for Sunday. An index above 6 matches no case and writes nothing, and
                        // continue here has the same effect as break, moving on to the next index.
                        switch (i)
                        {
                            case 0:
                                XmlNode skipDaysMonday = AddNode("day", "Monday", xmlskipDays);
                                continue;
                            case 1:
                                XmlNode skipDaysTuesday = AddNode("day", "Tuesday", xmlskipDays);
                                continue;
                            case 2:
                                XmlNode skipDaysWednesday = AddNode("day", "Wednesday", xmlskipDays);
                                continue;
                            case 3:
                                XmlNode skipDaysThursday = AddNode("day", "Thursday", xmlskipDays);
                                continue;
                            case 4:
                                XmlNode skipDaysFriday = AddNode("day", "Friday", xmlskipDays);
                                continue;
                            case 5:
                                XmlNode skipDaysSaturday = AddNode("day", "Saturday", xmlskipDays);
                                continue;
                            case 6:
                                XmlNode skipDaysSunday = AddNode("day", "Sunday", xmlskipDays);
                                continue;
                        }
                    }
                }
            }
            // skipHours is gated the same way, through IsSkipDaysOrHoursEmpty on SkipHours.
            if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipHours))
            {
                XmlNode skipHours = AddNode("skipHours", channelnode);
                for (int i = 0; i < FeedInfos.SkipHours.Count; i++)
                {
                    if (FeedInfos.SkipHours[i])
                    {
                        // The hour element holds the list index itself. Example: SkipHours[0] and
                        // SkipHours[17] set to true give hour elements 0 and 17.
                        XmlNode skipHoursHour = AddNode("hour", i.ToString(), skipHours);
                    }
                }
            }
            // The three tests amount to Domain being neither null nor empty. When it is set, all
            // five cloud attributes are written, empty ones included.
            if (FeedInfos.Cloud.Domain != string.Empty && FeedInfos.Cloud.Domain != "" && FeedInfos.Cloud.Domain != null)
            {
                XmlNode cloudnode = AddNode("cloud", channelnode);
                XmlAttribute cloudDomain = AddAttribute("domain", FeedInfos.Cloud.Domain, cloudnode);
                XmlAttribute cloudPort = AddAttribute("port", FeedInfos.Cloud.Port, cloudnode);
                XmlAttribute cloudPath = AddAttribute("path", FeedInfos.Cloud.Path, cloudnode);
                XmlAttribute cloudRegProcedure = AddAttribute("registerProcedure", FeedInfos.Cloud.registerProcedure, cloudnode);
                XmlAttribute cloudProtocol = AddAttribute("protocol", FeedInfos.Cloud.Protocol, cloudnode);
            }
            // The textInput block depends only on Link being neither empty nor null; title,
            // description and name are then written even when empty.
            if (FeedInfos.textInput.Link != string.Empty)
            {
                if (FeedInfos.textInput.Link != "" && FeedInfos.textInput.Link != null)
                {
                    XmlNode textInputnode = AddNode("textInput", channelnode);
                    XmlNode textInputTitle = AddNode("title", FeedInfos.textInput.Title, textInputnode);
                    XmlNode textInputDescription = AddNode("description", FeedInfos.textInput.Description, textInputnode);
                    XmlNode textInputName = AddNode("name", FeedInfos.textInput.Name, textInputnode);
                    XmlNode textInputLink = AddNode("link", Feed.Trim(FeedInfos.textInput.Link), textInputnode);
                }
            }
            // Each item is added under channel in FeedItems order. Title, link, description,
            // author and comments are always passed to AddNode, while source, pubDate, guid and
            // enclosure are written only when their key value is set.
            foreach (FeedItem FeedItem in this.FeedItems)
            {
                XmlNode itemnode = AddNode("item", channelnode);
                XmlNode xmltitle = AddNode("title", FeedItem.Title, itemnode);
                XmlNode xmllink = AddNode("link", Feed.Trim(FeedItem.Link), itemnode);
                XmlNode xmldescr = AddNode("description", FeedItem.Description, itemnode);
                XmlNode xmlAuthor = AddNode("author", FeedItem.Author, itemnode);
                XmlNode xmlComments = AddNode("comments", FeedItem.Comments, itemnode);
                // source is written only when its URL is neither empty nor null, and then the URL
                // goes into a url attribute.
                if (FeedItem.Source.URL != string.Empty)
                {
                    if (FeedItem.Source.URL != "" && FeedItem.Source.URL != null)
                    {

                        XmlNode xmlsource = AddNode("source", FeedItem.Source.Name, itemnode);
                        XmlAttribute xmlsourceurl = AddAttribute("url", Feed.Trim(FeedItem.Source.URL), xmlsource);
                    }
                }
                if (FeedItem.pubDate.DateTime != DateTime.MinValue)
                {
                    // The culture swap is repeated for each item and wraps only that item's date.
                    stringCulture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    if (FeedInfos.TimeAsAbsoluteUT)
                    {
                        XmlNode xmlpubdate = AddNode("pubDate", FeedItem.pubDate.ToUniversalTime().ToString("R"), itemnode);
                    }
                    else
                    {
                        XmlNode xmlpubdate = AddNode("pubDate", FeedItem.pubDate.ToString("R"), itemnode);
                    }
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(stringCulture);
                }
                // When a guid is written, isPermaLink is always given explicitly as true or false.
                // A guid loaded without the attribute is therefore saved with whatever the
                // FeedItem default holds.
                if (FeedItem.GUID.guid != string.Empty)
                {
                    if (FeedItem.GUID.guid != "" && FeedItem.GUID.guid != null)
                    {
                        XmlNode xmlguid = AddNode("guid", Feed.Trim(FeedItem.GUID.guid), itemnode);
                        if (FeedItem.GUID.IsPermaLink)
                        {

                            XmlAttribute xmlisPermaLink = AddAttribute("isPermaLink", "true", xmlguid);
                        }
                        else
                        {

                            XmlAttribute xmlisPermaLink = AddAttribute("isPermaLink", "false", xmlguid);
                        }
                    }
                }
                // The enclosure is written only with a URL. Size and Type are then written as the
                // length and type attributes even if empty.
                if (FeedItem.Enclosure.URL != string.Empty)
                {
                    if (FeedItem.Enclosure.URL != "" && FeedItem.Enclosure.URL != null)
                    {
                        XmlNode xmlenclosure = AddNode("enclosure", itemnode);
                        XmlAttribute enclosureurl = AddAttribute("url", Feed.Trim(FeedItem.Enclosure.URL), xmlenclosure);
                        XmlAttribute enclosuresize = AddAttribute("length", FeedItem.Enclosure.Size, xmlenclosure);
                        XmlAttribute enclosuretype = AddAttribute("type", FeedItem.Enclosure.Type, xmlenclosure);
                    }
                }
                // Item categories work like channel categories: each one is written with a domain
                // attribute, empty or not.
                foreach (FeedCategory cat in FeedItem.Categories)
                {
                    XmlNode catnode = AddNode("category", cat.Name, itemnode);
                    XmlAttribute catDomain = AddAttribute("domain", cat.URL, catnode);
                }
            }

            // feed 
            XmlNode channel = rssnode.AppendChild(channelnode);

            // all together
            XmlNode node = XMLDoc.AppendChild(rssnode);
        }
    }
}
