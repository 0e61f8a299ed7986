// Stand-in for the engine's in-app purchasing package: what the game reads of a store product and
// of a failed purchase. The store itself is the game's UnityIAPInitializer, which sells nothing here.
namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		public string id { get; private set; }
		public ProductDefinition(string id) { this.id = id; }
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }
		public bool availableToPurchase { get; private set; }
		public Product(string id, bool availableToPurchase) { definition = new ProductDefinition(id); this.availableToPurchase = availableToPurchase; }
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown,
	}
}
