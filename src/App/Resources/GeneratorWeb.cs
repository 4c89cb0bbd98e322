namespace App.Resources
{
    /// <summary>
    /// The marks that open the generated blocks of a page; a dynamic element's key is the mark of
    /// its block, the key the project creates its editor by.
    /// </summary>
    public static class GeneratorWeb
    {
        public enum BlockID
        {
            FEEDHERE
        }

        public static readonly string[] BlockBegin =
        {
            StringTable.ReadString(24955)
        };
    }
}
