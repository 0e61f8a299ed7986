/*
 * Single asset that links every spreadsheet-loaded stats table so they can be reached from one
 * place. Instance loads it from Resources by resourceAssetName on first use and keeps it in a
 * static field for later calls.
 */
using System;
using UnityEngine;

namespace Game
{
	public class SheetDataIndex : ScriptableObject
	{
		public HeroStatsTable		heroStatsTable;
		public AbilityStatsTable 	abilityStatsTable;
		public PassiveAbilityStatsTable passiveAbilityStatsTable;
		public ArtifactStatsTable 	artifactStatsTable;
		public ItemStatsTable		itemStatsTable;	

		public LootDropStatsTable	lootDropStatsTable;

		public EncounterStatsTable	encounterStatsTable;
		public StageStatsTable		stageStatsTable;

		public RandomOutcomeStatsTable	randomOutcomeStatsTable;

		public BalancingConstantStatsTable balancingConstantStatsTable;

		public ArkPowerStatsTable arkPowerStatsTable;
		public ArkLevelStatsTable arkLevelStatsTable;
		public BlueMiteRewardsTable blueMiteRewardsTable;

		public ThresholdedValuesTable	thresholdedValuesTable;

		public ColorSlotStatsTable	colorSlotStatsTable;

		public MapLocationStatsTable	mapLocationStatsTable;

		public SpecialStagePartStatsTable specialStagePartStatsTable;

		public FiendshipPowerStatsTable fiendshipPowerStatsTable;

		public ConversionRatesTable conversionRatesTable;

		//Boosts
		public BoostShopItemStatsTable boostShopItemStatsTable;

		//Quest
		public QuestStatsTable questStatsTable;

		//Gacha
		public GachaStatsTable gachaStatsTable;
		public GachaPrizeStatsTable gachaPrizeStatsTable;

		//Bundle
		public BundleStatsTable bundleStatsTable;

		//Promo Events
		public PromoEventStatsTable promoEventStatsTable;

		//Artifact Events
		public EventArtifactStatsTable eventArtifactStatsTable;

		/// <summary>
		/// Shared by all callers; it stays null until a load succeeds.
		/// </summary>
		static SheetDataIndex instance;
		public static readonly string resourceAssetName = "Sheet Data Index";
		public static SheetDataIndex Instance()
		{
			// Unity's null check is also true for a destroyed asset, so that case reloads too. If
			// the asset is not found, null is returned and every later call tries again.
			if (instance == null)
			{
				instance = CreateInstance();
			}
			return instance;
		}

		static SheetDataIndex CreateInstance()
		{
			// Resources.Load returns null when no asset with this name and type exists under a
			// Resources folder.
			SheetDataIndex returnVal = Resources.Load<SheetDataIndex>(resourceAssetName);
			return returnVal;
		}

		public bool DoCorrectImportTests()
		{
			bool success = true;
			return success;
		}

	}
}
