using UnityEngine;

namespace Game
{
	/// Base for the components that visualize the prizes awarded through the ArkPrizeAwarder.
	public abstract class IArkPrizeVisualizer : MonoBehaviour
	{
		/// Sets up the visualization of the given prize.
		public abstract void SetupPrize(GachaPrize gachaPrize);

		/// Reveals the prize under #effectParent. #isOnlyPrize tells whether it is the only prize being revealed.
		/// Invokes #onRevealFinished when done.
		public abstract void Reveal(RectTransform effectParent, bool isOnlyPrize, System.Action onRevealFinished);

		/// Called once all the prizes have been revealed.
		public abstract void OnAllPrizesRevealed(ArkPrizeEffectUI effectParent);
	}
}
