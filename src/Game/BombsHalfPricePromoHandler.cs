/*
 * Plugs the bombs promo event into the shared promo base: it names its event type and modifier id,
 * builds a discount modifier from the event's stats, and reports the event available only once
 * Bombs is unlocked.
 */
using UnityEngine;

namespace Game {
    public class BombsHalfPricePromoHandler : PromoEventHandlerBase {
        public override PromoEventType GetEventType() {
            return PromoEventType.BombsHalfPrice;
        }

        public override bool HasModifier() {
            return true;
        }

        public override ModifierId GetModifierId() {
            return ModifierId.BombsDiscount;
        }

        protected override Modifiers.Modifier GenerateModifier(PromoEvent promoEvent) {
            var modifier = new Modifiers.Modifier();
            modifier.id = ModifierId.BombsDiscount;
            // The multiplier is read from the event's stats rather than fixed, so event data sets
            // the discount.
            modifier.multiplier = promoEvent.stats.priceMultiplier;
            return modifier;
        }

        public override bool IsAvailable(SaveData saveData) {
            return saveData != null && saveData.features.IsFeatureUnlocked(FeatureId.Bombs);
        }
    }
}
