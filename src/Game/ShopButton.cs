using UnityEngine;

namespace Game
{
	/// <summary>
	/// The battle's shop button: a press opens the shop.
	/// </summary>
	public class ShopButton : MonoBehaviour
	{
		public void OnShopButtonPressed()
		{
			DeepLinking.Open("shop");
		}
	}
}
