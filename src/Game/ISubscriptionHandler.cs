namespace Game
{
	/// <summary>
	/// The rules of one subscription: when the player holds it, and whether it can be bought here.
	/// </summary>
	public interface ISubscriptionHandler
	{
		SubscriptionId GetSubscriptionId();
		bool IsUnlocked(SaveData parentData);
		bool IsPurchaseAvailableOnPlatform();
	}
}
