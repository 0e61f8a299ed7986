/*
 * Runs a yellow-mite generator map location. A saved generator record, keyed by the location's
 * save ID, drives a ResourceGenerator whose interval and amount come from the current upgrade
 * level. When collecting, the claim receives a multiplier computed from the stage and the player's
 * passive mite-drop bonus. Upgrades cost BlueMites and reapply the next level's interval and
 * amount.
 */
using System;
using UnityEngine;

namespace Game
{
    public class MapYellowMiteGeneratorLocationHandler : MapLocationHandlerBase
    {
        // Protected data
        protected MapLocationUpgradeStats upgradeStats;
        protected Generators.Generator generator;

        public double multiplier { get; protected set; }
        public ResourceGenerator resourceGenerator { get; protected set; }

        // Constructor
        public MapYellowMiteGeneratorLocationHandler(MapLocation mapLocation) : base(mapLocation)
        {
            var mapLocationStats = this.mapLocation.Stats;
            this.generator = RemovedLocalPlayer.data.generators.GetOrCreateNew(mapLocationStats.GetSaveID());
            this.upgradeStats = mapLocationStats.GetUpgradeStats();

            this.resourceGenerator = new ResourceGenerator(mapLocationStats.itemId, this.generator);

            var upgradeLevelStats = this.upgradeStats.GetLevelStats(this.generator.upgradeLevel);
            // Without an entry for the saved level, no generating info is set.
            if (upgradeLevelStats != null)
            {
                this.resourceGenerator.SetGeneratingInfo(upgradeLevelStats.OperateIntervalMinutes, upgradeLevelStats.Value);
            }

            // The multiplier is computed only here, so it reflects the stage and passive
            // multiplier from when the handler was built.
            this.multiplier = CalculateMultiplier();
        }

        // Main functions
        public override void OpenPopup()
        {
            MapYellowMiteGeneratorLocationPopup.Spawn(new MapYellowMiteGeneratorLocationPopup.Content
            {
                mapLocation = this.mapLocation,
                locationHandler = this,
            });
        }

        public override bool IsReadyToCollect()
        {
            return this.CanCollect();
        }

        private double CalculateMultiplier()
        {
            var mapLocationStats = this.mapLocation.Stats;
            // The location's start stage acts as a floor. With startStage 10 and the player on
            // stage 4, the loot is computed for stage 10; on stage 12, stage 12 is used.
            var stageNumber = Mathf.Max(mapLocationStats.startStage, LocalPlayer.data.progress.stageNumber);
            var mitesFromEnemy = GameFormulas.CalculateLootMiteCount(GameFormulas.CalculateEncounterHealth(stageNumber));

            // The loot mite count for an encounter at that stage is scaled by the player's
            // MitesDrop passive multiplier.
            mitesFromEnemy *= LocalPlayer.data.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.MitesDrop);

            return mitesFromEnemy;
        }

        public bool CanCollect()
        {
            var claimInfo = this.resourceGenerator.GetTimeLeftToCollect();
            var totalSeconds = claimInfo.TotalSeconds;
            var canCollect = totalSeconds <= 0;

            return canCollect;
        }

        public void Collect()
        {
            this.resourceGenerator.ClaimCollected(multiplier);
            this.mapLocation.Collect();
        }

        public void Upgrade(Action OnUpgraded)
        {
            // A next level exists only while level + 1 is below GetMaxUpgradeLevel, the same test
            // GetNextUpgradeLevel uses.
            if (!HasMaxUpgradeLevel())
            {
                var nextLevel = upgradeStats.GetLevelStats(generator.upgradeLevel + 1);

                LocalPlayer.data.funds.Consume(new Funds.Price(CurrencyType.BlueMites, nextLevel.UpgradeCost), (success) =>
                {
                    // A failed charge changes nothing. On success, the level rises and the new
                    // interval and amount apply. Then OnUpgraded runs, which must not be null, and
                    // only after that does the location raise onUpgrade.
                    if (success)
                    {
                        generator.Upgrade();

                        resourceGenerator.SetGeneratingInfo(nextLevel.OperateIntervalMinutes, nextLevel.Value);

                        OnUpgraded.Invoke();

                        mapLocation.Upgrade();
                    }
                }, "ymGeneratorUpgrade", "Generators");
            }
        }

        public bool HasMaxUpgradeLevel()
        {
            return this.generator.upgradeLevel + 1 >= this.upgradeStats.GetMaxUpgradeLevel();
        }

        public MapLocationUpgradeStats.UpgradeLevel GetNextUpgradeLevel()
        {
            return generator.upgradeLevel + 1 < upgradeStats.GetMaxUpgradeLevel() ? upgradeStats.GetLevelStats(generator.upgradeLevel + 1) : null;
        }

        public MapLocationUpgradeStats.UpgradeLevel GetUpgradeLevel()
        {
            return upgradeStats.GetLevelStats(generator.upgradeLevel);
        }
    }
}
