/*
 * Persists the tap attack's level and skill level, and computes tap damage and coin upgrade costs
 * from the current hero's stats and balancing values. Damage at a level is baseDamage, times a
 * multiplier from the ability upgrades reached so far, times the tap factor raised to level minus
 * one, rounded up. Upgrade pays the coin cost for one level; when that cost rounds to zero, it
 * instead grants several free levels at once, up to the next skill threshold. Reaching a threshold
 * from SkillUpgradeLevels raises skillLevel. UpdateTapDamage recomputes the active and
 * passive-only damage values from an ability accumulator and decays the approximate tap DPS.
 */
using UnityEngine;
using System;

namespace Game
{
    [Serializer.PersistClass]
    public class TapSkill
    {
        [Serializer.PersistField]
        protected int level;

        [Serializer.PersistField]
        protected int skillLevel;

        /// <summary>
        /// Filled from the balancing data on the first read of SkillUpgradeLevels and shared by all
        /// instances; it is not re-read afterwards.
        /// </summary>
        static int[] skillUpgradeLevels = null;

        public static int[] SkillUpgradeLevels
        {
            get { 
                if (skillUpgradeLevels == null)
                {
                    skillUpgradeLevels = Balancing.Current.tapSkillUpgradeLevels;
                }

                return skillUpgradeLevels;
            }
        }

        /// <summary>
        /// Fetched lazily by GetCurrentStats; its Target supplies the cost, damage and
        /// ability-upgrade stats.
        /// </summary>
        HeroRoster.CurrentHeroStatsHandle statsHandle;

        public static Action<int> onUpgrade;
        public static Action onSkillUpgrade;
        public static Action onTapDamageChanged;

        public TapSkill()
        {
            level = 1;
            skillLevel = 0;
            TapDamageWithActiveBonuses = 0;
            TapDamageWithOnlyPassiveBonuses = 0;
            ApproximateCurrentTapDPS = 0;
        }


        public int Level
        {
            get { return level; }
        }

        public int SkillLevel
        {
            get { return skillLevel; }
        }

        public double TapDamageWithActiveBonuses { get; private set; }
        public double TapDamageWithOnlyPassiveBonuses { get; private set; }

        public double ApproximateCurrentTapDPS { get; private set; }

        HeroStatsBase GetCurrentStats()
        {
            if (statsHandle == null)
            {
                statsHandle = HeroRoster.GetCurrentHeroStatsHandle("TAPSKILL");
            }
            return statsHandle.Target;
        }

        AbilityList CurrentAbilityList
        {
            get { return AbilityList.Current; }
        }

        double baseCost { get { return GetCurrentStats().baseCost; } }
        double levelingCostFactor { get { return GetCurrentStats().levelingCostFactor; } }
        double baseDamage { get { return GetCurrentStats().activationBaseDamage; } }

        private double GetLevelDamage(int targetLevel)
        {
            // Level 0 and below give no damage, so GetUpgradedDamageIncrease at level 1 equals the
            // full level-1 damage.
            if (targetLevel < 1)
            {
                return 0;
            }

            double tapFactor = Balancing.Current.GetValue(BalancingConstantId.TapDamageFactor);

            // Example: multiplier 1.5, baseDamage 10, tap factor 1.1 and level 3 give ceil(1.5 *
            // 10 * 1.21) = ceil(18.15) = 19.
            return Math.Ceiling(
                GetDamageMultiplier(skillLevel) * baseDamage *
                Math.Pow(tapFactor, (targetLevel - 1))
            );
        }

        public double GetDamage()
        {
            return GetLevelDamage(level);
        }

        private double GetUpgradedDamageIncrease()
        {
            return GetLevelDamage(level) - GetLevelDamage(level - 1);
        }

        public double GetUpgradeCost(int? level = null)
        {
            int applicableLevel = level ?? this.level;

            // Max keeps the cost at least baseCost even if the factor is below 1. Example:
            // baseCost 5, factor 2 and level 4 give 5 * 8 = 40 before rounding.
            double cost = baseCost * Math.Max(1, Math.Pow(levelingCostFactor, (applicableLevel - 1)));

            // Rounding can give zero, and a zero cost is what marks a level as free for
            // GetAmountOfFreeLevels and Upgrade.
            return LocalPlayer.data.funds.coins.RoundToMinCostUnitsOrZero(cost);
        }

        private int GetAmountOfFreeLevels(int startLevel)
        {
            int currentLevel = startLevel;
            // Counts consecutive zero-cost levels starting at startLevel and stops at the first
            // paid level.
            while (GetUpgradeCost(currentLevel) <= 0)
            {
                currentLevel++;
            }
            return (currentLevel - startLevel);
        }

        public void Upgrade()
        {
            double cost = GetUpgradeCost();
            // A zero cost skips payment and grants the run of free levels in one step; only the
            // paid path calls SaveAndApply.
            if (cost == 0)
            {
                UpgradeMultiLevel();
            }
            else if (LocalPlayer.data.funds.coins.Consume(cost))
            {
                UpgradeLevel();
                LocalPlayer.data.attacks.SaveAndApply();
            }
        }

        public int GetSkillUpgradeLevel()
        {
            return GetSkillUpgradeLevel(skillLevel);
        }

        public int GetSkillUpgradeLevel(int skillLevel)
        {
            // Skill levels index the table from 1, so skill level 1 reads entry 0. Values at or
            // beyond the table length return the last entry.
            if (1 <= skillLevel && skillLevel < SkillUpgradeLevels.Length)
            {
                return SkillUpgradeLevels[skillLevel - 1];
            }
            else if (skillLevel < 1)
            {
                return 0;
            }
            else
            {
                return SkillUpgradeLevels[SkillUpgradeLevels.Length - 1];
            }
        }

        public int GetNextSkillLevel()
        {
            // The next threshold is the entry at index skillLevel, so skill level 0 targets the
            // first entry; once the table is exhausted, the result is 0.
            if (skillLevel < SkillUpgradeLevels.Length)
            {
                return SkillUpgradeLevels[skillLevel];
            }

            return 0;
        }

        public double GetDamageMultiplier(int skillLevel)
        {
            HeroStatsBase stats = GetCurrentStats();

            // Apply non-applied skill ups
            int intendedSkillLevel = skillLevel + 1;
            double mult = 1;
            for (int i = 0; i < intendedSkillLevel; i++)
            {
                double bonus = CurrentAbilityList.GetStats(stats.abilityUpgrades[i]).GetAdditiveEffect(EffectedParameter.SingleDamage);
                mult *= 1 + bonus;
            }

            return mult;
        }

        public double GetNextSkillUpgradeEffect()
        {
            return GetSkillUpgradeEffect(skillLevel);
        }

        public double GetSkillUpgradeEffect(int skillLevel)
        {
            HeroStatsBase stats = GetCurrentStats();

            // Past the last ability upgrade, the effect is a neutral factor of 1.
            if (skillLevel + 1 >= stats.abilityUpgrades.Length)
            {
                return 1;
            }

            // Index skillLevel + 1 is the first entry that GetDamageMultiplier does not yet
            // include at this skill level.
            return 1 + CurrentAbilityList.GetStats(stats.abilityUpgrades[skillLevel + 1]).GetAdditiveEffect(EffectedParameter.SingleDamage);
        }

        void UpgradeMultiLevel()
        {
            int freeLevels = GetAmountOfFreeLevels(level);
            int nextSkillLevel = GetNextSkillLevel();
            // Example: at level 10 with next threshold 15 and 8 free levels, the free levels clamp
            // to 5, which equals levelUps, so level becomes 15 and skillLevel rises.
            int levelUps = nextSkillLevel - level;
            freeLevels = Mathf.Clamp(freeLevels, 0, levelUps);
            bool isSkillUp = freeLevels == levelUps;
            level += freeLevels;
            if (isSkillUp)
            {
                skillLevel++;
            }
            if (onUpgrade != null)
            {
                onUpgrade(freeLevels);
            }
            if (isSkillUp && onSkillUpgrade != null)
            {
                onSkillUpgrade();
            }
        }

        void UpgradeLevel()
        {
            level++;

            // Reaching the next threshold exactly raises the skill level by one.
            if (level == GetNextSkillLevel())
            {
                skillLevel++;
                if (onSkillUpgrade != null)
                {
                    onSkillUpgrade();
                }
            }

            if (onUpgrade != null)
            {
                onUpgrade(1);
            }
        }

        public void UpdateTapDamage(AbilityAccumulator abilityAccumulator)
        {
            double damage = GetDamage();
            double oldValue = TapDamageWithActiveBonuses;
            TapDamageWithActiveBonuses = damage * abilityAccumulator.TapDamageMultiplier * abilityAccumulator.AllDamageMultiplier;
            TapDamageWithOnlyPassiveBonuses = damage * abilityAccumulator.GetPassiveMultiplier(EffectedParameter.TapDamage) * abilityAccumulator.GetPassiveMultiplier(EffectedParameter.AllDamage);

            // Each call removes the fraction deltaTime of the current value. Called once per frame
            // at 0.02 s per frame, this drops it by 2% per frame.
            ApproximateCurrentTapDPS -= ApproximateCurrentTapDPS * Time.deltaTime;

            // Listeners are notified only when the active-bonus damage changes by more than Big's
            // approximate comparison allows.
            if (!Big.AreApproximatelyEqual(oldValue, TapDamageWithActiveBonuses))
            {
                onTapDamageChanged?.Invoke();
            }
        }

        public void AddToApproximateCurrentTapDPS(double damage)
        {
            // Damage added here is decayed in UpdateTapDamage, so the value reflects recent taps.
            ApproximateCurrentTapDPS += damage;
        }
    }
}
