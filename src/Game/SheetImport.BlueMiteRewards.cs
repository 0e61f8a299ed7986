using System;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// The blue mite rewards by the total of stages passed, in that order.
		/// </summary>
		public static BlueMiteRewardsTable ImportBlueMiteRewardsTable(BlueMiteRewards sheet)
		{
			BlueMiteRewardsTable table = CreateTable<BlueMiteRewardsTable>();
			table.stats = new BlueMiteRewardStats[sheet.Rows.Count];
			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				BlueMiteRewardStats stats = new BlueMiteRewardStats();
				stats.totalStagesPassed = Import.Int(sheet.Rows[i], "TotalStagesPassed", 0);
				stats.blueMites = Import.Int(sheet.Rows[i], "BlueMites", 0);
				table.stats[i] = stats;
			}
			Array.Sort(table.stats, new BlueMiteRewardStats.Comparer());
			return table;
		}
	}
}
