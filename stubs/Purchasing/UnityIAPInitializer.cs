// Stand-in for the game's link to the store (UnityIAPInitializer): the store answers unpaid. No
// product is for sale until a test adds one, and no purchase succeeds unless a test says so.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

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

	/// <summary>The products' reference prices; 0 for a product that has none.</summary>
	public class IAPSettings
	{
		public readonly Dictionary<string, float> referencePrices = new Dictionary<string, float>();
		public float GetReferencePrice(string iapId) { return iapId != null && referencePrices.TryGetValue(iapId, out float price) ? price : 0f; }
	}

	static readonly UnityIAPInitializer instance = new UnityIAPInitializer();
	public static UnityIAPInitializer Instance() { return instance; }

	readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

	public IAPSettings iapSettings = new IAPSettings();
	public bool IsPurchaseInProgress { get { return false; } }

	/// <summary>Set only by a test: purchases succeed.</summary>
	public bool purchasesSucceed;

	/// <summary>Called only by a test: puts a product up for sale.</summary>
	public void AddProduct(string iapId) { products[iapId] = new Product(iapId); }

	public Product GetProduct(string iapId) { return iapId != null && products.TryGetValue(iapId, out Product product) ? product : null; }
	public bool IsProductAvailable(string iapId) { return GetProduct(iapId) != null; }
	public bool HasPendingProductWithId(string iapId) { return false; }

	/// <summary>Answers at once: declined, unless a test made purchases succeed.</summary>
	public void Purchase(string iapId, Action<PurchaseResult> onResult)
	{
		onResult(new PurchaseResult
		{
			isSuccess = purchasesSucceed,
			product = GetProduct(iapId) ?? new Product(iapId),
			failureReason = PurchaseFailureReason.PaymentDeclined,
			analyticsPurchaseData = new AnalyticsPurchaseData { purchaseDuration = TimeSpan.Zero },
			isManualPurchase = true,
		});
	}
}
