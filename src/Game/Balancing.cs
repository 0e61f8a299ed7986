using UnityEngine;
using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// One set of balancing constants: a copy of the shared table, with the override set for name
	/// applied by id.
	/// </summary>
	public class BalancingValues : GameModeContextPart
	{
		// Table of monster healths at each stage number.
		private double[] stageEncounterHealths = null;

		internal BalancingValues(string name)
		{
			Init(name);
		}

		// The name of this balancing, null if main
		public string name { get; private set; }

		/// <summary>
		/// Null and empty names both mean main. Only the main balancing uses the rigged values for
		/// stages 1 and 2.
		/// </summary>
		private bool IsMainBalancing { get { return string.IsNullOrEmpty(name); } }

		public BalancingConstantStatsTable.BalancingConstant[] balancingConstants { get; private set; }

		/// <summary>
		/// Contains an encounter health mutliplication factor for each difficulty group as defined in balancing constants.
		/// Only one item being used right now.
		/// </summary>
		/// <value>The encounter health base factors.</value>
		public double[] encounterHealthBaseFactors { get; private set; }
		/// <summary>
		/// Used for defining the upgrade levels of free hero skills, used as <see cref="ColorPowerSkillUpgradeLevels"/>.
		/// </summary>
		/// <value>The skill upgrade levels.</value>
		public int[] skillUpgradeLevels { get; private set; }
		/// <summary>
		/// Used for defining the upgrade levels of free tap skills, used as <see cref="ColorPowerSkillUpgradeLevels"/>.
		/// Can't use skillUpgradeLevels structure, because it has different amount of stages.
		/// </summary>
		/// <value>The tap skill upgrade levels.</value>
		public int[] tapSkillUpgradeLevels { get; private set; }
		/// <summary>
		/// Used for defining the upgrade levels of colorpower skills, used as <see cref="ColorPowerSkillUpgradeLevels"/>.
		/// </summary>
		/// <value>The color power skill upgrade levels.</value>
		public int[] colorPowerSkillUpgradeLevels { get; private set; }
		/// <summary>
		/// Rigged health for the first stage enemies used on the tutorial section, leading up to the first boss.
		/// </summary>
		/// <value>The rigged stage1 enemy healths.</value>
		public int[] riggedStage1EnemyHealths { get; private set; }
		public int riggedStage1BossHealth { get; private set; }
		/// <summary> The duration defining the boss timer in seconds.</summary>
		public int riggedStage1BossDuration { get; private set; }
		public int riggedStage2BossHealth { get; private set; }
		/// <summary>
		/// Rigged health for the second stage enemies used on the tutorial section, leading up to the first boss.
		/// </summary>
		/// <value>The rigged stage2 enemy healths.</value>
		public int[] riggedStage2EnemyHealths { get; private set; }
		/// <summary> How often are the heroes switched, only applicable if WorldSettings.switchHeroes is true. </summary>
		public double heroSwitchInterval { get; private set; }
		/// <summary> Multiplier for guaranteed critical damage. </summary>
		public double criticalDamageMultiplier { get; private set; }
		public int[] fiendshipUpgradeLevels { get; private set; }
		public int[] meteorbOpenOrbCounts { get; private set; }
		public float comboFrenzyDurationMin { get; private set; }
		public float comboFrenzyDurationMax { get; private set; }
		public int comboFrenzyActivationChargeMin { get; private set; }
		public float comboFrenzyTimeExponent { get; private set; }
		public double blitzThresholdFactor { get; private set; }
		public int minimumBlitzStagesForUber { get; private set; }
		public int normalBlitzStagesAfterUber { get; private set; }
		public float uberBlitzStagesPerSecond { get; private set; }
		public double tapDamageStageFactor { get; private set; }
		public int meteorbPowerRechargeShortcutPrice { get; private set; }

		// king info
		public double kingHealthMultiplier { get; private set; }
		public double[] kingHealthMilestones { get; private set; }
		public int[] kingMilestoneOrbs { get; private set; }
		public int initialGoldCount { get; private set; }

		// quests
		public int[] questRewardGold { get; private set; }

		public float relicSlotRefundFactor { get; private set; }

		// Subscription Items
		public float crystalRewardExponential { get; private set; }

		// public methods
		public double GetValue(BalancingConstantId id) { return balancingConstants[(int)id].value; }
		public double[] GetValues(BalancingConstantId id) { return balancingConstants[(int)id].values; }
		/// <summary>
		/// Only the first difficulty group factor is read.
		/// </summary>
		public double GetDifficultyGroupEncounterHealthBaseFactor() { return encounterHealthBaseFactors[0]; }
		public double CalculateEncounterHealth(int stageNumber) {

			// has not been yet generated
			if (stageEncounterHealths == null) {
				GenerateStageEncounterHealthTable();
			}

			// The stage is clamped to 0..max main stage, so stages past the table reuse the last
			// health value. The table is built once, on first use.
			return stageEncounterHealths[Mathf.Clamp(stageNumber, 0, stageEncounterHealths.Length - 1)];
		}

		public double CalculateBossEncounterHealth(int stageNumber) {
			// Bosses get 10x normal health up to stage 10 and 12x after. Normal health 100 at
			// stage 11 gives a 1200 boss.
			double bossMultiplier = stageNumber <= 10 ? 10 : 12;
			return CalculateEncounterHealth(stageNumber) * bossMultiplier;
		}

		public double CalculateEncounterHealth(int stageNumber, int encounterIndex, bool isBoss) {
			if (IsMainBalancing) {
				// encounterIndex is clamped, so encounters past the rigged list reuse its last
				// entry.
				if (stageNumber == 1) { // rigged special values for beginning of world
					return isBoss ? riggedStage1BossHealth : riggedStage1EnemyHealths[Mathf.Clamp(encounterIndex, 0, riggedStage1EnemyHealths.Length - 1)];
				} else if (stageNumber == 2) {
					return isBoss ? riggedStage2BossHealth : riggedStage2EnemyHealths[Mathf.Clamp(encounterIndex, 0, riggedStage2EnemyHealths.Length - 1)];
				}
			}

			// non-rigged default
			return isBoss ? CalculateBossEncounterHealth(stageNumber) : CalculateEncounterHealth(stageNumber);
		}

		public double CalculateLootCoinsForHealth(double health) {
			// One coin per 10 health, rounded up: 95 health gives 10 coins.
			return Math.Ceiling(health / 10);
		}

		public double CalculateLootCoins(StageDefinition stageDefinition, bool isBoss, double? health = null) {
			return CalculateLootCoins(stageDefinition.StageNumber, isBoss, health);
		}

		public double CalculateLootCoins(int stageNumber, bool isBoss, double? health = null) {
			// On main, the stage 1 boss pays a fixed constant and any passed health is ignored.
			if (stageNumber == 1 && IsMainBalancing && isBoss) { // riggged encounters
				return GetValue(BalancingConstantId.RiggedStage1BossMites);
			}

			// A passed health overrides the computed one. Rigged healths only apply here if the
			// caller passes them in.
			double healthToUse = health.HasValue ? health.Value : isBoss ? CalculateBossEncounterHealth(stageNumber) : CalculateEncounterHealth(stageNumber);

			return CalculateLootCoinsForHealth(healthToUse);
		}

		public double CalculateMitePrize(Prize prize, SaveData saveData) {
			double finalAmount = 0;
			if (prize != null && prize.stats != null) {
				double modifier = prize.stats.modifier;
				int resetStage = prize.resetStage;

				if (modifier > 0 && resetStage > 0) {
					// Multipliers of 1 or less count as 1.
					double multiplier = (prize.multiplier > 1 ? prize.multiplier : 1);
					// The stage is scaled down by the modifier, with a minimum of 1: resetStage
					// 100 with modifier 4 gives stage 25.
					int relativeStage = Mathf.Max(1, Mathf.RoundToInt((float)(resetStage / modifier)));

					// This uses the three-argument health, so on main the rigged stage 1 or 2
					// enemy health applies when relativeStage is 1 or 2.
					double baseMites = CalculateLootCoins(relativeStage, false, CalculateEncounterHealth(relativeStage, 0, false));
					finalAmount = Big.RoundCost(baseMites * multiplier);
				} else {
					// Without a positive modifier and reset stage, the flat prize amount is used.
					finalAmount = prize.stats.amount;
				}

				// some ui depends on prizes having positive value or not, so lets make sure no positive prizes are rounded to 0
				double rewardedValueLimit = (saveData != null ? saveData.funds.coins.minPositivePrice : 1);
				// Without save data, the floor is 1.
				if (finalAmount > 0 && finalAmount < rewardedValueLimit)
					finalAmount = rewardedValueLimit;
			}
			return finalAmount;
		}

		public double CalculatePostResetCoinCount(SaveData saveData) {
			// next reset stage
			StageDefinition nextResetStage = StageDefinition.GetStageAfterReset(saveData); 

			// Base reset mites are not available since first stage can never be a reset stage,
			// linger on this case here in case that ever changes
			if (nextResetStage.StageNumber <= 1) {
				return 0; 
			}

			// Figure out normal and boss mites for the given stage
			double normalMites = CalculateLootCoins(nextResetStage, false);
			double bossMites = CalculateLootCoins(nextResetStage, true);

			double stageMites = bossMites + 9f * normalMites; // +9 because we don't hit boss twice in a stage

			// The result is (4.333 + 0.105 * treasure^2 + 0.236 * loot) * stageMites * mitesDrop,
			// using the passive multipliers. With all multipliers at 1, this is 4.674 *
			// stageMites.
			double dungeonKeys = 4.333;

			double treasureOpenings = 0.105 * Math.Pow((double)saveData.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.TreasureChance), 2);

			double lootOpenings = 0.236 * saveData.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.LootMitesDrop); 

			double entitiesTimeBonusFactor = (dungeonKeys + treasureOpenings + lootOpenings) * stageMites * saveData.abilityAccumulator.GetPassiveMultiplier(EffectedParameter.MitesDrop);

			return entitiesTimeBonusFactor;
		}

		public double GetBossBaseDuration(int stageNumber) {
			if (stageNumber == 1 && IsMainBalancing) {
				// Only the main stage 1 boss uses the rigged timer. Every other boss uses the
				// global boss time.
				return riggedStage1BossDuration;
			}
			return GameSettings.Instance().stageSettings.bossTime;
		}

		public int CalculateLastBlitzStage(StageList stageList, int startStage, double dps) {
			// Calculate the stage we're able to blitz to
			int lastBlitzableStage = startStage;
			double threshold = blitzThresholdFactor;
			int maxStageNumber = stageList.MaxStageNumber;
			// dps is compared against non-boss health times the threshold factor. Starting at 5,
			// if dps beats stages 5 to 7 but not 8, the loop stops at 8 and 7 is returned. If
			// startStage is not beaten, startStage - 1 is returned. The result never exceeds
			// maxStageNumber - 1.
			while(lastBlitzableStage < maxStageNumber && dps > CalculateEncounterHealth(lastBlitzableStage) * threshold) {
				++lastBlitzableStage;
			}

			return Mathf.Min(lastBlitzableStage - 1, maxStageNumber - 1);
		}

		// Get the stage to open shortcut portal to.
		public int GetPortalOpenStage()
		{
			return (int)Math.Round(GetValue(BalancingConstantId.PortalOpenStage));
		}

		// Calculate reset rad crystals for given stage
		public double CalculateResetCrystals(SaveData saveData, int stageNumber)
		{
			// Calculate the relative stage compared to the stage player has unlocked the skill.
			// If the stage is less than the skill portal open stage, 0 crystals will be returned.
			int portalOpenStage = GetPortalOpenStage();
			// At the portal stage itself, relativeStage is 0, which gives the base crystal count
			// rather than 0.
			int relativeStage = stageNumber - portalOpenStage; // Get Stage value
			
			return CalculateResetCrystalsForRelativeStage(saveData, relativeStage);
		}

		public double CalculateCrystalIncreaseForStage(SaveData saveData, int stageNumber) {
			double currentStageCrystals = CalculateResetCrystals(saveData, stageNumber);
			return CalculateResetCrystals(saveData, stageNumber + 1) - currentStageCrystals;
		}

		private double CalculateResetCrystalsForRelativeStage(SaveData saveData, int relativeStage)
		{
			if (relativeStage < 0)
				return 0;

			double baseCrystalCount = GetValue(BalancingConstantId.ResetCrystalsBase);
			// Growth is applied once per stage past the portal. With base 5, exponent 1 and linear
			// increase 2, relative stage 2 gives 9. Each call loops relativeStage times.
			for (int i = 1; i <= relativeStage; i++)
			{
				baseCrystalCount = GetNextStageCrystals(baseCrystalCount);
			}
			// Multiply the base reset crystal count by the crystal drop -ability
			return Big.RoundToNearest(baseCrystalCount * saveData.abilityAccumulator.GetCurrentMultiplier(EffectedParameter.CrystalDrop), GetValue(BalancingConstantId.ResetCrystalsRoundToNearest));
		}

		private double GetNextStageCrystals(double currentStageCrystals) {
			return Math.Ceiling(
					Math.Pow(currentStageCrystals, GetValue(BalancingConstantId.ResetCrystalsExponential)) + GetValue(BalancingConstantId.ResetCrystalsLinearIncrease)
				);
		}

		private void GenerateStageEncounterHealthTable() {
			// calculating with the main track only
			int maxStageNumber = Stages.Main.MaxStageNumber;

			// Stages are 1-indexed, add 1 for convenience
			stageEncounterHealths = new double[maxStageNumber + 1]; 

			// Index 0 is filled too, so clamped stage 0 still gets a value. The table is sized
			// from main track stages even for event balancings.
			for (int i = 0; i < stageEncounterHealths.Length; ++i) {
				stageEncounterHealths[i] = CalculateEncounterHealthInternal(i);
			}
		}

		private double CalculateEncounterHealthInternal(int stageNumber) {
			// currently only using difficulty 0
			double baseMultiplier = GetDifficultyGroupEncounterHealthBaseFactor();

			// Factors below 1.25 are raised to 1.25, so health grows at least that fast per stage.
			double minimumMultiplier = 1.25;
			if(baseMultiplier < minimumMultiplier) {
				baseMultiplier = minimumMultiplier;
			}

			double adjustedStageNumber = stageNumber - 1;
			double basicValue = 10;
			// health = ceil(10 * m^(s-1) + 10 * (s-1)). With m = 1.25, stage 1 gives 10, stage 2
			// gives 23 and stage 3 gives 36.
			return Math.Ceiling(
				basicValue * Math.Pow(baseMultiplier, adjustedStageNumber) + basicValue * adjustedStageNumber
			);
		}

		public double GetMaxOfflineTimeInSeconds(AbilityAccumulator abilityAccumulator) {
			double constant = GetValue(BalancingConstantId.OfflineMitesMaxTime);
			// The skill value is added as seconds to the constant. A null accumulator leaves just
			// the constant.
			double fromSkill = abilityAccumulator != null ? abilityAccumulator.GetCurrentMultiplier(EffectedParameter.MaximumOfflineTime) : 0;
			return constant + fromSkill;
		}

		internal void OnActivated() {
		}

		private void Init(string name)
		{
			this.name = name;
			var balancingConstantStatsTable = SheetDataIndex.Instance().balancingConstantStatsTable;
			// Copying keeps overrides from changing the shared table's array.
			var index = balancingConstantStatsTable.balancingConstants.Length;
			balancingConstants = new BalancingConstantStatsTable.BalancingConstant[index];
			for (int i = 0; i < index; ++i) {
				balancingConstants[i] = balancingConstantStatsTable.balancingConstants[i];
			}
			var overrideSet = balancingConstantStatsTable.GetOverrideSet(name);

			if (overrideSet != null) {
				for (int i = 0; i < overrideSet.overrides.Length; ++i) {
					var idValue = overrideSet.overrides[i].idValue;
					// Overrides replace entries by id. For a repeated id, the last override wins.
					balancingConstants[(int)idValue] = overrideSet.overrides[i];
				}
			}

			// Cloned so changes to this array do not reach the shared table's values.
			encounterHealthBaseFactors = (double[])GetValues(BalancingConstantId.EncounterHealthBaseFactor).Clone();

			// rounded value sets
			skillUpgradeLevels = RoundToIntArray(GetValues(BalancingConstantId.SkillUpgradeLevels));
			tapSkillUpgradeLevels = RoundToIntArray(GetValues(BalancingConstantId.TapSkillUpgradeLevels));
			colorPowerSkillUpgradeLevels = RoundToIntArray(GetValues(BalancingConstantId.ColorPowerSkillUpgradeLevels));
			riggedStage1EnemyHealths = RoundToIntArray(GetValues(BalancingConstantId.RiggedStage1EnemyHealths));
			riggedStage1BossHealth = Mathf.RoundToInt((float)GetValue(BalancingConstantId.RiggedStage1BossHealth));
			riggedStage1BossDuration = Mathf.RoundToInt((float)GetValue(BalancingConstantId.RiggedStage1BossDuration));
			riggedStage2EnemyHealths = RoundToIntArray(GetValues(BalancingConstantId.RiggedStage2EnemyHealths));
			riggedStage2BossHealth = Mathf.RoundToInt((float)GetValue(BalancingConstantId.RiggedStage2BossHealth));
			heroSwitchInterval = GetValue(BalancingConstantId.HeroSwitchInterval);
			criticalDamageMultiplier = GetValue(BalancingConstantId.CriticalDamageMultiplier);
			fiendshipUpgradeLevels = RoundToIntArray(GetValues(BalancingConstantId.FiendshipUpgradeLevels));
			meteorbOpenOrbCounts = RoundToIntArray(GetValues(BalancingConstantId.MeteorbOpenOrbCounts));
			comboFrenzyDurationMin = (float)GetValue(BalancingConstantId.ComboFrenzyDurationMin);
			comboFrenzyDurationMax = (float)GetValue(BalancingConstantId.ComboFrenzyDurationMax);
			comboFrenzyActivationChargeMin = Mathf.RoundToInt((float)GetValue(BalancingConstantId.ComboFrenzyActivationChargeMin));
			comboFrenzyTimeExponent = (float)GetValue(BalancingConstantId.ComboFrenzyTimeExponent);
			blitzThresholdFactor = GetValue(BalancingConstantId.BlitzThresholdFactor);
			minimumBlitzStagesForUber = Mathf.RoundToInt((float)GetValue(BalancingConstantId.MinimumBlitzStagesForUber));
			normalBlitzStagesAfterUber = Mathf.RoundToInt((float)GetValue(BalancingConstantId.NormalBlitzStagesAfterUber));
			uberBlitzStagesPerSecond = (float)GetValue(BalancingConstantId.UberBlitzStagesPerSecond);
			tapDamageStageFactor = GetValue(BalancingConstantId.TapDamageStageFactor);
			meteorbPowerRechargeShortcutPrice = Mathf.RoundToInt((float)GetValue(BalancingConstantId.MeteorbPowerRechargeShortcutPrice));
			kingHealthMultiplier = GetValue(BalancingConstantId.KingHealthMultiplier);
			kingHealthMilestones = (double[])GetValues(BalancingConstantId.KingHealthMilestones).Clone();
			kingMilestoneOrbs = RoundToIntArray(GetValues(BalancingConstantId.KingMilestoneOrbs));
			initialGoldCount = Mathf.RoundToInt((float)GetValue(BalancingConstantId.InitialGoldCount));
			questRewardGold = RoundToIntArray(GetValues(BalancingConstantId.QuestRewardGold));
		}

		/// <summary>
		/// Null passes through as null. Math.Round rounds halves to even, so 2.5 becomes 2.
		/// </summary>
		private static int[] RoundToIntArray(double[] values) {
			if(values == null) {
				return null;
			}
			int[] results = new int[values.Length];

			for(int i = 0; i < values.Length; ++i) {
				results[i] = (int)Math.Round(values[i]);
			}

			return results;
		}

		public override void UseInCurrentContext()
		{
			Balancing.SetCurrentBalancing(this);
		} 
	}

	/// <summary>
	/// Main is created lazily, and current points at main until another balancing is set.
	/// </summary>
	public static class Balancing
	{
		// the current balancing for the current world
		private static BalancingValues current;

		// the balancing values for the main track
		private static BalancingValues main;

		// balancings for various special context events
		private static Dictionary<string, BalancingValues> namedBalancings;

		public static BalancingValues Current {
			get {
				if (current == null) {
					Init();
				}
				return current;
			}
		}

		public static BalancingValues Main
		{
			get {
				if (main == null) {
					Init();
				}
				return main;
			}
		}

		static Balancing()
		{
		}

		private static void Init()
		{
			if (main == null) {
				main = new BalancingValues(null);
			}

			if (namedBalancings == null) {
				namedBalancings = new Dictionary<string, BalancingValues>();
			}

			if (current == null) {
				SetCurrentBalancing(main);
			}
		}

		public static void SetCurrentBalancing(ProgressionTrack track, string name) {
			var balancing = GetBalancing(track, name);
			// Event names without a balancing fall back to Main, so this check never skips in
			// practice.
			if (balancing != null) {
				SetCurrentBalancing(balancing);
			}
		}
		
		public static void SetCurrentBalancing(BalancingValues balancingValues) {
			if (balancingValues != null) {
				current = balancingValues;
				// OnActivated runs on every call, including when the same instance is set again.
				current.OnActivated();
			}
		}

		public static BalancingValues GetBalancing(ProgressionTrack track, string name) {
			if (track == ProgressionTrack.Event) {
				// only event-related contexts vary balancing depending on world enter name
				return GetNamedBalancing(name);
			}
			else {
				// progression based tracks will get the maintrack balancing always
				return Main;
			}

		}

		// Get the specific balancing by name, or main track balancing if balancing for that name is not found.
		public static BalancingValues GetNamedBalancing(string name)
		{
			if (namedBalancings == null) {
				Init();
			}

			BalancingValues balancing = null;

			// Null or empty names go straight to Main without caching. Names with no override set
			// cache null and also get Main.
			if (!string.IsNullOrEmpty(name) && !namedBalancings.TryGetValue(name, out balancing)) {
				var overrideSet = SheetDataIndex.Instance().balancingConstantStatsTable.GetOverrideSet(name);
				balancing = overrideSet != null ? new BalancingValues(name) : null;
				namedBalancings.Add(name, balancing);
			}

			return balancing != null ? balancing : Main;
		}

		public static double GetMinOfflineTimeInSeconds() {
			// Always read from main, regardless of the current balancing.
			return Main.GetValue(BalancingConstantId.OfflineMitesMinTime);
		}
	}
}
