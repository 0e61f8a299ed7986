using UnityEngine;

namespace Game
{
	/// <summary>
	/// The items table of the index: one InventoryItem for each ItemId, in its order.
	/// </summary>
	public class ItemStatsTable : ScriptableObject
	{
		public InventoryItem[] stats;

		/// <summary>
		/// The item with that id, or null for an id that is no item.
		/// </summary>
		public InventoryItem GetStats(string id)
		{
			return System.Array.Find(stats, item => item.id == id);
		}
	}
}
