namespace branolix.Common.Gui
{
    /// <summary>The way OrientedTextLabel turns its text.</summary>
    public enum Direction
    {
        Clockwise
    }
}
