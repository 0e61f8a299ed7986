/*
 * Holds the saved data of the main game and exposes it through the GameMode getters. The
 * constructor builds fourteen save objects: twelve on the shared serializer, funds on the private
 * serializer and offline treasure on the device serializer. Each one is registered with AddSave
 * before InitListedSaves is called. The counters and items are also handed to EventGameMode, which
 * ties its event counters and event funds to them. Activating this mode from another mode moves
 * progress onto the main track.
 */
namespace Game
{
    /// <summary>
    /// This is a class for all saved data that is part of the main game progress.
    /// </summary>
    public class MainGameMode : GameMode
    {
        /// <summary>
        /// The constructor needs no other mode, so this instance can be built before the event mode
        /// that reads its counters and items.
        /// </summary>
        internal MainGameMode(SaveDataSerializers saveSerializers, bool isPlainData)
            : base(GameModeId.Main, saveSerializers, isPlainData)
        {
            Progress progressSave = new Progress(this.saveSerializers.sharedSave, this.isPlainData);
            this.progress = progressSave;
            this.AddSave(progressSave);

            Heroes heroesSave = new Heroes(this.saveSerializers.sharedSave, this.isPlainData);
            this.heroes = heroesSave;
            this.AddSave(heroesSave);

            SharedCounters countersSave = new SharedCounters(this.saveSerializers.sharedSave, this.isPlainData);
            this.counters = countersSave;
            this.AddSave(countersSave);

            Artifacts artifactsSave = new Artifacts(this.saveSerializers.sharedSave, this.isPlainData);
            this.artifacts = artifactsSave;
            this.AddSave(artifactsSave);

            // Items are built before funds, which take this.items; if funds were created above
            // this line they would receive null.
            Items itemsSave = new Items(this.saveSerializers.sharedSave, this.isPlainData);
            this.items = itemsSave;
            this.AddSave(itemsSave);

            ArkPowers arkPowersSave = new ArkPowers(this.saveSerializers.sharedSave, this.isPlainData);
            this.arkPowers = arkPowersSave;
            this.AddSave(arkPowersSave);

            AbilityAccumulator abilityAccumulatorSave = new AbilityAccumulator(this.saveSerializers.sharedSave, this.isPlainData);
            this.abilityAccumulator = abilityAccumulatorSave;
            this.AddSave(abilityAccumulatorSave);

            Attacks attacksSave = new Attacks(this.saveSerializers.sharedSave, this.isPlainData);
            this.attacks = attacksSave;
            this.AddSave(attacksSave);

            NamedCounters namedCountersSave = new NamedCounters(this.saveSerializers.sharedSave, this.isPlainData);
            this.namedCounters = namedCountersSave;
            this.AddSave(namedCountersSave);

            PermaBoosts permaBoostsSave = new PermaBoosts(this.saveSerializers.sharedSave, this.isPlainData);
            this.permaBoosts = permaBoostsSave;
            this.AddSave(permaBoostsSave);

            JourneyBoosts journeyBoostsSave = new JourneyBoosts(this.saveSerializers.sharedSave, this.isPlainData);
            this.journeyBoosts = journeyBoostsSave;
            this.AddSave(journeyBoostsSave);

            Portal portalSave = new Portal(this.saveSerializers.sharedSave, this.isPlainData);
            this.portal = portalSave;
            this.AddSave(portalSave);

            // Funds are the only save that uses the private serializer.
            Funds fundsSave = new Funds(this.saveSerializers.privateSave, this.items, this.isPlainData);
            this.funds = fundsSave;
            this.AddSave(fundsSave);

            // Offline treasure is written through the device serializer, not the shared one.
            OfflineTreasure offlineTreasureSave = new OfflineTreasure(this.saveSerializers.deviceSave, this.isPlainData);
            this.offlineTreasure = offlineTreasureSave;
            this.AddSave(offlineTreasureSave);

            // Called once, after all fourteen saves have been added.
            InitListedSaves();
        }

        /// <summary>
        /// Progress and artifacts have protected setters, so a subclass can replace them; every
        /// other save can be set only inside this class.
        /// </summary>
        public Progress progress
        {
            get;
            protected set;
        }

        public Heroes heroes
        {
            get;
            private set;
        }

        /// <summary>
        /// EventGameMode's constructor reads this object and passes it into its
        /// EventSharedCounters.
        /// </summary>
        public SharedCounters counters
        {
            get;
            private set;
        }

        public Artifacts artifacts
        {
            get;
            protected set;
        }

        /// <summary>
        /// This object is passed to Funds here and to EventFunds in the event mode.
        /// </summary>
        public Items items
        {
            get;
            private set;
        }

        public ArkPowers arkPowers
        {
            get;
            private set;
        }

        public AbilityAccumulator abilityAccumulator
        {
            get;
            private set;
        }

        public Attacks attacks
        {
            get;
            private set;
        }

        public NamedCounters namedCounters
        {
            get;
            private set;
        }

        public PermaBoosts permaBoosts
        {
            get;
            private set;
        }

        public JourneyBoosts journeyBoosts
        {
            get;
            private set;
        }

        public Portal portal
        {
            get;
            private set;
        }

        public Funds funds
        {
            get;
            private set;
        }

        public OfflineTreasure offlineTreasure
        {
            get;
            private set;
        }

        protected override void InitCurrentContext()
        {
            // The context is created only once, on the Main track with a null name. Later calls
            // keep the existing context, unlike the event mode, which replaces its context on
            // every call.
            if (this.context == null)
            {
                this.context = new GameModeContext(ProgressionTrack.Main, null);
            }
        }

        protected override void OnActivated(GameMode previousMode)
        {
            // On the first activation there is no previous mode, so the jump is skipped; switching
            // in from another mode calls JumpToMainProgress.
            if (previousMode != null)
            {
                this.progress.JumpToMainProgress();
            }
        }

        protected override void OnDeactivated()
        {
        }

        /// <summary>
        /// Every getter in this class returns a save that the constructor assigned, so none returns
        /// null, unlike the four getters that return null in event mode.
        /// </summary>
        public override Progress GetProgress()
        {
            return this.progress;
        }

        public override Heroes GetHeroes()
        {
            return this.heroes;
        }

        public override SharedCounters GetCounters()
        {
            return this.counters;
        }

        public override Artifacts GetArtifacts()
        {
            return this.artifacts;
        }

        public override Items GetItems()
        {
            return this.items;
        }

        public override Attacks GetAttacks()
        {
            return this.attacks;
        }

        public override ArkPowers GetArkPowers()
        {
            return this.arkPowers;
        }

        public override AbilityAccumulator GetAbilityAccumulator()
        {
            return this.abilityAccumulator;
        }

        public override Funds GetFunds()
        {
            return this.funds;
        }

        public override OfflineTreasure GetOfflineTreasure()
        {
            return this.offlineTreasure;
        }

        public override NamedCounters GetNamedCounters()
        {
            return this.namedCounters;
        }

        public override PermaBoosts GetPermaBoosts()
        {
            return this.permaBoosts;
        }

        public override JourneyBoosts GetJourneyBoosts()
        {
            return this.journeyBoosts;
        }

        public override Portal GetPortal()
        {
            return this.portal;
        }
    }
}
