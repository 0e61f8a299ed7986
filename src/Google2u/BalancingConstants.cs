/*
 * Holds the game's balancing constants in one shared, lazily built instance whose Rows list is
 * filled once from string literals. Each row carries an id and then a run of value cells, with
 * unused cells left as empty strings, so a constant is either a single value or an ordered list.
 * GetGenRow turns a row name into a rowIds value with Enum.Parse and uses that value's int as the
 * index into Rows. Because of that, the enum, rowNames and the Add calls must keep the same order.
 * Values stay text, and parsing them into numbers is left to whoever reads the row.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The balancing constants sheet: one BalancingConstantsRow for each BalancingConstantId, in
	/// its order. A row's Value is the constant; a list of values fills Value, Value2, ... up to
	/// the first empty cell.
	/// </summary>
	public sealed class BalancingConstants :IGoogle2uDB {
		/// <summary>
		/// The declared order gives each name its index into Rows: BlitzThresholdFactor is 0,
		/// InitialGoldCount is 13 and UberBlitzStagesPerSecond is 41. Inserting, removing or
		/// reordering a member without doing the same to the Add calls makes every later name
		/// resolve to the wrong row.
		/// </summary>
		public enum rowIds{
			BlitzThresholdFactor,
			ColorPowerSkillUpgradeLevels,
			CombinedSkillUpgradeLevels,
			ComboFrenzyActivationChargeMin,
			ComboFrenzyDurationMax,
			ComboFrenzyDurationMin,
			ComboFrenzyTimeExponent,
			CriticalDamageMultiplier,
			DailyQuestCooldownHours,
			EncounterHealthBaseFactor,
			FiendshipUpgradeLevels,
			FirstKingHealthMultiplier,
			HeroSwitchInterval,
			InitialGoldCount,
			KingHealthMilestones,
			KingHealthMultiplier,
			KingMilestoneOrbs,
			MeteorbOpenOrbCounts,
			MeteorbPowerRechargeShortcutPrice,
			MinimumBlitzStagesForUber,
			NormalBlitzStagesAfterUber,
			OfflineMitesMaxTime,
			OfflineMitesMinTime,
			PortalOpenStage,
			QuestRewardGold,
			ResetCrystalsBase,
			ResetCrystalsExponential,
			ResetCrystalsLinearIncrease,
			ResetCrystalsRoundToNearest,
			RiggedStage1BossDuration,
			RiggedStage1BossHealth,
			RiggedStage1BossMites,
			RiggedStage1EnemyHealths,
			RiggedStage2BossHealth,
			RiggedStage2EnemyHealths,
			SkillUpgradeLevels,
			TapDamageFactor,
			TapDamageStageFactor,
			TapSkillUpgradeLevels,
			TimedGiftCooldownDurationInSeconds,
			TimedGiftInitialCooldownDurationInSeconds,
			UberBlitzStagesPerSecond,
			}
		/// <summary>
		/// Lists the same names in the same order as rowIds. GetGenRow does not read this array; it
		/// resolves names through the enum, so editing only this array changes no lookup.
		/// </summary>
		public string[] rowNames = {"BlitzThresholdFactor","ColorPowerSkillUpgradeLevels","CombinedSkillUpgradeLevels","ComboFrenzyActivationChargeMin","ComboFrenzyDurationMax","ComboFrenzyDurationMin","ComboFrenzyTimeExponent","CriticalDamageMultiplier","DailyQuestCooldownHours","EncounterHealthBaseFactor","FiendshipUpgradeLevels","FirstKingHealthMultiplier","HeroSwitchInterval","InitialGoldCount","KingHealthMilestones","KingHealthMultiplier","KingMilestoneOrbs","MeteorbOpenOrbCounts","MeteorbPowerRechargeShortcutPrice","MinimumBlitzStagesForUber","NormalBlitzStagesAfterUber","OfflineMitesMaxTime","OfflineMitesMinTime","PortalOpenStage","QuestRewardGold","ResetCrystalsBase","ResetCrystalsExponential","ResetCrystalsLinearIncrease","ResetCrystalsRoundToNearest","RiggedStage1BossDuration","RiggedStage1BossHealth","RiggedStage1BossMites","RiggedStage1EnemyHealths","RiggedStage2BossHealth","RiggedStage2EnemyHealths","SkillUpgradeLevels","TapDamageFactor","TapDamageStageFactor","TapSkillUpgradeLevels","TimedGiftCooldownDurationInSeconds","TimedGiftInitialCooldownDurationInSeconds","UberBlitzStagesPerSecond"}
		;
		/// <summary>
		/// Filled only by the private constructor and then shared through Instance. Lookups index
		/// it by position, so adding, removing or reordering entries at run time would shift the
		/// row that every later lookup returns.
		/// </summary>
		public List<BalancingConstantsRow> Rows = new List<BalancingConstantsRow>();

		/// <summary>
		/// Private, so the nested holder is the only place an instance is made. Numbers are written
		/// with '.' as the decimal point (1.55, 0.5, 1.005), so parsing them needs a culture that
		/// reads '.' that way, such as the invariant culture.
		/// </summary>
		private BalancingConstants() {
			// A single-valued constant fills only the first value cell, and every later cell is an
			// empty string.
			Rows.Add(new BalancingConstantsRow("BlitzThresholdFactor","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			// A listed constant fills consecutive cells from the first one and then stops. This
			// one holds five ascending values, 1, 5, 10, 25 and 50, before the empty cells start.
			Rows.Add(new BalancingConstantsRow("ColorPowerSkillUpgradeLevels","1","5","10","25","50","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("CombinedSkillUpgradeLevels","10","25","50","100","200","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ComboFrenzyActivationChargeMin","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ComboFrenzyDurationMax","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ComboFrenzyDurationMin","3","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			// Fractional values such as 0.5 here and 1.55 below must be parsed as floating point,
			// because an integer parse of them fails.
			Rows.Add(new BalancingConstantsRow("ComboFrenzyTimeExponent","0.5","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("CriticalDamageMultiplier","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("DailyQuestCooldownHours","24","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("EncounterHealthBaseFactor","1.55","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("FiendshipUpgradeLevels","1","5","10","25","50","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("FirstKingHealthMultiplier","1","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("HeroSwitchInterval","30","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("InitialGoldCount","0","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			// Holds three descending values, 0.75, 0.5 and 0.25. KingMilestoneOrbs, two rows down,
			// also holds exactly three values: 1, 1 and 1.
			Rows.Add(new BalancingConstantsRow("KingHealthMilestones","0.75","0.5","0.25","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("KingHealthMultiplier","2","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("KingMilestoneOrbs","1","1","1","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("MeteorbOpenOrbCounts","1","2","3","4","5","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("MeteorbPowerRechargeShortcutPrice","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("MinimumBlitzStagesForUber","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("NormalBlitzStagesAfterUber","3","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			// Rows are added in the alphabetical order of their names, matching rowIds, which is
			// why the Max row comes before the Min row here.
			Rows.Add(new BalancingConstantsRow("OfflineMitesMaxTime","86400","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("OfflineMitesMinTime","300","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("PortalOpenStage","80","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("QuestRewardGold","5","10","20","40","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ResetCrystalsBase","90","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ResetCrystalsExponential","1.005","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ResetCrystalsLinearIncrease","20","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("ResetCrystalsRoundToNearest","1","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("RiggedStage1BossDuration","30","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("RiggedStage1BossHealth","50","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("RiggedStage1BossMites","10","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			// Holds ten values rising by one, from 5 to 14. RiggedStage2EnemyHealths below follows
			// the same pattern from 15 to 24.
			Rows.Add(new BalancingConstantsRow("RiggedStage1EnemyHealths","5","6","7","8","9","10","11","12","13","14","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("RiggedStage2BossHealth","150","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("RiggedStage2EnemyHealths","15","16","17","18","19","20","21","22","23","24","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("SkillUpgradeLevels","10","25","50","100","200","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("TapDamageFactor","1","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("TapDamageStageFactor","1","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("TapSkillUpgradeLevels","10","25","50","100","200","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("TimedGiftCooldownDurationInSeconds","14400","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("TimedGiftInitialCooldownDurationInSeconds","300","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
			Rows.Add(new BalancingConstantsRow("UberBlitzStagesPerSecond","5","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""));
		}

		/// <summary>
		/// Holder for the single instance. Its explicit static constructor stops the runtime from
		/// initialising the field early, so the table is built on the first read of Instance and
		/// built only once, even when several threads read it first at the same time.
		/// </summary>
		class NestedBalancingConstants{
			static NestedBalancingConstants() {}
			internal static readonly BalancingConstants instance = new BalancingConstants();
		}

		/// <summary>
		/// Returns the one shared table. The first read builds it through the nested holder, and
		/// every later read returns that same object.
		/// </summary>
		public static BalancingConstants Instance {
			get{
				return NestedBalancingConstants.instance
				;
			}
		}

		/// <summary>
		/// Resolves a row by its exact, case-sensitive name. Enum.Parse gives the rowIds value,
		/// whose int is the index into Rows, so "InitialGoldCount" returns Rows[13], the row whose
		/// first value is 0. When the name is not found, the method logs an error and returns null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Enum.Parse also accepts numeric text, so "5" yields index 5 even though it is
				// not a name. A number past the last row makes the list indexer throw
				// ArgumentOutOfRangeException.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Every failed lookup returns null, so callers must check the result before reading
			// data.
			return ___Row;

		}
	}

}
