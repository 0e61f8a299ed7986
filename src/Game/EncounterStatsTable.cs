using UnityEngine;

namespace Game
{
	/// <summary>
	/// The encounters sheet, indexed by EncounterId.
	/// </summary>
	public class EncounterStatsTable : ScriptableObject
	{
		public EncounterStats[] stats;

		public EncounterStats GetStats(EncounterId id)
		{
			return stats[(int)id];
		}
	}
}
