using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One item for each row of the items sheet, in ItemId order, which is the sheet's order.
		/// </summary>
		public static ItemStatsTable ImportItemStatsTable(Google2u.Items sheet)
		{
			ItemStatsTable table = CreateTable<ItemStatsTable>();
			table.stats = new InventoryItem[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				InventoryItem item = new InventoryItem();
				item.id = sheet.rowNames[i];
				Import.TryParseEnum<ItemId>(item.id, ref item.itemId);
				item.nameLocId = Import.String(row, "NameLocId");
				item.pluralNameLocId = Import.String(row, "PluralNameLocId");
				item.sprite = Import.SpriteAsset(row, "SpriteName");
				item.isArtifact = Import.Boolean(row, "IsArtifact");
				item.isConsumedOnReceive = Import.Boolean(row, "IsConsumedOnReceive");
				table.stats[i] = item;
			}

			return table;
		}
	}
}
