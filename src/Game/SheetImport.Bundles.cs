/*
 * Turns each row of the bundles sheet into a BundleStats entry stored at the row's index, so the
 * table keeps the sheet's order. Each cell is read through the shared Import helpers. The two time
 * cells are checked with ValidateTimeStamp, which gets a message naming the bundle. The required
 * purchase cell is optional, and its parse result is kept as a flag.
 */
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the bundles sheet, in BundleId order, which is the
		/// sheet's order. Start and end times are unix time stamps; empty ones are no limit.
		/// </summary>
		public static BundleStatsTable ImportBundleStatsTable(Google2u.Bundles sheet)
		{
			BundleStatsTable table = CreateTable<BundleStatsTable>();
			table.stats = new BundleStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				BundleStats stats = new BundleStats();
				// The raw row name is kept next to the parsed id, and it is the name used in the
				// validation messages below.
				stats.bundleIdString = sheet.rowNames[i];
				Import.TryParseEnum<BundleId>(stats.bundleIdString, ref stats.bundleId);
				stats.available = Import.Boolean(row, "Available");
				stats.maxActivationCount = Import.Int(row, "MaxActivationCount", 0);
				stats.maxPopupShowCount = Import.Int(row, "MaxPopupShowCount", 0);
				stats.priority = Import.Int(row, "Priority");
				Import.TryParseEnum<GachaId>(row, "GachaId", ref stats.gachaId);
				stats.useGachaTier = Import.Boolean(row, "UseGachaTier");
				stats.gachaTier = Import.Int(row, "GachaTier", 0);
				stats.purchaseTierMin = Import.Int(row, "PurchaseTierMin", 0);
				stats.purchaseTierMax = Import.Int(row, "PurchaseTierMax", 0);
				stats.duration = Import.Int(row, "Duration", 0);
				stats.durationBetweenActivations = Import.Int(row, "DurationBetweenActivations", 0);
				// The time cells are kept as the text read from the sheet; the validation call
				// checks them but cannot change the stored string.
				stats.startTimeStamp = Import.String(row, "StartTime");
				Import.ValidateTimeStamp(stats.startTimeStamp, "Bundle '" + stats.bundleIdString + "' has a start time that is no time stamp!");
				stats.endTimeStamp = Import.String(row, "EndTime");
				Import.ValidateTimeStamp(stats.endTimeStamp, "Bundle '" + stats.bundleIdString + "' has an end time that is no time stamp!");
				// The false argument lets this cell be empty, and hasRequiredPurchase is true only
				// when a BundleId was parsed into requiredPurchase.
				stats.hasRequiredPurchase = Import.TryParseEnum<BundleId>(row, "RequiredPurchase", ref stats.requiredPurchase, false);
				stats.iapId = Import.String(row, "IAP");
				stats.iapIdForValueReference = Import.String(row, "IAPForValueReference");
				stats.abTestingGroup = Import.String(row, "ABTestingGroup");
				stats.abTestingGroupBucket = Import.String(row, "ABTestingGroupBucket");
				stats.name = Import.String(row, "Name");
				stats.tagline = Import.String(row, "Tagline");
				stats.popupHeader = Import.String(row, "PopupHeader");
				stats.valueProposition = Import.String(row, "ValueProposition");
				stats.valuePropositionSubtext = Import.String(row, "ValuePropositionSubtext");
				stats.randomNote = Import.String(row, "RandomNote");
				stats.popupImage = Import.SpriteAsset(row, "PopupImage");
				// The BannerImage column fills bundleImage.
				stats.bundleImage = Import.SpriteAsset(row, "BannerImage");
				// Both prefabs are loaded as BundleVisualizer assets, with Assets/Game passed as
				// the folder argument.
				stats.popupPrefab = Import.ImportAsset<BundleVisualizer>(row, "PopupPrefab", "Assets/Game");
				stats.shopCellPrefab = Import.ImportAsset<BundleVisualizer>(row, "ShopCellPrefab", "Assets/Game");
				Import.TryParseEnum<BundleAvailability.BundleAvailabilityConditionId>(row, "AvailabilityConditionId", ref stats.availabilityConditionId);
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
