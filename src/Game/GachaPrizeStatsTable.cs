using UnityEngine;

namespace Game
{
	/// <summary>
	/// stats is indexed by the numeric GachaPrizeId value.
	/// </summary>
	public class GachaPrizeStatsTable : ScriptableObject
	{
		public GachaPrizeStats[] stats;

		public GachaPrizeStats GetStats(GachaPrizeId id)
		{
			int index = (int)id;
			if (index >= 0 && index < stats.Length)
			{
				return stats[index];
			}
			Debug.LogWarning("No gacha prize stats with id '" + id + "'");
			return null;
		}
	}
}
