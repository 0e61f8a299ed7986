/*
 * Turns game events into achievement unlocks and progress reports sent through SocialServices.
 * Handlers are attached only after the initial load finishes, and the constructor does not attach
 * them. Each handler reads a current total from the main mode (counters, artifact slots, features
 * or stage progress) and compares it with the thresholds in socialServicesData, which comes from
 * GameSettings. CheckAllAchievements runs every check at once. Save, Load and Reset are empty, so
 * this class keeps no progress of its own and recomputes from game state each time.
 */
using System;
using UnityEngine;

namespace Game
{
    public class Achievements : SaveBase, IReloadable
    {
        private SocialServicesData _socialServicesData;

        public Achievements(Serializer save, bool isPlainData) : base(save, isPlainData)
        {
            Init();
        }

        /// <summary>
        /// Fetches the settings data on first access and reuses the cached reference on every later
        /// call.
        /// </summary>
        private SocialServicesData socialServicesData {
            get {
                if (_socialServicesData == null) {
                    _socialServicesData = GameSettings.Instance().socialServicesData;
                }
                return _socialServicesData;
            }
        }

        private void Init()
        {
        }

        /// <summary>
        /// Returning false keeps the base constructor from hooking events; OnInitialLoadDone
        /// attaches them instead, once loaded state is in place.
        /// </summary>
        protected override bool ShouldTryRegisterEventsInConstructor()
        {
            return false;
        }

        protected override void RegisterEvents()
        {
            parent.counters.onIncremented += OnCounterIncremented;
            Artifacts.onArtifactSlotPurchased += OnArtifactSlotPurchased;
            Features.onFeatureUnlocked += OnFeatureUnlocked;
            Progress.onLocationRunStarted += OnLocationRunStarted;

            BFFEvent.onBFFEventCompleted += OnBFFEventCompleted;
            BombSpawner.onBombsUsedDuringEncounter += OnBombsUsedDuringEncounter;
        }

        /// <summary>
        /// The parent and its counters may be null here, so that one unsubscription is guarded. The
        /// static events are unsubscribed unconditionally, because removing a handler that was
        /// never added does nothing in C#.
        /// </summary>
        protected override void UnregisterEvents()
        {
            if (parent != null && parent.counters != null) {
                parent.counters.onIncremented -= OnCounterIncremented;
            }
            Artifacts.onArtifactSlotPurchased -= OnArtifactSlotPurchased;
            Features.onFeatureUnlocked -= OnFeatureUnlocked;
            Progress.onLocationRunStarted -= OnLocationRunStarted;

            BFFEvent.onBFFEventCompleted -= OnBFFEventCompleted;
            BombSpawner.onBombsUsedDuringEncounter -= OnBombsUsedDuringEncounter;
        }

        /// <summary>
        /// Only these four counter types lead to a check; increments of any other counter are
        /// ignored. Each check re-reads the main mode's total rather than using the increment.
        /// </summary>
        private void OnCounterIncremented(CounterType counterType)
        {
            switch (counterType)
            {
                case CounterType.DefeatedBosses:
                    CheckBossDefeatAchievements();
                    break;
                case CounterType.QuestsCompleted:
                    CheckQuestCompleteAchievements();
                    break;
                case CounterType.BombsUsed:
                    CheckBombsUsedAchievements();
                    break;
                case CounterType.Resets:
                    CheckPortalUsedAchievements();
                    break;
            }
        }

        private void OnArtifactSlotPurchased()
        {
            CheckArtifactSlotsAchievements();
        }

        /// <summary>
        /// Only the MapView feature matters; unlocking any other feature does nothing here.
        /// </summary>
        private void OnFeatureUnlocked(FeatureId id)
        {
            if (id == FeatureId.MapView) {
                CheckMapReachedAchievement();
            }
        }

        private void OnLocationRunStarted()
        {
            CheckMapLocationReachAchievements();
        }

        /// <summary>
        /// The achievement ID comes straight from settings, so every non-null completed event
        /// unlocks the same achievement.
        /// </summary>
        private void OnBFFEventCompleted(BFFEvent bffEvent)
        {
            if (bffEvent != null) {
                UnlockAchievement(socialServicesData.beatFiendshipChallengeAchievementID);
            }
        }

        /// <summary>
        /// Only boss encounters count. Every tier whose bombCount is at or below the bombs used
        /// unlocks. For example, with tiers at 1, 5 and 10 bombs and 6 bombs used, the first two
        /// tiers unlock and the third does not.
        /// </summary>
        private void OnBombsUsedDuringEncounter(BombSpawner bombSpawner, Encounter encounter)
        {
            if (encounter.IsBoss) {
                SocialServicesData.BossBombAchievement[] achievements =
                    socialServicesData.achievementBossBombs;
                for (int i = 0; i < achievements.Length; i++) {
                    if (bombSpawner.bombsUsedDuringEncounter >= achievements[i].bombCount) {
                        UnlockAchievement(achievements[i].id);
                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates every counter-, slot- and map-based achievement from current state, for
        /// when no single event has triggered a check. The friendship challenge and boss-bomb
        /// achievements are not covered because they need event data.
        /// </summary>
        public void CheckAllAchievements()
        {
            CheckBossDefeatAchievements();
            CheckQuestCompleteAchievements();
            CheckBombsUsedAchievements();
            CheckPortalUsedAchievements();
            CheckArtifactSlotsAchievements();
            CheckMapReachedAchievement();
            CheckMapLocationReachAchievements();
        }

        private void CheckBossDefeatAchievements()
        {
            int bossesDefeatedCount = parent.modes.main.counters.Get(CounterType.DefeatedBosses);
            CheckCounterAchievements(socialServicesData.achievementBossesDefeated, bossesDefeatedCount);
        }

        private void CheckQuestCompleteAchievements()
        {
            int questsCompletedCount = parent.modes.main.counters.Get(CounterType.QuestsCompleted);
            CheckCounterAchievements(socialServicesData.achievementQuestsCompleted, questsCompletedCount);
        }

        private void CheckBombsUsedAchievements()
        {
            int bombsUsedCount = parent.modes.main.counters.Get(CounterType.BombsUsed);
            CheckCounterAchievements(socialServicesData.achievementBombsUsed, bombsUsedCount);
        }

        private void CheckPortalUsedAchievements()
        {
            int resetCount = parent.modes.main.counters.Get(CounterType.Resets);
            CheckCounterAchievements(socialServicesData.achievementPortalUsed, resetCount);
        }

        private void CheckArtifactSlotsAchievements()
        {
            int slotCount = parent.modes.main.artifacts.SlotCount;
            CheckCounterAchievements(socialServicesData.achievementArtifactSlots, slotCount);
        }

        /// <summary>
        /// For each tier, either unlocks it or reports partial progress. The tier object decides
        /// both whether it is complete and what the percentage is.
        /// </summary>
        private void CheckCounterAchievements(
            SocialServicesData.CounterAchievement[] achievements, int counter)
        {
            for (int i = 0; i < achievements.Length; i++) {
                if (achievements[i].IsCompleted(counter)) {
                    UnlockAchievement(achievements[i].id);
                }
                else {
                    ReportAchievementProgress(achievements[i].id,
                        achievements[i].GetProgressPercent(counter));
                }
            }
        }

        private void CheckMapReachedAchievement()
        {
            if (parent.features.IsFeatureUnlocked(FeatureId.MapView)) {
                UnlockAchievement(socialServicesData.mapReachedAchievementID);
            }
        }

        /// <summary>
        /// A location counts as reached when its start stage is below the highest stage reached. If
        /// the start stage equals the highest stage, it counts only while the player sits on that
        /// stage with a run going. With startStage 20 and maxStageNumber 20, standing on stage 19
        /// unlocks nothing, but standing on stage 20 with a run active unlocks it.
        /// </summary>
        private void CheckMapLocationReachAchievements()
        {
            SocialServicesData.MapLocationReachAchievement[] achievements =
                socialServicesData.achievementMapLocations;
            MapLocationStatsTable mapLocationStatsTable = SheetDataIndex.Instance().mapLocationStatsTable;
            int maxStageNumber = parent.modes.main.progress.maxStageNumber;
            bool isLocationCurrentAndRunning = (maxStageNumber == parent.modes.main.progress.stageNumber
                && parent.modes.main.progress.hasLocationRunning);
            for (int i = 0; i < achievements.Length; i++) {
                MapLocationStats mapLocationStats = mapLocationStatsTable.GetStats(achievements[i].locationId);
                if (mapLocationStats.startStage < maxStageNumber
                    || (mapLocationStats.startStage == maxStageNumber && isLocationCurrentAndRunning)
                ) {
                    UnlockAchievement(achievements[i].id);
                }
            }
        }

        /// <summary>
        /// Limits the value to the range 0 to 100, so 130 becomes 100 and -5 becomes 0. NaN fails
        /// the first comparison and becomes 0.
        /// </summary>
        private double ClampProgress(double progress)
        {
            return (progress >= 0) ? ((progress <= 100) ? progress : 100) : 0;
        }

        /// <summary>
        /// Progress is a percentage and is clamped before it goes to the service, together with the
        /// raw ID from GetID.
        /// </summary>
        private void ReportAchievementProgress(SocialServices.ServiceID achievement, double progress)
        {
            progress = ClampProgress(progress);
            SocialServices.UnlockAchievement(achievement.GetID(), progress);
        }

        private void UnlockAchievement(SocialServices.ServiceID id)
        {
            SocialServices.UnlockAchievement(id);
        }

        #region SaveBase members

        public override void Save()
        {
        }

        public override void Load()
        {
        }

        /// <summary>
        /// The first point at which the handlers get attached, because the constructor skipped
        /// registration.
        /// </summary>
        public override void OnInitialLoadDone()
        {
            TryRegisterEvents();
        }

        public override void Reset()
        {
        }

        #endregion

        #region IReloadable members

        public void ReloadOnGameResume(bool wasInBackground, double offlineTime)
        {
        }

        public void SuspendOnGameClose(double sessionTime)
        {
        }
        #endregion
    }
}
