/*
 * Reads and writes RSS 0.92 feeds, moving data between an XmlDocument and the feed model inherited
 * from Parser. LoadFeedContent walks the populated XMLDoc. It copies the stylesheet instruction
 * and the XML declaration, then each recognised child of /rss/channel into FeedInfos, then builds
 * one FeedItem per channel item and adds it to FeedItems. SaveFeedContent goes the other way: it
 * replaces XMLDoc with a new document and rebuilds the stylesheet instruction, the rss root with
 * version 0.92, the channel fields and the items from that same FeedInfos and FeedItems state.
 * Unrecognised elements and attributes are skipped on load and are not produced on save.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Globalization;
using branolix.W3CDateTime;

namespace branolix.FeedParser
{
  /// <summary>
  /// Represents a RSS Parser for feed in format RSS 0.92.
  /// </summary>
  public class RSS092Parser : Parser
  {
    #region constructors

    /// <summary>
    /// Constructor with the stream of the xml document to parse.
    /// </summary>
    /// <param name="XMLStream">A stream for the xml document to parse.</param>
    public RSS092Parser(Stream XMLStream)
      : base(XMLStream)
    {
    }

    /// <summary>
    /// This constructor will create a new 'empty' parser, that doesn't provide any
    /// source object (empty string, empty xml document...).
    /// </summary>
    public RSS092Parser()
    {
    }

    #endregion

    /// <summary>
    /// Fills FeedInfos and FeedItems from XMLDoc, which must already hold the parsed document.
    /// Channel fields are assigned, so a repeated element overwrites the earlier one. Items,
    /// categories, skip days and skip hours are only ever added or set to true, never cleared.
    /// </summary>
    protected override void LoadFeedContent()
    {
      XmlProcessingInstruction pi;
      Feed.fStylesheet mySS;
      XmlNode mainNode;
      XmlDeclaration decl;
      XmlNodeList tmpNodeList;
      XmlNode tmpNode;
      Int32 tmpVal;
      FeedItem feedItem;
      XmlNode tmpAttrib;

      //load the stylesheet
      pi = (XmlProcessingInstruction)XMLDoc.SelectSingleNode("/processing-instruction('xml-stylesheet')");
      // GetStylesheet receives whatever SelectSingleNode returned, which is null when no
      // xml-stylesheet instruction is a direct child of the document. Only its URL and Type are
      // copied.
      mySS = GetStylesheet(pi);
      FeedInfos.StyleSheet.URL = mySS.URL;
      FeedInfos.StyleSheet.Type = mySS.Type;

      //load the xml informations
      mainNode = XMLDoc.FirstChild; //<?xml version="1.0" encoding="UTF-8" ?>
      // The cast requires the document's first child to be the XML declaration. A document that
      // starts with anything else, such as a stylesheet instruction or a comment, makes this throw
      // InvalidCastException.
      decl = (XmlDeclaration)mainNode;
      FeedInfos.XMLType.Version = decl.Version;
      FeedInfos.XMLType.Encoding = decl.Encoding;

      //les informations générales sur le flux RSS
      tmpNodeList = XMLDoc.SelectNodes("/rss/channel/node()");
      // node() also returns text and comment nodes, whose names (such as #text) match no case and
      // are skipped. Plain and dc: variants share a case, so if a channel has both title and
      // dc:title, the one later in document order wins.
      foreach (XmlNode tmpXml in tmpNodeList)
      {
        switch (tmpXml.Name)
        {
          case "title":
          case "dc:title":
            FeedInfos.Title = tmpXml.InnerText;
            break;
          case "description":
            FeedInfos.Description = tmpXml.InnerText;
            break;
          case "language":
          case "dc:language":
            FeedInfos.Language = tmpXml.InnerText;
            break;
          case "link":
          case "dc:link":
            FeedInfos.Link = tmpXml.InnerText;
            break;
          case "image":
            foreach (XmlNode subNode in tmpXml.ChildNodes)
            {
              switch (subNode.Name)
              {
                case "url":
                  FeedInfos.Image.URL = subNode.InnerText;
                  break;
                case "link":
                  FeedInfos.Image.Link = subNode.InnerText;
                  break;
                case "title":
                  FeedInfos.Image.Title = subNode.InnerText;
                  break;
                case "width":
                  FeedInfos.Image.Width = subNode.InnerText;
                  break;
                case "height":
                  FeedInfos.Image.Height = subNode.InnerText;
                  break;
                case "description":
                  FeedInfos.Image.Description = subNode.InnerText;
                  break;
              }
            }
            break;
          case "managingEditor":
            FeedInfos.managingEditor = tmpXml.InnerText;
            break;
          case "webMaster":
            FeedInfos.webMaster = tmpXml.InnerText;
            break;
          case "copyright":
            FeedInfos.Copyright = tmpXml.InnerText;
            break;
          case "pubDate":
            // Both dates go through W3CDateTime.Parse rather than DateTime parsing, and
            // SaveFeedContent writes them back with the "r" format.
            FeedInfos.pubDate = branolix.W3CDateTime.W3CDateTime.Parse(tmpXml.InnerText);
            break;
          case "lastBuildDate":
            FeedInfos.lastBuildDate = branolix.W3CDateTime.W3CDateTime.Parse(tmpXml.InnerText);
            break;
          case "skiphours":
            foreach (XmlNode subNode in tmpXml.ChildNodes)
            {
              if (subNode.Name == "hour")
              {
                // Int32.Parse throws FormatException for non-numeric text, ending the load.
                // Numbers outside 0 to 23, for example 24, are parsed but ignored.
                tmpVal = Int32.Parse(subNode.InnerText);
                if ((tmpVal >= 0) && (tmpVal <= 23))
                {
                  FeedInfos.SkipHours[tmpVal] = true;
                }
              }
            }
            break;
          case "skipdays":
            foreach (XmlNode subNode in tmpXml.ChildNodes)
            {
              if (subNode.Name == "day")
              {
                // Day names are matched exactly and case-sensitively, so "monday" is ignored. The
                // index puts Monday at 0 and Sunday at 6, unlike DayOfWeek where Sunday is 0.
                // SaveFeedContent uses the same mapping.
                switch (subNode.InnerText)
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
              }
            }
            break;
          case "cloud":
            // Cloud data is read only from the attributes of the cloud element, not from its
            // children, and port is kept as the raw string.
            XmlAttributeCollection attribs = tmpXml.Attributes;
            foreach (XmlAttribute attrib in attribs)
            {
              switch (attrib.Name)
              {
                case "domain":
                  FeedInfos.Cloud.Domain = attrib.Value;
                  break;
                case "port":
                  FeedInfos.Cloud.Port = attrib.Value;
                  break;
                case "path":
                  FeedInfos.Cloud.Path = attrib.Value;
                  break;
                case "registerProcedure":
                  FeedInfos.Cloud.registerProcedure = attrib.Value;
                  break;
                case "protocol":
                  FeedInfos.Cloud.Protocol = attrib.Value;
                  break;
              }
            }
            break;
          case "rating":
            FeedInfos.Rating = tmpXml.InnerText;
            break;
          case "textInput":
            foreach (XmlNode subNode in tmpXml.ChildNodes)
            {
              switch (subNode.Name)
              {
                case "title":
                  FeedInfos.textInput.Title = subNode.InnerText;
                  break;
                case "description":
                  FeedInfos.textInput.Description = subNode.InnerText;
                  break;
                case "name":
                  FeedInfos.textInput.Name = subNode.InnerText;
                  break;
                case "link":
                  FeedInfos.textInput.Link = subNode.InnerText;
                  break;
              }
            }
            break;
        }
      }

      //Load the items
      tmpNodeList = XMLDoc.SelectNodes("/rss/channel/item");
      foreach (XmlNode node in tmpNodeList)
      {
        // A fresh FeedItem per item element keeps values from carrying over between items. Its
        // Categories, Enclosure and Source are used directly, so FeedItem itself must create them.
        feedItem = new FeedItem();

        foreach (XmlNode subnode in node.ChildNodes)
        {
          switch (subnode.Name)
          {
            case "title":
              feedItem.Title = subnode.InnerText;
              break;
            case "link":
              feedItem.Link = subnode.InnerText;
              break;
            case "description":
              feedItem.Description = subnode.InnerText;
              break;
            case "category":
              var mCategory = new FeedCategory();
              mCategory.Name = subnode.InnerText;
              // Each category element adds its own entry, so an item with two categories gets two.
              // A missing domain attribute is stored as an empty string.
              tmpNode = subnode.Attributes.GetNamedItem("domain");
              if (tmpNode != null)
              {
                mCategory.URL = tmpNode.Value;
              }
              else
              {
                mCategory.URL = "";
              }
              feedItem.Categories.Add(mCategory);
              break;
            case "enclosure":
              foreach (XmlAttribute tmpAttribute in subnode.Attributes)
              {
                switch (tmpAttribute.Name)
                {
                  case "url":
                    feedItem.Enclosure.URL = tmpAttribute.Value;
                    break;
                  case "length":
                    feedItem.Enclosure.Size = tmpAttribute.Value;
                    break;
                  case "type":
                    feedItem.Enclosure.Type = tmpAttribute.Value;
                    break;
                }
              }
              break;
            case "source":
              feedItem.Source.Name = subnode.InnerText;
              // Unlike category, a source with no url attribute leaves Source.URL at the value
              // FeedItem starts with. SaveFeedContent writes a source only when that URL is
              // non-empty.
              tmpAttrib = subnode.Attributes.GetNamedItem("url");
              if (tmpAttrib != null)
              {
                feedItem.Source.URL = tmpAttrib.Value;
              }
              break;
          }
        }
        FeedItems.Add(feedItem);
      }
    }

    /// <summary>
    /// Builds a new XmlDocument from FeedInfos and FeedItems, discarding what XMLDoc held. The
    /// stylesheet instruction is appended first so that it precedes the rss root. The root is
    /// appended last, once the channel subtree is complete.
    /// </summary>
    protected override void SaveFeedContent()
    {
      XMLDoc = new XmlDocument();

      if (!String.IsNullOrEmpty(FeedInfos.StyleSheet.URL))
      {
        // Produces, for example, href="feed.xsl" type="text/xsl" from the stored URL and Type.
        string piText = String.Format("href=\"{0}\" type=\"{1}\"", FeedInfos.StyleSheet.URL, FeedInfos.StyleSheet.Type);
        XmlNode pi = XMLDoc.CreateProcessingInstruction("xml-stylesheet", piText);
        //insert it in the good place
        XMLDoc.AppendChild(pi);
      }

      XmlNode rssNode = XMLDoc.CreateElement("rss");
      XmlAttribute rssAttribut = AddAttribute("version", "0.92", rssNode);

      XmlNode channelNode = XMLDoc.CreateElement("channel");
      XmlNode titleNode = AddNode("title", FeedInfos.Title, channelNode);
      // Link values pass through Feed.Trim before being written, as do the image, textInput,
      // source and enclosure URLs below. Text fields such as title and description are written
      // unchanged.
      XmlNode linkNode = AddNode("link", Feed.Trim(FeedInfos.Link), channelNode);
      XmlNode descriptionNode = AddNode("description", FeedInfos.Description, channelNode);
      XmlNode languageNode = AddNode("language", FeedInfos.Language, channelNode);
      XmlNode copyrightNode = AddNode("copyright", FeedInfos.Copyright, channelNode);
      XmlNode managingEditorNode = AddNode("managingEditor", FeedInfos.managingEditor, channelNode);
      XmlNode webMasterNode = AddNode("webMaster", FeedInfos.webMaster, channelNode);
      XmlNode ratingNode = AddNode("rating", FeedInfos.Rating, channelNode);

      //need to save the actual Thread culture...
      string tmpStr = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
      //then set the culture of the thread to a value that enable parsing of W3C format date
      System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
      // The culture is switched to en-US around the date formatting and then restored from its
      // saved name. A date equal to DateTime.MinValue counts as unset, and its element is omitted.
      // With TimeAsAbsoluteUT, the value goes through ToUniversalTime before formatting.
      if (FeedInfos.pubDate.DateTime != DateTime.MinValue)
      {
        if (FeedInfos.TimeAsAbsoluteUT)
        {
          XmlNode pubNode = AddNode("pubDate", FeedInfos.pubDate.ToUniversalTime().ToString("r"), channelNode);
        }
        else
        {
          XmlNode pubNode = AddNode("pubDate", FeedInfos.pubDate.ToString("r"), channelNode);
        }
      }
      if (FeedInfos.lastBuildDate.DateTime != DateTime.MinValue)
      {
        if (FeedInfos.TimeAsAbsoluteUT)
        {
          XmlNode lastBuildNode = AddNode("lastBuildDate", FeedInfos.lastBuildDate.ToUniversalTime().ToString("r"), channelNode);
        }
        else
        {
          XmlNode lastBuildNode = AddNode("lastBuildDate", FeedInfos.lastBuildDate.ToString("r"), channelNode);
        }
      }
      // The culture is restored by name, so the thread gets a new CultureInfo built from that name
      // rather than the original object.
      Thread.CurrentThread.CurrentCulture = new CultureInfo(tmpStr);
      //set the actual Thread culture to the save value known previously


      if (FeedInfos.Image.URL != String.Empty && FeedInfos.Image.URL != "" && FeedInfos.Image.URL != null)
      {
        // AddNode is called here without a parent, and the finished image element is attached to
        // the channel at the end of the block. The image is written only when Image.URL is neither
        // null nor empty.
        XmlNode imageNode = AddNode("image");
        XmlNode imageUrlNode = AddNode("url", Feed.Trim(FeedInfos.Image.URL), imageNode);
        XmlNode imageLinkNode = AddNode("link", Feed.Trim(FeedInfos.Image.Link), imageNode);
        XmlNode imageTitleNode = AddNode("title", FeedInfos.Image.Title, imageNode);
        XmlNode imageWidthNode = AddNode("width", FeedInfos.Image.Width, imageNode);
        XmlNode imageHeightNode = AddNode("height", FeedInfos.Image.Height, imageNode);
        XmlNode imageDescNode = AddNode("description", FeedInfos.Image.Description, imageNode);
        XmlNode iNode = channelNode.AppendChild(imageNode);
      }

      // IsSkipDaysOrHoursEmpty decides whether a skipdays element is written at all. Inside it,
      // indexes 0 to 6 map back to Monday to Sunday, so SkipDays[2] set to true produces a day
      // element containing Wednesday. The lowercase name skipdays matches what LoadFeedContent
      // reads.
      if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipDays))
      {
        XmlNode skipDaysNode = AddNode("skipdays");

        for (int i = 0; i < FeedInfos.SkipDays.Count; i++ )
        {
          if (FeedInfos.SkipDays[i])
          {
            switch (i)
            {
              case 0:
                skipDaysNode.AppendChild(AddNode("day", "Monday"));
                break;
              case 1:
                XmlNode sDay1Node = skipDaysNode.AppendChild(AddNode("day", "Tuesday"));
                break;
              case 2:
                XmlNode sDay2Node = skipDaysNode.AppendChild(AddNode("day", "Wednesday"));
                break;
              case 3:
                XmlNode sDay3Node = skipDaysNode.AppendChild(AddNode("day", "Thursday"));
                break;
              case 4:
                XmlNode sDay4Node = skipDaysNode.AppendChild(AddNode("day", "Friday"));
                break;
              case 5:
                XmlNode sDay5Node = skipDaysNode.AppendChild(AddNode("day", "Saturday"));
                break;
              case 6:
                XmlNode sDay6Node = skipDaysNode.AppendChild(AddNode("day", "Sunday"));
                break;
            }
          }
        }
        XmlNode sDNode = channelNode.AppendChild(skipDaysNode);
      }

      if (!IsSkipDaysOrHoursEmpty(FeedInfos.SkipHours))
      {
        XmlNode skipHoursNode = AddNode("skiphours");

        // The index is the hour itself: SkipHours[3] set to true produces an hour element
        // containing 3. The loop runs to SkipHours.Count, while loading only ever sets indexes 0
        // to 23.
        for (int i = 0; i < FeedInfos.SkipHours.Count; i++)
        {
          if (FeedInfos.SkipHours[i])
          {
            XmlNode sHourNode = skipHoursNode.AppendChild(AddNode("hour", i.ToString()));
          }
        }

        channelNode.AppendChild(skipHoursNode);
      }

      // A cloud element is written only when Domain is neither null nor empty. The other four
      // attributes are then added from their stored strings.
      if (FeedInfos.Cloud.Domain != String.Empty)
      {
        if (FeedInfos.Cloud.Domain != "" && FeedInfos.Cloud.Domain != null)
        {
          XmlNode cloudNode = AddNode("cloud", channelNode);

          AddAttribute("domain", FeedInfos.Cloud.Domain, cloudNode);
          XmlAttribute cPortAttrib = AddAttribute("port", FeedInfos.Cloud.Port, cloudNode);
          XmlAttribute cPathAttrib = AddAttribute("path", FeedInfos.Cloud.Path, cloudNode);
          XmlAttribute cRPAttrib = AddAttribute("registerProcedure", FeedInfos.Cloud.registerProcedure, cloudNode);
          XmlAttribute cPAttrib = AddAttribute("protocol", FeedInfos.Cloud.Protocol, cloudNode);
        }
      }

      // textInput depends on Link alone, so a title, description or name with an empty link is not
      // written.
      if (FeedInfos.textInput.Link != String.Empty)
      {
        if (FeedInfos.textInput.Link != "" && FeedInfos.textInput.Link != null)
        {
          XmlNode textInputNode = AddNode("textInput", channelNode);
          XmlNode tITitleNode = AddNode("title", FeedInfos.textInput.Title, textInputNode);
          XmlNode tIDescNode = AddNode("description", FeedInfos.textInput.Description, textInputNode);
          XmlNode tINameNode = AddNode("name", FeedInfos.textInput.Name, textInputNode);
          XmlNode tLinkNode = AddNode("link", Feed.Trim(FeedInfos.textInput.Link), textInputNode);
        }
      }

      foreach (FeedItem item in FeedItems)
      {
        XmlNode itemNode = XMLDoc.CreateElement("item");

        XmlNode iTitleNode = AddNode("title", item.Title, itemNode);
        XmlNode iLinkNode = AddNode("link", Feed.Trim(item.Link), itemNode);
        XmlNode iDescNode = AddNode("description", item.Description, itemNode);

        // Source is written only when its URL is non-empty. Its name becomes the element text and
        // the trimmed URL becomes the url attribute.
        if (item.Source.URL != String.Empty)
        {
          if (item.Source.URL != "" && item.Source.URL != null)
          {
            XmlNode iSourceNode = AddNode("source", item.Source.Name, itemNode);
            XmlAttribute sSUAttrib = AddAttribute("url", Feed.Trim(item.Source.URL), iSourceNode);
          }
        }
        // Enclosure likewise depends on its URL. Size is written back as the length attribute,
        // which is where LoadFeedContent read it from.
        if (item.Enclosure.URL != String.Empty)
        {
          if (item.Enclosure.URL != "" && item.Enclosure.URL != null)
          {
            XmlNode iEncNode = AddNode("enclosure", itemNode);
            XmlAttribute iEncUAttrib = AddAttribute("url", Feed.Trim(item.Enclosure.URL), iEncNode);
            XmlAttribute iEncLAttrib = AddAttribute("length", item.Enclosure.Size, iEncNode);
            XmlAttribute iEncTAttrib = AddAttribute("type", item.Enclosure.Type, iEncNode);
          }
        }

        // Every category is written with a domain attribute taken from its URL, which
        // LoadFeedContent sets to an empty string when the feed had none.
        foreach (FeedCategory category in item.Categories)
        {
          XmlNode iCatNode = AddNode("category", category.Name, itemNode);
          XmlAttribute iCatAttrib = AddAttribute("domain", category.URL, iCatNode);
        }

        // Each item is appended to the channel after the image, skip and other channel-level
        // elements attached above.
        channelNode.AppendChild(itemNode);
      }

      // The channel is attached to rss only now, and rss to the document last, so a stylesheet
      // instruction added at the start stays before the root.
      XmlNode rssNode_append = rssNode.AppendChild(channelNode);
      XMLDoc.AppendChild(rssNode);
    }
  }
}
