/*
 * Holds the serialized tuning data for one ability and turns it into effect numbers and localized
 * text. Effect values follow one of two growth rules: GetAdditiveEffect grows linearly with
 * ability level, while GetArtifactEffect compounds per upgrade level and can round at each step.
 * Each description getter passes an effect, a level, a color and a hero name to
 * GetFormattedMultiplierDescription, which also reads the player's ability booster to adjust the
 * duration. The static parsers turn sheet text into enum values, either falling back to a default
 * with a warning or reporting failure through a bool.
 */
using UnityEngine;
using System;
using Game;
namespace Game
{
    [Serializable]
	public class PassiveAbilityStats
	{
        public static readonly int artifactLevelCount = 10;

        public AbilityId id;
        public EffectedParameter effectedParameter;
        public int tier;
        public float additiveEffect;
        public float effectPerExtraAbilityLevel;
        public float upgradeExponential;
        public float extraAbilityParam;

        /// <summary>
        /// Localization keys. Each description getter reads one of them, so the text a caller gets
        /// depends on which overload it calls.
        /// </summary>
        public string descLocId;
        public string shortDescLocId;
        public string effectDescLocId;
        public string longDescLocId;
        public string plainDescLocId;

        public Sprite iconSprite;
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
        public float[] artifactLevelEffect;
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

        private string GetFormattedMultiplierDescription(string formatLocId, float effect, int abilityLevel, PowerColor powerColor, string heroName)
		{
            // Every placeholder value is built up front because the chosen localized entry may use
            // any of them. The same effect is rendered as a signed percent, a whole number, a
            // percent, a raw float and a signed time.
            string percentString = hasAlwaysDecimals ? StringUtils.FormatPercentDeltaTextWithDecimals(effect) : StringUtils.FormatPercentDeltaText(effect);
            // The cast truncates toward zero, so 12.7 becomes 12 and -12.7 becomes -12.
            int effectInt = (int)effect;
            string effectString = hasAlwaysDecimals ? StringUtils.FormatPercentTextWithDecimals(effect) : StringUtils.FormatPercentText(effect);
            float abilityDuration = GetDuration(abilityLevel);
            if (isBoostedByOtherAbilities) {
                // Scales the level-based duration by the player's booster for this ability, so the
                // text shows the boosted duration.
                abilityDuration *= LocalPlayer.data.abilityAccumulator.GetAbilityBoosterEffect(id, BoostParameter.Duration);
            }
            // A zero or negative duration yields an empty string, so abilities without a duration
            // get nothing in that slot.
            string durationString = abilityDuration > 0 ? StringUtils.FormatTimerTextWithShortUnits(TimeSpan.FromSeconds(abilityDuration), StringUtils.TimePrecision.Seconds, int.MaxValue, false) : string.Empty;
            string colorString = StringUtils.GetLocalizedPowerColorName(powerColor);

            // Reads the effect as a number of seconds. For example, 30 gives "+" followed by the
            // short-unit timer text for 30 seconds.
            string signedTimerEffectString = string.Format("{0}{1}", effect >= 0 ? "+" : "-", StringUtils.FormatTimerTextWithShortUnits(TimeSpan.FromSeconds(effect), StringUtils.TimePrecision.Seconds, int.MaxValue, false));

            // Localized entries see these arguments by position, so moving one shifts every
            // placeholder after it.
            return Localization.Format(formatLocId, percentString, abilityDuration, effectInt, effectString, durationString, colorString, effect, heroName, signedTimerEffectString);
        }

        public string GetFormattedDescription(int abilityLevel, PowerColor powerColor, string heroName)
        {
            return GetFormattedMultiplierDescription(
                descLocId, GetAdditiveEffect(abilityLevel),
                abilityLevel, powerColor, heroName);
        }

        public string GetFormattedDescription(ArtifactItem artifactItem)
		{
            return GetFormattedDescription(artifactItem, artifactItem.UpgradeLevel);
        }

        public string GetFormattedDescription(ArtifactItem artifactItem, int upgradeLevel)
        {
            // Artifact texts use ability level 1, the artifact's own targetColor and no hero name.
            // The duration slot is therefore GetDuration(1), which with isEffectOnDuration equals
            // duration times additiveEffect.
            return GetFormattedMultiplierDescription(
                descLocId, GetArtifactEffect(artifactItem, upgradeLevel),
                1, targetColor, string.Empty);
        }

        public string GetFormattedShortDescription(ArtifactItem artifactItem)
        {
            return GetFormattedShortDescription(artifactItem, artifactItem.UpgradeLevel);
        }

        public string GetFormattedShortDescription(ArtifactItem artifactItem, int upgradeLevel)
        {
            return GetFormattedMultiplierDescription(
                shortDescLocId, GetArtifactEffect(artifactItem, upgradeLevel),
                1, targetColor, string.Empty);
        }

        public string GetFormattedShortDescription(int abilityLevel, PowerColor powerColor, string heroName) {
            return GetFormattedMultiplierDescription(
                shortDescLocId, GetAdditiveEffect(abilityLevel),
                abilityLevel, powerColor, heroName);
        }

        public string GetFormattedShortDescriptionWithEffect(float effect, PowerColor powerColor, string heroName) {
            // The caller supplies the effect directly, so no level or artifact growth is applied.
            // Level 1 only affects the duration slot.
            return GetFormattedMultiplierDescription(shortDescLocId, effect, 1, powerColor, heroName);
        }

        public string GetEffectDescription(float effect)
        {
            return Localization.Get(effectDescLocId, effect);
        }

        public string GetEffectDescription(string formattedEffect) {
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

        public string GetArtifactEffectString(ArtifactItem artifactItem)
        {
            return GetArtifactEffectString(GetArtifactEffect(artifactItem));
        }

        public string GetArtifactEffectString(float additiveEffect)
        {
            // Additive abilities show a signed percent. Other abilities show a multiplier of 1
            // plus the effect, so an effect of 0.5 is shown as the multiplier text for 1.5.
            if (isAdditive)
                return hasAlwaysDecimals ? StringUtils.FormatPercentDeltaTextWithDecimals(additiveEffect) : StringUtils.FormatPercentDeltaText(additiveEffect);
            else
                return StringUtils.FormatMultiplierText(1.0f + additiveEffect);
        }

        public float GetAdditivePassiveEffect(ArtifactItem artifactItem) {
            // Without an artifact, the base additiveEffect is returned, not a level-scaled value.
            if (artifactItem == null)
                return additiveEffect;
            return GetArtifactEffect(artifactItem);
        }

        public float GetArtifactEffect(ArtifactItem artifactItem, int upgradeLevel)
        {
            // Level 0 means no effect. A negative level skips the loop and returns additiveEffect
            // unchanged.
            if (upgradeLevel == 0)
                return 0.0f;
            float artifactEffect = additiveEffect;
            // Level 1 is the base value. Each further level adds the flat step plus
            // upgradeExponential times the current value. For example, additiveEffect 10, step 2,
            // exponential 0 and level 3 give 12 and then 14.
            for (int i = 1; i < upgradeLevel; ++i) {
                artifactEffect += effectPerExtraAbilityLevel + artifactEffect * upgradeExponential;
                // Rounding happens only in compounding mode and inside the loop, so each level
                // builds on the rounded value of the level before. The value is rounded to one
                // decimal away from zero, then passed to Big.RoundToSignificantDigits with 3.
                if (upgradeExponential != 0) {
                    artifactEffect = (float)Math.Round((double)artifactEffect, 1, MidpointRounding.AwayFromZero);
                    artifactEffect = (float)Big.RoundToSignificantDigits(artifactEffect, 3);
                }
            }
            return artifactEffect;
        }

        public float GetArtifactEffect(ArtifactItem artifactItem) {
            return GetArtifactEffect(artifactItem, artifactItem.UpgradeLevel);
        }

        public float GetAdditiveEffect(int abilityLevel)
        {
            // Linear growth from level 1: additiveEffect 5, step 1.5 and level 3 give 5 + 1.5 × 2
            // = 8. Levels 0 and 1 both give 5 because of the Max.
            return additiveEffect + effectPerExtraAbilityLevel * Mathf.Max(0, abilityLevel - 1);
        }

        public float GetAdditiveEffect()
        {
            return additiveEffect;
        }

        public float GetAdditiveEffect(EffectedParameter param) {
            // Returns 0 for any parameter other than this ability's, so summing it over many
            // abilities counts only those that affect param.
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
            // When isEffectOnDuration is set, the level effect scales the duration itself. For
            // example, duration 10 with effect 8 gives 80.
            return isEffectOnDuration ? duration * GetAdditiveEffect(abilityLevel) : duration;
        }

        private static AbilityId ParseId(string text)
        {
            // Unknown or empty text leaves this default in place and logs a warning instead of
            // throwing.
            AbilityId id = AbilityId.AllDamageSmallBonus;
            try {
                id = (AbilityId)Enum.Parse(typeof(AbilityId), text);
            }
            catch (ArgumentException)
            {
                Debug.LogWarning("Unable to parse AbilityId from string '" + text + "'");
            }
            return id;
        }

        /// <summary>
        /// On failure, id keeps whatever value the caller passed in. Enum.Parse also accepts
        /// numeric text, which succeeds even for numbers with no named member.
        /// </summary>
        public static bool TryParseId(string text, ref AbilityId id) {
            try {
                id = (AbilityId)Enum.Parse(typeof(AbilityId), text);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static EffectedParameter ParseEffectedParameter(string text)
        {
            // Uses the same fallback scheme as ParseId, with AllDamage as the default.
            EffectedParameter param = EffectedParameter.AllDamage;
            try {
                param = (EffectedParameter)Enum.Parse(typeof(EffectedParameter), text);
            }
            catch (ArgumentException)
            {
                Debug.LogWarning("Unable to parse EffectedParameter from string '" + text + "'");
            }
            return param;
        }

        public static bool TryParseEffectedParameter(string text, ref EffectedParameter param) {
            try {
                param = (EffectedParameter)Enum.Parse(typeof(EffectedParameter), text);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public static bool TryParseHeroId(string text, ref HeroId heroId) {
            try {
                heroId = (HeroId)Enum.Parse(typeof(HeroId), text);
                return true;
            }
            catch (ArgumentException) {
                return false;
            }
        }

        public bool HasEffect(EffectedParameter param) {
            return param == effectedParameter;
        }

        public bool HasSingleTargetEffect()
        {
            return effectedParameter == EffectedParameter.SingleDamage;
        }

        public Color GetColorDefinition()
        {
            // Falls back to white when hasColorDefinition is false, whatever colorDefinition
            // holds.
            return hasColorDefinition ? colorDefinition : Color.white;
        }
    }
}
