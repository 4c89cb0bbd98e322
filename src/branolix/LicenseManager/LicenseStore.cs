using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace branolix.LicenseManager
{
	/// <summary>
	/// The licence data kept per user across starts, in a small text file: the day of the first
	/// start, every day on which the program was started, and the licence key last entered.
	/// </summary>
	internal class LicenseStore
	{
		private const string DateFormat = "yyyy-MM-dd";
		private const string KeyPrefix = "key ";

		private readonly string path;

		private LicenseStore(string path)
		{
			this.path = path;
			UseDays = new SortedSet<DateTime>();
			LicenseKey = string.Empty;
		}

		/// <summary>The first start; it is never cleared, so clearing the licence restarts no trial.</summary>
		public DateTime FirstStart { get; private set; }

		public SortedSet<DateTime> UseDays { get; private set; }

		public string LicenseKey { get; set; }

		/// <summary>
		/// Reads the file, or starts a new record on the given day when there is none.
		/// </summary>
		public static LicenseStore Load(string path, DateTime today)
		{
			LicenseStore store = new LicenseStore(path);
			store.FirstStart = today;
			if (File.Exists(path))
			{
				string[] lines = File.ReadAllLines(path);
				for (int i = 0; i < lines.Length; i++)
				{
					if (lines[i].StartsWith(KeyPrefix))
					{
						store.LicenseKey = lines[i].Substring(KeyPrefix.Length);
						continue;
					}
					DateTime day = DateTime.ParseExact(lines[i], DateFormat, CultureInfo.InvariantCulture);
					if (i == 0)
						store.FirstStart = day;
					store.UseDays.Add(day);
				}
			}
			return store;
		}

		public void Save()
		{
			List<string> lines = new List<string>();
			lines.Add(FirstStart.ToString(DateFormat, CultureInfo.InvariantCulture));
			foreach (DateTime day in UseDays)
				lines.Add(day.ToString(DateFormat, CultureInfo.InvariantCulture));
			if (LicenseKey != string.Empty)
				lines.Add(KeyPrefix + LicenseKey);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, lines.ToArray());
		}
	}
}
