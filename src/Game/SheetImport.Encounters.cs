/*
 * Builds the encounter table with one EncounterStats for each row of the encounters sheet, at the
 * row's index. Each entry holds the enemy, the amount, the special-encounter settings and up to
 * four name cells.
 */
using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		public static EncounterStatsTable ImportEncounterStatsTable(Encounters sheet)
		{
			EncounterStatsTable table = CreateTable<EncounterStatsTable>();
			table.stats = new EncounterStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				EncounterStats stats = new EncounterStats();
				Import.TryParseEnum<EncounterId>(sheet.rowNames[i], ref stats.id);
				// The enemy id stays a string and is not parsed as an enum.
				stats.enemyId = Import.String(row, "EnemyId");
				stats.enemyCount = Import.Int(row, "Amount", 0);
				stats.isSpecial = Import.Boolean(row, "IsSpecial");
				stats.appearProbability = Import.Float(row, "AppearProbability");
				stats.specialLootMiteMultiplier = Import.Float(row, "SpecialLootMiteMultiplier");
				stats.specialHealthMultiplier = Import.Float(row, "SpecialHealthMultiplier");
				stats.specialMinStage = Import.Int(row, "SpecialMinStage", 0);
				stats.specialStageIntervalMin = Import.Int(row, "SpecialStageIntervalMin", 0);
				// Empty name cells are left out.
				List<string> names = new List<string>();
				// All four name columns are read, so a gap doesn't end the list. For example, with
				// NameLocId and NameLocId3 filled and the others empty, nameLocIds has two
				// entries, in column order.
				foreach (string nameId in new[] { "NameLocId", "NameLocId2", "NameLocId3", "NameLocId4" })
				{
					string name = Import.String(row, nameId);
					if (!string.IsNullOrEmpty(name))
					{
						names.Add(name);
					}
				}
				stats.nameLocIds = names.ToArray();
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
