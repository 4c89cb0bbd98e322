using System;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using branolix.Webarchitect.Content;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Each editor loaded with an element as the page editor form loads it (LoadUiState, every
    /// change saved back through ValueChanged), then changed as a user would.
    /// </summary>
    public class ContentEditorTests
    {
        private static T Open<T>(ContentElement element) where T : ContentElementEditor, new()
        {
            BlankStringTable.Hook();
            T editor = new T { ContentElement = element };
            editor.ValueChanged += delegate { editor.SaveUiState(); };
            editor.LoadUiState();
            return editor;
        }

        private static T Find<T>(Control editor, string name) where T : Control
        {
            return (T)editor.Controls.Find(name, true).Single();
        }

        [Fact]
        public void WrapEditorSavesTheCaptionAndWrapsItsMarkup()
        {
            ContentElement element = new ContentElement { Name = "Caption" };
            element.UpdateProperty("WrapContent", "<div class=\"c\">{0}");
            WrapContentEditor editor = Open<WrapContentEditor>(element);

            Find<ComboBox>(editor, "cbElementType").SelectedIndex = 2;
            Find<TextBox>(editor, "tbContent").Text = "<p>Welcome</p>";

            Assert.Equal("Article", element.GetProperty("ElementType"));
            Assert.Equal("<p>Welcome</p>", element.GetProperty("Intro"));
            string html = editor.Generate(false);
            Assert.StartsWith("<div class=\"c\"><img src=\"{Common:Path=/Fabrikam/Basecore/PublishedData/CorporateSiteSkeleton/header/article}\"/><p>Welcome</p>", html);
            Assert.EndsWith("alt=\"article\"/></h1></div>", html);

            Find<ComboBox>(editor, "cbElementType").SelectedIndex = 1;
            Assert.Equal("<div class=\"c\"></div>", editor.Generate(false));
        }

        [Fact]
        public void FeedEditorSavesTheSourceAndWritesItIntoThePage()
        {
            ContentElement element = new ContentElement { Name = "News" };
            WrapContentEditor2 editor = Open<WrapContentEditor2>(element);
            Assert.Equal(60, Find<NumericUpDown>(editor, "ndSourceRefreshFrequency").Value);

            Find<TextBox>(editor, "tbSourceUrl").Text = "http://127.0.0.1/feed.xml";
            Find<NumericUpDown>(editor, "ndSourceMaxStories").Value = 5;

            Assert.Equal("http://127.0.0.1/feed.xml", element.GetProperty("sourceUrl"));
            Assert.Equal("5", element.GetProperty("sourceNumberMax"));
            Assert.Equal("60", element.GetProperty("sourceRefreshFrequency"));
            Assert.Contains("http://127.0.0.1/feed.xml", editor.Generate(false));

            WrapContentEditor2 reopened = Open<WrapContentEditor2>(element);
            Assert.Equal(5, Find<NumericUpDown>(reopened, "ndSourceMaxStories").Value);
        }

        [Fact]
        public void EmptyEditorRenamesTheElementAndGeneratesNothing()
        {
            ContentElement element = new ContentElement { Name = "Placeholder" };
            EmptyContentEditor editor = Open<EmptyContentEditor>(element);
            Assert.False(editor.ShowWrap);

            editor.tbName.Text = "Spacer";

            Assert.Equal("Spacer", element.Name);
            Assert.Equal(string.Empty, editor.Generate(true));
        }
    }
}
