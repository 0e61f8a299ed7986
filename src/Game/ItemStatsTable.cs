using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The items table of the index: one InventoryItem per item.
	/// </summary>
	public class ItemStatsTable : ScriptableObject
	{
		public InventoryItem[] stats = new InventoryItem[0];

		/// <summary>
		/// The item with that id, or null.
		/// </summary>
		public InventoryItem GetStats(string id)
		{
			return Array.Find(stats, item => item.id == id);
		}
	}
}
