/*
 * Serializable data for one artifact: its abilities, stage unlock, level cap, cost factors and
 * subscription gating. It is exposed read-only through the IArtifactStats properties at the end.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class ArtifactStats : IArtifactStats
	{
		public ArtifactId id;
		public string nameLocId;
		public string descLocId;
		public Sprite sprite;
		public AbilityId abilityId;
		public bool hasSecondaryAbility;
		public AbilityId secondaryAbilityId;
		public bool isValid;
		public int unlockedAtStage;
		public bool hasMaxLevel;
		public int maxLevel;
		public double baseCost;
		public float costExponential;
		public double linearCostFactor;
		public float sellRefundFactor;
		public bool isSubscriptionRequired;
		public SubscriptionId subscriptionId;

		public bool IsSubscriptionItem
		{
			get
			{
				// Both the flag and a real subscription id are required; a flagged artifact whose
				// id is SubscriptionId.Invalid does not count as a subscription item.
				return isSubscriptionRequired == true && subscriptionId != SubscriptionId.Invalid;
			}
		}

		public bool HasOwnExtraSlot
		{
			get
			{
				// The extra slot follows subscription status exactly.
				return IsSubscriptionItem;
			}
		}

		#region IArtifactStats

		public string IdString
		{
			get
			{
				// The enum name as a string, which ArtifactStatsTable.GetStats(string) can parse
				// back into an id.
				return id.ToString();
			}
		}
		public string NameLocId { get { return nameLocId; } }
		public string DescLocId { get { return descLocId; } }
		public Sprite Sprite { get { return sprite; } }
		public AbilityId AbilityId { get { return abilityId; } }
		public bool HasSecondaryAbility { get { return hasSecondaryAbility; } }
		public AbilityId SecondaryAbilityId { get { return secondaryAbilityId; } }
		public bool IsValid { get { return isValid; } }
		public bool HasMaxLevel { get { return hasMaxLevel; } }
		public int MaxLevel { get { return maxLevel; } }

		#endregion
	}
}
