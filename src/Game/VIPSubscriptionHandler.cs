/*
 * Handles the VIP subscription, which counts as unlocked once the main mode's Resets counter is
 * above zero and is never offered for purchase on the platform.
 */
namespace Game
{
    public class VIPSubscriptionHandler : ISubscriptionHandler
    {
        public VIPSubscriptionHandler()
        {
        }

        public SubscriptionId GetSubscriptionId()
        {
            return SubscriptionId.VIP;
        }

        public bool IsUnlocked(SaveData parentData)
        {
            // VIP is unlocked after first daily collection
            return (parentData != null) && (parentData.modes.main.counters.Get(CounterType.Resets) > 0);
        }

        public bool IsPurchaseAvailableOnPlatform()
        {
            // Always false, so VIP is never offered for purchase.
            return false;
        }
    }
}
