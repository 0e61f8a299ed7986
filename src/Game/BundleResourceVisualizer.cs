/*
 * Presents one resource item from a bundle. SetContent stores the item and amount, writes the
 * amount text and the resource-type text, and activates only the icons for that item.
 * OnContentAwardedRoutine spawns the item's explosion, plays a sound for some items and waits
 * before it sets isAwardingDone.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
	public class BundleResourceVisualizer : MonoBehaviour
	{
		/// <summary>
		/// When true, the amount text is only the number, with no localized template around it.
		/// </summary>
		public bool shortAmountText;

		/// <summary>
		/// Amounts at or above this limit use Big.FormatShort, and smaller ones use plain ToString.
		/// Example: with limit 10000, 2500 shows "2500" and 25000 is short-formatted.
		/// </summary>
		public double shortFormatLimit;

		public ItemExplosionLibrary itemExplosionLibrary;

		public Text amountText;
		public Text resourceTypeText;

		public ResourceIcon[] resourceIcons;
		/// <summary>
		/// Pairs an item id with its image. Every entry whose id matches the shown item is
		/// activated, and every other entry is hidden.
		/// </summary>
		[System.Serializable]
		public class ResourceIcon
		{
			public ItemId itemId;
			public GameObject resourceImage;
		}

		public Transform particleSpawnPoint;

		public AnimationSfxTrigger animationSfxTrigger;

        public Transform explosionEffectParentTransformOverride;

		public bool isAwardingDone { get; private set; }

		ItemId itemId;
		double amount;

		public void SetContent (ItemId itemId, double amount)
        {
			this.itemId = itemId;
			this.amount = amount;

			this.isAwardingDone = false;

			if (amountText != null) {
				if (this.shortAmountText) { //Some cases we need to be able to play with the numbers a bit, for example for Energy.
					amountText.text = this.GetAmountString ();
				} else {
					// Items other than Gem and Bomb use the bare "{0}" template, so only the
					// number appears.
					string amountTextTemplate = "{0}";

					switch (itemId) {
						case ItemId.Gem:
						amountTextTemplate = Localization.Get("ID_BUNDLE_CONTENT_GEMS");
						break;

						case ItemId.Bomb:
						amountTextTemplate = Localization.Get("ID_BUNDLE_CONTENT_BOMBS");
						break;
					}

					amountText.text = StringUtils.FormatSafe (amountTextTemplate, GetAmountString ());
				}
			}

			if (resourceTypeText != null) {
				// Items other than Gem and Bomb get an empty type text.
				string resourceTypeTextTemplate = string.Empty;

				switch (itemId) {
					case ItemId.Gem:
					resourceTypeTextTemplate = Localization.Get ("ID_BUNDLE_CONTENT_GEMS_NOVALUE");
					break;

					case ItemId.Bomb:
					resourceTypeTextTemplate = Localization.Get ("ID_BUNDLE_CONTENT_BOMBS_NOVALUE");
					break;
				}

				resourceTypeText.text = resourceTypeTextTemplate;
			}

			for (int i = 0; i < this.resourceIcons.Length; ++i) {
				ResourceIcon resourceIcon = this.resourceIcons [i];
				resourceIcon.resourceImage.SetActiveChecked (itemId == resourceIcon.itemId);
            }
		}

		public IEnumerator OnContentAwardedRoutine ()
        {
            // The override lets the effect be parented outside this object. Its world position
            // still comes from particleSpawnPoint, because it is set after parenting.
            Transform parent = (this.explosionEffectParentTransformOverride != null) ? this.explosionEffectParentTransformOverride : this.transform;

            ItemExplosion itemExplosion = (ItemExplosion)GameObject.Instantiate(this.itemExplosionLibrary.GetExplosionPrefab(this.itemId));
            itemExplosion.transform.SetParent(parent, false);
            itemExplosion.transform.position = this.particleSpawnPoint.position;
			// The amount is truncated to an int for the explosion. Example: 2.9 becomes 2.
			itemExplosion.Explode ((int)this.amount);

			this.PlaySfx ();

			// The fallback here is three seconds, while the coin visualizer uses five.
			float timeToWait = 3f; //Default to three seconds, if no timed destroyer is on this prefab.
			TimedDestroyer timedDestroyer = itemExplosion.GetComponent<TimedDestroyer>();
			if (timedDestroyer != null) {
				timeToWait = timedDestroyer.time;
			}

			yield return new WaitForSeconds (timeToWait);

			this.isAwardingDone = true;
		}

        public void PlaySfx() {
            // A missing sound trigger is allowed here and simply means no sound.
            if (this.animationSfxTrigger == null)
                return;

            // Only Gem, Crystal, Bomb and Spice play the sound, and every other item is silent.
            switch (this.itemId) {
                case ItemId.Gem:
                case ItemId.Crystal:
                case ItemId.Bomb:
                case ItemId.Spice:
                    this.animationSfxTrigger.AnimationSfx(0);
                    break;
				default:
					break;
            }
        }

		string GetAmountString () {
			return this.amount >= this.shortFormatLimit ? Big.FormatShort(this.amount) : this.amount.ToString();
		}
    }
}
