using System;
using System.Globalization;

namespace branolix.LicenseManager
{
	/// <summary>
	/// The date the assembly was built, as "yyyy-MM-dd". App.csproj adds it to the program at build
	/// time (obj/.../BuildDate.cs).
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class BuildDateAttribute : Attribute
	{
		public BuildDateAttribute(string buildDate)
		{
			BuildDate = DateTime.ParseExact(buildDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		public DateTime BuildDate { get; private set; }

		/// <summary>
		/// The build date of the program's assembly, or DateTime.MinValue when it carries none.
		/// </summary>
		public static DateTime GetAssemblyBuildDate()
		{
			BuildDateAttribute attribute = (BuildDateAttribute)GetCustomAttribute(typeof(BuildDateAttribute).Assembly, typeof(BuildDateAttribute));
			return attribute == null ? DateTime.MinValue : attribute.BuildDate;
		}
	}
}
