/*
 * Asset that holds the main ability stats, indexed by AbilityId, and a set of context override
 * entries. It builds two things lazily, on first access: a list of the main stats, and a
 * dictionary that groups the overrides by context name. GetAbilityStatsList returns one of them
 * depending on the track and the name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class AbilityStatsTable : ScriptableObject
	{
		public AbilityStats[] stats;
		public ContextAbilityOverrideStats[] contextStats;

		private List<AbilityStats> mainStatsList;
		private Dictionary<string, List<AbilityStats>> namedStatsLists;

		internal List<AbilityStats> MainStatsList
		{
			get
			{
				// The list copies the array once, so later changes to the stats array are not seen
				// here.
				if (mainStatsList == null )
				{
					mainStatsList = new List<AbilityStats>(stats);
				}

				return mainStatsList;
			}
		}

		internal Dictionary<string, List<AbilityStats>> NamedStatsLists
		{
			get
			{
				if (namedStatsLists == null)
				{
					SetupNamedStatsDictionary();
				}

				return namedStatsLists;
			}
			private set
			{
				namedStatsLists = value;
			}
		}

		private void SetupNamedStatsDictionary()
		{
			namedStatsLists = new Dictionary<string, List<AbilityStats>>();

			for ( int i = 0; i < contextStats.Length; i++ )
			{
				var itemStats = contextStats[i];
				string listName = itemStats.ContextName;

				// Overrides with an empty context name are left out of every named list.
				if ( !string.IsNullOrEmpty(listName) )
				{
					List<AbilityStats> list;

					if (!namedStatsLists.TryGetValue(listName, out list) )
					{
						list = new List<AbilityStats>();
						namedStatsLists.Add(listName, list);
					}

					list.Add(itemStats);
				}
			}
		}

		public AbilityStats GetStats(AbilityId id)
		{
			// The enum value is used directly as the array index, so stats must stay in AbilityId
			// order.
			int index = (int)id;

			if ( index >= 0 && index < stats.Length )
			{
				return stats[index];
			}

			Debug.LogWarning("No ability stats with id '" + id + "'");
			return null;
		}

		public List<AbilityStats> GetAbilityStatsList(ProgressionTrack track, string name = null)
		{
			// For any track other than Event, the main list comes back whatever name is given.
			if ( string.IsNullOrEmpty(name) || track != ProgressionTrack.Event )
			{
				return MainStatsList;
			}

			// A name with no override entries makes the dictionary indexer throw
			// KeyNotFoundException.
			return NamedStatsLists[name];
		}
	}
}
