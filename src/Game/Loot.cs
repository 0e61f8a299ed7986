using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// What a won encounter leaves: its mites (coins) and the items attached to it. Drop puts
	/// them on the battlefield as loot drop items, which the player collects.
	/// </summary>
	public class Loot
	{
		public double miteCount;
		public int miteVisualMultiplier = 1;
		public List<InventoryItem> items = new List<InventoryItem>();

		public void AttachAdditionalItems(List<InventoryItem> additionalItems)
		{
			items.AddRange(additionalItems);
		}

		public static void Drop(Loot loot)
		{
			Transform parent = StageLoader.Instance().LootTransform;
			if (loot.miteCount > 0)
			{
				LootDropItem.Spawn(parent, null, loot.miteCount);
			}
			for (int i = 0; i < loot.items.Count; i++)
			{
				LootDropItem.Spawn(parent, loot.items[i], 1);
			}
		}
	}
}
