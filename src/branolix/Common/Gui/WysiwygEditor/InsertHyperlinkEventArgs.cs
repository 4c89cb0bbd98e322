using System;

namespace branolix.Common.Gui.WysiwygEditor
{
    /// <summary>
    /// The link the editor is about to insert. Href is empty for a new link; the handler fills
    /// in Href, Target and further attributes (Properties, such as ' title="..."'), or sets
    /// Canceled.
    /// </summary>
    public class InsertHyperlinkEventArgs : EventArgs
    {
        public string Href { get; set; }
        public string Target { get; set; }
        public string Properties { get; set; }
        public bool Canceled { get; set; }
    }

    public delegate void InsertHyperlinkEventHandler(object sender, InsertHyperlinkEventArgs e);

    public delegate void TextChangedEventHandler(object sender, EventArgs e);
}
