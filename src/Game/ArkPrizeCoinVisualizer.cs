/*
 * Shows a coin prize. The label uses the current general coin type's formatting, the reveal plays
 * an animation, and collecting spawns an explosion aimed at the coin counter.
 */
using UnityEngine;
using UnityEngine.UI;
using Seriously;

namespace Game
{
	public class ArkPrizeCoinVisualizer : IArkPrizeVisualizer
	{
		public Text resourceCount;
		public ItemExplosion collectionExplosionPrefab;
		public Animator animator;

		GachaPrize gachaPrize;
		
		public override void SetupPrize(GachaPrize gachaPrize)
		{
			this.gachaPrize = gachaPrize;

			var amount = this.gachaPrize.ItemAmount;
			var currentCoinType = CoinData.Instance.GetCurrentGeneralCoinType();
			resourceCount.text = currentCoinType.FormatAmount(amount, true);
		}

		public override void Reveal(RectTransform effectParent, bool isOnlyPrize, System.Action onRevealFinished)
		{
			animator.SetTrigger("Reveal");
			// The callback runs right after the trigger rather than when the animation ends, so
			// the layout counts this prize as revealed immediately.
			if (onRevealFinished != null)
				onRevealFinished();
		}
		
		public override void OnAllPrizesRevealed(ArkPrizeEffectUI effectParent)
		{
			var explosion = Instantiate(collectionExplosionPrefab);
			explosion.transform.SetParent(effectParent.transform);
			explosion.transform.position = transform.position;
			explosion.SetTarget(effectParent.coinCounterTarget);
			explosion.Explode(gachaPrize.stats.amount);
		}
	}
}
