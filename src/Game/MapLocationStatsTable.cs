/*
 * Looks up map locations in a serialized array whose index equals the MapLocationId value, so
 * lookups by id and the next and previous steps are plain index arithmetic. The stage queries scan
 * startStage values: one finds the location a stage is in, the other the nearest location starting
 * at or after it.
 */
using System;
using UnityEngine;

namespace Game
{
	public class MapLocationStatsTable : ScriptableObject
	{
		public MapLocationStats[] stats;

		public MapLocationStats GetStats(string id)
		{
			MapLocationStats ret = null;
			try {
				// Enum.Parse throws ArgumentException for an unknown or null name, which is logged
				// and yields null. The parsed value is used directly as the array index.
				ret = stats[(int)System.Enum.Parse(typeof(MapLocationId), id)];
			} catch (ArgumentException) {
				Debug.LogWarning("No Map Location stats with id '" + id + "'");
			}
			return ret;
		}

		public MapLocationStats GetStats(MapLocationId id)
		{
			return stats[(int)id];
		}

		public MapLocationStats GetCurrentLocation(int stageNumber)
		{
			int index = 0;
			// Keeps the last entry whose startStage is at or below stageNumber and stops at the
			// first one above it. With startStages 1, 10, 25 and stage 12 the result is index 1; a
			// stage below the first start falls back to index 0.
			for (int i = 0; i < stats.Length; ++i)
			{
				if (stageNumber >= stats[i].startStage)
				{
					index = i;
					continue;
				}
				break;
			}
			return stats[index];
		}

		public MapLocationStats GetTargetLocation(int stageNumber)
		{
			int targetStage = int.MaxValue;
			int index = -1;
			for (int i = 0; i < stats.Length; ++i)
			{
				int startStage = stats[i].startStage;
				// Picks the smallest startStage not below stageNumber, in any array order. With
				// startStages 1, 10, 25, stage 10 gives index 1 and stage 12 gives index 2, while
				// stage 30 leaves -1 and returns null.
				if (stageNumber <= startStage && startStage < targetStage)
				{
					targetStage = startStage;
					index = i;
				}
			}

			if (index < 0)
			{
				return null;
			}
			return stats[index];
		}

		
		// Helper wrapper since LocationStats can be null
		public MapLocationStats GetNextLocation(MapLocationStats locationStats)
		{
			return (locationStats != null ? GetNextLocation(locationStats.id) : null);
		}

		public MapLocationStats GetNextLocation(MapLocationId id)
		{
			int nextIndex = (int)id + 1;
			return (nextIndex < stats.Length ? stats[nextIndex] : null);
		}

		public MapLocationStats GetPreviousLocation(MapLocationStats locationStats)
		{
			return (locationStats != null ? GetPreviousLocation(locationStats.id) : null);
		}

		public MapLocationStats GetPreviousLocation(MapLocationId id)
		{
			int prevIndex = (int)id - 1;
			return (prevIndex >= 0 ? stats[prevIndex] : null);
		}

		public bool IsLastLocation(MapLocationId id)
		{
			return ((int)id == (stats.Length - 1));
		}

		public MapLocationStats GetLastLocation()
		{
			return stats[stats.Length-1];
		}
		
	}
}
