/*
 * Tracks one quest's progress, completion and reward against the player's SaveData. Init or
 * InitLoadedData binds the quest to a SaveData and a QuestId, then subscribes it to the game event
 * its type listens to (two for UpgradeHero). Each matching event in main mode may bump counter,
 * then raises the static onProgressed and, once only, onCompleted. Progress comes from
 * GetCurrentProgress, either from counter or read straight from save data, and is compared with
 * the sheet's target. Collect hands out the prize, marks the quest collected and raises
 * onRewardCollected; Cleanup ends the subscriptions before a quest is dropped.
 */
using System;

using UnityEngine;

namespace Game
{
    [Serializer.PersistClass]
    public class Quest
    {
        #region Saved State

        /// <summary>
        /// Funding source name passed to Gachas.GivePrize when Collect hands out the reward.
        /// </summary>
        public static readonly string fundSourceName = "questReward";

        /// <summary>
        /// Set by Init or by parsing savedId in InitLoadedData; stats and the event subscriptions
        /// are looked up from it, and UnregisterEvents reads the type again through it.
        /// </summary>
        public QuestId questId { get; private set; }

        // Serialized as string
        public string savedId;
        /// <summary>
        /// Kept in UTC and compared with DateTime.UtcNow; stays at its default unless StartCooldown
        /// runs, and AdjustAfterOfflineTime caps it.
        /// </summary>
        public DateTime cooldownEndTime;
        /// <summary>
        /// Event-driven tally used as progress by the counting quest types; for OfflineCoins it
        /// holds minutes, which GetCurrentProgress divides by 60.
        /// </summary>
        public int counter;
        public bool isCollected;
        /// <summary>
        /// Once true, IsCompleted stays true even if CurrentAmount later drops, for example when
        /// GetCurrentProgress returns 0 outside main mode.
        /// </summary>
        public bool notifiedCompletion; // Ensure we do not get double completion events

        #endregion

        /// <summary>
        /// Set by Init or InitLoadedData; CheckMode, IsValidForActivation, GetCurrentProgress and
        /// the reward lookups read it, so they need one of those calls first.
        /// </summary>
        private SaveData saveData;

        /// <summary>False until the quest is initialized, and when the saved quest id could not be parsed on load.
        /// </summary>
        public bool HasValidQuest { get; private set; }

        /// <summary>
        /// Leaves the quest unbound: questId, saveData and the event subscriptions are set only by
        /// Init or InitLoadedData.
        /// </summary>
        public Quest()
        {
            HasValidQuest = false;
        }

        #region Computed Properties

        public QuestStats stats
        {
            // Looked up in the sheet table on every access, not cached, so each property and
            // handler below reads the current row for questId.
            get { return SheetDataIndex.Instance().questStatsTable.GetStats(questId); }
        }

        public int GoalAmount
        {
            get { return stats.targetValue; }
        }

        public int CurrentAmount
        {
            get { return GetCurrentProgress(); }
        }

        public int AmountToComplete
        {
            // Clamped at zero: a goal of 10 with 13 done gives 0, with 4 done gives 6.
            get { return Mathf.Max(0, GoalAmount - CurrentAmount); }
        }

        public bool IsCompleted
        {
            // Any of three conditions completes the quest: reaching the goal, the cheat flag, or a
            // completion already announced.
            get { return AmountToComplete == 0 || cheatedCompletion || notifiedCompletion; }
        }

        public bool IsCollectable
        {
            get { return IsCompleted && !isCollected; }
        }

        #endregion

        #region Timing

        public bool IsInCooldown
        {
            get
            {
                // Only a collected quest can be cooling down; the check uses >=, so the exact end
                // instant still counts as cooldown.
                return isCollected && cooldownEndTime >= DateTime.UtcNow;
            }
        }

        public bool IsCompletelyFinished
        {
            // True once the reward is collected and any cooldown has passed; Quests replaces
            // quests in this state.
            get { return isCollected && !IsInCooldown; }
        }

        /// <summary>
        /// Role: avoid promoSaga quests
        /// </summary>
        public bool IsValidForActivation
        {
            // Quests of any other type are always valid; an UpgradeHero quest is valid only when
            // the player already owns its target hero.
            get { return stats.type != QuestType.UpgradeHero || saveData.heroes.HasHero(stats.HeroTargetIdString); }
        }

        #endregion

        #region Init / Serialization / Events

        /// <summary>
        /// Fields are bound before RegisterEvents because it reads stats, which needs questId.
        /// </summary>
        public void Init(SaveData saveData, QuestId questId)
        {
            HasValidQuest = true;
            this.saveData = saveData;
            this.questId = questId;
            // Clears counter and isCollected; notifiedCompletion and cooldownEndTime are not
            // touched.
            Reset();
            RegisterEvents();
        }

        /// <summary>
        /// Rebinds a deserialized quest: savedId is turned back into questId, and only on success
        /// are events registered and the cooldown capped.
        /// </summary>
        public void InitLoadedData(SaveData saveData)
        {
            this.saveData = saveData;
            try
            {
                // Enum.Parse throws ArgumentException for a name that is not a QuestId member, and
                // its ArgumentNullException subclass for a null savedId, so both land in the
                // catch.
                questId = (QuestId)Enum.Parse(typeof(QuestId), savedId);
            } 
            catch(ArgumentException)
            {
                Debug.Log("Could not parse quest id: " + savedId);
                // A failed parse leaves the quest with no subscriptions; Quests.Load then replaces
                // it in its slot.
                HasValidQuest = false;
                return;
            }
            HasValidQuest = true;

            RegisterEvents();
            AdjustAfterOfflineTime();
        }

        public void PrepareForSave()
        {
            // InitLoadedData restores questId only from savedId, so this has to run before each
            // save.
            savedId = questId.ToString();
        }

        public void Cleanup()
        {
            // A quest still subscribed keeps receiving static events, so callers run this before
            // discarding or replacing it.
            UnregisterEvents();
        }

        private void Reset()
        {
            counter = 0;
            isCollected = false;
        }

        /// <summary>
        /// Guards RegisterEvents and UnregisterEvents so each delegate is added at most once and
        /// removed only when it was added.
        /// </summary>
        private bool registeredEvents;
        #endregion

        #region Progress Events

        // Ensure that we call RegisterEvents only once per Quest
        private void RegisterEvents()
        {
            if (!registeredEvents)
            {
                registeredEvents = true;

                // Subscribes only to the events that can change this quest type's progress;
                // UpgradeHero listens to both hero and tap-skill upgrades because its target may
                // be the tap skill.
                switch (stats.type)
                {
                    case QuestType.UseAbility:
                        ActiveAbility.onActivated += OnAbilityActivated;
                        break;
                    case QuestType.BeatStage:
                        Progress.onMaxStageProgressIncreased += GenericRefreshEvent;
                        break;
                    case QuestType.UpgradeHero:
                        Hero.onUpgradeLevel += OnHeroUpgraded;
                        TapSkill.onUpgrade += OnTapSkillUpgraded;
                        break;
                    case QuestType.UsePortal:
                        Portal.onActivated += GenericCounterIncreasingRefreshEvent;
                        break;
                    case QuestType.PurchaseArtifact:
                        Artifacts.onArtifactEquipped += ArtifactEvent;
                        break;
                    case QuestType.UpgradeArtifact:
                        Artifacts.onArtifactUpgraded += ArtifactEvent;
                        break;
                    case QuestType.UpgradeAbility:
                        ArkPowers.onPowerUpgraded += OnArkPowerUpgraded;
                        break;
                    case QuestType.DefeatSlugs:
                        Enemy.onDeath += OnSlugDeath;
                        break;
                    case QuestType.DefeatBossSlugs:
                        Encounter.onWin += OnDefeatBossSlugsEncounterWin;
                        break;
                    case QuestType.RescueHero:
                        Heroes.onHeroBought += OnHeroBought;
                        break;
                    case QuestType.OfflineCoins:
                        OfflineTreasure.onTreasureClaimed += OnOfflineTreasureClaimed;
                        break;
                }
            }
        }

        // Ensure that we call UnregisterEvents only once per Quest
        // Important: keep symmetrical with RegisterEvents()
        private void UnregisterEvents()
        {
            if (registeredEvents)
            {
                // Reads stats.type again, so the sheet row for questId must still give the type
                // used at registration for the matching delegate to be removed.
                switch (stats.type)
                {
                    case QuestType.UseAbility:
                        ActiveAbility.onActivated -= OnAbilityActivated;
                        break;
                    case QuestType.BeatStage:
                        Progress.onMaxStageProgressIncreased -= GenericRefreshEvent;
                        break;
                    case QuestType.UpgradeHero:
                        Hero.onUpgradeLevel -= OnHeroUpgraded;
                        TapSkill.onUpgrade -= OnTapSkillUpgraded;
                        break;
                    case QuestType.UsePortal:
                        Portal.onActivated -= GenericCounterIncreasingRefreshEvent;
                        break;
                    case QuestType.PurchaseArtifact:
                        Artifacts.onArtifactEquipped -= ArtifactEvent;
                        break;
                    case QuestType.UpgradeArtifact:
                        Artifacts.onArtifactUpgraded -= ArtifactEvent;
                        break;
                    case QuestType.UpgradeAbility:
                        ArkPowers.onPowerUpgraded -= OnArkPowerUpgraded;
                        break;
                    case QuestType.DefeatSlugs:
                        Enemy.onDeath -= OnSlugDeath;
                        break;
                    case QuestType.DefeatBossSlugs:
                        Encounter.onWin -= OnDefeatBossSlugsEncounterWin;
                        break;
                    case QuestType.RescueHero:
                        Heroes.onHeroBought -= OnHeroBought;
                        break;
                    case QuestType.OfflineCoins:
                        OfflineTreasure.onTreasureClaimed -= OnOfflineTreasureClaimed;
                        break;
                }

                registeredEvents = false;
            }
        }

        void OnAbilityActivated(ActiveAbility ability)
        {
            // Counts only activations of the ability this quest targets.
            if (ability.Id == stats.abilityTargetId)
            {
                GenericCounterIncreasingRefreshEvent();
            }
        }

        void ArtifactEvent(ArtifactItem item)
        {
            // Equip and upgrade events each count once, whichever artifact is involved.
            GenericCounterIncreasingRefreshEvent();
        }

        void GenericCounterIncreasingRefreshEvent()
        {
            // Outside main mode the event is ignored entirely, so the counter does not grow there.
            if (!CheckMode())
            {
                return;
            }

            // Incremented before the refresh so listeners and the completion check see the new
            // value.
            counter++;
            GenericRefreshEvent();
        }

        void GenericRefreshEvent()
        {
            if (!CheckMode())
            {
                return;
            }

            // Progress is raised before completion, and completion fires at most once because of
            // notifiedCompletion.
            NotifyQuestProgress();
            NotifyQuestCompletionIfNecessary();
        }

        private void OnHeroUpgraded(Hero hero, int levelCount)
        {
            // The level itself is read from save data in GetCurrentProgress, so this handler only
            // filters by hero id and refreshes.
            if (hero.Type.Stats.id.Equals(stats.HeroTargetIdString))
            {
                GenericRefreshEvent();
            }
        }

        // TapSkillUpgrade quests have HeroTargetIdString set to "TAPSKILL"
        private void OnTapSkillUpgraded(int damage)
        {
            if ("TAPSKILL".Equals(stats.HeroTargetIdString))
            {
                GenericRefreshEvent();
            }
        }

        private void OnArkPowerUpgraded(ArkPower arkPower)
        {
            // Refreshes only for the power whose ability matches the quest's target.
            if (stats.abilityTargetId == arkPower.Stats.ability)
            {
                GenericRefreshEvent();
            }
        }

        private void OnSlugDeath(Enemy enemy)
        {
            // Rescue-type enemies are excluded from the kill count.
            if (!enemy.Type.isRescue)
            {
                GenericCounterIncreasingRefreshEvent();
            }
        }

        private void OnDefeatBossSlugsEncounterWin(Encounter encounter)
        {
            // Only wins of boss encounters count.
            if (encounter.IsBoss)
            {
                GenericCounterIncreasingRefreshEvent();
            }
        }

        private void NotifyQuestProgress()
        {
            if (onProgressed != null)
            {
                onProgressed(this);
            }
        }

        private void NotifyQuestCompletionIfNecessary()
        {
            // With no onCompleted subscriber the flag stays false, so a later refresh can still
            // announce completion.
            if (onCompleted != null &&
                IsCompleted &&
                !notifiedCompletion)
            {
                onCompleted(this);
                // Set after the callback; from then on IsCompleted stays true and no second event
                // is raised.
                notifiedCompletion = true;
            }
        }

        private void OnHeroBought(Heroes.HeroBuyEventArgs buyEvent)
        {
            // Team membership is read in GetCurrentProgress; this only triggers a refresh when the
            // target hero is bought.
            if (buyEvent.hero.Type.Stats.id.Equals(stats.HeroTargetIdString))
            {
                GenericRefreshEvent();
            }
        }

        private void OnOfflineTreasureClaimed(OfflineTreasure.ClaimEvent claimEvent)
        {
            // Claims outside main mode are ignored.
            if (claimEvent.isMainMode)
            {
                // Math.Round uses banker's rounding by default: 90.4 minutes gives 90, 90.5 gives
                // 90 and 91.5 gives 92.
                var offlineTimeMinutes = (int) Math.Round(claimEvent.offlineTimeSpan.TotalMinutes);
                if (claimEvent.isDoubled)
                {
                    // A doubled 90-minute claim adds 180 to counter, which GetCurrentProgress
                    // shows as 3 hours.
                    offlineTimeMinutes *= 2;
                }

                counter += offlineTimeMinutes;

                GenericRefreshEvent();
            }
        }

        #endregion

        #region Quest Update / Collect

        private bool CheckMode()
        {
            // Every progress read and event handler is gated on main mode through this.
            return saveData.modes.IsInMainMode;
        }

        /// <summary>
        /// Returns null and changes nothing when the quest is not collectable, including when it
        /// was already collected.
        /// </summary>
        public GachaPrize Collect()
        {
            if (IsCollectable)
            {
                GachaPrize prize = GetReward();

                Gachas.GivePrize(prize, fundSourceName, true, null, saveData);

                // Set before onRewardCollected fires, so the Quests handler already sees the quest
                // as collected and can replace it.
                isCollected = true;

                // DoesCollectStartCooldown returns false, so this branch is not taken and
                // IsCompletelyFinished becomes true right after collecting.
                if (DoesCollectStartCooldown())
                {
                    StartCooldown();
                }

                if (onRewardCollected != null)
                {
                    onRewardCollected(this, prize);
                }

                return prize;
            }
            return null;
        }

        #endregion

        #region Quest Rewards

        public GachaPrize GetReward()
        {
            // Looked up from the sheet's rewardGachaPrizeId each time it is called.
            GachaPrize reward = Gachas.GetGachaPrize(stats.rewardGachaPrizeId, saveData);
            return reward;
        }

        /// <summary>
        /// The cast truncates: an amount of 2.7 returns 2.
        /// </summary>
        public int GetRewardAmount()
        {
            // Amount might be fractional
            return (int)GetReward().stats.amount;
        }

        #endregion

        #region Quest Timers / Cooldowns

        public bool DoesCollectStartCooldown()
        {
            return false;
        }

        private static double GetCooldownHours()
        {
            // Hours come from the balancing table, so that constant sets both new cooldowns and
            // the cap in AdjustAfterOfflineTime.
            return Balancing.Current.GetValue(BalancingConstantId.DailyQuestCooldownHours);
        }

        private void StartCooldown()
        {
            // Stored in UTC so device time-zone changes do not shift it.
            cooldownEndTime = DateTime.UtcNow.AddHours(GetCooldownHours());
        }

        // Called on load and on resume from background

        public void AdjustAfterOfflineTime()
        {
            // Adjust cooldownEndTime if it is greater than the maximum cooldown duration.
            // This is important in case time travelling happened to avoid infinite cooldown.
            var maximumCooldownEndTime = DateTime.UtcNow.AddHours(GetCooldownHours());
            // Example: with a 24-hour cooldown, an end time 72 hours ahead after the clock was set
            // back is pulled in to 24 hours from now; end times within the limit are left alone.
            if (cooldownEndTime > maximumCooldownEndTime)
            {
                cooldownEndTime = maximumCooldownEndTime;
            }
        }

        #endregion

        #region Quest UI stuff

        public string GetLocalizedDescription()
        {
            return stats.GetLocalizedDescription();
        }

        public string GetShortProgressString()
        {
            // Counting quests show only how many remain, such as "3"; the rest show current over
            // goal.
            switch (stats.type)
            {
                case QuestType.DefeatSlugs:
                case QuestType.DefeatBossSlugs:
                case QuestType.UseAbility:
                    return AmountToComplete.ToString();
            }
            return GetProgressString();
        }

        public string GetProgressString()
        {
            // Current is clamped to the goal: 13 of 10 shows as "10/10".
            return String.Format("{0}/{1}", Mathf.Min(CurrentAmount, GoalAmount), GoalAmount);
        }

        public TimeSpan GetCooldownTimeSpan()
        {
            double cooldownLeftInSeconds = 0.0;
            // Outside cooldown the span is zero; Math.Max also keeps it from going negative.
            if (IsInCooldown)
            {
                cooldownLeftInSeconds = Math.Max(cooldownEndTime.Subtract(DateTime.UtcNow).TotalSeconds, 0.0);
            }

            return TimeSpan.FromSeconds(cooldownLeftInSeconds);
        }

        #endregion

        #region Get Current Progress

        private int GetCurrentProgress()
        {
            // Outside main mode every quest reports 0 progress.
            if (!CheckMode())
            {
                return 0;
            }

            switch (stats.type)
            {
                case QuestType.UseAbility:
                case QuestType.UsePortal:
                case QuestType.PurchaseArtifact:
                case QuestType.UpgradeArtifact:
                case QuestType.DefeatSlugs:
                case QuestType.DefeatBossSlugs:
                    return counter;
                case QuestType.OfflineCoins:
                    // Integer division: 179 minutes gives 2 hours, 180 gives 3.
                    return counter / 60; // from counter minutes
                case QuestType.BeatStage:
                    // A max stage number of 5 reports progress 4.
                    return saveData.progress.maxStageNumber - 1;
                case QuestType.UpgradeHero:
                    // Heroes are checked first; only when no hero has this id is the tap-skill
                    // sentinel tried.
                    var hero = saveData.heroes.GetHeroById(stats.HeroTargetIdString);
                    if (hero != null)
                    {
                        return hero.LinearLevel;
                    }
                    if ("TAPSKILL".Equals(stats.HeroTargetIdString))
                    {
                        return saveData.attacks.tapSkill.Level;
                    }
                    return 0;
                case QuestType.UpgradeAbility:
                    return (saveData.arkPowers.GetPowerForAbility(stats.abilityTargetId)).Level;
                case QuestType.RescueHero:
                    var rescueHero = saveData.heroes.GetHeroById(stats.HeroTargetIdString);
                    // Binary progress: 1 only once the hero is owned and in the active team.
                    return rescueHero != null && rescueHero.IsInActiveTeam ? 1 : 0;
            }

            // Any type not listed reports no progress.
            return 0;
        }

        public float GetNormalizedProgress()
        {
            if (stats.type == QuestType.OfflineCoins)
            {
                // Uses raw minutes for a finer bar: a goal of 3 hours with counter 90 gives 90/180
                // = 0.5, where CurrentAmount would give 1/3.
                return Mathf.Clamp01((float) counter / (GoalAmount * 60));
            }
            // Clamped to 0..1, so overshooting the goal still reads as full.
            return Mathf.Clamp01((float)CurrentAmount / GoalAmount);
        }

        public TimeSpan GetOfflineCoinsQuestTimeToFinish()
        {
            if (stats.type == QuestType.OfflineCoins)
            {
                // A goal of 3 hours with counter 90 leaves 90 minutes; other quest types get zero.
                return TimeSpan.FromMinutes(GoalAmount * 60 - counter);
            }
            return TimeSpan.Zero;
        }

        public bool IsUpgradeQuest()
        {
            switch (stats.type)
            {
                case QuestType.UpgradeHero:
                case QuestType.UpgradeArtifact:
                case QuestType.UpgradeAbility:
                    return true;
            }
            return false;
        }

        #endregion

        #region Cheats
        public void CheatProgress()
        {
        }

        public void CheatTimer()
        {
        }
        #endregion

        #region Events

        /// <summary>
        /// Static, so one subscription hears every Quest; Quests subscribes here to record chain
        /// order, count completions and save.
        /// </summary>
        public static Action<Quest> onCompleted;
        public static Action<Quest, GachaPrize> onRewardCollected;

        /// <summary>
        /// Currently not notified when reset (i.e. on new view).
        /// </summary>
        public static Action<Quest> onProgressed;

        #endregion

        #region AOT

        // Will never be called
        void SetupAOTHints()
        {
            Serializer.GenerateAOTHintsForType<Quest>(); // Local collections
        }

        #endregion

        private bool cheatedCompletion;
    }
}
