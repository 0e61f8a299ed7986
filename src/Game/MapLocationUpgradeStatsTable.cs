/*
 * Finds an upgrade track by using the UpgradeType value as an array index, so stats must be stored
 * in enum order. The two-argument form then picks a level by its list position.
 */
using UnityEngine;

namespace Game
{
	public class MapLocationUpgradeStatsTable : ScriptableObject
	{
		public MapLocationUpgradeStats[] stats;

		public MapLocationUpgradeStats GetStats(MapLocationUpgradeStats.UpgradeType upgradeType)
		{
			return this.stats[(int)upgradeType];
		}

		public MapLocationUpgradeStats.UpgradeLevel GetStats(MapLocationUpgradeStats.UpgradeType upgradeType, int level)
		{
			return this.stats[(int)upgradeType].GetLevelStats(level);
		}
	}
}
