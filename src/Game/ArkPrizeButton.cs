using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// One prize box. It holds one attached prize and its visualizer, from AttachPrize until
	/// DetachPrize.
	/// </summary>
	public class ArkPrizeButton : MonoBehaviour
	{
		public static System.Action onRevealArtifactStarted;
		public static System.Action onRevealArtifactEnded;

		public Button revealButton;
		public ArkPrizeVisualizers arkPrizeVisualizers;
		public Animator revealAnimator;

		private RectTransform effectParent;
		private bool wasPrizeAttached;
		private GachaPrize attachedPrize;
		private System.Action<GachaPrize> onPrizeRevealed;
		private IArkPrizeVisualizer arkPrizeVisualizer;
		private bool isOnlyPrize;

		/// <summary>
		/// Whether this prize has been revealed by the player.
		/// </summary>
		public bool IsPrizeRevealed { get; private set; }

		/// <summary>
		/// Throws once the prize is detached, because attachedPrize is then null.
		/// </summary>
		public bool HasArtifact { get { return attachedPrize.hasArtifact; } }
		private bool isRevealingArtifact = false;

		public void RegisterEffectParent(RectTransform effectParent)
		{
			this.effectParent = effectParent;
		}

		public void AttachPrize(GachaPrize prize, bool isOnlyPrize, System.Action<GachaPrize> onPrizeRevealed)
		{
			wasPrizeAttached = true;
			attachedPrize = prize;
			this.isOnlyPrize = isOnlyPrize;
			this.onPrizeRevealed = onPrizeRevealed;
			IsPrizeRevealed = false;
			
			var prefab = arkPrizeVisualizers.GetVisualizer(prize);
			arkPrizeVisualizer = Instantiate(prefab);
			arkPrizeVisualizer.transform.SetParent(transform);
			arkPrizeVisualizer.SetupPrize(prize);
			
			var rt = arkPrizeVisualizer.GetComponent<RectTransform>();
			rt.anchoredPosition = Vector2.zero;
			rt.localScale = Vector3.one;

			// These are static events, so every attached button hears every artifact reveal.
			// DetachPrize must remove both handlers, or a destroyed button keeps receiving them.
			onRevealArtifactStarted += OnRevealArtifactStarted;
			onRevealArtifactEnded += OnRevealArtifactEnded;
		}

		/// <summary>
		/// Triggers are set one frame after attaching, in LateUpdate, and fire only once per
		/// attach.
		/// </summary>
		public void LateUpdate()
		{
			if(wasPrizeAttached)
			{
				revealAnimator.SetTrigger("StartIdle");

				if(attachedPrize.hasArtifact)
				{
					revealAnimator.SetTrigger("HasArtifact");
				}

				wasPrizeAttached = false;
			}
		}
		
		public void DetachPrize()
		{
			Destroy(arkPrizeVisualizer.gameObject);
			attachedPrize = null;
			arkPrizeVisualizer = null;
			onPrizeRevealed = null;

			onRevealArtifactStarted -= OnRevealArtifactStarted;
			onRevealArtifactEnded -= OnRevealArtifactEnded;
		}

		public void StartRevealPrize()
		{
			// While any artifact reveal is running, other boxes cannot start opening.
			if(isRevealingArtifact) return;

			IsPrizeRevealed = true;

			if(attachedPrize.hasArtifact)
			{
				if (onRevealArtifactStarted != null)
					onRevealArtifactStarted ();
			}

			// The animation then calls RevealPrize through ArkPrizeRevealButton.
			revealAnimator.SetTrigger("Open Small");
		}
		
		public void RevealPrize()
		{
			arkPrizeVisualizer.Reveal(effectParent, isOnlyPrize, () =>
			{
				if (onPrizeRevealed != null)
					onPrizeRevealed(attachedPrize);

				if(attachedPrize.hasArtifact)
				{
					if(onRevealArtifactEnded != null)
						onRevealArtifactEnded();
				}
			});
		}
		
		// is called by button's reveal animation, this is straight-forward but because the ark prize layout has a number of reveal buttons
		// some part in the layout will poll the reveal button in regular intervals to queue the revealing of each button which
		// requires a 'done callback'
		public void RevealAnimationFinished()
		{
			
		}

		// called by parent layout to remove attached visualizer and spawn item explosion for collected prize
		public void OnAllPrizesRevealed(ArkPrizeEffectUI effectParent)
		{
			arkPrizeVisualizer.OnAllPrizesRevealed(effectParent);

			DetachPrize();
		}

		public void OnRevealArtifactStarted()
		{
			isRevealingArtifact = true;
		}

		public void OnRevealArtifactEnded()
		{
			isRevealingArtifact = false;
		}
	}
}
