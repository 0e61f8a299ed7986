using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// A coin offer's cell in the shop, with its purchase button, which offers its time warp in the
	/// time warp popup.
	/// </summary>
	public class YellowMiteShopUICell : MonoBehaviour
	{
		public Button purchaseButton;
		public TimeWarpId timeWarpId;

		public void OnPurchaseButtonPressed()
		{
			YellowMiteTimeWarpPopup.Spawn(new YellowMiteTimeWarpPopup.Content { offer = ShopSettings.Instance().GetYellowMiteOffer(timeWarpId) });
		}
	}
}
