/*
 * Resolves a StageStats entry into its EncounterStats objects once, at construction, so later
 * readers use these arrays instead of looking up ids.
 */
using UnityEngine;
using Game;

namespace Game
{
    public class StageType
    {
        public EncounterStats[] encounterStats;
        public EncounterStats bossEncounterStats;

        public StageStats stats { get; private set; }

        public StageType(StageStats stats)
        {
            this.stats = stats;

            // Has the same length and order as encounterIds. The boss encounter is kept separately
            // from this array.
            encounterStats = new EncounterStats[stats.encounterIds.Length];
            for (int i = 0; i < stats.encounterIds.Length; ++i) {
                encounterStats[i] = EncounterStats.GetById(stats.encounterIds[i]);
            }
            bossEncounterStats = EncounterStats.GetById(stats.bossEncounterId);
        }

        public static StageType GetStage(StageDefinition stageDefinition)
        {
            // Builds a new StageType on every call, with no caching.
            return new StageType(SheetDataIndex.Instance().stageStatsTable.GetStats(stageDefinition));
        }
    }
}
