/*
 * Provides shared equality comparers for eleven game id and parameter types, each comparing and
 * hashing a key through the integer value it casts to. The static constructor builds one instance
 * of each before any property is read, and the properties expose those instances with private
 * setters, so every caller shares the same object. The comparers hold no fields, so one instance
 * can serve any number of dictionaries or sets at once. Typical use is passing one to a Dictionary
 * or HashSet constructor keyed by the matching type.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public static class GameUtils
    {
        /// <summary>
        /// Runs once, before the first access to any member of GameUtils, so outside code never
        /// reads one of the comparer properties while it is still unset.
        /// </summary>
        static GameUtils()
        {
            fiendshipPowerIdEqualityAsIntComparer = new FiendshipPowerIdEqualityAsIntComparer();
            powerColorEqualityAsIntComparer = new PowerColorEqualityAsIntComparer();
            boostParameterEqualityAsIntComparer = new BoostParameterEqualityAsIntComparer();
            effectedParameterEqualityAsIntComparer = new EffectedParameterEqualityAsIntComparer();
            abilityIdEqualityAsIntComparer = new AbilityIdEqualityAsIntComparer();
            counterTypeEqualityAsIntComparer = new CounterTypeEqualityAsIntComparer();
            featureIdEqualityAsIntComparer = new FeatureIdEqualityAsIntComparer();
            itemIdEqualityAsIntComparer = new ItemIdEqualityAsIntComparer();
            mapLocationIdEqualityAsIntComparer = new MapLocationIdEqualityAsIntComparer();
            arkPowerIdEqualityAsIntComparer = new ArkPowerIdEqualityAsIntComparer();
            gameModeIdEqualityAsIntComparer = new GameModeIdEqualityAsIntComparer();
        }

        /// <summary>
        /// Set only in the static constructor; outside code can read these shared instances but
        /// cannot replace them.
        /// </summary>
        public static FiendshipPowerIdEqualityAsIntComparer fiendshipPowerIdEqualityAsIntComparer { get; private set; }
        public static PowerColorEqualityAsIntComparer powerColorEqualityAsIntComparer { get; private set; }
        public static BoostParameterEqualityAsIntComparer boostParameterEqualityAsIntComparer { get; private set; }
        public static EffectedParameterEqualityAsIntComparer effectedParameterEqualityAsIntComparer { get; private set; }
        public static AbilityIdEqualityAsIntComparer abilityIdEqualityAsIntComparer { get; private set; }
        public static CounterTypeEqualityAsIntComparer counterTypeEqualityAsIntComparer { get; private set; }
        public static FeatureIdEqualityAsIntComparer featureIdEqualityAsIntComparer { get; private set; }
        public static ItemIdEqualityAsIntComparer itemIdEqualityAsIntComparer { get; private set; }
        public static MapLocationIdEqualityAsIntComparer mapLocationIdEqualityAsIntComparer { get; private set; }
        public static ArkPowerIdEqualityAsIntComparer arkPowerIdEqualityAsIntComparer { get; private set; }
        public static GameModeIdEqualityAsIntComparer gameModeIdEqualityAsIntComparer { get; private set; }

        /// <summary>
        /// Equals uses the type's == operator and GetHashCode returns the integer cast of the key,
        /// so two keys that compare equal also share a hash, as Dictionary and HashSet require.
        /// </summary>
        public class FiendshipPowerIdEqualityAsIntComparer : IEqualityComparer<FiendshipPowerId>
        {
            /// <summary>
            /// Parameterless and without state; the shared instance in GameUtils is enough, though
            /// callers may still construct their own.
            /// </summary>
            public FiendshipPowerIdEqualityAsIntComparer() { }
            public bool Equals(FiendshipPowerId a, FiendshipPowerId b) { return (a == b); }
            /// <summary>
            /// The hash is the value itself: a key whose integer value is 7 hashes to 7, so keys
            /// with distinct integer values never share a hash code.
            /// </summary>
            public int GetHashCode(FiendshipPowerId key) { return (int)key; }
        }

        /// <summary>
        /// Same scheme as the comparer above, applied to PowerColor keys.
        /// </summary>
        public class PowerColorEqualityAsIntComparer : IEqualityComparer<PowerColor>
        {
            public PowerColorEqualityAsIntComparer() { }
            public bool Equals(PowerColor a, PowerColor b) { return (a == b); }
            public int GetHashCode(PowerColor key) { return (int)key; }
        }

        /// <summary>
        /// Same integer-based equality and hash, for BoostParameter keys.
        /// </summary>
        public class BoostParameterEqualityAsIntComparer : IEqualityComparer<BoostParameter>
        {
            public BoostParameterEqualityAsIntComparer() { }
            public bool Equals(BoostParameter a, BoostParameter b) { return (a == b); }
            public int GetHashCode(BoostParameter key) { return (int)key; }
        }

        public class EffectedParameterEqualityAsIntComparer : IEqualityComparer<EffectedParameter>
        {
            public EffectedParameterEqualityAsIntComparer() { }
            public bool Equals(EffectedParameter a, EffectedParameter b) { return (a == b); }
            public int GetHashCode(EffectedParameter key) { return (int)key; }
        }

        /// <summary>
        /// Same integer-based equality and hash, for AbilityId keys.
        /// </summary>
        public class AbilityIdEqualityAsIntComparer : IEqualityComparer<AbilityId>
        {
            public AbilityIdEqualityAsIntComparer() { }
            public bool Equals(AbilityId a, AbilityId b) { return (a == b); }
            public int GetHashCode(AbilityId key) { return (int)key; }
        }

        public class CounterTypeEqualityAsIntComparer : IEqualityComparer<CounterType>
        {
            public CounterTypeEqualityAsIntComparer() { }
            public bool Equals(CounterType a, CounterType b) { return (a == b); }
            public int GetHashCode(CounterType key) { return (int)key; }
        }

        public class FeatureIdEqualityAsIntComparer : IEqualityComparer<FeatureId>
        {
            public FeatureIdEqualityAsIntComparer() { }
            public bool Equals(FeatureId a, FeatureId b) { return (a == b); }
            public int GetHashCode(FeatureId key) { return (int)key; }
        }

        /// <summary>
        /// Same integer-based equality and hash, for ItemId keys.
        /// </summary>
        public class ItemIdEqualityAsIntComparer : IEqualityComparer<ItemId>
        {
            public ItemIdEqualityAsIntComparer() { }
            public bool Equals(ItemId a, ItemId b) { return (a == b); }
            public int GetHashCode(ItemId key) { return (int)key; }
        }

        public class MapLocationIdEqualityAsIntComparer : IEqualityComparer<MapLocationId>
        {
            public MapLocationIdEqualityAsIntComparer() { }
            public bool Equals(MapLocationId a, MapLocationId b) { return (a == b); }
            public int GetHashCode(MapLocationId key) { return (int)key; }
        }

        public class ArkPowerIdEqualityAsIntComparer : IEqualityComparer<ArkPowerId>
        {
            public ArkPowerIdEqualityAsIntComparer() { }
            public bool Equals(ArkPowerId a, ArkPowerId b) { return (a == b); }
            public int GetHashCode(ArkPowerId key) { return (int)key; }
        }

        /// <summary>
        /// Same integer-based equality and hash, for GameModeId keys.
        /// </summary>
        public class GameModeIdEqualityAsIntComparer : IEqualityComparer<GameModeId>
        {
            public GameModeIdEqualityAsIntComparer() { }
            public bool Equals(GameModeId a, GameModeId b) { return (a == b); }
            public int GetHashCode(GameModeId key) { return (int)key; }
        }
    }
}
