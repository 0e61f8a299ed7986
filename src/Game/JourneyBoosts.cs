using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Boosts that last one journey: each time warp can be bought once per journey, and a journey
	/// reset offers them again.
	/// </summary>
	public class JourneyBoosts : SaveBase, IGameModeSavePart
	{
		public class TimeWarp
		{
			public TimeWarpId id { get; private set; }

			internal bool isPurchased;

			public TimeWarp(TimeWarpId id)
			{
				this.id = id;
			}

			public ShopSettings.YellowMiteOffer offer
			{
				get { return ShopSettings.Instance().GetYellowMiteOffer(id); }
			}

			/// <summary>
			/// Not yet bought in this journey, and the gems of its price are there.
			/// </summary>
			public bool CanPurchase()
			{
				return !isPurchased && LocalPlayer.data.funds.gems.CanAfford(offer.gemPrice);
			}
		}

		static readonly string saveID = "JourneyTimeWarpsPurchased";

		Dictionary<TimeWarpId, TimeWarp> timeWarps = new Dictionary<TimeWarpId, TimeWarp>();

		public JourneyBoosts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		public TimeWarp GetTimeWarp(TimeWarpId id)
		{
			TimeWarp timeWarp;
			if (!timeWarps.TryGetValue(id, out timeWarp))
			{
				timeWarp = new TimeWarp(id);
				timeWarps.Add(id, timeWarp);
			}
			return timeWarp;
		}

		/// <summary>
		/// Buys the time warp with gems, once a journey: the coins that the team earns in its days
		/// are paid at once. Refused, with nothing paid, when it can't be bought.
		/// </summary>
		public bool PurchaseTimeWarp(TimeWarpId id)
		{
			TimeWarp timeWarp = GetTimeWarp(id);
			ShopSettings.YellowMiteOffer offer = timeWarp.offer;
			if (timeWarp.isPurchased)
			{
				Debug.Log("Time warp " + id + ": already bought in this journey");
				return false;
			}
			Funds funds = LocalPlayer.data.funds;
			if (!funds.Consume(new Funds.Price(CurrencyType.Gems, offer.gemPrice), null, "TimeWarp", id.ToString()))
			{
				Debug.Log("Time warp " + id + ": can't pay " + offer.gemPrice + " gems, " + funds.gems.Get() + " held");
				return false;
			}
			timeWarp.isPurchased = true;
			SaveAndApply();
			double coins = LocalPlayer.data.heroes.CalculateTimeWarpMites(Balancing.Current, offer.days);
			funds.coins.Add(coins);
			funds.SaveAndApply();
			Debug.Log("Time warp " + id + ": paid " + offer.gemPrice + " gems, " + funds.gems.Get() + " left; " + coins + " coins for " + offer.days + " days, " + funds.coins.Get() + " in all");
			return true;
		}

		void IGameModeSavePart.JourneyReset()
		{
			timeWarps.Clear();
		}

		void IGameModeSavePart.PostJourneyReset()
		{
		}

		void IGameModeSavePart.OnSwitchedToMode()
		{
		}

		public override void Save()
		{
			var purchased = new List<TimeWarpId>();
			foreach (TimeWarp timeWarp in timeWarps.Values)
			{
				if (timeWarp.isPurchased)
				{
					purchased.Add(timeWarp.id);
				}
			}
			saveSerializer.SetList(saveID, purchased);
		}

		public override void Load()
		{
			timeWarps.Clear();
			IList<TimeWarpId> purchased = saveSerializer.GetList<TimeWarpId>(saveID);
			if (purchased != null)
			{
				foreach (TimeWarpId id in purchased)
				{
					GetTimeWarp(id).isPurchased = true;
				}
			}
		}

		public override void Reset()
		{
			saveSerializer.DeleteList(saveID);
			timeWarps.Clear();
		}
	}
}
