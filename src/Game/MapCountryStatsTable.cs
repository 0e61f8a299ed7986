/*
 * Country stats indexed by the integer value of MapCountryId.
 */
using System;
using UnityEngine;

namespace Game
{
	public class MapCountryStatsTable : ScriptableObject
	{
		public MapCountryStats[] stats;

		public MapCountryStats GetStats(string id)
		{
			MapCountryStats result = null;
			try
			{
				// Only parse failures are caught. A parsed value past the end of the array throws
				// IndexOutOfRangeException instead of logging.
				result = this.stats[(int)Enum.Parse(typeof(MapCountryId), id)];
			}
			catch (ArgumentException)
			{
				Debug.LogWarning("No Map Country stats with id '" + id + "'");
			}
			return result;
		}

		public MapCountryStats GetStats(MapCountryId id)
		{
			return this.stats[(int)id];
		}
	}
}
