/*
 * Holds the saved data of an event run and exposes it through the GameMode getters. The
 * constructor builds ten save objects: nine on the event serializer and offline treasure on the
 * device serializer. It registers each one with AddSave and then calls InitListedSaves. Two saves
 * are tied to the main mode: the shared counters take its counters object and the funds take its
 * items. The context is named by an event type through SetContextFromCurrentEvent, and activating
 * this mode from another mode moves progress onto the event track.
 */
namespace Game
{
    /// <summary>
    /// This is a class for all saved data that is part of any event progress.
    /// </summary>
    public class EventGameMode : GameMode
    {
        /// <summary>
        /// mainGameMode must already be fully constructed, because its counters and items are read
        /// here; MainGameMode's constructor assigns both before it returns.
        /// </summary>
        internal EventGameMode(SaveDataSerializers saveSerializers, MainGameMode mainGameMode, bool isPlainData)
            : base(GameModeId.Event, saveSerializers, isPlainData)
        {
            Serializer eventSaveSerializer = this.saveSerializers.eventSave;

            EventProgress progressSave = new EventProgress(eventSaveSerializer, this.isPlainData);
            this.eventProgress = progressSave;
            this.AddSave(progressSave);

            EventHeroes heroesSave = new EventHeroes(eventSaveSerializer, this.isPlainData);
            this.eventHeroes = heroesSave;
            this.AddSave(heroesSave);

            // Receives the main mode's counters object, so this save is linked to the counters the
            // main mode holds.
            EventSharedCounters eventCountersSave = new EventSharedCounters(eventSaveSerializer, mainGameMode.counters, this.isPlainData);
            this.eventSharedCounters = eventCountersSave;
            this.AddSave(eventCountersSave);

            EventArtifacts artifactsSave = new EventArtifacts(eventSaveSerializer, this.isPlainData);
            this.eventArtifacts = artifactsSave;
            this.AddSave(artifactsSave);

            EventArkPowers eventArkPowersSave = new EventArkPowers(eventSaveSerializer, this.isPlainData);
            this.eventArkPowers = eventArkPowersSave;
            this.AddSave(eventArkPowersSave);

            EventAbilityAccumulator eventAbilityAccumulatorSave = new EventAbilityAccumulator(eventSaveSerializer, this.isPlainData);
            this.eventAbilityAccumulator = eventAbilityAccumulatorSave;
            this.AddSave(eventAbilityAccumulatorSave);

            EventAttacks eventAttacksSave = new EventAttacks(eventSaveSerializer, this.isPlainData);
            this.eventAttacks = eventAttacksSave;
            this.AddSave(eventAttacksSave);

            EventPortal eventPortalSave = new EventPortal(eventSaveSerializer, this.isPlainData);
            this.eventPortal = eventPortalSave;
            this.AddSave(eventPortalSave);

            // Event funds are given the main mode's items because this mode has no items of its
            // own, and its GetItems returns null.
            EventFunds eventFundsSave = new EventFunds(eventSaveSerializer, mainGameMode.items, this.isPlainData);
            this.eventFunds = eventFundsSave;
            this.AddSave(eventFundsSave);

            // Offline treasure is the only event save that uses the device serializer rather than
            // the event serializer.
            EventOfflineTreasure offlineTreasureSave = new EventOfflineTreasure(this.saveSerializers.deviceSave, this.isPlainData);
            this.eventOfflineTreasure = offlineTreasureSave;
            this.AddSave(offlineTreasureSave);

            // Called once, after all ten saves have been added.
            InitListedSaves();
        }

        /// <summary>
        /// This setter is protected, as is the one on eventArtifacts, so a subclass can replace
        /// these two saves; every other save can be set only inside this class.
        /// </summary>
        public EventProgress eventProgress
        {
            get;
            protected set;
        }

        public EventHeroes eventHeroes
        {
            get;
            private set;
        }

        public EventSharedCounters eventSharedCounters
        {
            get;
            private set;
        }

        public EventArtifacts eventArtifacts
        {
            get;
            protected set;
        }

        public EventArkPowers eventArkPowers
        {
            get;
            private set;
        }

        public EventAbilityAccumulator eventAbilityAccumulator
        {
            get;
            private set;
        }

        public EventAttacks eventAttacks
        {
            get;
            private set;
        }

        public EventPortal eventPortal
        {
            get;
            private set;
        }

        public EventFunds eventFunds
        {
            get;
            private set;
        }

        public EventOfflineTreasure eventOfflineTreasure
        {
            get;
            private set;
        }

        /// <summary>
        /// Set the context based on the given event to see the data of the given event in the event mode.
        /// </summary>
        public void SetContextFromCurrentEvent(Events.Event evt)
        {
            // A null or invalid event leaves the current context as it is. The context is named by
            // the event's type name, so two events of the same type share one context name.
            if (evt != null && evt.IsValid())
            {
                this.SetContext(evt.EventTypeName);
            }
        }

        public void ResetForNewStart()
        {
            // Reset spice each new event start
            this.eventFunds.spice.ResetCurrentAmount();

            this.ResetAllChildSaves();
        }

        protected override void InitCurrentContext()
        {
            string contextName = this.contextName;
            // Unlike the main mode, this builds a new context on every call. It uses the Event
            // track and the current contextName, and it replaces any context that already exists.
            this.context = new GameModeContext(Game.ProgressionTrack.Event, contextName);
        }

        protected override void OnActivated(GameMode previousMode)
        {
            // On the first activation there is no previous mode, so no jump happens; switching in
            // from another mode calls JumpToEventProgress.
            if (previousMode != null)
            {
                this.eventProgress.JumpToEventProgress();
            }
        }

        protected override void OnDeactivated()
        {
        }

        public override Progress GetProgress()
        {
            return this.eventProgress;
        }

        public override Heroes GetHeroes()
        {
            return this.eventHeroes;
        }

        public override SharedCounters GetCounters()
        {
            return this.eventSharedCounters;
        }

        public override Artifacts GetArtifacts()
        {
            return this.eventArtifacts;
        }

        public override Items GetItems()
        {
            // Event mode has no items, named counters, perma boosts or journey boosts, so these
            // four getters return null. Callers that reach this mode through GameMode must handle
            // null.
            return null;
        }

        public override Attacks GetAttacks()
        {
            return this.eventAttacks;
        }

        public override ArkPowers GetArkPowers()
        {
            return this.eventArkPowers;
        }

        public override AbilityAccumulator GetAbilityAccumulator()
        {
            return this.eventAbilityAccumulator;
        }

        public override Funds GetFunds()
        {
            return this.eventFunds;
        }

        public override OfflineTreasure GetOfflineTreasure()
        {
            return this.eventOfflineTreasure;
        }

        public override NamedCounters GetNamedCounters()
        {
            return null;
        }

        public override PermaBoosts GetPermaBoosts()
        {
            return null;
        }

        public override JourneyBoosts GetJourneyBoosts()
        {
            return null;
        }

        public override Portal GetPortal()
        {
            return this.eventPortal;
        }
    }
}
