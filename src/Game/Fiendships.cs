/*
 * Tracks which team hero is tagged for a fiendship switch, runs the tag and power countdowns, and
 * applies a power when a tagged hero is switched. Update lowers both timers while the battle isn't
 * paused. Once tagTimer reaches zero, UpdateTagHeroes builds a TagHeroes pair from the tag hero,
 * any rigged hero and the HeroId switch order, rolls their powers and has registered handlers
 * recreate rewards. DoPrimary/DoSecondaryFiendTagSwitch read that pair through GetTagHeroes, and a
 * successful switch gives the reward, starts powerTimer, advances the tag hero and raises
 * onFiendTagSwitch. Save and Load persist the public fields, and Load subtracts offline time from
 * tagTimer.
 */
using System;
using System.Collections.Generic;
using Serializer;
using UnityEngine;

namespace Game
{
    // Fiendships
    // Use Hero.cs to get and check Fiendship heroes; The Fiendships system only manages who is the Fiendship Hero and when fiendship power/effects actually apply or not
    [PersistClass]
    public class Fiendships : SaveBase, IReloadable, IUpdateable
    {
        /// <summary>
        /// Key under which Save, Load and Reset store, read and delete this object in the
        /// serializer.
        /// </summary>
        private static readonly string saveID = "Fiendships";

        /// <summary>
        /// Base hero for the switch order; the next tag pair is built from it, and an empty string
        /// means no hero is tagged.
        /// </summary>
        public string tagHeroId;
        /// <summary>
        /// Seconds left until the next tag roll; at zero or below it triggers a timed update, and
        /// it keeps going negative until a switch or reset restarts it.
        /// </summary>
        public float tagTimer;
        /// <summary>
        /// When non-empty, this hero is forced in as primary on the next timed update; SwitchHero,
        /// SetTagHero and Shuffle clear it.
        /// </summary>
        public string riggedTagHeroId;
        public string lastSwitchedHeroId;

        /// <summary>
        /// Load rebuilds this from lastSwitchedPowerIdString, which Save refreshes from this
        /// property before serializing.
        /// </summary>
        public FiendshipPowerId lastSwitchedPowerId { get; private set; }
        /// <summary>
        /// Seconds left for the power applied by the last switch; the power counts as active only
        /// while this is above zero.
        /// </summary>
        public float powerTimer;
        public string lastSwitchedPowerIdString = string.Empty;

        /// <summary>
        /// Whether the last applied power was doubled; SwitchHero copies it from isNextDoubled.
        /// </summary>
        public bool isDoubled;

        /// <summary>
        /// Cached pair from the last UpdateTagHeroes; null after Init until the first update runs.
        /// </summary>
        TagHeroes tagHeroes = null;
        /// <summary>
        /// Set once the cached pair is built; cleared whenever the tag changes so the next query
        /// rebuilds it.
        /// </summary>
        bool hasUpdatedTagHeroes;
        /// <summary>
        /// Marks that the pair for the current expired tag period has been built, so frames where
        /// tagTimer stays at or below zero don't reroll it.
        /// </summary>
        bool hasUpdatedTimedTag;
        /// <summary>
        /// Set by DoubleEffect and consumed by the next SwitchHero; it also decides whether
        /// recreated rewards are doubled.
        /// </summary>
        bool isNextDoubled;
        /// <summary>
        /// Records whether the pending doubling came from an ad; it is only reported through
        /// FiendSwitchEventArgs.
        /// </summary>
        bool wasDoubledWithAd;

        /// <summary>
        /// Payload raised through onFiendTagSwitch after a successful switch.
        /// </summary>
        public class FiendSwitchEventArgs
        {
            public Hero hero;
            public bool isPrimary;
            public FiendshipPowerId powerId;
            public bool wasDoubled;
            public bool wasAdWatched;
        }

        /// <summary>
        /// Result of one tag roll: up to two switchable heroes with their powers. A default
        /// instance has empty ids and no switches, so nothing can be switched.
        /// </summary>
        public class TagHeroes
        {
            public string primaryHeroId;
            public string secondaryHeroId;
            public FiendshipPowerId primaryPowerId;
            public FiendshipPowerId secondaryPowerId;

            public bool hasPrimarySwitch;
            public bool hasSecondarySwitch;
            public bool hasRiggedHero;

            public TagHeroes()
            {
                primaryHeroId = string.Empty;
                secondaryHeroId = string.Empty;

                hasPrimarySwitch = false;
                hasSecondarySwitch = false;
                hasRiggedHero = false;
            }

            /// <summary>
            /// When a secondary switch exists, a 50/50 roll picks which of the two powers gets true
            /// passed to RandomizePowerFromClass. With only a primary switch, both calls get false.
            /// </summary>
            public void RandomizePowers()
            {
                var fiendshipPowerStatsTable = SheetDataIndex.Instance().fiendshipPowerStatsTable;
                var hasTwoSwitches = hasSecondarySwitch;
                var prioritizePrimary = UnityEngine.Random.value < .5f;

                primaryPowerId = fiendshipPowerStatsTable.RandomizePowerFromClass(hasTwoSwitches && prioritizePrimary);
                secondaryPowerId = fiendshipPowerStatsTable.RandomizePowerFromClass(hasTwoSwitches && !prioritizePrimary);
            }
        }

        // Initializes fields so that save serializer can save when there's no save data
        public Fiendships() : base(null, true, true)
        {
            Init();
        }
        /// <summary>
        /// Both constructors run Init, so fields and the handler dictionary hold defaults before
        /// any Load.
        /// </summary>
        public Fiendships(Serializer saveSerializer, bool isPlainData) : base(saveSerializer, isPlainData)
        {
            Init();
        }

        /// <summary>
        /// Resets every field to defaults. tagTimer starts at the full interval, so a fresh state
        /// doesn't roll a tag at once. The handler dictionary is replaced with an empty one, so
        /// handlers have to be registered again afterwards.
        /// </summary>
        void Init()
        {
            tagHeroId = string.Empty;
            tagTimer = GetSwitchInterval();
            riggedTagHeroId = string.Empty;
            lastSwitchedHeroId = string.Empty;

            powerTimer = 0;
            lastSwitchedPowerIdString = string.Empty;
            isDoubled = false;

            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;
            tagHeroes = null;
            isNextDoubled = false;
            wasDoubledWithAd = false;

            InitPowerHandlers();
        }

        /// <summary>
        /// Copies the persisted fields from a loaded instance, or falls back to defaults when it is
        /// null. Transient flags and the cached pair are cleared, so the first query after loading
        /// rebuilds the pair.
        /// </summary>
        void Init(Fiendships f)
        {
            if (f == null)
            {
                Init();
                return;
            }

            tagHeroId = f.tagHeroId;
            tagTimer = f.tagTimer;
            riggedTagHeroId = f.riggedTagHeroId;
            lastSwitchedHeroId = f.lastSwitchedHeroId;

            powerTimer = f.powerTimer;
            lastSwitchedPowerIdString = f.lastSwitchedPowerIdString;
            lastSwitchedPowerId = f.lastSwitchedPowerId;
            isDoubled = f.isDoubled;

            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;
            tagHeroes = null;
            isNextDoubled = false;
            wasDoubledWithAd = false;

            InitPowerHandlers();
        }

        Dictionary<FiendshipPowerId, IFiendshipPowerHandler> powerHandlers;
        void InitPowerHandlers()
        {
            powerHandlers = new Dictionary<FiendshipPowerId, IFiendshipPowerHandler>();
        }

        /// <summary>
        /// Ignores null handlers and creates the dictionary if needed. For a duplicate power id the
        /// first handler is kept and a warning is logged.
        /// </summary>
        void RegisterPowerHandler(IFiendshipPowerHandler handler)
        {
            if (handler != null)
            {
                if (powerHandlers == null)
                {
                    powerHandlers = new Dictionary<FiendshipPowerId, IFiendshipPowerHandler>();
                }

                var powerId = handler.GetPowerId();
                if (!powerHandlers.ContainsKey(powerId))
                {
                    powerHandlers.Add(powerId, handler);
                }
                else
                {
                    Debug.LogWarning("Cannot add duplicate IFiendshipPowerHandler for power id '" + powerId + "'!");
                }
            }
        }

        /// <summary>
        /// Order matters. isDoubled is captured from isNextDoubled before the flag is cleared, and
        /// the reward is given before the flags reset. Because tagTimer was just refilled, the
        /// closing UpdateTagHeroes takes its non-timed branch and caches an empty pair, so no
        /// switch is offered until the next timer expiry. A negative power duration becomes a zero
        /// timer.
        /// </summary>
        void SwitchHero(string switchedHeroId, string nextTagHeroId, FiendshipPowerId powerId)
        {
            tagHeroId = nextTagHeroId;
            tagTimer = GetSwitchInterval();
            riggedTagHeroId = string.Empty;
            lastSwitchedHeroId = switchedHeroId;

            var fiendshipPowerStatsTable = SheetDataIndex.Instance().fiendshipPowerStatsTable;
            var powerStats = fiendshipPowerStatsTable.GetStats(powerId);
            powerTimer = Mathf.Max(0, powerStats.duration);
            lastSwitchedPowerId = powerId;
            lastSwitchedPowerIdString = lastSwitchedPowerId.ToString();
            isDoubled = isNextDoubled;

            GiveFiendshipReward(powerId);

            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;
            isNextDoubled = false;

            UpdateTagHeroes();
        }

        /// <summary>
        /// Reads isNextDoubled at call time, so rewards recreated after DoubleEffect are built
        /// doubled. Powers with no registered handler are skipped.
        /// </summary>
        void CreateFiendshipReward(FiendshipPowerId powerId)
        {
            if (powerHandlers.ContainsKey(powerId))
            {
                var handler = powerHandlers[powerId];
                handler.CreateReward(parent, isNextDoubled);
            }
        }

        void RecreateFiendshipRewards()
        {
            if (tagHeroes != null)
            {
                CreateFiendshipReward(tagHeroes.primaryPowerId);
                CreateFiendshipReward(tagHeroes.secondaryPowerId);
            }
        }

        /// <summary>
        /// Gives the reward only through a registered handler; a power without one changes nothing
        /// beyond the timers set in SwitchHero.
        /// </summary>
        void GiveFiendshipReward(FiendshipPowerId powerId)
        {
            if (powerHandlers.ContainsKey(powerId))
            {
                var handler = powerHandlers[powerId];
                handler.GiveReward(parent);
            }
        }

        public string GetFiendshipLocalizedDescription()
        {
            return GetFiendshipLocalizedDescription(lastSwitchedPowerId, isDoubled);
        }

        /// <summary>
        /// A registered handler's custom text takes precedence; otherwise the stats table's default
        /// description is used.
        /// </summary>
        public string GetFiendshipLocalizedDescription(FiendshipPowerId powerId, bool isDoubled)
        {
            if (powerHandlers.ContainsKey(powerId))
            {
                // Level is unused by a custom description
                var handlerName = powerHandlers[powerId].GetLocalizedDescription(isDoubled, 0);
                return handlerName;
            }

            var powerStatsTable = SheetDataIndex.Instance().fiendshipPowerStatsTable;
            var powerStats = powerStatsTable.GetStats(powerId);
            return powerStats.GetDefaultLocalizedDescription(isDoubled);
        }

        /// <summary>
        /// Replaces the base hero, clears rigging and restarts the interval; the cleared flags make
        /// the next query rebuild the pair.
        /// </summary>
        void SetTagHero(string heroId)
        {
            tagHeroId = heroId;
            riggedTagHeroId = string.Empty;
            tagTimer = GetSwitchInterval();

            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;
        }

        void SetNextTagHero()
        {
            var nextHeroId = GetNextHeroInSwitchOrder(tagHeroId);
            SetTagHero(nextHeroId);
        }

        /// <summary>
        /// Read from the balancing table on each call, so every timer restart uses the current
        /// value.
        /// </summary>
        static float GetSwitchInterval()
        {
            return (float)SheetDataIndex.Instance().balancingConstantStatsTable.heroSwitchInterval;
        }

        // The next hero after the given one in HeroId order that is in the active team and not in a slot, wrapping around
        string GetNextHeroInSwitchOrder(string heroId)
        {
            var heroIds = Enum.GetNames(typeof(HeroId));

            var heroStartLookupIndex = 0;
            // An empty or unknown id starts the scan at index 0. A known id starts at the
            // following index, so that hero is checked last. Example with ids [A,B,C] and heroId
            // B: the scan checks C, then A, then B.
            if (heroId != string.Empty)
            {
                for (int i = 0; i < heroIds.Length; i++)
                {
                    if (heroId == heroIds[i])
                    {
                        heroStartLookupIndex = (i + 1) % heroIds.Length;
                        break;
                    }
                }
            }

            var localPlayerHeroes = parent.heroes;
            for (int i = heroStartLookupIndex; i < heroIds.Length; i++)
            {
                var checkHero = localPlayerHeroes.GetHeroById(heroIds[i]);
                if (checkHero != null && checkHero.IsInActiveTeam && !localPlayerHeroes.IsHeroInSlot(checkHero))
                {
                    return heroIds[i];
                }
            }

            // Loop around to look at earlier heroes too
            for (int i = 0; i < heroStartLookupIndex; i++)
            {
                var checkHero = localPlayerHeroes.GetHeroById(heroIds[i]);
                if (checkHero != null && checkHero.IsInActiveTeam && !localPlayerHeroes.IsHeroInSlot(checkHero))
                {
                    return heroIds[i];
                }
            }

            // Returned when no hero is in the active team outside a slot; callers treat it as
            // having no tag hero.
            return string.Empty;
        }

        /// <summary>
        /// Picks uniformly among active-team heroes that are not in a slot. If there are none, it
        /// falls back to the switch-order search starting from a random HeroId.
        /// </summary>
        string GetRandomSwitchHero()
        {
            var localPlayerHeroes = parent.heroes;

            // First, compile a list of active team heroes that are not added to a battle slot

            var heroList = localPlayerHeroes.GetHeroList();
            var switchableHeroIds = new List<string>();
            for (int i = 0; i < heroList.Count; i++)
            {
                var checkHero = heroList[i];

                if (checkHero != null && checkHero.IsInActiveTeam && !localPlayerHeroes.IsHeroInSlot(checkHero))
                {
                    switchableHeroIds.Add(checkHero.Type.id);
                }
            }

            if (switchableHeroIds.Count > 0)
            {
                return switchableHeroIds[UnityEngine.Random.Range(0, switchableHeroIds.Count)];
            }

            // If no available switchable hero that is in team and not in battle slot, then pick any hero and call switch method for it
            var heroIds = Enum.GetNames(typeof(HeroId));
            var randomHeroId = heroIds[UnityEngine.Random.Range(0, heroIds.Length)];
            return GetNextHeroInSwitchOrder(randomHeroId);
        }

        /// <summary>
        /// Returns false only when the hero is missing or not in the active team. Otherwise it
        /// returns true, even when fiendships are inactive and the whole tag state is reset
        /// instead. The event reads isDoubled after SwitchHero, so it reports the doubling this
        /// switch consumed.
        /// </summary>
        bool DoFiendTagSwitch(string heroId, string nextTagHeroId, FiendshipPowerId powerId, bool isPrimary)
        {
            var hero = parent.heroes.GetHeroById(heroId);
            if (hero == null || !hero.IsInActiveTeam)
            {
                return false;
            }

            if (AreFiendshipsActive())
            {
                SwitchHero(heroId, nextTagHeroId, powerId);
                SaveAndApply();

                if (onFiendTagSwitch != null)
                {
                    onFiendTagSwitch(new FiendSwitchEventArgs() { hero = hero, isPrimary = isPrimary, powerId = powerId, wasDoubled = isDoubled, wasAdWatched = wasDoubledWithAd });
                }
            }
            else
            {
                ResetFiendTag();
            }

            return true;
        }

        /// <summary>
        /// Returns as soon as a second active-team hero repeats a color already seen. Example:
        /// colors red, blue, red returns true on the third hero, while red, blue, green returns
        /// false.
        /// </summary>
        bool AreFiendshipsActive()
        {
            // Checks that at least 2 team heroes are of the same fiendship/color (need at least 2)
            HashSet<PowerColor> activeFiendshipColors = new HashSet<PowerColor>();

            var heroList = parent.heroes.GetHeroList();
            for (int i = 0; i < heroList.Count; i++)
            {
                var hero = heroList[i];
                if (hero.IsInActiveTeam)
                {
                    var powerColor = hero.Type.Stats.powerColor;
                    if (activeFiendshipColors.Contains(powerColor))
                    {
                        return true;
                    }

                    activeFiendshipColors.Add(powerColor);
                }
            }

            return false;
        }

        /// <summary>
        /// True only for a non-empty id whose hero is in the active team and not already in a slot.
        /// </summary>
        bool IsHeroSwitchableToSlot(string heroId)
        {
            if (heroId == string.Empty)
                return false;

            var localPlayerHeroes = parent.heroes;
            var hero = localPlayerHeroes.GetHeroById(heroId);
            return hero != null && hero.IsInActiveTeam && !localPlayerHeroes.IsHeroInSlot(hero);
        }

        bool HasTagTimePassed()
        {
            // Zero counts as passed, and the timer can be negative after offline time or missed
            // frames.
            return tagTimer <= 0;
        }

        /// <summary>
        /// Caches the pair and rebuilds it only for a new expired period. Outside a timed update it
        /// caches an empty pair. When tagHeroId is empty, the timed branch still rolls powers and
        /// recreates rewards, but for an empty pair. hasUpdatedTimedTag then stops per-frame
        /// rebuilds while tagTimer stays at or below zero.
        /// </summary>
        void UpdateTagHeroes()
        {
            var hasTagTimePassed = HasTagTimePassed();
            bool isNextTagOnTimedUpdate = hasTagTimePassed && !hasUpdatedTimedTag;

            // Null-safety checking: tagHeroes can be null since not all uses call GetTagHeroes before Update()
            if (hasUpdatedTagHeroes && tagHeroes != null && !isNextTagOnTimedUpdate)
            {
                return;
            }

            if (isNextTagOnTimedUpdate)
            {
                var tagResult = new TagHeroes();

                // Update tagHeroId if it can't be switched into a slot while fiendships are active (since tagHeroId is base of the other switches)
                if (!IsHeroSwitchableToSlot(tagHeroId) && AreFiendshipsActive())
                {
                    tagHeroId = GetNextHeroInSwitchOrder(tagHeroId);
                }

                bool hasValidTagHero = tagHeroId != string.Empty;
                if (hasValidTagHero)
                {
                    // A rigged hero becomes primary and the base hero becomes secondary. If both
                    // are the same hero, the next hero in order is used as secondary instead.
                    if (riggedTagHeroId != string.Empty)
                    {
                        tagResult.primaryHeroId = riggedTagHeroId;
                        tagResult.hasRiggedHero = true;

                        if (tagResult.primaryHeroId != tagHeroId)
                        {
                            tagResult.secondaryHeroId = tagHeroId;
                        }
                        else
                        {
                            tagResult.secondaryHeroId = GetNextHeroInSwitchOrder(tagHeroId);
                        }
                    }
                    else
                    {
                        tagResult.primaryHeroId = tagHeroId;
                        tagResult.secondaryHeroId = GetNextHeroInSwitchOrder(tagHeroId);
                    }

                    // Re-check hasSwitch: that the hero is still in team, not added to slot, etc
                    tagResult.hasPrimarySwitch = IsHeroSwitchableToSlot(tagResult.primaryHeroId);
                    // A secondary switch needs a usable primary, a different hero, and that hero
                    // being slottable, so an order with one eligible hero yields just one switch.
                    tagResult.hasSecondarySwitch = tagResult.hasPrimarySwitch && tagResult.secondaryHeroId != tagResult.primaryHeroId
                        && IsHeroSwitchableToSlot(tagResult.secondaryHeroId);
                }

                tagHeroes = tagResult;
                tagHeroes.RandomizePowers();
                RecreateFiendshipRewards();

                hasUpdatedTimedTag = true;
            }
            else
            {
                tagHeroes = new TagHeroes();
            }

            hasUpdatedTagHeroes = true;

            if (onTagHeroesChanged != null)
            {
                onTagHeroesChanged();
            }
        }

        /// <summary>
        /// Picks the base for the next tag: the hero after the secondary when one was offered,
        /// otherwise the hero after the primary. When the primary was rigged, the hero after
        /// tagHeroId is used, so rigging doesn't shift the normal order.
        /// </summary>
        string GetNextTagHeroId(TagHeroes tag)
        {
            var nextHeroId = string.Empty;
            if (tag.hasSecondarySwitch)
            {
                nextHeroId = tag.secondaryHeroId;
            }
            else
            {
                nextHeroId = tag.hasRiggedHero ? tagHeroId : tag.primaryHeroId;
            }

            return GetNextHeroInSwitchOrder(nextHeroId);
        }

        /// <summary>
        /// Static, so subscribers receive events from every Fiendships instance.
        /// </summary>
        public static System.Action<FiendSwitchEventArgs> onFiendTagSwitch = null;
        public static System.Action onTagHeroesChanged = null;

        /// <summary>
        /// Once the timer has passed, every call goes into UpdateTagHeroes, but it returns the
        /// cached pair after the first timed build of that period.
        /// </summary>
        public TagHeroes GetTagHeroes()
        {
            if (!hasUpdatedTagHeroes || tagHeroes == null || HasTagTimePassed())
            {
                UpdateTagHeroes();
            }

            return tagHeroes;
        }

        public void ResetFiendTag()
        {
            Reset();
            SaveAndApply();
        }

        /// <summary>
        /// Forces a timed roll on the next query or Update, with this hero as primary.
        /// </summary>
        public void RigTagHero(string heroId)
        {
            riggedTagHeroId = heroId;
            TriggerTagImmediately();
        }

        /// <summary>
        /// Zeroing the timer and both flags makes the next GetTagHeroes or Update run a fresh timed
        /// roll.
        /// </summary>
        public void TriggerTagImmediately()
        {
            tagTimer = 0;
            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;
        }

        public bool IsPowerActive()
        {
            return powerTimer > 0f;
        }

        public float GetActivePowerTimeLeft()
        {
            // Clamps the negative values that Update leaves after a power expires.
            return powerTimer > 0.0 ? powerTimer : 0f;
        }

        public FiendshipPowerStats GetActivePowerStats()
        {
            var fiendshipPowerStatsTable = SheetDataIndex.Instance().fiendshipPowerStatsTable;
            var activeStats = fiendshipPowerStatsTable.GetStats(lastSwitchedPowerId);
            // Returns null once powerTimer has run out, even though the stats are looked up first.
            return IsPowerActive() ? activeStats : null;
        }

        /// <summary>
        /// Does nothing when the current pair has no primary switch.
        /// </summary>
        public void DoPrimaryFiendTagSwitch()
        {
            var tag = GetTagHeroes();

            if (tag.hasPrimarySwitch)
            {
                DoFiendTagSwitch(tag.primaryHeroId, GetNextTagHeroId(tag), tag.primaryPowerId, true);
            }
        }

        public void DoSecondaryFiendTagSwitch()
        {
            var tag = GetTagHeroes();

            if (tag.hasSecondarySwitch)
            {
                DoFiendTagSwitch(tag.secondaryHeroId, GetNextTagHeroId(tag), tag.secondaryPowerId, false);
            }
        }

        /// <summary>
        /// Only one doubling can be pending at a time; a second call returns false until a switch
        /// consumes it. Existing rewards are rebuilt so handlers see the doubled flag.
        /// </summary>
        public bool DoubleEffect(bool isDoubledWithAd)
        {
            if (!isNextDoubled)
            {
                isNextDoubled = true;
                wasDoubledWithAd = isDoubledWithAd;
                RecreateFiendshipRewards();

                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsNextPowerDoubled()
        {
            return isNextDoubled;
        }

        /// <summary>
        /// Picks a random base hero and zeroes the timer, so UpdateTagHeroes runs a timed build.
        /// GetTagHeroes then returns that same pair, because the timed update is marked done. Its
        /// powers are rolled a second time and rewards are recreated for the final roll.
        /// </summary>
        public void Shuffle()
        {
            tagHeroId = GetRandomSwitchHero();
            riggedTagHeroId = string.Empty;
            tagTimer = 0;

            hasUpdatedTagHeroes = false;
            hasUpdatedTimedTag = false;

            UpdateTagHeroes();

            TagHeroes updatedTag = GetTagHeroes();
            updatedTag.RandomizePowers();
            RecreateFiendshipRewards();
        }

        public override void Save()
        {
            // The string field is what Load parses back into lastSwitchedPowerId.
            lastSwitchedPowerIdString = lastSwitchedPowerId.ToString();
            saveSerializer.Set(saveID, this);
        }

        public override void Load()
        {
            var loadedData = saveSerializer.Get<Fiendships>(saveID);
            if (loadedData != null)
            {
                var loadedPowerId = FiendshipPowerId.LongAllDamage;
                // LongAllDamage is the starting value for the parsed power id; the parse result is
                // not checked.
                StringUtils.TryParseEnum(loadedData.lastSwitchedPowerIdString, out loadedPowerId);
                loadedData.lastSwitchedPowerId = loadedPowerId;

                // Calculate offline time and decrement Fiendship tag timer
                var offlineTime = GameLoader.GetTimeSinceClosing();
                // Negative elapsed time is clamped to zero, so the tag timer is never pushed back.
                // Time spent closed counts toward the next tag roll.
                var offlineTimeSeconds = Mathf.Max(0, (float)offlineTime.TotalSeconds);
                if (offlineTimeSeconds > 0)
                {
                    loadedData.tagTimer -= offlineTimeSeconds;
                }
            }

            // With no saved entry, loadedData is null and Init falls back to defaults.
            Init(loadedData);
        }

        public override void Reset()
        {
            // Deletes the stored entry before restoring defaults, so a later Load finds nothing.
            saveSerializer.Delete<Fiendships>(saveID);
            Init();
        }

        public void JourneyReset()
        {
            ResetFiendTag();
        }

        public void Update(float dt)
        {
            // Both timers freeze while the battle is paused. powerTimer may go below zero, which
            // reads as no active power.
            if (!parent.battleState.IsPaused)
            {
                powerTimer -= dt;
                tagTimer -= dt;

                if (HasTagTimePassed())
                {
                    UpdateTagHeroes();
                }
            }
        }

        public void ReloadOnGameResume(bool wasInBackground, double offlineTime)
        {
            // Update the switch timer accounting for background running time
            if (wasInBackground)
            {
                // Only background time is applied; negative offline values are ignored.
                tagTimer -= Mathf.Max(0f, (float)offlineTime);
            }
        }

        public void SuspendOnGameClose(double sessionTime)
        {
            // Switch timings are calculated on ReloadOnGameResume
        }
    }
}
