using UnityEngine;

namespace Game
{
	/// <summary>
	/// Watches the coin type that the player's coins reach and announces a switch, so coin
	/// visuals follow the tier.
	/// </summary>
	public class CoinTierUpdater : MonoBehaviour
	{
		CoinType coinType;

		void Start()
		{
			coinType = LocalPlayer.data.funds.GetCoinType();
		}

		void Update()
		{
			CoinType current = LocalPlayer.data.funds.GetCoinType();
			if (current != coinType)
			{
				coinType = current;
				if (CoinCurrency.onVisualCoinSwitch != null)
				{
					CoinCurrency.onVisualCoinSwitch();
				}
			}
		}
	}
}
