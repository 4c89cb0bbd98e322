using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace branolix.Common.Gui.WysiwygEditor
{
    /// <summary>
    /// An HTML editor: the HTML is held in a text box and the toolbar wraps the selection in
    /// formatting tags, links and images, so the code stays exactly as written.
    /// </summary>
    public class WysiwygEditor : UserControl
    {
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly RichTextBox editor = new RichTextBox();
        private readonly ToolStripItem[] clipboardItems;
        private readonly ToolStripItem[] formatItems;
        private readonly ToolStripItem linkItem;
        private readonly ToolStripItem imageItem;

        public event InsertHyperlinkEventHandler InsertHyperlink;

        public new event TextChangedEventHandler TextChanged;

        public WysiwygEditor()
        {
            editor.Dock = DockStyle.Fill;
            editor.DetectUrls = false;
            editor.AcceptsTab = true;
            editor.TextChanged += delegate { if (TextChanged != null) TextChanged(this, EventArgs.Empty); };
            clipboardItems = new ToolStripItem[]
            {
                toolbar.Items.Add("Cut", null, delegate { editor.Cut(); }),
                toolbar.Items.Add("Copy", null, delegate { editor.Copy(); }),
                toolbar.Items.Add("Paste", null, delegate { editor.Paste(DataFormats.GetFormat(DataFormats.UnicodeText)); })
            };
            formatItems = new ToolStripItem[]
            {
                toolbar.Items.Add("B", null, delegate { Wrap("<b>", "</b>"); }),
                toolbar.Items.Add("I", null, delegate { Wrap("<i>", "</i>"); }),
                toolbar.Items.Add("U", null, delegate { Wrap("<u>", "</u>"); })
            };
            linkItem = toolbar.Items.Add("Link", null, delegate { AddLink(); });
            imageItem = toolbar.Items.Add("Image", null, delegate { AddImage(); });
            Controls.Add(editor);
            Controls.Add(toolbar);
        }

        /// <summary>The text box that holds the HTML.</summary>
        public RichTextBox HtmlEditor { get { return editor; } }

        public bool ReadOnly
        {
            get { return editor.ReadOnly; }
            set { editor.ReadOnly = value; toolbar.Enabled = !value; }
        }

        public bool ShowToolbar { get { return toolbar.Visible; } set { toolbar.Visible = value; } }
        public bool ShowToolbarClipboard { get { return clipboardItems[0].Visible; } set { SetVisible(clipboardItems, value); } }
        public bool ShowToolbarTextFormat { get { return formatItems[0].Visible; } set { SetVisible(formatItems, value); } }
        public bool ShowToolbarLink { get { return linkItem.Visible; } set { linkItem.Visible = value; } }
        public bool ShowToolbarImage { get { return imageItem.Visible; } set { imageItem.Visible = value; } }

        private static void SetVisible(ToolStripItem[] items, bool visible)
        {
            foreach (ToolStripItem item in items)
                item.Visible = visible;
        }

        public void SetHTMLCode(string html)
        {
            editor.Text = html ?? string.Empty;
        }

        /// <summary>The content of the page's body (the whole text when it has no body tag).</summary>
        public string GetHTMLCode()
        {
            return GetHTMLCode(false, false);
        }

        /// <summary>The whole document, or only the body's content; the code is returned as written.</summary>
        public string GetHTMLCode(bool wholeDocument, bool xhtml)
        {
            if (!wholeDocument)
            {
                Match body = Regex.Match(editor.Text, @"<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (body.Success)
                    return body.Groups[1].Value;
            }
            return editor.Text;
        }

        private void Wrap(string before, string after)
        {
            editor.SelectedText = before + editor.SelectedText + after;
        }

        private void AddLink()
        {
            InsertHyperlinkEventArgs e = new InsertHyperlinkEventArgs { Href = string.Empty, Target = string.Empty, Properties = string.Empty };
            if (InsertHyperlink != null)
                InsertHyperlink(this, e);
            if (e.Canceled || string.IsNullOrEmpty(e.Href))
                return;
            string target = string.IsNullOrEmpty(e.Target) ? string.Empty : " target=\"" + e.Target + "\"";
            Wrap("<a href=\"" + e.Href + "\"" + target + e.Properties + ">", "</a>");
        }

        private void AddImage()
        {
            string source = string.Empty;
            if (InputDialog.ShowDialog(this, "Image address:", "Image", false, false, ref source))
                editor.SelectedText = "<img src=\"" + source + "\" alt=\"\" />";
        }
    }
}
