using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One prize for each row of the gacha prizes sheet, in GachaPrizeId order, which is the
		/// sheet's order.
		/// </summary>
		public static GachaPrizeStatsTable ImportGachaPrizeStatsTable(GachaPrizes sheet)
		{
			GachaPrizeStatsTable table = CreateTable<GachaPrizeStatsTable>();
			table.stats = new GachaPrizeStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				GachaPrizeStats stats = new GachaPrizeStats();
				Import.TryParseEnum<GachaPrizeId>(sheet.rowNames[i], ref stats.id);
				Import.Assert((int)stats.id == i, "Gacha prize '" + stats.id + "' is out of GachaPrizeId order!");
				Import.TryParseEnum<PrizeType>(row, "PrizeType", ref stats.prizeType);
				stats.amount = Import.Double(row, "Amount");
				stats.modifier = Import.Double(row, "Modifier");
				Import.TryParseEnum<ItemId>(row, "ItemId", ref stats.itemId, stats.prizeType == PrizeType.Items);
				stats.artifactIdString = Import.String(row, "ArtifactId");
				table.stats[i] = stats;
			}

			return table;
		}

		/// <summary>
		/// One gacha for each gacha that the rows of the gachas sheet name, in the order they are
		/// first named, with the prize of each of its rows.
		/// </summary>
		public static GachaStatsTable ImportGachaStatsTable(Google2u.Gachas sheet)
		{
			var gachas = new List<GachaStats>();
			var prizes = new Dictionary<string, List<GachaStats.Entry>>();
			foreach (IGoogle2uRow row in sheet.Rows)
			{
				string gacha = Import.String(row, "Gacha");
				if (!prizes.ContainsKey(gacha))
				{
					prizes[gacha] = new List<GachaStats.Entry>();
					gachas.Add(new GachaStats { id = gacha });
				}
				GachaStats.Entry entry = new GachaStats.Entry();
				entry.tier = Import.Int(row, "Tier", 0);
				Import.TryParseEnum<GachaPrizeId>(row, "PrizeId", ref entry.prizeId);
				entry.weight = Import.Float(row, "Weight");
				prizes[gacha].Add(entry);
			}
			foreach (GachaStats gacha in gachas)
			{
				gacha.prizes = prizes[gacha.id].ToArray();
			}

			GachaStatsTable table = CreateTable<GachaStatsTable>();
			table.stats = gachas.ToArray();
			return table;
		}
	}
}
