using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The special parts of stages (chests of locks), from the special stage parts sheet.
	/// </summary>
	public class SpecialStagePartStatsTable : ScriptableObject
	{
		public SpecialStagePartStats[] stats;
	}

	[Serializable]
	public class SpecialStagePartStats
	{
		public string id;
		public string specialRidePrefabId;
		public int stage;
		public string type;
		public int lockCount;
		public bool hasPrize;
		public PrizeId prizeId;
	}
}
