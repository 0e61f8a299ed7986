/*
 * Runs one prize reveal screen with a fixed number of buttons. It registers with ArkPrizeUI under
 * its button count, deals the prizes onto the buttons at random, tracks which prizes are still
 * unrevealed, and tells the parent once none are left. Background presses move through three
 * phases: first they skip the intro animation, then they reveal buttons one at a time, and finally
 * they collect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Seriously;

namespace Game
{
	public class ArkPrizeLayout : MonoBehaviour 
	{
		public Animator animator;
		public ArkPrizeButton[] buttons;

		Dictionary<GachaPrize, bool> unrevealedPrizes;
		ArkPrizeUI parentUI;
		bool isLayoutingAnimationInProgress;

		public void LinkToParent(ArkPrizeUI arkPrizeUI)
		{
			parentUI = arkPrizeUI;
			parentUI.AddLayout(this, buttons.Length);
		}

		public void StartAwardingPrizes(GachaPrize[] gachaPrizes, bool wasGoldSlot, bool wasAutoActivated)
		{
			// Clears any Skip trigger left over from an earlier award before deciding whether this
			// award skips the intro.
			animator.ResetTrigger("Skip");
			if (wasAutoActivated)
				animator.SetTrigger("Skip");

			if (wasGoldSlot)
				animator.SetTrigger("Start Gold");
			else
				animator.SetTrigger("Start");

			isLayoutingAnimationInProgress = true;

			unrevealedPrizes = new Dictionary<GachaPrize, bool>(gachaPrizes.Length);

			var unclaimedPrizes = new List<GachaPrize>(gachaPrizes);
			// The loop runs over the buttons, not the prizes, so it relies on the prize count
			// equaling the button count. ArkPrizeUI ensures this by choosing the layout keyed by
			// that count.
			for (int i = 0; i < buttons.Length; i++)
			{
				var queueIndex = UnityEngine.Random.Range(0, unclaimedPrizes.Count);
				var prize = unclaimedPrizes[queueIndex];
				unrevealedPrizes.Add(prize, true);

				buttons[i].AttachPrize(prize, gachaPrizes.Length == 1, OnPrizeRevealed);
				unclaimedPrizes.RemoveAt(queueIndex);
			}
		}

		public void OnPrizeRevealed(GachaPrize prize)
		{
			unrevealedPrizes.Remove(prize);

			if (unrevealedPrizes.Count <= 0)
				OnAllPrizesRevealed();
		}

		public void OnAllPrizesRevealed()
		{
			parentUI.OnAllPrizesRevealed();
		}

		public void Finish(ArkPrizeEffectUI effectUI)
		{
			for (int i = 0; i < buttons.Length; i++)
				buttons[i].OnAllPrizesRevealed(effectUI);

			animator.SetTrigger("Finish");
		}

		// called by animation
		public void LayoutingAnimationFinished()
		{
			if(!isLayoutingAnimationInProgress)
			{
				return;
			}

			isLayoutingAnimationInProgress = false;

			// start opening single prize button right away
			if(buttons.Length == 1)
			{
				buttons[0].StartRevealPrize();
			}
		}

		public void BackgroundPressed()
		{
			if (isLayoutingAnimationInProgress)
				animator.SetTrigger("Skip");
			else
			if (unrevealedPrizes.Count > 0)
			{
                // Reveals the first unrevealed plain prize; an artifact is remembered and opened
                // only when no plain prize is left. For example, with an unrevealed artifact on
                // button 0 and a plain prize on button 2, button 2 opens and the artifact waits.
                ArkPrizeButton artifactPrize = null;

                for (int i = 0; i < buttons.Length; i++)
				{
					var button = buttons[i];
					
					if(!button.IsPrizeRevealed)
					{
						if(button.HasArtifact && artifactPrize == null)
						{
                            artifactPrize = button;
						}
						else if(!button.HasArtifact)
						{
							button.StartRevealPrize();
                            artifactPrize = null;
                            break;
						}
					}
				}

                // artifact has to be open last, so we open it if no other button is open
                if (artifactPrize != null)
				{
                    artifactPrize.StartRevealPrize();
				}
			}
			else
				parentUI.CollectPrizes();
		}
	}
}
