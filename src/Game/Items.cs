using System;

namespace Game
{
	/// <summary>
	/// The player's inventory: how many of each item the player has. A new player starts with the
	/// balancing's initial gold.
	/// </summary>
	public class Items : SaveBase, IGameModeSavePart
	{
		/// <summary>
		/// The item added, the amount, and whether the player never had one of its kind before.
		/// </summary>
		public static Action<InventoryItem, double, bool> onItemAdded;
		public static Action<ItemId, double> onItemConsumed;

		private static readonly string saveID = "Items";

		private SerializableDictionary<ItemId, double> counts = new SerializableDictionary<ItemId, double>();

		public Items(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		void IGameModeSavePart.JourneyReset()
		{
			// Items are kept over a journey reset.
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public double GetCount(ItemId id)
		{
			double count;
			return counts.TryGetValue(id, out count) ? count : 0;
		}

		internal void SetCount(ItemId id, double count)
		{
			counts[id] = count;
			SaveAndApply();
		}

		public void Add(InventoryItem item, ItemId id, double amount)
		{
			bool isFirstOfType = !counts.ContainsKey(id);
			SetCount(id, GetCount(id) + amount);
			if (onItemAdded != null)
			{
				onItemAdded(item, amount, isFirstOfType);
			}
		}

		/// <summary>
		/// Takes the amount if there is that much; otherwise nothing changes.
		/// </summary>
		public bool Consume(ItemId id, double amount)
		{
			if (amount < 0 || GetCount(id) < amount)
			{
				return false;
			}
			SetCount(id, GetCount(id) - amount);
			if (onItemConsumed != null)
			{
				onItemConsumed(id, amount);
			}
			return true;
		}

		public override void Save()
		{
			counts.Save(saveSerializer, saveID);
		}

		public override void Load()
		{
			counts.Load(saveSerializer, saveID);
		}

		public override void Reset()
		{
			saveSerializer.Delete<SerializableDictionary<ItemId, double>>(saveID);
			counts.Clear();
			counts[ItemId.Gold] = Balancing.Current.initialGoldCount;
		}
	}
}
