using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// One gold offer of the shop; its button buys the offer through the store and tells the
	/// outcome to whoever listens.
	/// </summary>
	public class GoldShopUICell : MonoBehaviour
	{
		public class PurchaseEventArgs
		{
			public bool success;
		}

		public static Action<PurchaseEventArgs> onPurchase;

		public Text amountText;

		private ShopSettings.CurrencyOffer offer;
		private string shopEntryPoint;

		public void SetContent(ShopSettings.CurrencyOffer offer, string shopEntryPoint)
		{
			this.offer = offer;
			this.shopEntryPoint = shopEntryPoint;
			amountText.text = Big.FormatShort(offer.amount);
		}

		public void OnPurchaseButtonPressed()
		{
			IAPPurchaseManager.Purchase(offer.iapId, shopEntryPoint, OnPurchaseDone);
		}

		private void OnPurchaseDone(bool success, string iapId)
		{
			if (onPurchase != null)
			{
				onPurchase(new PurchaseEventArgs { success = success });
			}
		}
	}
}
