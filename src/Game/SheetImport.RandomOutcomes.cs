using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the random outcomes sheet, in its order, with the
		/// outcomes of its Outcome1, Outcome2, ... cells up to the first empty one.
		/// </summary>
		public static RandomOutcomeStatsTable ImportRandomOutcomeStatsTable(RandomOutcomes sheet)
		{
			RandomOutcomeStatsTable table = CreateTable<RandomOutcomeStatsTable>();
			table.stats = new RandomOutcomeStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				var outcomes = new List<RandomOutcomeStats.Outcome>();
				while (row.GetStringData("Outcome" + (outcomes.Count + 1)) != string.Empty)
				{
					int n = outcomes.Count + 1;
					outcomes.Add(new RandomOutcomeStats.Outcome { name = Import.String(row, "Outcome" + n), probability = Import.Float(row, "Probability" + n) });
				}
				table.stats[i] = new RandomOutcomeStats { id = sheet.rowNames[i], outcomes = outcomes.ToArray() };
			}

			return table;
		}
	}
}
