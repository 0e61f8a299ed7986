/*
 * Serializable data for one ark level: how many orbs open the exit, the pip counts of each wheel,
 * and its prizes. Each prize is built from an imported spreadsheet row.
 */
using UnityEngine;
using System;

namespace Game
{
	[Serializable]
	public class ArkLevelStats
	{
		public string id;
		public int level;
		public int exitAccessOrbCount;
		public Wheel[] wheels;
		public Prize[] prizes;

		[Serializable]
		public class Wheel
		{
			public int pipCount;
			public int preFilledPipCount;
		}

		[Serializable]
		public class Prize
		{
			public PrizeId id;
			public int arkLevel;
			public int slotLevel;
			public int orbCost;
			public float probabilityWeight;
			public bool isRare;

			/// <summary>
			/// Cost and ark level are read straight from row fields, and the remaining columns are
			/// fetched through Import by column name.
			/// </summary>
			public Prize(PrizeId prizeId, Google2u.ArkLevelPrizesRow data)
			{
				id = prizeId;
				arkLevel = data._ArkLevel;
				slotLevel = Import.Int(data, "SlotLevel", int.MinValue, int.MaxValue, true);
				orbCost = data._OrbCost;
				probabilityWeight = (float)Import.Double(data, "ProbabilityWeight");
				isRare = Import.Boolean(data, "IsRare");
			}

			public float GetProbabilityWeight()
			{
				return this.probabilityWeight;
			}
		}
	}
}
