using System;
using System.ServiceProcess;

#pragma warning disable 1591

namespace App.Resources
{
    #region --- BASIC BASE CLASS ---
    /// <summary>
    /// Base class
    /// </summary>
    public class ResourceEntry2
    {
        /// <summary>
        /// Plain public fields with no logic; each starts as null until set.
        /// </summary>
        public String Name;
        public String Path;
        public String Tag;
    }
    #endregion
    #region --- DERIVED CLASS ---
    public class DetailedResourceEntry : ResourceEntry2
    {
        public Transition Kind;
        public Alignment Location;
    }
    #endregion
}
