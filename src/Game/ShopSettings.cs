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
		/// An offer of yellow mites (coins).
		/// </summary>
		[Serializable]
		public class YellowMiteOffer
		{
			public static Action<YellowMiteOffer> onPurchased;
		}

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

		public void SetCoinPurchaseTutorialMode(bool isOn)
		{
			isCoinPurchaseTutorialMode = isOn;
		}
	}
}
