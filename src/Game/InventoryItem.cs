using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// One kind of item that the player can get (a row of the item table): its name, icon and
	/// what happens when it is received.
	/// </summary>
	[Serializable]
	public class InventoryItem
	{
		public string id;
		public ItemId itemId;
		public string nameLocId;
		public string pluralNameLocId;
		public Sprite sprite;
		public bool isArtifact;
		public bool isConsumedOnReceive;

		/// <summary>
		/// The item of the item table with that id, or null (also while there is no item table).
		/// </summary>
		public static InventoryItem GetById(string id)
		{
			ItemStatsTable table = SheetDataIndex.Instance().itemStatsTable;
			return table != null ? table.GetStats(id) : null;
		}

		public string GetLocalizedName(bool isPlural)
		{
			return Localization.Get(isPlural ? pluralNameLocId : nameLocId);
		}
	}
}
