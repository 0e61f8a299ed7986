/*
 * Maps a stage count to a blue mite reward from threshold steps, which must be sorted ascending.
 */
using UnityEngine;

namespace Game
{
	public class BlueMiteRewardsTable : ScriptableObject
	{
		public BlueMiteRewardStats[] stats;

		public int GetBlueMiteCount(int totalStagesPassed)
		{
			int i;
			for (i = 0; i <= this.stats.Length - 1 && this.stats[i].totalStagesPassed <= totalStagesPassed; i++)
			{
			}
			// The reward comes from the last step at or below the count, and is 0 below the first
			// threshold.
			return i > 0 ? this.stats[i - 1].blueMites : 0;
		}
	}
}
