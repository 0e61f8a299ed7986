using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Game
{
	/// <summary>
	/// The game's store: its products and their purchase. There is no store to reach here, so no
	/// product is on sale and every purchase fails as unavailable.
	/// </summary>
	public class UnityIAPInitializer
	{
		public class PurchaseResult
		{
			public bool isSuccess;
			public Product product;
			public PurchaseFailureReason failureReason;
			public AnalyticsPurchaseData analyticsPurchaseData;
			public bool isManualPurchase;
		}

		public class AnalyticsPurchaseData
		{
			public TimeSpan? purchaseDuration;
		}

		/// <summary>
		/// The reference prices of the store's products, for comparing offers.
		/// </summary>
		public class IAPSettings
		{
			public Dictionary<string, float> referencePrices = new Dictionary<string, float>();

			public float GetReferencePrice(string iapId)
			{
				float price;
				return iapId != null && referencePrices.TryGetValue(iapId, out price) ? price : 0f;
			}
		}

		static UnityIAPInitializer instance;

		public static UnityIAPInitializer Instance()
		{
			if (instance == null)
			{
				instance = new UnityIAPInitializer();
			}
			return instance;
		}

		public readonly IAPSettings iapSettings = new IAPSettings();

		public bool IsPurchaseInProgress { get; private set; }

		public Product GetProduct(string iapId)
		{
			return new Product(iapId, false);
		}

		public bool IsProductAvailable(string iapId)
		{
			return GetProduct(iapId).availableToPurchase;
		}

		public bool HasPendingProductWithId(string iapId)
		{
			return false;
		}

		public void Purchase(string iapId, Action<PurchaseResult> onDone)
		{
			Product product = GetProduct(iapId);
			onDone(new PurchaseResult
			{
				isSuccess = false,
				product = product,
				failureReason = PurchaseFailureReason.ProductUnavailable,
				isManualPurchase = true
			});
		}
	}
}
