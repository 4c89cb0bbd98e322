using System.Globalization;
using System.Reflection;
using System.Resources;

namespace App.Resources
{
    /// <summary>
    /// Reads the program's resources; a string read by a hidden name that reads as empty (the
    /// string table is not part of the source) reads as empty too.
    /// </summary>
    internal class BlankNameResourceManager : ResourceManager
    {
        internal BlankNameResourceManager(string baseName, Assembly assembly) : base(baseName, assembly) { }

        public override string GetString(string name, CultureInfo culture)
        {
            return name == string.Empty ? string.Empty : base.GetString(name, culture);
        }
    }
}
