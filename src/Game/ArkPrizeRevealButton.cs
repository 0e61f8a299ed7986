using System;
using UnityEngine;
using Game;

namespace Game
{
	/// <summary>
	/// Bridges animation events from the reveal animation to the prize button.
	/// </summary>
	public class ArkPrizeRevealButton : MonoBehaviour
	{
		public ArkPrizeButton arkPrizeButton;
		public Action onRevealPrize;
		public Action onRevealFinished;

		// we don't animate prize contents, instead we pick contents, set them and trigger the final animation
		// the final animation can also play sounds, add effects and such without breaking down to a million bits
		public void RevealPrize()
		{
			if (arkPrizeButton != null)
				arkPrizeButton.RevealPrize();

			if (onRevealPrize != null)
				onRevealPrize();
		}

		public void RevealFinished()
		{
			if (arkPrizeButton != null)
				arkPrizeButton.RevealAnimationFinished();
			
			if (onRevealFinished != null)
				onRevealFinished();
		}
	}
}
