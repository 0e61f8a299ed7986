using System;

namespace Game
{
	/// <summary>
	/// The currencies of a game mode. The coins and the reset currency (crystals) are kept here;
	/// gold, gems, orbs, blue mites and bombs are counts of items in the player's inventory.
	/// </summary>
	public class Funds : SaveBase, IGameModeSavePart
	{
		/// <summary>
		/// An amount of one currency.
		/// </summary>
		public class Price
		{
			public CurrencyType type;
			public double amount;

			public Price(CurrencyType type, double amount)
			{
				this.type = type;
				this.amount = amount;
			}
		}

		/// <summary>
		/// Buying an offer of one currency for a price in another.
		/// </summary>
		public class Transaction
		{
			public Price offer;
			public Price price;
			private Funds funds;

			public Transaction(Funds funds, Price offer, Price price)
			{
				this.funds = funds;
				this.offer = offer;
				this.price = price;
			}

			public void Execute(Action<bool> onDone)
			{
				funds.Consume(price, (bool success) =>
				{
					if (success)
					{
						funds.Add(offer, "transaction");
					}
					if (onDone != null)
					{
						onDone(success);
					}
				});
			}
		}

		[Serializer.PersistClass]
		public class FundsSave
		{
			public double coins;
			public double resetCurrency;
		}

		public CoinCurrency coins { get; private set; }
		public Currency resetCurrency { get; private set; }
		public ItemCurrency gold { get; private set; }
		public ItemCurrency gems { get; private set; }
		public ItemCurrency orbs { get; private set; }
		public ItemCurrency blueMites { get; private set; }
		public ItemCurrency bombs { get; private set; }

		public Funds(Serializer save, Items items, bool isPlainData) : base(save, isPlainData)
		{
			coins = new CoinCurrency();
			resetCurrency = new Currency(CurrencyType.Crystal, GetResetCurrencyItemId());
			gold = new ItemCurrency(CurrencyType.Gold, ItemId.Gold, items);
			gems = new ItemCurrency(CurrencyType.Gems, ItemId.Gem, items);
			orbs = new ItemCurrency(CurrencyType.Orbs, ItemId.Orbstone, items);
			blueMites = new ItemCurrency(CurrencyType.BlueMites, ItemId.BlueMite, items);
			bombs = new ItemCurrency(CurrencyType.Bombs, ItemId.Bomb, items);
		}

		protected virtual string GetSaveId()
		{
			return "Funds";
		}

		protected virtual ItemId GetResetCurrencyItemId()
		{
			return ItemId.Crystal;
		}

		void IGameModeSavePart.JourneyReset()
		{
			// A new journey starts with the coins that the balancing grants after a reset.
			coins.Set(Balancing.Current.CalculatePostResetCoinCount(parent));
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public CoinType GetCoinType()
		{
			return CoinData.Instance.GetCoinType(coins.Get());
		}

		public Currency GetCurrencyByType(CurrencyType type)
		{
			switch (type)
			{
				case CurrencyType.Gold:
					return gold;
				case CurrencyType.Gems:
					return gems;
				case CurrencyType.Crystal:
					return resetCurrency;
				case CurrencyType.Orbs:
					return orbs;
				case CurrencyType.BlueMites:
					return blueMites;
				default:
					return bombs;
			}
		}

		/// <summary>
		/// Pays the price if there is enough of its currency; otherwise nothing changes. The
		/// callback, if any, is told which. The category and entry point name the spending.
		/// </summary>
		public bool Consume(Price price, Action<bool> onDone = null, string category = null, string entryPoint = null)
		{
			bool success = GetCurrencyByType(price.type).Consume(price.amount);
			if (success)
			{
				SaveAndApply();
			}
			if (onDone != null)
			{
				onDone(success);
			}
			return success;
		}

		public void Add(Price price, string category = null)
		{
			GetCurrencyByType(price.type).Add(price.amount, category);
			SaveAndApply();
			// What the crystals are got for is logged, as the loot logs the coins.
			if (price.type == CurrencyType.Crystal)
			{
				UnityEngine.Debug.Log("Crystals: " + price.amount + " for " + category + ", " + resetCurrency.Get() + " in all");
			}
		}

		/// <summary>
		/// Adds an item of the inventory; the items that stand for a currency go to that currency.
		/// </summary>
		public void AddItemsOrCurrency(InventoryItem item, double amount, string category = null)
		{
			Currency currency = GetCurrencyByItemId(item.itemId);
			if (currency != null)
			{
				currency.Add(amount, category);
			}
			SaveAndApply();
		}

		private Currency GetCurrencyByItemId(ItemId itemId)
		{
			switch (itemId)
			{
				case ItemId.Gold:
					return gold;
				case ItemId.Gem:
					return gems;
				case ItemId.Orbstone:
					return orbs;
				case ItemId.BlueMite:
					return blueMites;
				case ItemId.Bomb:
					return bombs;
				default:
					return itemId == GetResetCurrencyItemId() ? resetCurrency : null;
			}
		}

		public override void Save()
		{
			saveSerializer.Set(GetSaveId(), new FundsSave() { coins = coins.Get(), resetCurrency = resetCurrency.Get() });
		}

		public override void Load()
		{
			var loaded = saveSerializer.Get<FundsSave>(GetSaveId(), null);
			coins.Set(loaded != null ? loaded.coins : 0);
			resetCurrency.Set(loaded != null ? loaded.resetCurrency : 0);
		}

		public override void Reset()
		{
			saveSerializer.Delete<FundsSave>(GetSaveId());
			coins.Set(0);
			resetCurrency.Set(0);
		}
	}
}
