using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the map locations sheet, in MapLocationId order, which
		/// is the sheet's order.
		/// </summary>
		public static MapLocationStatsTable ImportMapLocationStatsTable(MapLocations sheet)
		{
			MapLocationStatsTable table = CreateTable<MapLocationStatsTable>();
			table.stats = new MapLocationStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				MapLocationStats stats = new MapLocationStats();
				Import.TryParseEnum<MapLocationId>(sheet.rowNames[i], ref stats.id);
				stats.nameLocId = Import.String(row, "NameLocId");
				stats.descLocId = Import.String(row, "DescriptionLocId");
				stats.startStage = Import.Int(row, "StartStage", 1);
				stats.stageCount = Import.Int(row, "StageCount", 1);
				Import.TryParseEnum<MapLocationStats.LocationType>(row, "Type", ref stats.type);
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
