using UnityEngine;

namespace Game
{
	/// <summary>
	/// Variables and methods for a single prize.
	/// </summary>
	[System.Serializable] 
	public class PrizeStats
	{		
		public PrizeType prizeType;

		public int amount;
		public double bigAmount;
		public double modifier;
		public string itemId;

		public InventoryItem GetItem()
		{
			// An empty itemId returns null without a lookup.
			return (itemId != string.Empty) ? InventoryItem.GetById(itemId) : null;
		}
	}
}
