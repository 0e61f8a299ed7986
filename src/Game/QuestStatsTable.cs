/*
 * Stores quests indexed by QuestId value and splits them into chained quests, sorted by
 * chainOrder, and dynamic quests kept in array order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Game
{
	public class QuestStatsTable : ScriptableObject
	{
		public QuestStats[] stats;

		public QuestStats GetStats(string id)
		{
			QuestStats ret = null;
			try {
				// An unknown or null name is logged and returns null; the enum overload checks the
				// range.
				ret = GetStats((QuestId)System.Enum.Parse(typeof(QuestId), id));
			} catch (ArgumentException) {
				Debug.LogWarning("No Quest stats with id '" + id + "'");
			}
			return ret;
		}
		
		public QuestStats GetStats(QuestId id)
		{
			int index = (int)id;
			// An id outside the array is logged and returns null instead of throwing.
			if (index >= 0 && index < stats.Length)
			{
				return stats[index];
			}
			else
			{
				Debug.LogWarning("No Quest stats with id '" + id + "'");
				return null;
			}
		}

		public List<QuestStats> GetSortedChainQuests()
		{
			List<QuestStats> chainQuests = new List<QuestStats>(Array.FindAll(stats, (QuestStats questStats) => questStats.isChained));
			// List.Sort is not stable, so quests that share a chainOrder can come back in any
			// relative order.
			chainQuests.Sort(delegate(QuestStats quest1, QuestStats quest2) {
							return quest1.chainOrder.CompareTo(quest2.chainOrder);
						});
			return chainQuests;
		}

		public List<QuestStats> GetDynamicQuests()
		{
			// Each call builds a new list of the unchained quests, so callers can change it
			// without touching the table.
			List<QuestStats> dynamicQuests = new List<QuestStats>(Array.FindAll(stats, (QuestStats questStats) => !questStats.isChained));
			return dynamicQuests;
		}
	}
}
