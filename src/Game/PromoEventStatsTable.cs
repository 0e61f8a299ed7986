/*
 * Holds promo events indexed by PromoEventId value and finds which event is running or next at a
 * given UTC time. Start and end times are converted into DateTime values once and cached in a
 * parallel array. GetActiveOrNextEventStats scans that array and maps the hit back to stats
 * through GetStats.
 */
using UnityEngine;

namespace Game
{
	/// <summary>
	/// This ScriptableObject loads the PromoEvent data from the spreadsheet.
	/// </summary>
	public class PromoEventStatsTable : ScriptableObject
	{
		public PromoEventStats[] stats;

		private class EventTimeRange
		{
			public PromoEventId id;
			public System.DateTime startTime;
			public System.DateTime endTime;
		}
		EventTimeRange[] cachedTimeRanges = null;

		// Return the stats for the given PromoEventId.
		public PromoEventStats GetStats(PromoEventId id)
		{
			int index = (int)id;
			if (index >= 0 && index < stats.Length)
			{
				return stats[index];
			}
			else
			{
				Debug.LogWarning("No PromoEvent stats with id '" + id + "'");
				return null;
			}
		}

		public PromoEventStats[] GetAllEventStats()
		{
			return stats;
		}

		void InitCachedTimeRanges()
		{
			// Rebuilds when the cache is missing or its length no longer matches stats.
			if (cachedTimeRanges == null || cachedTimeRanges.Length != stats.Length)
			{
				cachedTimeRanges = new EventTimeRange[stats.Length];
				for (int i = 0; i < stats.Length; ++i)
				{
					cachedTimeRanges[i] = new EventTimeRange();
					cachedTimeRanges[i].id = stats[i].eventId;
					cachedTimeRanges[i].startTime = stats[i].timeRangeUtc.Start.GenerateUtcDateTime();
					cachedTimeRanges[i].endTime = stats[i].timeRangeUtc.End.GenerateUtcDateTime();
				}
			}
		}

		public PromoEventStats GetActiveOrNextEventStats(System.DateTime utc)
		{
			if (cachedTimeRanges == null)
			{
				InitCachedTimeRanges();
			}
			for (int i = 0; i < cachedTimeRanges.Length; ++i)
			{
				// Returns the first entry in cache order whose end is not before utc. The start
				// time is not checked, so an event that has not begun also counts, and null means
				// every event has ended.
				if (utc <= cachedTimeRanges[i].endTime)
				{
					return GetStats(cachedTimeRanges[i].id);
				}
			}
			return null;
		}
	}
}
