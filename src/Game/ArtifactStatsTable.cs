/*
 * Asset that holds all artifact stats, indexed by ArtifactId. It looks artifacts up by enum or by
 * name, and filters them by unlock stage or by subscription.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class ArtifactStatsTable : ScriptableObject
	{
		public ArtifactStats[] stats;

		public ArtifactStats GetStats(string id)
		{
			ArtifactStats stats = null;

			try
			{
				// Enum.Parse throws ArgumentException for an unknown name and
				// ArgumentNullException, a subclass, for null. Both are caught, so the method logs
				// a warning and returns null.
				stats = GetStats((ArtifactId)Enum.Parse(typeof(ArtifactId), id));
			}
			catch (ArgumentException)
			{
				Debug.LogWarning("No artifact with id '" + id + "'");
			}

			return stats;
		}

		public ArtifactStats GetStats(ArtifactId id)
		{
			int index = (int)id;

			// The enum value is used directly as the array index, so an out-of-range value logs a
			// warning and returns null.
			if ( index >= 0 && index < stats.Length )
			{
				return stats[index];
			}

			Debug.LogWarning("No artifact stats with id '" + id + "'");
			return null;
		}

		public List<ArtifactStats> GetArtifactsUnlockedInStageRange(int first, int last)
		{
			var list = new List<ArtifactStats>();

			for ( int i = 0; i < stats.Length; i++ )
			{
				var artifact = stats[i];
				int unlockLevel = artifact.unlockedAtStage;

				// Both bounds are inclusive: first 10 and last 20 includes artifacts unlocked at
				// stage 10 and at stage 20.
				if ( unlockLevel >= first && unlockLevel <= last )
				{
					list.Add(artifact);
				}
			}

			return list;
		}

		public List<ArtifactStats> GetArtifactsUnlockedBySubscription(SubscriptionId subscriptionId)
		{
			var list = new List<ArtifactStats>();

			for ( int i = 0; i < stats.Length; i++ )
			{
				var artifact = stats[i];

				// Only artifacts that pass IsSubscriptionItem match, so a matching id alone is not
				// enough.
				if ( artifact.IsSubscriptionItem && artifact.subscriptionId == subscriptionId )
				{
					list.Add(artifact);
				}
			}

			return list;
		}
	}
}
