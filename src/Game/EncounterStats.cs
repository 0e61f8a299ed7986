using System;

namespace Game
{
	/// <summary>
	/// One row of the encounters sheet: how many enemies of which kind, and the special
	/// multipliers of health and loot.
	/// </summary>
	[Serializable]
	public class EncounterStats
	{
		public EncounterId id;
		public string enemyId;
		public int enemyCount;
		public bool isSpecial;
		public float appearProbability;
		public float specialLootMiteMultiplier;
		public float specialHealthMultiplier;
		public int specialMinStage;
		public int specialStageIntervalMin;
		public string[] nameLocIds;

		public static EncounterStats GetById(EncounterId id)
		{
			return SheetDataIndex.Instance().encounterStatsTable.GetStats(id);
		}

		/// <summary>
		/// One of the row's names, picked at random; empty when the row has none.
		/// </summary>
		public string GetRandomEncounterName()
		{
			if (nameLocIds == null || nameLocIds.Length == 0)
			{
				return string.Empty;
			}
			return Localization.Get(nameLocIds[UnityEngine.Random.Range(0, nameLocIds.Length)]);
		}
	}
}
