/*
 * An encounter variant for kings. It sets health from the tutorial run, the loot balloon track, or
 * a balancing multiplier, and it can start partly damaged. It applies the king damage multiplier
 * to routed damage. After damage, hazards and deactivation it reports the remaining health
 * fraction as the king phase. It raises onNewKingEncountered the first time a king activates on a
 * new stage number.
 */
namespace Game
{
    using UnityEngine;
    
    using System.Collections.Generic;  

    public class KingEncounter : Encounter
    {
        /// <summary>
        /// Static and shared by all kings, so the event fires once per change of stage number, not
        /// once per instance.
        /// </summary>
        static private int newKingEncounteredStage = 0;
        public static System.Action<int> onNewKingEncountered;

        public KingEncounter(EncounterStats encounterStats, StageStats stageStats, StagePart.PartType stagePartType, double health, double lootMites, bool isBoss, double bossBaseDuration, List<InventoryItem> riggedItemDrops)
        {
            double healthBuffMult = 1;

            bool isFtueRun = LocalPlayer.data.IsOnFTUERun();
            // On the tutorial run, health ignores the passed value and becomes the multiplier
            // times the heroes' total DPS.
            if (isFtueRun) 
            {
                healthBuffMult = Balancing.Current.GetValue(BalancingConstantId.FirstKingHealthMultiplier);
                double totalDps = LocalPlayer.data.heroes.CalculateTotalDPS();
                health = healthBuffMult * totalDps;
            }
            else if (stageStats.track == ProgressionTrack.Lootballoon)
            {
                health = RemovedLocalPlayer.data.lootballoon.GetKingHealth();
            }
            else
            {
                healthBuffMult = Balancing.Current.kingHealthMultiplier;
                health *= healthBuffMult; 
            }

            // Passed to Init as the starting phase, so a king can resume partly damaged.
            double startHealthPhase = LocalPlayer.data.progress.GetKingStartHealthPhase();
 
            double bossDuration = isBoss ? LocalPlayer.data.abilityAccumulator.GetBossDuration(bossBaseDuration) : 0;

            // Kings are never on the alternate path and always use encounter index 0.
            Init(encounterStats, stageStats, stagePartType, health, startHealthPhase, lootMites, isBoss, bossDuration, riggedItemDrops, false, 0);
        }

        public override bool IsKing()
        {
            return true;
        }

        protected override void Activate()
        {
            if (!isActive)
            {
                int currentStage = LocalPlayer.data.progress.stageNumber;
                if (newKingEncounteredStage != currentStage)
                {
                    newKingEncounteredStage = currentStage;
                    if (onNewKingEncountered != null)
                    {
                        onNewKingEncountered(currentStage);
                    }
                }
            }
            base.Activate();
        }

        protected override void Deactivate()
        {
            if (isActive)
            {
                // Runs before base.Deactivate clears isActive, since RefreshMilestonePhase does
                // nothing once inactive.
                RefreshMilestonePhase();
                StageLoader.PauseBattleUntilNextStagePart();
            }
            base.Deactivate();
        }
        
        protected override double DoDamage(double damage, bool isContinuous = false)
        {
            // The king multiplier replaces the boss multiplier, which the base skips for kings.
            double kingDamageMult = LocalPlayer.data.abilityAccumulator.KingDamageMultiplier;
            damage *= kingDamageMult;
            
            double dealt = base.DoDamage(damage, false); // Boss is never continuous
            RefreshMilestonePhase();
            return dealt;
        }

        public override void DoHazardDamage(float damageMultiplier)
        {
            base.DoHazardDamage(damageMultiplier);
            RefreshMilestonePhase();
        }

        private void RefreshMilestonePhase()
        {
            if (isActive)
            {
                // Example: 400 health left of 1000 reports phase 0.4.
                double healthPercent = GetHealth() / MaxHealth;
                LocalPlayer.data.progress.UpdateKingPhase(healthPercent);
            }
        }
    }
}
