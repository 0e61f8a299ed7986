/*
 * One step of the blue mite reward curve: a stage-count threshold and its reward. Comparer orders
 * steps by ascending threshold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class BlueMiteRewardStats
	{
		public int totalStagesPassed;
		public int blueMites;

		public class Comparer : IComparer<BlueMiteRewardStats>
		{
			public int Compare(BlueMiteRewardStats x, BlueMiteRewardStats y)
			{
				return x.totalStagesPassed.CompareTo(y.totalStagesPassed);
			}
		}
	}
}
