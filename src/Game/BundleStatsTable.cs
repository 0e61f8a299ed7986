/*
 * Looks up bundle rows by id, enum name or store product id, and registers their A/B test groups
 * with the player's data. BundleAvailability decides whether a bundle may be offered.
 * IsBundleAvailable runs a fixed chain of checks: purchase tier, bundle timers, active bundles,
 * A/B group, show counts, event wishes, time window and required purchases. It finishes with a
 * per-type predicate from a map built on first use.
 */
namespace Game {
    using System;
    using System.Collections.Generic;
    using Seriously.Framework;
    using UnityEngine;

    public class BundleStatsTable : ScriptableObject {
        public BundleStats[] stats;

        public BundleStats GetBundle(BundleId id) {
            int index = (int)id;
            // The index equals the enum value, so rows must follow BundleId order; anything
            // outside the array logs a warning and yields null.
            if (index >= 0 && index < stats.Length) {
                return stats[index];
            } 
            else {
                Debug.LogWarning("No Bundle stats with id '" + id + "'");
                return null;
            }
        }

        public BundleStats GetBundle(string id) {
            // This initial value is never returned, because a failed parse exits early.
            BundleId parsedId = BundleId.StarterBundle;
            try {
                // Enum.Parse is case-sensitive and also accepts numeric strings, which then face
                // the range check in GetBundle(BundleId). A null id throws ArgumentNullException,
                // which derives from ArgumentException, so it also yields null.
                parsedId = (BundleId) Enum.Parse(typeof(BundleId), id);
            }
            catch(ArgumentException) {
                return null;
            }

            return GetBundle(parsedId);
        }

        public BundleStats GetBundleWithIAPId(string iapId) {
            // Returns the first row whose store product id matches, or null.
            for (int i = 0; i < stats.Length; i++) {
                if (stats[i].iapId == iapId) {
                    return stats[i];
                }
            }

            return null;
        }

        public BundleStats[] GetAllBundles() {
            // Returns the table's own array, so changes made through it change the table.
            return stats;
        }

        public Dictionary<string, int> GetBundleABGroups() {
            Dictionary<string, int> abGroups = new Dictionary<string, int>();

            // Counts every row under its group string, including rows whose group is empty.
            for (int i = 0; i < stats.Length; i++) {
                BundleStats bundle = stats[i];

                if (abGroups.ContainsKey(bundle.abTestingGroup)) {
                    abGroups[bundle.abTestingGroup]++;
                } else {
                    abGroups.Add(bundle.abTestingGroup, 1);
                }
            }

            return abGroups;
        }

        public void GenerateBundleABTestGroups() {
            Dictionary<string, List<string>> groups = new Dictionary<string, List<string>>();

            for (int i = 0; i < stats.Length; i++) {
                BundleStats bundle = stats[i];

                string group = bundle.abTestingGroup;
                string bucket = bundle.abTestingGroupBucket;

                // Rows lacking a group or a bucket are left out. Buckets keep table order and
                // repeat when several rows share one; for example, rows (A, x), (A, y), (A, x)
                // give A: x, y, x.
                if (!string.IsNullOrEmpty(group) && !string.IsNullOrEmpty(bucket)) {
                    if (groups.ContainsKey(group)) {
                        groups[group].Add(bucket);
                    } else {
                        groups.Add(group, new List<string>{ bucket });
                    }
                }
            }

            foreach (string group in groups.Keys) {
                // Each group's bucket list is handed to the player's A/B data, which assigns a
                // bucket if needed.
                LocalPlayer.data.abTesting.GenerateGroupIfNecessary(group, groups[group]);
            }
        }
    }

    public static class BundleAvailability {
        public enum BundleAvailabilityConditionId {
            Undefined,
            StarterBundle,
            BasicBundle,
            BlackFridayBundleLow,
            BlackFridayBundleHigh,
            CyberMondayBundleLow,
            CyberMondayBundleHigh,
            EventBundle,
            NewYearBundle,
            NewYearBundleFollowup,
        }

        public delegate bool BundlePopupCondition();

        public delegate bool BundleAvailabilityCondition();

        static Dictionary<BundleAvailabilityConditionId, BundleAvailabilityCondition> availabilityConditions;

        static BundleAvailabilityCondition ub;
        static BundleAvailabilityCondition uc;

        static readonly DateTime NewYearStart = new DateTime(2016, 12, 29, 12, 0, 0, DateTimeKind.Utc);
        static readonly DateTime NewYearEnd = new DateTime(2017, 1, 9, 21, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Needs bombs unlocked, the starter offer run and ended, and no main-mode bundle active.
        /// </summary>
        static bool BasicBundleAvailable() {
            return AreBombsUnlocked && HasStarterBundlePassed && !IsAnyMainModeBundleActive ;
        }

        /// <summary>
        /// Offered once main progress reaches stage 36, until the starter offer has run and ended.
        /// </summary>
        static bool StarterBundleAvailable() {
            return (MaxStageMainProgress >= 36 && !HasStarterBundlePassed);
        }

        static bool IsNewYear() {
            return IsDateBetween(NewYearStart, NewYearEnd);
        }

        /// <summary>
        /// True only inside the new-year window, and only after the first new-year bundle has been
        /// bought.
        /// </summary>
        static bool NewYearBundleFollowupAvailable() {
            return IsDateBetween(NewYearStart, NewYearEnd) && HasBundleBeenPurchased(SheetDataIndex.Instance().bundleStatsTable.GetBundle(BundleId.NewYearBundle1));
        }

        static void Init() {
            var conditions = new Dictionary<BundleAvailabilityConditionId, BundleAvailabilityCondition>();
            // Undefined and EventBundle always pass here; event bundles are gated by
            // CheckEventCondition instead.
            conditions.Add(BundleAvailabilityConditionId.Undefined, () => { return true; });
            conditions.Add(BundleAvailabilityConditionId.StarterBundle, StarterBundleAvailable);
            conditions.Add(BundleAvailabilityConditionId.BasicBundle, BasicBundleAvailable);
            conditions.Add(BundleAvailabilityConditionId.EventBundle, () => { return true; });
            conditions.Add(BundleAvailabilityConditionId.NewYearBundle, IsNewYear);
            conditions.Add(BundleAvailabilityConditionId.NewYearBundleFollowup, NewYearBundleFollowupAvailable);

            // The map is assigned only after all entries are added, and Init runs only while it is
            // null, so it is built once.
            availabilityConditions = conditions;
        }

        public static bool IsBundleAvailable(BundleStats bundle) {
            if (availabilityConditions == null) {
                Init();
            }

            // The && chain stops at the first failing check, so later checks and the per-type
            // predicate run only when every earlier one passes.
            return CheckTierCondition(bundle)
                && CheckDurationCondition(bundle)
                && CheckBundleTypeCondition(bundle)
                && CheckABTestingCondition(bundle)
                && CheckMaxShowCountCondition(bundle)
                && CheckEventCondition(bundle)
                && CheckTimeCondition(bundle)
                && CheckRequiredPurchaseCondition(bundle)
                && availabilityConditions[bundle.availabilityConditionId]();
        }

        #region Check Conditions
        public static bool CheckTierCondition(BundleStats bundle) {
            int purchaseTier = LocalPlayer.data.statistics.purchaseTier;
            // Both bounds are inclusive: with min 1 and max 3, tier 3 passes and tier 4 fails.
            return bundle.purchaseTierMin <= purchaseTier && purchaseTier <= bundle.purchaseTierMax;
        }

        static bool CheckDurationCondition(BundleStats bundle) {
            return LocalPlayer.data.bundles.CheckBundleTimer(bundle);
        }

        static bool CheckABTestingCondition(BundleStats bundle) {
            // A bundle with no group is offered to everyone; otherwise the player must be in its
            // bucket.
            return string.IsNullOrEmpty(bundle.abTestingGroup) ||
                LocalPlayer.data.abTesting.IsInGroup(bundle.abTestingGroup, bundle.abTestingGroupBucket);
        }

        static bool CheckMaxShowCountCondition(BundleStats bundle) {
            return LocalPlayer.data.bundles.CheckBundleMaxShowCount(bundle);
        }

        static bool CheckBundleTypeCondition(BundleStats bundle) {
            var activeBundles = LocalPlayer.data.bundles.GetAllActiveBundles();

            // Any currently active bundle with the same gachaId blocks this one.
            foreach (BundleStats activeOne in activeBundles) {
                if (activeOne.gachaId == bundle.gachaId) {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckEventCondition(BundleStats bundle) {
            // Only event bundles must be among the bundle ids the event artifacts currently want.
            if (!bundle.IsEventBundle) {
                return true;
            }

            var bundles = LocalPlayer.data.modes.eventMode.eventArtifacts.GetWantedBundleIds();
            return bundles.Contains(bundle.bundleId);
        }

        static bool CheckTimeCondition(BundleStats bundle) {
            // Uses server time. A missing timestamp leaves that side open, and both bounds are
            // inclusive.
            DateTime now = ServerTime.GetBestUtc();

            bool check = true;

            if (bundle.HasStartTime) {
                check = check && bundle.StartTime <= now;
            }

            if (bundle.HasEndTime) {
                check = check && now <= bundle.EndTime;
            }

            return check;
        }

        static bool CheckRequiredPurchaseCondition(BundleStats bundle) {
            if (bundle.hasRequiredPurchase) {
                // The required bundle must have been bought at least once.
                return LocalPlayer.data.bundles.GetBundlePurchaseCount(SheetDataIndex.Instance().bundleStatsTable.GetBundle(bundle.requiredPurchase)) > 0;
            }

            return true;
        }
        #endregion

        #region Utils
        public static int ResetCount {
            get {
                return LocalPlayer.data.counters.Get(CounterType.Resets);
            }
        }

        public static int MaxStageMainProgress {
            get {
                return LocalPlayer.data.modes.main.progress.maxStageNumber;
            }
        }

        public static bool AreBombsUnlocked {
            get {
                return LocalPlayer.data.features.IsFeatureUnlocked (FeatureId.Bombs);
            }
        }

        public static bool HasStarterBundlePassed {
            get {
                BundleStats stats = SheetDataIndex.Instance().bundleStatsTable.GetBundle(BundleId.StarterBundle);
                // True only once a starter-type bundle has been active and none is active now.
                // Before the first activation it is false, which lets StarterBundleAvailable pass.
                return LocalPlayer.data.bundles.HasBundleOfSameTypeEverBeenActive(stats) &&
                    !LocalPlayer.data.bundles.AreBundlesOfSameTypeActive(stats);
            }
        }

        static bool IsDateBetween(DateTime start, DateTime end) {
            var now = ServerTime.GetBestLocalTime();
            // Both ends of the window are inclusive.
            return start <= now && now <= end;
        }

        static bool AreAnyBundlesOfSameTypeInCooldown(BundleStats bundleStats) {
            return LocalPlayer.data.bundles.AreAnyBundlesOfSameTypeInCooldown(bundleStats);
        }

        static bool HasBundleBeenPurchased(BundleStats bundleStats) {
            return LocalPlayer.data.bundles.GetBundlePurchaseCount(bundleStats) > 0;
        }

        static bool IsAnyMainModeBundleActive {
            get {
                // Any active main-game bundle blocks the basic bundle.
                return LocalPlayer.data.bundles.GetAllActiveMainGameBundles().Length > 0;
            }
        }
        #endregion
    }
}
