using System.IO;
using System.Linq;
using System.Text;
using branolix.FeedParser;
using Xunit;

namespace App.Tests
{
    public class FeedParserTests
    {
        private static Parser Read(string xml)
        {
            return new FeedParser().AddFeed(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        }

        private static string Rss(string version, string extra = "") =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><?xml-stylesheet href=\"feed.xsl\" type=\"text/xsl\"?>" +
            "<rss version=\"" + version + "\"" + extra + "><channel><title>News</title><link>http://example.org/</link>" +
            "<description>All the news</description><pubDate>Sat, 13 Dec 2003 18:30:02 GMT</pubDate>" +
            "<skipDays><day>Monday</day></skipDays>" +
            "<item><title>First</title><link>http://example.org/1</link><description>One</description>" +
            "<category domain=\"http://example.org/cat\">Cat</category><pubDate>Sun, 14 Dec 2003 08:00:00 +0100</pubDate></item>" +
            "<item><title>Second</title><link>http://example.org/2</link></item></channel></rss>";

        [Theory]
        [InlineData("0.91", typeof(RSS091Parser))]
        [InlineData("0.92", typeof(RSS092Parser))]
        [InlineData("2.0", typeof(RSS20Parser))]
        public void ReadsRssChannelAndItems(string version, System.Type parserType)
        {
            Parser feed = Read(Rss(version));

            Assert.IsType(parserType, feed);
            Assert.Equal("News", feed.FeedInfos.Title);
            Assert.Equal("feed.xsl", feed.FeedInfos.StyleSheet.URL);
            Assert.Equal("UTF-8", feed.FeedInfos.XMLType.Encoding);
            Assert.Equal(new[] { "First", "Second" }, feed.FeedItems.Select(i => i.Title));
            Assert.Equal("http://example.org/1", feed.FeedItems[0].Link);
            Assert.Equal("Cat", feed.FeedItems[0].Categories.Single().Name);
        }

        [Fact]
        public void ReadsRss20Dates()
        {
            Parser feed = Read(Rss("2.0"));

            Assert.Equal(new System.DateTime(2003, 12, 13, 18, 30, 2), feed.FeedInfos.pubDate.DateTime);
            Assert.Equal(new System.DateTime(2003, 12, 14, 7, 0, 0), feed.FeedItems[0].pubDate.ToUniversalTime());
        }

        [Fact]
        public void ReadsPodcast()
        {
            Parser feed = Read(Rss("2.0", " xmlns:itunes=\"http://www.itunes.com/dtds/podcast-1.0.dtd\" feedUrl=\"http://example.org/feed\""));

            Assert.IsType<PodcastParser>(feed);
            Assert.Equal(2, feed.FeedItems.Count);
            Assert.Equal("Second", feed.FeedItems[1].Title);
        }

        [Fact]
        public void ReadsAtom()
        {
            Parser feed = Read("<?xml version=\"1.0\" encoding=\"utf-8\"?><feed xmlns=\"http://www.w3.org/2005/Atom\">" +
                "<title>Blog</title><subtitle>Notes</subtitle><updated>2003-12-13T18:30:02Z</updated>" +
                "<entry><title>Hello</title><link href=\"http://example.org/hello\"/><id>urn:1</id>" +
                "<updated>2003-12-13T18:30:02+01:00</updated><summary>Hi</summary></entry></feed>");

            Assert.IsType<AtomParser>(feed);
            Assert.Equal("Blog", feed.FeedInfos.Title);
            FeedItem entry = feed.FeedItems.Single();
            Assert.Equal("Hello", entry.Title);
            Assert.Equal("http://example.org/hello", entry.Link);
            Assert.Equal(new System.DateTime(2003, 12, 13, 17, 30, 2), entry.pubDate.ToUniversalTime());
        }

        [Fact]
        public void UnknownOrBrokenFeed()
        {
            Assert.Null(Read("<html><body/></html>"));
            Assert.Throws<System.NotSupportedException>(() => Read("<rss version=\"2.0\"><channel>"));
            Assert.Throws<System.NotSupportedException>(() => new FeedParser().CreateFeed(FeedType.RDF));
        }

        [Theory]
        [InlineData(FeedType.RSS091, "0.91")]
        [InlineData(FeedType.RSS20, "2.0")]
        public void CreatesFeedThatReadsBack(FeedType type, string version)
        {
            var manager = new FeedParser();
            manager.CreateFeed(type);
            Parser feed = manager.Feeds.Single();
            feed.FeedInfos.Title = "Made";
            feed.FeedInfos.Link = " http://example.org/ ";
            feed.FeedItems.Add(new FeedItem { Title = "Only", Link = "http://example.org/only" });

            var stream = new MemoryStream();
            feed.Save(stream);
            Parser read = Read(Encoding.UTF8.GetString(stream.ToArray()));

            Assert.Equal(type, FeedParser.GetFeedType(read.XMLDoc));
            Assert.Contains("version=\"" + version + "\"", read.XMLDoc.OuterXml);
            Assert.Equal("http://example.org/", read.FeedInfos.Link);
            Assert.Equal("Only", read.FeedItems.Single().Title);
        }
    }
}
