using UnityEngine;

namespace Game
{
	/// <summary>
	/// A look of the player's coins, worn from a number of coins on; the coins' texts show through it.
	/// </summary>
	public class CoinType : ScriptableObject
	{
		public Sprite sprite;
		public double minimumAmount;

		public string FormatAmount(double amount, bool isShort = false)
		{
			return Big.FormatShort(amount, "0.#");
		}

		public string FormatAmountWithDecimals(double amount, bool isShort = false)
		{
			return Big.FormatShort(amount, "0.00");
		}
	}

	/// <summary>
	/// The coin looks, from the settings asset "CoinData" (one plain look when there is none).
	/// </summary>
	public class CoinData : ScriptableObject
	{
		public CoinType[] coinTypes = new CoinType[0];

		static CoinData instance;

		public static CoinData Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<CoinData>("CoinData");
					if (instance == null)
					{
						instance = CreateInstance<CoinData>();
						instance.coinTypes = new[] { CreateInstance<CoinType>() };
						// Missing art: the plain look's coin is a blank sprite.
						instance.coinTypes[0].sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// The last look whose minimum the amount reaches.
		/// </summary>
		public CoinType GetCoinType(double amount)
		{
			CoinType found = coinTypes[0];
			foreach (CoinType coinType in coinTypes)
			{
				if (amount >= coinType.minimumAmount)
				{
					found = coinType;
				}
			}
			return found;
		}

		public CoinType GetCurrentGeneralCoinType()
		{
			return LocalPlayer.data.funds.GetCoinType();
		}
	}
}
