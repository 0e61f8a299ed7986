/*
 * Lists boost shop item stats by id. Each item names an ability and formats that ability's
 * localized descriptions in green for a given level.
 */
namespace Game {
    using System;
    using UnityEngine;

    public class BoostShopItemStatsTable : ScriptableObject {
        public BoostShopItemStats[] stats;

        public BoostShopItemStats GetStats(BoostShopItemId id) {
            int index = (int)id;
            // The array index is the enum value, so entries must follow BoostShopItemId order; an
            // id outside the array logs a warning and yields null.
            if (index >= 0 && index < stats.Length) {
                return stats[index];
            } else {
                Debug.LogWarning("No BoostShopItem stats with id '" + id + "'");
                return null;
            }
        }
    }

    [Serializable]
    public class BoostShopItemStats {
        public BoostShopItemId id;
        public AbilityId abilityId;
        public int maxLevel;
        public int maxLevelCurrentlyPurchasable;
        public bool isPermanent;

        public string GetAbilityDescription(int level)
        {
            // Looks the ability up in the current ability list on every call.
            var stats = AbilityList.Current.GetStats(abilityId);
            return stats.GetFormattedDescription(level, PowerColor.Green, string.Empty);
        }

        public string GetAbilityShortDescription(int level)
        {
            var stats = AbilityList.Current.GetStats(abilityId);
            return stats.GetFormattedShortDescription(level, PowerColor.Green, string.Empty);
        }
    }
}
