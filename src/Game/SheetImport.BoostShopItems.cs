using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the boost shop items sheet, in BoostShopItemId order,
		/// which is the sheet's order.
		/// </summary>
		public static BoostShopItemStatsTable ImportBoostShopItemStatsTable(BoostShopItems sheet)
		{
			BoostShopItemStatsTable table = CreateTable<BoostShopItemStatsTable>();
			table.stats = new BoostShopItemStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				BoostShopItemStats stats = new BoostShopItemStats();
				Import.TryParseEnum<BoostShopItemId>(sheet.rowNames[i], ref stats.id);
				Import.TryParseEnum<AbilityId>(row, "AbilityId", ref stats.abilityId);
				stats.maxLevel = Import.Int(row, "MaxLevel", 0);
				stats.maxLevelCurrentlyPurchasable = Import.Int(row, "MaxLevelCurrentlyPurchasable", 0, stats.maxLevel);
				stats.isPermanent = Import.Boolean(row, "IsPermanent");
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
