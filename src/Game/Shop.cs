/*
 * A lazily created singleton handles the "shop" deep link. It scrolls an open shop popup to the
 * requested item, or spawns a new popup aimed at that item.
 */
using Shared;
using UnityEngine;

namespace Game
{
	public class Shop : IDeepLinkingTarget
	{
		#region instance
		private static Shop instance = null;

		public static Shop Instance
		{
			get { if (instance == null)
				{
					instance = new Shop ();
				}
				return instance;
			}
		}

		private Shop()
		{
		}
		#endregion
		#region IDeepLinkTarget
		public string GetDeepLinkTargetName()
		{
			return "shop";
		}

		public bool OpenDeepLink(string[] parts)
		{
			// The item comes from the second link segment; a null or shorter array targets an
			// empty string.
			string item = (parts != null && parts.Length >= 2) ? parts [1] : string.Empty;

			ShopPopup popup = NamedObject.GetNamedComponent<ShopPopup>("ShopPopup");
			if (popup != null)
			{
				popup.SetScrollToTarget (item, true);
			}
			else
			{
				ShopPopup.Spawn(new ShopPopup.Content { entryPoint = "deepLink", showTargetOnEntry = item });
			}

			return true;
		}
		#endregion
	}
}
