/*
 * Drives the HUD of the Ark scene. It toggles the whole UI through a canvas group toggler and
 * shows or hides the inside-Ark panel while broadcasting that change. It also keeps an orb counter
 * whose visibility follows the ArkOrbCounter feature, refreshed on enable and whenever items are
 * added or consumed or that feature unlocks. Finally, it flies an orb sprite from a source
 * transform to a target slot and reports completion through a callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


namespace Game
{
	/// Controller for the HUD-based UI visible only in the Ark scene.
	public class ArkSceneUI : MonoBehaviour
	{
		public CanvasGroupToggler uiToggler;

		public Text runeCounterText;
		public GameObject runeCounterRootObject;

		public Camera uiCamera;
		public Camera arkInsideCamera;

		public GameObject insideArkUI;
		public static Action<bool> onInsideArkUIVisibilityToggled;

		/// <summary>
		/// Starting with the inside panel hidden also notifies the toggle event's listeners of the
		/// hidden state.
		/// </summary>
		private void OnEnable()
		{
			Items.onItemAdded += OnItemAdded;
			Items.onItemConsumed += OnItemConsumed;
			Features.onFeatureUnlocked += OnFeatureUnlocked;

			RefreshOrbstoneCounter();
			SetInsideArkUIVisible(false);
		}

		private void OnDisable()
		{
			Items.onItemAdded -= OnItemAdded;
			Items.onItemConsumed -= OnItemConsumed;
			Features.onFeatureUnlocked -= OnFeatureUnlocked;
		}

		private void OnItemAdded(InventoryItem item, double amount, bool isFirstOfType)
		{
			RefreshOrbstoneCounter();
		}

		private void OnItemConsumed(ItemId itemId, double amount)
		{
			RefreshOrbstoneCounter();
		}

		/// <summary>
		/// Other feature unlocks are ignored because only this one changes the counter's
		/// visibility.
		/// </summary>
		private void OnFeatureUnlocked(FeatureId id)
		{
			if (id == FeatureId.ArkOrbCounter)
			{
				RefreshOrbstoneCounter();
			}
		}

		private void RefreshOrbstoneCounter()
		{
			bool isCounterVisible = LocalPlayer.data.features.IsFeatureUnlocked(FeatureId.ArkOrbCounter);
			int amount = 0;
			runeCounterText.text = amount.ToString();
			runeCounterRootObject.SetActive(isCounterVisible);
		}

		/// <summary>
		/// uiToggler is optional; without it ShowUI and HideUI do nothing.
		/// </summary>
		public void ShowUI()
		{
			if (uiToggler != null)
			{
				uiToggler.SetVisible(true);
			}
		}

		public void HideUI()
		{
			if (uiToggler != null)
			{
				uiToggler.SetVisible(false);
			}
		}

		public void SetInsideArkUIVisible(bool visible)
		{
			// Listeners are told of the change before the panel's active state actually switches.
			if (onInsideArkUIVisibilityToggled != null)
			{
				onInsideArkUIVisibilityToggled(visible);
			}
			insideArkUI.SetActive(visible);
		}

		/// If the #targetTransform is null, the sprite WON'T tween before #onDone is invoked. Also, if the #targetTransform is null, a warning will show up in the console.
		public void TweenSpriteOrbToWorldPosition(Transform sourceTransform, Transform targetTransform, TweenPosition spriteTweenPrefab, Action onDone)
		{
			if (targetTransform != null)
			{
				Vector3 spriteSourcePosition = sourceTransform.position;

				TweenPosition tween = (TweenPosition)Instantiate(spriteTweenPrefab);
				Transform tweenTransform = tween.transform;
				// The tween is parented under the target's parent so that from and to, both read
				// as local positions, share one coordinate space. Assigning the world position
				// after parenting converts the source point into that space.
				tweenTransform.parent = targetTransform.parent;
				tweenTransform.position = spriteSourcePosition;
				tweenTransform.rotation = targetTransform.rotation;
				tweenTransform.localScale = targetTransform.localScale;

				tween.from = tweenTransform.localPosition;
				tween.to = targetTransform.localPosition;
				tween.SetOnFinished(() => {
					if (onDone != null)
					{
						onDone();
					}
					// The tween object may destroy itself through a TimedDestroyer; otherwise it is destroyed here.
					if (tween.gameObject.GetComponent<TimedDestroyer>() == null)
					{
						Destroy(tween.gameObject);
					}
				});
				tween.ResetToBeginning();
				tween.PlayForward();
			}
			else
			{
				Debug.LogWarning("Cannot tween sprite orb from Ark UI!");
				if (onDone != null)
				{
					onDone();
				}
			}
		}
	}
}
