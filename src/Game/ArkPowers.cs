/*
 * Keeps one ArkPower per ArkPowerId in a serializer-backed dictionary, plus a list copy of its
 * values that nearly every query iterates. Load and Reset fill in any missing or null id with a
 * fresh power and then rebuild the list, so the list has to be regenerated whenever the
 * dictionary's contents are replaced. Upgrade is the main mutation path. It charges coins, unlocks
 * the ability-related features, raises onPowerUpgraded, raises the selection event on a first
 * purchase, and saves. Most queries consider only powers whose IsOwned is true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class ArkPowers : SaveBase, IGameModeSavePart
    {
        private SerializableEnumKeyDictionary<ArkPowerId, ArkPower> powers;
        private List<ArkPower> powerList;

        public static Action<ArkPower> onPowerUpgraded;
        public static Action onPowerSelectionChanged;

        public ArkPowers(Serializer save, bool isPlainData) : base(save, isPlainData)
        {
            // Keys are compared as ints through the shared comparer. The dictionary reads and
            // writes its data through saveSerializer under the id from GetArkPowersSaveId.
            powers = new SerializableEnumKeyDictionary<ArkPowerId, ArkPower>(
                saveSerializer, GetArkPowersSaveId(), GameUtils.arkPowerIdEqualityAsIntComparer);
            GeneratePowerList();

            // Help initialize ArkPowers retrieved from serializer as they don't have their
            // enum id information value.
            powers.onKvpSetInternally += OnSaveKvpSetInternally;
        }

        void IGameModeSavePart.JourneyReset()
        {
        }

        void IGameModeSavePart.PostJourneyReset()
        {
            PostJourneyReset();
        }

        void IGameModeSavePart.OnSwitchedToMode()
        {
        }

        protected virtual string GetArkPowersSaveId()
        {
            return "ArkPowers";
        }

        ~ArkPowers()
        {
            if (powers != null) {
                powers.onKvpSetInternally -= OnSaveKvpSetInternally;
            }
        }

        /// <summary>
        /// Entries restored by the dictionary arrive without their id, so each non-null power gets
        /// the id from its key. Null entries are left for InitAllMissingPowers.
        /// </summary>
        private void OnSaveKvpSetInternally(ArkPowerId id, ArkPower arkPower)
        {
            if (arkPower != null) {
                arkPower.InitLoaded(id);
            }
        }

        private void GeneratePowerList()
        {
            // This is a snapshot. Later changes to the dictionary's entries are not visible here
            // until this method runs again.
            powerList = new List<ArkPower>(powers.Values);
        }

        /// <summary>
        /// Returns the shared internal list itself, not a copy.
        /// </summary>
        public List<ArkPower> GetAllPowers()
        {
            return powerList;
        }
            
        /// <summary>
        /// Returns the longest remaining cooldown among owned powers that have an active ability,
        /// or 0 if there are none. For example, owned powers with 12 and 40 seconds left give 40.
        /// </summary>
        public double GetLastPowerCooldownEndDuration()
        {
            double longestCooldownEndDuration = 0;
            if (powerList != null) {
                for (int i = 0; i < powerList.Count; ++i) {
                    ActiveAbility activeAbility = powerList[i].GetActiveAbility();
                    if (activeAbility != null && powerList[i].IsOwned) {
                        double cooldownEndDuration = activeAbility.GetActiveSecondsToCooldownEnd();
                        if (cooldownEndDuration > longestCooldownEndDuration)
                            longestCooldownEndDuration = cooldownEndDuration;
                    }
                }
            }
            return longestCooldownEndDuration;
        }

        /// <summary>
        /// Returns the first power of that color in list order, whether owned or not, or null if
        /// there is none.
        /// </summary>
        public ArkPower GetPowerForColor(PowerColor powerColor)
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (powerList[i].Stats.powerColor == powerColor) {
                    return powerList[i];
                }
            }
            return null;
        }

        public ArkPower GetUnownedPowerForColor(PowerColor powerColor)
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (!powerList[i].IsOwned && powerList[i].Stats.powerColor == powerColor) {
                    return powerList[i];
                }
            }
            return null;
        }
 
        /// <summary>
        /// Only powers at level 0 or below can be bought. Anything already leveled returns false
        /// without charging.
        /// </summary>
        public bool Buy(ArkPower arkPower)
        {
            if (arkPower == null || arkPower.Level > 0) {
                return false;
            }
            else {
                return Upgrade(arkPower);
            }
        }

        /// <summary>
        /// A power below level 1 is a purchase and costs Stats.unlockCost; otherwise it costs
        /// GetUpgradeCost(). With checkFunds false nothing is charged. If Consume returns false,
        /// nothing changes and false is returned.
        /// </summary>
        public bool Upgrade(ArkPower arkPower, bool checkFunds = true)
        {
            if (arkPower == null) {
                return false;
            }
            else {
                bool isPurchase = arkPower.Level < 1;
                double coinCost = isPurchase ?
                        arkPower.Stats.unlockCost : arkPower.GetUpgradeCost();
                bool hasEnoughCoins = !checkFunds || parent.funds.coins.Consume(coinCost);
                if (hasEnoughCoins) {
                    // Upgrade power.
                    arkPower.Upgrade();

                    // Unlock any feat from upgrade.
                    Features features = parent.features;
                    // Both features are unlocked on every successful upgrade, not only the first.
                    features.UnlockFeature(FeatureId.ActiveAbilityButtons);
                    features.UnlockFeature(FeatureId.FirstArkPower);

                    // Notify power was upgraded.
                    if (onPowerUpgraded != null) {
                        onPowerUpgraded(arkPower);
                    }

                    // Set latest purchased frog as the Primary Power.
                    if (isPurchase) {
                        // On a first purchase this only raises onPowerSelectionChanged, through
                        // SelectPower; it does not store a selection.
                        SelectPower(arkPower.PowerId);
                    }

                    // Saving happens only on this successful path; a failed payment leaves the
                    // save untouched.
                    SaveAndApply();
                    return true;
                }
                return false;
            }
        }

        public bool CanAffordAnyArkPowerUpgrade()
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (powerList[i].IsOwned
                    && powerList[i].CanUpgrade()
                    && parent.funds.coins.CanAfford(powerList[i].GetUpgradeCost())) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Brings every unowned power to its first level without charging coins. Unlike Upgrade, it
        /// neither raises the selection event nor saves.
        /// </summary>
        public void CheatUnlockAllPowers()
        {
            for (int i = 0; i < powerList.Count; ++i) {
                if (powerList[i].Level < 1) {
                    powerList[i].Upgrade();

                    // Unlock any feat from upgrade.
                    Features features = parent.features;
                    features.UnlockFeature(FeatureId.ActiveAbilityButtons);
                    features.UnlockFeature(FeatureId.FirstArkPower);

                    // Notify power was upgraded.
                    if (onPowerUpgraded != null) {
                        onPowerUpgraded(powerList[i]);
                    }
                }
            }
        }

        public bool IsPowerUnlockable(ArkPower arkPower)
        {
            return arkPower != null;
        }

        public bool HasPower(ArkPowerId arkPowerId)
        {
            return GetPower(arkPowerId) != null;
        }

        /// <summary>
        /// Each owned power's ability is looked up through the ability accumulator by
        /// Stats.ability, and a power counts when IsActive(true) holds.
        /// </summary>
        public bool HasActivePower()
        {
            AbilityAccumulator ability = parent.abilityAccumulator;
            for (int i = 0; i < powerList.Count; ++i) {
                if (powerList[i].IsOwned) {
                    ActiveAbility activeAbility = ability.GetActiveAbility(
                        powerList[i].Stats.ability);
                    if (activeAbility != null && activeAbility.IsActive(true))
                        return true;
                }
            }
            return false;
        }
            
        /// <summary>
        /// Counts with the same test as HasActivePower instead of stopping at the first match.
        /// </summary>
        public int GetActivePowerCount()
        {
            int result = 0;
            AbilityAccumulator ability = parent.abilityAccumulator;
            for (int i = 0; i < powerList.Count; ++i) {
                if (powerList[i].IsOwned) {
                    ActiveAbility activeAbility = ability.GetActiveAbility(
                        powerList[i].Stats.ability);
                    if (activeAbility != null && activeAbility.IsActive(true))
                        result++;
                }
            }
            return result;
        }

        /// <summary>
        /// True exactly when GetPower finds an owned power with this id.
        /// </summary>
        public bool IsPowerSelected(ArkPowerId arkPowerId)
        {
            var arkPower = GetPower(arkPowerId);
            if (arkPower == null) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Raises onPowerSelectionChanged only if the power is owned and the event has subscribers;
        /// nothing is recorded.
        /// </summary>
        public void SelectPower(ArkPowerId arkPowerId)
        {
            var arkPower = GetPower(arkPowerId);
            if (arkPower != null && onPowerSelectionChanged != null) {
                onPowerSelectionChanged();
            }
        }

        public int GetUnlockablePowerCount()
        {
            return GetUnlockablePowerCount(false, PowerColor.Purple);
        }

        /// <summary>
        /// Owned powers add to both totals and cancel out. The result is therefore the number of
        /// unowned powers that pass IsPowerUnlockable, which means every non-null one. For example,
        /// 5 powers of a color with 2 owned give 3. When isForColor is false, the color argument is
        /// ignored.
        /// </summary>
        public int GetUnlockablePowerCount(bool isForColor, PowerColor color)
        {
            int ownedPowers = 0;
            int unlockablePowers = 0;
            for (int i = 0; i < powerList.Count; i++) {
                var power = powerList[i];
                if (isForColor && color != power.Stats.powerColor) {
                    continue;
                }
                if (power.IsOwned) {
                    ownedPowers++;
                    unlockablePowers++;
                }
                else if (IsPowerUnlockable(power)) {
                    unlockablePowers += 1;
                }
            }
            return unlockablePowers - ownedPowers;
        }

        /// <summary>
        /// The set collapses duplicates, so two owned purple powers count as one color.
        /// </summary>
        public int GetOwnedPowerColorCount()
        {
            HashSet<PowerColor> ownedPowerColors = new HashSet<PowerColor>();
            for (int i = 0; i < powerList.Count; i++) {
                var power = powerList[i];
                if (power.IsOwned) {
                    ownedPowerColors.Add(power.Stats.powerColor);
                }
            }
            return ownedPowerColors.Count;
        }

        public bool HasAnyPower()
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (powerList[i].IsOwned) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches owned and unowned powers alike; List.Find returns null when nothing matches.
        /// </summary>
        public ArkPower GetPowerForAbility(AbilityId abilityId)
        {
            return powerList.Find(
                (ArkPower arkPower) => {
                    ActiveAbility activeAbility = arkPower.GetActiveAbility();
                    return activeAbility != null && activeAbility.Id == abilityId;
                });
        }

        /// <summary>
        /// Unowned powers are skipped, so an id that exists but is not owned gives null.
        /// </summary>
        private ArkPower GetPower(ArkPowerId arkPowerId)
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (powerList[i].IsOwned && powerList[i].PowerId == arkPowerId) {
                    return powerList[i];
                }
            }
            return null;
        }

        private ArkPower GetDefaultPower(PowerColor powerColor)
        {
            for (int i = 0; i < powerList.Count; i++) {
                if (powerList[i].IsOwned && powerList[i].Stats.powerColor == powerColor) {
                    return powerList[i];
                }
            }
            return null;
        }

        protected virtual void PostJourneyReset()
        {
        }

        /// <summary>
        /// Creates a fresh ArkPower for every known id that is absent or stored as null, so each id
        /// in AllArkPowerIds ends up with an entry.
        /// </summary>
        private void InitAllMissingPowers()
        {
            foreach (ArkPowerId powerId in ArkPowerList.AllArkPowerIds) {
                if (!powers.ContainsKey(powerId) 
                    || powers[powerId] == null) {
                    powers[powerId] = new ArkPower(powerId);
                }
            }
        }

        #region SaveObject members

        public override void Save()
        {
            powers.Save();
        }

        /// <summary>
        /// The order matters. Filling missing entries after loading and then rebuilding gives the
        /// list one entry per known id.
        /// </summary>
        public override void Load()
        {
            powers.Load();
            InitAllMissingPowers();
            GeneratePowerList();
        }

        /// <summary>
        /// Clears stored data and then rebuilds the same way as Load, so every power starts fresh.
        /// </summary>
        public override void Reset()
        {
            powers.Reset();
            InitAllMissingPowers();
            GeneratePowerList();
        }
        #endregion
    }
}
