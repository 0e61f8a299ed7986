using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The ability stats of one play context: the main stats, with the context's overrides in place
	/// of the abilities they stand in for. Current is the list of the active context.
	/// </summary>
	public class AbilityList : GameModeContextPart
	{
		private static AbilityList current;
		private static AbilityList main;

		private AbilityStats[] combinedStats;

		internal AbilityList(List<AbilityStats> baseStatsList, List<AbilityStats> list)
		{
			combinedStats = baseStatsList.ToArray();
			for (int i = 0; i < list.Count; ++i)
			{
				// An override replaces the main stats of the ability with the same id.
				combinedStats[(int)list[i].id] = list[i];
			}
		}

		public static AbilityList Current
		{
			get
			{
				if (current == null)
				{
					current = Main;
				}
				return current;
			}
		}

		public static AbilityList Main
		{
			get
			{
				if (main == null)
				{
					var mainList = SheetDataIndex.Instance().abilityStatsTable.GetAbilityStatsList(ProgressionTrack.Main);
					main = new AbilityList(mainList, new List<AbilityStats>());
				}
				return main;
			}
		}

		public static void SetCurrent(AbilityList abilityList)
		{
			if (abilityList != null)
			{
				current = abilityList;
			}
		}

		public override void UseInCurrentContext()
		{
			SetCurrent(this);
		}

		public AbilityStats GetStats(AbilityId id)
		{
			int index = (int)id;
			return index >= 0 && index < combinedStats.Length ? combinedStats[index] : null;
		}

		/// <summary>
		/// By the name of the id, as the sheets give it; null for an unknown name.
		/// </summary>
		public AbilityStats GetStats(string id)
		{
			AbilityId abilityId;
			return Enum.TryParse(id, out abilityId) ? GetStats(abilityId) : null;
		}
	}
}
