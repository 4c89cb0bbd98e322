namespace App.Resources
{
    internal class ResourceBlock
    {
        internal byte[] Data;
        /// <summary>
        /// Keeps the caller's array itself; the constructor makes no copy.
        /// </summary>
        internal ResourceBlock(byte[] data)
        {
            this.Data = data;
        }
    }
}
