using System;

namespace App.Resources
{
    /// <summary>
    /// The event data of DataEventHandler; no handler reads a member of it.
    /// </summary>
    internal class DataEventArgs : EventArgs
    {
    }
}
