using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each upgrade type, in UpgradeType order, with the levels of its
		/// rows in the sheet's order (level 0 first).
		/// </summary>
		public static MapLocationUpgradeStatsTable ImportMapLocationUpgradeStatsTable(MapLocationUpgrades sheet)
		{
			MapLocationUpgradeStatsTable table = CreateTable<MapLocationUpgradeStatsTable>();
			table.stats = new MapLocationUpgradeStats[(int)MapLocationUpgradeStats.UpgradeType.None];
			for (int i = 0; i < table.stats.Length; i++)
			{
				table.stats[i] = new MapLocationUpgradeStats();
				table.stats[i].upgradeType = (MapLocationUpgradeStats.UpgradeType)i;
				table.stats[i].Id = table.stats[i].upgradeType.ToString();
			}

			foreach (IGoogle2uRow row in sheet.Rows)
			{
				MapLocationUpgradeStats.UpgradeType type = MapLocationUpgradeStats.UpgradeType.None;
				if (Import.TryParseEnum<MapLocationUpgradeStats.UpgradeType>(row, "UpgradeType", ref type) && type != MapLocationUpgradeStats.UpgradeType.None)
				{
					var level = new MapLocationUpgradeStats.UpgradeLevel();
					level.Level = Import.Int(row, "Level", 0);
					level.Value = Import.Int(row, "Value");
					level.OperateIntervalMinutes = Import.Int(row, "OperateIntervalMinutes", 0);
					level.UpgradeCost = Import.Int(row, "UpgradeCost", 0);
					Import.TryParseEnum<CurrencyType>(row, "UpgradeCostCurrency", ref level.UpgradeCostCurrency);
					Import.Assert(level.Level == table.stats[(int)type].upgradeLevels.Count, "Upgrade level " + level.Level + " of '" + type + "' is out of order!");
					table.stats[(int)type].upgradeLevels.Add(level);
				}
			}

			return table;
		}
	}
}
