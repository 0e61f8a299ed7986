/*
 * Holds no amount of its own: each read, write, add and take goes to one item's count in the
 * shared Items inventory, which saves on every change.
 */
using System;

namespace Game
{
	/// <summary>
	/// A currency whose amount is the count of an item in the player's inventory.
	/// </summary>
	public class ItemCurrency : Currency
	{
		public class AddEventArgs
		{
			public ItemCurrency currency;
			public double amount;
			public string category;
		}

		public static Action<AddEventArgs> onAdded;

		private Items items;
		private ItemId itemId;

		public ItemCurrency(CurrencyType type, ItemId itemId, Items items) : base(type, itemId)
		{
			this.items = items;
			this.itemId = itemId;
		}

		public override double Get()
		{
			return items.GetCount(itemId);
		}

		internal override void Set(double value)
		{
			items.SetCount(itemId, value);
		}

		public override void Add(double amount, string category = null)
		{
			// A zero or negative amount changes nothing and raises no event.
			if (amount > 0)
			{
				items.Add(GetItem(), itemId, amount);
				if (onAdded != null)
				{
					onAdded(new AddEventArgs() { currency = this, amount = amount, category = category });
				}
			}
		}

		/// <summary>
		/// False, and nothing is taken, when the price is negative or above the count.
		/// </summary>
		public override bool Consume(double price)
		{
			return items.Consume(itemId, price);
		}
	}
}
