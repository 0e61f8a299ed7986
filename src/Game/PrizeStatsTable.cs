/*
 * Works the same way as the passive ability table, for PrizeStats keyed by PrizeId: the enum value
 * is the array index, and unknown names or out-of-range ids give a warning and null.
 */
using UnityEngine;
using System;

namespace Game
{
    public class PrizeStatsTable : ScriptableObject
    {
        public PrizeStats[] stats;

        public PrizeStats GetStats(string id)
        {
            PrizeStats stats = null;
            try
            {
                // Enum.Parse throws for a name that PrizeId lacks, and the catch turns that into a
                // null result.
                stats = GetStats((PrizeId)Enum.Parse(typeof(PrizeId), id));
            }
            catch (ArgumentException)
            {
                Debug.LogWarning("No prize stats with id '" + id + "'");
            }
            return stats;
        }

        public PrizeStats GetStats(PrizeId id)
        {
            int index = (int)id;
            if (index >= 0 && index < stats.Length) {
                return stats[index];
            }
            else {
                Debug.LogWarning("No prize stats with id '" + id + "'");
                return null;
            }
        }
    }
}
