/*
 * Shows a resource-item prize. The label is the amount in short form with two decimals, and the
 * reveal plays an animation and reports back at once. Collecting spawns an explosion at this spot
 * and sends the item id to subscribers of the static onPrizeCollected.
 */
using UnityEngine;
using UnityEngine.UI;
using Seriously;

namespace Game
{
	public class ArkPrizeResourceVisualizer : IArkPrizeVisualizer
	{
		public static System.Action<ItemId> onPrizeCollected;
		
		public Text resourceCount;
		public ItemExplosion collectionExplosionPrefab;
		public Animator animator;
		
		GachaPrize gachaPrize;
		
		public override void SetupPrize(GachaPrize gachaPrize)
		{
			this.gachaPrize = gachaPrize;

			var amount = this.gachaPrize.ItemAmount;
			resourceCount.text = Big.FormatShort(amount, "0.00");
		}

		public override void Reveal(RectTransform effectParent, bool isOnlyPrize, System.Action onRevealFinished)
		{
			animator.SetTrigger("Reveal");
			if (onRevealFinished != null)
				onRevealFinished();
		}
		
		public override void OnAllPrizesRevealed(ArkPrizeEffectUI effectParent)
		{
			var explosion = Instantiate(collectionExplosionPrefab);
			explosion.transform.SetParent(effectParent.transform);
			explosion.transform.position = transform.position;
			explosion.Explode(gachaPrize.stats.amount);

			if (onPrizeCollected != null)
				onPrizeCollected(gachaPrize.stats.itemId);
		}
	}
}
