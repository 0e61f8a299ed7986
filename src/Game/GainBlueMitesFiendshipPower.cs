/*
 * Friendship power that grants blue mites. CreateReward must run before GiveReward or
 * GetLocalizedDescription, and either of those logs an error without it. The amount is the blue
 * mite table's value for the current stage divided by the power's effect, doubled if requested. It
 * is awarded as an Items prize of the save data's blue mite item. Stats are fetched from the
 * shared sheet data on first use and cached.
 */
using UnityEngine;

namespace Game
{
	public class GainBlueMitesFiendshipPower : IFiendshipPowerHandler
	{
		private class Reward
		{
			public int amount;
		}

		private FiendshipPowerId id;
		private Reward reward;
		private FiendshipPowerStats stats;

		public GainBlueMitesFiendshipPower(FiendshipPowerId id)
		{
			this.id = id;
			this.reward = null;
		}

		public FiendshipPowerStats Stats
		{
			get
			{
				if (stats == null)
				{
					stats = SheetDataIndex.Instance().fiendshipPowerStatsTable.GetStats(id);
				}
				return stats;
			}
		}

		public FiendshipPowerId GetPowerId()
		{
			return id;
		}

		public void CreateReward(SaveData parentData, bool isDoubled)
		{
			this.reward = new Reward
			{
				amount = CalculateBlueMiteAmount(parentData.progress.stageNumber)
			};
			if (isDoubled)
			{
				this.reward.amount *= 2;
			}
		}

		private int CalculateBlueMiteAmount(int stage)
		{
			// Effects below 1 count as 1, so the division never enlarges the reward or divides by
			// zero. For example, a table value of 20 with effect 3 gives 6.67, which rounds to 7,
			// and the result is never below 1.
			float dividend = Mathf.Max(1f, Stats.effect);
			return Mathf.Max(1, Mathf.RoundToInt((float)SheetDataIndex.Instance().blueMiteRewardsTable.GetBlueMiteCount(stage) / dividend));
		}

		public void GiveReward(SaveData parentData)
		{
			if (this.reward != null)
			{
				// Clamped again, so even a stored amount of zero or less awards 1.
				int clampedAmount = Mathf.Max(1, this.reward.amount);
				string itemId = parentData.funds.blueMites.GetItem().id;
				Prize prize = new Prize(new PrizeStats
				{
					prizeType = PrizeType.Items,
					itemId = itemId,
					amount = clampedAmount
				});
				PrizeAwarder.AwardPrize(prize, null, "TimedGift");
			}
			else
			{
				Debug.LogError("GainBlueMitesFiendshipPower reward must be created before giving it!");
			}
		}

		public string GetLocalizedDescription(bool isDoubled, int innerRichTextSize)
		{
			if (this.reward != null)
			{
				return Localization.Format(Stats.descriptionLocId, StringUtils.AdjustRichTextSize(this.reward.amount.ToString(), innerRichTextSize, false));
			}
			Debug.LogError("GainBlueMitesFiendshipPower localized description requires reward!");
			return string.Empty;
		}

		public bool IsAvailable()
		{
			return true;
		}
	}
}
