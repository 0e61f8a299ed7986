/*
 * Turns each row of the promo events sheet into a PromoEventStats entry at the row's index. Ids
 * and type are parsed as enums, text and sprite cells are read as they are, and the active period
 * is built in UTC.
 */
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the promo events sheet, in PromoEventId order, which is
		/// the sheet's order.
		/// </summary>
		public static PromoEventStatsTable ImportPromoEventStatsTable(PromoEvents sheet)
		{
			PromoEventStatsTable table = CreateTable<PromoEventStatsTable>();
			table.stats = new PromoEventStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				PromoEventStats stats = new PromoEventStats();
				Import.TryParseEnum<PromoEventId>(sheet.rowNames[i], ref stats.eventId);
				Import.TryParseEnum<PromoEventType>(row, "Type", ref stats.promoEventType);
				stats.headerLocId = Import.String(row, "HeaderLocId");
				stats.descLocId = Import.String(row, "DescLocId");
				stats.buttonLocId = Import.String(row, "ButtonLocId");
				stats.mainSprite = Import.SpriteAsset(row, "SpriteName");
				stats.targetShopSection = Import.String(row, "TargetShopSection");
				// The start and the end each come from two cells, a date and a time, and one
				// helper combines the four into a single UTC range.
				stats.timeRangeUtc = Import.UtcDateTimeRangeInParts(row, "StartDateUtc", "StartTimeUtc", "EndDateUtc", "EndTimeUtc");
				stats.priceMultiplier = Import.Double(row, "PriceMultiplier");
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
