/*
 * Label showing a power color's team damage per second. It is refreshed on enable and again
 * whenever the ability accumulator recalculates skill effects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class HeroColorTeamDamageText : MonoBehaviour
    {
        public PowerColor powerColor;
        public Text damageText;
        public bool shouldShowZero = true;

        private void OnEnable()
        {
            this.RefreshContent();
            // Refreshing before subscribing makes the label current even if no recalculation
            // follows.
            AbilityAccumulator.onSkillEffectsRecalculated += this.OnSkillEffectsRecalculated;
        }

        private void OnDisable()
        {
            AbilityAccumulator.onSkillEffectsRecalculated -= this.OnSkillEffectsRecalculated;
        }

        private void OnSkillEffectsRecalculated()
        {
            this.RefreshContent();
        }

        private void RefreshContent()
        {
            double teamColorDmg = LocalPlayer.data.heroes.GetColorTeamDamage(this.powerColor);

            AbilityAccumulator abilityAccumulator = LocalPlayer.data.abilityAccumulator;
            double cooldown = abilityAccumulator.GetColorAbility(this.powerColor).cooldownDuration;

            // Include passive damage multiplier
            double passiveDamageMultiplier = abilityAccumulator.GetPassiveMultiplier(EffectedParameter.AllDamage);
            // Include color damage multiplier
            passiveDamageMultiplier *= abilityAccumulator.GetColorAbility(powerColor).damageMultiplier;

            // Adjusted damage based upon multipliers
            double dps = (teamColorDmg * passiveDamageMultiplier) / cooldown;
            // Team damage is scaled by the all-damage passive and the color ability's multiplier,
            // then divided by the cooldown. For example, 1000 damage, a 1.5 passive, a color
            // multiplier of 2 and a cooldown of 4 give 1000 × 3 / 4 = 750. With shouldShowZero
            // false, a result of zero or less shows an empty string.
            this.damageText.text = this.shouldShowZero || dps > 0 ? Big.FormatShort(dps) : string.Empty;
        }
    }
}
