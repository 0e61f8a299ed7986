/*
 * Backs an item-generator map location with two objects: a saved generator record keyed by the
 * location's save ID, and a ResourceGenerator that produces the location's item. The generator's
 * current level sets the production interval and amount. Readiness comes from the
 * ResourceGenerator's remaining time, and collecting claims the output and plays the location's
 * collect. Upgrades are paid in the next level's own currency and reapply that level's interval
 * and amount.
 */
using System;

namespace Game
{
    public class MapItemGeneratorLocationHandler : MapLocationHandlerBase
    {
        // Protected data
        protected MapLocationUpgradeStats upgradeStats;
        protected Generators.Generator generator;

        public ResourceGenerator resourceGenerator { get; protected set; }

        // Constructor
        public MapItemGeneratorLocationHandler(MapLocation mapLocation) : base(mapLocation)
        {
            var mapLocationStats = this.mapLocation.Stats;
            this.generator = RemovedLocalPlayer.data.generators.GetOrCreateNew(mapLocationStats.GetSaveID());
            this.upgradeStats = mapLocationStats.GetUpgradeStats();

            resourceGenerator = new ResourceGenerator(mapLocationStats.itemId, this.generator);

            var upgradeLevelStats = this.upgradeStats.GetLevelStats(this.generator.upgradeLevel);
            // If the table has no entry for the saved level, the ResourceGenerator is left without
            // generating info.
            if (upgradeLevelStats != null)
            {
                resourceGenerator.SetGeneratingInfo(upgradeLevelStats.OperateIntervalMinutes, upgradeLevelStats.Value);
            }
        }

        // Main functions
        public override void OpenPopup()
        {
            MapGeneratorLocationPopup.Spawn(new MapGeneratorLocationPopup.Content{
                mapLocation = this.mapLocation,
                locationHandler = this,
            });
        }

        public override bool IsReadyToCollect()
        {
            return this.CanCollect();
        }

        public bool CanCollect()
        {
            var claimInfo = this.resourceGenerator.GetTimeLeftToCollect();
            var totalSeconds = claimInfo.TotalSeconds;
            // The location is ready once the remaining time reaches zero or goes negative.
            var canCollect = totalSeconds <= 0;

            return canCollect;
        }

        public void Collect()
        {
            this.resourceGenerator.ClaimCollected();
            this.mapLocation.Collect();
        }

        public void Upgrade(System.Action OnUpgraded)
        {
            // A next level exists only while level + 1 is below GetMaxUpgradeLevel.
            // GetNextUpgradeLevel uses the same test before returning null.
            if (!HasMaxUpgradeLevel())
            {
                var nextLevel = upgradeStats.GetLevelStats(generator.upgradeLevel + 1);

                LocalPlayer.data.funds.Consume(new Funds.Price(nextLevel.UpgradeCostCurrency, nextLevel.UpgradeCost), (success) =>
                {
                    // A failed charge changes nothing. On success, the saved level is raised and
                    // the ResourceGenerator gets the new level's interval and amount. Then the
                    // caller's OnUpgraded runs, which must not be null, and only after that does
                    // the location raise onUpgrade.
                    if (success)
                    {
                        generator.Upgrade();

                        resourceGenerator.SetGeneratingInfo(nextLevel.OperateIntervalMinutes, nextLevel.Value);

                        OnUpgraded.Invoke();

                        mapLocation.Upgrade();
                    }
                }, "itemGeneratorUpgrade", "Generators");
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
