using UnityEngine;

namespace Game
{
	/// <summary>
	/// An amount that prices are paid in, kept by Funds. An amount never goes below zero: a
	/// consume that asks for more than there is fails and changes nothing.
	/// </summary>
	public class Currency
	{
		protected double amount;

		private CurrencyType? type;
		private ItemId? itemId;

		public Currency(CurrencyType? type, ItemId? itemId)
		{
			this.type = type;
			this.itemId = itemId;
		}

		/// <summary>
		/// The type that prices name this currency by; null for the coins, which no price names.
		/// </summary>
		public CurrencyType? GetCurrencyType()
		{
			return type;
		}

		public virtual double Get()
		{
			return amount;
		}

		internal virtual void Set(double value)
		{
			amount = value;
		}

		public bool CanAfford(double price)
		{
			return Get() >= price;
		}

		public virtual void Add(double amount, string category = null)
		{
			if (amount > 0)
			{
				Set(Get() + amount);
			}
		}

		public virtual bool Consume(double price)
		{
			string name = itemId != null ? itemId.ToString() : type != null ? type.ToString() : "coins";
			if (price < 0 || !CanAfford(price))
			{
				Debug.Log("Can't pay " + price + " " + name + ": " + Get() + " held");
				return false;
			}
			Set(Get() - price);
			Debug.Log("Paid " + price + " " + name + ", " + Get() + " left");
			return true;
		}

		public void ResetCurrentAmount()
		{
			Set(0);
		}

		/// <summary>
		/// The inventory item that stands for this currency; null for one without an item.
		/// </summary>
		public InventoryItem GetItem()
		{
			return itemId.HasValue ? InventoryItem.GetById(itemId.Value.ToString()) : null;
		}

		public Sprite GetIconSprite()
		{
			InventoryItem item = GetItem();
			return item != null ? item.sprite : null;
		}
	}
}
