/*
 * Keeps the player's three active quest slots filled and persisted. New quests come from
 * GenerateNewQuest, which walks the sorted chain quests past latestCompletedChainQuest and
 * otherwise picks a random dynamic quest whose type is not already active. Quests report back
 * through Quest's static events: completion raises the chain mark and the completed counter, and
 * collecting a reward replaces finished slots at once, with Update also checking about once a
 * second. Save writes the list and this object under two keys; Load restores the list, regenerates
 * slots that cannot be rebound, then reads back latestCompletedChainQuest.
 */
using System;

using UnityEngine;

using System.Collections.Generic;

namespace Game
{
    [Serializer.PersistClass]
    public class Quests : SaveBase, IReloadable, IUpdateable
    {
        #region Saved State

        /// <summary>
        /// Key for this object itself, which carries latestCompletedChainQuest; the list goes under
        /// the next key.
        /// </summary>
        private static readonly string saveID = "Quests";
        private static readonly string saveID_activeQuests = "activeQuests";

        /// <summary>
        /// Slots may hold null when GenerateNewQuest finds nothing, so every loop over it checks
        /// for null.
        /// </summary>
        public List<Quest> activeQuests { get; private set; }
        /// <summary>
        /// Highest chainOrder completed so far, -1 when none; chain quests at or below it are not
        /// generated again.
        /// </summary>
        public int latestCompletedChainQuest = -1;

        #endregion

        /// <summary>
        /// Number of slots CreateValidQuests and Load fill up to.
        /// </summary>
        private static readonly int activeQuestCount = 3;
        private const float updateInterval = 1.0f;
        /// <summary>
        /// Starts at 0, so the first Update with a positive dt already checks for finished quests.
        /// </summary>
        private float updateTimer = 0f;

        /// <summary>
        /// The three-argument base constructor does nothing, so this instance gets no serializer
        /// and registers no events.
        /// </summary>
        public Quests() : base(null, true, true)
        {
            Init();
        }

        /// <summary>
        /// The base constructor may call the RegisterEvents override before Init runs; it only
        /// touches Quest's static events, so activeQuests is not needed yet.
        /// </summary>
        public Quests(Serializer save, bool isPlainData)  : base(save, isPlainData)
        {
            Init();
        }

        private void Init()
        {
            activeQuests = new List<Quest>(activeQuestCount);
            latestCompletedChainQuest = -1;
            updateTimer = 0f;
        }

        #region Init / Serialization

        protected override void RegisterEvents()
        {
            Quest.onCompleted += OnQuestCompleted;
            Quest.onRewardCollected += OnQuestRewardCollected;
            Quest.onProgressed += OnQuestProgressed;
        }

        protected override void UnregisterEvents()
        {
            Quest.onCompleted -= OnQuestCompleted;
            Quest.onRewardCollected -= OnQuestRewardCollected;
            Quest.onProgressed -= OnQuestProgressed;
        }

        private void OnQuestCompleted(Quest quest)
        {
            // Keeps the maximum, so finishing chain quests out of order never lowers it: orders 4
            // then 2 leave 4.
            if (quest.stats.isChained)
            {
                latestCompletedChainQuest = Mathf.Max(latestCompletedChainQuest, quest.stats.chainOrder);
            }

            // Reached both from Quest.onCompleted and directly from GenerateNewQuest for chain
            // quests already complete at creation; each path increments once.
            parent.counters.Increment(CounterType.QuestsCompleted);

            // Writes and flushes right away, so a completion is persisted even if the app closes
            // next.
            SaveAndApply();
        }

        private void OnQuestRewardCollected(Quest quest, GachaPrize gachaPrize)
        {
            // The quest is already marked collected when this runs, so its slot is replaced here
            // rather than waiting for Update.
            GenerateNewQuestsIfNecessary();

            SaveAndApply();
        }

        private void OnQuestProgressed(Quest quest)
        {
        }

        /// <summary>
        /// Throttles saves by elapsed time: a full save-and-apply when enough time has passed, else
        /// a write without flush, else nothing. With isVeryImportant false, 12 s since the last
        /// save-and-apply and 6 s since the last save gives Save only; 31 s gives SaveAndApply.
        /// </summary>
        private void SaveIfReasonable(bool isVeryImportant = false)
        {
            var now = DateTime.UtcNow;

            // Math.Abs treats a clock moved backwards like elapsed time, so a large jump either
            // way allows a save.
            var timePassedSinceLastSaveAndApply = Math.Abs(now.Subtract(lastSaveAndApplyTime).TotalSeconds);
            var timePassedSinceLastSave = Math.Abs(now.Subtract(lastSaveTime).TotalSeconds);

            var saveAndApplyReasonableInterval = isVeryImportant ? saveAndApplyImportantInterval : saveAndApplyResonableMinInterval;

            if (timePassedSinceLastSaveAndApply >= saveAndApplyReasonableInterval)
            {
                SaveAndApply();
                lastSaveAndApplyTime = now;
                lastSaveTime = now;
            }
            else if (timePassedSinceLastSave >= saveResonableMinInterval)
            {
                Save();
                lastSaveTime = now;
            }
        }

        /// <summary>
        /// Static, so the throttle is shared by all Quests instances; starting far in the past
        /// makes the first call save and apply.
        /// </summary>
        private static System.DateTime lastSaveAndApplyTime = DateTime.FromFileTime(0);
        private static System.DateTime lastSaveTime = DateTime.FromFileTime(0);

        private static readonly double saveAndApplyResonableMinInterval = 30.0;
        private static readonly double saveAndApplyImportantInterval = 10.0;
        private static readonly double saveResonableMinInterval = 5.0;

        private void OnAllSaveDataLoaded(SaveData loadedSaveData)
        {
            CreateValidQuests();
        }

        /// <summary>
        /// Tops the list up to three slots and persists the result.
        /// </summary>
        private void CreateValidQuests()
        {
            // Load can leave us with null
            if (activeQuests == null)
                activeQuests = new List<Quest>(activeQuestCount);

            // Each pass appends even when GenerateNewQuest returns null, so the loop ends once
            // Count reaches three.
            while (activeQuests.Count < activeQuestCount)
            {
                StartQuest(GenerateNewQuest());
            }

            // Save generated quests
            SaveAndApply();
        }

        /// <summary>
        /// With no index the quest is appended; with an index it overwrites that slot, which must
        /// already exist. onNewQuest fires for a null quest too.
        /// </summary>
        private void StartQuest(Quest quest, int? index = null)
        {
            if (index == null)
            {
                activeQuests.Add(quest);
            }
            else
            {
                activeQuests[(int)index] = quest;
            }

            if (onNewQuest != null)
            {
                onNewQuest(quest);
            }
        }

        private Quest GenerateNewQuest()
        {
            // Route quests first
            var chainQuests = SheetDataIndex.Instance().questStatsTable.GetSortedChainQuests();

            // Filter out completed ones
            chainQuests = chainQuests.FindAll(delegate(QuestStats questStats)
                                              {
                                                  // Example: with latestCompletedChainQuest 2 and
                                                  // orders 1 to 5, only 3, 4 and 5 remain.
                                                  return questStats.chainOrder > latestCompletedChainQuest;
                                              });

            for (int i = 0; i < chainQuests.Count; i++)
            {
                var questStats = chainQuests[i];
                // Chain quests already in a slot are skipped so the same quest is not offered
                // twice.
                if (!IsQuestActive(questStats.id))
                {
                    var quest = CreateQuest(questStats.id);
                    if (quest.IsCompleted)
                    {
                        // In certain cases we have binary progress (upgrade hero):
                        // In this case, a single notifiedCompletion event could create sequential quests
                        // to be completed upon game start, creating a series of broken dummy quests,
                        // so for those quest chains that stack up we immediately force-notify quest completion here.
                        // This also avoid notifying of quests that, because of this behaviour, never existed.

                        OnQuestCompleted(quest);
                        // Init subscribed the discarded quest to game events, so it is cleaned up
                        // before moving on.
                        quest.Cleanup();
                        continue; // Look for the next quest on the chain
                    }

                    // Chain quests with chainOrder <= 2 are kept even when not valid for activation
                    if (!quest.IsValidForActivation && quest.stats.chainOrder > 2)
                    {
                        // Skip only Promosago quests

                        quest.Cleanup();
                        continue; // Look for the next quest on the chain
                    }

                    return quest;
                }
            }

            // Reached only when no chain quest is left to offer.
            var dynamicQuests = SheetDataIndex.Instance().questStatsTable.GetDynamicQuests();

            dynamicQuests = dynamicQuests.FindAll(delegate(QuestStats questStats)
                                              {
                                                  // Excludes any type already held by an active quest,
                                                  // chain or dynamic.
                                                  return !IsQuestOfTypeActive(questStats.type);
                                              });

            if (dynamicQuests.Count == 0)
            {
                // can not really do anything about not having any quests
                Debug.LogError("Could not find valid dynamic quest to create");
                // Callers store this null in the slot.
                return null;
            }

            // Random.Range with ints excludes the upper bound: 4 candidates give an index from 0
            // to 3.
            var index = UnityEngine.Random.Range(0, dynamicQuests.Count);
            return CreateQuest(dynamicQuests[index].id);
        }

        private Quest CreateQuest(QuestId questId)
        {
            var quest = new Quest();
            // parent is the SaveData the quest reads progress from; Init also subscribes the quest
            // to its game event.
            quest.Init(parent, questId);
            return quest;
        }

        // Called periodically and after a reward is collected
        private void GenerateNewQuestsIfNecessary()
        {
            for (int i = 0; i < activeQuests.Count; i++)
            {
                // Replaces in place so slot order is kept; a collected quest with no cooldown
                // qualifies on the next call.
                if (activeQuests[i] != null && activeQuests[i].IsCompletelyFinished)
                {
                    activeQuests[i].Cleanup();
                    StartQuest(GenerateNewQuest(), i);
                }
            }
        }

        public void RefreshQuests()
        {
            GenerateNewQuestsIfNecessary();
        }

        #endregion

        #region Quest details

        public bool IsQuestActive(QuestId questId)
        {
            for (int i = 0; i < activeQuests.Count; i++)
            {
                if (activeQuests[i] != null && activeQuests[i].questId == questId)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsQuestOfTypeActive(QuestType type)
        {
            for (int i = 0; i < activeQuests.Count; i++)
            {
                if (activeQuests[i] != null && activeQuests[i].stats.type == type)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Quest Timers / Cooldowns

        public bool HasCompletedQuests()
        {
            if (activeQuests != null)
            {
                for (int i = 0; i < activeQuests.Count; i++)
                {
                    if (activeQuests[i] != null && activeQuests[i].IsCollectable)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool HasAllQuestsInCooldown()
        {
            if (activeQuests == null)
                return false;

            // An empty list returns true, since no slot fails the check; a null slot returns
            // false.
            for (int i = 0; i < activeQuests.Count; i++)
            {
                if (activeQuests[i] == null || !activeQuests[i].IsInCooldown)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the longest remaining cooldown in seconds among the quests in cooldown,
        /// or -1 if no quest is in cooldown.
        /// </summary>
        public double SecondsToAllQuestsAvailable()
        {
            double allQuestsCooldownInSeconds = -1.0;

            if (activeQuests != null)
            {
                for (int i = 0; i < activeQuests.Count; i++)
                {
                    if (activeQuests[i] != null && activeQuests[i].IsInCooldown)
                    {
                        // Takes the maximum, so the result is the time until the last cooling
                        // quest is free.
                        allQuestsCooldownInSeconds = Math.Max(allQuestsCooldownInSeconds,
                                                              activeQuests[i].GetCooldownTimeSpan().TotalSeconds);
                    }
                }
            }
            return allQuestsCooldownInSeconds;
        }

        #endregion

        #region Save / Load / Reset

        public override void Save()
        {
            for (int i = 0; i < activeQuests.Count; i++)
            {
                // Null slots are skipped here. This copies questId into savedId before
                // writing.
                if (activeQuests[i] != null)
                    activeQuests[i].PrepareForSave();
            }

            // The list and this object go under separate keys, which Load reads back in the same
            // pairing.
            saveSerializer.SetList(saveID_activeQuests, activeQuests);
            saveSerializer.Set(saveID, this);
        }

        public override void Load()
        {
            IList<Quest> activeQuestsList = saveSerializer.GetList<Quest>(saveID_activeQuests);
            // A missing list becomes an empty one, which the fill loop below tops up.
            activeQuests = activeQuestsList != null ? new List<Quest>(activeQuestsList) : new List<Quest>(activeQuestCount);
            for (int i = 0; i < activeQuests.Count; i++)
            {
                var load = activeQuests[i];

                // A slot is kept only if it is non-null, not yet valid, and InitLoadedData
                // succeeds on it; every other slot, including null ones, is replaced with a newly
                // generated quest.
                if (load != null && !load.HasValidQuest)
                {
                    load.InitLoadedData(parent);
                    if (!load.HasValidQuest)
                    {
                        // quest could not be loaded properly, so replace it with a new, valid one
                        StartQuest(GenerateNewQuest(), i);
                    }
                }
                else 
                {
                    // quest was null! fill with new ones
                    StartQuest(GenerateNewQuest(), i);
                }
                    
            }

            while (activeQuests.Count < activeQuestCount)
            {
                StartQuest(GenerateNewQuest());
            }

            // Load latestCompletedChainQuest
            var quests = saveSerializer.Get<Quests>(saveID, null);
            // Read after the slots were filled, so quests generated above filtered chain quests
            // with the value this object held before this point.
            if (quests != null)
            {
                latestCompletedChainQuest = quests.latestCompletedChainQuest;
            }
        }

        public override void OnInitialLoadDone()
        {
            // Recover counters values from old saves
            if (parent.counters.Get(CounterType.QuestsCompleted) == 0 && latestCompletedChainQuest >= 0)
            {
                // Example: latestCompletedChainQuest 3 with chain orders 0 to 5 gives a count of
                // 4.
                var chainQuests = SheetDataIndex.Instance().questStatsTable.GetSortedChainQuests();
                var count = chainQuests.FindAll(delegate(QuestStats questStats)
                                                {
                                                    return questStats.chainOrder <= latestCompletedChainQuest;
                                                }).Count;
                if (count > 0)
                {
                    parent.counters.Set(CounterType.QuestsCompleted, count);
                }
            }
        }

        public override void Reset()
        {
            // Clears the stored data and the chain mark; activeQuests in memory is left as it is.
            latestCompletedChainQuest = -1;
            saveSerializer.DeleteList(saveID_activeQuests);
            saveSerializer.Delete<Quests>(saveID);
        }

        #endregion

        #region Update

        public void Update(float dt)
        {
            // At 60 fps, a dt of 0.016 drives the timer below zero, it resets to 1.0, and the next
            // check comes about 63 frames later.
            updateTimer -= dt;
            if (updateTimer < 0)
            {
                updateTimer = updateInterval;
                GenerateNewQuestsIfNecessary();
            }
        }

        public void ReloadOnGameResume(bool wasInBackground, double offlineTime)
        {
            // Cooldown caps are reapplied only after a background pause.
            if (wasInBackground)
            {
                // some timers for quests could take into account offline times
                if (activeQuests != null)
                {
                    for (int i = 0; i < activeQuests.Count; i++)
                    {
                        if (activeQuests[i] != null)
                        {
                            activeQuests[i].AdjustAfterOfflineTime();
                        }
                    }
                }
            }
        }

        public void SuspendOnGameClose(double sessionTime)
        {
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised by StartQuest for every quest placed in a slot, including null.
        /// </summary>
        public static Action<Quest> onNewQuest;

        #endregion
    }
}
