/*
 * Maps each item to its burst prefab, set in the inspector, with the coin burst kept in its own
 * field.
 */
using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The burst effect of each item, and of coins.
	/// </summary>
	public class ItemExplosionLibrary : MonoBehaviour
	{
		[Serializable]
		public class ItemExplosionEntry
		{
			public ItemId itemId;
			public ItemExplosion prefab;
		}

		public ItemExplosion coinExplosionPrefab;
		public ItemExplosionEntry[] itemExplosions = new ItemExplosionEntry[0];

		public ItemExplosion GetCoinExplosionPrefab()
		{
			return coinExplosionPrefab;
		}

		public ItemExplosion GetExplosionPrefab(ItemId itemId)
		{
			// The first entry for the item wins, and an item with no entry gets null.
			ItemExplosionEntry entry = Array.Find(itemExplosions, e => e.itemId == itemId);
			return entry != null ? entry.prefab : null;
		}
	}
}
