/*
 * Attribute row that shows the damage multiplier of one power colour instead of a passive
 * parameter.
 */
using UnityEngine;

namespace Game
{
    public class StatsColorDamageAttributeCell : StatsAttributeCell
    {
        public PowerColor powerColor;

        public override float GetMultiplier()
        {
            AbilityAccumulator.ColorAbility colorAbility = LocalPlayer.data.abilityAccumulator.GetColorAbility(this.powerColor);
            return colorAbility.damageMultiplier;
        }
    }
}
