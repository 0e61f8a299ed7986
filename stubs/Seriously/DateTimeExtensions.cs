// Stand-in for the maker's shared framework: reading a Unix time stamp (seconds since 1970, UTC).
using System;
using System.Globalization;

namespace Seriously.Framework
{
	public static class DateTimeExtensions
	{
		public static DateTime ParseDateTimeFromUnixTimeString(string timeStamp, DateTime defaultValue)
		{
			long seconds;
			return long.TryParse(timeStamp, NumberStyles.Integer, CultureInfo.InvariantCulture, out seconds)
				? DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime
				: defaultValue;
		}
	}
}
