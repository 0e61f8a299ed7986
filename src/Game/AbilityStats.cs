/*
 * Serializable tuning data for one ability, plus the maths and text that turn it into effect
 * values and localized descriptions. Effects come two ways. Ability levels grow linearly through
 * GetAdditiveEffect, and artifact upgrade levels compound through GetExponentialEffect. Every
 * formatted description goes through GetFormattedMultiplierDescription, which renders one effect
 * in several forms and passes all of them to Localization.Format, so each loc string can use
 * whichever form it needs. ContextAbilityOverrideStats adds an own id and a context name, which
 * AbilityStatsTable uses to group override entries.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class AbilityStats
	{
		public AbilityId id;
		public EffectedParameter effectedParameter;
		public AbilityType abilityType;
		public int tier;
		public float additiveEffect;
		public float effectPerExtraAbilityLevel;
		public float upgradeExponential;
		public float extraAbilityParam;
		public string descLocId;
		public string shortDescLocId;
		public string effectDescLocId;
		public string longDescLocId;
		public string plainDescLocId;
		public bool isActive;
		public bool isValidRandomForArtifact;
		public float duration;
		public float cooldown;
		public int fullCooldownShortcutPrice;
		public int minCooldownShortcutPrice;
		public bool canDurationChange;
		public bool hasPreActivation;
		public bool isEffectOnDuration;
		public bool hasTargetColor;
		public PowerColor targetColor;
		public double priceModifier;
		public bool roundToFivePercent;
		public bool hasAlwaysDecimals;
		public bool isAdditive;
		public bool isBoostingActiveAbility;
		public AbilityId boostedActiveAbilityId;
		public BoostParameter boostParameter;
		public bool isBoostedByOtherAbilities;
		public bool hasColorDefinition;
		public Color colorDefinition;

		public virtual string ContextName { get { return string.Empty; } }

		/// <summary>
		/// Every value goes to Localization.Format in a fixed order: percent delta, duration,
		/// truncated effect, plain percent, formatted duration, colour name, raw effect, hero name,
		/// signed seconds. Reordering the arguments changes what each loc string shows at every
		/// position.
		/// </summary>
		private string GetFormattedMultiplierDescription(string formatLocId, float effect, int abilityLevel, PowerColor powerColor, string heroName)
		{
			string formattedEffect = hasAlwaysDecimals ? StringUtils.FormatPercentDeltaTextWithDecimals(effect) : StringUtils.FormatPercentDeltaText(effect);
			// The cast truncates toward zero, so 12.7 becomes 12 and -3.9 becomes -3.
			int roundedEffect = (int)effect;
			string formattedAdditiveEffect = hasAlwaysDecimals ? StringUtils.FormatPercentTextWithDecimals(effect) : StringUtils.FormatPercentText(effect);

			float currentDuration = GetDuration(abilityLevel);

			// The accumulator's booster value multiplies the level-based duration, so boosts scale
			// the duration instead of adding to it.
			if ( isBoostedByOtherAbilities )
				currentDuration *= LocalPlayer.data.abilityAccumulator.GetAbilityBoosterEffect(id, BoostParameter.Duration);

			// A duration of zero or less gives an empty string, so abilities without a duration
			// show no timer text.
			string formattedDuration = currentDuration > 0 ? StringUtils.FormatTimerTextWithShortUnits(TimeSpan.FromSeconds(currentDuration), StringUtils.TimePrecision.Seconds) : string.Empty;
			string localizedColorName = StringUtils.GetLocalizedPowerColorName(powerColor);
			// The sign comes from the effect itself, so an effect of 5 is written as "+" followed
			// by 5 seconds in short units.
			string formattedEffectSecondsDelta = string.Format("{0}{1}", effect >= 0 ? "+" : "-", StringUtils.FormatTimerTextWithShortUnits(TimeSpan.FromSeconds(effect), StringUtils.TimePrecision.Seconds));

			return Localization.Format(formatLocId, formattedEffect, currentDuration, roundedEffect, formattedAdditiveEffect, formattedDuration, localizedColorName, effect, heroName, formattedEffectSecondsDelta);
		}

		public string GetFormattedDescription(int abilityLevel, PowerColor powerColor, string heroName)
		{
			float effect = GetAdditiveEffect(abilityLevel);

			return GetFormattedMultiplierDescription(descLocId, effect, abilityLevel, powerColor, heroName);
		}

		public string GetFormattedDescription(ArtifactItem artifactItem)
		{
			return GetFormattedDescription(artifactItem, artifactItem.UpgradeLevel);
		}

		public string GetFormattedDescription(ArtifactItem artifactItem, int upgradeLevel)
		{
			float effect = GetArtifactEffect(artifactItem, upgradeLevel);

			// Artifact descriptions always format as ability level 1, use this ability's own
			// targetColor and pass no hero name.
			return GetFormattedMultiplierDescription(descLocId, effect, 1, targetColor, string.Empty);
		}

		public string GetFormattedShortDescription(ArtifactItem artifactItem)
		{
			return GetFormattedShortDescription(artifactItem, artifactItem.UpgradeLevel);
		}

		public string GetFormattedDescriptionForEffect(float effect, int abilityLevel, PowerColor powerColor, string heroName)
		{
			return GetFormattedMultiplierDescription(descLocId, effect, abilityLevel, powerColor, heroName);
		}

		public string GetFormattedShortDescription(ArtifactItem artifactItem, int upgradeLevel)
		{
			float effect = GetArtifactEffect(artifactItem, upgradeLevel);

			return GetFormattedMultiplierDescription(shortDescLocId, effect, 1, targetColor, string.Empty);
		}

		public string GetFormattedShortDescription(int abilityLevel, PowerColor powerColor, string heroName)
		{
			float effect = GetAdditiveEffect(abilityLevel);

			return GetFormattedMultiplierDescription(shortDescLocId, effect, abilityLevel, powerColor, heroName);
		}

		public string GetFormattedShortDescriptionWithEffect(float effect, PowerColor powerColor, string heroName)
		{
			return GetFormattedMultiplierDescription(shortDescLocId, effect, 1, powerColor, heroName);
		}

		/// <summary>
		/// Shows the gain from the next upgrade as the difference of two artifact effects. With
		/// additive 10, per-level 2 and no exponential, upgrading from level 3 (14) to level 4 (16)
		/// shows 2, always in purple.
		/// </summary>
		public string GetLocalizedArtifactUpgradeEffectText(ArtifactItem artifactItem)
		{
			double currentLevelEffect = GetArtifactEffect(artifactItem);
			double nextLevelEffect = GetArtifactEffect(artifactItem, artifactItem.UpgradeLevel + 1);

			return GetFormattedShortDescriptionWithEffect((float)(nextLevelEffect - currentLevelEffect), PowerColor.Purple, string.Empty);
		}

		public string GetEffectDescription(float effect)
		{
			return Localization.Get(effectDescLocId, effect);
		}

		public string GetEffectDescription(string formattedEffect)
		{
			return Localization.Get(effectDescLocId, formattedEffect);
		}

		public string GetLongDescription()
		{
			return Localization.Get(longDescLocId);
		}

		public string GetPlainDescription()
		{
			return Localization.Get(plainDescLocId);
		}

		public float GetArtifactEffect(ArtifactItem artifactItem)
		{
			return GetArtifactEffect(artifactItem, artifactItem.UpgradeLevel);
		}

		/// <summary>
		/// The result depends only on upgradeLevel; the artifact item takes no part in the
		/// calculation.
		/// </summary>
		public float GetArtifactEffect(ArtifactItem artifactItem, int upgradeLevel)
		{
			return GetExponentialEffect(upgradeLevel);
		}

		/// <summary>
		/// Level 0 gives 0 and level 1 gives additiveEffect. Each further level adds
		/// effectPerExtraAbilityLevel plus effect times upgradeExponential. With additive 10,
		/// per-level 0 and exponential 0.1, the levels give 11, 12.1 and then 13.31, which rounds
		/// to 13.3. A negative level skips the loop and returns additiveEffect.
		/// </summary>
		public float GetExponentialEffect(int upgradeLevel)
		{
			if (upgradeLevel == 0)
				return 0;

			float effect = additiveEffect;

			for (var i = 1; i < upgradeLevel; i++)
			{
				effect += effectPerExtraAbilityLevel + effect * upgradeExponential;

				// Rounding hack to make the exponential artifact effects pretty
				if (upgradeExponential != 0)
				{
					// Rounding runs inside the loop, so each rounded value is the base for the
					// next level. Effects with no exponential are never rounded.
					effect = (float)Math.Round(effect, 1, MidpointRounding.AwayFromZero);

					effect = (float)Big.RoundToSignificantDigits(effect, 3);
				}
			}

			return effect;
		}

		public float GetAdditiveEffect(int abilityLevel)
		{
			// Levels 0 and 1 both give additiveEffect. With additive 5, per-level 2 and level 4,
			// the result is 5 + 2 × 3 = 11.
			return additiveEffect + effectPerExtraAbilityLevel * Mathf.Max(0, abilityLevel - 1);
		}

		public float GetAdditiveEffect()
		{
			return additiveEffect;
		}

		public float GetAdditiveEffect(EffectedParameter param)
		{
			// Returns 0 for any other parameter, so a sum over several abilities counts only those
			// that affect param.
			return param == effectedParameter ? additiveEffect : 0;
		}

		public float GetExtraAbilityParam()
		{
			return extraAbilityParam;
		}

		public float GetDuration()
		{
			return duration;
		}

		public float GetDuration(int abilityLevel)
		{
			// When the effect acts on duration, the level effect multiplies the base duration: 10
			// seconds at effect 1.5 gives 15.
			return isEffectOnDuration ? duration * GetAdditiveEffect(abilityLevel) : duration;
		}

		public bool HasEffect(EffectedParameter param)
		{
			return param == effectedParameter;
		}

		public bool HasSingleTargetEffect()
		{
			return effectedParameter == EffectedParameter.SingleDamage;
		}

		public Color GetColorDefinition()
		{
			// White is the fallback when no colour is defined.
			return hasColorDefinition ? colorDefinition : Color.white;
		}
	}

	/// <summary>
	/// The override entry keeps the inherited id as BaseId and adds its own id. Its ContextName
	/// override is the key that AbilityStatsTable groups it under.
	/// </summary>
	[System.Serializable]
	public class ContextAbilityOverrideStats : AbilityStats
	{
		[SerializeField]
		protected internal string ownId;

		[SerializeField]
		protected internal string contextName;

		[SerializeField]
		protected internal EventType eventType;

		public string OwnId { get { return ownId; } }
		public AbilityId BaseId { get { return id; } }

		public override string ContextName { get { return contextName; } }
	}
}
