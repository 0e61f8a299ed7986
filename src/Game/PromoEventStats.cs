using UnityEngine;

namespace Game
{
	[System.Serializable]
	public class PromoEventStats
	{
		/// <summary>
		/// Also serves as the index into PromoEventStatsTable.stats.
		/// </summary>
		public PromoEventId eventId;
		public PromoEventType promoEventType;

		// Localized strings
		public string headerLocId;	// 'header' key
		public string descLocId;	// 'description' key
		public string buttonLocId;	// 'button' key

		// Only use a single sprite for now. Maybe can be parallaxed later?
		public Sprite mainSprite;

		public string targetShopSection;

		/// <summary>
		/// Converted to UTC DateTime values through GenerateUtcDateTime.
		/// </summary>
		public DateTimeRangeInParts timeRangeUtc;

		// Multiplier to the price specified at the source (bundle or gacha. in editor it's the IAP so it should be set to 1)
		// Generally a fraction, meaning. 2 for 200% or 0.75 for 75%
		// Little hacky but should be the cleanest way to implement a % sale on a bundle
		public double priceMultiplier;

		public string GetLocalizedHeader()
		{
			return Localization.Get(headerLocId);
		}

		/// <summary>
		/// The args fill the description's format placeholders, in order.
		/// </summary>
		public string GetLocalizedDescription(params object[] args)
		{
			return Localization.Format(descLocId, args);
		}

		public string GetLocalizedButtonText()
		{
			return Localization.Get(buttonLocId);
		}

		/// <summary>
		/// Builds new DateTime values on every call. The table's cached ranges are not used here.
		/// </summary>
		public DateTimeRange GenerateDateTimeRange()
		{
			return new DateTimeRange(timeRangeUtc.Start.GenerateUtcDateTime(), timeRangeUtc.End.GenerateUtcDateTime());
		}
	}
}
