/*
 * Contract for store items exposing an in-app purchase id and resources.
 */
using System.Collections.Generic;

namespace Game
{
    public interface IStoreIAP
    {
        string GetIAPId();
        List<StoreIAPResource> GetIAPResources();
    }
}
