/*
 * Keeps at most one BFF event, a challenge tied to one friend, alive across sessions, and tries to
 * start a new one at each stage-part start once a 24-hour cooldown and several progress conditions
 * allow it. Init subscribes to static stage and event notifications. Failure or reward collection
 * ends the event and stamps the time the cooldown counts from. Load deserializes a second
 * BFFEvents, copies its state and detaches that copy's handlers. Save writes a blank placeholder
 * when no event exists.
 */
using Serializer;

namespace Game {
    using System;
    using UnityEngine;

    [PersistClass]
    public class BFFEvents : SaveBase {
        public readonly string saveID = "BFFEvents";

        [PersistField]
        protected DateTime lastBFFEventEndTime;

        [PersistField]
        protected BFFEvent savedBFFEvent;
        /// <summary>
        /// Not persisted, so each new instance starts false; the shown code only sets it to true,
        /// in OnStageEnd.
        /// </summary>
        private bool hasPassedStageInSession;

        public BFFEvents() : base(null, true, true) {
            Init();
        }

        public BFFEvents(Serializer save, bool isPlainData) : base(save, isPlainData) {
            Init();
        }

        public BFFEvent bffEvent {
            get { return savedBFFEvent; }
            set { savedBFFEvent = value; }
        }

        ~BFFEvents() {
            BFFEvent.onBFFEventFailed -= OnBFFEventFailed;
            BFFEvent.onBFFEventRewardCollected -= OnBFFEventRewardCollected;

            StagePart.onStart -= OnStagePartStart;
            StagePart.onEnd -= OnStageEnd;
        }

        private void Init() {
            this.lastBFFEventEndTime = DateTime.MinValue;
            this.bffEvent = null;

            // Removing before adding leaves exactly one registration per handler when Init runs
            // again through Load or Reset; removing a handler that is not attached does nothing.
            BFFEvent.onBFFEventFailed -= OnBFFEventFailed;
            BFFEvent.onBFFEventRewardCollected -= OnBFFEventRewardCollected;
            StagePart.onStart -= OnStagePartStart;
            StagePart.onEnd -= OnStageEnd;

            BFFEvent.onBFFEventFailed += OnBFFEventFailed;
            BFFEvent.onBFFEventRewardCollected += OnBFFEventRewardCollected;

            StagePart.onStart += OnStagePartStart;
            StagePart.onEnd += OnStageEnd;
        }

        private void Init(BFFEvents loaded) {
            Init();

            if (loaded != null) {
                lastBFFEventEndTime = loaded.lastBFFEventEndTime;

                // The deserialized instance ran its own constructor and subscribed its handlers;
                // without this it would also react to stage and event notifications.
                BFFEvent.onBFFEventFailed -= loaded.OnBFFEventFailed;
                BFFEvent.onBFFEventRewardCollected -= loaded.OnBFFEventRewardCollected;
                StagePart.onStart -= loaded.OnStagePartStart;
                StagePart.onEnd -= loaded.OnStageEnd;

                // Save writes a blank BFFEvent in place of null, so isValid decides whether a real
                // event came back; otherwise no event is active.
                if (loaded.savedBFFEvent != null && loaded.savedBFFEvent.isValid) {
                    bffEvent = loaded.savedBFFEvent;
                    bffEvent.Load(isPlainData);
                } else {
                    bffEvent = null;
                }
            }
        }

        public void StartNewBFFEventIfPossible() {
            bool hasActiveBFFEvent = HasActiveBFFEvent();
            // Example: an event cleaned up at 10:00 UTC blocks starts until 10:00 UTC the next
            // day; a check at 9:59 sees 23.98 hours.
            bool cooldownPassed = DateTime.UtcNow.Subtract(lastBFFEventEndTime).TotalHours >= 24d;
            bool isInBlitz = StageLoader.Instance().IsInBlitzMode;
            bool isInNormalStage = StageLoader.Instance().CurrentStagePartType == StagePart.PartType.Normal;
            bool hasFriends = LocalPlayer.friends.HasFriends;
            bool aboveStageMinimum = StageDefinition.Current.StageNumber > 51;
            bool didPassStage = hasPassedStageInSession;

            if (!hasActiveBFFEvent && cooldownPassed && !isInBlitz && isInNormalStage && hasFriends && aboveStageMinimum && didPassStage) {
                string friendCrypt = ChooseFriendForBFFEvent();

                // With no friend 5 to 10 stages ahead there is no event, and the cooldown end time
                // stays unchanged.
                if (string.IsNullOrEmpty(friendCrypt)) {
                    return;
                }

                bffEvent = new BFFEvent (friendCrypt);
                bffEvent.Start();
            }
        }

        private string ChooseFriendForBFFEvent() {
            var friends = LocalPlayer.friends.friendsList;
            var candidates = new System.Collections.Generic.List<Friend>();
            int mainStageNumber = StageDefinition.Current.StageNumber;

            for (int i = 0; i < friends.Count; i++) {
                Friend friend = friends[i];

                // Example: on stage 60, a friend whose main progress peaks at 67 gives 7 and
                // qualifies; one at 71 gives 11 and is skipped.
                int stageDiff = friend.GetMaxStageMainProgress() - mainStageNumber;

                // Only choose friend that is few stages ahead
                if (5 <= stageDiff && stageDiff <= 10) {
                    candidates.Add(friend);
                }
            }

            if (candidates.Count == 0) {
                return null;
            }

            // Random.Range with int arguments excludes the upper bound, so any index from 0 to
            // Count - 1 can be picked.
            return candidates[UnityEngine.Random.Range(0, candidates.Count)].cryptedSeriouslyId;
        }

        public bool HasActiveBFFEvent() {
            return bffEvent != null;
        }

        public bool HasCompletedBFFEvent() {
            return (bffEvent != null) && bffEvent.IsCompleted();
        }

        public void SignalOkToCleanUpAfterFailure() {
            CleanUpBFFEvent();
        }

        private void OnStagePartStart(StagePart stagePart) {
            StartNewBFFEventIfPossible();
        }

        private void OnStageEnd(StagePart stagePart, StagePart.EndResult endResult) {
            if (stagePart.IsLastStagePart && endResult == StagePart.EndResult.Passed) {
                hasPassedStageInSession = true;
            }
        }

        private void OnBFFEventFailed(BFFEvent bffEvent) {
            CleanUpBFFEvent();
        }

        private void OnBFFEventRewardCollected(BFFEvent bffEvent, GachaPrize[] gachaPrizes) {
            CleanUpBFFEvent();
        }

        private void CleanUpBFFEvent() {
            // The early return keeps a second signal, such as a failure followed by
            // SignalOkToCleanUpAfterFailure, from restarting the cooldown.
            if (bffEvent == null) {
                return;
            }

            Debug.Log("Cleaning up BFF Event");

            bffEvent.Unload();
            bffEvent = null;

            // Starts the 24-hour cooldown checked in StartNewBFFEventIfPossible.
            lastBFFEventEndTime = DateTime.UtcNow;
        }

        public override void Save() {
            bool isNullEvent = false;

            // The placeholder exists only while serializing and is set back to null afterwards, so
            // HasActiveBFFEvent is unaffected by saving.
            if (savedBFFEvent == null) {
                savedBFFEvent = new BFFEvent();
                isNullEvent = true;
            }

            saveSerializer.Set<BFFEvents>(saveID, this);

            if (isNullEvent) {
                savedBFFEvent = null;
            }
        }

        public override void Load() {
            // With no stored entry, the null default leaves Init(loaded) with just the reset
            // state.
            var loaded = saveSerializer.Get<BFFEvents>(saveID, null);
            Init(loaded);
        }

        public override void Reset() {
            saveSerializer.Delete<BFFEvents>(saveID);
            // Clears the event and end time after the stored entry is deleted;
            // hasPassedStageInSession keeps its value.
            Init();
        }

        public void CheatSkipCooldown() {
        }
    }
}
