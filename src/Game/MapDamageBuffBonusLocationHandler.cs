/*
 * Ties a damage-bonus map location to a saved buff record keyed by the location's save ID. The
 * constructor loads the buff and the upgrade table, then writes the current level's Value as the
 * AllDamage bonus. The buff can be activated once the level's interval has passed since the last
 * claim. Activating starts the buff for the location's bonus duration and plays the location's
 * collect. An upgrade is charged in BlueMites; on success it raises the level, refreshes the
 * bonus, saves and notifies the location.
 */
using System;
using UnityEngine;

namespace Game
{
    public class MapDamageBuffBonusLocationHandler : MapLocationHandlerBase
    {
        protected Buffs.Buff buff;
        protected MapLocationUpgradeStats upgradeStats;

        public MapDamageBuffBonusLocationHandler(MapLocation mapLocation) : base(mapLocation)
        {
            var mapLocationStats = this.mapLocation.Stats;
            this.buff = RemovedLocalPlayer.data.buffs.GetOrCreateNew(mapLocationStats.GetSaveID());
            this.upgradeStats = mapLocationStats.GetUpgradeStats();

            this.UpdateBuffBonus();
        }

        private void UpdateBuffBonus()
        {
            // The level stats are read without a null check, so the table needs an entry for the
            // buff's current level.
            var upgradeLevel = this.GetUpgradeLevel();
            var buffValue = upgradeLevel.Value;
            
            this.buff.SetBuffBonus(EffectedParameter.AllDamage, buffValue);
        }

        // Main functions
        public override void OpenPopup()
        {
            MapDamageBuffBonusLocationPopup.Spawn(new MapDamageBuffBonusLocationPopup.Content
            {
                mapLocation = mapLocation,
                locationHandler = this,
            });
        }

        public override bool IsReadyToCollect()
        {
            return CanActivate();
        }

        public TimeSpan GetTimeLeftToActivate()
        {
            // Example: with a 60-minute interval and the last claim 45 minutes ago, 15 minutes are
            // left; past the interval the result goes negative. The elapsed time is measured from
            // UtcNow, so lastClaimTime is treated as UTC.
            var timeSinceLastActivation = DateTime.UtcNow - buff.lastClaimTime;
            var upgradeLevel = upgradeStats.GetLevelStats(buff.upgradeLevel);
            var activationInterval = TimeSpan.FromMinutes(upgradeLevel.OperateIntervalMinutes);

            return activationInterval - timeSinceLastActivation;
        }

        public bool CanActivate()
        {
            var timeLeftToActivate = GetTimeLeftToActivate();
            return timeLeftToActivate.TotalSeconds <= 0;
        }

        public void ActivateBuff()
        {
            var mapLocationStats = mapLocation.Stats;

            buff.Activate(mapLocationStats.bonusDurationMinutes);
            mapLocation.Collect();
        }

        public void Upgrade()
        {
            // Levels count from zero, and a next level exists only while level + 1 is below
            // GetMaxUpgradeLevel. With a maximum of 3, levels 0 and 1 can upgrade and level 2 is
            // the last.
            if (buff.upgradeLevel +  1 < upgradeStats.GetMaxUpgradeLevel())
            {
                var nextUpgradeLevel = upgradeStats.GetLevelStats(buff.upgradeLevel + 1);
                var upgradeCost = new Funds.Price(CurrencyType.BlueMites, nextUpgradeLevel.UpgradeCost);

                LocalPlayer.data.funds.Consume(upgradeCost, success =>
                {
                    // A failed charge changes nothing. The level is raised before UpdateBuffBonus
                    // so that the bonus reads the new level's Value, and it is saved before the
                    // location raises onUpgrade.
                    if (success)
                    {
                        buff.upgradeLevel++;
                        UpdateBuffBonus();
                        RemovedLocalPlayer.data.buffs.Save();
                        mapLocation.Upgrade();
                    }
                }, "damageBuffUpgrade", "Buffs");
            }
        }

        public bool HasMaxUpgradeLevel()
        {
            return buff.upgradeLevel + 1 >= upgradeStats.GetMaxUpgradeLevel();
        }

        public MapLocationUpgradeStats.UpgradeLevel GetNextUpgradeLevel()
        {
            return buff.upgradeLevel + 1 < upgradeStats.GetMaxUpgradeLevel() ? upgradeStats.GetLevelStats(buff.upgradeLevel + 1) : null;
        }

        public MapLocationUpgradeStats.UpgradeLevel GetUpgradeLevel()
        {
            return upgradeStats.GetLevelStats(buff.upgradeLevel);
        }
    }
}
