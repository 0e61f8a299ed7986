using System;
using System.Collections.Generic;
using System.Globalization;

namespace Game
{
	/// <summary>
	/// The game's texts for times, percents and multipliers.
	/// </summary>
	public static class StringUtils
	{
		/// <summary>
		/// The smallest unit that a time text shows.
		/// </summary>
		public enum TimePrecision
		{
			Hours,
			Minutes,
			Seconds,
		}

		public static bool TryParseEnum<EnumType>(string text, out EnumType value) where EnumType : struct
		{
			return Enum.TryParse<EnumType>(text, out value);
		}

		/// <summary>
		/// "mm:ss", with the hours in front when there are any.
		/// </summary>
		public static string FormatTimerText(TimeSpan time)
		{
			if (time < TimeSpan.Zero)
			{
				time = TimeSpan.Zero;
			}
			int hours = (int)time.TotalHours;
			return hours > 0
				? string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}:{2:00}", hours, time.Minutes, time.Seconds)
				: string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}", time.Minutes, time.Seconds);
		}

		public static string FormatTimerTextWithShortUnits(TimeSpan time, TimePrecision precision, int maxUnitCount = int.MaxValue, bool showZeroUnits = false)
		{
			return FormatTimerTextWithUnits(time, precision, maxUnitCount, showZeroUnits, new[] { "d", "h", "m", "s" }, "");
		}

		public static string FormatTimerTextWithMediumUnits(TimeSpan time, TimePrecision precision, int maxUnitCount = int.MaxValue, bool showZeroUnits = false)
		{
			return FormatTimerTextWithUnits(time, precision, maxUnitCount, showZeroUnits, new[] { "day", "hr", "min", "sec" }, " ");
		}

		public static string FormatTimerTextWithLongUnits(TimeSpan time, TimePrecision precision, int maxUnitCount = int.MaxValue, bool showZeroUnits = false)
		{
			return FormatTimerTextWithUnits(time, precision, maxUnitCount, showZeroUnits, new[] { "days", "hours", "minutes", "seconds" }, " ");
		}

		/// <summary>
		/// The largest units first, e.g. "1h 5m"; the units below the precision and past the count
		/// are left out.
		/// </summary>
		static string FormatTimerTextWithUnits(TimeSpan time, TimePrecision precision, int maxUnitCount, bool showZeroUnits, string[] units, string separator)
		{
			int[] values = { (int)Math.Max(0, time.TotalDays), Math.Max(0, time.Hours), Math.Max(0, time.Minutes), Math.Max(0, time.Seconds) };
			int lastUnit = (int)precision + 1;
			List<string> parts = new List<string>();
			for (int i = 0; i <= lastUnit && parts.Count < maxUnitCount; ++i)
			{
				if (values[i] > 0 || (showZeroUnits && parts.Count > 0))
				{
					parts.Add(values[i] + separator + units[i]);
				}
			}
			return parts.Count > 0 ? string.Join(" ", parts) : "0" + separator + units[lastUnit];
		}

		public static string FormatDisplayTimeText(TimeSpan time)
		{
			return FormatTimerTextWithShortUnits(time, TimePrecision.Minutes);
		}

		/// <summary>
		/// 1.5 as "x1.5".
		/// </summary>
		public static string FormatMultiplierText(float multiplier)
		{
			return "x" + multiplier.ToString("0.##", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A part as a percent: 0.5 as "50%".
		/// </summary>
		public static string FormatPercentText(float part)
		{
			return (part * 100f).ToString("0", CultureInfo.InvariantCulture) + "%";
		}

		public static string FormatPercentTextWithDecimals(float part)
		{
			return (part * 100f).ToString("0.##", CultureInfo.InvariantCulture) + "%";
		}

		/// <summary>
		/// A change as a signed percent: 0.5 as "+50%".
		/// </summary>
		public static string FormatPercentDeltaText(float delta)
		{
			return (delta >= 0f ? "+" : "") + FormatPercentText(delta);
		}

		public static string FormatPercentDeltaTextWithDecimals(float delta)
		{
			return (delta >= 0f ? "+" : "") + FormatPercentTextWithDecimals(delta);
		}

		public static string GetLocalizedPowerColorName(PowerColor powerColor)
		{
			return Localization.Get("ID_POWER_COLOR_" + powerColor.ToString().ToUpperInvariant());
		}

		public static string AdjustRichTextSize(string text, int size, bool isBold)
		{
			string sized = "<size=" + size + ">" + text + "</size>";
			return isBold ? "<b>" + sized + "</b>" : sized;
		}

		/// <summary>
		/// string.Format that gives the format itself back when the arguments do not fit it.
		/// </summary>
		public static string FormatSafe(string format, params object[] args)
		{
			try
			{
				return string.Format(format, args);
			}
			catch (FormatException)
			{
				return format;
			}
		}
	}
}
