/*
 * Balancing formulas for encounter health, LootMite drops, boss and frenzy durations, reset
 * crystals, prize mites, Blitz stage advance, slap strength and offline time limits. Regular
 * encounter health is computed once per stage into a cached table on first use and reused after
 * that. The other formulas read Balancing.Main, the sheet tables or the local player's ability
 * multipliers on each call. Stages 1 and 2 take fixed health values from balancing instead of the
 * curve.
 */
using System;
using UnityEngine;

namespace Game
{
    public static class GameFormulas
    {
        /// <summary>
        /// Indexed by stage number and built lazily. Because it is never rebuilt, balancing values
        /// read during the first build stay in effect for later calls.
        /// </summary>
        static double[] stageEncounterHealths = null;

        public static double CalculateEncounterHealth(int stageNumber)
        {
            if (stageEncounterHealths == null)
            {
                GenerateStageEncounterHealthTable();
            }

            // Out-of-range stages are clamped: a negative stage reads index 0, and stages past the
            // table read the last stage's value.
            var stageClampedValue = Mathf.Clamp(stageNumber, 0, stageEncounterHealths.Length - 1);
            return stageEncounterHealths[stageClampedValue];
        }

        static void GenerateStageEncounterHealthTable()
        {
            var maxStageNumber = SheetDataIndex.Instance().stageStatsTable.MaxStageNumber;
            // Sized max + 1 so each index equals its stage number, with stage 0 also present.
            stageEncounterHealths = new double[maxStageNumber + 1];
            for (int i = 0; i < stageEncounterHealths.Length; i++)
            {
                stageEncounterHealths[i] = CalculateEncounterHealthInternal(i);
            }
        }

        static double CalculateEncounterHealthInternal(int stageNumber)
        {
            double baseFactor = Balancing.Main.GetDifficultyGroupEncounterHealthBaseFactor();
            var minBaseFactor = 1.25; // Limit minimum factor to avoid too much repetition -- will just grind for high stages regardless
            if (baseFactor < minBaseFactor)
            {
                baseFactor = minBaseFactor;
            }

            // Health is ceil(10 * f^(n-1) + 10 * (n-1)), with f raised to at least 1.25. Example
            // with f = 1.25: stage 1 gives 10, and stage 3 gives ceil(15.625 + 20) = 36.
            var remainingStages = stageNumber - 1;
            var firstStageHealth = 10;
            return Math.Ceiling(firstStageHealth * Math.Pow(baseFactor, remainingStages) + firstStageHealth * remainingStages);
        }

        public static double CalculateBossEncounterHealth(int stageNumber)
        {
            // A boss has ten times the regular health of its stage, read from the same cached
            // table.
            return CalculateEncounterHealth(stageNumber) * 10d;
        }

        public static double CalculateLootMiteCount(double health)
        {
            // One LootMite per 10 health, rounded up: 36 health gives 4 mites.
            return Math.Ceiling(health / 10d);
        }

        /// <summary>
        /// Stages 1 and 2 use fixed balancing values, clamping encounterIndex to the last listed
        /// enemy. Other stages ignore encounterIndex and use the formula.
        /// </summary>
        public static double CalculateEncounterHealth(int stageNumber, int encounterIndex, bool isBoss)
        {
            // Handle the rigged stove & winter stages

            if (stageNumber == 1)
            {
                // Special case: the Stove stage
                if (isBoss)
                {
                    return Balancing.Main.riggedStage1BossHealth;
                }
                else
                {
                    var trashHealths = Balancing.Main.riggedStage1EnemyHealths;

                    var clampedEncounterIndex = Mathf.Clamp(encounterIndex, 0, trashHealths.Length - 1);
                    return trashHealths[clampedEncounterIndex];
                }
            }
            else if (stageNumber == 2)
            {
                // Special case: the Winter stage
                if (isBoss)
                {
                    return Balancing.Main.riggedStage2BossHealth;
                }
                else
                {
                    var trashHealths = Balancing.Main.riggedStage2EnemyHealths;

                    var clampedEncounterIndex = Mathf.Clamp(encounterIndex, 0, trashHealths.Length - 1);
                    return trashHealths[clampedEncounterIndex];
                }
            }
            else
            {
                // Regular encounters
                if (isBoss)
                {
                    return CalculateBossEncounterHealth(stageNumber);
                }
                else
                {
                    return CalculateEncounterHealth(stageNumber);
                }
            }
        }

        /// <summary>
        /// Legacy formula for determining LootMite amounts for the Main Progression track.
        /// Do not use for any other progression track
        /// </summary>
        public static double CalculateLootMitesForMainProgression(int stageNumber, bool isBoss, double? health = null)
        {
            return CalculateLootMites(new StageDefinition(ProgressionTrack.Main, stageNumber), isBoss, health);
        }

        /// <summary>
        /// A supplied health overrides the computed one. Without it, even stages 1 and 2 use the
        /// formula table here, not the fixed per-enemy values.
        /// </summary>
        public static double CalculateLootMites(StageDefinition stageDefinition, bool isBoss, double? health = null)
        {
            // Only the Main track drops LootMites by this formula; other tracks give 0
            if (stageDefinition.progressionTrack == ProgressionTrack.Main)
            {
                // Fix the stove winter stage to give the desired value
                if (stageDefinition.StageNumber == 1 && isBoss)
                {
                    var balancingConstantStats = Balancing.Main;
                    return balancingConstantStats.GetValue(BalancingConstantId.RiggedStage1BossMites);
                }

                // Determine kill quest target by personal health
                var localPlayerHealth = health.HasValue ? health.Value : (isBoss ? CalculateBossEncounterHealth(stageDefinition.StageNumber) : CalculateEncounterHealth(stageDefinition.StageNumber));
                return CalculateLootMiteCount(localPlayerHealth);
            }
            else
            {
                return 0;
            }
        }

        public static double GetBossDuration(int stageNumber)
        {
            // Only stage 1 has its own boss duration; every other stage uses the shared setting.
            if (stageNumber == 1)
            {
                return Balancing.Main.riggedStage1BossDuration;
            }
            else
            {
                return GameSettings.Instance().stageSettings.bossTime;
            }
        }

        public static float GetFrenzyDuration(int charge)
        {
            // Charge is clamped to 0–100, and anything below the activation minimum gives no
            // frenzy.
            float limitedCharge = Mathf.Clamp(charge, 0, 100);
            var balancing = Balancing.Main;
            float chargeMin = balancing.comboFrenzyActivationChargeMin;
            if (limitedCharge >= chargeMin)
            {
                float exponent = balancing.comboFrenzyTimeExponent;
                float durationMin = balancing.comboFrenzyDurationMin;
                float durationMax = balancing.comboFrenzyDurationMax;

                // durationMax - durationMin is range difference of the min and max duration
                // which is applied to a curve as exponent to make time increase when closer to full charge
                // NOTE: exponents closer to 2 will be more exponential (1 will look like it's linear upwards)
                // ((charge - chargeMin) / (100 - chargeMin)) and exponent produce what are called a curve
                // It's a value between 0 to 1 that when applied to the exponent raises how closer to max 100% charge you get
                // which is added to min to make the duration
                var duration = durationMin + (durationMax - durationMin) * Mathf.Pow((limitedCharge - chargeMin) / (100f - chargeMin), exponent);

                return duration;
            }
            else
            {
                return 0;
            }
        }

        public static double CalculateResetCrystals(int stageNumber)
        {
            var portalStage = Portal.GetPortalOpenStage();
            // Crystals depend on how far the stage is past the portal stage; stages before it give
            // 0.
            var relativeStage = stageNumber - portalStage;

            return CalculateResetCrystalsForRelativeStage(relativeStage);
        }

        public static double CalculateCrystalIncreaseForStage(int stageNumber)
        {
            var currentStageCrystals = CalculateResetCrystals(stageNumber);
            // The increase is the difference between the next stage's and this stage's amounts.
            return CalculateResetCrystals(stageNumber + 1) - currentStageCrystals;
        }

        public static double CalculateResetCrystalsForRelativeStage(int relativeStage)
        {
            if (relativeStage < 0)
            {
                return 0;
            }

            // Relative stage 0 gives 90. Each further stage applies ceil(x^1.005 + 20), so
            // relative stage 1 gives ceil(92.05 + 20) = 113.
            const double stageResetCrystals = 90;
            double currentStageCrystals = stageResetCrystals;
            for (int i = 1; i <= relativeStage; i++)
            {
                currentStageCrystals = GetNextStageCrystals(currentStageCrystals);
            }

            // The crystal drop multiplier is applied once to the final amount, not at each step.
            return currentStageCrystals * LocalPlayer.data.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.CrystalDrop);
        }

        static double GetNextStageCrystals(double currentStageCrystals)
        {
            var newCrystalAmount = Math.Ceiling(Math.Pow(currentStageCrystals, 1.005) + 20);
            return newCrystalAmount;
        }

        public static double CalculatePostResetMiteCount()
        {
            StageDefinition nextDefinition = StageDefinition.GetStageAfterReset();
            // Returns zero when the stage reached after a reset is stage 1 or lower.
            if (nextDefinition.StageNumber <= 1)
                return 0;

            var approxLootmitesPerStage = CalculateLootMites(nextDefinition, false);
            var approxLootmitesPerBossStage = CalculateLootMites(nextDefinition, true);
            // The base estimate is one boss drop plus nine regular drops at the post-reset stage.
            var minimumMites = approxLootmitesPerBossStage + (approxLootmitesPerStage * 9);

            double completionQuestAmt = 4.333;
            double treasureQuestAmt = 0.105 * Math.Pow(LocalPlayer.data.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.TreasureChance), 2);
            double mitesQuestAmt = 0.236 * LocalPlayer.data.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.LootMitesDrop);
            // This sum of the three quest terms scales the base mite estimate.
            double multiplierSoft = completionQuestAmt + treasureQuestAmt + mitesQuestAmt;

            var retMites = multiplierSoft * minimumMites;
            return retMites;
        }

        public static double CalculateMitePrize(Prize prize)
        {
            if (prize != null && prize.stats != null)
            {
                double modifier = prize.stats.modifier;
                int resetStage = prize.resetStage;
                if (modifier > 0 && resetStage > 0)
                {
                    // Multipliers below 1 are raised to 1, so a prize never shrinks the amount.
                    var multiplier = prize.multiplier > 1 ? prize.multiplier : 1;

                    // The prize uses the stage resetStage / modifier, rounded and at least 1.
                    // Example: reset stage 100 with modifier 2 uses stage 50. Encounter index 0 is
                    // passed, so stages 1 and 2 use their first fixed enemy health.
                    var mitesFormulaStageNumber = Mathf.Max(1, Mathf.RoundToInt((float)(resetStage / modifier)));
                    var localMiteAmount = GameFormulas.CalculateLootMitesForMainProgression(mitesFormulaStageNumber, false, GameFormulas.CalculateEncounterHealth(mitesFormulaStageNumber, 0, false));
                    return Big.RoundCost(localMiteAmount * multiplier);
                }
                else
                {
                    // Without a positive modifier and reset stage, the prize's flat amount is
                    // returned.
                    return prize.stats.bigAmount;
                }
            }

            return 0;
        }

        /// <summary>
        /// Calculates the target stage to switch to after a Blitz session ended.
        /// </summary>
        /// <param name="startStage">The stage to attempt first.</param>
        /// <param name="dps">The Blitz DPS to use for determining how far to advance. Use value at end of Blitz.</param>
        /// <returns>The target stage to advance to AFTER the Blitz session ended.</returns>
        public static int CalculateLastBlitzStage(int startStage, double dps)
        {
            var currentStage = startStage;
            var threshold = Balancing.Main.blitzThresholdFactor;
            var maxStageNumber = SheetDataIndex.Instance().stageStatsTable.MaxStageNumber;
            // Advances while the DPS beats each stage's regular health scaled by the balancing
            // threshold, stopping at the last stage.
            while (currentStage < maxStageNumber && dps > GameFormulas.CalculateEncounterHealth(currentStage) * threshold)
            {
                currentStage++;
            }

            // Returns one below the first stage the DPS didn't beat, capped at max - 1. Example:
            // stages 10–12 beaten and 13 not gives 12; failing the start stage gives startStage -
            // 1.
            return Mathf.Min(currentStage - 1, maxStageNumber - 1);
        }

        public static SlapStrength GetCurrentRelativeSlapStrength()
        {
            var localPlayerSlapDps = LocalPlayer.data.attacks.tapSkill.TapDamageWithActiveBonuses;
            var encounterHealth = CalculateEncounterHealth(StageDefinition.Current.StageNumber);
            // Tap damage as a fraction of the current stage's regular encounter health; each
            // threshold below is a strict greater-than.
            var relativeTapStrength = localPlayerSlapDps / encounterHealth;

            if (relativeTapStrength > 0.1)
            {
                return SlapStrength.Slaptastic;
            }
            else if (relativeTapStrength > 0.01)
            {
                return SlapStrength.Good;
            }
            else if (relativeTapStrength > 0.003)
            {
                return SlapStrength.Okay;
            }
            else if (relativeTapStrength > 0.0001)
            {
                return SlapStrength.Weak;
            }
            else
            {
                return SlapStrength.VeryWeak;
            }
        }

        public static double GetMaxOfflineTimeInSeconds(SaveData saveData = null)
        {
            if (saveData == null)
            {
                saveData = LocalPlayer.data;
            }

            var balancingConstants = Balancing.Main;
            double baseOfflineTime = balancingConstants.GetValue(BalancingConstantId.OfflineMitesMaxTime);
            // The ability multiplier is added to the base time in seconds, not multiplied by it.
            double maxOfflineTime = saveData.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.MaximumOfflineTime);

            return baseOfflineTime + maxOfflineTime;
        }
    }
}
