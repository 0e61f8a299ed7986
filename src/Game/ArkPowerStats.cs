/*
 * Serializable data for an ark power: its colour, the ability it grants, localization ids and an
 * upgrade cost curve. The override subclass adds a context name, which ArkPowerStatsTable groups
 * it by.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class ArkPowerStats
	{
		public ArkPowerId id;
		public PowerColor powerColor;
		public AbilityId ability;
		public Sprite sprite;
		public double unlockCost;
		public double upgradeCost;
		public double upgradeCostMultiplier;
		public int maxUpgradeLevel;

		public string nameLocId;
		public string activationLocId;

		public virtual string ContextName { get { return string.Empty; } }

		public string GetLocalizedName()
		{
			return Localization.Get(nameLocId);
		}

		public string GetLocalizedActivationText()
		{
			return Localization.Get(activationLocId);
		}

		/// <summary>
		/// Levels 1 and below cost the base price; each higher level multiplies it again. A base of
		/// 100 with multiplier 1.5 at level 3 costs 100 × 1.5² = 225.
		/// </summary>
		public double GetUpgradeCost(int level)
		{
			return upgradeCost * Math.Pow(upgradeCostMultiplier, Math.Max(level - 1, 0));
		}
	}

	[Serializable]
	public class ContextArkPowerOverrideStats : ArkPowerStats
	{
		[SerializeField]
		protected internal string ownId;

		[SerializeField]
		protected internal string contextName;

		[SerializeField]
		protected internal EventType eventType;

		public ArkPowerId BaseId { get { return id; } }

		public override string ContextName { get { return contextName; } }
	}
}
