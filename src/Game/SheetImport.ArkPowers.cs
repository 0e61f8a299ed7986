/*
 * Reads the main and event ark power sheets with one generic reader, so both kinds share the same
 * columns. Each main row must hold the power whose id matches its position, and each event row
 * becomes an override tagged with its event.
 */
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// The main ark powers in ArkPowerId order, which is the sheet's order; the event ark
		/// powers are the context overrides, named by their event.
		/// </summary>
		public static ArkPowerStatsTable ImportArkPowerStatsTable(Google2u.ArkPowers sheet, Google2u.EventArkPowers eventSheet)
		{
			ArkPowerStatsTable table = CreateTable<ArkPowerStatsTable>();
			table.stats = new ArkPowerStats[sheet.Rows.Count];
			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				table.stats[i] = ImportArkPowerStats<ArkPowerStats>(sheet.Rows[i]);
				// The id comes from the BaseArkPowerId cell, so a row out of place or a repeated
				// id fails this check; for example, the third row must name the power with value
				// 2.
				Import.Assert((int)table.stats[i].id == i, "Ark power '" + table.stats[i].id + "' is out of ArkPowerId order!");
			}
			table.contextStats = new ContextArkPowerOverrideStats[eventSheet.Rows.Count];
			for (int i = 0; i < eventSheet.Rows.Count; i++)
			{
				// For event rows BaseArkPowerId names the main power being overridden, while the
				// row name becomes ownId.
				ContextArkPowerOverrideStats stats = ImportArkPowerStats<ContextArkPowerOverrideStats>(eventSheet.Rows[i]);
				stats.ownId = eventSheet.rowNames[i];
				stats.contextName = Import.String(eventSheet.Rows[i], "EventType");
				stats.eventType = EventSettings.GetTypeByName(stats.contextName);
				table.contextStats[i] = stats;
			}
			return table;
		}

		static T ImportArkPowerStats<T>(IGoogle2uRow row) where T : ArkPowerStats, new()
		{
			T stats = new T();
			Import.TryParseEnum<ArkPowerId>(row, "BaseArkPowerId", ref stats.id);
			Import.TryParseEnum<PowerColor>(row, "PowerColor", ref stats.powerColor);
			Import.TryParseEnum<AbilityId>(row, "Ability", ref stats.ability);
			stats.sprite = Import.SpriteAsset(row, "SpriteName");
			stats.nameLocId = Import.String(row, "NameLocId");
			stats.activationLocId = Import.String(row, "ActivationLocId");
			stats.unlockCost = Import.Double(row, "UnlockCost");
			stats.upgradeCost = Import.Double(row, "UpgradeCost");
			stats.upgradeCostMultiplier = Import.Double(row, "UpgradeCostMultiplier");
			stats.maxUpgradeLevel = Import.Int(row, "MaxUpgradeLevel", 0);
			return stats;
		}
	}
}
