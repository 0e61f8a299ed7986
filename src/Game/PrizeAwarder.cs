using System;

namespace Game
{
	/// <summary>
	/// Gives prizes to the player: items to the inventory, mites to the coins.
	/// </summary>
	public static class PrizeAwarder
	{
		public static void AwardPrize(Prize prize, Action onDone, string source)
		{
			Give(prize, LocalPlayer.data, source);
			if (onDone != null)
			{
				onDone();
			}
		}

		public static void Give(Prize prize, SaveData saveData, string source)
		{
			if (prize.stats.prizeType == PrizeType.Items)
			{
				saveData.funds.AddItemsOrCurrency(prize.stats.GetItem(), prize.ItemAmount, source);
			}
			else
			{
				saveData.funds.coins.Add(prize.ItemAmount);
			}
		}
	}
}
