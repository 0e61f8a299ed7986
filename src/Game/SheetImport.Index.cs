using Google2u;
using UnityEngine;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// Builds the "Sheet Data Index" asset from the sheets, with a fresh import log. The tables
		/// whose import is not written yet stay null.
		/// </summary>
		public static SheetDataIndex ImportSheetDataIndex()
		{
			Import.StartImportLogging();
			SheetDataIndex index = ScriptableObject.CreateInstance<SheetDataIndex>();
			index.name = SheetDataIndex.resourceAssetName;
			index.heroStatsTable = ImportHeroStatsTable(FiendStats.Instance);
			index.artifactStatsTable = ImportArtifactStatsTable(Google2u.Artifacts.Instance);
			index.colorSlotStatsTable = ImportColorSlotStatsTable(ColorSlots.Instance);
			index.encounterStatsTable = ImportEncounterStatsTable(Encounters.Instance);
			index.conversionRatesTable = ImportConversionRatesTable(ConversionRates.Instance);
			index.specialStagePartStatsTable = ImportSpecialStagePartStatsTable(SpecialStageParts.Instance);
			index.promoEventStatsTable = ImportPromoEventStatsTable(PromoEvents.Instance);
			index.mapLocationStatsTable = ImportMapLocationStatsTable(MapLocations.Instance);
			Import.FinishImportLogging();
			return index;
		}
	}
}
