/*
 * Base for in-app purchase offers: subclasses supply the store id, the resources granted and how
 * to grant them, and Purchase runs the store flow.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game
{
	public class StoreIAPResource
	{
		public CurrencyType currencyType;
		public double amount;
	}		

	[System.Serializable]
	public abstract class StoreIAPOfferBase
	{
		public abstract string GetIAPId();
		public abstract List<StoreIAPResource> GetIAPResources();
		public abstract void GiveIAP(string source);

		public void Purchase(string shopEntryPoint, IAPPurchaseManager.IAPCallbackDelegate onComplete)
		{
			IAPPurchaseManager.Purchase(GetIAPId(), shopEntryPoint, 
				delegate(bool success, string itemId)
				{
					// Rewards are granted before onComplete runs, so the callback sees them; on
					// failure only the callback runs.
					if (success)
					{
						GiveIAP("IAP");
					}
					if (onComplete != null)
					{
						onComplete(success, itemId);
					}
				}, true);
		}
	}

}
