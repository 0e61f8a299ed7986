using System;
using System.Globalization;

namespace Game
{
	/// <summary>
	/// The game's big numbers (coins, damage, health) are doubles; this formats and rounds them.
	/// </summary>
	public static class Big
	{
		/// <summary>
		/// Suffixes of each step of a thousand: K, M, B, T, then aa, ab, ... az, ba, ...
		/// </summary>
		static string GetSuffix(int thousands)
		{
			string[] named = { "", "K", "M", "B", "T" };
			if (thousands < named.Length)
			{
				return named[thousands];
			}
			int index = thousands - named.Length;
			return ((char)('a' + index / 26 % 26)).ToString() + (char)('a' + index % 26);
		}

		/// <summary>
		/// A number below a thousand as a whole number; larger ones as their thousands with a
		/// suffix, e.g. 1234567 as "1.23M".
		/// </summary>
		public static string FormatShort(double value, string format = "0.00")
		{
			double abs = Math.Abs(value);
			if (abs < 1000.0)
			{
				return Math.Floor(value).ToString("0", CultureInfo.InvariantCulture);
			}
			int thousands = (int)Math.Floor(Math.Log10(abs) / 3.0);
			double scaled = value / Math.Pow(1000.0, thousands);
			return scaled.ToString(format, CultureInfo.InvariantCulture) + GetSuffix(thousands);
		}

		public static string FormatAsInteger(double value)
		{
			return Math.Floor(value).ToString("#,0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Equal to about one part in a million of the larger.
		/// </summary>
		public static bool AreApproximatelyEqual(double a, double b)
		{
			return Math.Abs(a - b) <= 1e-6 * Math.Max(1.0, Math.Max(Math.Abs(a), Math.Abs(b)));
		}

		public static double RoundToSignificantDigits(double value, int digits)
		{
			if (value == 0.0)
			{
				return 0.0;
			}
			double scale = Math.Pow(10.0, Math.Floor(Math.Log10(Math.Abs(value))) + 1 - digits);
			return Math.Round(value / scale) * scale;
		}

		/// <summary>
		/// A price: whole, and beyond a thousand kept to three significant digits.
		/// </summary>
		public static double RoundCost(double value)
		{
			return value < 1000.0 ? Math.Round(value) : RoundToSignificantDigits(value, 3);
		}

		public static double RoundToNearest(double value, double step)
		{
			return step > 0.0 ? Math.Round(value / step) * step : value;
		}

		public static double Lerp(double from, double to, float t)
		{
			return from + (to - from) * t;
		}
	}
}
