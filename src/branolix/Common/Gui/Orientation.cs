namespace branolix.Common.Gui
{
    /// <summary>How OrientedTextLabel lays out its text: turned as a whole.</summary>
    public enum Orientation
    {
        Rotate
    }
}
