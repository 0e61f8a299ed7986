/*
 * Asset that holds the main ark power stats and their context overrides. It lazily builds a list
 * of the main stats and a dictionary of override lists keyed by context name. GetArkPowerStatsList
 * returns the main list unless the track is Event and a name is given.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class ArkPowerStatsTable : ScriptableObject
	{
		public ArkPowerStats[] stats;
		public ContextArkPowerOverrideStats[] contextStats;

		private List<ArkPowerStats> mainStatsList;
		private Dictionary<string, List<ArkPowerStats>> namedStatsLists;

		internal List<ArkPowerStats> MainStatsList
		{
			get
			{
				if ( mainStatsList == null )
				{
					mainStatsList = new List<ArkPowerStats>(stats);
				}

				return mainStatsList;
			}
		}

		internal Dictionary<string, List<ArkPowerStats>> NamedStatsLists
		{
			get
			{
				if ( namedStatsLists == null )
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
			namedStatsLists = new Dictionary<string, List<ArkPowerStats>>();

			for ( int i = 0; i < contextStats.Length; i++ )
			{
				var itemStats = contextStats[i];
				string listName = itemStats.ContextName;

				// Entries without a context name are never placed in a named list.
				if ( !string.IsNullOrEmpty(listName) )
				{
					List<ArkPowerStats> list;

					// The first entry seen for a context creates its list. Later entries for the
					// same context append in array order.
					if ( !namedStatsLists.TryGetValue(listName, out list) )
					{
						list = new List<ArkPowerStats>();
						namedStatsLists.Add(listName, list);
					}

					list.Add(itemStats);
				}
			}
		}

		public List<ArkPowerStats> GetArkPowerStatsList(ProgressionTrack track, string name = null)
		{
			if ( string.IsNullOrEmpty(name) || track != ProgressionTrack.Event )
			{
				return MainStatsList;
			}

			// An unknown context name throws KeyNotFoundException instead of falling back to the
			// main list.
			return NamedStatsLists[name];
		}
	}
}
