/*
 * Holds three short importers, for color slots, conversion rates and special stage parts. Each one
 * turns every row of its sheet into one entry at the row's index.
 */
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		public static ColorSlotStatsTable ImportColorSlotStatsTable(ColorSlots sheet)
		{
			ColorSlotStatsTable table = CreateTable<ColorSlotStatsTable>();
			table.stats = new ColorSlotStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				ColorSlotStats stats = new ColorSlotStats();
				// The color slot id is the row name as text; only the power color cell is parsed
				// as an enum.
				stats.id = sheet.rowNames[i];
				Import.TryParseEnum<PowerColor>(row, "PowerColor", ref stats.powerColor);
				stats.cooldownTime = Import.Float(row, "CooldownTime");
				table.stats[i] = stats;
			}

			return table;
		}

		public static ConversionRatesTable ImportConversionRatesTable(ConversionRates sheet)
		{
			ConversionRatesTable table = CreateTable<ConversionRatesTable>();
			table.rates = new ConversionRate[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				ConversionRate rate = new ConversionRate();
				// A conversion rate has no row-name id; its resource type comes from the ResType
				// cell.
				Import.TryParseEnum<CurrencyType>(row, "ResType", ref rate.resourceType);
				rate.gold = Import.Int(row, "Gold", 0);
				rate.amount = Import.Int(row, "Amount", 0);
				rate.ratio = Import.Double(row, "Ratio");
				// Only the exact text YES sets this flag, so yes, Yes or TRUE all leave it false.
				rate.isSmallerThanNext = Import.String(row, "IsSmallerThanNext") == "YES";
				table.rates[i] = rate;
			}

			return table;
		}

		public static SpecialStagePartStatsTable ImportSpecialStagePartStatsTable(SpecialStageParts sheet)
		{
			SpecialStagePartStatsTable table = CreateTable<SpecialStagePartStatsTable>();
			table.stats = new SpecialStagePartStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				SpecialStagePartStats stats = new SpecialStagePartStats();
				stats.id = sheet.rowNames[i];
				stats.specialRidePrefabId = Import.String(row, "SpecialRidePrefabId");
				// Stage and lock count are read with 1 where the other integer cells here pass 0.
				stats.stage = Import.Int(row, "Stage", 1);
				stats.type = Import.String(row, "Type");
				stats.lockCount = Import.Int(row, "LockCount", 1);
				// An empty prize cell is a part without a prize.
				stats.hasPrize = Import.TryParseEnum<PrizeId>(row, "Prize", ref stats.prizeId, false);
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
