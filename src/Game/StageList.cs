/*
 * Wraps the ordered stage statistics of one progression track or one named event, and answers
 * lookups by 1-based stage number. Stage n is list[n - 1], and lookups clamp their bounds into the
 * list, so the list must hold at least one stage. UseInCurrentContext hands the list to Stages so
 * that it becomes the current one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class StageList : GameModeContextPart
    {
        /// <summary>
        /// One hero rescue found in a stage range, with its 1-based stage number.
        /// </summary>
        public class HeroUnlock
        {
            public HeroType heroType;
            public int stage;
        }

        /// <summary>
        /// One Skill rescue found in a stage range, with its colour and its 1-based stage number.
        /// </summary>
        public class ArkPowerUnlock
        {
            public PowerColor powerColor;
            public int stage;
        }

        internal StageList(ProgressionTrack track, string name, List<StageStats> list)
        {
            Init(track, name, list);
        }
        
        #region Public API
        public List<StageStats> list { get; private set; }        
        public ProgressionTrack track { get; private set; }
        public string name { get; private set; }
        public int MaxStageNumber { get { return list.Count; } }

        void Init(ProgressionTrack track, string name, List<StageStats> list)
        {
            this.track = track;
            // A null name is stored as an empty string.
            this.name = string.IsNullOrEmpty(name) ? string.Empty : name;
            this.list = list;
        }
        
        public StageStats GetStats(int stageNumber)
        {
            // Out-of-range numbers clamp to the ends: stage 0 or below returns the first stage,
            // and a number past MaxStageNumber returns the last.
            return list[Mathf.Clamp(stageNumber - 1, 0, list.Count - 1)];
        }

        public StageStats GetStats(StageDefinition stageDefinition)
        {
            return GetStats(stageDefinition.StageNumber);
        }

        public int FindHeroUnlockStage(HeroType heroType)
        {
            for (int n = 0; n < list.Count; n++)
            {
                StageStats stats = list[n];
                if (stats.rescueType == StageStats.RescueType.Hero && (stats.rescueHeroType == heroType))
                {
                    // Returns the 1-based number of the first matching stage; 0 means the hero is
                    // never rescued in this list.
                    return n + 1;
                }                
            }
            return 0;
        }

        public List<HeroUnlock> GetHeroUnlocksInStages(int first, int last)
        {
            int i = list.Count - 1;
            // Bounds are 1-based and inclusive, and last is clamped so it is never below first.
            // With 10 stages, (3, 20) covers stages 3 to 10, and (5, 2) covers only stage 5.
            first = Mathf.Clamp(first - 1, 0, i);
            last = Mathf.Clamp(last - 1, first, i);

            var unlocks = new List<HeroUnlock>();
            for (int n = first; n <= last; n++)
            {
                StageStats stats = list[n];
                // Hero rescues with no hero type set are skipped.
                if (stats.rescueType == StageStats.RescueType.Hero && stats.rescueHeroType != null)
                {
                    unlocks.Add(new HeroUnlock{ heroType = stats.rescueHeroType, stage = n + 1 });
                }
            }
            return unlocks;
        }

        public List<HeroUnlock> GetAllHeroUnlocks()
        {
            // 0 clamps to the first index, so this covers every stage.
            return GetHeroUnlocksInStages(0, MaxStageNumber);
        }

        public List<ArkPowerUnlock> GetArkPowerUnlocksInStages(int first, int last)
        {
            int i = list.Count - 1;
            first = Mathf.Clamp(first - 1, 0, i);
            last = Mathf.Clamp(last - 1, first, i);

            var unlocks = new List<ArkPowerUnlock>();
            for (int n = first; n <= last; n++)
            {
                StageStats stats = list[n];
                // Unlike hero unlocks, every Skill rescue is included without a null check.
                if (stats.rescueType == StageStats.RescueType.Skill)
                {
                    unlocks.Add(new ArkPowerUnlock { powerColor = stats.rescueSkillColor, stage = n + 1 });                    
                }
            }
            return unlocks;
        }


        public List<MilestoneDefinition> GetMilestoneStages()
        {
            var milestönes = new List<MilestoneDefinition>();
            int milestoneIndex = 0;
            for (int stageIndex = 0; stageIndex < list.Count; ++stageIndex)
            {
                if (list[stageIndex].isMilestone)
                {
                    // milestoneIndex counts milestones from 0 in stage order, while stageNumber is
                    // 1-based; milestones at stages 5 and 10 give (5, 0) and (10, 1).
                    milestönes.Add(new MilestoneDefinition()
                    {
                        stageNumber = stageIndex + 1,
                        milestoneIndex = milestoneIndex,
                        gacha = list[stageIndex].milestoneGacha,
                        gachaTier = list[stageIndex].milestoneGachaTier,
                    });
                    ++milestoneIndex;
                }
            }
            return milestönes;
        }

        public override void UseInCurrentContext()
        {
            Stages.SetCurrentStageList(this);
        }
        #endregion
    }
}
