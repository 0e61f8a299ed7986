/*
 * Drives the ark info panel's animator from static ark-scene and prize-award events. It hides the
 * panel when exiting or prize awarding begins, and lets the player toggle it.
 */
using UnityEngine;

namespace Game
{
	public class ArkInfoUI : MonoBehaviour
	{
		public CanvasGroupToggler infoUI;
		public UnityEngine.UI.Button infoButton;
		public Animator animator;

		private void Awake()
		{
			// These events are static and outlive this component, so each subscription is removed
			// in OnDestroy to avoid calling back into a destroyed object.
			ArkScene.onOpenAnimationFinished += OnArkOpenAnimationFinished;
			ArkScene.onExitArkStarted += OnExitArkStarted;
			ArkPrizeAwarder.onStartPrizeAward += OnStartPrizeAward;
		}

		private void OnDestroy()
		{
			ArkScene.onOpenAnimationFinished -= OnArkOpenAnimationFinished;
			ArkScene.onExitArkStarted -= OnExitArkStarted;
			ArkPrizeAwarder.onStartPrizeAward -= OnStartPrizeAward;
		}

		private void OnArkOpenAnimationFinished()
		{
			int resets = LocalPlayer.data.counters.Get(CounterType.Resets);
			// With fewer than two resets recorded, the panel is disabled once the open animation
			// ends.
			bool isResetRun = resets >= 2;
			if (!isResetRun)
			{
				animator.SetTrigger("Disable");
			}

		}
		private void OnExitArkStarted()
		{
			this.animator.SetTrigger("Hide");
			this.infoButton.interactable = false;
		}

		private void OnStartPrizeAward()
		{
			this.animator.SetTrigger("Hide");
		}

		public void ToggleInfo()
		{
			// Clearing a pending Hide first stops it from firing after the toggle and undoing the
			// show.
			this.animator.ResetTrigger("Hide");
			this.animator.SetTrigger("ToggleShow");
		}
	}
}
