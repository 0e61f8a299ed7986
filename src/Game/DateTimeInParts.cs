using System;
using System.Globalization;

namespace Game
{
	/// <summary>
	/// A UTC date and time kept as its parts, so that the engine can serialize it in a table asset.
	/// </summary>
	[Serializable]
	public struct DateTimeInParts
	{
		public int year;
		public int month;
		public int day;
		public int hour;
		public int minute;
		public int second;

		/// <summary>
		/// Parses a date "yyyy-MM-dd" and a time "H:mm:ss" of the sheets. Unparsable text gives a
		/// value for which IsValid is false.
		/// </summary>
		public static DateTimeInParts FromUtcDateAndTimeStrings(string date, string time)
		{
			DateTime parsed;
			if (DateTime.TryParseExact((date ?? "").Trim() + " " + (time ?? "").Trim(), new[] { "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd H:mm" },
				CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out parsed) == false)
			{
				return new DateTimeInParts();
			}
			return new DateTimeInParts { year = parsed.Year, month = parsed.Month, day = parsed.Day, hour = parsed.Hour, minute = parsed.Minute, second = parsed.Second };
		}

		public bool IsValid()
		{
			return year >= 1 && month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(year, month)
				&& hour >= 0 && hour < 24 && minute >= 0 && minute < 60 && second >= 0 && second < 60;
		}

		public DateTime GenerateUtcDateTime()
		{
			return IsValid() ? new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc) : DateTime.MinValue;
		}
	}

	[Serializable]
	public struct DateTimeRangeInParts
	{
		public DateTimeInParts Start;
		public DateTimeInParts End;

		public DateTimeRangeInParts(DateTimeInParts start, DateTimeInParts end)
		{
			Start = start;
			End = end;
		}
	}

	public struct DateTimeRange
	{
		public readonly DateTime start;
		public readonly DateTime end;

		public DateTimeRange(DateTime start, DateTime end)
		{
			this.start = start;
			this.end = end;
		}
	}
}
