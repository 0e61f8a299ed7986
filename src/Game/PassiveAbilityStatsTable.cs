/*
 * A ScriptableObject table of passive ability stats in which the array position is the AbilityId's
 * integer value. The string overload parses the name and delegates to the AbilityId overload, and
 * both log a warning and return null on failure.
 */
using UnityEngine;
using System;

namespace Game
{
    public class PassiveAbilityStatsTable : ScriptableObject
    {
        public PassiveAbilityStats[] stats;

        public PassiveAbilityStats GetStats(string id)
        {
            PassiveAbilityStats stats = null;
            try
            {
                stats = GetStats((AbilityId)Enum.Parse(typeof(AbilityId), id));
            }
            catch (ArgumentException)
            {
                Debug.LogWarning("No passive ability stats with id '" + id + "'");
            }
            return stats;
        }

        public PassiveAbilityStats GetStats(AbilityId id)
        {
            // stats[3] answers for the AbilityId whose value is 3, so the array order must match
            // the enum.
            int index = (int)id;
            if (index >= 0 && index < stats.Length) {
                return stats[index];
            }
            else {
                Debug.LogWarning("No passive ability stats with id '" + id + "'");
                return null;
            }
        }
    }
}
