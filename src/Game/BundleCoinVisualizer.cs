/*
 * Presents a coin prize measured in days. SetContent turns the prize amount into coins through
 * CalculateTimeWarpMites and fills the day text, amount text and coin sprite.
 * OnContentAwardedRoutine spawns a coin explosion, plays a sound and waits before it sets
 * isAwardingDone. Callers set the content first, then run the routine and poll the flag.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BundleCoinVisualizer : MonoBehaviour
    {
        public ItemExplosionLibrary itemExplosionLibrary;

        public Text daysWorthOfCoinsText;

        public string amountTextLocId;
        public Text amountText;

        public Transform particleSpawnPoint;

        public AnimationSfxTrigger animationSfxTrigger;

        public Image coinImage;

        public bool isAwardingDone { get; private set; }

        public void SetContent(GachaPrize prize)
        {
            Debug.Log("Setting content for bundle coin visualizer");

            // The prize amount is truncated to whole days. Example: 1 uses the single-day text
            // key, and 3 uses the many-days key.
            int coinDaysToGrant = (int)prize.stats.amount;
            double coinAmount = LocalPlayer.data.heroes.CalculateTimeWarpMites (Balancing.Current, coinDaysToGrant);

			// Cleared here so a caller polling the flag sees false until the award routine
			// finishes.
			this.isAwardingDone = false;

			if (daysWorthOfCoinsText != null) {
                string coinDaysString = coinDaysToGrant == 1 ? "ID_SHOP_YELLOW_MITES_SINGLE_DAY" : "ID_SHOP_YELLOW_MITES_MANY_DAYS";
				daysWorthOfCoinsText.text = Localization.Get(coinDaysString, coinDaysToGrant);
			}

			CoinType coinType = LocalPlayer.data.funds.GetCoinType ();

			if (amountText != null) {
				// With no localization id the formatted amount is shown alone. Otherwise it fills
				// {0} in the localized template.
				string amountTextTemplate = string.IsNullOrEmpty (amountTextLocId) ? "{0}" : Localization.Get (amountTextLocId);
				amountText.text = string.Format (amountTextTemplate, coinType.FormatAmount(coinAmount, true));
			}

			coinImage.sprite = coinType.sprite;
		}

		public IEnumerator OnContentAwardedRoutine ()
		{
			ItemExplosion itemExplosion = (ItemExplosion) GameObject.Instantiate (this.itemExplosionLibrary.GetCoinExplosionPrefab ());
			itemExplosion.transform.SetParent (this.transform, false);
			itemExplosion.transform.position = this.particleSpawnPoint.position;

			itemExplosion.Explode (null);

			this.PlaySfx ();

			// Waiting for the TimedDestroyer's time keeps the done flag from being set before the
			// effect's lifetime ends.
			float timeToWait = 5f; //Default to five seconds, if no timed destroyer is on this prefab.
			TimedDestroyer timedDestroyer = itemExplosion.GetComponent<TimedDestroyer> ();
			if (timedDestroyer != null) {
				timeToWait = timedDestroyer.time;
			}

			yield return new WaitForSeconds (timeToWait);

			this.isAwardingDone = true;
		}

        public void PlaySfx() {
            this.animationSfxTrigger.AnimationSfx(0);
        }
    }
}
