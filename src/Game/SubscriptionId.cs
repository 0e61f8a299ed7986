namespace Game
{
	/// <summary>
	/// Subscriptions named by the sheets. Invalid stands for an empty cell: no subscription.
	/// </summary>
	public enum SubscriptionId
	{
		Invalid,
		VIP,
	}
}
