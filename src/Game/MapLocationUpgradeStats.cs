/*
 * Upgrade track for a map location: its type and, for each level, a value, an operating interval
 * and a cost. Cost currency defaults to blue mites. Levels are found by their list position, not
 * by their Level field.
 */
using Google2u;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class MapLocationUpgradeStats
	{
		public enum UpgradeType
		{
			YellowMiteGeneratorUpgrades,
			YellowMiteGeneratorUpgrades2,
			BlueMiteGeneratorUpgrades,
			BlueMiteGeneratorUpgrades2,
			OrbstoneGeneratorUpgrades,
			YellowMiteBuffUpgrades,
			DamageBuffUpgrades,

			/// <summary>
			/// None is fixed at 7, after the seven real types, whose values 0–6 are used as indexes
			/// into the upgrade table.
			/// </summary>
			None = 7
		}

		public string Id;
		public UpgradeType upgradeType;
		public List<UpgradeLevel> upgradeLevels = new List<UpgradeLevel>();

		[Serializable]
		public class UpgradeLevel
		{
			public int Level;
			public int Value;
			public int OperateIntervalMinutes;
			public int UpgradeCost;
			public CurrencyType UpgradeCostCurrency = CurrencyType.BlueMites;

			public int Compare(MapLocationUpgradeStats.UpgradeLevel a, MapLocationUpgradeStats.UpgradeLevel b)
			{
				return a.Level.CompareTo(b.Level);
			}
		}

		public UpgradeLevel GetLevelStats(int level)
		{
			UpgradeLevel result = upgradeLevels[level];
			return result;
		}

		public void SortUpgradeLevels()
		{
		}

		public int GetMaxUpgradeLevel()
		{
			// Returns the count, so the highest valid index for GetLevelStats is one less.
			return upgradeLevels.Count;
		}
	}
}
