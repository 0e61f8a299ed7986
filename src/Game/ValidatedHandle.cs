/*
 * Lazily resolves a key to a target object and caches it, and a companion set hands out one shared
 * handle per key. A handle's validity is fixed at Init: it is valid only if CreateTarget returned
 * non-null at that time. ForceRefresh drops the cached target so the next Target read calls
 * CreateTarget again, which happens only for valid handles. The set creates and initialises
 * handles on demand and keeps only the valid ones, so an invalid key yields a new, uncached handle
 * on every Get.
 */
using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// Base for handles that have an invalid state.
    /// </summary>
    /// <typeparam name="ReferredType">Type that the handle can return.</typeparam>
    public abstract class ValidatedHandle<KeyType, ReferredType> where ReferredType : class
    {
        ReferredType target;

        public KeyType id { get; private set; }

        public bool isValid { get; private set; }

        public ReferredType Target
        {
            get
            {
                // An invalid handle never calls CreateTarget again and always returns null here.
                if (target == null && isValid)
                {
                    target = CreateTarget();
                }

                return target;
            }
        }
        internal ValidatedHandle() { }

        /// <summary>
        /// Set target to null to force a refresh on next access.
        /// </summary>
        internal void ForceRefresh()
        {
            target = null;
        }

        internal void Init(KeyType id)
        {
            this.id = id;
            // The id is assigned first, so CreateTarget can read it.
            this.target = CreateTarget();

            this.isValid = (target != null);
        }

        protected abstract ReferredType CreateTarget();

    }

    public class ValidatedHandleSet<HandleType, KeyType, ReferredType>
        where HandleType : ValidatedHandle<KeyType, ReferredType>, new()
        where ReferredType : class
    {
        Dictionary<KeyType, HandleType> validHandles;

        public ValidatedHandleSet()
        {
            validHandles = new Dictionary<KeyType, HandleType>();
        }

        public ValidatedHandleSet(IEqualityComparer<KeyType> keyEqualityComparer)
        {
            validHandles = new Dictionary<KeyType, HandleType>(keyEqualityComparer);
        }

        public void ForceRefreshAllHandles()
        {
            foreach(var value in validHandles.Values)
            {
                value.ForceRefresh();
            }
        }

        public HandleType Get(KeyType id)
        {
            HandleType handle = null;
            // A null key returns null before reaching the dictionary, whose lookup throws on a
            // null key.
            if (id == null) return handle;

            if (!validHandles.TryGetValue(id, out handle))
            {
                handle = new HandleType();
                handle.Init(id);

                // Invalid handles are returned but not stored, so the next Get for that key calls
                // Init again.
                if (handle.isValid)
                {
                    validHandles.Add(id, handle);
                }
            }

            return handle;
        }
    }
}
