using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One constant for each row of the balancing sheet, in BalancingConstantId order, which is
		/// the sheet's order. The sheet has no override sets of events.
		/// </summary>
		public static BalancingConstantStatsTable ImportBalancingConstantStatsTable(BalancingConstants sheet)
		{
			BalancingConstantStatsTable table = CreateTable<BalancingConstantStatsTable>();
			table.balancingConstants = new BalancingConstantStatsTable.BalancingConstant[sheet.Rows.Count];
			table.overrideSets = new BalancingConstantStatsTable.BalancingOverrideSet[0];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				var constant = new BalancingConstantStatsTable.BalancingConstant();
				constant.id = sheet.rowNames[i];
				Import.TryParseEnum<BalancingConstantId>(constant.id, ref constant.idValue);
				Import.Assert((int)constant.idValue == i, "Balancing constant '" + constant.id + "' is out of BalancingConstantId order!");
				constant.value = Import.Double(row, "Value");
				// Value, Value2, Value3, ... up to the first empty cell.
				var values = new List<double> { constant.value };
				while (row.GetStringData("Value" + (values.Count + 1)) != string.Empty)
				{
					values.Add(Import.Double(row, "Value" + (values.Count + 1)));
				}
				constant.values = values.ToArray();
				table.balancingConstants[i] = constant;
			}

			return table;
		}
	}
}
