/*
 * A clickable Ark slot that reads its gacha stats at Awake to show the activation cost. Its
 * animation events drive the activation: one flies an orb sprite through the Ark scene UI, and the
 * other raises onActivate and then runs a one-shot pending callback. Refresh raises
 * onAfterActivated with false.
 */
using System;
using UnityEngine;

namespace Game
{
	/// Initializes itself using GachaStats registered in SheetDataIndex.
	public class ArkSlot : MonoBehaviour
	{
		public GachaId gachaId;

		public GachaId artifactGachaId;

		public int amountOfPrizes;

		public Animator animator;

		public TweenPosition itemSpritePrefab;

		public TextMesh costText;
		public Transform itemSpriteStartPos;
		public Transform itemSlotLocator;

		/// Invoked for all activations of this type of slot.
		public static Action onActivate;

		public static Action<bool> onAfterActivated;

		private GachaStats gachaStats;
		private Action onClickTransitionDone;

		/// <summary>
		/// Reads the gacha table from SheetDataIndex, so that table must be available before the
		/// slot wakes; the stats are looked up once and kept.
		/// </summary>
		private void Awake()
		{
			gachaStats = SheetDataIndex.Instance().gachaStatsTable.GetStats(gachaId);

			costText.text = gachaStats.cost.ToString();

			Reload();
			UpdateIdleState();
		}

		public void Reload()
		{
			onClickTransitionDone = null;
			Refresh();
		}

		public void Refresh()
		{
			RefreshPostActivationEffects();
		}

		private static Action cachedAction;

		public void Update()
		{
			UpdateIdleState();
		}

		public bool Activate(Action onTransitionDone)
		{
			return false;
		}

		public void Close()
		{
			animator.SetTrigger("Close");
		}

		/// <summary>
		/// When the Ark scene has no main UI, onDone runs immediately without a tween, so the
		/// caller's sequence still completes.
		/// </summary>
		private void TweenOrbActivationSequence(Action onDone)
		{
			ArkSceneUI mainArkUI = ArkScene.Instance().mainArkUI;
			if (mainArkUI != null)
			{
				mainArkUI.TweenSpriteOrbToWorldPosition(itemSpriteStartPos, itemSlotLocator, itemSpritePrefab, onDone);
			}
			else if (onDone != null)
			{
				onDone();
			}
		}

		private void RefreshPostActivationEffects()
		{
			if (onAfterActivated != null)
			{
				onAfterActivated(false);
			}
		}

		public void AnimateFullActivation()
		{
			// Noop - we don't need partial states for this.
		}

		/// <summary>
		/// The callback is cleared after running so a repeated animation event cannot invoke it
		/// twice.
		/// </summary>
		public void OnClickTransitionDone()
		{
			if (onClickTransitionDone != null)
			{
				onClickTransitionDone();
				onClickTransitionDone = null;
			}
		}

		public void OnAnimSwitchCost()
		{
		}

		// Animation event
		public void StartItemTweenToSlot()
		{
			TweenOrbActivationSequence(()=> {
			});
		}

		// Animation event
		public void SlotActivationDone()
		{
			if (onActivate != null)
			{
				onActivate();
			}
			OnClickTransitionDone();
		}

		public void UpdateIdleState()
		{
		}
	}
}
