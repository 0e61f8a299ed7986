using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The stages of every track, each track's (and each event's) in stage order.
	/// </summary>
	public class StageStatsTable : ScriptableObject
	{
		public StageStats[] stats;

		int[] kingStageNumbers;

		/// <summary>
		/// The stages of a track; on the event track, only those of the named event.
		/// </summary>
		public List<StageStats> GetStageList(ProgressionTrack track, string name)
		{
			var list = new List<StageStats>();
			for (int i = 0; i < stats.Length; ++i)
			{
				if (stats[i].track == track && (track != ProgressionTrack.Event || stats[i].contextName == name))
				{
					list.Add(stats[i]);
				}
			}
			return list;
		}

		public StageStats GetStats(StageDefinition stageDefinition)
		{
			return Stages.GetStageStats(stageDefinition);
		}

		public int MaxStageNumber
		{
			get { return Stages.Main.MaxStageNumber; }
		}

		/// <summary>
		/// The main track stages whose boss is the king, in order.
		/// </summary>
		public int[] kingStages
		{
			get
			{
				if (kingStageNumbers == null)
				{
					var kings = new List<int>();
					List<StageStats> main = Stages.Main.list;
					for (int i = 0; i < main.Count; ++i)
					{
						if (main[i].bossEncounterId == EncounterId.King)
						{
							kings.Add(i + 1);
						}
					}
					kingStageNumbers = kings.ToArray();
				}
				return kingStageNumbers;
			}
		}

		/// <summary>
		/// The index in kingStages of the first king at or after the stage; kingStages.Length when
		/// no king is ahead.
		/// </summary>
		public int GetNextKingStageIndex(int stageNumber)
		{
			int[] kings = kingStages;
			int index = 0;
			while (index < kings.Length && kings[index] < stageNumber)
			{
				++index;
			}
			return index;
		}
	}
}
