using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace branolix.W3CDateTime
{
	/// <summary>
	/// A date and time as a feed writes it: W3C (ISO 8601) as in Atom, or RFC 822 as in RSS, with its offset from UTC.
	/// </summary>
	public struct W3CDateTime
	{
		private readonly DateTimeOffset value;

		private W3CDateTime(DateTimeOffset value)
		{
			this.value = value;
		}

		/// <summary>The date and time as written, without its offset; DateTime.MinValue when none was read.</summary>
		public DateTime DateTime
		{
			get { return value.DateTime; }
		}

		public DateTime ToUniversalTime()
		{
			return value.UtcDateTime;
		}

		public string ToString(string format)
		{
			return value.DateTime.ToString(format, CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return value.ToString("o", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads "2003-12-13T18:30:02Z", "2003-12-13T18:30:02.25+01:00", "2003-12-13", or
		/// "Sat, 13 Dec 2003 18:30:02 GMT" (RFC 822, with a numeric or named zone).
		/// </summary>
		public static W3CDateTime Parse(string text)
		{
			string s = Regex.Replace(text.Trim(), @"\s(GMT|UTC?|Z|[ECMP][SD]T)$", m => " " + ZoneOffset(m.Groups[1].Value));
			s = Regex.Replace(s, @"\s([+-]\d\d)(\d\d)$", " $1:$2");
			DateTimeOffset result;
			if (!DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AllowWhiteSpaces, out result))
			{
				throw new FormatException("Not a W3C or RFC 822 date: " + text);
			}
			return new W3CDateTime(result);
		}

		private static string ZoneOffset(string zone)
		{
			switch (zone)
			{
				case "EST": return "-05:00";
				case "EDT": return "-04:00";
				case "CST": return "-06:00";
				case "CDT": return "-05:00";
				case "MST": return "-07:00";
				case "MDT": return "-06:00";
				case "PST": return "-08:00";
				case "PDT": return "-07:00";
				default: return "+00:00";
			}
		}
	}
}
