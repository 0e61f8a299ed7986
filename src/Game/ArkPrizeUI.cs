/*
 * Owns the prize reveal overlay. In Awake, each layout registers under its button count, and
 * StartAwardingPrizes picks the layout that matches the prize count. The OK button appears once
 * that layout reports every prize revealed. Collecting, through OK or a background press, finishes
 * the layout and then runs the caller's callback and the static event.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using Seriously;

namespace Game
{
	public class ArkPrizeUI : MonoBehaviour 
	{
		public ArkPrizeLayout[] layouts;
		public CanvasGroupToggler canvasGroupToggler;
		public Button okButton;

		private ArkPrizeLayout layoutToUse;
		private Action onAllPrizesRevealed;
		private bool areAllPrizesCollected = true;
        
		public static Action onAllGachaPrizesRevealed;

		Dictionary<int, ArkPrizeLayout> prizeLayouts = new Dictionary<int, ArkPrizeLayout>();

		void Awake()
		{
			for (int i = 0; i < layouts.Length; i++)
				layouts[i].LinkToParent(this);
		}

		public void AddLayout(ArkPrizeLayout layout, int buttonCount)
		{
			prizeLayouts.Add(buttonCount, layout);
		}

		public void StartAwardingPrizes(GachaPrize[] gachaPrizes, bool wasGoldSlot, Action onAllPrizesRevealed, bool wasAutoActivated)
		{
			okButton.gameObject.SetActive(false);
			
			// Throws KeyNotFoundException if no layout has exactly this many buttons.
			layoutToUse = prizeLayouts[gachaPrizes.Length];
			layoutToUse.StartAwardingPrizes(gachaPrizes, wasGoldSlot, wasAutoActivated);

			this.onAllPrizesRevealed = onAllPrizesRevealed;

			areAllPrizesCollected = false;
		}

		public void OnAllPrizesRevealed()
		{
			okButton.gameObject.SetActive(true);
		}

		public void OkButtonPressed()
		{
			CollectPrizes();
		}

		public void CollectPrizes()
		{
			// This flag stops a second collection when both OK and a background press arrive. It
			// starts true, so nothing is collected before an award begins.
			if (areAllPrizesCollected)
				return;
			
			var prizeEffectUI = GetComponent<ArkPrizeEffectUI>();

			layoutToUse.Finish(prizeEffectUI);
			okButton.gameObject.SetActive(false);

			if (onAllPrizesRevealed != null)
				onAllPrizesRevealed();

            if (onAllGachaPrizesRevealed != null)
				onAllGachaPrizesRevealed();

			areAllPrizesCollected = true;
		}
	}
}
