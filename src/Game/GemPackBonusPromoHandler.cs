/*
 * Plugs the gem pack bonus event into the promo base, building a GemPurchaseBonus modifier from
 * the event's price multiplier stat.
 */
using UnityEngine;

namespace Game {
    public class GemPackBonusPromoHandler : PromoEventHandlerBase {
        public override PromoEventType GetEventType() {
            return PromoEventType.GemPackBonus;
        }

        public override bool HasModifier() {
            return true;
        }

        public override ModifierId GetModifierId() {
            return ModifierId.GemPurchaseBonus;
        }

        protected override Modifiers.Modifier GenerateModifier(PromoEvent promoEvent) {
            return new Modifiers.Modifier {
                id = ModifierId.GemPurchaseBonus,
                multiplier = promoEvent.stats.priceMultiplier
            };
        }

        public override bool IsAvailable(SaveData saveData) {
            // Gated on the MapView feature; null save data gives false before any lookup.
            return saveData != null && saveData.features.IsFeatureUnlocked(FeatureId.MapView);
        }
    }
}
