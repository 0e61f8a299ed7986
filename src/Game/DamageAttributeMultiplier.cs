/*
 * Serializable description of one damage multiplier source: either the player's all-damage passive
 * or the damage of one power colour. GetMultiplier reads the current value live from the local
 * player's ability accumulator. IsMatchingAbility tells whether an ability affects that same
 * source, so a header can find the entry an ability change belongs to.
 */
using System;

namespace Game
{
    [Serializable]
    public class DamageAttributeMultiplier
    {
        public MultiplierType multiplierType;
        /// <summary>
        /// Only consulted for ColorDamage; ignored for AllDamage.
        /// </summary>
        public PowerColor powerColor;

        public enum MultiplierType
        {
            AllDamage,
            ColorDamage
        }

        public DamageAttributeMultiplier(MultiplierType multiplierType = MultiplierType.AllDamage, PowerColor powerColor = PowerColor.Green)
        {
            this.multiplierType = multiplierType;
            this.powerColor = powerColor;
        }

        public float GetMultiplier()
        {
            switch(multiplierType)
            {
                case MultiplierType.AllDamage:
                    return LocalPlayer.data.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.AllDamage);
                case MultiplierType.ColorDamage:
                    return LocalPlayer.data.abilityAccumulator.GetColorAbility(powerColor).damageMultiplier;
                // Reached only by enum values outside the two declared ones, which then count as a
                // neutral 1.0 multiplier.
                default:
                    return 1.0f;
            }
        }

        public bool IsMatchingAbility(AbilityStats ability)
        {
            // A null ability never matches; for AllDamage the colour is ignored, while ColorDamage
            // also needs targetColor to equal powerColor.
            return ability != null
                && ((multiplierType == MultiplierType.AllDamage && ability.effectedParameter == EffectedParameter.AllDamage)
                || (multiplierType == MultiplierType.ColorDamage && ability.effectedParameter == EffectedParameter.ColorDamage && this.powerColor == ability.targetColor));
        }   
    }
}
