/*
 * Picks the prizes for an activated ark slot and hands them to the prize UI for revealing. The
 * prizes are credited only when that UI reports it is done. Single-prize slots draw from a pool of
 * five pre-rolled prizes that is refilled when empty; other slots roll their full count every
 * time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Seriously;

namespace Game
{
	public class ArkPrizeAwarder : MonoBehaviour 
	{
		public Transform itemRewardEffectTransform;
		public ArkPrizeUI arkPrizeUI;
		private List<GachaPrize> firstSlotQueuedPrizes = new List<GachaPrize>();

		public static Action onStartPrizeAward;
		public static Action onAllPrizesAwarded;

		public void AwardPrizesForSlot(ArkState.SavedGacha savedGacha, int resetStage, Action onDone, bool wasAutoActivated)
		{
			if (onStartPrizeAward != null)
				onStartPrizeAward();

			GachaPrize[] prizes;
			if (savedGacha.amountOfPrizes == 1)
			{
				if (firstSlotQueuedPrizes.Count == 0)
				{
					// This always evaluates to 5, so each refill rolls five prizes from the
					// current slot's gacha and seed.
					var fixedWeightOverride = 5 == 0 ? null : (int?)5;
					firstSlotQueuedPrizes.AddRange(GenerateGachaPrizes(savedGacha, resetStage, fixedWeightOverride));
				}

				// Picking at random and then calling RemoveAt hands out each pooled prize once.
				// For example, five single-prize awards in a row empty the pool, and the sixth
				// award rolls a new batch.
				var queueIndex = UnityEngine.Random.Range(0, firstSlotQueuedPrizes.Count);
				var queuedPrize = firstSlotQueuedPrizes[queueIndex];
				firstSlotQueuedPrizes.RemoveAt(queueIndex);
				prizes = new[] { queuedPrize };
			}
			else
			{
				prizes = GenerateGachaPrizes(savedGacha, resetStage);
			}

			Action prizeRevealingDone = () =>
			{
				// give the player all the prizes after the ui is closed
				// if we give before closing the UI we cause a currency z-sorting issue where on first play through 
				// the currency counter appears in front of the currency animation
				Gachas.GivePrizes(prizes, "arkPrize", true);

				if (onAllPrizesAwarded != null)
					onAllPrizesAwarded();

				if (onDone != null)
					onDone();
			};

			// The gacha's cost currency decides whether the layout plays its gold start animation.
			var isGoldSlot = SheetDataIndex.Instance().gachaStatsTable.GetStats(savedGacha.queuedGacha).costCurrency == CurrencyType.Gold;
			arkPrizeUI.StartAwardingPrizes(prizes, isGoldSlot, prizeRevealingDone, wasAutoActivated);
		}

		public GachaPrize[] GenerateGachaPrizes(ArkState.SavedGacha savedGacha, int resetStage, int? overrideAmountOfPrizes = null)
		{
			// Reseeds Unity's global random generator from the saved seed, which also changes the
			// sequence that later UnityEngine.Random calls elsewhere will see.
			UnityEngine.Random.seed = savedGacha.randomSeed;
			var amountOfPrizes = overrideAmountOfPrizes.HasValue ? overrideAmountOfPrizes.Value : savedGacha.amountOfPrizes;
			var gachaPrizes = new GachaPrize[amountOfPrizes];
			for (int i = 0; i < amountOfPrizes; i++)
			{
				var gachaPrizeId = Gachas.GenerateGachaPrize(savedGacha.queuedGacha);
				var gachaPrizeStats = SheetDataIndex.Instance().gachaPrizeStatsTable.GetStats(gachaPrizeId);
				gachaPrizes[i] = Gachas.ConvertPrizeStatsToPrize(gachaPrizeStats);
			}

			return gachaPrizes;
		}
	}
}
