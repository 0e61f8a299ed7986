using System;

namespace Game
{
	/// <summary>
	/// The player's subscriptions. One is held when its handler unlocks it; a bought one would come
	/// from the store, which answers that nothing was bought, so no expiry is ever known.
	/// </summary>
	public class Subscriptions
	{
		public static Action onSubscriptionsRefreshed;

		readonly SubscriptionHandlers handlers = new SubscriptionHandlers();
		readonly WeakReference weakParentReference;

		public Subscriptions(SaveData parent)
		{
			weakParentReference = new WeakReference(parent);
		}

		public bool IsSubscribedTo(SubscriptionId id)
		{
			return handlers.IsUnlocked(id, weakParentReference.Target as SaveData);
		}

		public bool IsPurchaseAvailableOnPlatform(SubscriptionId id)
		{
			return handlers.IsPurchaseAvailableOnPlatform(id);
		}

		public DateTime GetSubscriptionExpiryUTC(SubscriptionId id)
		{
			return DateTime.MinValue;
		}
	}
}
