/*
 * Maps each SubscriptionId to one handler, registered once in the constructor, and forwards unlock
 * and platform-availability queries to that handler. An id with no registered handler answers
 * false to both queries.
 */
using System.Collections.Generic;

namespace Game
{
    public class SubscriptionHandlers
    {
        private Dictionary<SubscriptionId, ISubscriptionHandler> handlers = new Dictionary<SubscriptionId, ISubscriptionHandler>();

        public SubscriptionHandlers()
        {
            RegisterHandlers();
        }

        private void RegisterHandlers()
        {
            // Add handlers here
            RegisterHandler(new VIPSubscriptionHandler());
        }

        private void RegisterHandler(ISubscriptionHandler handler)
        {
            if (handler == null) { return; }

            SubscriptionId id = handler.GetSubscriptionId();
            // The first handler for an id is kept; a later handler with the same id is logged as
            // an error and dropped.
            if (!handlers.ContainsKey(id))
            {
                handlers.Add(id, handler);
            } else
            {
                UnityEngine.Debug.LogError("Trying to add multiple subscription handlers for SubscriptionId '"+id+"'");
            }
        }

        public bool IsUnlocked(SubscriptionId id, SaveData parentData)
        {
            return handlers.TryGetValue(id, out ISubscriptionHandler handler) && handler.IsUnlocked(parentData);
        }

        public bool IsPurchaseAvailableOnPlatform(SubscriptionId id)
        {
            return handlers.TryGetValue(id, out ISubscriptionHandler handler) && handler.IsPurchaseAvailableOnPlatform();
        }
    }

}
