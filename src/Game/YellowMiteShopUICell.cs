using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// A coin offer's cell in the shop, with its purchase button.
	/// </summary>
	public class YellowMiteShopUICell : MonoBehaviour
	{
		public Button purchaseButton;
	}
}
