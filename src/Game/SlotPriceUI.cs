using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// The coin price of a slot's upgrade, tinted by whether the player can pay it. The text is
	/// only rebuilt when the price or the tint changes, or when a refresh is forced.
	/// </summary>
	public class SlotPriceUI : MonoBehaviour
	{
		public Text priceText;
		public Color affordableColor = Color.white;
		public Color unaffordableColor = Color.red;

		private double shownPrice = -1;
		private bool shownAffordable;

		public void SetContent(double price, double currentCoins, bool hasPrice, bool forceRefresh)
		{
			bool isAffordable = hasPrice && currentCoins >= price;
			if (forceRefresh || price != shownPrice || isAffordable != shownAffordable)
			{
				shownPrice = price;
				shownAffordable = isAffordable;
				priceText.text = hasPrice ? Big.FormatShort(price) : string.Empty;
				priceText.color = isAffordable ? affordableColor : unaffordableColor;
			}
		}
	}
}
