using System;
using Serializer;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// A hero that the player owns: its level in the current journey and whether it is in the
	/// active team. Level 0 is a hero out of the team; buying it is the step to level 1.
	/// </summary>
	[PersistClass]
	public class Hero
	{
		public static Action<Hero, int> onUpgradeLevel;
		public static Action<Hero> onSkillUpgrade;
		public static Action<Hero> onLevelDataRecalculated;

		/// <summary>
		/// The values that follow from the level, recalculated whenever it changes.
		/// </summary>
		public class LevelData
		{
			/// <summary>Damage of one attack.</summary>
			public double Damage;
			/// <summary>Coins for the next level.</summary>
			public double UpgradeCost;
		}

		[PersistField]
		protected int level;

		[PersistField]
		protected int skillLevel;

		[PersistField]
		protected bool isInActiveTeam;

		/// <summary>
		/// Used when loading saved data. Type stays null until InitLoaded runs.
		/// </summary>
		public Hero()
		{
			level = 0;
			skillLevel = 0;
			isInActiveTeam = false;
			levelData = new LevelData();
		}

		public Hero(HeroId heroId) : this()
		{
			InitLoaded(heroId);
		}

		public HeroType Type { get; private set; }
		public LevelData levelData { get; private set; }

		public int LinearLevel { get { return level; } }
		public int SkillLevel { get { return skillLevel; } }
		public bool IsInActiveTeam { get { return isInActiveTeam; } }

		/// <summary>
		/// The thresholds of the skill levels: skill level n is reached at level
		/// SkillUpgradeLevels[n - 1].
		/// </summary>
		static int[] SkillUpgradeLevels
		{
			get { return Balancing.Current.skillUpgradeLevels; }
		}

		public void InitLoaded(HeroId heroId)
		{
			Type = HeroType.GetById(heroId.ToString());
			RecalculateLevelData();
		}

		internal void Join()
		{
			isInActiveTeam = true;
			UpgradeLevel();
		}

		/// <summary>
		/// Out of the team at level 0, as a new journey starts.
		/// </summary>
		internal void Leave()
		{
			isInActiveTeam = false;
			level = 0;
			skillLevel = 0;
			RecalculateLevelData();
		}

		public bool CanUpgradeLevel()
		{
			return isInActiveTeam;
		}

		public void UpgradeLevel()
		{
			level++;
			// The skill level rises exactly when the level reaches the next threshold.
			bool isSkillUp = level == GetNextSkillUpgradeLinearLevel();
			if (isSkillUp)
			{
				skillLevel++;
			}
			RecalculateLevelData();

			if (onUpgradeLevel != null)
			{
				onUpgradeLevel(this, 1);
			}
			if (isSkillUp && onSkillUpgrade != null)
			{
				onSkillUpgrade(this);
			}
		}

		/// <summary>
		/// Coins for the step from the given level, baseCost * levelingCostFactor^level rounded to
		/// the coins' units: buying (from level 0) costs baseCost.
		/// </summary>
		public double GetUpgradeCost(int fromLevel)
		{
			HeroStatsBase stats = Type.Stats;
			double cost = stats.baseCost * Math.Pow(stats.levelingCostFactor, fromLevel);
			return LocalPlayer.data.funds.coins.RoundToMinCostUnitsOrZero(cost);
		}

		/// <summary>
		/// Damage of one attack at the level: ceil(multiplier * (baseDamage + damagePerLevel *
		/// (level - 1))), 0 below level 1.
		/// </summary>
		double GetLevelDamage(int targetLevel)
		{
			if (targetLevel < 1)
			{
				return 0;
			}

			HeroStatsBase stats = Type.Stats;
			return Math.Ceiling(GetDamageMultiplier() * (stats.activationBaseDamage + stats.activationDamagePerLevel * (targetLevel - 1)));
		}

		/// <summary>
		/// Multiplies (1 + SingleDamage bonus) over abilityUpgrades[0..skillLevel], as the tap skill
		/// does.
		/// </summary>
		double GetDamageMultiplier()
		{
			string[] abilityUpgrades = Type.Stats.abilityUpgrades;
			double mult = 1;
			for (int i = 0; i <= skillLevel && i < abilityUpgrades.Length; i++)
			{
				mult *= 1 + AbilityList.Current.GetStats(abilityUpgrades[i]).GetAdditiveEffect(EffectedParameter.SingleDamage);
			}
			return mult;
		}

		void RecalculateLevelData()
		{
			levelData.Damage = GetLevelDamage(level);
			levelData.UpgradeCost = GetUpgradeCost(level);

			if (onLevelDataRecalculated != null)
			{
				onLevelDataRecalculated(this);
			}
		}

		/// <summary>
		/// The level at which the current skill level was reached, 0 before the first.
		/// </summary>
		public int GetSkillUpgradeLinearLevel()
		{
			return skillLevel < 1 ? 0 : SkillUpgradeLevels[Mathf.Min(skillLevel, SkillUpgradeLevels.Length) - 1];
		}

		/// <summary>
		/// The level of the next skill level, 0 once every threshold is reached.
		/// </summary>
		public int GetNextSkillUpgradeLinearLevel()
		{
			return skillLevel < SkillUpgradeLevels.Length ? SkillUpgradeLevels[skillLevel] : 0;
		}

		/// <summary>
		/// True when the next level gives a skill level whose ability is an evolution.
		/// </summary>
		public bool IsEvolutionUpgradeNext()
		{
			return level + 1 == GetNextSkillUpgradeLinearLevel() && Type.GetSkillUpgradeStats(skillLevel).effectedParameter == EffectedParameter.Evolution;
		}

		/// <summary>
		/// The icon of the evolution stage: the count of evolutions among the abilities gained,
		/// held at the last icon.
		/// </summary>
		public Sprite GetEvolutionStageIconSprite()
		{
			int evolutionStage = 0;
			for (int i = 0; i < skillLevel; i++)
			{
				if (Type.GetSkillUpgradeStats(i).effectedParameter == EffectedParameter.Evolution)
				{
					evolutionStage++;
				}
			}

			Sprite[] iconSprites = Type.Stats.iconSprites;
			return iconSprites.Length > 0 ? iconSprites[Mathf.Min(evolutionStage, iconSprites.Length - 1)] : null;
		}
	}
}
