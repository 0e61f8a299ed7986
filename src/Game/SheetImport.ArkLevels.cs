/*
 * Builds the ark level table: every prize row is read once, then each level row gathers the prizes
 * whose arkLevel matches its Level cell and records their highest orb cost and slot level at that
 * row's index.
 */
using System.Linq;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// The ark's levels in ArkLevelId order, each with the prizes of its slots, and the orb
		/// costs and slot levels that the prizes give each level.
		/// </summary>
		public static ArkLevelStatsTable ImportArkLevelStatsTable(ArkLevels sheet, ArkLevelPrizes prizeSheet)
		{
			ArkLevelStatsTable table = CreateTable<ArkLevelStatsTable>();
			table.allPrizes = new ArkLevelStats.Prize[prizeSheet.Rows.Count];
			for (int i = 0; i < prizeSheet.Rows.Count; i++)
			{
				table.allPrizes[i] = new ArkLevelStats.Prize(Import.ParseEnum<PrizeId>(prizeSheet.Rows[i], "Prize"), prizeSheet.Rows[i]);
			}
			// Distinct costs in rising order, so prize costs 1, 3, 1, 5 give [1, 3, 5] and an
			// index over one of 1; Array.FindIndex gives -1 when no cost exceeds 1.
			table.prizeOrbCosts = table.allPrizes.Select(prize => prize.orbCost).Distinct().OrderBy(cost => cost).ToArray();
			table.smallestOrbCostIndexOverOne = System.Array.FindIndex(table.prizeOrbCosts, cost => cost > 1);

			table.stats = new ArkLevelStats[sheet.Rows.Count];
			table.maxOrbCostOfLevel = new int[sheet.Rows.Count];
			table.maxSlotLevels = new int[sheet.Rows.Count];
			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				ArkLevelStats stats = new ArkLevelStats();
				stats.id = sheet.rowNames[i];
				stats.level = Import.Int(sheet.Rows[i], "Level", 0);
				stats.exitAccessOrbCount = Import.Int(sheet.Rows[i], "ExitAccessOrbCount", 0);
				stats.wheels = new ArkLevelStats.Wheel[0];
				// Levels match prizes by the Level cell, not by row position.
				stats.prizes = table.allPrizes.Where(prize => prize.arkLevel == stats.level).ToArray();
				Import.Assert(stats.prizes.Length > 0, "Ark level '" + stats.id + "' has no prizes!");
				// DefaultIfEmpty keeps Max from throwing on a prizeless level, which would then
				// read cost 1 and slot level 0.
				table.maxOrbCostOfLevel[i] = stats.prizes.Select(prize => prize.orbCost).DefaultIfEmpty(1).Max();
				table.maxSlotLevels[i] = stats.prizes.Select(prize => prize.slotLevel).DefaultIfEmpty(0).Max();
				table.stats[i] = stats;
			}
			return table;
		}
	}
}
