using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One power for each row of the fiendship powers sheet, in FiendshipPowerId order, which
		/// is the sheet's order.
		/// </summary>
		public static FiendshipPowerStatsTable ImportFiendshipPowerStatsTable(FiendshipPowers sheet)
		{
			FiendshipPowerStatsTable table = CreateTable<FiendshipPowerStatsTable>();
			table.stats = new FiendshipPowerStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				FiendshipPowerStats stats = new FiendshipPowerStats();
				Import.TryParseEnum<FiendshipPowerId>(sheet.rowNames[i], ref stats.id);
				stats.isTopClass = Import.Boolean(row, "IsTopClass");
				stats.duration = Import.Float(row, "Duration");
				stats.effect = Import.Float(row, "Effect");
				stats.descriptionLocId = Import.String(row, "DescriptionLocId");
				stats.iconSprite = Import.SpriteAsset(row, "IconSpriteName");
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
