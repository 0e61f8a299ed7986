using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The shop's offers, from the settings asset "ShopSettings" (none when there is no such
	/// asset), and the shop's tutorial mode.
	/// </summary>
	public class ShopSettings : ScriptableObject
	{
		/// <summary>
		/// A pack of a currency that is bought with real money.
		/// </summary>
		[Serializable]
		public class CurrencyOffer
		{
			public string iapId;
			public double amount;
		}

		/// <summary>
		/// An offer of yellow mites (coins): a time warp that pays the coins of its days, bought
		/// with gems.
		/// </summary>
		[Serializable]
		public class YellowMiteOffer
		{
			public static Action<YellowMiteOffer> onPurchased;

			public TimeWarpId timeWarpId;
			public int days;
			public double gemPrice;
		}

		/// <summary>
		/// The coin offers of the shop's boosts page: the small time warp, a day's coins for the gems
		/// of the first quest.
		/// </summary>
		public YellowMiteOffer[] yellowMiteOffers = { new YellowMiteOffer { timeWarpId = TimeWarpId.TimeWarpSmall, days = 1, gemPrice = 20 } };

		public static readonly string resourceAssetName = "ShopSettings";

		/// <summary>
		/// While on, the shop shows only the cheapest coin offer.
		/// </summary>
		public bool isCoinPurchaseTutorialMode { get; private set; }

		static ShopSettings instance;

		public static ShopSettings Instance()
		{
			if (instance == null)
			{
				instance = Resources.Load<ShopSettings>(resourceAssetName);
				if (instance == null)
				{
					instance = CreateInstance<ShopSettings>();
					instance.name = resourceAssetName;
				}
			}
			return instance;
		}

		public YellowMiteOffer GetYellowMiteOffer(TimeWarpId id)
		{
			return Array.Find(yellowMiteOffers, offer => offer.timeWarpId == id);
		}

		public void SetCoinPurchaseTutorialMode(bool isOn)
		{
			isCoinPurchaseTutorialMode = isOn;
		}
	}
}
