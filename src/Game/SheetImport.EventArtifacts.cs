/*
 * Copies each row of the event artifacts sheet into an EventArtifactStats entry at the row's
 * index. The id, event type, abilities and purchase definition stay strings and are not checked
 * against any enum.
 */
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the event artifacts sheet, in its order.
		/// </summary>
		public static EventArtifactStatsTable ImportEventArtifactStatsTable(Google2u.EventArtifacts sheet)
		{
			EventArtifactStatsTable table = CreateTable<EventArtifactStatsTable>();
			table.stats = new EventArtifactStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				EventArtifactStats stats = new EventArtifactStats();
				stats.id = sheet.rowNames[i];
				// The EventType column is stored as contextName, the same field the stage import
				// fills from its own EventType column.
				stats.contextName = Import.String(row, "EventType");
				stats.rarity = Import.Int(row, "Rarity", 0);
				stats.nameLocId = Import.String(row, "NameLocId");
				stats.descLocId = Import.String(row, "DescriptionLocId");
				stats.sprite = Import.SpriteAsset(row, "SpriteName");
				stats.ability = Import.String(row, "Ability");
				stats.hasSecondaryAbility = Import.Boolean(row, "HasSecondaryAbility");
				// The secondary ability cell is read whatever HasSecondaryAbility says.
				stats.secondaryAbility = Import.String(row, "SecondaryAbility");
				stats.isValid = Import.Boolean(row, "IsValid");
				stats.maxLevel = Import.Int(row, "MaxLevel", 0);
				stats.purchaseDefinition = Import.String(row, "PurchaseDefinition");
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
