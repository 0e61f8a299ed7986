/*
 * Holds the stats for every ark level, indexed by the integer value of ArkLevelId, along with flat
 * prize data and per-level caps. Getters that take a level clamp it into their array. A string id
 * is parsed into the enum and handed to the enum overload, so an unknown name and an out-of-range
 * value both log a warning and return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class ArkLevelStatsTable : ScriptableObject
	{
		public ArkLevelStats[] stats;
		public ArkLevelStats.Prize[] allPrizes;
		public int[] prizeOrbCosts;
		public int smallestOrbCostIndexOverOne;
		public int[] maxOrbCostOfLevel;
		public int[] maxSlotLevels;

		public ArkLevelStats GetStats(string id)
		{
			ArkLevelStats result = null;
			try
			{
				result = GetStats((ArkLevelId)Enum.Parse(typeof(ArkLevelId), id));
			}
			catch (ArgumentException)
			{
				Debug.LogWarning("No Ark level stats with id '" + id + "'");
			}
			return result;
		}

		public ArkLevelStats GetStats(ArkLevelId id)
		{
			int idInt = (int)id;
			if (idInt >= 0 && idInt < this.stats.Length)
			{
				return this.stats[idInt];
			}
			Debug.LogWarning("No Ark level stats with id '" + id + "'");
			return null;
		}

		public int GetSlotOrbCost(int slotLevel, int arkLevel)
		{
			int arkLevelCap = GetMaxOrbCostOfArkLevel(arkLevel);
			// The index starts at smallestOrbCostIndexOverOne and moves up one per slot level,
			// with negative levels counted as 0. It is clamped to the array and then capped by the
			// ark level's maximum. For example, with base 2 and slotLevel 3 the cost is
			// prizeOrbCosts[5] unless the cap is lower.
			int i = this.smallestOrbCostIndexOverOne + Mathf.Max(slotLevel, 0);
			return Mathf.Min(this.prizeOrbCosts[Mathf.Clamp(i, 0, this.prizeOrbCosts.Length - 1)], arkLevelCap);
		}

		public int GetMaxOrbCostOfArkLevel(int arkLevel)
		{
			return this.maxOrbCostOfLevel[Mathf.Clamp(arkLevel, 0, this.maxOrbCostOfLevel.Length - 1)];
		}

		public int GetMaxSlotLevel(int arkLevel)
		{
			return this.maxSlotLevels[Mathf.Clamp(arkLevel, 0, this.maxSlotLevels.Length - 1)];
		}

		public List<PrizeId> GetPrizesForOrbs(int orbCount)
		{
			// Starts at 1, so prizes costing 1 or less never raise the maximum. The result is the
			// highest cost the orbs afford, and every prize at exactly that cost is returned.
			int maxOrbCost = 1;
			for (int i = 0; i < this.allPrizes.Length; i++)
			{
				int orbCost = this.allPrizes[i].orbCost;
				if (maxOrbCost < orbCost && orbCost <= orbCount)
				{
					maxOrbCost = orbCost;
				}
			}
			List<PrizeId> result = new List<PrizeId>();
			for (int i = 0; i < this.allPrizes.Length; i++)
			{
				if (maxOrbCost == this.allPrizes[i].orbCost)
				{
					result.Add(this.allPrizes[i].id);
				}
			}
			// Happens when no prize costs exactly maxOrbCost, for example when none cost 1 and
			// orbCount is below every other cost. One prize is then picked at random, whatever its
			// cost.
			if (result.Count == 0)
			{
				result.Add(this.allPrizes[UnityEngine.Random.Range(0, this.allPrizes.Length)].id);
			}
			return result;
		}

		public int GetFullOrbProgress(int arkLevel)
		{
			int result;
			// Past the last level, progress can never fill. A valid level needs at least 1 orb,
			// and a negative level needs 1.
			if (arkLevel >= this.stats.Length)
			{
				result = int.MaxValue;
			}
			else if (arkLevel >= 0)
			{
				result = Mathf.Max(1, this.stats[arkLevel].exitAccessOrbCount);
			}
			else
			{
				result = 1;
			}
			return result;
		}

		public int GetMaxArkLevel()
		{
			return this.stats.Length - 1;
		}
	}
}
