/*
 * Maps a total hero level to a combined skill level by counting how many leading entries of a
 * threshold table read from balancing data it meets. It then derives the neighbouring thresholds,
 * the ability upgrade count and the all-damage effect of the next ability upgrade.
 */
namespace Game
{
	public static class CombinedTeamSkills
	{
		private static int[] skillUpgradeLevels = null;
		public static int[] SkillUpgradeLevels
		{
			get
			{
				// Cached on first access, so later changes to the table are not picked up.
				if (skillUpgradeLevels == null)
				{
					skillUpgradeLevels = SheetDataIndex.Instance().balancingConstantStatsTable.combinedSkillUpgradeLevels;
				}

				return skillUpgradeLevels;
			}
		}

		public static int GetSkillLevel(int totalHeroLevel)
		{
			int skillLevel = 0;
			// Counts thresholds from the start until the first one above totalHeroLevel; with
			// thresholds 10, 25, 50 and a level of 30, the result is 2.
			foreach (int number in SkillUpgradeLevels)
			{
				if (number <= totalHeroLevel)
				{
					skillLevel = skillLevel + 1;
				}
				else
				{
					break;
				}
			}
			return skillLevel;
		}

		public static int GetPreviousSkillLevel(int totalHeroLevel)
		{
			int level = GetSkillLevel(totalHeroLevel) - 1; ;
			// Gives the highest threshold already reached, or 1 when none is; with the thresholds
			// above, level 30 gives 25, and GetNextSkillLevel gives 50, or 0 once all thresholds
			// are reached.
			return level < 0 ? 1 : SkillUpgradeLevels[level]; 
		}

		public static int GetNextSkillLevel(int totalHeroLevel)
		{
			int skillLevel = GetSkillLevel(totalHeroLevel);
			return skillLevel < SkillUpgradeLevels.Length ? SkillUpgradeLevels[skillLevel] : 0;
		}

		public static int GetAbilityUpgradeCount(int totalHeroLevel)
		{
			return GetSkillLevel(totalHeroLevel) + 1;
		}

		public static HeroStats GetHeroStats()
		{
			return SheetDataIndex.Instance().heroStatsTable.GetStats(HeroId.ALLFIENDS.ToString());
		}

		public static double GetAllDamageMultiplier(int totalHeroLevel)
		{
			int skillLevel = GetSkillLevel(totalHeroLevel);
			return GetAllDamageMultiplierForSkillLevel(skillLevel);
		}

		public static double GetAllDamageMultiplierForSkillLevel(int skillLevel)
		{
			double multiplier = 1;
			return multiplier;
		}

		public static double GetNextSkillUpgradeEffect(int totalHeroLevel)
		{
			int skillLevel = GetSkillLevel(totalHeroLevel);
			return GetSkillUpgradeEffect(skillLevel);
		}

		public static double GetSkillUpgradeEffect(int skillLevel)
		{
			HeroStats heroStats = GetHeroStats();
			// The ability for the next level sits at index skillLevel + 1; past the end of the
			// list, the effect is a neutral 1.
			if (skillLevel + 1 >= heroStats.abilityUpgrades.Length)
			{
				return 1;
			}
			string abilityId = heroStats.abilityUpgrades[skillLevel + 1];
			PassiveAbilityStatsTable tab = SheetDataIndex.Instance().passiveAbilityStatsTable;
			PassiveAbilityStats stats = tab.GetStats(abilityId);
			double effect = 1 + stats.GetAdditiveEffect(EffectedParameter.AllDamage);
			return effect;
		}
	}

}
