using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the artifacts sheet, in ArtifactId order, which is the
		/// sheet's order.
		/// </summary>
		public static ArtifactStatsTable ImportArtifactStatsTable(Google2u.Artifacts sheet)
		{
			ArtifactStatsTable table = CreateTable<ArtifactStatsTable>();
			table.stats = new ArtifactStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				table.stats[i] = ImportArtifactStats(sheet.rowNames[i], sheet.Rows[i]);
			}

			return table;
		}

		public static ArtifactStats ImportArtifactStats(string rowName, IGoogle2uRow row)
		{
			ArtifactStats stats = new ArtifactStats();
			Import.TryParseEnum<ArtifactId>(rowName, ref stats.id);
			stats.nameLocId = Import.String(row, "NameLocId");
			stats.descLocId = Import.String(row, "DescriptionLocId");
			stats.sprite = Import.SpriteAsset(row, "SpriteName");
			Import.TryParseEnum<AbilityId>(row, "Ability", ref stats.abilityId);
			stats.hasSecondaryAbility = Import.Boolean(row, "HasSecondaryAbility");
			// The secondary ability is read only when the row says it has one.
			Import.TryParseEnum<AbilityId>(row, "SecondaryAbility", ref stats.secondaryAbilityId, stats.hasSecondaryAbility);
			stats.isValid = Import.Boolean(row, "IsValid");
			// An empty subscription cell is an artifact for everyone.
			stats.isSubscriptionRequired = Import.TryParseEnum<SubscriptionId>(row, "Subscription", ref stats.subscriptionId, false);
			stats.unlockedAtStage = Import.Int(row, "UnlockedAtStage", 0);
			stats.maxLevel = Import.Int(row, "MaxLevel", 0);
			// A max level of 0 is no max level.
			stats.hasMaxLevel = stats.maxLevel > 0;
			stats.baseCost = Import.Double(row, "BaseCost");
			stats.linearCostFactor = Import.Double(row, "LinearCostFactor");
			stats.costExponential = Import.Float(row, "CostExponent");
			stats.sellRefundFactor = Import.Float(row, "SellRefundFactor");
			return stats;
		}
	}
}
