/*
 * Assembles the sheet data index by calling one importer on the singleton Instance of each sheet.
 * Each result passes through Filled, which logs its name and row count. The whole run sits between
 * StartImportLogging and FinishImportLogging, so the error and warning totals printed at the end
 * cover the importers called here.
 */
using System.Linq;
using Google2u;
using UnityEngine;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// Builds the "Sheet Data Index" asset from the sheets, with a fresh import log, and logs
		/// each table as it is filled with the number of its sheets' rows. The tables whose import
		/// is not written yet stay null.
		/// </summary>
		public static SheetDataIndex ImportSheetDataIndex()
		{
			// Logging starts before the first import, so errors logged by any importer below count
			// toward the totals printed at the end.
			Import.StartImportLogging();
			SheetDataIndex index = ScriptableObject.CreateInstance<SheetDataIndex>();
			index.name = SheetDataIndex.resourceAssetName;
			index.heroStatsTable = Filled(ImportHeroStatsTable(FiendStats.Instance), FiendStats.Instance.Rows.Count);
			// The row count passed to Filled is the sum over every sheet the importer reads, here
			// the passive, active and event active abilities.
			index.abilityStatsTable = Filled(ImportAbilityStatsTable(PassiveAbilities.Instance, ActiveAbilities.Instance, EventActiveAbilities.Instance),
				PassiveAbilities.Instance.Rows.Count + ActiveAbilities.Instance.Rows.Count + EventActiveAbilities.Instance.Rows.Count);
			index.passiveAbilityStatsTable = Filled(ImportPassiveAbilityStatsTable(PassiveAbilities.Instance), PassiveAbilities.Instance.Rows.Count);
			index.artifactStatsTable = Filled(ImportArtifactStatsTable(Google2u.Artifacts.Instance), Google2u.Artifacts.Instance.Rows.Count);
			index.arkPowerStatsTable = Filled(ImportArkPowerStatsTable(Google2u.ArkPowers.Instance, Google2u.EventArkPowers.Instance),
				Google2u.ArkPowers.Instance.Rows.Count + Google2u.EventArkPowers.Instance.Rows.Count);
			// The ark level count adds the prize sheet's rows to the level sheet's rows.
			index.arkLevelStatsTable = Filled(ImportArkLevelStatsTable(ArkLevels.Instance, ArkLevelPrizes.Instance), ArkLevels.Instance.Rows.Count + ArkLevelPrizes.Instance.Rows.Count);
			index.blueMiteRewardsTable = Filled(ImportBlueMiteRewardsTable(BlueMiteRewards.Instance), BlueMiteRewards.Instance.Rows.Count);
			index.balancingConstantStatsTable = Filled(ImportBalancingConstantStatsTable(BalancingConstants.Instance), BalancingConstants.Instance.Rows.Count);
			// Main stage rows come first and event stage rows after them, so in the stage table
			// every event stage follows every main stage.
			index.stageStatsTable = Filled(ImportStageStatsTable(Google2u.Stages.Instance.Rows.Concat<IGoogle2uRow>(EventStages.Instance.Rows)),
				Google2u.Stages.Instance.Rows.Count + EventStages.Instance.Rows.Count);
			index.questStatsTable = Filled(ImportQuestStatsTable(Google2u.Quests.Instance), Google2u.Quests.Instance.Rows.Count);
			index.randomOutcomeStatsTable = Filled(ImportRandomOutcomeStatsTable(RandomOutcomes.Instance), RandomOutcomes.Instance.Rows.Count);
			index.itemStatsTable = Filled(ImportItemStatsTable(Google2u.Items.Instance), Google2u.Items.Instance.Rows.Count);
			index.fiendshipPowerStatsTable = Filled(ImportFiendshipPowerStatsTable(FiendshipPowers.Instance), FiendshipPowers.Instance.Rows.Count);
			index.bundleStatsTable = Filled(ImportBundleStatsTable(Google2u.Bundles.Instance), Google2u.Bundles.Instance.Rows.Count);
			index.boostShopItemStatsTable = Filled(ImportBoostShopItemStatsTable(BoostShopItems.Instance), BoostShopItems.Instance.Rows.Count);
			index.eventArtifactStatsTable = Filled(ImportEventArtifactStatsTable(Google2u.EventArtifacts.Instance), Google2u.EventArtifacts.Instance.Rows.Count);
			// No sheet fills these, and nothing reads them.
			index.thresholdedValuesTable = Filled(CreateTable<ThresholdedValuesTable>(), 0);
			index.lootDropStatsTable = Filled(CreateTable<LootDropStatsTable>(), 0);
			// For gachas, the logged count is sheet rows, not gachas. The importer groups rows by
			// their Gacha cell, so three rows naming two gachas log 3 while the table holds two
			// entries.
			index.gachaStatsTable = Filled(ImportGachaStatsTable(Google2u.Gachas.Instance), Google2u.Gachas.Instance.Rows.Count);
			index.gachaPrizeStatsTable = Filled(ImportGachaPrizeStatsTable(GachaPrizes.Instance), GachaPrizes.Instance.Rows.Count);
			index.colorSlotStatsTable = Filled(ImportColorSlotStatsTable(ColorSlots.Instance), ColorSlots.Instance.Rows.Count);
			index.encounterStatsTable = Filled(ImportEncounterStatsTable(Encounters.Instance), Encounters.Instance.Rows.Count);
			index.conversionRatesTable = Filled(ImportConversionRatesTable(ConversionRates.Instance), ConversionRates.Instance.Rows.Count);
			index.specialStagePartStatsTable = Filled(ImportSpecialStagePartStatsTable(SpecialStageParts.Instance), SpecialStageParts.Instance.Rows.Count);
			index.promoEventStatsTable = Filled(ImportPromoEventStatsTable(PromoEvents.Instance), PromoEvents.Instance.Rows.Count);
			index.mapLocationStatsTable = Filled(ImportMapLocationStatsTable(MapLocations.Instance), MapLocations.Instance.Rows.Count);
			// Logging is finished before the counters are read for the summary line.
			Import.FinishImportLogging();
			Debug.Log("Sheet Data Index: " + Import.loggedErrorCount + " import errors, " + Import.loggedWarningCount + " warnings");
			return index;
		}

		/// <summary>
		/// Logs that a table of the index is filled, and from how many rows.
		/// </summary>
		static T Filled<T>(T table, int rowCount) where T : ScriptableObject
		{
			// The log shows the name set on the table object, and the table is returned unchanged,
			// so Filled can wrap each importer call inline.
			Debug.Log("Sheet Data Index: " + table.name + " filled, " + rowCount + " rows");
			return table;
		}
	}
}
