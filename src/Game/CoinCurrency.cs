using System;

namespace Game
{
	/// <summary>
	/// The coins (mites) that heroes, the tap skill and the ark powers are bought with. Prices are
	/// whole coins: a price that rounds to less than one coin is free.
	/// </summary>
	public class CoinCurrency : Currency
	{
		/// <summary>
		/// Sent when the coins change to another coin look.
		/// </summary>
		public static Action onVisualCoinSwitch;

		public CoinCurrency() : base(null, null)
		{
		}

		/// <summary>
		/// The smallest price above zero.
		/// </summary>
		public double minPositivePrice
		{
			get { return 1; }
		}

		public double RoundToMinCostUnitsOrZero(double cost)
		{
			return Math.Round(cost / minPositivePrice) * minPositivePrice;
		}
	}
}
