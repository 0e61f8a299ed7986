using UnityEngine;

namespace Game
{
	/// <summary>
	/// The shop's section of coin offers; its first cell is named FirstCoinPurchaseCellId.
	/// </summary>
	public class ShopYellowMiteSection : MonoBehaviour
	{
		public static readonly string FirstCoinPurchaseCellId = "FirstCoinPurchaseCell";
	}
}
